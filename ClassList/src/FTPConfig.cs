/*
 * Keeps one FTP settings record for a project, together with the raw address bytes of each tag
 * that record refers to, and moves it between memory, an XML side file and a binary project
 * stream. WriteXML fills a template DataSet and saves it beside the project. ReadXML loads that
 * file back and converts legacy array tag IDs into a tag ID plus TaskArrayIndex data. Write emits
 * a flag-driven byte layout only when _btFTPConfig is 1, Read consumes that same layout, and
 * GetTotalBytesForFTP counts it. The address buffers are filled by tag ID through the two Assign
 * methods, so those calls must come before Write for real addresses to reach the stream.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace ClassList
{
    /// <summary>
    /// Holds and serializes the FTP configuration.
    /// </summary>
    public class FTPConfig
    {
        #region Variable_Declarations
        /// <summary>
        /// The single record that every method reads or writes. SetFTPInformation, StFTPInfo,
        /// ReadXML and Read overwrite it. The byte buffers below only mean something for the tag
        /// IDs it held when the Assign methods last ran.
        /// </summary>
        private CommonConstants.structFTPInfo stFTPInfo = new CommonConstants.structFTPInfo();
        /// <summary>
        /// WriteXML assigns a fresh DataSet here on each call, and the field then keeps the last
        /// dataset it saved. ReadXML declares its own local DataSet with the same name and leaves
        /// this field alone.
        /// </summary>
        private DataSet xmlFTPDataset;

        // Indirect Address
        private byte[] _InDirectAddressEnableBit = new byte[6];
        /// <summary>
        /// Indirect address buffers, one per FTP item. Write emits each one after the item's
        /// array-index data, and Read fills it in place. Each starts as a new 6-byte array. Read
        /// takes as many bytes as the array currently holds, so a buffer replaced with another
        /// length through AssignTagIndirectAddressBytes changes how many stream bytes that item
        /// consumes.
        /// </summary>
        private byte[] _InDirectAddressResendBit = new byte[6];
        private byte[] _InDirectAddressGroupNmbr = new byte[6];
        private byte[] _InDirectAddressSourceMedia = new byte[6];
        private byte[] _InDirectAddressDestMedia = new byte[6];
        /// <summary>
        /// APN, username, password, server address and destination path have no TaskArrayIndex in
        /// _ArrayInfo. In tag mode, Write emits only their indirect buffer, with no array-index
        /// block in front of it.
        /// </summary>
        private byte[] _InDirectAddressAPN = new byte[6];
        private byte[] _InDirectAddressUsername = new byte[6];
        private byte[] _InDirectAddressPassword = new byte[6];
        private byte[] _InDirectAddressServerAddr = new byte[6];
        private byte[] _InDirectAddressDestPath = new byte[6];
        private byte[] _InDirectAddressSendFileAtEvery = new byte[6];
        private byte[] _InDirectAddressMediaStatus = new byte[6];
        private byte[] _InDirectAddressNetConnStatus = new byte[6];
        private byte[] _InDirectAddressFTPStatus = new byte[6];
        private byte[] _InDirectAddressFileSendStatus = new byte[6];
        private byte[] _InDirectAddressFTPBLockStatus = new byte[6];

        // Direct Address.
        private byte[] _DirectAddressMediaStatus = new byte[6];
        /// <summary>
        /// Direct address buffers exist only for the five status items. Write emits each one right
        /// after the same item's indirect buffer, and AssignTagDirectAddressBytes is the shown
        /// method that replaces them by tag ID.
        /// </summary>
        private byte[] _DirectAddressNetConnStatus = new byte[6];
        private byte[] _DirectAddressFTPStatus = new byte[6];
        private byte[] _DirectAddressFileSendStatus = new byte[6];
        private byte[] _DirectAddressFTPBLockStatus = new byte[6];
        #endregion

        /// <summary>
        /// Initializes a new instance of the FTPConfig class
        /// </summary>
        public FTPConfig()
        {
            // Creates an empty TaskArrayIndex for each of the eleven array-capable items, so a
            // fresh object has no null entries for Write, WriteXML or GetTotalBytesForFTP. A
            // record later passed to SetFTPInformation or SetArrayInfoStruct can bring nulls back.
            // Write handles those by emitting a default instance, and GetTotalBytesForFTP counts
            // them as one byte.
            this.stFTPInfo._ArrayInfo._DestMediaArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._EnableBitArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._FileSendAtEveryArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._FileSendStatusArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._FTPBlkStatusArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._FTPStatusArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._GrpNumberArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._MediaStatusArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._NetConnStatusArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._ResendBitArray = new TaskArrayIndex();
            this.stFTPInfo._ArrayInfo._SourceMediaArray = new TaskArrayIndex();
        }

        #region Methods_Declarations
        /// <summary>
        /// Sets the FTP strcuture information
        /// </summary>
        /// <param name="pstFTPInfo">FTP strcuture information</param>
        public void SetFTPInformation(CommonConstants.structFTPInfo pstFTPInfo)
        {
            // Replaces the whole record, _ArrayInfo included. The address buffers keep the bytes
            // assigned for the previous tag IDs until AssignTagIndirectAddressBytes and
            // AssignTagDirectAddressBytes run again.
            this.stFTPInfo = pstFTPInfo;
        }

        /// <summary>
        /// Gets FTP structure information
        /// </summary>
        /// <returns>Returns FTP structure information</returns>
        public CommonConstants.structFTPInfo GetFTPInformation()
        {
            // Returns the current record: the tag IDs, mode bytes, literal values and _ArrayInfo
            // that Write and WriteXML serialize.
            return this.stFTPInfo;
        }

        #region GetTagIDList_For_FTP
        /// <summary>
        /// Get the FTP indirect address tag ids
        /// </summary>
        /// <returns>FTP indirect address tag Id list</returns>
        public System.Collections.Generic.List<Int32> GetFTPIndirectTagIdList()
        {
            // Collects the tag IDs of all sixteen items in a fixed order and drops repeats,
            // keeping the first position. For example, if the enable and resend items both use tag
            // 5, the list holds 5 once, at index 0. IDs are added whatever _btFTPConfig and each
            // item's mode byte say.
            System.Collections.Generic.List<Int32> lstTagIdList = new System.Collections.Generic.List<Int32>();
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDEnableBit)) lstTagIdList.Add(this.stFTPInfo._tagIDEnableBit);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDResendBit)) lstTagIdList.Add(this.stFTPInfo._tagIDResendBit);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDGrpNumber)) lstTagIdList.Add(this.stFTPInfo._tagIDGrpNumber);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDSourceMedia)) lstTagIdList.Add(this.stFTPInfo._tagIDSourceMedia);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDDestMedia)) lstTagIdList.Add(this.stFTPInfo._tagIDDestMedia);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDAPN)) lstTagIdList.Add(this.stFTPInfo._tagIDAPN);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDUserName)) lstTagIdList.Add(this.stFTPInfo._tagIDUserName);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDPassword)) lstTagIdList.Add(this.stFTPInfo._tagIDPassword);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDServerAddr)) lstTagIdList.Add(this.stFTPInfo._tagIDServerAddr);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDDestPath)) lstTagIdList.Add(this.stFTPInfo._tagIDDestPath);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFileSendAtEvery)) lstTagIdList.Add(this.stFTPInfo._tagIDFileSendAtEvery);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDMediaStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDMediaStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDNetConnStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDNetConnStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFileSendStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFileSendStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFTPStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFTPStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFTPBlkStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFTPBlkStatus);
            return lstTagIdList;
        }

        /// <summary>
        /// Get the FTP Direct address tag ids
        /// </summary>
        /// <returns>FTP Direct address tag Id list</returns>
        public System.Collections.Generic.List<Int32> GetFTPDirectTagIDList()
        {
            // Same first-occurrence deduplication, limited to the five status items. These are the
            // only items that also carry a direct address buffer, so this list holds exactly the
            // IDs AssignTagDirectAddressBytes can match.
            System.Collections.Generic.List<Int32> lstTagIdList = new System.Collections.Generic.List<Int32>();
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDMediaStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDMediaStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDNetConnStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDNetConnStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFileSendStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFileSendStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFTPStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFTPStatus);
            if (!lstTagIdList.Contains(this.stFTPInfo._tagIDFTPBlkStatus)) lstTagIdList.Add(this.stFTPInfo._tagIDFTPBlkStatus);
            return lstTagIdList;
        }
        #endregion

        /// <summary>
        /// Writes the data into the FTP XML file
        /// </summary>
        /// <param name="pFileStream">File stream</param>
        public void WriteXML(System.IO.FileStream pFileStream)
        {
            // Create new dataset
            xmlFTPDataset = new System.Data.DataSet();
            // Stays empty until the output folder is known. A failure while the dataset is being
            // filled is therefore logged with an empty path, and a failure in WriteXml is logged
            // with the project data folder.
            string sWritePath = "";

            try
            {
                // Starts from the XML template in the working directory's template folder, which
                // supplies every table and its first row. If that template file is absent,
                // Tables["FTInfo"] is null and the next lines throw, which the catch logs; no file
                // is written.
                if (File.Exists(Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.FTPXMLFile))
                    xmlFTPDataset.ReadXml(Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.FTPXMLFile);

                // Storing FTP Header Information
                DataTable dt = xmlFTPDataset.Tables["FTInfo"];
                // Only row 0 of each table is written. A template table with no rows makes the
                // indexer throw and ends the save through the catch.
                DataRow[] drArrFTPInfo = dt.Select();

                // Apart from bFTCfg, the b-prefixed columns hold the per-item mode bytes. Write
                // tests each one against 0: 0 means a literal value follows, anything else means
                // array data and a tag address follow. The next columns hold the literal values,
                // and the tg columns hold the tag IDs.
                drArrFTPInfo[0]["bFTCfg"] = this.stFTPInfo._btFTPConfig;
                drArrFTPInfo[0]["bGpNbr"] = this.stFTPInfo._btGroupNumber;
                drArrFTPInfo[0]["bSrcMd"] = this.stFTPInfo._btSourceMedia;
                drArrFTPInfo[0]["bDstMd"] = this.stFTPInfo._btDestMedia;
                drArrFTPInfo[0]["bAPN"] = this.stFTPInfo._btAPN;
                drArrFTPInfo[0]["bUnm"] = this.stFTPInfo._btUsername;
                drArrFTPInfo[0]["bPrd"] = this.stFTPInfo._btPassword;
                drArrFTPInfo[0]["bSrvAd"] = this.stFTPInfo._btServerAddr;
                drArrFTPInfo[0]["bdstPth"] = this.stFTPInfo._btdestPath;
                drArrFTPInfo[0]["bSFlAtEv"] = this.stFTPInfo._btSendFileAtEvery;
                drArrFTPInfo[0]["SrcMd"] = this.stFTPInfo._SourceMedia;
                drArrFTPInfo[0]["DstMd"] = this.stFTPInfo._DestinationMedia;
                drArrFTPInfo[0]["FlSndHr"] = this.stFTPInfo._btFileSendHour;
                drArrFTPInfo[0]["FlSndMn"] = this.stFTPInfo._btFileSendMinute;
                drArrFTPInfo[0]["FlSndSc"] = this.stFTPInfo._btFileSendSeconds;
                // Null strings are stored as empty text. ReadXML brings them back as empty strings
                // rather than null, which keeps the Trim calls in Write and GetTotalBytesForFTP
                // working after a round trip.
                drArrFTPInfo[0]["GpNb"] = (this.stFTPInfo._strGroupNumber == null) ? "" : this.stFTPInfo._strGroupNumber;
                drArrFTPInfo[0]["APN"] = (this.stFTPInfo._strAPN == null) ? "" : this.stFTPInfo._strAPN;
                drArrFTPInfo[0]["Unm"] = (this.stFTPInfo._strUsername == null) ? "" : this.stFTPInfo._strUsername;
                drArrFTPInfo[0]["Prd"] = (this.stFTPInfo._strPassword == null) ? "" : this.stFTPInfo._strPassword;
                drArrFTPInfo[0]["SrvAd"] = (this.stFTPInfo._strServerAddr == null) ? "" : this.stFTPInfo._strServerAddr;
                drArrFTPInfo[0]["dstPth"] = (this.stFTPInfo._strdestPath == null) ? "" : this.stFTPInfo._strdestPath;
                // All sixteen tag IDs are saved as they are, whether or not the item's mode byte
                // selects a tag. ReadXML restores every one of them and may then rewrite legacy
                // array IDs.
                drArrFTPInfo[0]["tgIDEnblBt"] = this.stFTPInfo._tagIDEnableBit;
                drArrFTPInfo[0]["tgIDRsndBt"] = this.stFTPInfo._tagIDResendBit;
                drArrFTPInfo[0]["tgIDGpNbr"] = this.stFTPInfo._tagIDGrpNumber;
                drArrFTPInfo[0]["tgIDSrcMd"] = this.stFTPInfo._tagIDSourceMedia;
                drArrFTPInfo[0]["tgIDDstMd"] = this.stFTPInfo._tagIDDestMedia;
                drArrFTPInfo[0]["tgIDAPN"] = this.stFTPInfo._tagIDAPN;
                drArrFTPInfo[0]["tgIDUNm"] = this.stFTPInfo._tagIDUserName;
                drArrFTPInfo[0]["tgIDPrd"] = this.stFTPInfo._tagIDPassword;
                drArrFTPInfo[0]["tgIDSrvAd"] = this.stFTPInfo._tagIDServerAddr;
                drArrFTPInfo[0]["tgIDDstPth"] = this.stFTPInfo._tagIDDestPath;
                drArrFTPInfo[0]["tgIDFlSndAtEv"] = this.stFTPInfo._tagIDFileSendAtEvery;
                drArrFTPInfo[0]["tgIDMdSt"] = this.stFTPInfo._tagIDMediaStatus;
                drArrFTPInfo[0]["tgIDNtCnSt"] = this.stFTPInfo._tagIDNetConnStatus;
                drArrFTPInfo[0]["tgIDFTSt"] = this.stFTPInfo._tagIDFTPStatus;
                drArrFTPInfo[0]["tgIDFlSndSt"] = this.stFTPInfo._tagIDFileSendStatus;
                drArrFTPInfo[0]["tgIDFTBlkSt"] = this.stFTPInfo._tagIDFTPBlkStatus;

                // Each of the eleven TaskArrayIndex objects writes itself into the first row of
                // its own table. Every _ArrayInfo entry must be non-null here: unlike Write, this
                // method substitutes no default instance, so a null entry throws, the catch logs
                // it and nothing is saved.
                DataTable dtEnblBt = xmlFTPDataset.Tables["EnblBt"];
                DataRow[] drEnblBt = dtEnblBt.Select();
                this.stFTPInfo._ArrayInfo._EnableBitArray.WriteXML(drEnblBt[0]);

                DataTable dtRsndBt = xmlFTPDataset.Tables["RsndBt"];
                DataRow[] drRsndBt = dtRsndBt.Select();
                this.stFTPInfo._ArrayInfo._ResendBitArray.WriteXML(drRsndBt[0]);

                DataTable dtGpNbr = xmlFTPDataset.Tables["GpNbr"];
                DataRow[] drGpNbr = dtGpNbr.Select();
                this.stFTPInfo._ArrayInfo._GrpNumberArray.WriteXML(drGpNbr[0]);

                DataTable dtSrcMd = xmlFTPDataset.Tables["SrcMd"];
                DataRow[] drSrcMd = dtSrcMd.Select();
                this.stFTPInfo._ArrayInfo._SourceMediaArray.WriteXML(drSrcMd[0]);

                DataTable dtDstMd = xmlFTPDataset.Tables["DstMd"];
                DataRow[] drDstMd = dtDstMd.Select();
                this.stFTPInfo._ArrayInfo._DestMediaArray.WriteXML(drDstMd[0]);

                DataTable dtFlSndAtEv = xmlFTPDataset.Tables["FlSndAtEv"];
                DataRow[] drFlSndAtEv = dtFlSndAtEv.Select();
                this.stFTPInfo._ArrayInfo._FileSendAtEveryArray.WriteXML(drFlSndAtEv[0]);

                DataTable dtMdSt = xmlFTPDataset.Tables["MdSt"];
                DataRow[] drMdSt = dtMdSt.Select();
                this.stFTPInfo._ArrayInfo._MediaStatusArray.WriteXML(drMdSt[0]);

                DataTable dtNtCnSt = xmlFTPDataset.Tables["NtCnSt"];
                DataRow[] drNtCnSt = dtNtCnSt.Select();
                this.stFTPInfo._ArrayInfo._NetConnStatusArray.WriteXML(drNtCnSt[0]);

                DataTable dtFTSt = xmlFTPDataset.Tables["FTSt"];
                DataRow[] drFTSt = dtFTSt.Select();
                this.stFTPInfo._ArrayInfo._FTPStatusArray.WriteXML(drFTSt[0]);

                DataTable dtFlSndSt = xmlFTPDataset.Tables["FlSndSt"];
                DataRow[] drFlSndSt = dtFlSndSt.Select();
                this.stFTPInfo._ArrayInfo._FileSendStatusArray.WriteXML(drFlSndSt[0]);

                DataTable dtFTBlkSt = xmlFTPDataset.Tables["FTBlkSt"];
                DataRow[] drFTBlkSt = dtFTBlkSt.Select();
                this.stFTPInfo._ArrayInfo._FTPBlkStatusArray.WriteXML(drFTBlkSt[0]);

                // Only the stream's Name is used; nothing is written to pFileStream itself.
                string sFilePath = pFileStream.Name;
                FileInfo fileExt = new FileInfo(sFilePath);
                // Cuts the extension off the project file name and appends XProjectData. A project
                // file work\demo.prj therefore leads to work\demo, then the XProjectData folder,
                // then FTPXMLFile inside it.
                sFilePath = sFilePath.Remove(sFilePath.LastIndexOf(fileExt.Extension));
                sWritePath = sFilePath + "\\" + CommonConstants.XProjectData + "\\";
                string xmlPath = sFilePath + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.FTPXMLFile;
                // DataSet.WriteXml creates or overwrites the file but not its folder, so the
                // project data folder must already exist or the write throws and is logged.
                xmlFTPDataset.WriteXml(xmlPath);
            }
            catch (System.Exception er)
            {
                // The error is logged and not rethrown, so the caller gets no signal that the save
                // failed.
                ExceptionLogger.log(er, "Error occurred while saving FTP information", "FTP Error", sWritePath);
            }
        }

        /// <summary>
        /// Reads the data from the FTP XML file
        /// </summary>
        /// <param name="pFilestream">File stream</param>
        public void ReadXML(System.IO.FileStream pFilestream)
        {
            // A local DataSet is used here, so the xmlFTPDataset field keeps whatever WriteXML
            // last set.
            DataSet xmlFTPDataset = new System.Data.DataSet();
            FileInfo fileExt = new FileInfo(pFilestream.Name);
            // Derives the same folder and file name as WriteXML, so a project saved and reopened
            // under the same stream name finds its own FTP XML file.
            string sFilePath = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fileExt.Extension));
            string sReadPath = sFilePath + "\\" + CommonConstants.XProjectData + "\\";
            string xmlPath = sFilePath + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.FTPXMLFile;
            // If the file is absent, nothing changes and the record keeps its previous values, or
            // the constructor defaults on a fresh object. ReadXml sits outside both try blocks, so
            // a malformed file throws to the caller instead of being logged.
            if (File.Exists(xmlPath))
            {
                // Reading the data from the file
                xmlFTPDataset.ReadXml(xmlPath);

                // Array tables are restored before the FTInfo row because the legacy conversion
                // below passes these TaskArrayIndex fields by ref and may overwrite them. In the
                // reverse order, loading the tables would undo the conversion's result.
                try
                {
                    // Each table is optional: when it is absent or empty, the matching
                    // TaskArrayIndex keeps its current value. One exception ends the rest of this
                    // block, but it is logged, and the FTInfo block below still runs.
                    if (xmlFTPDataset.Tables.Contains("EnblBt") && xmlFTPDataset.Tables["EnblBt"].Rows.Count > 0)
                    {
                        DataRow[] drEnblBt = xmlFTPDataset.Tables["EnblBt"].Select();
                        // The reference held in _ArrayInfo is replaced with the instance
                        // TaskArrayIndex.ReadXML returns for row 0.
                        this.stFTPInfo._ArrayInfo._EnableBitArray = TaskArrayIndex.ReadXML(drEnblBt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("RsndBt") && xmlFTPDataset.Tables["RsndBt"].Rows.Count > 0)
                    {
                        DataRow[] drRsndBt = xmlFTPDataset.Tables["RsndBt"].Select();
                        this.stFTPInfo._ArrayInfo._ResendBitArray = TaskArrayIndex.ReadXML(drRsndBt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("GpNbr") && xmlFTPDataset.Tables["GpNbr"].Rows.Count > 0)
                    {
                        DataRow[] drGpNbr = xmlFTPDataset.Tables["GpNbr"].Select();
                        this.stFTPInfo._ArrayInfo._GrpNumberArray = TaskArrayIndex.ReadXML(drGpNbr[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("SrcMd") && xmlFTPDataset.Tables["SrcMd"].Rows.Count > 0)
                    {
                        DataRow[] drSrcMd = xmlFTPDataset.Tables["SrcMd"].Select();
                        this.stFTPInfo._ArrayInfo._SourceMediaArray = TaskArrayIndex.ReadXML(drSrcMd[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("DstMd") && xmlFTPDataset.Tables["DstMd"].Rows.Count > 0)
                    {
                        DataRow[] drDstMd = xmlFTPDataset.Tables["DstMd"].Select();
                        this.stFTPInfo._ArrayInfo._DestMediaArray = TaskArrayIndex.ReadXML(drDstMd[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("FlSndAtEv") && xmlFTPDataset.Tables["FlSndAtEv"].Rows.Count > 0)
                    {
                        DataRow[] drFlSndAtEv = xmlFTPDataset.Tables["FlSndAtEv"].Select();
                        this.stFTPInfo._ArrayInfo._FileSendAtEveryArray = TaskArrayIndex.ReadXML(drFlSndAtEv[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("MdSt") && xmlFTPDataset.Tables["MdSt"].Rows.Count > 0)
                    {
                        DataRow[] drMdSt = xmlFTPDataset.Tables["MdSt"].Select();
                        this.stFTPInfo._ArrayInfo._MediaStatusArray = TaskArrayIndex.ReadXML(drMdSt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("NtCnSt") && xmlFTPDataset.Tables["NtCnSt"].Rows.Count > 0)
                    {
                        DataRow[] drNtCnSt = xmlFTPDataset.Tables["NtCnSt"].Select();
                        this.stFTPInfo._ArrayInfo._NetConnStatusArray = TaskArrayIndex.ReadXML(drNtCnSt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("FTSt") && xmlFTPDataset.Tables["FTSt"].Rows.Count > 0)
                    {
                        DataRow[] drFTSt = xmlFTPDataset.Tables["FTSt"].Select();
                        this.stFTPInfo._ArrayInfo._FTPStatusArray = TaskArrayIndex.ReadXML(drFTSt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("FlSndSt") && xmlFTPDataset.Tables["FlSndSt"].Rows.Count > 0)
                    {
                        DataRow[] drFlSndSt = xmlFTPDataset.Tables["FlSndSt"].Select();
                        this.stFTPInfo._ArrayInfo._FileSendStatusArray = TaskArrayIndex.ReadXML(drFlSndSt[0]);
                    }

                    if (xmlFTPDataset.Tables.Contains("FTBlkSt") && xmlFTPDataset.Tables["FTBlkSt"].Rows.Count > 0)
                    {
                        DataRow[] drFTBlkSt = xmlFTPDataset.Tables["FTBlkSt"].Select();
                        this.stFTPInfo._ArrayInfo._FTPBlkStatusArray = TaskArrayIndex.ReadXML(drFTBlkSt[0]);
                    }
                }
                catch (Exception ersub) { ExceptionLogger.Readlog(ersub, CoreConstStrings.ExRdFTPInfo, "FTP Error", sReadPath); }

                // Header values are restored only when FTInfo has a row. A conversion failure part
                // way through leaves the earlier fields updated and the later ones at their old
                // values. It also skips the whole legacy tag conversion below.
                if (xmlFTPDataset.Tables.Contains("FTInfo") && xmlFTPDataset.Tables["FTInfo"].Rows.Count > 0)
                {
                    try
                    {
                        // Reading the FTP Info
                        DataRow[] drFTPInfo = xmlFTPDataset.Tables["FTInfo"].Select();
                        // Convert.ToByte throws for DBNull and for text outside 0 to 255, so an
                        // absent or out-of-range column ends this block at that field.
                        this.stFTPInfo._btFTPConfig = Convert.ToByte(drFTPInfo[0]["bFTCfg"]);
                        this.stFTPInfo._btGroupNumber = Convert.ToByte(drFTPInfo[0]["bGpNbr"]);
                        this.stFTPInfo._btSourceMedia = Convert.ToByte(drFTPInfo[0]["bSrcMd"]);
                        this.stFTPInfo._btDestMedia = Convert.ToByte(drFTPInfo[0]["bDstMd"]);
                        this.stFTPInfo._btAPN = Convert.ToByte(drFTPInfo[0]["bAPN"]);
                        this.stFTPInfo._btUsername = Convert.ToByte(drFTPInfo[0]["bUnm"]);
                        this.stFTPInfo._btPassword = Convert.ToByte(drFTPInfo[0]["bPrd"]);
                        this.stFTPInfo._btServerAddr = Convert.ToByte(drFTPInfo[0]["bSrvAd"]);
                        this.stFTPInfo._btdestPath = Convert.ToByte(drFTPInfo[0]["bdstPth"]);
                        this.stFTPInfo._btSendFileAtEvery = Convert.ToByte(drFTPInfo[0]["bSFlAtEv"]);
                        this.stFTPInfo._SourceMedia = Convert.ToByte(drFTPInfo[0]["SrcMd"]);
                        this.stFTPInfo._DestinationMedia = Convert.ToByte(drFTPInfo[0]["DstMd"]);
                        this.stFTPInfo._btFileSendHour = Convert.ToByte(drFTPInfo[0]["FlSndHr"]);
                        this.stFTPInfo._btFileSendMinute = Convert.ToByte(drFTPInfo[0]["FlSndMn"]);
                        this.stFTPInfo._btFileSendSeconds = Convert.ToByte(drFTPInfo[0]["FlSndSc"]);
                        // ToString turns a DBNull column into an empty string, so these six
                        // strings are never null after this block completes.
                        this.stFTPInfo._strGroupNumber = drFTPInfo[0]["GpNb"].ToString();
                        this.stFTPInfo._strAPN = drFTPInfo[0]["APN"].ToString();
                        this.stFTPInfo._strUsername = drFTPInfo[0]["Unm"].ToString();
                        this.stFTPInfo._strPassword = drFTPInfo[0]["Prd"].ToString();
                        this.stFTPInfo._strServerAddr = drFTPInfo[0]["SrvAd"].ToString();
                        this.stFTPInfo._strdestPath = drFTPInfo[0]["dstPth"].ToString();
                        // All tag IDs are loaded before any conversion so that each check below
                        // can look its own ID up in the legacy array tag list.
                        this.stFTPInfo._tagIDEnableBit = Convert.ToInt32(drFTPInfo[0]["tgIDEnblBt"]);
                        this.stFTPInfo._tagIDResendBit = Convert.ToInt32(drFTPInfo[0]["tgIDRsndBt"]);
                        this.stFTPInfo._tagIDGrpNumber = Convert.ToInt32(drFTPInfo[0]["tgIDGpNbr"]);
                        this.stFTPInfo._tagIDSourceMedia = Convert.ToInt32(drFTPInfo[0]["tgIDSrcMd"]);
                        this.stFTPInfo._tagIDDestMedia = Convert.ToInt32(drFTPInfo[0]["tgIDDstMd"]);
                        this.stFTPInfo._tagIDAPN = Convert.ToInt32(drFTPInfo[0]["tgIDAPN"]);
                        this.stFTPInfo._tagIDUserName = Convert.ToInt32(drFTPInfo[0]["tgIDUNm"]);
                        this.stFTPInfo._tagIDPassword = Convert.ToInt32(drFTPInfo[0]["tgIDPrd"]);
                        this.stFTPInfo._tagIDServerAddr = Convert.ToInt32(drFTPInfo[0]["tgIDSrvAd"]);
                        this.stFTPInfo._tagIDDestPath = Convert.ToInt32(drFTPInfo[0]["tgIDDstPth"]);
                        this.stFTPInfo._tagIDFileSendAtEvery = Convert.ToInt32(drFTPInfo[0]["tgIDFlSndAtEv"]);
                        this.stFTPInfo._tagIDMediaStatus = Convert.ToInt32(drFTPInfo[0]["tgIDMdSt"]);
                        this.stFTPInfo._tagIDNetConnStatus = Convert.ToInt32(drFTPInfo[0]["tgIDNtCnSt"]);
                        this.stFTPInfo._tagIDFTPStatus = Convert.ToInt32(drFTPInfo[0]["tgIDFTSt"]);
                        this.stFTPInfo._tagIDFileSendStatus = Convert.ToInt32(drFTPInfo[0]["tgIDFlSndSt"]);
                        this.stFTPInfo._tagIDFTPBlkStatus = Convert.ToInt32(drFTPInfo[0]["tgIDFTBlkSt"]);

                        // First conversion pass. It covers each array-capable item whose tag ID is
                        // in _intOldArrayTagID, and only when ProjectReadVersion is below 127.
                        // GetArrayInfoAndTagID fills that item's TaskArrayIndex by ref and returns
                        // the tag ID to keep; -1 sets DefaultRegTagId instead. APN, username,
                        // password, server address and destination path are never converted, since
                        // they have no TaskArrayIndex.
                        int iOutArrayInfo = 0;
                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDEnableBit))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                // The by-ref field is the TaskArrayIndex just loaded from the
                                // EnblBt table, so a successful conversion replaces or refills
                                // that data.
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDEnableBit, ref this.stFTPInfo._ArrayInfo._EnableBitArray);

                                // For example, a return of -1 makes the enable-bit tag
                                // DefaultRegTagId, while any other value, say 42, becomes the new
                                // enable-bit tag ID.
                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDEnableBit = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDEnableBit = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDResendBit))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDResendBit, ref this.stFTPInfo._ArrayInfo._ResendBitArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDResendBit = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDResendBit = iOutArrayInfo;
                            }
                        }

                        // The group number is converted even when its mode byte selects a literal
                        // value, because only the tag ID and the legacy list are checked.
                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDGrpNumber))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDGrpNumber, ref this.stFTPInfo._ArrayInfo._GrpNumberArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDGrpNumber = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDGrpNumber = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDSourceMedia))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDSourceMedia, ref this.stFTPInfo._ArrayInfo._SourceMediaArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDSourceMedia = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDSourceMedia = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDDestMedia))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDDestMedia, ref this.stFTPInfo._ArrayInfo._DestMediaArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDDestMedia = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDDestMedia = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFileSendAtEvery))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFileSendAtEvery, ref this.stFTPInfo._ArrayInfo._FileSendAtEveryArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFileSendAtEvery = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFileSendAtEvery = iOutArrayInfo;
                            }
                        }

                        // The five status items go through the same conversion. Their array data
                        // lands in the status arrays that Write emits before both the indirect and
                        // the direct buffer.
                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDMediaStatus))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDMediaStatus, ref this.stFTPInfo._ArrayInfo._MediaStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDMediaStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDMediaStatus = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDNetConnStatus))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDNetConnStatus, ref this.stFTPInfo._ArrayInfo._NetConnStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDNetConnStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDNetConnStatus = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFTPStatus))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFTPStatus, ref this.stFTPInfo._ArrayInfo._FTPStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFTPStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFTPStatus = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFileSendStatus))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFileSendStatus, ref this.stFTPInfo._ArrayInfo._FileSendStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFileSendStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFileSendStatus = iOutArrayInfo;
                            }
                        }

                        if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFTPBlkStatus))
                        {
                            if (CommonConstants.ProjectReadVersion < 127)
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFTPBlkStatus, ref this.stFTPInfo._ArrayInfo._FTPBlkStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFTPBlkStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFTPBlkStatus = iOutArrayInfo;
                            }
                        }

                        // Non Array Product tag handling
                        if (CommonConstants.IsNonArrayIndextoArrayIndexProductSupportedTag
                    && !CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            // Second pass. It runs when
                            // IsNonArrayIndextoArrayIndexProductSupportedTag is set and
                            // IsProductSupportQTProduct is false for ProductIdentifier, and it has
                            // no version check. An ID already replaced in the first pass is
                            // converted again only if the new value is itself in
                            // _intOldArrayTagID.
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDEnableBit))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDEnableBit, ref this.stFTPInfo._ArrayInfo._EnableBitArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDEnableBit = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDEnableBit = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDResendBit))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDResendBit, ref this.stFTPInfo._ArrayInfo._ResendBitArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDResendBit = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDResendBit = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDGrpNumber))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDGrpNumber, ref this.stFTPInfo._ArrayInfo._GrpNumberArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDGrpNumber = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDGrpNumber = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDSourceMedia))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDSourceMedia, ref this.stFTPInfo._ArrayInfo._SourceMediaArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDSourceMedia = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDSourceMedia = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDDestMedia))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDDestMedia, ref this.stFTPInfo._ArrayInfo._DestMediaArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDDestMedia = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDDestMedia = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFileSendAtEvery))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFileSendAtEvery, ref this.stFTPInfo._ArrayInfo._FileSendAtEveryArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFileSendAtEvery = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFileSendAtEvery = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDMediaStatus))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDMediaStatus, ref this.stFTPInfo._ArrayInfo._MediaStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDMediaStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDMediaStatus = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDNetConnStatus))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDNetConnStatus, ref this.stFTPInfo._ArrayInfo._NetConnStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDNetConnStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDNetConnStatus = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFTPStatus))
                            {
                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFTPStatus, ref this.stFTPInfo._ArrayInfo._FTPStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFTPStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFTPStatus = iOutArrayInfo;
                            }
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFileSendStatus))
                            {

                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFileSendStatus, ref this.stFTPInfo._ArrayInfo._FileSendStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFileSendStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFileSendStatus = iOutArrayInfo;
                            }
                            // Last item of the second pass. A failure in either pass is caught
                            // below and logged with the same message as the array-table block.
                            if (CommonConstants._intOldArrayTagID.Contains(this.stFTPInfo._tagIDFTPBlkStatus))
                            {

                                iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(this.stFTPInfo._tagIDFTPBlkStatus, ref this.stFTPInfo._ArrayInfo._FTPBlkStatusArray);

                                if (iOutArrayInfo == -1)
                                    this.stFTPInfo._tagIDFTPBlkStatus = CommonConstants.DefaultRegTagId;
                                else
                                    this.stFTPInfo._tagIDFTPBlkStatus = iOutArrayInfo;
                            }
                        }
                    }
                    catch (Exception ersub) { ExceptionLogger.Readlog(ersub, CoreConstStrings.ExRdFTPInfo, "FTP Error", sReadPath); }
                }
            }
        }

        /// <summary>
        /// Writes the data to the provided file stream
        /// </summary>
        /// <param name="pFileStream">File stream</param>
        public void Write(System.IO.FileStream pFileStream)
        {
            // UnicodeEncoding with no arguments is little-endian UTF-16, and GetBytes adds no
            // byte-order mark. Each character normally takes two bytes, so "ftp" becomes six.
            System.Text.UnicodeEncoding encoding = new UnicodeEncoding();
            byte[] btTemp = new byte[1];

            // Writes nothing unless _btFTPConfig is 1. GetTotalBytesForFTP returns 0 in the same
            // case, and Read sets the flag to 1 because any block it sees came from this branch.
            if (this.stFTPInfo._btFTPConfig == 1)
            {
                // A null TaskArrayIndex is replaced by a new default instance for this call only.
                // The stream still gets an array-index block at this position, which keeps Read
                // aligned.
                if (this.stFTPInfo._ArrayInfo._EnableBitArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._EnableBitArray.Write(pFileStream);
                // The enable and resend items are always tag-driven: array-index data followed by
                // the indirect buffer, with no mode byte in front.
                pFileStream.Write(this.InDirectAddressEnableBit, 0, this.InDirectAddressEnableBit.Length);

                if (this.stFTPInfo._ArrayInfo._ResendBitArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._ResendBitArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressResendBit, 0, this.InDirectAddressResendBit.Length);

                // From here on, each item starts with its mode byte. Mode 0 is followed by the
                // literal value; any other mode is followed by array-index data and the indirect
                // buffer. Read tests the same byte to choose its branch.
                pFileStream.WriteByte(this.stFTPInfo._btGroupNumber);
                if (this.stFTPInfo._btGroupNumber == 0)
                {
                    byte Dumbyte;
                    // The literal group number must parse as a byte. Null, empty or out-of-range
                    // text such as "300" is written as 1 instead.
                    if (Byte.TryParse(this.stFTPInfo._strGroupNumber, out Dumbyte))
                        pFileStream.WriteByte(Convert.ToByte(this.stFTPInfo._strGroupNumber));
                    else
                        pFileStream.WriteByte(1);
                }
                else
                {
                    // Tag mode follows the common pattern, with a default instance standing in for
                    // a null group-number array.
                    if (this.stFTPInfo._ArrayInfo._GrpNumberArray == null)
                        new TaskArrayIndex().Write(pFileStream);
                    else
                        this.stFTPInfo._ArrayInfo._GrpNumberArray.Write(pFileStream);
                    pFileStream.Write(this.InDirectAddressGroupNmbr, 0, this.InDirectAddressGroupNmbr.Length);
                }

                // Source and destination media are written as one literal byte in mode 0.
                pFileStream.WriteByte(this.stFTPInfo._btSourceMedia);
                if (this.stFTPInfo._btSourceMedia == 0)
                    pFileStream.WriteByte(Convert.ToByte(this.stFTPInfo._SourceMedia));
                else
                {
                    if (this.stFTPInfo._ArrayInfo._SourceMediaArray == null)
                        new TaskArrayIndex().Write(pFileStream);
                    else
                        this.stFTPInfo._ArrayInfo._SourceMediaArray.Write(pFileStream);
                    pFileStream.Write(this.InDirectAddressSourceMedia, 0, this.InDirectAddressSourceMedia.Length);
                }

                pFileStream.WriteByte(this.stFTPInfo._btDestMedia);
                if (this.stFTPInfo._btDestMedia == 0)
                    pFileStream.WriteByte(Convert.ToByte(this.stFTPInfo._DestinationMedia));
                else
                {
                    if (this.stFTPInfo._ArrayInfo._DestMediaArray == null)
                        new TaskArrayIndex().Write(pFileStream);
                    else
                        this.stFTPInfo._ArrayInfo._DestMediaArray.Write(pFileStream);
                    pFileStream.Write(this.InDirectAddressDestMedia, 0, this.InDirectAddressDestMedia.Length);
                }

                // APN, username, password and server address share one layout. Mode 0 writes a
                // one-byte length that counts UTF-16 bytes, then the trimmed text; any other mode
                // writes only the indirect buffer. Example: APN "web" in mode 0 gives 0, then 6,
                // then six text bytes, 8 bytes in all.
                pFileStream.WriteByte(this.stFTPInfo._btAPN);
                if (this.stFTPInfo._btAPN == 0)
                {
                    // _strAPN must be non-null in mode 0, since Trim is called on it; after
                    // ReadXML's header block or Read, these strings are non-null.
                    btTemp = encoding.GetBytes(this.stFTPInfo._strAPN.Trim());
                    // Convert.ToByte throws OverflowException when the encoded text exceeds 255
                    // bytes. The trimmed text is therefore limited to 127 UTF-16 code units: 127
                    // gives 254 bytes, 128 would give 256. The mode byte has already reached the
                    // stream when that happens.
                    pFileStream.WriteByte(Convert.ToByte(btTemp.Length));
                    pFileStream.Write(btTemp, 0, btTemp.Length);
                }
                else
                    pFileStream.Write(this.InDirectAddressAPN, 0, this.InDirectAddressAPN.Length);

                pFileStream.WriteByte(this.stFTPInfo._btUsername);
                if (this.stFTPInfo._btUsername == 0)
                {
                    btTemp = encoding.GetBytes(this.stFTPInfo._strUsername.Trim());
                    pFileStream.WriteByte(Convert.ToByte(btTemp.Length));
                    pFileStream.Write(btTemp, 0, btTemp.Length);
                }
                else
                    pFileStream.Write(this.InDirectAddressUsername, 0, this.InDirectAddressUsername.Length);

                pFileStream.WriteByte(this.stFTPInfo._btPassword);
                if (this.stFTPInfo._btPassword == 0)
                {
                    btTemp = encoding.GetBytes(this.stFTPInfo._strPassword.Trim());
                    pFileStream.WriteByte(Convert.ToByte(btTemp.Length));
                    pFileStream.Write(btTemp, 0, btTemp.Length);
                }
                else
                    pFileStream.Write(this.InDirectAddressPassword, 0, this.InDirectAddressPassword.Length);

                pFileStream.WriteByte(this.stFTPInfo._btServerAddr);
                if (this.stFTPInfo._btServerAddr == 0)
                {
                    btTemp = encoding.GetBytes(this.stFTPInfo._strServerAddr.Trim());
                    pFileStream.WriteByte(Convert.ToByte(btTemp.Length));
                    pFileStream.Write(btTemp, 0, btTemp.Length);
                }
                else
                    pFileStream.Write(this.InDirectAddressServerAddr, 0, this.InDirectAddressServerAddr.Length);

                // The destination path uses a two-byte length instead of one. BREAKWORD splits the
                // count into btTemp, and Read rebuilds it with MAKEUSHORT from the same two
                // positions.
                pFileStream.WriteByte(this.stFTPInfo._btdestPath);
                if (this.stFTPInfo._btdestPath == 0)
                {
                    byte[] btTemp1 = encoding.GetBytes(this.stFTPInfo._strdestPath.Trim());
                    // Convert.ToUInt16 throws OverflowException above 65535 bytes, which is beyond
                    // 32767 UTF-16 code units.
                    ushort Temp1 = (System.Convert.ToUInt16(btTemp1.Length));
                    btTemp = new byte[2];
                    CommonConstants.BREAKWORD(btTemp, Temp1);
                    pFileStream.Write(btTemp, 0, 2);
                    pFileStream.Write(btTemp1, 0, btTemp1.Length);
                }
                else
                    pFileStream.Write(this.InDirectAddressDestPath, 0, this.InDirectAddressDestPath.Length);

                // In mode 0 the send interval is three literal bytes, hour, minute and seconds,
                // with no range check here. Otherwise array-index data and the indirect buffer
                // follow.
                pFileStream.WriteByte(this.stFTPInfo._btSendFileAtEvery);
                if (this.stFTPInfo._btSendFileAtEvery == 0)
                {
                    pFileStream.WriteByte(this.stFTPInfo._btFileSendHour);
                    pFileStream.WriteByte(this.stFTPInfo._btFileSendMinute);
                    pFileStream.WriteByte(this.stFTPInfo._btFileSendSeconds);
                }
                else
                {
                    if (this.stFTPInfo._ArrayInfo._FileSendAtEveryArray == null)
                        new TaskArrayIndex().Write(pFileStream);
                    else
                        this.stFTPInfo._ArrayInfo._FileSendAtEveryArray.Write(pFileStream);
                    pFileStream.Write(this.InDirectAddressSendFileAtEvery, 0, this.InDirectAddressSendFileAtEvery.Length);
                }

                // The five status items are always tag-driven and carry both addresses:
                // array-index data, then the indirect buffer, then the direct buffer. This is why
                // GetTotalBytesForFTP adds 12 per status item on top of the array sizes.
                if (this.stFTPInfo._ArrayInfo._MediaStatusArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._MediaStatusArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressMediaStatus, 0, this.InDirectAddressMediaStatus.Length);
                pFileStream.Write(this.DirectAddressMediaStatus, 0, this.DirectAddressMediaStatus.Length);

                if (this.stFTPInfo._ArrayInfo._NetConnStatusArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._NetConnStatusArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressNetConnStatus, 0, this.InDirectAddressNetConnStatus.Length);
                pFileStream.Write(this.DirectAddressNetConnStatus, 0, this.DirectAddressNetConnStatus.Length);

                if (this.stFTPInfo._ArrayInfo._FTPStatusArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._FTPStatusArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressFTPStatus, 0, this.InDirectAddressFTPStatus.Length);
                pFileStream.Write(this.DirectAddressFTPStatus, 0, this.DirectAddressFTPStatus.Length);

                if (this.stFTPInfo._ArrayInfo._FileSendStatusArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._FileSendStatusArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressFileSendStatus, 0, this.InDirectAddressFileSendStatus.Length);
                pFileStream.Write(this.DirectAddressFileSendStatus, 0, this.DirectAddressFileSendStatus.Length);

                if (this.stFTPInfo._ArrayInfo._FTPBlkStatusArray == null)
                    new TaskArrayIndex().Write(pFileStream);
                else
                    this.stFTPInfo._ArrayInfo._FTPBlkStatusArray.Write(pFileStream);
                pFileStream.Write(this.InDirectAddressFTPBLockStatus, 0, this.InDirectAddressFTPBLockStatus.Length);
                pFileStream.Write(this.DirectAddressFTPBLockStatus, 0, this.DirectAddressFTPBLockStatus.Length);
            }
        }

        /// <summary>
        /// Reads the FTP data from the selected project path
        /// </summary>
        /// <param name="pFileStream">File stream</param>
        public void Read(System.IO.FileStream pFileStream)
        {
            // Mirrors Write field for field. A layout change there must be made here and in
            // GetTotalBytesForFTP in the same order, or every later field is read from the wrong
            // offset.
            System.Text.UnicodeEncoding encoding = new UnicodeEncoding();
            // Set unconditionally because Write emits this block only when the flag is 1.
            this.stFTPInfo._btFTPConfig = 1;

            if (this.stFTPInfo._ArrayInfo._EnableBitArray == null)
                this.stFTPInfo._ArrayInfo._EnableBitArray = new TaskArrayIndex();
            // ReadArrayIndexData consumes array-index bytes only for ProjectReadVersion 128 and
            // above. For older streams the reader moves straight from one address buffer to the
            // next.
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._EnableBitArray);
            // Reads into the existing buffer, so its current length, 6 unless replaced, decides
            // how many bytes are taken.
            pFileStream.Read(this.InDirectAddressEnableBit, 0, this.InDirectAddressEnableBit.Length);

            if (this.stFTPInfo._ArrayInfo._ResendBitArray == null)
                this.stFTPInfo._ArrayInfo._ResendBitArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._ResendBitArray);
            pFileStream.Read(this.InDirectAddressResendBit, 0, this.InDirectAddressResendBit.Length);

            // ReadByte returns -1 at end of stream, and Convert.ToByte(-1) throws
            // OverflowException, so a truncated stream fails at the first mode byte it cannot
            // read.
            this.stFTPInfo._btGroupNumber = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btGroupNumber == 0)
            {
                // The literal group number is kept as decimal text, e.g. byte 7 becomes "7", which
                // Write parses again with Byte.TryParse.
                this.stFTPInfo._strGroupNumber = Convert.ToString(pFileStream.ReadByte());
            }
            else
            {
                if (this.stFTPInfo._ArrayInfo._GrpNumberArray == null)
                    this.stFTPInfo._ArrayInfo._GrpNumberArray = new TaskArrayIndex();
                ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._GrpNumberArray);
                pFileStream.Read(this.InDirectAddressGroupNmbr, 0, this.InDirectAddressGroupNmbr.Length);
            }

            this.stFTPInfo._btSourceMedia = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btSourceMedia == 0)
                this.stFTPInfo._SourceMedia = Convert.ToByte(pFileStream.ReadByte());
            else
            {
                if (this.stFTPInfo._ArrayInfo._SourceMediaArray == null)
                    this.stFTPInfo._ArrayInfo._SourceMediaArray = new TaskArrayIndex();
                ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._SourceMediaArray);
                pFileStream.Read(this.InDirectAddressSourceMedia, 0, this.InDirectAddressSourceMedia.Length);
            }

            this.stFTPInfo._btDestMedia = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btDestMedia == 0)
                this.stFTPInfo._DestinationMedia = Convert.ToByte(pFileStream.ReadByte());
            else
            {
                if (this.stFTPInfo._ArrayInfo._DestMediaArray == null)
                    this.stFTPInfo._ArrayInfo._DestMediaArray = new TaskArrayIndex();
                ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._DestMediaArray);
                pFileStream.Read(this.InDirectAddressDestMedia, 0, this.InDirectAddressDestMedia.Length);
            }

            this.stFTPInfo._btAPN = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btAPN == 0)
            {
                // The length byte counts UTF-16 bytes, so a value of 6 yields three characters; a
                // value of 0 yields an empty string.
                int iTemp = Convert.ToByte(pFileStream.ReadByte());
                byte[] btTemp = new byte[iTemp];
                // GetString decodes with the same UnicodeEncoding that Write used, so the text
                // round-trips.
                pFileStream.Read(btTemp, 0, iTemp);
                this.stFTPInfo._strAPN = encoding.GetString(btTemp);
            }
            else
                pFileStream.Read(this.InDirectAddressAPN, 0, this.InDirectAddressAPN.Length);

            this.stFTPInfo._btUsername = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btUsername == 0)
            {
                int iTemp = Convert.ToByte(pFileStream.ReadByte());
                byte[] btTemp = new byte[iTemp];
                pFileStream.Read(btTemp, 0, iTemp);
                this.stFTPInfo._strUsername = encoding.GetString(btTemp);
            }
            else
                pFileStream.Read(this.InDirectAddressUsername, 0, this.InDirectAddressUsername.Length);

            this.stFTPInfo._btPassword = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btPassword == 0)
            {
                int iTemp = Convert.ToByte(pFileStream.ReadByte());
                byte[] btTemp = new byte[iTemp];
                pFileStream.Read(btTemp, 0, iTemp);
                this.stFTPInfo._strPassword = encoding.GetString(btTemp);
            }
            else
                pFileStream.Read(this.InDirectAddressPassword, 0, this.InDirectAddressPassword.Length);

            this.stFTPInfo._btServerAddr = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btServerAddr == 0)
            {
                int iTemp = Convert.ToByte(pFileStream.ReadByte());
                byte[] btTemp = new byte[iTemp];
                pFileStream.Read(btTemp, 0, iTemp);
                this.stFTPInfo._strServerAddr = encoding.GetString(btTemp);
            }
            else pFileStream.Read(this.InDirectAddressServerAddr, 0, this.InDirectAddressServerAddr.Length);

            this.stFTPInfo._btdestPath = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btdestPath == 0)
            {
                byte[] btTemp1 = new byte[2];
                pFileStream.Read(btTemp1, 0, btTemp1.Length);
                // Rebuilds the 16-bit length that Write split with BREAKWORD. The next read takes
                // exactly that many bytes, up to 65535.
                ushort Temp1 = CommonConstants.MAKEUSHORT(btTemp1[0], btTemp1[1]);
                byte[] btTemp = new byte[Temp1];
                pFileStream.Read(btTemp, 0, Temp1);
                this.stFTPInfo._strdestPath = encoding.GetString(btTemp);
            }
            else
                pFileStream.Read(this.InDirectAddressDestPath, 0, this.InDirectAddressDestPath.Length);

            // After the send interval come the five status items. Each has array-index data (from
            // version 128 on), an indirect buffer and a direct buffer. The order is always media,
            // network connection, FTP, file send, block status.
            this.stFTPInfo._btSendFileAtEvery = Convert.ToByte(pFileStream.ReadByte());
            if (this.stFTPInfo._btSendFileAtEvery == 0)
            {
                this.stFTPInfo._btFileSendHour = Convert.ToByte(pFileStream.ReadByte());
                this.stFTPInfo._btFileSendMinute = Convert.ToByte(pFileStream.ReadByte());
                this.stFTPInfo._btFileSendSeconds = Convert.ToByte(pFileStream.ReadByte());
            }
            else
            {
                if (this.stFTPInfo._ArrayInfo._FileSendAtEveryArray == null)
                    this.stFTPInfo._ArrayInfo._FileSendAtEveryArray = new TaskArrayIndex();
                ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._FileSendAtEveryArray);
                pFileStream.Read(this.InDirectAddressSendFileAtEvery, 0, this.InDirectAddressSendFileAtEvery.Length);
            }

            if (this.stFTPInfo._ArrayInfo._MediaStatusArray == null)
                this.stFTPInfo._ArrayInfo._MediaStatusArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._MediaStatusArray);
            pFileStream.Read(this.InDirectAddressMediaStatus, 0, this.InDirectAddressMediaStatus.Length);
            // The direct buffer is read right after the indirect one, matching the order Write
            // uses for each status item.
            pFileStream.Read(this.DirectAddressMediaStatus, 0, this.DirectAddressMediaStatus.Length);

            if (this.stFTPInfo._ArrayInfo._NetConnStatusArray == null)
                this.stFTPInfo._ArrayInfo._NetConnStatusArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._NetConnStatusArray);
            pFileStream.Read(this.InDirectAddressNetConnStatus, 0, this.InDirectAddressNetConnStatus.Length);
            pFileStream.Read(this.DirectAddressNetConnStatus, 0, this.DirectAddressNetConnStatus.Length);

            if (this.stFTPInfo._ArrayInfo._FTPStatusArray == null)
                this.stFTPInfo._ArrayInfo._FTPStatusArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._FTPStatusArray);
            pFileStream.Read(this.InDirectAddressFTPStatus, 0, this.InDirectAddressFTPStatus.Length);
            pFileStream.Read(this.DirectAddressFTPStatus, 0, this.DirectAddressFTPStatus.Length);

            if (this.stFTPInfo._ArrayInfo._FileSendStatusArray == null)
                this.stFTPInfo._ArrayInfo._FileSendStatusArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._FileSendStatusArray);
            pFileStream.Read(this.InDirectAddressFileSendStatus, 0, this.InDirectAddressFileSendStatus.Length);
            pFileStream.Read(this.DirectAddressFileSendStatus, 0, this.DirectAddressFileSendStatus.Length);

            if (this.stFTPInfo._ArrayInfo._FTPBlkStatusArray == null)
                this.stFTPInfo._ArrayInfo._FTPBlkStatusArray = new TaskArrayIndex();
            ReadArrayIndexData(pFileStream, ref this.stFTPInfo._ArrayInfo._FTPBlkStatusArray);
            pFileStream.Read(this.InDirectAddressFTPBLockStatus, 0, this.InDirectAddressFTPBLockStatus.Length);
            pFileStream.Read(this.DirectAddressFTPBLockStatus, 0, this.DirectAddressFTPBLockStatus.Length);
        }

        /// <summary>
        /// Reads the array index information
        /// </summary>
        /// <param name="pFileStream">File stream</param>
        /// <param name="taskArrayIndexTagA">Array Index information</param>
        public void ReadArrayIndexData(System.IO.FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
        {
            // Guarantees a target instance, so a caller passing a null field by ref gets a usable
            // TaskArrayIndex even when no bytes are read.
            if (taskArrayIndexTagA == null)
                taskArrayIndexTagA = new TaskArrayIndex();

            // Streams with ProjectReadVersion below 128 hold no array-index block, so nothing is
            // read and the instance keeps its previous contents. TaskArrayIndex.Read receives the
            // same variable by ref and may replace it.
            if (!(CommonConstants.ProjectReadVersion < 128))
                taskArrayIndexTagA.Read(pFileStream, ref taskArrayIndexTagA);
        }

        /// <summary>
        /// Gets the total bytes of the FTP project settings
        /// </summary>
        /// <returns>Total bytes</returns>
        public int GetTotalBytesForFTP()
        {
            // Counts the bytes Write would emit for the current record, following the same
            // branches, and returns 0 when _btFTPConfig is not 1.
            int iTotalBytes = 0;
            System.Text.UnicodeEncoding encoding = new UnicodeEncoding();

            if (this.stFTPInfo._btFTPConfig == 1)
            {
                // Each 6 added here stands for one indirect buffer at its default length. The
                // count uses that fixed size, not the current length of a buffer replaced through
                // the Assign methods.
                iTotalBytes = iTotalBytes + 6;
                // A null TaskArrayIndex is counted as one byte; otherwise GetArrayByteSize
                // supplies the size.
                if (this.stFTPInfo._ArrayInfo._EnableBitArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._EnableBitArray.GetArrayByteSize();
                iTotalBytes = iTotalBytes + 6;

                if (this.stFTPInfo._ArrayInfo._ResendBitArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._ResendBitArray.GetArrayByteSize();
                // Each standalone 1 between items is the mode byte of the next item; this one is
                // the group number's.
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btGroupNumber == 0)
                    iTotalBytes = iTotalBytes + 1;
                else
                {
                    if (this.stFTPInfo._ArrayInfo._GrpNumberArray == null)
                        iTotalBytes = iTotalBytes + 1;
                    else
                        iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._GrpNumberArray.GetArrayByteSize();
                    iTotalBytes = iTotalBytes + 6;
                }
                iTotalBytes = iTotalBytes + 1;

                // Source and destination media add one literal byte in mode 0, or the array-index
                // size plus 6 in tag mode.
                if (this.stFTPInfo._btSourceMedia == 0)
                    iTotalBytes = iTotalBytes + 1;
                else
                {
                    if (this.stFTPInfo._ArrayInfo._SourceMediaArray == null)
                        iTotalBytes = iTotalBytes + 1;
                    else
                        iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._SourceMediaArray.GetArrayByteSize();
                    iTotalBytes = iTotalBytes + 6;
                }
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btDestMedia == 0)
                    iTotalBytes = iTotalBytes + 1;
                else
                {
                    if (this.stFTPInfo._ArrayInfo._DestMediaArray == null)
                        iTotalBytes = iTotalBytes + 1;
                    else
                        iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._DestMediaArray.GetArrayByteSize();
                    iTotalBytes = iTotalBytes + 6;
                }
                iTotalBytes = iTotalBytes + 1;

                // For text items in mode 0, the count is one length byte plus the UTF-16 byte
                // count of the trimmed string. APN "web" adds 1 + 6 here, and with its mode byte
                // the item totals 8, as in Write.
                if (this.stFTPInfo._btAPN == 0)
                {
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + encoding.GetBytes(this.stFTPInfo._strAPN.Trim()).Length;
                }
                else
                    iTotalBytes = iTotalBytes + 6;
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btUsername == 0)
                {
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + encoding.GetBytes(this.stFTPInfo._strUsername.Trim()).Length;
                }
                else
                    iTotalBytes = iTotalBytes + 6;
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btPassword == 0)
                {
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + encoding.GetBytes(this.stFTPInfo._strPassword.Trim()).Length;
                }
                else
                    iTotalBytes = iTotalBytes + 6;
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btServerAddr == 0)
                {
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + encoding.GetBytes(this.stFTPInfo._strServerAddr.Trim()).Length;
                }
                else
                    iTotalBytes = iTotalBytes + 6;
                iTotalBytes = iTotalBytes + 1;

                if (this.stFTPInfo._btdestPath == 0)
                {
                    // The destination path length field is two bytes, matching the word Write
                    // splits with BREAKWORD.
                    iTotalBytes = iTotalBytes + 2;
                    iTotalBytes = iTotalBytes + encoding.GetBytes(this.stFTPInfo._strdestPath.Trim()).Length;
                }
                else
                    iTotalBytes = iTotalBytes + 6;
                iTotalBytes = iTotalBytes + 1;

                // Mode 0 adds the three literal interval bytes: hour, minute and seconds.
                if (this.stFTPInfo._btSendFileAtEvery == 0)
                {
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + 1;
                    iTotalBytes = iTotalBytes + 1;
                }
                else
                {
                    if (this.stFTPInfo._ArrayInfo._FileSendAtEveryArray == null)
                        iTotalBytes = iTotalBytes + 1;
                    else
                        iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._FileSendAtEveryArray.GetArrayByteSize();
                    iTotalBytes = iTotalBytes + 6;
                }

                // Status items have no mode byte. Only their array-index size is added here; their
                // address buffers are added together at the end.
                if (this.stFTPInfo._ArrayInfo._MediaStatusArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._MediaStatusArray.GetArrayByteSize();

                if (this.stFTPInfo._ArrayInfo._NetConnStatusArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._NetConnStatusArray.GetArrayByteSize();

                if (this.stFTPInfo._ArrayInfo._FTPStatusArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._FTPStatusArray.GetArrayByteSize();

                if (this.stFTPInfo._ArrayInfo._FileSendStatusArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._FileSendStatusArray.GetArrayByteSize();

                if (this.stFTPInfo._ArrayInfo._FTPBlkStatusArray == null)
                    iTotalBytes = iTotalBytes + 1;
                else
                    iTotalBytes = iTotalBytes + this.stFTPInfo._ArrayInfo._FTPBlkStatusArray.GetArrayByteSize();
                // Five additions of 12, one per status item, each covering a 6-byte indirect plus
                // a 6-byte direct buffer. Worked example with every array null, all mode bytes 0
                // and empty strings: 14 for enable and resend, 2 each for seven single-value
                // items, 3 for the path, 4 for the interval, 5 for status arrays, 60 here, total
                // 100.
                iTotalBytes = iTotalBytes + 12;
                iTotalBytes = iTotalBytes + 12;
                iTotalBytes = iTotalBytes + 12;
                iTotalBytes = iTotalBytes + 12;
                iTotalBytes = iTotalBytes + 12;
            }

            return iTotalBytes;
        }

        /// <summary>
        /// Assigns the indirect address tag bytes of FTP screens
        /// </summary>
        /// <param name="piTagId">Tag ID</param>
        /// <param name="pbtTagBytes">Tag bytes</param>
        public void AssignTagIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Every item whose tag ID equals piTagId gets pbtTagBytes, and items with other IDs
            // keep their buffers. When several items share a tag, they all hold the same array
            // object, so a later change to its contents shows in each of them.
            if (this.stFTPInfo._tagIDEnableBit == piTagId)
                this._InDirectAddressEnableBit = pbtTagBytes;
            if (this.stFTPInfo._tagIDResendBit == piTagId)
                this._InDirectAddressResendBit = pbtTagBytes;
            if (this.stFTPInfo._tagIDGrpNumber == piTagId)
                this._InDirectAddressGroupNmbr = pbtTagBytes;
            if (this.stFTPInfo._tagIDSourceMedia == piTagId)
                this._InDirectAddressSourceMedia = pbtTagBytes;
            if (this.stFTPInfo._tagIDDestMedia == piTagId)
                this._InDirectAddressDestMedia = pbtTagBytes;
            if (this.stFTPInfo._tagIDAPN == piTagId)
                this._InDirectAddressAPN = pbtTagBytes;
            if (this.stFTPInfo._tagIDUserName == piTagId)
                this._InDirectAddressUsername = pbtTagBytes;
            if (this.stFTPInfo._tagIDPassword == piTagId)
                this._InDirectAddressPassword = pbtTagBytes;
            if (this.stFTPInfo._tagIDServerAddr == piTagId)
                this._InDirectAddressServerAddr = pbtTagBytes;
            if (this.stFTPInfo._tagIDDestPath == piTagId)
                this._InDirectAddressDestPath = pbtTagBytes;
            if (this.stFTPInfo._tagIDFileSendAtEvery == piTagId)
                this._InDirectAddressSendFileAtEvery = pbtTagBytes;
            if (this.stFTPInfo._tagIDMediaStatus == piTagId)
                this._InDirectAddressMediaStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDNetConnStatus == piTagId)
                this._InDirectAddressNetConnStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFTPStatus == piTagId)
                this._InDirectAddressFTPStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFileSendStatus == piTagId)
                this._InDirectAddressFileSendStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFTPBlkStatus == piTagId)
                this._InDirectAddressFTPBLockStatus = pbtTagBytes;
        }

        /// <summary>
        /// Assigns the direct address tag bytes of FTP screens
        /// </summary>
        /// <param name="piTagId">Tag ID</param>
        /// <param name="pbtTagBytes">Tag bytes</param>
        public void AssignTagDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Only the five status items have direct buffers, so matching IDs of other items are
            // ignored here.
            if (this.stFTPInfo._tagIDMediaStatus == piTagId)
                this._DirectAddressMediaStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDNetConnStatus == piTagId)
                this._DirectAddressNetConnStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFTPStatus == piTagId)
                this._DirectAddressFTPStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFileSendStatus == piTagId)
                this._DirectAddressFileSendStatus = pbtTagBytes;
            if (this.stFTPInfo._tagIDFTPBlkStatus == piTagId)
                this._DirectAddressFTPBLockStatus = pbtTagBytes;
        }

        /// <summary>
        /// Gets the array information of FTP
        /// </summary>
        /// <returns>Array info of FTP</returns>
        public CommonConstants.structFTPInfoArray GetArrayInfoStruct()
        {
            // Returns _ArrayInfo from the current record. SetArrayInfoStruct replaces it as a
            // whole; null entries are handled by Write, Read and GetTotalBytesForFTP but make
            // WriteXML stop and log.
            return this.stFTPInfo._ArrayInfo;
        }

        /// <summary>
        /// Sets the Array information of FTP
        /// </summary>
        /// <param name="arrayStruct">Array info of FTP</param>
        public void SetArrayInfoStruct(CommonConstants.structFTPInfoArray arrayStruct)
        {
            this.stFTPInfo._ArrayInfo = arrayStruct;
        }
        #region GtTagUsageInfo
        /// <summary>
        /// Checks whether the tag is used in FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        /// <returns>True or False</returns>
        public bool IsTagUsedinFTP(int pTagID)
        {
            // Checks all sixteen tag IDs regardless of _btFTPConfig and each item's mode byte. It
            // can therefore return true where GetTagUsageInformation adds nothing, for example for
            // a group-number tag while the group number is literal.
            if (pTagID == this.stFTPInfo._tagIDEnableBit)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDResendBit)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDGrpNumber)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDSourceMedia)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDDestMedia)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDAPN)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDUserName)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDPassword)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDServerAddr)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDDestPath)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDFileSendAtEvery)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDMediaStatus)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDNetConnStatus)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDFTPStatus)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDFileSendStatus)
                return true;
            else if (pTagID == this.stFTPInfo._tagIDFTPBlkStatus)
                return true;

            return false;
        }

        /// <summary>
        /// Gets the tag usage information of FTP screens
        /// </summary>
        /// <param name="parrTagUsageInfo">Tag usage information</param>
        /// <param name="pTagID">Tag ID</param>
        /// <returns>Tag usage information of FTP screens</returns>
        public System.Collections.ArrayList GetTagUsageInformation(System.Collections.ArrayList parrTagUsageInfo, int pTagID)
        {
            // Entries are appended to the caller's list, and that same list is returned.
            CommonConstants.TagUsageInformation tagUsageInfo;
            tagUsageInfo = new CommonConstants.TagUsageInformation();

            // Nothing is added unless _btFTPConfig is 1.
            if (this.stFTPInfo._btFTPConfig == 1)
            {
                // Each match appends a separate entry, so one tag used by several items yields
                // several entries. Enable, resend and the five status items are reported whenever
                // their ID matches.
                if (pTagID == this.stFTPInfo._tagIDEnableBit)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strEnbl;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if (pTagID == this.stFTPInfo._tagIDResendBit)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strRsnd;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                // Items that have a mode byte are reported only when that byte is exactly 1. In
                // mode 0, or with any other value, the tag is not reported even if the stored ID
                // matches.
                if ((this.stFTPInfo._btGroupNumber == 1) && (pTagID == this.stFTPInfo._tagIDGrpNumber))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strGrpNmbr;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btSourceMedia == 1) && (pTagID == this.stFTPInfo._tagIDSourceMedia))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strSrcMedia;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btDestMedia == 1) && (pTagID == this.stFTPInfo._tagIDDestMedia))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strDestMedia;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btAPN == 1) && (pTagID == this.stFTPInfo._tagIDAPN))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strAPN;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btUsername == 1) && (pTagID == this.stFTPInfo._tagIDUserName))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strUnm;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btPassword == 1) && (pTagID == this.stFTPInfo._tagIDPassword))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strPwd;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btServerAddr == 1) && (pTagID == this.stFTPInfo._tagIDServerAddr))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strSrvAddr;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btdestPath == 1) && (pTagID == this.stFTPInfo._tagIDDestPath))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strDestPath;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if ((this.stFTPInfo._btSendFileAtEvery == 1) && (pTagID == this.stFTPInfo._tagIDFileSendAtEvery))
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strSendFileAtEvery;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if (pTagID == this.stFTPInfo._tagIDMediaStatus)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strMediaSt;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if (pTagID == this.stFTPInfo._tagIDNetConnStatus)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strNetConnSt;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if (pTagID == this.stFTPInfo._tagIDFTPStatus)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strFTPSt;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                if (pTagID == this.stFTPInfo._tagIDFileSendStatus)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strFlSndSt;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
                // The block status item is reported under the strCommSt entity name.
                if (pTagID == this.stFTPInfo._tagIDFTPBlkStatus)
                {
                    tagUsageInfo = new CommonConstants.TagUsageInformation();
                    tagUsageInfo.iClassIdentification = ClassIdentification.FTP_CLASS;
                    tagUsageInfo.strEntityName = CoreConstStrings.strCommSt;
                    parrTagUsageInfo.Add(tagUsageInfo);
                }
            }
            // Returns the list passed in, possibly longer. A null list causes an exception only
            // when a match tries to add to it.
            return parrTagUsageInfo;
        }
        #endregion

        /// <summary>
        /// Sets the enable bit tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetEnableBitTagID(int pTagID)
        {
            // IDs outside the legacy array list are stored as given. A legacy ID is converted only
            // when ProjectReadVersion is below 127: _EnableBitArray is filled by ref, and the
            // returned ID, or DefaultRegTagId for -1, is stored. For version 127 and later a
            // legacy ID is not stored, and the previous enable-bit tag ID stays.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._EnableBitArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDEnableBit = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDEnableBit = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDEnableBit = pTagID;
        }

        /// <summary>
        /// Sets the Resend bit tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetResendBitTagID(int pTagID)
        {
            // Same rule as SetEnableBitTagID, applied to the resend item and _ResendBitArray.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._ResendBitArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDResendBit = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDResendBit = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDResendBit = pTagID;
        }

        /// <summary>
        /// Sets the Group number tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetGroupNumberTagID(int pTagID)
        {
            // Same rule for the group number; conversion happens here whatever the group number's
            // mode byte says.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._GrpNumberArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDGrpNumber = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDGrpNumber = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDGrpNumber = pTagID;
        }

        /// <summary>
        /// Sets the Source Media tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetSourceMediaTagID(int pTagID)
        {
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._SourceMediaArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDSourceMedia = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDSourceMedia = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDSourceMedia = pTagID;
        }

        /// <summary>
        /// Sets the Destination Media tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetDestinationMediaTagID(int pTagID)
        {
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._DestMediaArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDDestMedia = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDDestMedia = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDDestMedia = pTagID;
        }

        /// <summary>
        /// Sets the APN tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetAPNTagID(int pTagID)
        {
            // APN, username, password, server address and destination path have no TaskArrayIndex,
            // so these setters store the ID directly with no legacy conversion.
            this.stFTPInfo._tagIDAPN = pTagID;
        }

        /// <summary>
        /// Sets the Username tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetUsernameTagID(int pTagID)
        {
            this.stFTPInfo._tagIDUserName = pTagID;
        }

        /// <summary>
        /// Sets the password tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetPasswordTagID(int pTagID)
        {
            this.stFTPInfo._tagIDPassword = pTagID;
        }

        /// <summary>
        /// Sets the Server tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetServerTagID(int pTagID)
        {
            this.stFTPInfo._tagIDServerAddr = pTagID;
        }

        /// <summary>
        /// Sets the Destination Path tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetDestPathTagID(int pTagID)
        {
            this.stFTPInfo._tagIDDestPath = pTagID;
        }

        /// <summary>
        /// Sets the Send File at Every tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetSendFileAtEveryTagID(int pTagID)
        {
            // Same legacy rule for the send-interval item, with _FileSendAtEveryArray as the
            // by-ref target.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._FileSendAtEveryArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDFileSendAtEvery = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDFileSendAtEvery = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDFileSendAtEvery = pTagID;
        }

        /// <summary>
        /// Sets the Media status tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetMediaStatusTagID(int pTagID)
        {
            // The status-item setters follow the same legacy rule. Their array data goes to the
            // status arrays that Write emits ahead of both address buffers.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._MediaStatusArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDMediaStatus = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDMediaStatus = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDMediaStatus = pTagID;
        }

        /// <summary>
        /// Sets the Net connection status tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetNetConnStatusTagID(int pTagID)
        {
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._NetConnStatusArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDNetConnStatus = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDNetConnStatus = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDNetConnStatus = pTagID;
        }

        /// <summary>
        /// Sets the FTP status tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetFTPStatusTagID(int pTagID)
        {
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._FTPStatusArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDFTPStatus = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDFTPStatus = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDFTPStatus = pTagID;
        }

        /// <summary>
        /// Sets the File send status tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetFileSendStatusTagID(int pTagID)
        {
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._FileSendStatusArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDFileSendStatus = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDFileSendStatus = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDFileSendStatus = pTagID;
        }

        /// <summary>
        /// Sets the Comm Block status tag id in CFG-FTP screens
        /// </summary>
        /// <param name="pTagID">Tag ID</param>
        public void SetFTPBLockStatusTagID(int pTagID)
        {
            // Same legacy rule for the block status item and _FTPBlkStatusArray.
            if (CommonConstants._intOldArrayTagID.Contains(pTagID))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int iOutArrayInfo = CommonConstants.GetArrayInfoAndTagID(pTagID, ref this.stFTPInfo._ArrayInfo._FTPBlkStatusArray);
                    if (iOutArrayInfo == -1)
                        this.stFTPInfo._tagIDFTPBlkStatus = CommonConstants.DefaultRegTagId;
                    else
                        this.stFTPInfo._tagIDFTPBlkStatus = iOutArrayInfo;
                }
            }
            else
                this.stFTPInfo._tagIDFTPBlkStatus = pTagID;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the InDirectAddressEnableBit
        /// </summary>
        public byte[] InDirectAddressEnableBit
        {
            // Write and Read go through these properties, so a buffer set here changes both what
            // is emitted and how many bytes Read consumes for that item.
            get
            {
                return this._InDirectAddressEnableBit;
            }
            set
            {
                this._InDirectAddressEnableBit = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressResendBit
        /// </summary>
        public byte[] InDirectAddressResendBit
        {
            get
            {
                return this._InDirectAddressResendBit;
            }
            set
            {
                this._InDirectAddressResendBit = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressGroupNmbr
        /// </summary>
        public byte[] InDirectAddressGroupNmbr
        {
            get
            {
                return this._InDirectAddressGroupNmbr;
            }
            set
            {
                this._InDirectAddressGroupNmbr = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressSourceMedia
        /// </summary>
        public byte[] InDirectAddressSourceMedia
        {
            get
            {
                return this._InDirectAddressSourceMedia;
            }
            set
            {
                this._InDirectAddressSourceMedia = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressDestMedia
        /// </summary>
        public byte[] InDirectAddressDestMedia
        {
            get
            {
                return this._InDirectAddressDestMedia;
            }
            set
            {
                this._InDirectAddressDestMedia = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressAPN
        /// </summary>
        public byte[] InDirectAddressAPN
        {
            get
            {
                return this._InDirectAddressAPN;
            }
            set
            {
                this._InDirectAddressAPN = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressUsername
        /// </summary>
        public byte[] InDirectAddressUsername
        {
            get
            {
                return this._InDirectAddressUsername;
            }
            set
            {
                this._InDirectAddressUsername = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressPassword
        /// </summary>
        public byte[] InDirectAddressPassword
        {
            get
            {
                return this._InDirectAddressPassword;
            }
            set
            {
                this._InDirectAddressPassword = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressServerAddr
        /// </summary>
        public byte[] InDirectAddressServerAddr
        {
            get
            {
                return this._InDirectAddressServerAddr;
            }
            set
            {
                this._InDirectAddressServerAddr = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressDestPath
        /// </summary>
        public byte[] InDirectAddressDestPath
        {
            get
            {
                return this._InDirectAddressDestPath;
            }
            set
            {
                this._InDirectAddressDestPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressSendFileAtEvery
        /// </summary>
        public byte[] InDirectAddressSendFileAtEvery
        {
            get
            {
                return this._InDirectAddressSendFileAtEvery;
            }
            set
            {
                this._InDirectAddressSendFileAtEvery = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressMediaStatus
        /// </summary>
        public byte[] InDirectAddressMediaStatus
        {
            get
            {
                return this._InDirectAddressMediaStatus;
            }
            set
            {
                this._InDirectAddressMediaStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressNetConnStatus
        /// </summary>
        public byte[] InDirectAddressNetConnStatus
        {
            get
            {
                return this._InDirectAddressNetConnStatus;
            }
            set
            {
                this._InDirectAddressNetConnStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressFTPStatus
        /// </summary>
        public byte[] InDirectAddressFTPStatus
        {
            get
            {
                return this._InDirectAddressFTPStatus;
            }
            set
            {
                this._InDirectAddressFTPStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressFileSendStatus
        /// </summary>
        public byte[] InDirectAddressFileSendStatus
        {
            get
            {
                return this._InDirectAddressFileSendStatus;
            }
            set
            {
                this._InDirectAddressFileSendStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the InDirectAddressFTPBLockStatus
        /// </summary>
        public byte[] InDirectAddressFTPBLockStatus
        {
            get
            {
                return this._InDirectAddressFTPBLockStatus;
            }
            set
            {
                this._InDirectAddressFTPBLockStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the DirectAddressMediaStatus
        /// </summary>
        public byte[] DirectAddressMediaStatus
        {
            // The direct-buffer properties follow the same pattern; their buffers reach the stream
            // only for the five status items.
            get
            {
                return this._DirectAddressMediaStatus;
            }
            set
            {
                this._DirectAddressMediaStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the DirectAddressNetConnStatus
        /// </summary>
        public byte[] DirectAddressNetConnStatus
        {
            get
            {
                return this._DirectAddressNetConnStatus;
            }
            set
            {
                this._DirectAddressNetConnStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the DirectAddressFTPStatus
        /// </summary>
        public byte[] DirectAddressFTPStatus
        {
            get
            {
                return this._DirectAddressFTPStatus;
            }
            set
            {
                this._DirectAddressFTPStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the DirectAddressFileSendStatus
        /// </summary>
        public byte[] DirectAddressFileSendStatus
        {
            get
            {
                return this._DirectAddressFileSendStatus;
            }
            set
            {
                this._DirectAddressFileSendStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the DirectAddressFTPBLockStatus
        /// </summary>
        public byte[] DirectAddressFTPBLockStatus
        {
            get
            {
                return this._DirectAddressFTPBLockStatus;
            }
            set
            {
                this._DirectAddressFTPBLockStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the StFTPInfo
        /// </summary>
        public CommonConstants.structFTPInfo StFTPInfo
        {
            // Same record as GetFTPInformation and SetFTPInformation. Setting it touches neither
            // the address buffers nor the legacy tag conversion.
            get
            {
                return this.stFTPInfo;
            }
            set
            {
                this.stFTPInfo = value;
            }
        }
        #endregion
    }
}
