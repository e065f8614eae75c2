/*
 * Keeps one set of FTP host settings and stores it as the first row of an FHInfo table in an XML
 * file beside a project. WriteXML copies the settings into a template loaded from the working
 * directory and saves it under the project's data folder; ReadXML loads that saved file back into
 * the settings, column by column. Both derive the folder from the project file stream's name with
 * its extension removed, so they agree when given the same project file.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;

namespace ClassList
{
    public class FTPHostConfig
    {
        /// <summary>
        /// Holds the settings between calls: the setter replaces it, ReadXML fills its members in
        /// place, and WriteXML reads it through StFTPHostInfo.
        /// </summary>
        CommonConstants.structFTPHostInfo stFTPHostInfo = new CommonConstants.structFTPHostInfo();
        DataSet xmlFTPHostDataset;                                                           
                                                                                            
        public void SetFTPHostInformation(CommonConstants.structFTPHostInfo pstFTPHostInfo)
        {
            StFTPHostInfo = pstFTPHostInfo;
        }

        public CommonConstants.structFTPHostInfo GetFTPHostInformation()
        {
            return StFTPHostInfo;
        }

        public void WriteXML(FileStream pFileStream)
        {
            xmlFTPHostDataset = new DataSet();
            String stEleID = "";
            String stXMLPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.FTPHostXMLFile;
            try
            {
                // When the template file is missing, the DataSet stays empty, Tables["FHInfo"] is
                // null and the row access throws. That case and an empty table are caught and
                // logged, and nothing is written.
                if (File.Exists(stXMLPath))
                    xmlFTPHostDataset.ReadXml(stXMLPath);

                DataTable customerTable = xmlFTPHostDataset.Tables["FHInfo"];
                DataRow[] rowsToUpdate = customerTable.Select();

                rowsToUpdate[0]["bEnblFH"] = StFTPHostInfo._btEnableFTPHost;
                rowsToUpdate[0]["bPrt"] = StFTPHostInfo._strPort;
                rowsToUpdate[0]["bUsrNm"] = StFTPHostInfo._strUserName;
                rowsToUpdate[0]["bPswd"] = StFTPHostInfo._strPassword;
                rowsToUpdate[0]["bAnms"] = StFTPHostInfo._btAnonymous;
                rowsToUpdate[0]["bRtDr"] = StFTPHostInfo._strRootDirectory;
                rowsToUpdate[0]["bRnly"] = StFTPHostInfo._btReadOnly;
                
                // Worked path: for a project stream named D:\Work\Demo.prj, the output goes to
                // D:\Work\Demo\<XProjectData>\<FTPHostXMLFile>.
                String fullPath = pFileStream.Name;
                FileInfo tFileInfo = new FileInfo(fullPath);
                fullPath = fullPath.Remove(fullPath.LastIndexOf(tFileInfo.Extension));
                // Set before the write, so a failed save is logged with the target folder.
                stEleID = fullPath + "\\" + CommonConstants.XProjectData + "\\";
                
                stXMLPath = fullPath + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.FTPHostXMLFile;
                xmlFTPHostDataset.WriteXml(stXMLPath);
            }
            catch(Exception fe)
            {
                ExceptionLogger.log(fe, "Error occurred while saving FTP Host information", "FTP Host Error", stEleID);
            }
        }
        
        /// <summary>
        /// Changes a member only when the saved file exists, has an FHInfo table with at least one
        /// row and contains that member's column, so anything missing keeps its earlier value. Only
        /// the conversions are inside the try, so a malformed file throws from ReadXml to the
        /// caller; a failed conversion keeps the members already assigned.
        /// </summary>
        public void ReadXML(FileStream pFilestream)
        {
            DataSet stArrDataSet = new DataSet();
            String stFileDir = pFilestream.Name;                                   
            FileInfo tFileInfo = new FileInfo(stFileDir);
            String fNameWithPath = pFilestream.Name;                                   
            fNameWithPath = fNameWithPath.Remove(fNameWithPath.LastIndexOf(tFileInfo.Extension));
            String stEleID = fNameWithPath + "\\" + CommonConstants.XProjectData + "\\";

            if (File.Exists(stEleID + CommonConstants.FTPHostXMLFile))
            {
                stArrDataSet.ReadXml(stEleID + CommonConstants.FTPHostXMLFile);
                if (stArrDataSet.Tables.Contains("FHInfo"))
                {                    
                    if (stArrDataSet.Tables["FHInfo"].Rows.Count > 0)
                    {
                        try
                        {
                            DataRow[] tFTPRow = stArrDataSet.Tables["FHInfo"].Select();
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bEnblFH"))
                                stFTPHostInfo._btEnableFTPHost = Convert.ToByte(tFTPRow[0]["bEnblFH"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bPrt"))
                                stFTPHostInfo._strPort = Convert.ToString(tFTPRow[0]["bPrt"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bUsrNm"))
                                stFTPHostInfo._strUserName = Convert.ToString(tFTPRow[0]["bUsrNm"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bPswd"))
                                stFTPHostInfo._strPassword = Convert.ToString(tFTPRow[0]["bPswd"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bAnms"))
                                stFTPHostInfo._btAnonymous = Convert.ToByte(tFTPRow[0]["bAnms"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bRtDr"))
                                stFTPHostInfo._strRootDirectory = Convert.ToString(tFTPRow[0]["bRtDr"]);
                            if (stArrDataSet.Tables["FHInfo"].Columns.Contains("bRnly"))
                                stFTPHostInfo._btReadOnly = Convert.ToByte(tFTPRow[0]["bRnly"]);
                        }
                        catch (Exception gEe)
                        {
                            ExceptionLogger.Readlog(gEe, CoreConstStrings.ExRdFTPInfo, "FTP Host Error", stEleID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the getter, the setter and WriteXML; its backing field is the one that ReadXML
        /// changes directly.
        /// </summary>
        public CommonConstants.structFTPHostInfo StFTPHostInfo { get => stFTPHostInfo; set => stFTPHostInfo = value; }
    }
}
