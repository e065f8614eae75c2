using System;
using System.IO;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// A class for Totalizer related functionalities
    /// </summary>
    public class TotalizerManager
    {
        /// <summary>
        /// Flow tag id variable
        /// </summary>
        int tagIDFlow;
        /// <summary>
        /// Flow engg unit tag id variable
        /// </summary>
        int tagIDFlowEnggUnit;
        /// <summary>
        /// time unit tag id variable
        /// </summary>
        int tagIDTimeUnit;
        /// <summary>
        /// Totalizer tag id variable
        /// </summary>
        int tagIDTotalizer;
        /// <summary>
        /// Totalizer engg unit tag id variable
        /// </summary>
        int tagIDTotEnggUnit;
        /// <summary>
        /// Totalizer Enable tag id variable
        /// </summary>
        int tagIDEnableBit;
        /// <summary>
        /// Totalizer clear tag id variable
        /// </summary>
        int tagIDClearBit;
        /// <summary>
        /// Pulse per unit tag id variable
        /// </summary>
        int tagIDPulsePerUnit;
        /// <summary>
        /// Pulse Output tag id variable
        /// </summary>
        int tagIDPulseOutBit;
        /// <summary>
        /// Pulse Duration tag id variable
        /// </summary>
        int tagIDPulseDuration;
        /// <summary>
        /// Pulse engg unit variable
        /// </summary>
        int tagIDPulseEnggUnit;

        /// <summary>
        /// Flow tag address variable
        /// </summary>
        byte[] _IDFlowTag;
        /// <summary>
        /// Flow tag address variable
        /// </summary>
        byte[] _DFlowTag;

        /// <summary>
        /// Flow Engg tag address variable
        /// </summary>
        byte[] _IDFlowEnggTag;
        /// <summary>
        /// Flow Engg tag address variable
        /// </summary>
        byte[] _DFlowEnggTag;

        /// <summary>
        /// Time unit tag address variable
        /// </summary>
        byte[] _IDFlowTimeTag;
        /// <summary>
        /// Time unit tag address variable
        /// </summary>
        byte[] _DFlowTimeTag;

        /// <summary>
        /// Totalizer tag address variable
        /// </summary>
        byte[] _IDTotTag;
        /// <summary>
        /// Totalizer tag address variable
        /// </summary>
        byte[] _DTotTag;

        /// <summary>
        /// Totalizer Engg unit  tag address variable
        /// </summary>
        byte[] _IDTotEnggTag;
        /// <summary>
        /// Totalizer Engg unit  tag address variable
        /// </summary>
        byte[] _DTotEnggTag;

        /// <summary>
        /// Totalizer Enable bit tag address variable
        /// </summary>
        byte[] _IDTotEnblTag;
        /// <summary>
        /// Totalizer Enable bit tag address variable
        /// </summary>
        byte[] _DTotEnblTag;

        /// <summary>
        /// Totalizer Clear bit tag address variable
        /// </summary>
        byte[] _IDTotClrTag;
        /// <summary>
        /// Totalizer Clear bit tag address variable
        /// </summary>
        byte[] _DTotClrTag;

        /// <summary>
        /// Pulse Per unit tag address variable
        /// </summary>
        byte[] _IDPulsePerUnitTag;
        /// <summary>
        /// Pulse Per unit tag address variable
        /// </summary>
        byte[] _DPulsePerUnitTag;

        /// <summary>
        /// Pulse Output bit tag address variable
        /// </summary>
        byte[] _IDPulseOutputTag;
        /// <summary>
        /// Pulse Output bit tag address variable
        /// </summary>
        byte[] _DPulseOutputTag;

        /// <summary>
        /// Pulse Duration  tag address variable
        /// </summary>
        byte[] _IDPulseDurationTag;
        /// <summary>
        /// Pulse Duration tag address variable
        /// </summary>
        byte[] _DPulseDurationTag;

        /// <summary>
        /// Pulse Engg Unit tag address variable
        /// </summary>
        byte[] _IDPulseEnggUnitTag;
        /// <summary>
        /// Pulse Engg Unit  tag address variable
        /// </summary>
        byte[] _DPulseEnggUnitTag;

        /// <summary>
        /// Dataset variable
        /// </summary>
        DataSet dsTotalizer;

        /// <summary>
        /// Property for the tag flow 
        /// </summary>
        public byte[] IDFlowTag
        {
            get
            {
                return _IDFlowTag;
            }
            set
            {
                _IDFlowTag = value;
            }
        } 

        /// <summary>
        /// Property for the tag flow enggineering  unit
        /// </summary>
        public byte[] IDFlowEnggTag
        {
            get { return _IDFlowEnggTag; }
            set { _IDFlowEnggTag = value; }
        }

        /// <summary>
        /// Property for the tag time unit 
        /// </summary>
        public byte[] IDFlowTimeTag
        {
            get { return _IDFlowTimeTag; }
            set { _IDFlowTimeTag = value; }
        }
        
        /// <summary>
        /// Property for the tag totalizer
        /// </summary>
        public byte[] IDTotTag
        {
            get { return _IDTotTag; }
            set { _IDTotTag = value; }
        }
        /// <summary>
        /// Property for the tag totalizer engg units
        /// </summary>
        public byte[] IDTotEnggTag
        {
            get { return _IDTotEnggTag; }
            set { _IDTotEnggTag = value; }
        }
        /// <summary>
        /// Property for the tag totalizer enable bit
        /// </summary>
        public byte[] IDTotEnblTag
        {
            get { return _IDTotEnblTag; }
            set { _IDTotEnblTag = value; }
        }
        /// <summary>
        /// Property for the tag totalizer clear bit
        /// </summary>
        public byte[] IDTotClrTag
        {
            get { return _IDTotClrTag; }
            set { _IDTotClrTag = value; }
        }
        /// <summary>
        /// Property for the tag pulse unit
        /// </summary>
        public byte[] IDPulsePerUnitTag
        {
            get { return _IDPulsePerUnitTag; }
            set { _IDPulsePerUnitTag = value; }
        }
        /// <summary>
        /// Property for the tag Pulse output(bit) tag
        /// </summary>
        public byte[] IDPulseOutputTag
        {
            get { return _IDPulseOutputTag; }
            set { _IDPulseOutputTag = value; }
        }

        /// <summary>
        /// Property for the tag pulse duration unit
        /// </summary>
        public byte[] IDPulseDurationTag
        {
            get { return _IDPulseDurationTag; }
            set { _IDPulseDurationTag = value; }
        }

        /// <summary>
        /// Property for the tag pulse engineering unit
        /// </summary>
        public byte[] IDPulseEnggUnitTag
        {
            get { return _IDPulseEnggUnitTag; }
            set { _IDPulseEnggUnitTag = value; }
        }

        /// <summary>
        /// Saves the totalizer information when a save Prj#  is performed
        /// </summary>
        /// <param name="pstTotInfo"></param>
        public void setTotalizerInfo(stTotalizerInfo pstTotInfo)
        {
            // This only copies the flags and tag ids. The 6-byte address arrays are left
            // untouched.
            blIsDefined = pstTotInfo.isDefined;
            iFlowType = pstTotInfo.flowType;
            TagIDFlow = pstTotInfo.flowTagID;
            TagIDFlowEnggUnit = pstTotInfo.flowEnggUnitTagID;
            TagIDTimeUnit = pstTotInfo.flowTimeUnitTagID;
            TagIDTotalizer = pstTotInfo.totTagID;
            TagIDTotEnggUnit = pstTotInfo.totEnggUnitTagID;
            TagIDEnableBit = pstTotInfo.totEnableTagID;
            TagIDClearBit = pstTotInfo.totCLearTagID;
            blIsPulseDefined = pstTotInfo.isPulseDefined;
            TagIDPulsePerUnit = pstTotInfo.pulsePertotUnitTagID;
            TagIDPulseOutBit = pstTotInfo.pulseOutputBitTagID;
            TagIDPulseDuration = pstTotInfo.pulseDurationTagID;
            // This sets the field directly, which has the same effect as the TagIDPulseEnggUnit
            // setter.
            tagIDPulseEnggUnit = pstTotInfo.pulseEnggUnitTagID;
        }

        /// <summary>
        /// Returns the Totalizer information when a Load Prj#  is performed
        /// </summary>
        /// <returns></returns>
        public stTotalizerInfo getTotalizerInfo()
        {
            stTotalizerInfo pstTotInfo = new stTotalizerInfo();
            // When totalization is off, the returned object is left as newly constructed, so none
            // of the stored tag ids or the pulse flag are carried over.
            if (blIsDefined)
            {
                pstTotInfo.isDefined = blIsDefined;
                pstTotInfo.flowType = iFlowType;
                pstTotInfo.flowTagID = TagIDFlow;
                pstTotInfo.flowEnggUnitTagID = TagIDFlowEnggUnit;
                pstTotInfo.flowTimeUnitTagID = TagIDTimeUnit;
                pstTotInfo.totTagID = TagIDTotalizer;
                pstTotInfo.totEnggUnitTagID = TagIDTotEnggUnit;
                pstTotInfo.totEnableTagID = TagIDEnableBit;
                pstTotInfo.totCLearTagID = TagIDClearBit;
                pstTotInfo.isPulseDefined = blIsPulseDefined;
                pstTotInfo.pulsePertotUnitTagID = TagIDPulsePerUnit;
                pstTotInfo.pulseOutputBitTagID = TagIDPulseOutBit;
                pstTotInfo.pulseDurationTagID = TagIDPulseDuration;
                pstTotInfo.pulseEnggUnitTagID = tagIDPulseEnggUnit;
            }
            return pstTotInfo;
        }

        /// <summary>
        /// Boolean variable determining whether the totalziation functionality is to be utilised or not
        /// </summary>
        bool blIsDefined = false;
        /// <summary>
        /// Flow type information
        /// </summary>
        int iFlowType = 0;

        /// <summary>
        /// Boolean variable determining whether the pulse  functionality is to be utilised or not
        /// </summary>
        bool blIsPulseDefined = false;

        /// <summary>
        /// Gets the list of all the ioa tags configured for totalization functionality
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<int> GetTotalizerTagIdList()
        {
            System.Collections.Generic.List<int> pTotalizerTagIdList = new System.Collections.Generic.List<int>();
            // This returns an empty list when totalization is off. When it is on, all 11 ids are
            // included, the pulse tags too even if pulse output is off, and duplicates are not
            // removed.
            if (blIsDefined)
            {
                pTotalizerTagIdList.Add(tagIDFlow);
                pTotalizerTagIdList.Add(tagIDFlowEnggUnit);
                pTotalizerTagIdList.Add(tagIDTimeUnit);
                pTotalizerTagIdList.Add(tagIDTotalizer);
                pTotalizerTagIdList.Add(tagIDTotEnggUnit);
                pTotalizerTagIdList.Add(tagIDEnableBit);
                pTotalizerTagIdList.Add(tagIDClearBit);
                pTotalizerTagIdList.Add(tagIDPulsePerUnit);
                pTotalizerTagIdList.Add(tagIDPulseOutBit);
                pTotalizerTagIdList.Add(TagIDPulseDuration);
                pTotalizerTagIdList.Add(tagIDPulseEnggUnit);
            }
            return pTotalizerTagIdList;
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagFlow(byte[] pbtTagBytes)
        {
            // This copies exactly the first 6 bytes into the existing array. The source must hold
            // at least 6 bytes, or an IndexOutOfRangeException is thrown; any bytes past the sixth
            // are ignored. The array reference itself is kept.
            for (int i = 0; i < 6; i++)
            {
                _IDFlowTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagFlowEngg(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDFlowEnggTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagFlowTime(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDFlowTimeTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagTotalizer(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDTotTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagTotEngg(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDTotEnggTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagTotEnable(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDTotEnblTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagTotClr(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDTotClrTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagPulseUnit(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDPulsePerUnitTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagPulseOutput(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDPulseOutputTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagPulseDuration(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDPulseDurationTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the local ioa address to the passed value
        /// </summary>
        public void AssignIAddrBytesTagPulseEnggUnit(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _IDPulseEnggUnitTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagFlow(byte[] pbtTagBytes)
        {
            // This is the D counterpart of the ID copy. The same rule of 6 bytes at least, and
            // only the first 6 used, applies to every AssignDAddrBytes method.
            for (int i = 0; i < 6; i++)
            {
                _DFlowTag[i] = pbtTagBytes[i];
            }
        }
                
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagFlowEngg(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DFlowEnggTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagFlowTime(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DFlowTimeTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagTotalizer(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DTotTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagTotEngg(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DTotEnggTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagTotEnable(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DTotEnblTag[i]= pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagTotClr(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DTotClrTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagPulseUnit(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DPulsePerUnitTag[i] = pbtTagBytes[i];
            }
        }
        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagPulseOutput(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DPulseOutputTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagPulseDuration(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DPulseDurationTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// if the totalisation functionality is enabled for the project, is used to  set the value of the external ioa address to the passed value
        /// </summary>
        public void AssignDAddrBytesTagPulseEnggUnit(byte[] pbtTagBytes)
        {
            for (int i = 0; i < 6; i++)
            {
                _DPulseEnggUnitTag[i] = pbtTagBytes[i];
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TotalizerManager()
        {
            // Every address buffer starts as 6 zero bytes. The Assign methods copy into these
            // arrays in place and Write and Read use their lengths, so each one must stay at 6
            // bytes.
            _IDFlowTag = new byte[6]; _DFlowTag = new byte[6];
            _IDFlowEnggTag = new byte[6]; _DFlowEnggTag = new byte[6];
            _IDFlowTimeTag = new byte[6]; _DFlowTimeTag = new byte[6];
            _IDTotTag = new byte[6]; _DTotTag = new byte[6];
            _IDTotEnggTag = new byte[6]; _DTotEnggTag = new byte[6];
            _IDTotEnblTag = new byte[6]; _DTotEnblTag = new byte[6];
            _IDTotClrTag =  new byte[6]; _DTotClrTag =  new byte[6];
            _IDPulsePerUnitTag = new byte[6];   _DPulsePerUnitTag = new byte[6];
            _IDPulseOutputTag = new byte[6];    _DPulseOutputTag = new byte[6];
            _IDPulseDurationTag = new byte[6];  _DPulseDurationTag = new byte[6];
            _IDPulseEnggUnitTag = new byte[6];  _DPulseEnggUnitTag = new byte[6];
        }

        /// <summary>
        /// Writes the totalizer xml file on save project
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteXML(FileStream pFileStream)
        {
            // The XML is built from the template file under the working directory and not from the
            // project's own copy. If the template is missing, the empty DataSet has no TLInfo
            // table and the next steps throw, which ends up in the catch below.
            dsTotalizer = new DataSet();
            string sLogFilePath = "";
            string sXMLFilePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder +
                                    "\\" + CommonConstants.TotalizerXMLFile;
            try
            {
                if (File.Exists(sXMLFilePath))
                    dsTotalizer.ReadXml(sXMLFilePath);
                // The template must contain a TLInfo table with at least one row. Only the first
                // row is filled in.
                DataTable dtTLInfo = dsTotalizer.Tables["TLInfo"];
                DataRow[] foundRows;
                foundRows = dtTLInfo.Select();

                foundRows[0]["bIsDef"] = blIsDefined;
                foundRows[0]["btType"] = IFlowType;
                foundRows[0]["tgIDFlw"] = TagIDFlow;
                foundRows[0]["tgIDFlwEngg"] = TagIDFlowEnggUnit;
                foundRows[0]["tgIDFlwTm"] = TagIDTimeUnit;
                foundRows[0]["tgIDTot"] = TagIDTotalizer;
                foundRows[0]["tgIDTotEngg"] = TagIDTotEnggUnit;
                foundRows[0]["tgIDTotEnbl"] = TagIDEnableBit;
                foundRows[0]["tgIDTotClr"] = TagIDClearBit;
                foundRows[0]["bIsPulseDef"] = blIsPulseDefined;
                foundRows[0]["tgIDPlsUnit"] = TagIDPulsePerUnit;
                foundRows[0]["tgIDPlsOutput"] = TagIDPulseOutBit;
                foundRows[0]["tgIDPlsDur"] = TagIDPulseDuration;
                foundRows[0]["tgIDPlsEngg"] = tagIDPulseEnggUnit;

                //Saving the file to the Project Folder
                string FilePath = pFileStream.Name;
                var aFileInfo = new FileInfo(FilePath);
                // This strips the extension from the project file path to name the data folder.
                // For example "C:\P\plant.prj" becomes "C:\P\plant", and the XML is written to
                // "C:\P\plant\" + XProjectData + "\" + the totalizer file name.
                FilePath = FilePath.Remove(FilePath.LastIndexOf(aFileInfo.Extension));
                // This log path is set only once the steps above have succeeded. A failure before
                // this point is logged with an empty path.
                sLogFilePath = FilePath + "\\" + CommonConstants.XProjectData + "\\";
                string FileName = FilePath + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.TotalizerXMLFile;
                // WriteXml does not create folders, so the project data folder must already exist
                // or the save fails and is logged.
                dsTotalizer.WriteXml(FileName);
            }
            catch (Exception ex)
            {
                // Save errors are logged and not rethrown, so the binary project save can still go
                // ahead without the XML.
                ExceptionLogger.log(ex, "Error occurred while saving Totalizer information", "Totalizer Error", sLogFilePath);
            }
        }

        /// <summary>
        /// Reads the totalizer information.xml file from the project folder
        /// </summary>
        /// <param name="pFilestream"></param>
        public void ReadXML(FileStream pFilestream)
        {
            DataSet ds = new DataSet();
            //Reading the xml from project Folder and reading data from total
            string FilePath = pFilestream.Name;
            var aFileInfo = new FileInfo(pFilestream.Name);
            // This derives the same data folder as WriteXML, so the two methods must build the
            // path the same way.
            FilePath = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(aFileInfo.Extension));
            string sLogFilePath = FilePath + "\\" + CommonConstants.XProjectData + "\\";

            // When the file or the TLInfo row is missing, nothing is changed and the current
            // values are kept.
            if (File.Exists(sLogFilePath + CommonConstants.TotalizerXMLFile))
            {
                ds.ReadXml(sLogFilePath + CommonConstants.TotalizerXMLFile);

                if (ds.Tables.Contains("TLInfo") && ds.Tables["TLInfo"].Rows.Count > 0)
                {
                    try
                    {
                        DataRow[] foundRows;
                        foundRows = ds.Tables["TLInfo"].Select();
                        // These columns are required. If any one of them is missing or cannot be
                        // converted, the remaining fields keep their earlier values and the error
                        // is only logged.
                        blIsDefined = Convert.ToBoolean(foundRows[0]["bIsDef"]);
                        IFlowType = Convert.ToInt32(foundRows[0]["btType"]);
                        TagIDFlow = Convert.ToInt32(foundRows[0]["tgIDFlw"]);
                        TagIDFlowEnggUnit = Convert.ToInt32(foundRows[0]["tgIDFlwEngg"]);
                        TagIDTimeUnit = Convert.ToInt32(foundRows[0]["tgIDFlwTm"]);
                        TagIDTotalizer = Convert.ToInt32(foundRows[0]["tgIDTot"]);
                        TagIDTotEnggUnit = Convert.ToInt32(foundRows[0]["tgIDTotEngg"]);
                        TagIDEnableBit = Convert.ToInt32(foundRows[0]["tgIDTotEnbl"]);
                        TagIDClearBit = Convert.ToInt32(foundRows[0]["tgIDTotClr"]);
                        TagIDPulsePerUnit = Convert.ToInt32(foundRows[0]["tgIDPlsUnit"]);
                        TagIDPulseOutBit = Convert.ToInt32(foundRows[0]["tgIDPlsOutput"]);

                        // The pulse duration, pulse flag and pulse engg-unit columns may be absent
                        // from a file. When a column is absent, the matching field keeps its
                        // current value. When it is present but null or empty, the field is reset
                        // to 0 or false.
                        if (ds.Tables["TLInfo"].Columns.Contains("tgIDPlsDur"))
                        {
                            // An empty value is treated the same as DBNull so that Convert is not
                            // called on it.
                            if (ds.Tables["TLInfo"].Rows[0]["tgIDPlsDur"] != System.DBNull.Value && ds.Tables["TLInfo"].Rows[0]["tgIDPlsDur"] != (object)string.Empty)
                                TagIDPulseDuration = Convert.ToInt32(foundRows[0]["tgIDPlsDur"]);
                            else
                                TagIDPulseDuration = 0;
                        }

                        // The pulse flag is read after the pulse tag ids, whereas the binary
                        // format places it before them. Only the column names tie the two formats
                        // together.
                        if (ds.Tables["TLInfo"].Columns.Contains("bIsPulseDef"))
                        {
                            if (ds.Tables["TLInfo"].Rows[0]["bIsPulseDef"] != System.DBNull.Value && ds.Tables["TLInfo"].Rows[0]["bIsPulseDef"] != (object)string.Empty)
                                blIsPulseDefined = Convert.ToBoolean(foundRows[0]["bIsPulseDef"]);
                            else
                                blIsPulseDefined = false;
                        }

                        if (ds.Tables["TLInfo"].Columns.Contains("tgIDPlsEngg"))
                        {
                            if (ds.Tables["TLInfo"].Rows[0]["tgIDPlsEngg"] != System.DBNull.Value && ds.Tables["TLInfo"].Rows[0]["tgIDPlsEngg"] != (object)string.Empty)
                                tagIDPulseEnggUnit = Convert.ToInt32(foundRows[0]["tgIDPlsEngg"]);
                            else
                                tagIDPulseEnggUnit = 0;
                        }

                    }
                    catch (Exception e)
                    {
                        // Read errors are logged and swallowed, which leaves the fields partly
                        // updated.
                        ExceptionLogger.Readlog(e, "Error occured during Totalizer Read operation", "Totalizer Error", sLogFilePath);
                    }
                }
            }
        }

        /// <summary>
        ///  Writes the totalizer information the current file in Prj#
        /// </summary>
        /// <param name="pFileStream"></param>
        public void Write(FileStream pFileStream)
        {
            // Nothing is written when totalization is off, which matches the zero that
            // GetTotalBytesForTotalizer returns. Both methods must agree on when the block exists.
            if (blIsDefined)
            {
                // This is a single leading byte for the block. Read loads this position into the
                // flow type.
                pFileStream.WriteByte(Byte.MinValue);

                // Each tag takes a D/ID pair of 6 + 6 = 12 bytes. Length is taken from the arrays,
                // so an array set through a property to a size other than 6 changes the layout and
                // no longer matches the fixed 12 in GetTotalBytesForTotalizer.
                pFileStream.Write(_DFlowTag, 0, _DFlowTag.Length);
                pFileStream.Write(_IDFlowTag, 0, _IDFlowTag.Length);

                pFileStream.Write(_DFlowEnggTag, 0, _DFlowEnggTag.Length);
                pFileStream.Write(_IDFlowEnggTag, 0, _IDFlowEnggTag.Length);

                pFileStream.Write(_DFlowTimeTag, 0, _DFlowTimeTag.Length);
                pFileStream.Write(_IDFlowTimeTag, 0, _IDFlowTimeTag.Length);

                pFileStream.Write(_DTotTag, 0, _DTotTag.Length);
                pFileStream.Write(_IDTotTag, 0, _IDTotTag.Length);

                pFileStream.Write(_DTotEnggTag, 0, _DTotEnggTag.Length);
                pFileStream.Write(_IDTotEnggTag, 0, _IDTotEnggTag.Length);

                pFileStream.Write(_DTotEnblTag, 0, _DTotEnblTag.Length);
                pFileStream.Write(_IDTotEnblTag, 0, _IDTotEnblTag.Length);

                pFileStream.Write(_DTotClrTag, 0, _DTotClrTag.Length);
                pFileStream.Write(_IDTotClrTag, 0, _IDTotClrTag.Length);

                
                // writing pulse information
                if (blIsPulseDefined)
                    pFileStream.WriteByte(1);
                else
                    pFileStream.WriteByte(Byte.MinValue);
                // The four pulse pairs are written even when pulse output is off, which keeps the
                // block a fixed size.
                pFileStream.Write(_DPulsePerUnitTag, 0, _DPulsePerUnitTag.Length);
                pFileStream.Write(_IDPulsePerUnitTag, 0, _IDPulsePerUnitTag.Length);

                pFileStream.Write(_DPulseOutputTag, 0, _DPulseOutputTag.Length);
                pFileStream.Write(_IDPulseOutputTag, 0, _IDPulseOutputTag.Length);

                pFileStream.Write(_DPulseDurationTag, 0, _DPulseDurationTag.Length);
                pFileStream.Write(_IDPulseDurationTag, 0, _IDPulseDurationTag.Length);

                pFileStream.Write(_DPulseEnggUnitTag, 0, _DPulseEnggUnitTag.Length);
                pFileStream.Write(_IDPulseEnggUnitTag, 0, _IDPulseEnggUnitTag.Length);
            }
          
        }

        /// <summary>
        /// gets the total bytes for the totalizer object
        /// </summary>
        /// <returns></returns>
        public int GetTotalBytesForTotalizer()
        {
            // The count must match exactly what Write emits. With totalization on it is 1 + 7*12 +
            // 1 + 4*12 = 134 bytes; with it off it is 0.
            int iTotalBytes = 0;
            if (blIsDefined)
            {
                iTotalBytes += 1;

                // These are the seven totalizer tag pairs, each 6 bytes D plus 6 bytes ID.
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;

                // This is the pulse flag byte.
                iTotalBytes += 1;

                // These are the four pulse tag pairs, which are always counted once the block
                // exists.
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
                iTotalBytes += 12;
            }
            return iTotalBytes;
        }
        
        /// <summary>
        /// Reads the project file in Prj# and assigns the values to the respective variables
        /// </summary>
        /// <param name="pFileStream"></param>
        public void Read(FileStream pFileStream)
        {
            // Read assumes a totalizer block follows at the stream's current position, so the
            // caller must check for the block before calling. This line makes the block count as
            // defined whatever the stream holds.
            blIsDefined = true;
            blIsPulseDefined = false;
            
            if (blIsDefined)
            {
                // The first byte of the block goes into the flow type. At end of stream ReadByte
                // returns -1, and that value is stored as is.
                iFlowType = Convert.ToInt32(pFileStream.ReadByte());
                                
                // The reads must follow exactly the order and sizes used in Write: for each tag
                // the 6-byte D address comes first, then the 6-byte ID address. Reordering either
                // method breaks files saved by the other.
                pFileStream.Read(_DFlowTag, 0, _DFlowTag.Length);
                pFileStream.Read(_IDFlowTag, 0, _IDFlowTag.Length);

                pFileStream.Read(_DFlowEnggTag, 0, _DFlowEnggTag.Length);
                pFileStream.Read(_IDFlowEnggTag, 0, _IDFlowEnggTag.Length);

                pFileStream.Read(_DFlowTimeTag, 0, _DFlowTimeTag.Length);
                pFileStream.Read(_IDFlowTimeTag, 0, _IDFlowTimeTag.Length);

                pFileStream.Read(_DTotTag, 0, _DTotTag.Length);
                pFileStream.Read(_IDTotTag, 0, _IDTotTag.Length);

                pFileStream.Read(_DTotEnggTag, 0, _DTotEnggTag.Length);
                pFileStream.Read(_IDTotEnggTag, 0, _IDTotEnggTag.Length);

                pFileStream.Read(_DTotEnblTag, 0, _DTotEnblTag.Length);
                pFileStream.Read(_IDTotEnblTag, 0, _IDTotEnblTag.Length);

                pFileStream.Read(_DTotClrTag, 0, _DTotClrTag.Length);
                pFileStream.Read(_IDTotClrTag, 0, _IDTotClrTag.Length);

                // reading pulse information
                byte btPulesEnable = (byte)pFileStream.ReadByte();
                if (btPulesEnable == 1)
                    blIsPulseDefined = true;
                else
                    blIsPulseDefined = false;
                // The pulse addresses are always present in the block, even when pulse output is
                // off, so they are read in every case to keep the stream position right.
                pFileStream.Read(_DPulsePerUnitTag, 0, _DPulsePerUnitTag.Length);
                pFileStream.Read(_IDPulsePerUnitTag, 0, _IDPulsePerUnitTag.Length);

                pFileStream.Read(_DPulseOutputTag, 0, _DPulseOutputTag.Length);
                pFileStream.Read(_IDPulseOutputTag, 0, _IDPulseOutputTag.Length);

                pFileStream.Read(_DPulseDurationTag, 0, _DPulseDurationTag.Length);
                pFileStream.Read(_IDPulseDurationTag, 0, _IDPulseDurationTag.Length);

                pFileStream.Read(_DPulseEnggUnitTag, 0, _DPulseEnggUnitTag.Length);
                pFileStream.Read(_IDPulseEnggUnitTag, 0, _IDPulseEnggUnitTag.Length);
            }
        }
        /// <summary>
        /// property fot the tag pulse output bit
        /// </summary>
        public int TagIDPulseOutBit
        {
            get { return tagIDPulseOutBit; }
            set { tagIDPulseOutBit = value; }
        }

        /// <summary>
        /// proeprty for the tag pulse per unit
        /// </summary>
        public int TagIDPulsePerUnit
        {
            get { return tagIDPulsePerUnit; }
            set { tagIDPulsePerUnit = value; }
        }

        /// <summary>
        /// property for the tag clear bit 
        /// </summary>
        public int TagIDClearBit
        {
            get { return tagIDClearBit; }
            set { tagIDClearBit = value; }
        }

        /// <summary>
        /// property for the tag enable bit
        /// </summary>
        public int TagIDEnableBit
        {
            get { return tagIDEnableBit; }
            set { tagIDEnableBit = value; }
        }

        /// <summary>
        /// Poroperty for the tag tot engg unit
        /// </summary>
        public int TagIDTotEnggUnit
        {
            get { return tagIDTotEnggUnit; }
            set { tagIDTotEnggUnit = value; }
        }

        /// <summary>
        /// Property for the tag Totalizer
        /// </summary>
        public int TagIDTotalizer
        {
            get { return tagIDTotalizer; }
            set { tagIDTotalizer = value; }
        }

        /// <summary>
        /// Property for the tag Time unit
        /// </summary>
        public int TagIDTimeUnit
        {
            get { return tagIDTimeUnit; }
            set { tagIDTimeUnit = value; }
        }

        /// <summary>
        /// property for the tag flow engg
        /// </summary>
        public int TagIDFlowEnggUnit
        {
            get { return tagIDFlowEnggUnit; }
            set { tagIDFlowEnggUnit = value; }
        }

        /// <summary>
        /// property for the tag flow
        /// </summary>
        public int TagIDFlow
        {
            get { return tagIDFlow; }
            set { tagIDFlow = value; }
        }

        /// <summary>
        /// property for the flow type
        /// </summary>
        public int IFlowType
        {
            get { return iFlowType; }
            set { iFlowType = value; }
        }

        /// <summary>
        /// property for the isflowtype boolean
        /// </summary>
        public bool BlIsDefined
        {
            get { return blIsDefined; }
            set { blIsDefined = value; }
        }

        /// <summary>
        /// property for the tag duration
        /// </summary>
        public int TagIDPulseDuration
        {
            get { return tagIDPulseDuration; }
            set { tagIDPulseDuration = value; }
        }

        /// <summary>
        /// propery for the tag pulse engg unit
        /// </summary>
        public int TagIDPulseEnggUnit
        {
            get { return tagIDPulseEnggUnit; }
            set { tagIDPulseEnggUnit = value; }
        }
    } // End of TotalizerManager Class
}
