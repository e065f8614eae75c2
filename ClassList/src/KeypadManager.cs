/*
 * Keeps one LXKeypadInfo per keypad type (NUM, DEC, HEX, BIN, BITS) and persists only each
 * keypad's ID and DispRange to an XML file in the project's data folder. LoadDefaultKeypads swaps
 * in a whole object chosen by its KeypadID. setDispRange and getDispRange address the flag by
 * type. WritekeyInformation builds the file from a template's Hdr table, and ReadXML copies
 * DispRange back onto the objects currently held. Because ReadXML changes objects in place, a
 * later LoadDefaultKeypads for a type replaces that object and drops the DispRange that was read.
 */
using System;
using System.Data;
using System.IO;
namespace ClassList
{
    public class KeypadManager
    {
        LXKeypadInfo numKeypadInfo;
        LXKeypadInfo decKeypadInfo;
        LXKeypadInfo HexKeypadInfo;
        LXKeypadInfo BinKeypadInfo;
        LXKeypadInfo BitKeypadInfo;
        public KeypadManager()
        {
            // numKeypadInfo keeps the NUM ID that LXKeypadInfo assigns by default, which is why
            // only the other four IDs are set below.
            numKeypadInfo = new LXKeypadInfo();
            decKeypadInfo = new LXKeypadInfo();
            HexKeypadInfo = new LXKeypadInfo();
            BinKeypadInfo = new LXKeypadInfo();
            BitKeypadInfo = new LXKeypadInfo();
            // Each object carries its own type, so the rows written before LoadDefaultKeypads has
            // run for every type still have distinct IDs.
            decKeypadInfo.KeypadID = (int)CoreConstEnum.LXKeypadType.DEC;
            HexKeypadInfo.KeypadID = (int)CoreConstEnum.LXKeypadType.HEX;
            BinKeypadInfo.KeypadID = (int)CoreConstEnum.LXKeypadType.BIN;
            BitKeypadInfo.KeypadID = (int)CoreConstEnum.LXKeypadType.BITS;
        }
        /// <summary>
        /// Replaces the stored object, not just its fields, so the manager and the caller then
        /// share that instance. An ID outside the five types is ignored.
        /// </summary>
        public void LoadDefaultKeypads(LXKeypadInfo pKeypadData)
        {
            switch (pKeypadData.KeypadID)
            {
                case (int)CoreConstEnum.LXKeypadType.NUM:
                    numKeypadInfo = pKeypadData;
                    break;
                case (int)CoreConstEnum.LXKeypadType.DEC:
                    decKeypadInfo = pKeypadData;
                    break;
                case (int)CoreConstEnum.LXKeypadType.HEX:
                    HexKeypadInfo = pKeypadData;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BIN:
                    BinKeypadInfo = pKeypadData;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BITS:
                    BitKeypadInfo = pKeypadData;
                    break;

            }
        }
        public void WritekeyInformation(FileStream pFileStream)
        {
            DataSet dsKeyInfo = new DataSet();
            // The template path is built from the process's current directory, not the project
            // path, so the result depends on the working directory at call time.
            string keypadFileName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.LXKYDBXMLFile;
            // Template loading sits before the try, so a missing template file or a missing Hdr
            // table throws to the caller rather than being logged.
            dsKeyInfo.ReadXml(keypadFileName);
            DataTable HdrTable = dsKeyInfo.Tables["Hdr"];
            // Clear keeps the Hdr schema but drops the template's rows. Any other tables in the
            // template are written out unchanged.
            HdrTable.Clear();

            FileInfo FileinFo = new FileInfo(pFileStream.Name);
            // Cuts the name at its last occurrence of the extension. For example, C:\Proj\Demo.prj
            // becomes C:\Proj\Demo, which gives the folder C:\Proj\Demo\ followed by XProjectData.
            string ProjectPath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(FileinFo.Extension));
            string XProjectDataFolder = ProjectPath + "\\" + CommonConstants.XProjectData + "\\";
            string filename = XProjectDataFolder + CommonConstants.LXKYDBXMLFile;
          
            try
            {

                // Rows go out in the fixed order NUM, DEC, HEX, BIN, BITS, one per held object.
                DataRow rowhdr = HdrTable.NewRow();
                    FillHeaderData(ref rowhdr, numKeypadInfo);
                    HdrTable.Rows.Add(rowhdr);
                     rowhdr = HdrTable.NewRow();
                    FillHeaderData(ref rowhdr, decKeypadInfo);
                    HdrTable.Rows.Add(rowhdr);
                     rowhdr = HdrTable.NewRow();
                    FillHeaderData(ref rowhdr, HexKeypadInfo);
                    HdrTable.Rows.Add(rowhdr);
                     rowhdr = HdrTable.NewRow();
                    FillHeaderData(ref rowhdr, BinKeypadInfo);
                    HdrTable.Rows.Add(rowhdr);
                     rowhdr = HdrTable.NewRow();
                    FillHeaderData(ref rowhdr, BitKeypadInfo);
                    HdrTable.Rows.Add(rowhdr);
                    // WriteXml throws if the data folder does not exist; that exception is caught
                    // below and logged with the folder path.
                    dsKeyInfo.WriteXml(filename);
                    
             }
            catch (Exception ex)
            {
                ExceptionLogger.log(ex, CoreConstStrings.ExWrKeypadInfo, CoreConstStrings.ExWrKeypadInfoHdr, XProjectDataFolder);
            }

        }
        public void ReadXML(FileStream pFileStream)
        {
            FileInfo FileinFo = new FileInfo(pFileStream.Name);
            string ProjectPath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(FileinFo.Extension));
            string XProjectDataFolder = ProjectPath + "\\" + CommonConstants.XProjectData + "\\";
            DataSet DBData = new DataSet();
            // A missing file is not an error: every keypad keeps its current DispRange.
            if (File.Exists(XProjectDataFolder + CommonConstants.LXKYDBXMLFile))
            {
                try
                {
                    DBData.ReadXml(XProjectDataFolder + CommonConstants.LXKYDBXMLFile);
                    DataTable HdrTable = DBData.Tables["Hdr"];
                    DataRow[] rows = HdrTable.Select();
                    foreach (DataRow row in rows)
                    {
                        if (row["ID"] != null)
                        {
                            // An ID that matches none of the five types is skipped silently.
                            switch (Convert.ToInt32(row["ID"]))
                            {
                                case (int)CoreConstEnum.LXKeypadType.NUM:
                                     // Convert.ToBoolean accepts the "True"/"False" text that
                                     // WriteXml produced from the bool column.
                                     numKeypadInfo.DispRange=Convert.ToBoolean(row["DispRng"]);
                                    break;
                                case (int)CoreConstEnum.LXKeypadType.DEC:
                                    decKeypadInfo.DispRange = Convert.ToBoolean(row["DispRng"]);
                                    break;
                                case (int)CoreConstEnum.LXKeypadType.HEX:
                                    HexKeypadInfo.DispRange = Convert.ToBoolean(row["DispRng"]);
                                    break;
                                case (int)CoreConstEnum.LXKeypadType.BIN:
                                    BinKeypadInfo.DispRange = Convert.ToBoolean(row["DispRng"]);
                                    break;
                                case (int)CoreConstEnum.LXKeypadType.BITS:
                                    BitKeypadInfo.DispRange = Convert.ToBoolean(row["DispRng"]);
                                    break;
                              
                            }
                         }
                    }
                    
              }
                catch (Exception ex)
                {
                    // Rows applied before the failing row keep their new DispRange; there is no
                    // rollback.
                    ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdKeypadInfo, CoreConstStrings.ExRdKeypadInfoHdr, XProjectDataFolder);
                }
            }
        }
        private void FillKeysData(ref DataRow rowkeys, LxKeypadKeysInfo pKeyData,int  keypadID)
        {
            
        }
        /// <summary>
        /// The column names ID and DispRng must match the ones ReadXML reads back, or saved values
        /// will not round-trip.
        /// </summary>
        private void FillHeaderData(ref DataRow row, LXKeypadInfo pKeypadData)
        {
            row["ID"] = pKeypadData.KeypadID;
            row["DispRng"] = pKeypadData.DispRange;
        }
        /// <summary>
        /// A type outside the five known ones changes nothing.
        /// </summary>
        public void setDispRange(int ptype,bool blIsdispRange)
        {
            switch (ptype)
            {
                case (int)CoreConstEnum.LXKeypadType.NUM:
                    numKeypadInfo.DispRange = blIsdispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.DEC:
                    decKeypadInfo.DispRange = blIsdispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.HEX:
                    HexKeypadInfo.DispRange = blIsdispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BIN:
                    BinKeypadInfo.DispRange = blIsdispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BITS:
                    BitKeypadInfo.DispRange = blIsdispRange;
                    break;
            }

        }
        public bool  getDispRange(int ptype)
        {
            // An unknown type yields true, the same default LXKeypadInfo gives its dispRange
            // field.
            bool blispRange = true;
            switch (ptype)
            {
                case (int)CoreConstEnum.LXKeypadType.NUM:
                    blispRange =numKeypadInfo.DispRange ;
                    break;
                case (int)CoreConstEnum.LXKeypadType.DEC:
                    blispRange=decKeypadInfo.DispRange ;
                    break;
                case (int)CoreConstEnum.LXKeypadType.HEX:
                    blispRange= HexKeypadInfo.DispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BIN:
                    blispRange= BinKeypadInfo.DispRange;
                    break;
                case (int)CoreConstEnum.LXKeypadType.BITS:
                    blispRange=  BitKeypadInfo.DispRange;
                    break;
            }
            return blispRange;
        }
    }
}
