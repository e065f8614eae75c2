namespace ClassList
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Management;
    using System.Security.Cryptography;
    public class TimerElement
    {      
        //List for storing entry ID of all Timer Elements
        public ArrayList EntryTagListID;
   
        //List for storing Time ID of all Timer Elements
        public ArrayList TimeTagListID;
        //List for storing Entry Indirect address of all Timer Elements
        private ArrayList EntryTagListIndirectAddress;

        //List for storing Entry Direct address of all Timer Elements
        private ArrayList EntryTagListDirectAddress;

        //List for storing Time Indirect address of all Timer Elements
        private ArrayList TimeTagListIndirectAddress;

        //List for storing Time Direct address of all Timer Elements
        private ArrayList TimeTagListDirectAddress;

        //List for storing Entry Indirect address of all Timer Elements read from the configuration
        public ArrayList EntryTagListIndirectAddressForRead;

        //List for storing Entry Direct address of all Timer Elements read from the configuration
        public ArrayList EntryTagListDirectAddressForRead;

        //List for storing Time Indirect address of all Timer Elements read from the configuration
        public ArrayList TimeTagListIndirectAddressForRead;

        //List for storing Time Direct address of all Timer Elements read from the configuration
        public ArrayList TimeTagListDirectAddressForRead;


        public int ControlTagID { get; set; }

        private byte[] _controlTagIDAdd;

        private static int maxCount = 256;
        private int _totalNumberCount;

        public static System.Data.DataTable dataTableForTimerElement = new System.Data.DataTable();
        private bool _isSelctedFeture = false;

        // XML constants - Start
        public static String maxCountWithState = "258";
        public static String XMLFILENAME = "TxmEl.xml";
        public static String TABLE = "tablaye";
        public static String DATA = "mothaSanch";
        public static String ID = "anukramank";
        public static String ENTRYTAG = "esankhay";
        public static String XMLFileBackUpFolder = "Xlmbpk";
        public static String TIMETAG = "tsankhay";
        public byte[] ControlTagIDAdd
        {
            get { return _controlTagIDAdd; }
            set { _controlTagIDAdd = value; }
        }
        /// <summary>
        ///  Initialize the Array Lists when creating the Timer Element object
        /// </summary>
        public TimerElement()
        {
            EntryTagListIndirectAddress = new System.Collections.ArrayList();
            EntryTagListDirectAddress = new System.Collections.ArrayList();   
            TimeTagListIndirectAddress = new System.Collections.ArrayList();
            TimeTagListDirectAddress = new System.Collections.ArrayList();
            EntryTagListIndirectAddressForRead = new System.Collections.ArrayList();
            EntryTagListDirectAddressForRead = new System.Collections.ArrayList();
            TimeTagListIndirectAddressForRead = new System.Collections.ArrayList();
            TimeTagListDirectAddressForRead = new System.Collections.ArrayList();
        }    
        /// <summary>
        /// Gets property that shows wether the Timer Element feature  is present or not
        /// </summary>
        public bool IsSelctedFeture
        {
            get
            {
                return (this._isSelctedFeture);
            }
            set
            {
                this._isSelctedFeture = value;
            }
        } 
        /// <summary>
        /// Gets property that shows the total number of Timer Elements in configuration
        /// </summary>
        public int TotalNumberCount
        {
            get
            {
                return (this._totalNumberCount);
            }
            set
            {
                this._totalNumberCount = value;
            }
        }

        /// <summary>
        /// Method that gets the total bytes that will be written when the configuration is genrated
        /// Selection state is 1 byte.If the selection state is present six bytes store the control tag address, two bytes the entry count and 12 bytes are reserved for each Timer .
        /// </summary>
        /// <returns></returns>
        public int GetTotalBytesForTimerElement()
        {

            int iTotalBytes = 0;              

            String applicationPath = CommonConstants.ApplicationPath;
            string[] fileNames = System.IO.Directory.GetFiles(applicationPath);
            bool isExist = false;
            foreach (string fileName in fileNames)
            {
                // The file name is compared exactly as a string, so a name differing only in case
                // is not treated as present.
                if (XMLFILENAME == Path.GetFileName(fileName))
                {
                    isExist = true;
                }
            }

            if (!isExist)
            {
                // The file must exist before IsFeatureSelected and TotalCountElement read it;
                // otherwise the size would be computed from no data.
                CreateXMLNewFile();               
            }

            // The selection-state byte is always written, even when the product lacks the feature
            // or it is not selected.
            iTotalBytes = 1;
                
            if (CommonConstants.IsProductSupportTimerElement(CommonConstants.ProductIdentifier))
            {
                
                bool IsFeatureSelected = this.IsFeatureSelected();
                if (IsFeatureSelected)
                {
                    iTotalBytes = iTotalBytes + 6 + 2; //storing control tag address and entry count

                    int TotalCount = this.TotalCountElement(); // to get the total no of counts

                    // Example: 5 timers give 1 + 8 + 5 * 12 = 69 bytes, as Write emits them.
                    iTotalBytes = iTotalBytes + (TotalCount * 12);//storing entry Indirect Address & time Direct Address
                }
            }

            return iTotalBytes;
        }

        /// <summary>
        /// Creates a new XML file if not present within the application folder
        /// </summary>
        private void CreateXMLNewFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement(TABLE);
                doc.AppendChild(root);
                // Rows 1 to 258 are created: one per possible timer (256) followed by the state
                // row and the control tag row.
                for (int i = 1; i <= Convert.ToInt32(maxCountWithState); i++)
                {
                    XmlElement data = doc.CreateElement(DATA);
                    root.AppendChild(data);

                    XmlElement id = doc.CreateElement(ID);
                    id.InnerText = i.ToString();
                    data.AppendChild(id);

                    XmlElement entryTag = doc.CreateElement(ENTRYTAG);
                    data.AppendChild(entryTag);

                    XmlElement timeTag = doc.CreateElement(TIMETAG);
                    timeTag.InnerText = CommonConstants.DefaultRegTagId.ToString();
                    data.AppendChild(timeTag);



                    // Row 257 is the state row: its entry tag holds the timer count and its time
                    // tag the selection flag, both starting at 0 so a new file has the feature off
                    // with no timers.
                    if (i == Convert.ToInt32(maxCountWithState) - 1)
                    {
                        entryTag.InnerText = "0";
                        timeTag.InnerText = "0";
                    }

                    else
                    {
                        entryTag.InnerText = CommonConstants.DefaultRegTagId.ToString();
                    }

                    // Row 258 is the control tag row; it keeps the default tag ID in both columns.
                    if (i == Convert.ToInt32(maxCountWithState))
                        entryTag.InnerText = CommonConstants.DefaultRegTagId.ToString();



                }
                doc.Save(CommonConstants.ApplicationPath + "\\" + XMLFILENAME);



            }

            catch (Exception ex)
            {
                // Failures are only logged; callers then continue as if no file were written.
                LogWriter.WriteLog("Exception" + ex.StackTrace);
            }

        }       

        /// <summary>
        /// Method that writes the Timer Element configuration to the file stream.
        /// This method stores the control tag indirect address (6 bytes), the entry count (2 bytes) and the
        /// entry indirect and time direct addresses (6 bytes each) of all the Timer Elements in the configuration
        /// </summary>
        /// <param name="filestrem"></param>
        public void Write(FileStream filestrem)
        {
            // Selection and count are reread from the XML on each write, overwriting any values
            // set through the properties.
            IsSelctedFeture = IsFeatureSelected();
            if (IsSelctedFeture)
            {

                filestrem.WriteByte(1);
                TotalNumberCount = TotalCountElement();

                // Values above 65535 wrap when cast, so the written count would no longer match
                // the pairs that follow.
                ushort EntryCount = (ushort)TotalNumberCount;
                byte[] tempByteArray = new byte[4];
                // The buffer allocated above is replaced here, so the number of bytes written is
                // whatever RawSerialize returns for a ushort; Read consumes exactly 2 bytes.
                tempByteArray = CommonConstants.RawSerialize(EntryCount);

                // The control tag's address is taken from the entry-address list at index
                // TotalNumberCount, so that list must hold one entry per timer plus the control
                // tag after them; with fewer entries this throws.
                filestrem.Write((byte[])EntryTagListIndirectAddress[TotalNumberCount], 0, 6);
                // The count goes after the 6-byte control tag address, matching the order Read
                // expects: state byte, control address, count, then the pairs.
                filestrem.Write(tempByteArray, 0, tempByteArray.Length);
                // Each timer writes its entry indirect address then its time direct address, 12
                // bytes per timer; this order must match the loop in Read.
                for (int i = 0; i < TotalNumberCount; i++)
                {
                    filestrem.Write((byte[])EntryTagListIndirectAddress[i], 0, 6);
                    filestrem.Write((byte[])TimeTagListDirectAddress[i], 0, 6);
                }
            }
            else
                filestrem.WriteByte(0);
        }

        /// <summary>
        /// Method that loads the entry Tags from the XML and finds out whether the entry tag assigned in Timer Element
        /// and assigns the count to Tag usage information
        /// </summary>
        /// <param name="TagUsageList"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public ArrayList GetTagUsageInformation(ArrayList TagUsageList, int tagID)
        {
            if (File.Exists(CommonConstants.ApplicationPath + "\\" + XMLFILENAME))
            {
                //Create XMLdocument and load the file to get the number of Timer Elements
                if (IsFeatureSelected())
                {
                    XmlDocument objDoc = new XmlDocument();
                    // Setting the resolver to null stops the document from loading external
                    // resources while parsing.
                    objDoc.XmlResolver = null;
                    objDoc.Load(CommonConstants.ApplicationPath + "\\" + XMLFILENAME);
                    XmlNodeList rowNodes = objDoc.DocumentElement.SelectNodes("/" + TABLE + "/" + DATA);//Select all the nodes from the document element
                    //Loop through the selected nodes that to get the ID and the tag ID  
                    string id = "";
                    string eTagId = "";
                    string tTagId = "";
                    foreach (XmlNode rowNode in rowNodes)
                    {
                        id = rowNode.SelectSingleNode(ID).InnerText;
                        // Rows with IDs beyond 258 are ignored.
                        if (Convert.ToInt32(id) > Convert.ToInt32(maxCountWithState)) continue;
                        eTagId = rowNode.SelectSingleNode(ENTRYTAG).InnerText;
                        tTagId = rowNode.SelectSingleNode(TIMETAG).InnerText;
                        //If tag ID is not and entry tag then read the tag value ,to know whether it is an Entry Tag and find teh usage 
                        if (Convert.ToInt32(id) == Convert.ToInt32(maxCountWithState) )
                        {
                            // Default tag IDs mark unassigned slots and are never reported as
                            // usage.
                            if ((tagID == Convert.ToInt32(eTagId)) && (tagID != CommonConstants.DefaultRegTagId))
                            {

                                CommonConstants.TagUsageInformation objTagInfo = new CommonConstants.TagUsageInformation();
                                objTagInfo.iClassIdentification = ClassIdentification.TIMER_ELEMENT;
                                objTagInfo.iEntityId = Convert.ToInt32(id);
                                objTagInfo.strEntityName = "Control Tag"; 

                                TagUsageList.Add(objTagInfo);

                            }


                        }
                        else
                        if ((Convert.ToInt32(id) != Convert.ToInt32(maxCountWithState)-1))
                        {
                            // A tag matching both the entry and time columns of one row is
                            // reported only as an entry tag.
                            if ((tagID == Convert.ToInt32(eTagId)) && (tagID != CommonConstants.DefaultRegTagId))
                            {

                                CommonConstants.TagUsageInformation objTagInfo = new CommonConstants.TagUsageInformation();
                                objTagInfo.iClassIdentification = ClassIdentification.TIMER_ELEMENT;
                                objTagInfo.iEntityId = Convert.ToInt32(id);
                                objTagInfo.strEntityName = "Entry Tag "; 

                                TagUsageList.Add(objTagInfo);

                            }
                            else if ((tagID == Convert.ToInt32(tTagId)) && (tagID != CommonConstants.DefaultRegTagId))
                            {

                                CommonConstants.TagUsageInformation objTagInfo = new CommonConstants.TagUsageInformation();
                                objTagInfo.iClassIdentification = ClassIdentification.TIMER_ELEMENT;
                                objTagInfo.iEntityId = Convert.ToInt32(id);
                                objTagInfo.strEntityName = "Time Tag";
                                
                                TagUsageList.Add(objTagInfo);

                            }

                        }

                    }
                }
            }
            return TagUsageList;
        }

        /// <summary>
        /// Method that reads the timer element configuration only. The control tag address, the entry count
        /// and the entry indirect and time direct addresses are read from the file stream.
        /// </summary>
        /// <param name="filestrem"></param>
        public void Read(FileStream filestrem)
        {

            // Clearing first keeps repeated reads from accumulating entries of earlier files.
            EntryTagListIndirectAddressForRead.Clear();
            EntryTagListDirectAddressForRead.Clear();
            TimeTagListIndirectAddressForRead.Clear();
            TimeTagListDirectAddressForRead.Clear();

            int iState = filestrem.ReadByte();

            // Any value other than 1, including -1 at end of stream, reads as not selected.
            if (iState == 1)
                this.IsSelctedFeture = true;
            else
                this.IsSelctedFeture = false;

            if (IsSelctedFeture)
            {
                ControlTagIDAdd = new byte[6];
                // Read return values are not checked, so a short stream leaves trailing zeros in
                // the buffers.
                filestrem.Read(ControlTagIDAdd, 0, ControlTagIDAdd.Length);

                byte[] keJaja = new byte[2];
                filestrem.Read(keJaja, 0, keJaja.Length);
                ushort TotalAddress = 0;
                // The count is stored as a 2-byte ushort, so at most 65535 pairs are read.
                TotalAddress = (ushort)CommonConstants.RawDeserialize(keJaja, TotalAddress.GetType());
                TotalNumberCount = TotalAddress;
                
                // Pairs are read in the same entry-then-time order that Write emits them.
                for (int i = 0; i < TotalNumberCount; i++)
                {
                    byte[] byteArrayEntryTag = new byte[6];
                    byte[] byteArrayTime = new byte[6];
                    filestrem.Read(byteArrayEntryTag, 0, byteArrayEntryTag.Length);
                    EntryTagListIndirectAddressForRead.Add(byteArrayEntryTag);

                    filestrem.Read(byteArrayTime, 0, byteArrayTime.Length);
                    TimeTagListDirectAddressForRead.Add(byteArrayTime);
                }
            }
        }
        /// <summary>
        /// Method that resets all the addresses that will be used fro calculation.
        /// </summary>
        public void ResetTagDataBase()
        {
            // The stored address lists must be refilled in timer order, control tag address last
            // in the entry list, before Write is called.
            EntryTagListIndirectAddress.Clear();
            EntryTagListDirectAddress.Clear();
            TimeTagListIndirectAddress.Clear();
            TimeTagListDirectAddress.Clear();

        }
        /// <summary>
        /// Method that checks whether the Timer Element feature is selected.
        /// The selection state will be taken from the XML document.
        /// </summary>
        /// <returns></returns>
        private bool IsFeatureSelected()
        {
            bool isFeatureAvail = false;
            if (CommonConstants.IsProductSupportTimerElement(CommonConstants.ProductIdentifier))
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                if (File.Exists(CommonConstants.ApplicationPath + "\\" + XMLFILENAME))
                {
                    objDoc.Load(CommonConstants.ApplicationPath + "\\" + XMLFILENAME);
                    XmlNodeList rowNodes = objDoc.DocumentElement.SelectNodes("/" + TABLE + "/" + DATA);//Select all the nodes from the document element
                    //Loop through the selected nodes that to get the ID and the tag ID  
                    string id = "";
                    string eTagId = "";
                    string tTagId = "";
                    foreach (XmlNode rowNode in rowNodes)
                    {
                        id = rowNode.SelectSingleNode(ID).InnerText;
                        // The selection flag lives in the time tag column of row 257; only the
                        // exact text "1" counts as selected.
                        if (Convert.ToInt32(id) == (Convert.ToInt32(maxCountWithState) - 1))
                        {
                            eTagId = rowNode.SelectSingleNode(TIMETAG).InnerText;
                            // Any other value, including "0" or an empty string, leaves the
                            // feature unselected.
                            if (eTagId == "1")
                                isFeatureAvail = true;
                        }

                    }
                }

            }
            return isFeatureAvail;

        }

        /// <summary>
        /// This function loads the xml and retrieves the  count from the XML
        /// </summary>
        /// <returns></returns>
        public int TotalCountElement()
        {
            int iId = 0;
            try
            {
                
                EntryTagListID = new ArrayList();
                 TimeTagListID=new ArrayList();                    
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(CommonConstants.ApplicationPath + "\\" + XMLFILENAME);
                XmlNodeList rowNodes = objDoc.DocumentElement.SelectNodes("/" + TABLE + "/" + DATA);//Select all the nodes from the document element
                //Loop through the selected nodes that to get the ID and the tag ID        
                string id = "";
                string eTagId = "";
                string tTagId = "";
                foreach (XmlNode rowNode in rowNodes)
                {
                    id = rowNode.SelectSingleNode(ID).InnerText;
                    // Every row is added, including the state and control rows, so these lists
                    // hold 258 items for a freshly created file and their indexes are row ID minus
                    // 1.
                    EntryTagListID.Add(Convert.ToInt32(rowNode.SelectSingleNode(ENTRYTAG).InnerText));
                    TimeTagListID.Add (Convert.ToInt32(rowNode.SelectSingleNode(TIMETAG).InnerText));
                    //The row before the control tag row holds the count of Timer Elements in its entry tag
                    if (Convert.ToInt32(id) == (Convert.ToInt32(maxCountWithState) - 1))
                    {
                        eTagId = rowNode.SelectSingleNode(ENTRYTAG).InnerText;
                        iId = Convert.ToInt32(eTagId);                        
                    }
                }
                // If the state row is absent, the count is 0.
                return iId;
            }

            catch (Exception ex)
            {
                LogWriter.WriteLog("Exception Core class" + ex.StackTrace);
            }
            // Reached only after an exception, such as a missing file or a non-numeric value,
            // which makes the feature look empty.
            return 0;
        }
        /// <summary>
        /// Method that stores the direct address bytes in arraylist
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void AssignDirectAddrBytesTagEntry(byte[] pbtTagBytes)
        {
            // Only the first 6 bytes are copied, so the input must hold at least 6 bytes; the copy
            // keeps later changes to the caller's array out of the list.
            byte[] results = new byte[6];
            for (int j = 0; j < 6; j++)
            {
                results[j] = pbtTagBytes[j];
            }
            EntryTagListDirectAddress.Add(results);
        }
        /// <summary>
        /// Method that stores the indirect  address bytes in arraylist
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void AssignIndirectAddrBytesTagEntry(byte[] pbtTagBytes)
        {
            byte[] results = new byte[6];
            for (int j = 0; j < 6; j++)
            {
                results[j] = pbtTagBytes[j];
            }
            EntryTagListIndirectAddress.Add(results);
          
        }

        /// <summary>
        /// Method that stores the direct address bytes in arraylist
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void AssignDirectAddrBytesTagTime(byte[] pbtTagBytes)
        {

            byte[] results = new byte[6];
            for (int j = 0; j < 6; j++)
            {
                results[j] = pbtTagBytes[j];
            }
            TimeTagListDirectAddress.Add(results);
            
        }
        /// <summary>
        /// Method that stores the indirect  address bytes in arraylist
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void AssignIndirectAddrBytesTagTime(byte[] pbtTagBytes)
        {

            byte[] results = new byte[6];
            for (int j = 0; j < 6; j++)
            {
                results[j] = pbtTagBytes[j];
            }
            TimeTagListIndirectAddress.Add(results);
           
        }

    }
}
