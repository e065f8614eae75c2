/*
 * Holds a data logger setup and moves it between memory, a binary project stream and an XML file.
 * The setup covers the logger groups, each group's logged tags with their addresses and array
 * info, the logging-bit and frequency tags, twelve time tags and each group's print settings. Read
 * and Write walk one byte layout in the same order: header, group blocks, print blocks, the twelve
 * time-tag entries, then the printing duration; Read_Prizm reads an older layout that has no array
 * info. GetTotalBytes predicts the size Write produces, and it also resets each group's address
 * tables to zeros sized to its tag list, so tag addresses must be assigned after it runs. Array
 * info for logged tags lives in one dictionary keyed "group_tag", and removal and product
 * conversion keep that dictionary in step with the tag lists. Tag ids found in the old array-tag
 * list are turned into new ids plus array info only when the project read version is below 127.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using ClassList;
using System.Data;

using System.Text;
namespace ClassList
{
    public partial class DataLogger
    {
        #region "Declarations"
        /// <summary>
        /// The single frequency tag id for the whole logger. GetFrequencyTagUsageGroupNos compares
        /// against it for every time-based group, and ReadXML takes it only from the first group
        /// row.
        /// </summary>
        int _frequencyTag;
        /// <summary>
        /// Logging-bit tag id for each group, allocated with four slots in the constructor. The
        /// key-task bit address tables and bit array info share that bound of four groups.
        /// </summary>
        int[] _dataloggerLoggingBitTagId;
        /// <summary>
        /// The four header bytes in the order Read and Write put them at the start of the block:
        /// total groups, memory size, memory-full action and logging type. A logging type other
        /// than DataLogType.NONE adds a file-send block to every group.
        /// </summary>
        private byte _dataLoggerTotalGroups = 0;
        private byte _dataLoggerMemorySize = 0;
        private byte _dataLoggerMemoryFullAction = 0;
        private byte _dataLoggingType = 0;
        /// <summary>
        /// Scratch DataSet for WriteXML and ReadXML. Each call replaces it, so nothing carries over
        /// between calls.
        /// </summary>
        private DataSet xmlDataLoggerDataSet;
        /// <summary>
        /// Groups in file order. A group's position is the group index used in the dictionary keys,
        /// in the four-slot bit-tag arrays and, plus one, in the group numbers that the usage
        /// queries return.
        /// </summary>
        private List<LoggerGroup> _dataLoggerGroups = new List<LoggerGroup>();
        public List<LoggerGroup> DataLoggerGroups
        {
            get { return _dataLoggerGroups; }
            set { _dataLoggerGroups = value; }
        }
        public byte DataLoggerTotalGroups
        {
            get { return _dataLoggerTotalGroups; }
            set { _dataLoggerTotalGroups = value; }
        }
        public byte DataLoggerMemSize
        {
            get { return _dataLoggerMemorySize; }
            set { _dataLoggerMemorySize = value; }
        }
        public byte DataLoggerMemFullAction
        {
            get { return _dataLoggerMemoryFullAction; }
            set { _dataLoggerMemoryFullAction = value; }
        }
        public byte DataLoggingType
        {
            get { return _dataLoggingType; }
            set { _dataLoggingType = value; }
        }

        /// <summary>
        /// Count of print-property blocks that follow the group blocks. Write sets it to the total
        /// group count, so Read sees exactly one print block per group.
        /// </summary>
        private byte _noofLoggerGroups = 0;
        /// <summary>
        /// Direct addresses, six bytes each, of the twelve time tags. The row is the time-tag
        /// index, the same index used by _btTimeTagsIndTagId and _indAddofTags.
        /// </summary>
        private byte[,] _dAddofTags = new byte[12, 6];
        /// <summary>
        /// Indirect addresses, six bytes each, of the twelve time tags, on the same rows as the
        /// direct addresses.
        /// </summary>
        private byte[,] _indAddofTags = new byte[12, 6];
        private byte _btPrintingDuration = 0;
        /// <summary>
        /// Indirect and direct addresses of each group's logging-bit tag. The constructor allocates
        /// both with four rows of six bytes, and the row is the group index.
        /// </summary>
        private byte[,] _dataloggerLoggingBitIndirectTagAdd;
        private byte[,] _dataLoggerLoggingBitDirectTagAdd;
        /// <summary>
        /// Tag ids of the twelve time tags. SetTimeTags*AddressBytes store address bytes only when
        /// the id at the given slot matches the id they are passed.
        /// </summary>
        private int[] _btTimeTagsIndTagId = new int[12];
        /// <summary>
        /// Six frequency bytes. GetFrequencyIndirectAddBytes fills them from group 0's time fields,
        /// and SetFrequencyTagsIndirectAddressBytes replaces the whole array with the caller's
        /// array.
        /// </summary>
        private byte[] _btFrequencyTag = new byte[6];
        public byte PrintDuration
        {
            get { return _btPrintingDuration; }
            set { _btPrintingDuration = value; }
        }
        public int[] TimeTagsTagId
        {
            get { return _btTimeTagsIndTagId; }
            set { _btTimeTagsIndTagId = value; }
        }
        public int FrequencyTags
        {
            get { return _frequencyTag; }
            set { _frequencyTag = value; }
        }

        public int[] LoggingBitTags
        {
            get { return _dataloggerLoggingBitTagId; }
            set { _dataloggerLoggingBitTagId = value; }
        }



        //array info of logged tags
        private Dictionary<string, TaskArrayIndex> _tagListArrayInfoDictionary = new Dictionary<string, TaskArrayIndex>();
        /// <summary>
        /// Array info of logged tags, keyed by zero-based group and tag index joined with an
        /// underscore; for example, the third tag of the second group is "1_2". Read, ReadXML,
        /// SetIndirectAddressTagID and SetTagList fill it; Write, GetTotalBytes and the tag-name
        /// writers look entries up by the same key.
        /// </summary>
        public Dictionary<string, TaskArrayIndex> TagListArrayInfoDictionary
        {
            get { return _tagListArrayInfoDictionary; }
            set { _tagListArrayInfoDictionary = value; }
        }


        /// <summary>
        /// Array info of the frequency tag. It is written only right after the mode byte of a
        /// time-based group, and every time-based group writes this same single object.
        /// </summary>
        private TaskArrayIndex _taskArrayIndexFreqTag = new TaskArrayIndex();
        public TaskArrayIndex TaskArrayIndexFreqTag
        {
            get { return _taskArrayIndexFreqTag; }
            set { _taskArrayIndexFreqTag = value; }
        }
        /// <summary>
        /// Array info of each group's logging-bit tag, four slots that the constructor fills. Write
        /// puts one right after the mode byte of a key-task group.
        /// </summary>
        public TaskArrayIndex[] TaskArrayIndexBitTag
        {
            get { return _taskArrayIndexBitTag; }
            set { _taskArrayIndexBitTag = value; }
        }
        //on bittag trigger
        private TaskArrayIndex[] _taskArrayIndexBitTag = new TaskArrayIndex[4];
        //on time tag
        private TaskArrayIndex[] _btTimeTagsIndTagIdArrayInfo = new TaskArrayIndex[12];
        /// <summary>
        /// Array info of the twelve time tags. Write emits one before each time tag's twelve
        /// address bytes, and GetTotalBytes counts their sizes.
        /// </summary>
        public TaskArrayIndex[] BtTimeTagsIndTagIdArrayInfo
        {
            get { return _btTimeTagsIndTagIdArrayInfo; }
            set { _btTimeTagsIndTagIdArrayInfo = value; }
        }
        #endregion//"Declarations"

        #region "Constructor"
        /// <summary>
        /// Allocates the four-slot bit-tag tables and fills every array-info slot with an empty
        /// object. Write, GetTotalBytes and WriteXML then call methods on those slots without
        /// checking for null.
        /// </summary>
        public DataLogger()
        {
            _dataloggerLoggingBitTagId = new int[4];
            _dataloggerLoggingBitIndirectTagAdd = new byte[4, 6];
            _dataLoggerLoggingBitDirectTagAdd = new byte[4, 6];
            // Replaces only empty slots, so objects already in the field initializers' arrays are
            // kept.
            for (int iCount = 0; iCount < TaskArrayIndexBitTag.Length; iCount++)
            {
                if (TaskArrayIndexBitTag[iCount] == null)
                    TaskArrayIndexBitTag[iCount] = new TaskArrayIndex();

            }
            for (int iCntIndex = 0; iCntIndex < BtTimeTagsIndTagIdArrayInfo.Length; iCntIndex++)
            {
                if (BtTimeTagsIndTagIdArrayInfo[iCntIndex] == null)
                    BtTimeTagsIndTagIdArrayInfo[iCntIndex] = new TaskArrayIndex();
            }
        }
        #endregion//"Constructor"

        #region "Read"
        /// <summary>
        /// Loads the logger from the binary layout that Write produces, starting at the stream's
        /// current position. It appends groups to _dataLoggerGroups and adds keys to
        /// TagListArrayInfoDictionary, so it expects a fresh object: Dictionary.Add throws
        /// ArgumentException on a key that an earlier load already added.
        /// </summary>
        public void Read(FileStream pFileStream)
        {
            // Start of the current group block, kept so that the branch for modes other than key
            // task can rewind and read the mode byte again.
            long lPosition =0;
            int iReadLength = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfo));
            byte[] btTagrdBytes = new byte[iReadLength];
            byte[] btDirectTagAdd = new byte[6];
            byte[] btIndirectTagAdd = new byte[6];
            int ii;
            byte[] rdBuffer = new byte[1];
            // Header bytes come in the order Write puts them. ReadByte returns -1 at the end of
            // the stream, and Convert.ToByte(-1) throws OverflowException, so a truncated file
            // fails here rather than yielding zeros.
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemorySize = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemoryFullAction = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggingType = Convert.ToByte(pFileStream.ReadByte());
            CommonConstants.LoggerGroupInfo loggerGroupInfo = new CommonConstants.LoggerGroupInfo();

            // One variable-length block per group. Its layout depends on the mode byte, so that
            // byte is read first.
            for (ii = 0; ii < _dataLoggerTotalGroups; ii++)
            {
                LoggerGroup grpLogger = new LoggerGroup();

                //Read logger group info
                lPosition = pFileStream.Position;
                // A single byte is read into rdBuffer, which is still one byte long for every
                // group that is not key task.
                pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                
                // Key-task layout: mode, bit-tag array info, six direct and six indirect bit-tag
                // address bytes, then seven bytes: Reserved3, LoggingMode, two zeros, DataType,
                // LoggedTags and one reserved byte.
                if (rdBuffer[0] == (byte)LoggingMode.KEY_TASK)
                {
                    CommonConstants.LoggerGroupInfo loggerGroupInfo1 = new CommonConstants.LoggerGroupInfo(); ;
                    loggerGroupInfo1.LoggerMode = rdBuffer[0];
                    // The buffer grows to six bytes for the two address reads and goes back to one
                    // byte afterwards. The later single-byte reads, and the next group's mode
                    // read, depend on it being one byte again.
                    rdBuffer = null;
                    rdBuffer = new byte[6];
                    // ii indexes the four-slot bit-tag array info and the four-row bit address
                    // tables, so a key-task group must be one of the first four groups or this
                    // indexing throws.
                    ReadArrayIndexData(pFileStream, ref _taskArrayIndexBitTag[ii]);
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    for (int count = 0; count < 6; count++)
                    {
                        _dataLoggerLoggingBitDirectTagAdd[ii, count] = rdBuffer[count];
                    }
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    for (int count = 0; count < 6; count++)
                    {
                        _dataloggerLoggingBitIndirectTagAdd[ii, count] = rdBuffer[count];
                    }
                    rdBuffer = null;
                    rdBuffer = new byte[1];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved3 = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggingMode = rdBuffer[0];
                    // The first two of these three reads skip the two zero bytes that Write puts
                    // after LoggingMode. The third read's byte is the DataType value stored on the
                    // next line.
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    loggerGroupInfo1.DataType = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggedTags = rdBuffer[0];
                    // Skips the trailing zero byte, which completes the twenty fixed bytes of the
                    // key-task block.
                    pFileStream.ReadByte();//reserved byte
                    grpLogger.LoggerGroupInfo = loggerGroupInfo1;
                    // On these products the in-memory mode is an index into ListofLogModFL100,
                    // while the file holds the matching index into ListofLogMod. ReadFL100Index
                    // converts file to memory, and Write applies WriteFL100Index to convert back.
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || 970 == CommonConstants.ProductIdentifier
                        || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                    {
                        // LoggerGroupInfo is a struct and the property returns a copy, so the mode
                        // is changed on the local copy and the copy is assigned back to the group.
                        loggerGroupInfo = grpLogger.LoggerGroupInfo;
                        loggerGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(grpLogger.LoggerGroupInfo.LoggerMode));
                        grpLogger.LoggerGroupInfo = loggerGroupInfo;
                    }
                }
                else
                {
                    // Rewinds one byte so that the mode is read again through the same one-byte
                    // buffer that the rest of this branch uses.
                    pFileStream.Position = lPosition;
                    CommonConstants.LoggerGroupInfo loggerGroupInfo1 = new CommonConstants.LoggerGroupInfo();
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerMode = rdBuffer[0];
                    // Only a time-based group has frequency-tag array info, placed right after its
                    // mode byte. Every time-based group reads into the same _taskArrayIndexFreqTag
                    // field.
                    if (loggerGroupInfo1.LoggerMode == (byte)LoggingMode.TIME_BASE)
                        ReadArrayIndexData(pFileStream, ref _taskArrayIndexFreqTag);
                    // Thirteen single bytes follow in fixed order: frequency hour, minute and
                    // second, Reserved1, start time, stop time, DataType, LoggedTags and
                    // Reserved3. With the mode byte this makes the fourteen counted bytes.
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencyHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencyMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencySecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved1 = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeSecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeSecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.DataType = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggedTags = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved3 = rdBuffer[0];
                    grpLogger.LoggerGroupInfo = loggerGroupInfo1;
                    // Same product rule as in the key-task branch. A mode converted here is stored
                    // in the group, and the file-send step below keeps it because it starts from
                    // the group's stored info.
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || 970 == CommonConstants.ProductIdentifier
                        || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                    {
                        loggerGroupInfo = grpLogger.LoggerGroupInfo;
                        loggerGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(grpLogger.LoggerGroupInfo.LoggerMode));
                        grpLogger.LoggerGroupInfo = loggerGroupInfo;
                    }
                }

                // Working copy of the group info, used so that the file-send fields read below can
                // be set on it and stored back in one assignment.
                loggerGroupInfo = grpLogger.LoggerGroupInfo;

                // The address tables get one six-byte row per logged tag, sized from the
                // LoggedTags byte that was just read.
                grpLogger.LoggerGroupDirectTagAddress = new byte[grpLogger.LoggerGroupInfo.LoggedTags, 6];
                grpLogger.LoggerGroupIndirectTagAddress = new byte[grpLogger.LoggerGroupInfo.LoggedTags, 6];
                // Each logged tag is stored as its array info, then six direct address bytes, then
                // six indirect address bytes.
                for (int iTgCnt = 0; iTgCnt < grpLogger.LoggerGroupInfo.LoggedTags; iTgCnt++)
                {
                    TaskArrayIndex taskArrayIndex = new TaskArrayIndex();
                    // The entry is added under the key "group_tag". A key left by an earlier load
                    // makes Add throw, which ends the read.
                    ReadArrayIndexData(pFileStream, ref taskArrayIndex);

                    //tag array info
                    TagListArrayInfoDictionary.Add(ii.ToString() + "_" + iTgCnt.ToString(), taskArrayIndex);
                    pFileStream.Read(btDirectTagAdd, 0, btDirectTagAdd.Length);
                    for (int iCounter = 0; iCounter < 6; iCounter++)
                    {
                        grpLogger.LoggerGroupDirectTagAddress[iTgCnt, iCounter] = btDirectTagAdd[iCounter];
                    }
                    pFileStream.Read(btIndirectTagAdd, 0, btIndirectTagAdd.Length);
                    for (int iCounter = 0; iCounter < 6; iCounter++)
                    {
                        grpLogger.LoggerGroupIndirectTagAddress[iTgCnt, iCounter] = btIndirectTagAdd[iCounter];
                    }
                }
                // The file-send block exists only when the logging type is not NONE. It holds
                // hour, minute and second bytes, then an eight-byte file name, eleven bytes in
                // all.
                if (_dataLoggingType != (byte)DataLogType.NONE)
                {
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo.FileSendAtEveryHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo.FileSendAtEveryMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo.FileSendAtEverySecond = rdBuffer[0];
                    byte[] dpfilename = new byte[8];
                    string dfilename = "";
                   
                    for (int cc = 0; cc < dpfilename.Length; cc++)
                    {
                        // Each of the eight bytes is appended as a character, so the name always
                        // has eight characters, including any zero padding that Write added.
                        dpfilename[cc] = Convert.ToByte(pFileStream.ReadByte());
                        loggerGroupInfo.LoggingFileName = loggerGroupInfo.LoggingFileName + (char)dpfilename[cc];
                    }
                    grpLogger.LoggerGroupInfo = loggerGroupInfo;
                }
                _dataLoggerGroups.Add(grpLogger);
            }
            // Number of print blocks, followed by one reserved byte that Write always writes as
            // zero.
            _noofLoggerGroups = Convert.ToByte(pFileStream.ReadByte());
            
            pFileStream.ReadByte();//reserved byte

            // ReadPrintPropInfo runs on the groups in order. This count must not exceed the number
            // of groups read above, or the list indexing throws.
            for (ii = 0; ii < _noofLoggerGroups; ii++)
            {
                _dataLoggerGroups[ii].ReadPrintPropInfo(pFileStream);
            }

            // Twelve fixed time-tag entries, each made of array info, six direct address bytes and
            // six indirect address bytes.
            for (int index = 0; index < 12; index++)
            {
                ReadArrayIndexData(pFileStream, ref _btTimeTagsIndTagIdArrayInfo[index]);
                pFileStream.Read(btDirectTagAdd, 0, btDirectTagAdd.Length);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                {
                    _dAddofTags[index, iCounter] = btDirectTagAdd[iCounter];
                }
                pFileStream.Read(btIndirectTagAdd, 0, btIndirectTagAdd.Length);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                {
                    _indAddofTags[index, iCounter] = btIndirectTagAdd[iCounter];
                }
            }

            // The printing duration is the final byte of the block.
            _btPrintingDuration = Convert.ToByte(pFileStream.ReadByte());
        }
        /// <summary>
        /// Creates the target object when the reference is null, then lets TaskArrayIndex.Read fill
        /// it. Because the reference is passed by ref, a field or array slot given here ends up
        /// holding the filled object.
        /// </summary>
        public void ReadArrayIndexData(FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
        {
            if (taskArrayIndexTagA == null)
                taskArrayIndexTagA = new TaskArrayIndex();
            taskArrayIndexTagA.Read(pFileStream, ref taskArrayIndexTagA);
        }
        #endregion//"Read"

        #region "Reading Logging properties from buffer."
        /******************************************************************************/
        /*************************************************************
        Function Name : Read_Prizm
        Purpose       : Reads logger group properties from the passed filestream
        Parameters    : Filestream to be used to read data
        Return Value  : void
        **************************************************************/
        public void Read_Prizm(FileStream pFileStream)
        {
            // Differs from Read in several ways. The fourth header byte is skipped, so the logging
            // type keeps its value. No array info is read for bit, frequency, logged or time tags,
            // and there is no file-send block. Print blocks go through ReadPrintPropInfo_Prizm.
            long lPosition = 0;
            int iReadLength = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfo));
            byte[] btTagrdBytes = new byte[iReadLength];
            byte[] btDirectTagAdd = new byte[6];
            byte[] btIndirectTagAdd = new byte[6];
            int ii;
            byte[] rdBuffer = new byte[1];
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemorySize = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemoryFullAction = Convert.ToByte(pFileStream.ReadByte());
            // This reserved header byte takes the slot where Read finds the logging type, so
            // _dataLoggingType is left unchanged.
            pFileStream.ReadByte();//for reserved byte

            CommonConstants.LoggerGroupInfo loggerGroupInfo = new CommonConstants.LoggerGroupInfo();

            for (ii = 0; ii < _dataLoggerTotalGroups; ii++)
            {
                LoggerGroup grpLogger = new LoggerGroup();

                //Read logger group info
                lPosition = pFileStream.Position;
                pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                // Key-task block in this layout: mode, six direct and six indirect bit-tag address
                // bytes, then the same seven bytes as in Read, nineteen bytes in all.
                if (rdBuffer[0] == (byte)LoggingMode.KEY_TASK)
                {
                    CommonConstants.LoggerGroupInfo loggerGroupInfo1 = new CommonConstants.LoggerGroupInfo(); ;
                    loggerGroupInfo1.LoggerMode = rdBuffer[0];
                    rdBuffer = null;
                    // As in Read, the buffer is six bytes for the address reads and goes back to
                    // one byte before the single-byte fields.
                    rdBuffer = new byte[6];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    for (int count = 0; count < 6; count++)
                    {
                        _dataLoggerLoggingBitDirectTagAdd[ii, count] = rdBuffer[count];
                    }
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    for (int count = 0; count < 6; count++)
                    {
                        _dataloggerLoggingBitIndirectTagAdd[ii, count] = rdBuffer[count];
                    }
                    rdBuffer = null;
                    rdBuffer = new byte[1];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved3 = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggingMode = rdBuffer[0];
                    // The first two reads skip the zero bytes after LoggingMode, and the third
                    // read's byte becomes DataType.
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);//reserved
                    loggerGroupInfo1.DataType = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggedTags = rdBuffer[0];
                    pFileStream.ReadByte();//reserved byte
                    grpLogger.LoggerGroupInfo = loggerGroupInfo1;
                    // Only the old-model special case is remapped here, and only in the key-task
                    // branch. Groups of other modes keep the mode byte exactly as read.
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier))
                    {
                        loggerGroupInfo = grpLogger.LoggerGroupInfo;
                        loggerGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(grpLogger.LoggerGroupInfo.LoggerMode));
                        grpLogger.LoggerGroupInfo = loggerGroupInfo;
                    }
                }
                else
                {
                    // Rewinds to the mode byte, which is followed directly by the thirteen time
                    // fields. The frequency-tag array info that Read expects in this place is not
                    // present in this layout.
                    pFileStream.Position = lPosition;
                    CommonConstants.LoggerGroupInfo loggerGroupInfo1 = new CommonConstants.LoggerGroupInfo();
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerMode = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencyHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencyMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerFrequencySecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved1 = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStartTimeSecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeHour = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeMinute = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggerStopTimeSecond = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.DataType = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.LoggedTags = rdBuffer[0];
                    pFileStream.Read(rdBuffer, 0, rdBuffer.Length);
                    loggerGroupInfo1.Reserved3 = rdBuffer[0];
                    grpLogger.LoggerGroupInfo = loggerGroupInfo1;
                }
               
                // One six-byte row per logged tag, as in Read. No dictionary entry is made, so
                // GetArrayIndexData later returns an empty TaskArrayIndex for these tags.
                grpLogger.LoggerGroupDirectTagAddress = new byte[grpLogger.LoggerGroupInfo.LoggedTags, 6];
                grpLogger.LoggerGroupIndirectTagAddress = new byte[grpLogger.LoggerGroupInfo.LoggedTags, 6];
                // Each tag takes exactly twelve bytes here: six direct address bytes, then six
                // indirect address bytes.
                for (int iTgCnt = 0; iTgCnt < grpLogger.LoggerGroupInfo.LoggedTags; iTgCnt++)
                {
                    pFileStream.Read(btDirectTagAdd, 0, btDirectTagAdd.Length);
                    for (int iCounter = 0; iCounter < 6; iCounter++)
                    {
                        grpLogger.LoggerGroupDirectTagAddress[iTgCnt, iCounter] = btDirectTagAdd[iCounter];
                    }
                    pFileStream.Read(btIndirectTagAdd, 0, btIndirectTagAdd.Length);
                    for (int iCounter = 0; iCounter < 6; iCounter++)
                    {
                        grpLogger.LoggerGroupIndirectTagAddress[iTgCnt, iCounter] = btIndirectTagAdd[iCounter];
                    }
                }
                _dataLoggerGroups.Add(grpLogger);
            }
            // Print block count and its reserved byte, as in Read.
            _noofLoggerGroups = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();//reserved byte

            for (ii = 0; ii < _noofLoggerGroups; ii++)
            {
                // The older print block stores each print tag as one whole nineteen-byte record,
                // with no array info between its fields.
                _dataLoggerGroups[ii].ReadPrintPropInfo_Prizm(pFileStream);
            }

            // Each of the twelve time-tag entries is just twelve address bytes, with no array
            // info.
            for (int btCount = 0; btCount < 12; btCount++)
            {
                pFileStream.Read(btDirectTagAdd, 0, btDirectTagAdd.Length);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                {
                    _dAddofTags[btCount, iCounter] = btDirectTagAdd[iCounter];
                }
                pFileStream.Read(btIndirectTagAdd, 0, btIndirectTagAdd.Length);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                {
                    _indAddofTags[btCount, iCounter] = btIndirectTagAdd[iCounter];
                }
            }

            _btPrintingDuration = Convert.ToByte(pFileStream.ReadByte());
            long lenn= pFileStream.Position;
        }
        #endregion
        /*****************************************************************************/
        private int WriteFL100Index(int index)
        {
            string logMode = "";
            // Picks the text at the given position of the FL100 list. The loop reaches it only
            // when the index lies inside that list.
            for (int iCount = 0; iCount < CommonConstants.ListofLogModFL100.Length; iCount++)
            {
                if (index == iCount)
                {
                    logMode = CommonConstants.ListofLogModFL100[iCount].ToString();
                    break;
                }
            }
            // Finds the first ListofLogMod entry with the same text. The break keeps the earliest
            // match when texts repeat.
            for (int iCount = 0; iCount < CommonConstants.ListofLogMod.Length; iCount++)
            {
                if (logMode == CommonConstants.ListofLogMod[iCount].ToString())
                {
                    index = iCount;
                    break;
                }

            }
            return index;
        }

        /// <summary>
        /// The inverse of WriteFL100Index: it takes the text at the given ListofLogMod index and
        /// returns the first ListofLogModFL100 position with the same text. When nothing matches,
        /// the input index is returned unchanged.
        /// </summary>
        private int ReadFL100Index(int index)
        {
            string logMode = "";
            for (int iCount = 0; iCount < CommonConstants.ListofLogMod.Length; iCount++)
            {
                if (index == iCount)
                {
                    logMode = CommonConstants.ListofLogMod[iCount].ToString();
                    break;
                }
            }
            for (int iCount = 0; iCount < CommonConstants.ListofLogModFL100.Length; iCount++)
            {
                if (logMode == CommonConstants.ListofLogModFL100[iCount].ToString())
                {
                    index = iCount;
                    break;
                }

            }
            return index;
        }
        #region "Write"
        /*************************************************************
         Function Name : Write
         Purpose       : Writes logger group properties in the passed filestream.
         Parameters    : Filestream to be used to write data.
         Return Value  : void
         **************************************************************/
        public void Write(FileStream pFileStream)
        {
            CommonConstants.LoggerGroupInfo loggerGroupInfo = new CommonConstants.LoggerGroupInfo();
            int iWriteLength = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfo));
            byte[] btTagwrBytes = new byte[iWriteLength];
            // Header bytes in the order Read expects them. The values are already bytes, so each
            // conversion keeps them as they are.
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerTotalGroups));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerMemorySize));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerMemoryFullAction));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggingType));

            // Loops to _dataLoggerTotalGroups rather than to the list's count, so the list must
            // hold at least that many groups.
            for (int iCount = 0; iCount < _dataLoggerTotalGroups; iCount++)
            {
                // LoggerMode is converted in a copy, so the stored group keeps its in-memory mode
                // and a second Write converts from the same value.
                loggerGroupInfo = _dataLoggerGroups[iCount].LoggerGroupInfo;
                // Same product rule as Read, here turning the stored FL100-list index back into
                // the ListofLogMod index that goes into the file. The mode byte written below, and
                // the key-task test, use the converted value.
                if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID) || 970 == CommonConstants.ProductIdentifier
                        || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                {
                    loggerGroupInfo.LoggerMode = Convert.ToByte(WriteFL100Index(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerMode));
                }
                // The converted mode chooses the block layout, just as Read chooses it from the
                // byte it finds in the file.
                if (loggerGroupInfo.LoggerMode == (byte)LoggingMode.KEY_TASK)
                {
                    pFileStream.WriteByte(loggerGroupInfo.LoggerMode);
                    // Bit-tag array info goes right after the mode byte. The group index must be
                    // below four, the size of _taskArrayIndexBitTag.
                    WriteArrayIndexData(pFileStream, _taskArrayIndexBitTag[iCount]);
                    LogWriter.WriteLog("Bit Information Group: " + iCount + " Array info : " + _taskArrayIndexBitTag[iCount]);
                    // Six direct and then six indirect bit-tag address bytes, taken from this
                    // group's row of each four-row table.
                    for (int lbBitcount = 0; lbBitcount < 6; lbBitcount++)
                    {
                        pFileStream.WriteByte(_dataLoggerLoggingBitDirectTagAdd[iCount, lbBitcount]);
                    }
                    for (int lbBitcount = 0; lbBitcount < 6; lbBitcount++)
                    {
                        pFileStream.WriteByte(_dataloggerLoggingBitIndirectTagAdd[iCount, lbBitcount]);
                    }
                    // These fields come from the stored group rather than the converted copy,
                    // because only the mode differs between the two.
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.Reserved3);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggingMode);
                    // Two zero bytes that Read skips, followed by DataType, LoggedTags and one
                    // final zero byte, seven bytes counting Reserved3 and LoggingMode.
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggedTags);
                    pFileStream.WriteByte(0);
                }
                else
                {
                    pFileStream.WriteByte(loggerGroupInfo.LoggerMode);
                    // Only a time-based group carries the shared frequency-tag array info after
                    // its mode byte, and GetTotalBytes counts it under the same condition.
                    if (loggerGroupInfo.LoggerMode == (byte)LoggingMode.TIME_BASE)//point at which datalogger variable is needned for datalogger on time
                    {
                        WriteArrayIndexData(pFileStream, TaskArrayIndexFreqTag);
                        LogWriter.WriteLog("Frequency tag info...: " + TaskArrayIndexFreqTag);
                    }
                    // Thirteen bytes in the fixed order that Read expects. Together with the mode
                    // byte they make the fourteen bytes counted for a group that is not key task.
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerFrequencyHour);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerFrequencyMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerFrequencySecond);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.Reserved1);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStartTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStartTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStartTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStopTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStopTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerStopTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.LoggedTags);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.Reserved3);
                }
                // Tag count comes from LoggedTags, so each group's address tables must have at
                // least that many rows. GetTotalBytes sizes those tables to LoggerGroupTags.Count.
                for (int iTgCount = 0; iTgCount < _dataLoggerGroups[iCount].LoggerGroupInfo.LoggedTags; iTgCount++)
                {
                    // A missing key yields a new empty TaskArrayIndex, so every tag still gets an
                    // array-info record and the per-tag layout stays fixed.
                    TaskArrayIndex taskArrayIndexTag = GetArrayIndexData(iCount.ToString() + "_" + iTgCount.ToString());
                    LogWriter.WriteLog(iCount.ToString() + "_" + iTgCount.ToString() + taskArrayIndexTag);
                    WriteArrayIndexData(pFileStream, taskArrayIndexTag);
                    // A single scratch buffer is filled from the group's direct table row and then
                    // from its indirect table row, six bytes each.
                    byte[] address = new byte[6];
                    for (int iCounter = 0; iCounter < address.Length; iCounter++)
                        address[iCounter] = _dataLoggerGroups[iCount].LoggerGroupDirectTagAddress[iTgCount, iCounter];
                    pFileStream.Write(address, 0, address.Length);
                    for (int iCounter = 0; iCounter < address.Length; iCounter++)
                        address[iCounter] = _dataLoggerGroups[iCount].LoggerGroupIndirectTagAddress[iTgCount, iCounter];
                    pFileStream.Write(address, 0, address.Length);
                }
                // The file-send block is written under the same logging-type condition that Read
                // and GetTotalBytes check.
                if (_dataLoggingType != (byte)DataLogType.NONE)
                {
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.FileSendAtEveryHour);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.FileSendAtEveryMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[iCount].LoggerGroupInfo.FileSendAtEverySecond);
                    // The file name always takes eight bytes. Longer names are cut to eight
                    // characters, and shorter ones keep zero bytes in the unused slots; for
                    // example, "LOG1" becomes four character bytes followed by four zero bytes.
                    // Each character is cast to byte, so only its low eight bits are stored.
                    byte[] dpfilename = new byte[8];
                    for (int cp = 0; cp < dpfilename.Length; cp++)
                    {
                        // Copies a character only while cp is still inside the name; slots past
                        // its end keep the zero that the new array started with.
                        if (_dataLoggerGroups[iCount].LoggerGroupInfo.LoggingFileName.Length - 1 >= cp)
                        {
                            dpfilename[cp] = (byte)_dataLoggerGroups[iCount].LoggerGroupInfo.LoggingFileName[cp];
                        }
                    }
                    pFileStream.Write(dpfilename, 0, dpfilename.Length);
                }
            }
            // One print block per group, and this count is written so that Read knows how many
            // print blocks follow.
            _noofLoggerGroups = _dataLoggerTotalGroups;
            pFileStream.WriteByte(_noofLoggerGroups);//No Of Logger Groups
            pFileStream.WriteByte(0);//reserved byte

            // Each group writes its own print block. The block's length varies with the printing
            // status and the texts it holds.
            for (int iCount = 0; iCount < _noofLoggerGroups; iCount++)
                _dataLoggerGroups[iCount].WritePrintPropInfo(pFileStream);

            // Twelve time-tag entries, each with array info, six direct address bytes and six
            // indirect address bytes. The constructor guarantees every array-info slot is set.
            for (int index = 0; index < 12; index++)
            {
                WriteArrayIndexData(pFileStream, BtTimeTagsIndTagIdArrayInfo[index]);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                    pFileStream.WriteByte(_dAddofTags[index, iCounter]);
                for (int iCounter = 0; iCounter < 6; iCounter++)
                    pFileStream.WriteByte(_indAddofTags[index, iCounter]);
            }
            pFileStream.WriteByte(_btPrintingDuration);

        }

        /// <summary>
        /// Returns the dictionary entry for a "group_tag" key. TryGetValue leaves null when the key
        /// is missing, and the new empty object returned in that case is not added to the
        /// dictionary.
        /// </summary>
        public TaskArrayIndex GetArrayIndexData(string key)
        {
            TaskArrayIndex taskArrayIndexTag;
            TagListArrayInfoDictionary.TryGetValue(key, out taskArrayIndexTag);
            if (taskArrayIndexTag == null)
                taskArrayIndexTag = new TaskArrayIndex();

            return taskArrayIndexTag;
        }
        /// <summary>
        /// Counts the array-index bytes of one logged tag. The result is zero unless IEC ladder
        /// support is on and the product supports array index; otherwise it is one byte, plus 13
        /// for a fixed array tag or 25 for a variable one. For example, a tag whose entry has
        /// IsTagArray and FixedVariable set gives 1+6+1+6 = 14, and one that is not an array tag
        /// gives 1.
        /// </summary>
        private int GetSizeOfDataLogTag(string key)
        {
            int size = 0;
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                if (CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
                {
                    TaskArrayIndex taskArrayIndexTag = new TaskArrayIndex();
                    // The single tag-number byte is counted even when the key is missing from the
                    // dictionary.
                    size++;//for tagnum
                    if (TagListArrayInfoDictionary.TryGetValue(key, out taskArrayIndexTag))
                    {
                        if (taskArrayIndexTag.IsTagArray)
                        {
                            size += 6;//1 group size
                            size += 1;//constant type
                            // A fixed index adds one six-byte constant. A variable index adds
                            // three six-byte groups, one per dimension.
                            if (taskArrayIndexTag.FixedVariable)
                                size += 6;//constant direct
                            else size += 18;//3 group size (direct)
                        }
                    }
                }
            }
            return size;
        }
        /// <summary>
        /// Delegates to TaskArrayIndex.Write. The argument must not be null, which is why Write
        /// fetches logged tags through GetArrayIndexData.
        /// </summary>
        public void WriteArrayIndexData(FileStream pFileStream, TaskArrayIndex taskArrayIndexTagA)
        {
            taskArrayIndexTagA.Write(pFileStream);
        }
        #endregion//Write
        #region "Internal functions"
        /*************************************************************
        Function Name : GetFrequencyIndirectAddBytes
        Purpose       : Get frequency tag Indirect Add in bytes
        Parameters    :
        Return Value  : Byte arry
        **************************************************************/
        public byte[] GetFrequencyIndirectAddBytes()
        {
            // Reads group 0, so at least one group must exist. When group 0 is not time based, the
            // six bytes stored earlier are returned. The field array itself is returned, not a
            // copy.
            if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.TIME_BASE)
            {
                _btFrequencyTag[0] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyHour;
                _btFrequencyTag[1] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyMinute;
                _btFrequencyTag[2] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencySecond;
                _btFrequencyTag[3] = _dataLoggerGroups[0].LoggerGroupInfo.Reserved1;
                _btFrequencyTag[4] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeHour;
                _btFrequencyTag[5] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeMinute;
            }

            return _btFrequencyTag;
        }
        /*************************************************************
        Function Name : SetFrequencyTagTagID
        Purpose       : Assign frequency tag Tag Id
        Parameters    : piTagId integer tag id
        Return Value  : 
        **************************************************************/
        public void SetFrequencyTagTagID(int piTagId)
        {
            // An id in the old array-tag list is translated only when the project read version is
            // below 127. It becomes the new tag id, or DefaultRegTagId when the lookup returns -1,
            // and the frequency tag's array info is filled. An old id read at version 127 or later
            // leaves _frequencyTag unchanged.
            if (CommonConstants._intOldArrayTagID.Contains(piTagId))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    int index = CommonConstants.GetArrayInfoAndTagID(piTagId, ref _taskArrayIndexFreqTag);
                    if (index == -1)
                        _frequencyTag = CommonConstants.DefaultRegTagId;
                    else
                        _frequencyTag = index;
                }
            }
            else
                _frequencyTag = piTagId;
        }
        /*************************************************************
        Function Name : GetTimeTagsIndirectAddressbytes
        Purpose       : Get Indirect Tag Address Bytes
        Parameters    : n time Tag Index
        Return Value  : Byte Array
        **************************************************************/
        public byte[] GetTimeTagsIndirectAddressbytes(int piTagIndex)
        {
            // Copies the six indirect address bytes of one time tag. piTagIndex must be between 0
            // and 11.
            byte[] btIndiretcAdd = new byte[6];
            for (int ibtCount = 0; ibtCount < 6; ibtCount++)
            {
                btIndiretcAdd[ibtCount] = _indAddofTags[piTagIndex, ibtCount];
            }
            return btIndiretcAdd;
        }
        /*************************************************************
        Function Name : SetTimeTagstagId
        Purpose       : Set Time Tags Tag Id
        Parameters    : Integer which indicates the timetag tag id no
        Return Value  : void
        **************************************************************/
        public void SetTimeTagstagId(int iCount, int piTagid)
        {
            // Same translation rule as SetFrequencyTagTagID, applied to time-tag slot iCount. The
            // slot's array info is replaced by the result of the lookup, and an old id read at
            // version 127 or later leaves the slot's id unchanged.
            if (CommonConstants._intOldArrayTagID.Contains(piTagid))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    //old arraytags 
                    TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                    int tagId = CommonConstants.GetArrayInfoAndTagID(piTagid, ref taskArrayTag);
                    _btTimeTagsIndTagIdArrayInfo[iCount] = taskArrayTag;
                    if (tagId == -1)
                        _btTimeTagsIndTagId[iCount] = CommonConstants.DefaultRegTagId;
                    else//no array tag usage...
                        _btTimeTagsIndTagId[iCount] = tagId;
                }
            }
            else
            _btTimeTagsIndTagId[iCount] = piTagid;
        }
        /*************************************************************
        Function Name : GetPrintTagsIndirectAddressbytes
        Purpose       : Get Printing Tags Indirect Address Bytes
        Parameters    : Group Index,Tag Index
        Return Value  : Byte Array
        **************************************************************/
        public byte[] GetPrintTagsIndirectAddressbytes(int pigIndex, int pitagIndex)
        {
            // Builds the six bytes one at a time from the group's print tag at pitagIndex through
            // GetListofPrintingTags.
            byte[] btIndiretcAdd = new byte[6];
            for (int ibtCount = 0; ibtCount < 6; ibtCount++)
            {
                btIndiretcAdd[ibtCount] = _dataLoggerGroups[pigIndex].GetListofPrintingTags(pitagIndex, ibtCount);
            }
            return btIndiretcAdd;
        }
        /*************************************************************
        Function Name : SetPrintTagsIndirectAddressTagID
        Purpose       : assign printing tag Tag Id
        Parameters    : Logger group index,integer tag id
        Return Value  :
        **************************************************************/
        public void SetPrintTagsIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // For old array ids below version 127, the translated id and its array info are
            // appended to the group's print tags together, so the two lists stay the same length.
            if (CommonConstants._intOldArrayTagID.Contains(piTagId))
            {
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    //old arraytags 
                    TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                    int tagId = CommonConstants.GetArrayInfoAndTagID(piTagId, ref taskArrayTag);
                    if (tagId == -1)
                        _dataLoggerGroups[pigIndex].PrintPropTags.Add(tagId);
                    else//no array tag usage...
                        _dataLoggerGroups[pigIndex].PrintPropTags.Add(tagId);
                    _dataLoggerGroups[pigIndex].PrintPropTagsArrayInfo.Add(taskArrayTag);
                }
            }
            else
            {
                // For other ids in projects below version 127, an empty array-info entry is added
                // with the tag, so both lists grow by one.
                if (CommonConstants.ProjectReadVersion < 127)
                    _dataLoggerGroups[pigIndex].PrintPropTagsArrayInfo.Add(new TaskArrayIndex());

                _dataLoggerGroups[pigIndex].PrintPropTags.Add(piTagId);
            }
        }
        /*************************************************************
        Function Name : GetIndirectAddressbytes
        Purpose       : Get Tag Tag Indirect Add Bytes
        Parameters    : Group Index,Tag Index
        Return Value  : Byte Array
        **************************************************************/
        public byte[] GetIndirectAddressbytes(int pigIndex, int pitagIndex)
        {
            // Copies the six indirect address bytes of the logged tag at pitagIndex in group
            // pigIndex.
            byte[] btIndiretcAdd = new byte[6];
            for (int ibtCount = 0; ibtCount < 6; ibtCount++)
            {
                btIndiretcAdd[ibtCount] = _dataLoggerGroups[pigIndex].LoggerGroupIndirectTagAddress[pitagIndex, ibtCount];
            }
            return btIndiretcAdd;
        }
        /*************************************************************
        Function Name : SetIndirectAddressTagID
        Purpose       : Assign Indirect Tag Tag Id
        Parameters    : logger group index ,integer tag id
        Return Value  : void
        **************************************************************/
        public void SetIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // Appends one logged tag to group pigIndex. An old array id is translated below
            // version 127, and its array info is stored under the key of the new tag's position.
            if (CommonConstants._intOldArrayTagID.Contains(piTagId))
            {
                // The position the new tag will take is the current tag count, which makes it the
                // tag index used in the dictionary key.
                int tagIndex = _dataLoggerGroups[pigIndex].LoggerGroupTags.Count;
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    // An earlier entry under the same key is removed first, because Dictionary.Add
                    // throws on a duplicate key.
                    if (TagListArrayInfoDictionary.ContainsKey(pigIndex.ToString() + "_" + tagIndex.ToString()))
                        TagListArrayInfoDictionary.Remove(pigIndex.ToString() + "_" + tagIndex.ToString());

                    TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                    int tagId = CommonConstants.GetArrayInfoAndTagID(piTagId, ref taskArrayTag);
                    // A failed lookup falls back to DefaultRegTagId, so the group still gains
                    // exactly one tag.
                    if (tagId == -1)
                        _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(CommonConstants.DefaultRegTagId);
                    else//no array tag usage...
                        _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(tagId);
                    TagListArrayInfoDictionary.Add(pigIndex.ToString() + "_" + tagIndex.ToString(), taskArrayTag);
                }
            }
            else
            _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(piTagId);
        }
        /*************************************************************
        Function Name : GetLoggergrpsInfo
        Purpose       : Get all groups info
        Parameters    : none
        Return Value  : List<CommonConstants.LoggerGroupInfo>
        **************************************************************/
        public List<CommonConstants.LoggerGroupInfo> GetLoggergrpsInfo()
        {
            // Returns copies of each group's info struct. A logger with a single group and no
            // logged tags returns an empty list, while any other logger returns one entry per
            // group.
            List<CommonConstants.LoggerGroupInfo> loggerGroupinfo = new List<CommonConstants.LoggerGroupInfo>();
            for (int iCount = 0; iCount < _dataLoggerGroups.Count; iCount++)
            {
                if (_dataLoggerGroups.Count == 1 && _dataLoggerGroups[0].LoggerGroupInfo.LoggedTags == 0)
                {
                    if (_dataLoggerGroups.Count == 1)
                    {
                        break;
                    }
                }
                loggerGroupinfo.Add(_dataLoggerGroups[iCount].LoggerGroupInfo);
            }
            return loggerGroupinfo;
        }

        /*************************************************************
        Function Name : GetMemFullInfo
        Purpose       : Get Memoryfull Action
        Parameters    : none
        Return Value  : Byte
        **************************************************************/
        public byte GetMemFullInfo()
        {
            return _dataLoggerMemoryFullAction;
        }

        /*************************************************************
        Function Name : GetLoggingTypeInfo
        Purpose       : Get Logging Type
        Parameters    : none
        Return Value  : Byte
        **************************************************************/
        public byte GetLoggingTypeInfo()
        {
            return _dataLoggingType;
        }

        /*************************************************************
        Function Name : GetMemSizeInfo
        Purpose       : Get Memory Size
        Parameters    : none
        Return Value  : Byte
        **************************************************************/
        public byte GetMemSizeInfo()
        {
            return _dataLoggerMemorySize;
        }

        /*************************************************************
        Function Name : GetLoggerGroupTags
        Purpose       : Get the Logged tags in group
        Parameters    : The logger group index
        Return Value  : List<int>
        **************************************************************/
        public List<int> GetLoggerGroupTags(int gGroupIndex)
        {
            // Returns the first LoggedTags ids of the group, so LoggerGroupTags must hold at least
            // that many, or the indexing throws.
            List<int> tagData = new List<int>();
            for (int iCounter = 0; iCounter < _dataLoggerGroups[gGroupIndex].LoggerGroupInfo.LoggedTags; iCounter++)
            {
                tagData.Add(_dataLoggerGroups[gGroupIndex].LoggerGroupTags[iCounter]);
            }
            return tagData;
        }
        /*************************************************************
        Function Name : GetLoggerGroupTagsArrayInfo
        Purpose       : Get the Logged tags array info
        Parameters    : none
        Return Value  : Dictionary
        **************************************************************/
        public Dictionary<string, TaskArrayIndex> GetLoggerGroupTagsArrayInfo()
        {
            return TagListArrayInfoDictionary;
        }
        /*************************************************************
        Function Name : SetDataloggerLoggingTypeInfo
        Purpose       : Set Logging Type
        Parameters    : byte  => Logging Type
        Return Value  : void
        **************************************************************/
        public void SetDataloggerLoggingTypeInfo(byte LoggingType)
        {
            _dataLoggingType = LoggingType;
        }

        /*************************************************************
        Function Name : SetMemoryFullInfo
        Purpose       : Set Memory Full 
        Parameters    : byte MemoryFullinfo Memory Full
        Return Value  : void
        **************************************************************/
        public void SetMemoryFullInfo(byte MemoryFullinfo)
        {
            _dataLoggerMemoryFullAction = MemoryFullinfo;
        }

        /*************************************************************
        Function Name : SetMemSizeInfo
        Purpose       : Set Memory Size
        Parameters    : byte Memorysizeinfo Memory Size
        Return Value  : void
        **************************************************************/
        public void SetMemSizeInfo(byte MemorySizeinfo)
        {
            _dataLoggerMemorySize = MemorySizeinfo;
        }

        /*************************************************************
        Function Name : SetLoggerGrpsInfo
        Purpose       : Set the number of logger group
        Parameters    : List<CommonConstants.LoggerGroupInfo>  Logger Group info
        Return Value  : void
        **************************************************************/
        public void SetLoggerGrpsInfo(List<CommonConstants.LoggerGroupInfo> LoggerGroupinfo)
        {
            // Makes the group list match the given infos. Groups are added or dropped at the end,
            // and existing groups keep their tags and print settings. Convert.ToByte throws if
            // more than 255 infos are passed.
            _dataLoggerTotalGroups = Convert.ToByte(LoggerGroupinfo.Count);
            for (int iCount = 0; iCount < LoggerGroupinfo.Count; iCount++)
            {
                LoggerGroup lgrgrp;
                // A new LoggerGroup is created only for positions past the current end of the
                // list.
                if (iCount >= _dataLoggerGroups.Count)
                {
                    lgrgrp = new LoggerGroup();
                    _dataLoggerGroups.Add(lgrgrp);
                }
                _dataLoggerGroups[iCount].LoggerGroupInfo = LoggerGroupinfo[iCount];
            }
            // Removes the surplus groups from the end. For example, five groups and three infos
            // leave the first three groups.
            if (_dataLoggerGroups.Count > LoggerGroupinfo.Count)
            {
                int count = _dataLoggerGroups.Count - LoggerGroupinfo.Count;
                for (int iCount = 0; iCount < count; iCount++)
                {
                    LoggerGroup lgrgrp = new LoggerGroup();
                    lgrgrp = _dataLoggerGroups[_dataLoggerGroups.Count - 1];
                    _dataLoggerGroups.Remove(lgrgrp);
                }
            }
        }
        /// <summary>
        /// Method to set the logger tags.
        /// </summary>
        /// <param name="piGroupTagId"></param>
        public void SetTagList(int[,] piGroupTagId)
        {
            // Replaces each group's tag list with the first LoggedTags ids of its row in
            // piGroupTagId. The array needs at least as many rows as there are groups and enough
            // columns for the largest LoggedTags, or the indexing throws.
            byte[] btTagBytes = new byte[6];
            for (int iGrpCnt = 0; iGrpCnt < _dataLoggerGroups.Count; iGrpCnt++)
            {
                _dataLoggerGroups[iGrpCnt].LoggerGroupTags.Clear();
                for (int iTgCnt = 0; iTgCnt < _dataLoggerGroups[iGrpCnt].LoggerGroupInfo.LoggedTags; iTgCnt++)
                {
                    _dataLoggerGroups[iGrpCnt].LoggerGroupTags.Add(piGroupTagId[iGrpCnt, iTgCnt]);
                }
            }
        }
        /// <summary>
        /// Method to set the logger tags array info.
        /// </summary>
        /// <param name="piGroupTagId"></param>
        public void SetTagList(int[,] piGroupTagId, Dictionary<string, TaskArrayIndex> myDict)
        {
            // Stores the caller's dictionary by reference, so later changes made through either
            // side are seen by both.
            TagListArrayInfoDictionary = myDict;

            byte[] btTagBytes = new byte[6];
            // Same tag-list rebuild as the overload without a dictionary, bounded by each group's
            // LoggedTags.
            for (int iGrpCnt = 0; iGrpCnt < _dataLoggerGroups.Count; iGrpCnt++)
            {
                _dataLoggerGroups[iGrpCnt].LoggerGroupTags.Clear();
                for (int iTgCnt = 0; iTgCnt < _dataLoggerGroups[iGrpCnt].LoggerGroupInfo.LoggedTags; iTgCnt++)
                {
                    _dataLoggerGroups[iGrpCnt].LoggerGroupTags.Add(piGroupTagId[iGrpCnt, iTgCnt]);
                }
            }
        }
        /*************************************************************
        Function Name : GetLoggerTagIdList
        Purpose       : Get a List of Logger tags
        Parameters    : None
        Return Value  : List<int> : Tag Id list
        **************************************************************/
        public List<int> GetLoggerTagIdList()
        {
            // Collects the ids of all groups in first-seen order, each id once; an id repeated
            // within or across groups is listed only at its first position.
            List<int> lastTagIDList = new List<int>();
            for (int iCntGrp = 0; iCntGrp < _dataLoggerGroups.Count; iCntGrp++)
            {
                for (int iLgrGrp = 0; iLgrGrp < _dataLoggerGroups[iCntGrp].LoggerGroupTags.Count; iLgrGrp++)
                {
                    if (!lastTagIDList.Contains(_dataLoggerGroups[iCntGrp].LoggerGroupTags[iLgrGrp]))
                        lastTagIDList.Add(_dataLoggerGroups[iCntGrp].LoggerGroupTags[iLgrGrp]);
                }
            }
            return lastTagIDList;
        }

        /*************************************************************
        Function Name : AssignTagIndirectAddressBytes
        Purpose       : Assign the address to the logger tags
        Parameters    : int the tagid,byte[] bytes of indirect address
        Return Value  : void
        **************************************************************/
        public void AssignTagIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Writes the six bytes into the indirect table row of every position, in every group,
            // that holds this id. The rows must exist, which GetTotalBytes ensures by sizing the
            // tables to each tag list.
            for (int ilgrgrpCount = 0; ilgrgrpCount < _dataLoggerGroups.Count; ilgrgrpCount++)
            {
                for (int ilgrgrpTagCount = 0; ilgrgrpTagCount < _dataLoggerGroups[ilgrgrpCount].LoggerGroupTags.Count; ilgrgrpTagCount++)
                {
                    if (_dataLoggerGroups[ilgrgrpCount].LoggerGroupTags[ilgrgrpTagCount] == piTagId)
                    {
                        for (int ibytcount = 0; ibytcount < 6; ibytcount++)
                        {
                            _dataLoggerGroups[ilgrgrpCount].LoggerGroupIndirectTagAddress[ilgrgrpTagCount, ibytcount] =
                                pbtTagBytes[ibytcount];
                        }
                    }
                }
            }
        }
        /*************************************************************
        Function Name : AssignTagDirectAddressBytes
        Purpose       : Assign the address to the logger tags
        Parameters    : int the tagid,byte[] bytes of Direct address
        Return Value  : void
        **************************************************************/
        public void AssignTagDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Direct-address counterpart of AssignTagIndirectAddressBytes, with the same
            // requirement that the table rows exist.
            for (int ilgrgrpCount = 0; ilgrgrpCount < _dataLoggerGroups.Count; ilgrgrpCount++)
            {
                for (int ilgrgrpTagCount = 0; ilgrgrpTagCount < _dataLoggerGroups[ilgrgrpCount].LoggerGroupTags.Count; ilgrgrpTagCount++)
                {
                    if (_dataLoggerGroups[ilgrgrpCount].LoggerGroupTags[ilgrgrpTagCount] == piTagId)
                    {
                        for (int ibytcount = 0; ibytcount < 6; ibytcount++)
                        {
                            _dataLoggerGroups[ilgrgrpCount].LoggerGroupDirectTagAddress[ilgrgrpTagCount, ibytcount] =
                                pbtTagBytes[ibytcount];
                        }
                    }
                }
            }
        }
        /*************************************************************
        Function Name : GetTotalBytes
        Purpose       : Get totalbytes size
        Parameters    : 
        Return Value  : int
        **************************************************************/
        public int GetTotalBytes()
        {
            // Returns the byte count that Write emits for the current data, and resets each
            // group's address tables. The total is 4 for the header; each group's fixed block and
            // array info; GetSizeOfDataLogTag plus 12 per logged tag; 11 per group when file
            // sending is on; 2 plus each group's print block; 12 plus array info for each of the
            // twelve time tags; and 1 for the printing duration.
            byte[] btWriteBytes = new byte[Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfo))];
            int ii, iTgCnt;
            int iTotalCount = 0;
            // Counts the four header bytes: total groups, memory size, memory-full action and
            // logging type.
            iTotalCount += 4;//_dataLoggerTotalGroups+//_dataLoggerMemorySize+//_dataLoggerMemoryFullAction + //_dataLoggingType +

            for (ii = 0; ii < _dataLoggerTotalGroups; ii++)
            {
                // The same two layouts as Write, chosen by the mode Write stores (remapped from the
                // FL100 list on those products): 20 bytes plus array info for a key-task group,
                // 14 bytes (plus the frequency array info when time-based) for any other.
                byte btMode = _dataLoggerGroups[ii].LoggerGroupInfo.LoggerMode;
                if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID) || 970 == CommonConstants.ProductIdentifier
                        || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                    btMode = Convert.ToByte(WriteFL100Index(btMode));
                if (btMode == (byte)LoggingMode.KEY_TASK)
                {
                    iTotalCount += GetArrayBitTagSize(ii);
                    iTotalCount += 8;//not suppored array index, into the original group info structure count
                    iTotalCount += 6;
                    iTotalCount += 6;
                }
                else
                {
                    btWriteBytes = CommonConstants.RawSerialize(_dataLoggerGroups[ii].LoggerGroupInfo);
                    if (btMode == (byte)LoggingMode.TIME_BASE)
                        iTotalCount += GetArrayFrequencyTagSize();
                    iTotalCount += 14;
                }

                // Each logged tag adds its array-index byte count from GetSizeOfDataLogTag plus
                // six direct and six indirect address bytes.
                for (iTgCnt = 0; iTgCnt < _dataLoggerGroups[ii].LoggerGroupInfo.LoggedTags; iTgCnt++)
                {
                    iTotalCount += GetSizeOfDataLogTag(ii.ToString() + "_" + iTgCnt.ToString());
                    //direct tag add and indirect tag address
                    byte[] btWriteIndBytes = new byte[6];
                    iTotalCount += btWriteIndBytes.Length;
                    iTotalCount += btWriteIndBytes.Length;
                }
                // Three file-send time bytes plus the eight-byte file name, counted under the same
                // logging-type condition as Write.
                if (_dataLoggingType != (byte)DataLogType.NONE)
                {
                    iTotalCount++;
                    iTotalCount++;
                    iTotalCount++;
                    for (int cc = 0; cc < 8; cc++)
                    {
                        iTotalCount++;
                    }
                }
            }
            // Replaces every group's address tables with zero-filled ones sized to its tag list.
            // Addresses stored before this call are lost, so AssignTag*AddressBytes must run after
            // it.
            for (int iCounter = 0; iCounter < _dataLoggerGroups.Count; iCounter++)
            {
                _dataLoggerGroups[iCounter].LoggerGroupIndirectTagAddress = new byte[_dataLoggerGroups[iCounter].LoggerGroupTags.Count, 6];
                _dataLoggerGroups[iCounter].LoggerGroupDirectTagAddress = new byte[_dataLoggerGroups[iCounter].LoggerGroupTags.Count, 6];
            }
            // Print block count and its reserved byte, followed by each group's print block as
            // measured by GetTotalBytesofPrintTags.
            iTotalCount++;//_noofLoggerGroups
            iTotalCount++;//reserved byte
            for (int iCounter = 0; iCounter < _dataLoggerGroups.Count; iCounter++)
                iTotalCount += _dataLoggerGroups[iCounter].GetTotalBytesofPrintTags();

            //Time Tags Data
            for (ii = 0; ii < 12; ii++)
            {
                // Each time-tag entry adds its array-info size and twelve address bytes, for
                // twelve entries.
                iTotalCount += GetBtTimeTagsIndTagIdArrayInfoByte(ii);
                for (iTgCnt = 0; iTgCnt < 6; iTgCnt++)
                    iTotalCount++;
                for (iTgCnt = 0; iTgCnt < 6; iTgCnt++)
                    iTotalCount++;
            }
            // The printing duration byte ends the block, as in Write.
            iTotalCount++;//btPrintingDuration
            return iTotalCount;
        }
        /*************************************************************
        Function Name : GetPrintPropertiesInformation
        Purpose       : Get PrintProperties Structure
        Parameters    : None
        Return Value  : List<CommonConstants.PrintPropertiesInfo>
        **************************************************************/
        public List<CommonConstants.PrintPropertiesInfo> GetPrintPropertiesInformation()
        {
            // Collects one print-properties struct per group, in group order.
            List<CommonConstants.PrintPropertiesInfo> PrintPropertiesInfoMain = new List<CommonConstants.PrintPropertiesInfo>();
            for (int icount = 0; icount < _dataLoggerGroups.Count; icount++)
            {
                PrintPropertiesInfoMain.Add(_dataLoggerGroups[icount].GetPrintPropertiesInfo());
            }
            return PrintPropertiesInfoMain;
        }
        /*************************************************************
        Function Name : GetPrintTagsInformation
        Purpose       : Get PrintTagsInfo Structure
        Parameters    : int 
        Return Value  : List<CommonConstants.PrintTagsInformation>
        **************************************************************/
        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformation(int GroupIndex)
        {
            // Returns the print-tag descriptions of one group, with defaults filled in by
            // GetPrintingTagsInfo.
            return _dataLoggerGroups[GroupIndex].GetPrintingTagsInfo();
        }
        /*************************************************************
        Function Name : SetPrintPropertiesInformation
        Purpose       : Set PrintProperties Stucture
        Parameters    : List<CommonConstants.PrintPropertiesInfo>
        Return Value  : void
        **************************************************************/
        public void SetPrintPropertiesInformation(List<CommonConstants.PrintPropertiesInfo> PrintPropInfo)
        {
            // Applies entries by group position. Groups beyond the list's length keep their
            // current print settings, and extra entries are ignored.
            for (int igrpIndex = 0; igrpIndex < _dataLoggerGroups.Count; igrpIndex++)
            {
                if (igrpIndex < PrintPropInfo.Count)
                    _dataLoggerGroups[igrpIndex].SetPrintPropertiesInfo(PrintPropInfo[igrpIndex]);
            }
        }
        /*************************************************************
        Function Name : SetPrintTagsInformation
        Purpose       : Set PrintingTags Stucture
        Parameters    : gIndex
        Return Value  : void
        **************************************************************/
        public void SetPrintTagsInformation(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            // Adds empty groups until gIndex exists, so print tags can be set for a group that
            // does not yet have one.
            while (_dataLoggerGroups.Count <= gIndex)
            {
                LoggerGroup grpLogger = new LoggerGroup();
                _dataLoggerGroups.Add(grpLogger);
            }
            _dataLoggerGroups[gIndex].SetPrintTagsInfo(PrintTagsInfo);
        }
        /*************************************************************
        Function Name : SetTimeTagsDirectAddressBytes
        Purpose       : Set Direct Tag Add for tag id
        Parameters    : piTagId= tag id, pbtTagBytes=address bytes
        Return Value  : void
        **************************************************************/
        public void SetTimeTagsDirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Stores the bytes only when slot iCount holds this tag id. A mismatch leaves the
            // slot's addresses unchanged.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                for (int ibtCount = 0; ibtCount < 6; ibtCount++)
                {
                    _dAddofTags[iCount, ibtCount] = pbtTagBytes[ibtCount];
                }
            }
        }
        /*************************************************************
        Function Name : SetTimeTagsIndirectAddressBytes
        Purpose       : Set Indirect Tag Add for tag id
        Parameters    : piTagId= tag id, pbtTagBytes=Indirect address bytes
        Return Value  : void
        **************************************************************/
        public void SetTimeTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Indirect-address counterpart of SetTimeTagsDirectAddressBytes, guarded by the same
            // id check.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                for (int ibtCount = 0; ibtCount < 6; ibtCount++)
                {
                    _indAddofTags[iCount, ibtCount] = pbtTagBytes[ibtCount];
                }
            }
        }
        /*************************************************************
        Function Name : SetPrintTagsDirectAddressBytes
        Purpose       : Set Direct Tag Add for printing tags
        Parameters    : piTagId= tag id, pbtTagBytes=address bytes   
        Return Value  : void
        **************************************************************/
        public void SetPrintTagsDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Sets the direct address of every print tag, in every group, that uses this id.
            for (int igrpIndex = 0; igrpIndex < _dataLoggerGroups.Count; igrpIndex++)
            {
                for (int itgIndex = 0; itgIndex < _dataLoggerGroups[igrpIndex].PrintPropTags.Count; itgIndex++)
                {
                    if (_dataLoggerGroups[igrpIndex].PrintPropTags[itgIndex] == piTagId)
                    {
                        _dataLoggerGroups[igrpIndex].SetDirectAddofPrintingTags(itgIndex, pbtTagBytes);
                    }
                }
            }
        }
        /*************************************************************
        Function Name : SetPrintTagsIndirectAddressBytes
        Purpose       : Set Indirect Tag Add for printing tags
        Parameters    : piTagId= tag id, pbtTagBytes=Indirect address bytes    
        Return Value  : void
        **************************************************************/
        public void SetPrintTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Sets the indirect address of every print tag, in every group, that uses this id.
            for (int igrpIndex = 0; igrpIndex < _dataLoggerGroups.Count; igrpIndex++)
            {
                for (int itgIndex = 0; itgIndex < _dataLoggerGroups[igrpIndex].PrintPropTags.Count; itgIndex++)
                {
                    if (_dataLoggerGroups[igrpIndex].PrintPropTags[itgIndex] == piTagId)
                    {
                        _dataLoggerGroups[igrpIndex].SetIndirectAddofPrintingTags(itgIndex, pbtTagBytes);
                    }
                }
            }
        }
        /*************************************************************
        Function Name : SetIndirectAdderessOfTagPageLines
        Purpose       : Set Indirect Address of Tag page lines
        Parameters    : Group index,Tag Bytes
        Return Value  : void
        **************************************************************/
        public void SetIndirectAdderessOfTagPageLines(int piGroupIndex, byte[] pbtTagBytes)
        {
            // The group keeps the caller's array itself, and WritePrintPropInfo writes its length
            // as it stands.
            _dataLoggerGroups[piGroupIndex].SetIndirectAdderessOfTagPageLines(pbtTagBytes);
        }
        /*************************************************************
        Function Name : SetDirectAdderessOfTagPageLines
        Purpose       : Set Direct Address of Tag page lines
        Parameters    : Group index,Tag Bytes
        Return Value  : void
        **************************************************************/
        public void SetDirectAdderessOfTagPageLines(int piGroupIndex, byte[] pbtTagBytes)
        {
            _dataLoggerGroups[piGroupIndex].SetDirectAdderessOfTagPageLines(pbtTagBytes);
        }

        /// <summary>
        /// Returns -1 unless the group is printing and its page-lines setting names a tag; in that
        /// case it returns that tag's id.
        /// </summary>
        public int GetTagIdForTagPageLines(int piGroupIndex)
        {
            int tagId = -1;
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == 1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                tagId = _dataLoggerGroups[piGroupIndex].TagPageLinesTagID;

            }
            return tagId;
        }
        /// <summary>
        /// The three overloads set only the dimensions they are given. Dimensions not passed keep
        /// the addresses they already had.
        /// </summary>
        public void SetFrequencyTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            TaskArrayIndexFreqTag.VariableTag1DIndeirectAddress = pbtTagBytes1;
            TaskArrayIndexFreqTag.VariableTag2DIndeirectAddress = pbtTagBytes2;
            TaskArrayIndexFreqTag.VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetFrequencyTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2)
        {
            TaskArrayIndexFreqTag.VariableTag1DIndeirectAddress = pbtTagBytes1;
            TaskArrayIndexFreqTag.VariableTag2DIndeirectAddress = pbtTagBytes2;
        }
        public void SetFrequencyTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1)
        {
            TaskArrayIndexFreqTag.VariableTag1DIndeirectAddress = pbtTagBytes1;
        }
        //on time tag
        public void SetTimeTagsIndirectAddressBytesForArray(int piTagId, byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3, int iCount)
        {
            // Sets all three array-dimension addresses of time tag iCount, but only when the slot
            // holds this tag id.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                _btTimeTagsIndTagIdArrayInfo[iCount].VariableTag1DIndeirectAddress = pbtTagBytes1;
                _btTimeTagsIndTagIdArrayInfo[iCount].VariableTag2DIndeirectAddress = pbtTagBytes2;
                _btTimeTagsIndTagIdArrayInfo[iCount].VariableTag3DIndeirectAddress = pbtTagBytes3;
            }
        }
        /// <summary>
        /// The array-info sizes below come from TaskArrayIndex.GetArrayByteSize, the same objects
        /// that Write writes.
        /// </summary>
        private int GetBtTimeTagsIndTagIdArrayInfoByte(int i)
        {
            return BtTimeTagsIndTagIdArrayInfo[i].GetArrayByteSize();
        }
        private int GetArrayBitTagSize(int grpIndex)
        {
            return _taskArrayIndexBitTag[grpIndex].GetArrayByteSize();
        }
        private int GetArrayFrequencyTagSize()
        {
            return TaskArrayIndexFreqTag.GetArrayByteSize();
        }
        /// <summary>
        /// Method to set the array indirect addresses of the logging bit tag of a group.
        /// </summary>
        /// <param name="piGroupNo"></param>
        /// 
        public void SetLoggingBitInDirectTagAddressForArray(int piGroupNo,
                           byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            // piGroupNo must be below four, the number of bit-tag array-info slots.
            TaskArrayIndexBitTag[piGroupNo].VariableTag1DIndeirectAddress = pbtTagBytes1;
            TaskArrayIndexBitTag[piGroupNo].VariableTag2DIndeirectAddress = pbtTagBytes2;
            TaskArrayIndexBitTag[piGroupNo].VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetFrequencyTagsIndirectAddressBytes(byte[] pbtTagBytes)
        {
            // Keeps the caller's array as the frequency bytes. The group update below reads its
            // first six entries, so a shorter array makes that indexing throw.
            _btFrequencyTag = pbtTagBytes;
            // Non-PLC products keep the frequency bytes in group 0's time fields; the group's
            // other fields are kept.
            if (_dataLoggerGroups.Count > 0)
            {
                // The group's info struct is copied, changed and assigned back, because the
                // property returns a copy.
                if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.TIME_BASE)
                {
                    if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                    {
                        CommonConstants.LoggerGroupInfo loggerGroupInfo = _dataLoggerGroups[0].LoggerGroupInfo;
                        loggerGroupInfo.LoggerFrequencyHour = _btFrequencyTag[0];
                        loggerGroupInfo.LoggerFrequencyMinute = _btFrequencyTag[1];
                        loggerGroupInfo.LoggerFrequencySecond = _btFrequencyTag[2];
                        loggerGroupInfo.Reserved1 = _btFrequencyTag[3];
                        loggerGroupInfo.LoggerStartTimeHour = _btFrequencyTag[4];
                        loggerGroupInfo.LoggerStartTimeMinute = _btFrequencyTag[5];
                        loggerGroupInfo.DataType = _dataLoggerGroups[0].LoggerGroupInfo.DataType;
                        loggerGroupInfo.LoggedTags = _dataLoggerGroups[0].LoggerGroupInfo.LoggedTags;
                        _dataLoggerGroups[0].LoggerGroupInfo = loggerGroupInfo;
                    }
                }
            }
        }

        /// <summary>
        /// Method to get the group nos where tag is used in logger tags
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetTagUsageGroupNos(int piTagId)
        {
            // Returns at most one entry: the one-based number of the first group whose logged tags
            // or page-lines tag use this id.
            List<int> tagUsged = new List<int>();
            for (int iCount = 0; iCount < _dataLoggerGroups.Count; iCount++)
            {
                if (_dataLoggerGroups[iCount].IsTagUsed(piTagId))
                {
                    tagUsged.Add(iCount + 1);
                    break;
                }
            }
            return tagUsged;
        }

        /// <summary>
        /// Method to get the group nos where tag is used in frequency tags.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetFrequencyTagUsageGroupNos(int piTagId)
        {
            // Returns the one-based number of the first time-based group, when this id is the
            // frequency tag. Since the tag is shared, checking the first such group is enough.
            List<int> tagUsged = new List<int>();
            for (int iCount = 0; iCount < _dataLoggerGroups.Count; iCount++)
            {
                if (_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.TIME_BASE))
                {
                    if (_frequencyTag == piTagId)
                    {
                        tagUsged.Add(iCount + 1);
                        break;
                    }
                }
            }
            return tagUsged;
        }

        /// <summary>
        /// Method to get the group nos where tag is used in logging bits tags.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetLoggingBitTagUsageGroupNos(int piTagId)
        {
            // On products that are not PLCs, key-task groups are checked; on PLC products,
            // time-based groups are checked. Every group that matches is returned, numbered from
            // one.
            List<int> tagUsged = new List<int>();
            for (int iCount = 0; iCount < _dataLoggerGroups.Count; iCount++)
            {
                if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.KEY_TASK))
                    {
                        if (_dataloggerLoggingBitTagId[iCount] == piTagId)
                        {
                            tagUsged.Add(iCount + 1);
                        }
                    }
                }
                else
                {
                    if (_dataLoggerGroups[iCount].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.TIME_BASE))
                    {
                        if (_dataloggerLoggingBitTagId[iCount] == piTagId)
                        {
                            tagUsged.Add(iCount + 1);
                        }
                    }
                }
            }
            return tagUsged;
        }

        /// <summary>
        /// Method to check tag is in time tags
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool IsUsedInTimeTags(int piTagId)
        {
            // Time tags count as used only when at least one group has print tags.
            if (_dataLoggerGroups.Count > 0)
            {
                if (IsPrintingTagsPresent())
                {
                    for (int icount = 0; icount < TimeTagsTagId.Length; icount++)
                    {
                        if (TimeTagsTagId[icount] == piTagId)
                            return true;
                    }
                }
            }
            return false;
        }

        //isTagUsedInDatalogger
        public bool IsTagUsedInDatalogger(int piTagid)
        {
            // Checks the time tags first, then each group's logged tags and page-lines tag.
            if (IsUsedInTimeTags(piTagid))
                return true;
            else
            {
                for (int cnt = 0; cnt < _dataLoggerGroups.Count; cnt++)
                {
                    if (_dataLoggerGroups[cnt].IsTagUsed(piTagid))
                    {
                        return true;

                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when any group's PrintTagsCount is 1, which happens when its first print tag id is
        /// non-zero.
        /// </summary>
        public bool IsPrintingTagsPresent()
        {
            if (_dataLoggerGroups != null)
            {
                for (int iCounter = 0; iCounter < _dataLoggerGroups.Count; iCounter++)
                {
                    if (_dataLoggerGroups[iCounter].PrintTagsCount > 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An index past the end of the group list gives false rather than throwing.
        /// </summary>
        public bool IsPrintingTagsPresent(int piGroupNo)
        {
            if (_dataLoggerGroups != null && piGroupNo < _dataLoggerGroups.Count)
            {
                if (_dataLoggerGroups[piGroupNo].PrintTagsCount > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Method to set the logging indirect tag address
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void SetLoggingBitIndirectTagAdderess(int piGroupNo, byte[] pbtTagBytes)
        {
            // Copies as many bytes as pbtTagBytes holds, so it must hold at most six, the width of
            // each row.
            for (int iCount = 0; iCount < pbtTagBytes.Length; iCount++)
                _dataloggerLoggingBitIndirectTagAdd[piGroupNo, iCount] = pbtTagBytes[iCount];
        }
        public void SetLoggingBitDirectTagAddress(int piGroupNo, byte[] pbtTagBytes)
        {
            for (int iCount = 0; iCount < pbtTagBytes.Length; iCount++)
                _dataLoggerLoggingBitDirectTagAdd[piGroupNo, iCount] = pbtTagBytes[iCount];
        }

        /// <summary>
        /// Mathod to get the logging bit indirect tag bytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetLoggingBitIndirectTagBytes(int piGroupNo)
        {
            // Copies the six indirect address bytes of the group's logging-bit tag. piGroupNo must
            // be below four.
            byte[] btAdd = new byte[6];
            for (int iCount = 0; iCount < btAdd.Length; iCount++)
            {
                btAdd[iCount] = _dataloggerLoggingBitIndirectTagAdd[piGroupNo, iCount];
            }
            return btAdd;
        }
        /// <summary>
        /// Method to get the group no and tag index of a logged tag
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public byte GetGroupNoFromLoggedTagsID(int piTagId, out int piTagIndex)
        {
            // Returns the zero-based group and tag position of the first group whose tag list
            // holds the id. When no group holds it, the result is group 0 and index 0, the same as
            // a real first tag of group 0.
            byte GroupId = 0;
            for (int iCount = 0; iCount < _dataLoggerGroups.Count; iCount++)
            {
                if (_dataLoggerGroups[iCount].LoggerGroupTags.Contains(piTagId))
                {
                    piTagIndex = _dataLoggerGroups[iCount].LoggerGroupTags.FindIndex(ii => ii == piTagId);
                    return Convert.ToByte(iCount);
                }
            }
            piTagIndex = 0;
            return GroupId;
        }
        /// <summary>
        /// Method to return true if group logging mode is key task
        /// </summary>
        /// <param name="piGroupNo"></param>
        /// <returns></returns>
        public bool IsLoggingModeKeyTask(int piGroupNo)
        {
            // An index past the end of the group list gives false.
            if (piGroupNo < _dataLoggerGroups.Count)
            {
                if (_dataLoggerGroups[piGroupNo].IsLoggingModeKeyTask())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Get Tag Indirect Address for Page Lines.
        /// </summary>
        /// <param name="piGroupIndex"></param>
        /// <returns></returns>
        public byte[] GetTagPageLinesIndirectAdderessBytes(int piGroupIndex)
        {
            // Six zero bytes unless the group prints with a tag-driven page-lines setting. In that
            // case the group's stored array itself is returned.
            byte[] btTagBytes = new byte[6];
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == 1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    btTagBytes = _dataLoggerGroups[piGroupIndex].GetTagPageLinesIndirectAdderessBytes();
            }
            return btTagBytes;
        }
        /// <summary>
        /// Set the Tag ID for Page Lines
        /// </summary>
        /// <param name="piGroupIndex"></param>
        /// <param name="piTagId"></param>
        public void SetTagPageLinesTagId(int piGroupIndex, int piTagId)
        {
            // The tag id is stored only for a printing group with a tag-driven page-lines setting.
            // Otherwise the call has no effect.
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == 1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    _dataLoggerGroups[piGroupIndex].SetTagPageLinesTagID(piTagId);

            }
        }

        public bool GetPrintingStatus()
        {
            // True as soon as any group has printing status 1.
            bool bReturn = false;
            if (_dataLoggerGroups.Count != 0)
            {
                foreach (LoggerGroup _grpLogger in _dataLoggerGroups)
                {
                    if (_grpLogger.PrintingStatus == Convert.ToByte(1))
                    {
                        bReturn = true;
                        break;
                    }
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Method to View Tag Name in data logger logger tags...
        /// </summary>
        /// <returns></returns>
        public void WriteLoggerTagNameInfo(FileStream pFileStream)
        {
            // Writes the tag-name block: the total group count, then for each group its one-based
            // number and tag count, then each tag's name as a length byte followed by UTF-16
            // bytes. For example, a name "T1" gives a length byte of 4 and four name bytes.
            byte[] buffer = new byte[10];

            // The count byte comes from _dataLoggerTotalGroups, while the loop below covers every
            // group in the list.
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerTotalGroups));
            byte[] pmeter;
            for (int grpCount = 0; grpCount < _dataLoggerGroups.Count; grpCount++)
            {
                pFileStream.WriteByte(Convert.ToByte(grpCount + 1));
                pFileStream.WriteByte(Convert.ToByte(_dataLoggerGroups[grpCount].LoggerGroupTags.Count));
                for (int tagCount = 0; tagCount < _dataLoggerGroups[grpCount].LoggerGroupTags.Count; tagCount++)
                {
                    TaskArrayIndex taskArrayIndexTag = GetArrayIndexData(grpCount.ToString() + "_" + tagCount.ToString());
                    // The name comes from the _TagName handler, so the event needs a subscriber.
                    // The array index is appended by getArrayIndexString, and any commas become
                    // underscores.
                    string tagname = CommonConstants.getArrayIndexString(taskArrayIndexTag, _TagName(_dataLoggerGroups[grpCount].LoggerGroupTags[tagCount])).Replace(',', '_');//replace comma to underscore for data logger..
                    // The length byte is twice the trimmed length. Convert.ToByte throws when that
                    // exceeds 255, that is for trimmed names longer than 127 characters.
                    pFileStream.WriteByte(Convert.ToByte(tagname.Trim().Length * 2));
                    UnicodeEncoding unicode = new UnicodeEncoding();
                    pmeter = new byte[tagname.Length * 2];
                    pmeter = unicode.GetBytes(tagname);
                    pFileStream.Write(pmeter, 0, pmeter.Length);
                }
            }
        }
        /// <summary>
        /// Method to view tagname in data logger logger tags...
        /// </summary>
        /// <returns></returns>
        public void ReadLoggerTagNameInfo(FileStream pFileStream)
        {
            // Walks past a block that WriteLoggerTagNameInfo wrote: the group count, then each
            // group's number and tag count, then each name's length byte and that many UTF-16
            // bytes.
            byte[] buffer;
            byte noofgrp = Convert.ToByte(pFileStream.ReadByte());
            for (int iCount = 0; iCount < noofgrp; iCount++)
            {
                byte grpNo = Convert.ToByte(pFileStream.ReadByte());
                byte grpTagCount = Convert.ToByte(pFileStream.ReadByte());
                for (int iTgCount = 0; iTgCount < grpTagCount; iTgCount++)
                {
                    byte tagLen = Convert.ToByte(pFileStream.ReadByte());
                    UnicodeEncoding unicode = new UnicodeEncoding();
                    buffer = new byte[tagLen];
                    pFileStream.Read(buffer, 0, buffer.Length);
                    string tagname = unicode.GetString(buffer);
                }
            }
        }
        /// <summary>
        /// Method to get the total byte size of View Tag Name in data logger logger tags...
        /// </summary>
        /// <returns></returns>
        public int GetLoggerTagNameTotalBytes()
        {
            // Measures the block that WriteLoggerTagNameInfo writes, using the same names and the
            // same trimmed length times two. An empty group list counts as zero bytes.
            int count = 0;
            if (_dataLoggerGroups.Count == 0)
                return count;
            count++;
            for (int grpCount = 0; grpCount < _dataLoggerGroups.Count; grpCount++)
            {
                count++;
                count++;
                for (int tagCount = 0; tagCount < _dataLoggerGroups[grpCount].LoggerGroupTags.Count; tagCount++)
                {
                    count++;
                    TaskArrayIndex taskArrayIndexTag = GetArrayIndexData(grpCount.ToString() + "_" + tagCount.ToString());
                    string tagname = CommonConstants.getArrayIndexString(taskArrayIndexTag, _TagName(_dataLoggerGroups[grpCount].LoggerGroupTags[tagCount])).Replace(',', '_');//replace comma to underscore for data logger
                    count += tagname.Trim().Length * 2;
                }
            }
            return count;
        }
        /// <summary>
        /// Method to get the tag name....
        /// </summary>
        /// <returns></returns>
        public delegate string GetTagName(int TagID);
        /// <summary>
        /// Supplies tag names from tag ids for the name writers above. It must have a handler
        /// before those writers run.
        /// </summary>
        public event GetTagName _TagName;
        /// <summary>
        /// replace tagid
        /// </summary>
        /// <param name="OldID"></param>
        /// <param name="NewTagID"></param>
        public void ReplaceTagID(int OldID, int NewTagID)
        {
            // Time-tag ids are replaced only when at least one group has print tags; the logged
            // tags and page-lines tag of every group are always updated.
            if (_dataLoggerGroups.Count > 0)
            {
                if (IsPrintingTagsPresent())
                {
                    for (int icount = 0; icount < TimeTagsTagId.Length; icount++)
                    {
                        if (TimeTagsTagId[icount] == OldID)
                            TimeTagsTagId[icount] = NewTagID;
                    }//for loop ends
                }//ispritingtags

            }//dataloggertotal groupss count 0                      
            for (int icount = 0; icount < _dataLoggerGroups.Count; icount++)
            {
                _dataLoggerGroups[icount].ReplaceTagID(OldID, NewTagID);
            }
        }
        #endregion
        #region LoggerGroup
        /*************************************************************
        Class Name : LoggerGroup
        Purpose       : To handle logger group properties
        **************************************************************/
        public partial class LoggerGroup
        {
            #region "declarations"
            /// <summary>
            /// Mode, timing, data type, tag count and file-send fields of this group. It is a
            /// struct, so changes made through the property must be assigned back.
            /// </summary>
            private CommonConstants.LoggerGroupInfo _loggerGroupInfo;
            /// <summary>
            /// Logged tag ids in order. A tag's position is its row in both address tables and its
            /// tag index in the outer dictionary key.
            /// </summary>
            private List<int> _loggerGroupTags = new List<int>();
            /// <summary>
            /// One six-byte row per logged tag. Read sizes these tables from LoggedTags, and
            /// GetTotalBytes sizes them from the tag list.
            /// </summary>
            private byte[,] _loggerGroupDirectTagAddress;
            private byte[,] _loggerGroupIndirectTagAddress;

            /// <summary>
            /// Array info of each print tag, one entry for each entry in _printPropTags.
            /// WritePrintPropInfo writes it between the two parts of each print tag record.
            /// </summary>
            public List<TaskArrayIndex> PrintPropTagsArrayInfo
            {
                get { return _printPropTagsArrayInfo; }
                set { _printPropTagsArrayInfo = value; }
            }

            private CommonConstants.PrintPropertiesInfo _printPropertiesInfo;
            /// <summary>
            /// The fixed print-properties record, written and read as sixteen raw bytes.
            /// </summary>
            private PrintPropInfo _printPropInfo;
            private CommonConstants.PrintTagsInformation _printTagsInfo;
            /// <summary>
            /// Eleven print texts written in this order, each as a length byte and one byte per
            /// character: four header lines, four footer lines, then the power-failure,
            /// communication-break and power-up texts.
            /// </summary>
            private string _headerLine1 = "", _headerLine2 = "", _headerLine3 = "", _headerLine4 = "";
            private string _footerLine1 = "", _footerLine2 = "", _footerLine3 = "", _footerLine4 = "";
            private string _powerFailure = "", _communicationBreak = "", _powerUp = "";
            private byte _length;
            /// <summary>
            /// Header name of each print tag. It starts with twenty slots and is replaced when more
            /// are read or set.
            /// </summary>
            private string[] _headerName = new string[20];
            /// <summary>
            /// Number of print tag records written and read. It is kept apart from the list counts
            /// and is set from the print properties or read from the file.
            /// </summary>
            private byte _noofTagsToPrint;
            private List<int> _printPropTags = new List<int>();
            /// <summary>
            /// Print tag records matching _printPropTags position for position. Each record holds
            /// column, format and address fields.
            /// </summary>
            private List<PrintingTags> _lstPrintingTags = new List<PrintingTags>();
            private int _printTagsTotalBytes = 0;

            //Logger Group Tag Type for Page Lines
            
            private byte[] _LoggerGroupTagTypePageLinesDirectTagAddr;
            private byte[] _LoggerGroupTagTypePageLinesIndirectTagAddr;
            /// <summary>
            /// Number of page lines, written when the page-lines setting is not tag driven; the
            /// constructor sets it to 10.
            /// </summary>
            private byte _LoggerGroupPageLines;
            /// <summary>
            /// Id of the tag that drives page lines. It starts at -1, and IsTagUsed and
            /// ReplaceTagID consult it.
            /// </summary>
            private int _LoggerGroupPageLinesTagId;
            /// <summary>
            /// 1 means the group prints. Only then does a print block hold anything beyond its
            /// status byte.
            /// </summary>
            private byte _LoggerGroupPrintingStatus = 0;
            /// <summary>
            /// 1 means page lines come from a tag: the block then holds that tag's twelve address
            /// bytes instead of a page-line count.
            /// </summary>
            private byte _LoggergroupTagTypeForPageLines = 0;
            /******************************************************************************/
            /*************************************************************
            Function Name : LoggerGroup
            Purpose       : Constructor LoggerGroup
            Parameters    :
            Return Value  : None
            **************************************************************/
            public LoggerGroup()
            {
                // Starts with an all-default info struct, zeroed six-byte page-lines addresses,
                // ten page lines and no page-lines tag.
                _loggerGroupInfo = default(CommonConstants.LoggerGroupInfo);
                _LoggerGroupTagTypePageLinesDirectTagAddr = new byte[6];
                _LoggerGroupTagTypePageLinesIndirectTagAddr = new byte[6];
                _LoggerGroupPageLines = 10;
                _LoggerGroupPageLinesTagId = -1;
            }
            /******************************************************************************/
            public byte PrintingStatus
            {
                get { return _LoggerGroupPrintingStatus; }
                set { _LoggerGroupPrintingStatus = value; }
            }
            private TaskArrayIndex[] _btTimeTagsIndTagIdArrayInfo = new TaskArrayIndex[12];

            public TaskArrayIndex[] BtTimeTagsIndTagIdArrayInfo
            {
                get { return _btTimeTagsIndTagIdArrayInfo; }
                set { _btTimeTagsIndTagIdArrayInfo = value; }
            }
            private List<TaskArrayIndex> _printPropTagsArrayInfo = new List<TaskArrayIndex>();

            public int TagPageLinesTagID
            {
                get { return _LoggerGroupPageLinesTagId; }
                set { _LoggerGroupPageLinesTagId = value; }
            }

            public byte TagTypeForPageLines
            {
                get { return _LoggergroupTagTypeForPageLines; }
                set { _LoggergroupTagTypeForPageLines = value; }
            }
            /*************************************************************
            Function Name : LoggerGroupInfo
            Purpose       : To get/set logger group Info
            **************************************************************/
            public CommonConstants.LoggerGroupInfo LoggerGroupInfo
            {
                get { return _loggerGroupInfo; }
                set { _loggerGroupInfo = value; }
            }
            /*************************************************************
            Function Name : LoggerGroupTags
            Purpose       : To get/set logger group Tags
            **************************************************************/
            public List<int> LoggerGroupTags
            {
                get { return _loggerGroupTags; }
                set { _loggerGroupTags = value; }
            }
            /*************************************************************
            Function Name : LoggerGroupDirectTagAddress
            Purpose       : To get/set group direct tag add
            **************************************************************/
            public byte[,] LoggerGroupDirectTagAddress
            {
                get { return _loggerGroupDirectTagAddress; }
                set { _loggerGroupDirectTagAddress = value; }
            }
            /*************************************************************
            Function Name : NoOfTagsToPrint
            Purpose       : To get no of tags to print info
            **************************************************************/
            public byte NoOfTagsToPrint
            {
                get { return _noofTagsToPrint; }
            }
            /*************************************************************
            Function Name : LoggerGroupIndirectTagAddress
            Purpose       : To get/set group indirect tag add
            **************************************************************/
            public byte[,] LoggerGroupIndirectTagAddress
            {
                get { return _loggerGroupIndirectTagAddress; }
                set { _loggerGroupIndirectTagAddress = value; }
            }
            /*************************************************************
            Function Name : PrintPropertiesInfo
            Purpose       : To get/set print prop info by using struct 
            **************************************************************/
            public CommonConstants.PrintPropertiesInfo PrintPropertiesInfo
            {
                get { return _printPropertiesInfo; }
                set { _printPropertiesInfo = value; }
            }
            /*************************************************************
            Function Name : PrintPropTags
            Purpose       : To get/set print prop tags
            **************************************************************/
            public List<int> PrintPropTags
            {
                get { return _printPropTags; }
                set { _printPropTags = value; }
            }
            /*************************************************************
            Function Name : PrintTagsInfo
            Purpose       : To get/set print tags info
            **************************************************************/
            public CommonConstants.PrintTagsInformation PrntTagsInfo
            {
                get { return _printTagsInfo; }
                set { _printTagsInfo = value; }
            }

            /// <summary>
            /// A flag rather than a count: 1 when the first print tag id exists and is non-zero,
            /// otherwise 0.
            /// </summary>
            public int PrintTagsCount
            {
                get
                {
                    int tRet = 0;
                    if (_printPropTags.Count > 0 && _printPropTags[0] != 0)
                        tRet = 1;
                    else
                        tRet = 0;
                    return tRet;
                }
            }
            #endregion//"declarations"

            #region "internal functions"
            /******************************
             * Methods
             ******************************/
            /*************************************************************
            Function Name : ReadArrayIndexData
            Purpose       : To read the array info...
            Parameters    : Filestream,taskrrayindextag
            Return Value  : void
            **************************************************************/
            public void ReadArrayIndexData(FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
            {
                // Same fill-in-place rule as the outer ReadArrayIndexData: a null target is
                // replaced before TaskArrayIndex.Read fills it.
                if (taskArrayIndexTagA == null)
                    taskArrayIndexTagA = new TaskArrayIndex();
                taskArrayIndexTagA.Read(pFileStream, ref taskArrayIndexTagA);
            }
            /*************************************************************
            Function Name : WritePrintPropInfo
            Purpose       : Write Print properties info into the filestream
            Parameters    : Filestream object
            Return Value  : None
            **************************************************************/
            public void WritePrintPropInfo(FileStream pFileStream)
            {
                // Writes this group's print block. Only the status byte is written when printing
                // is off. When it is on, the block holds the sixteen-byte properties record,
                // eleven texts, the page-lines setting, the tag count with a reserved byte, and
                // each print tag.
                ASCIIEncoding asciiEnc = new ASCIIEncoding();
                byte[] btPrintPropWrBytes = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                byte[] btPrintTagswrBytes = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                pFileStream.WriteByte(_LoggerGroupPrintingStatus);
                if (_LoggerGroupPrintingStatus == 1)
                {
                    btPrintPropWrBytes = CommonConstants.RawSerialize(_printPropInfo);
                    pFileStream.Write(btPrintPropWrBytes, 0, btPrintPropWrBytes.Length);
                    // Each text is written as its length byte and then one byte per character.
                    // Convert.ToByte throws for texts longer than 255 characters or for characters
                    // above code 255.
                    pFileStream.WriteByte(Convert.ToByte(_headerLine1.Length));
                    for (int kk = 0; kk < _headerLine1.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine1[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine2.Length));
                    for (int kk = 0; kk < _headerLine2.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine2[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine3.Length));
                    for (int kk = 0; kk < _headerLine3.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine3[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine4.Length));
                    for (int kk = 0; kk < _headerLine4.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine4[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine1.Length));
                    for (int kk = 0; kk < _footerLine1.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine1[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine2.Length));
                    for (int kk = 0; kk < _footerLine2.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine2[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine3.Length));
                    for (int kk = 0; kk < _footerLine3.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine3[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine4.Length));
                    for (int kk = 0; kk < _footerLine4.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine4[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_powerFailure.Length));
                    for (int kk = 0; kk < _powerFailure.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_powerFailure[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_communicationBreak.Length));
                    for (int kk = 0; kk < _communicationBreak.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_communicationBreak[kk]));
                    pFileStream.WriteByte(Convert.ToByte(_powerUp.Length));
                    for (int kk = 0; kk < _powerUp.Length; kk++)
                        pFileStream.WriteByte(Convert.ToByte(_powerUp[kk]));

                    // A tag-driven setting writes twelve address bytes; any other value writes the
                    // single page-line count. GetTotalBytesofPrintTags counts the same
                    // alternatives.
                    pFileStream.WriteByte(_LoggergroupTagTypeForPageLines);
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        pFileStream.Write(_LoggerGroupTagTypePageLinesDirectTagAddr, 0, _LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Write(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        pFileStream.WriteByte(_LoggerGroupPageLines);

                    // Tag count and a zero reserved byte. The loop below runs on this count, so
                    // the header names, print tags and array info lists need at least as many
                    // entries.
                    pFileStream.WriteByte(_noofTagsToPrint);
                    pFileStream.WriteByte(0);//reserved byte

                    for (int prCount = 0; prCount < _noofTagsToPrint; prCount++)
                    {
                        // Header names are written with a length byte and ASCII bytes, one per
                        // character.
                        pFileStream.WriteByte(Convert.ToByte(_headerName[prCount].Length));
                        byte[] btHeadName = new byte[_headerName[prCount].Length];
                        btHeadName = asciiEnc.GetBytes(_headerName[prCount]);
                        pFileStream.Write(btHeadName, 0, btHeadName.Length);
                        // The nineteen-byte record is split after its first seven field bytes:
                        // column width (2 bytes) and five single bytes. The twelve address bytes
                        // follow the array info, and Read joins the two parts again.
                        btPrintTagswrBytes = CommonConstants.RawSerialize(_lstPrintingTags[prCount]);
                        byte[] temp = new byte[7];
                        byte[] temp1 = new byte[12];
                        Array.Copy(btPrintTagswrBytes, 0, temp, 0, 7);
                        Array.Copy(btPrintTagswrBytes, 7, temp1, 0, 12);
                        pFileStream.Write(temp, 0, temp.Length);

                        // Logs the stream length and the tag's array info before it is written.
                        LogWriter.WriteLog(pFileStream.Length + " <---Pointer....print tag info of " + prCount + ", Array info : " + _printPropTagsArrayInfo[prCount]);
                        WriteArrayIndexData(pFileStream, _printPropTagsArrayInfo[prCount]);

                        pFileStream.Write(temp1, 0, temp1.Length);
                    }
                }
            }
            /*************************************************************
            Function Name : ReadPrintPropInfo
            Purpose       : Read Print properties info from the filestream, the mirror of
                            WritePrintPropInfo: each print tag is its 7 field bytes, its array
                            info and its 12 address bytes.
            Parameters    : Filestream object
            Return Value  : None
            **************************************************************/
            public void ReadPrintPropInfo(FileStream pFileStream)
            {
                // The print tags read here are added to the end of _printPropTagsArrayInfo, one
                // entry each, in the order of the file.
                _LoggerGroupPrintingStatus = Convert.ToByte(pFileStream.ReadByte());
                if (_LoggerGroupPrintingStatus == 1)
                {
                    byte[] btPrintPropRdBytes = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                    byte[] btPrintTagsRdBytes = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                    pFileStream.Read(btPrintPropRdBytes, 0, btPrintPropRdBytes.Length);
                    _printPropInfo = (PrintPropInfo)CommonConstants.RawDeserialize(btPrintPropRdBytes, typeof(PrintPropInfo));
                    _headerLine1 = ReadPrintText(pFileStream);
                    _headerLine2 = ReadPrintText(pFileStream);
                    _headerLine3 = ReadPrintText(pFileStream);
                    _headerLine4 = ReadPrintText(pFileStream);
                    _footerLine1 = ReadPrintText(pFileStream);
                    _footerLine2 = ReadPrintText(pFileStream);
                    _footerLine3 = ReadPrintText(pFileStream);
                    _footerLine4 = ReadPrintText(pFileStream);
                    _powerFailure = ReadPrintText(pFileStream);
                    _communicationBreak = ReadPrintText(pFileStream);
                    _powerUp = ReadPrintText(pFileStream);

                    _LoggergroupTagTypeForPageLines = Convert.ToByte(pFileStream.ReadByte());
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        pFileStream.Read(_LoggerGroupTagTypePageLinesDirectTagAddr, 0, _LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Read(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        _LoggerGroupPageLines = Convert.ToByte(pFileStream.ReadByte());

                    _noofTagsToPrint = Convert.ToByte(pFileStream.ReadByte());
                    pFileStream.ReadByte();//reserved byte

                    // The header name array grows only when the file holds more tags than it has
                    // slots; a larger existing array is kept.
                    if (_headerName.Length < _noofTagsToPrint)
                        _headerName = new string[_noofTagsToPrint];
                    // Print tag records are rebuilt from the file. The print tag ids in
                    // _printPropTags are set separately.
                    _lstPrintingTags.Clear();
                    for (int prCount = 0; prCount < _noofTagsToPrint; prCount++)
                    {
                        _headerName[prCount] = ReadPrintText(pFileStream);
                        byte[] temp = new byte[7];
                        byte[] temp1 = new byte[12];
                        // The first seven field bytes, then the array info, then the twelve
                        // address bytes, exactly as WritePrintPropInfo writes them.
                        pFileStream.Read(temp, 0, temp.Length);
                        TaskArrayIndex taskArrayIndex = new TaskArrayIndex();
                        ReadArrayIndexData(pFileStream, ref taskArrayIndex);
                        _printPropTagsArrayInfo.Add(taskArrayIndex);
                        pFileStream.Read(temp1, 0, temp1.Length);
                        // The two parts are joined into the nineteen-byte buffer at offsets 0 and
                        // 7 before the record is unmarshalled.
                        Array.Copy(temp, 0, btPrintTagsRdBytes, 0, 7);
                        Array.Copy(temp1, 0, btPrintTagsRdBytes, 7, 12);
                        _lstPrintingTags.Add((PrintingTags)CommonConstants.RawDeserialize(btPrintTagsRdBytes, typeof(PrintingTags)));
                    }
                }
            }
            /// <summary>
            /// Reads the print properties of the older layout (Read_Prizm), which has no array info: each print tag is its whole 19-byte record. The array info of these tags is added when their tag ids are set.
            /// </summary>
            public void ReadPrintPropInfo_Prizm(FileStream pFileStream)
            {
                // Same status and text handling as ReadPrintPropInfo. Only the per-tag records
                // differ, since here each one is whole.
                _LoggerGroupPrintingStatus = Convert.ToByte(pFileStream.ReadByte());
                if (_LoggerGroupPrintingStatus == 1)
                {
                    byte[] btPrintPropRdBytes = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                    byte[] btPrintTagsRdBytes = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                    pFileStream.Read(btPrintPropRdBytes, 0, btPrintPropRdBytes.Length);
                    _printPropInfo = (PrintPropInfo)CommonConstants.RawDeserialize(btPrintPropRdBytes, typeof(PrintPropInfo));
                    _headerLine1 = ReadPrintText(pFileStream);
                    _headerLine2 = ReadPrintText(pFileStream);
                    _headerLine3 = ReadPrintText(pFileStream);
                    _headerLine4 = ReadPrintText(pFileStream);
                    _footerLine1 = ReadPrintText(pFileStream);
                    _footerLine2 = ReadPrintText(pFileStream);
                    _footerLine3 = ReadPrintText(pFileStream);
                    _footerLine4 = ReadPrintText(pFileStream);
                    _powerFailure = ReadPrintText(pFileStream);
                    _communicationBreak = ReadPrintText(pFileStream);
                    _powerUp = ReadPrintText(pFileStream);

                    _LoggergroupTagTypeForPageLines = Convert.ToByte(pFileStream.ReadByte());
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        pFileStream.Read(_LoggerGroupTagTypePageLinesDirectTagAddr, 0, _LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Read(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        _LoggerGroupPageLines = Convert.ToByte(pFileStream.ReadByte());

                    _noofTagsToPrint = Convert.ToByte(pFileStream.ReadByte());
                    pFileStream.ReadByte();//reserved byte

                    if (_headerName.Length < _noofTagsToPrint)
                        _headerName = new string[_noofTagsToPrint];
                    _lstPrintingTags.Clear();
                    // Each tag reads a header text and then the full nineteen-byte record, with no
                    // array info between its parts.
                    for (int prCount = 0; prCount < _noofTagsToPrint; prCount++)
                    {
                        _headerName[prCount] = ReadPrintText(pFileStream);
                        pFileStream.Read(btPrintTagsRdBytes, 0, btPrintTagsRdBytes.Length);
                        _lstPrintingTags.Add((PrintingTags)CommonConstants.RawDeserialize(btPrintTagsRdBytes, typeof(PrintingTags)));
                    }
                }
            }
            /// <summary>
            /// Reads one text as WritePrintPropInfo writes it: a length byte and one byte per
            /// character (shared by the loggers' print properties).
            /// </summary>
            internal static string ReadPrintText(FileStream pFileStream)
            {
                // ReadByte returns -1 at the end of the stream, so a missing length makes the loop
                // run zero times and yields an empty string.
                int iLength = pFileStream.ReadByte();
                StringBuilder sbText = new StringBuilder();
                for (int kk = 0; kk < iLength; kk++)
                    sbText.Append((char)pFileStream.ReadByte());
                return sbText.ToString();
            }
            public void WriteArrayIndexData(FileStream pFileStream, TaskArrayIndex taskArrayIndexTagA)
            {
                taskArrayIndexTagA.Write(pFileStream);
            }
            /*************************************************************
            Function Name : GetPrintPropInfoinDatarow
            Purpose       : To Get the Print properties into Datarow.
            Parameters    : DataRow
            Return Value  : None
            **************************************************************/
            public void GetPrintPropInfoinDatarow(ref DataRow pdrPrinting)
            {
                // Fills a PrntInfo row. The row's table must have every column named here, which
                // comes from the XML template.
                pdrPrinting["GrpBytes"] = _printPropInfo.GroupBytes;
                pdrPrinting["PaperSz"] = _printPropInfo.PaperSize;
                pdrPrinting["AdjByte"] = _printPropInfo.AdjusingByte;
                pdrPrinting["LMargin"] = _printPropInfo.LeftMargin;
                pdrPrinting["RMargin"] = _printPropInfo.RightMargin;
                pdrPrinting["TMargin"] = _printPropInfo.TopMargin;
                pdrPrinting["BMargin"] = _printPropInfo.BottomMargin;
                pdrPrinting["HdrDateDisp"] = _printPropInfo.HeaderDateDisplay;
                pdrPrinting["TimeColDisp"] = _printPropInfo.TimeColumnDisplay;
                pdrPrinting["TimeColWidth"] = _printPropInfo.TimeColumnWidth;
                pdrPrinting["FtrDateDisp"] = _printPropInfo.FooterDateDisplay;
                pdrPrinting["HL1"] = _headerLine1;
                pdrPrinting["HL2"] = _headerLine2;
                pdrPrinting["HL3"] = _headerLine3;
                pdrPrinting["HL4"] = _headerLine4;
                pdrPrinting["FtrL1"] = _footerLine1;
                pdrPrinting["FtrL2"] = _footerLine2;
                pdrPrinting["FtrL3"] = _footerLine3;
                pdrPrinting["FtrL4"] = _footerLine4;
                pdrPrinting["PwrFail"] = _powerFailure;
                pdrPrinting["CommBrk"] = _communicationBreak;
                pdrPrinting["PowerUp"] = _powerUp;
                pdrPrinting["LgrGrpTgTypeFrPgLines"] = _LoggergroupTagTypeForPageLines;
                pdrPrinting["LgrGrpPgLinesTg"] = _LoggerGroupPageLinesTagId;
                pdrPrinting["LgrGrpPgLines"] = _LoggerGroupPageLines;
                pdrPrinting["NoofTgsToPrnt"] = _noofTagsToPrint;
            }
            /*************************************************************
            Function Name : SetPrintPropInfoFromDatarow
            Purpose       : To Set the Print properties from Datarow.
            Parameters    : DataRow
            Return Value  : None
            **************************************************************/
            public void SetPrintPropInfoFromDatarow(DataRow pdrPrinting)
            {
                // Reads the same columns that GetPrintPropInfoinDatarow writes. Convert throws if
                // a value does not fit its field, for example a margin above 65535.
                _printPropInfo.GroupBytes = Convert.ToUInt16(pdrPrinting["GrpBytes"]);
                _printPropInfo.PaperSize = Convert.ToByte(pdrPrinting["PaperSz"]);
                _printPropInfo.AdjusingByte = Convert.ToByte(pdrPrinting["AdjByte"]);
                _printPropInfo.LeftMargin = Convert.ToUInt16(pdrPrinting["LMargin"]);
                _printPropInfo.RightMargin = Convert.ToUInt16(pdrPrinting["RMargin"]);
                _printPropInfo.TopMargin = Convert.ToUInt16(pdrPrinting["TMargin"]);
                _printPropInfo.BottomMargin = Convert.ToUInt16(pdrPrinting["BMargin"]);
                _printPropInfo.HeaderDateDisplay = Convert.ToByte(pdrPrinting["HdrDateDisp"]);
                _printPropInfo.TimeColumnDisplay = Convert.ToByte(pdrPrinting["TimeColDisp"]);
                _printPropInfo.TimeColumnWidth = Convert.ToByte(pdrPrinting["TimeColWidth"]);
                _printPropInfo.FooterDateDisplay = Convert.ToByte(pdrPrinting["FtrDateDisp"]);
                _headerLine1 = pdrPrinting["HL1"].ToString();
                _headerLine2 = pdrPrinting["HL2"].ToString();
                _headerLine3 = pdrPrinting["HL3"].ToString();
                _headerLine4 = pdrPrinting["HL4"].ToString();
                _footerLine1 = pdrPrinting["FtrL1"].ToString();
                _footerLine2 = pdrPrinting["FtrL2"].ToString();
                _footerLine3 = pdrPrinting["FtrL3"].ToString();
                _footerLine4 = pdrPrinting["FtrL4"].ToString();
                _powerFailure = pdrPrinting["PwrFail"].ToString();
                _communicationBreak = pdrPrinting["CommBrk"].ToString();
                _powerUp = pdrPrinting["PowerUp"].ToString();
                _LoggergroupTagTypeForPageLines = Convert.ToByte(pdrPrinting["LgrGrpTgTypeFrPgLines"]);
                _LoggerGroupPageLinesTagId = Convert.ToInt32(pdrPrinting["LgrGrpPgLinesTg"]);
                _LoggerGroupPageLines = Convert.ToByte(pdrPrinting["LgrGrpPgLines"]);
                _noofTagsToPrint = Convert.ToByte(pdrPrinting["NoofTgsToPrnt"]);
            }
            /*************************************************************
            Function Name : GetPrintPropTagsinDatarow
            Purpose       : To Get the Print properties tags into Datarow.
            Parameters    : DataRow
            Return Value  : None
            **************************************************************/
            public void GetPrintPropTagsinDatarow(ref DataRow pdrPrintingTags, int pindex)
            {
                // Fills one PrntTgs row for print tag pindex. The lists need an entry at that
                // index, and a missing array info is created before it is written.
                pdrPrintingTags["HdrNm"] = _headerName[pindex];
                pdrPrintingTags["ColWidth"] = _lstPrintingTags[pindex].ColumnWidth;
                pdrPrintingTags["Frmt"] = _lstPrintingTags[pindex].Format;
                pdrPrintingTags["DecPntLoc"] = _lstPrintingTags[pindex].DecimalPointLocation;
                pdrPrintingTags["TagId"] = PrintPropTags[pindex];
                pdrPrintingTags["DType"] = _lstPrintingTags[pindex].DataType;
                pdrPrintingTags["GrpofTg"] = _lstPrintingTags[pindex].GroupofTag;
                pdrPrintingTags["TgIndex"] = _lstPrintingTags[pindex].TagIndex;

                // A null slot is replaced by an empty TaskArrayIndex and kept, so later writers
                // also find an object there.
                if (_printPropTagsArrayInfo[pindex] == null)
                    _printPropTagsArrayInfo[pindex] = new TaskArrayIndex();
                _printPropTagsArrayInfo[pindex].WriteXML(pdrPrintingTags);
            }
            /*************************************************************
            Function Name : SetPrintPropTagsFromDatarow
            Purpose       : To Set the Print properties tags from Datarow.
            Parameters    : DataRow
            Return Value  : None
            **************************************************************/
            public void SetPrintPropTagsFromDatarow(DataRow[] pdrPrintingTags)
            {
                // Header names are replaced, while tag ids, records and array info are added after
                // any entries already in the lists.
                _headerName = new string[pdrPrintingTags.Length];
                for (int i = 0; i < pdrPrintingTags.Length; i++)
                {

                    PrintingTags tmpPrintingTags;
                    tmpPrintingTags = default(PrintingTags);
                    _headerName[i] = pdrPrintingTags[i]["HdrNm"].ToString();
                    tmpPrintingTags.ColumnWidth = Convert.ToUInt16(pdrPrintingTags[i]["ColWidth"]);
                    tmpPrintingTags.Format = Convert.ToByte(pdrPrintingTags[i]["Frmt"]);
                    tmpPrintingTags.DecimalPointLocation = Convert.ToByte(pdrPrintingTags[i]["DecPntLoc"]);
                    tmpPrintingTags.DataType = Convert.ToByte(pdrPrintingTags[i]["DType"]);

                    tmpPrintingTags.GroupofTag = Convert.ToByte(pdrPrintingTags[i]["GrpofTg"]);
                    tmpPrintingTags.TagIndex = Convert.ToByte(pdrPrintingTags[i]["TgIndex"]);
                    // Addresses start as zero-filled six-byte arrays, and the AssignTag and
                    // SetPrintTags address setters fill them in afterwards.
                    tmpPrintingTags.DirectAddressofTag = new byte[6];
                    tmpPrintingTags.IndirectAddressofTag = new byte[6];
                    int tagId = Convert.ToInt32(pdrPrintingTags[i]["TagId"]);

                    // Array info from the row is added first. For an old array id below version
                    // 127 it is replaced by the result of the lookup, so each tag adds exactly one
                    // entry.
                    _printPropTagsArrayInfo.Add(TaskArrayIndex.ReadXML(pdrPrintingTags[i]));
                    if (CommonConstants._intOldArrayTagID.Contains(tagId))
                    {
                        if (CommonConstants.ProjectReadVersion < 127)
                        {
                            TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                            // A failed lookup sets the tag id to -1 rather than DefaultRegTagId.
                            int taskIndex = CommonConstants.GetArrayInfoAndTagID(tagId, ref taskArrayTag);
                            if (taskIndex == -1)
                                tagId = -1;
                            else
                                tagId = taskIndex;
                            _printPropTagsArrayInfo.RemoveAt(_printPropTagsArrayInfo.Count - 1);
                            _printPropTagsArrayInfo.Add(taskArrayTag);
                        }
                    }
                    PrintPropTags.Add(tagId);
                    _lstPrintingTags.Add(tmpPrintingTags);
                }
            }
            /*************************************************************
            Function Name : GetTotalBytesofPrintTags
            Purpose       : To Set the Total Bytes for Print properties of tags.
            Parameters    : 
            Return Value  : int
            **************************************************************/
            public int GetTotalBytesofPrintTags()
            {
                // Measures this group's print block. For example, a printing group with all texts
                // empty, a page-line count and no tags gives 1 + 16 + 11 + 1 + 1 + 2 = 32 bytes.
                _printTagsTotalBytes = 0;
                ++_printTagsTotalBytes;//printing status
                if (_LoggerGroupPrintingStatus == 1)
                {
                    _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintPropInfo));//Group info of print info
                    ++_printTagsTotalBytes;//headerline1 length
                    for (int i = 0; i < _headerLine1.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//headerline2 length
                    for (int i = 0; i < _headerLine2.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//headerline3 length
                    for (int i = 0; i < _headerLine3.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//headerline4 length
                    for (int i = 0; i < _headerLine4.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//footerline1 length
                    for (int i = 0; i < _footerLine1.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//footerline2 length
                    for (int i = 0; i < _footerLine2.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//footerline3 length
                    for (int i = 0; i < _footerLine3.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//footerline4 length
                    for (int i = 0; i < _footerLine4.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//Power failure length
                    for (int i = 0; i < _powerFailure.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//communication break length
                    for (int i = 0; i < _communicationBreak.Length; i++)
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//Power-up length
                    for (int i = 0; i < _powerUp.Length; i++)
                        ++_printTagsTotalBytes;

                    // Byte for the page-lines type, followed by twelve address bytes or one count
                    // byte, as WritePrintPropInfo writes them.
                    ++_printTagsTotalBytes;
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        _printTagsTotalBytes += 6;
                        _printTagsTotalBytes += 6;
                    }
                    else
                        ++_printTagsTotalBytes;
                    ++_printTagsTotalBytes;//noofTagsToPrint
                    ++_printTagsTotalBytes;//reserved byte
                    // Each print tag adds a length byte, its header name, the nineteen-byte record
                    // and its array-info size.
                    for (int i = 0; i < _noofTagsToPrint; i++)
                    {
                        ++_printTagsTotalBytes;
                        // Convert.ToByte throws for names longer than 255 characters, the same
                        // limit the writer has.
                        _printTagsTotalBytes += Convert.ToByte(_headerName[i].Length);
                        _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintingTags));
                        _printTagsTotalBytes += GetPrinttagTotalByteForArray(i);

                    }
                }

                return _printTagsTotalBytes;
            }
            public int GetPrinttagTotalByteForArray(int count)
            {
                // count must be a valid index into the array-info list.
                return _printPropTagsArrayInfo[count].GetArrayByteSize();
            }
            /*************************************************************
            Function Name : GetPrintPropertiesInfo
            Purpose       : To Get the Print properties 
            Parameters    :
            Return Value  : CommonConstants.PrintPropertiesInfo
            **************************************************************/
            public CommonConstants.PrintPropertiesInfo GetPrintPropertiesInfo()
            {
                // Copies the group's print settings into the shared struct, including printing
                // status, tag count and page-lines settings.
                return new CommonConstants.PrintPropertiesInfo()
                {
                    PrintingStatus = _LoggerGroupPrintingStatus,
                    GroupBytes = _printPropInfo.GroupBytes,
                    PaperSize = _printPropInfo.PaperSize,
                    LeftMargin = _printPropInfo.LeftMargin,
                    RightMargin = _printPropInfo.RightMargin,
                    TopMargin = _printPropInfo.TopMargin,
                    BottomMargin = _printPropInfo.BottomMargin,
                    HeaderDateDisplay = _printPropInfo.HeaderDateDisplay,
                    TimeColumnDisplay = _printPropInfo.TimeColumnDisplay,
                    TimeColumnWidth = _printPropInfo.TimeColumnWidth,
                    FooterDateDisplay = _printPropInfo.FooterDateDisplay,
                    NoofTagstobePrinted = _noofTagsToPrint,
                    HeaderLine1 = _headerLine1,
                    HeaderLine2 = _headerLine2,
                    HeaderLine3 = _headerLine3,
                    HeaderLine4 = _headerLine4,
                    FooterLine1 = _footerLine1,
                    FooterLine2 = _footerLine2,
                    FooterLine3 = _footerLine3,
                    FooterLine4 = _footerLine4,
                    PowerFailure = _powerFailure,
                    CommBreak = _communicationBreak,
                    PowerUp = _powerUp,
                    TagTypeForPageLines = _LoggergroupTagTypeForPageLines,
                    PageLines = _LoggerGroupPageLines,
                    TagIdForPageLines = _LoggerGroupPageLinesTagId
                };
            }
            /*************************************************************
            Function Name : GetPrintingTagsInfo
            Purpose       : To Get the Print properties 
            Parameters    :
            Return Value  : List<CommonConstants.PrintTagsInformation>
            **************************************************************/
            public List<CommonConstants.PrintTagsInformation> GetPrintingTagsInfo()
            {
                // Builds one description per print tag record. _printPropTags and
                // _printPropTagsArrayInfo need at least as many entries as there are records.
                List<CommonConstants.PrintTagsInformation> ltagsprint = new List<CommonConstants.PrintTagsInformation>();
                int tmpint;
                for (int i = 0; i < _lstPrintingTags.Count; i++)
                {
                    CommonConstants.PrintTagsInformation tmpprinttag;
                    tmpprinttag = default(CommonConstants.PrintTagsInformation);
                    tmpint = i;
                    // A missing or empty header name gets the first unused "ColumnN" name from
                    // GetHeaderString.
                    if (tmpint < _headerName.Length)
                        tmpprinttag.HeaderName = _headerName[tmpint] == null ? GetHeaderString() : _headerName[tmpint];
                    else
                        tmpprinttag.HeaderName = GetHeaderString();
                    // Zero column width, format and decimal point location are replaced by fixed
                    // defaults; a column width of 0 becomes 10.
                    if (_lstPrintingTags[tmpint].ColumnWidth == 0)
                        tmpprinttag.ColumnWidth = 10;
                    else
                        tmpprinttag.ColumnWidth = _lstPrintingTags[tmpint].ColumnWidth;
                    if (_lstPrintingTags[tmpint].Format == 0)
                        tmpprinttag.Format = 0x34;
                    else
                        tmpprinttag.Format = _lstPrintingTags[tmpint].Format;
                    if (_lstPrintingTags[tmpint].DecimalPointLocation == 0)
                        tmpprinttag.DecimalPointLocation = 0x30;
                    else
                        tmpprinttag.DecimalPointLocation = _lstPrintingTags[tmpint].DecimalPointLocation;
                    tmpprinttag.DataType = _lstPrintingTags[tmpint].DataType;
                    tmpprinttag.GroupofTag = _lstPrintingTags[tmpint].GroupofTag;
                    tmpprinttag.TagIndex = _lstPrintingTags[tmpint].TagIndex;
                    tmpprinttag.TagId = _printPropTags[tmpint];
                    tmpprinttag.ArrayInfo = _printPropTagsArrayInfo[tmpint];

                    ltagsprint.Add(tmpprinttag);
                }
                return ltagsprint;
            }
            private string GetHeaderString()
            {
                // Finds the smallest N from 1 for which "ColumnN" is not already a header name.
                // For example, with "Column1" and "Column2" present the result is "Column3".
                int index = 1;
                bool bFound = true;
                while (bFound)
                {
                    bFound = false;
                    for (int i = 0; i < _headerName.Length; i++)
                    {
                        if (("Column" + Convert.ToString(index) == _headerName[i] && _headerName[i] != null))
                        {
                            index++;
                            bFound = true;
                            break;
                        }
                    }
                }
                return "Column" + Convert.ToString(index);
            }
            /*************************************************************
            Function Name : GetListofPrintingTags
            Purpose       : To Get the Particular Print properties tag in the list
            Parameters    :Tag Index,Count
            Return Value  : byte
            **************************************************************/
            public byte GetListofPrintingTags(int Tagindex, int Count)
            {
                // One byte of the indirect address of print tag Tagindex; Count must be between 0
                // and 5.
                return _lstPrintingTags[Tagindex].IndirectAddressofTag[Count];
            }
            /*************************************************************
            Function Name : SetPrintPropertiesInfo
            Purpose       : To Set the Print properties 
            Parameters    : CommonConstants.PrintPropertiesInfo
            Return Value  : None
            **************************************************************/
            public void SetPrintPropertiesInfo(CommonConstants.PrintPropertiesInfo SetPrintProperties)
            {
                // Replaces every print setting with the struct's values, including the status and
                // the number of tags to print.
                _LoggerGroupPrintingStatus = SetPrintProperties.PrintingStatus;
                _printPropInfo.GroupBytes = SetPrintProperties.GroupBytes;
                _printPropInfo.PaperSize = SetPrintProperties.PaperSize;
                _printPropInfo.LeftMargin = SetPrintProperties.LeftMargin;
                _printPropInfo.RightMargin = SetPrintProperties.RightMargin;
                _printPropInfo.TopMargin = SetPrintProperties.TopMargin;
                _printPropInfo.BottomMargin = SetPrintProperties.BottomMargin;
                _printPropInfo.HeaderDateDisplay = SetPrintProperties.HeaderDateDisplay;
                _printPropInfo.TimeColumnDisplay = SetPrintProperties.TimeColumnDisplay;
                _printPropInfo.TimeColumnWidth = SetPrintProperties.TimeColumnWidth;
                _printPropInfo.FooterDateDisplay = SetPrintProperties.FooterDateDisplay;
                _noofTagsToPrint = Convert.ToByte(SetPrintProperties.NoofTagstobePrinted);
                _headerLine1 = SetPrintProperties.HeaderLine1;
                _headerLine2 = SetPrintProperties.HeaderLine2;
                _headerLine3 = SetPrintProperties.HeaderLine3;
                _headerLine4 = SetPrintProperties.HeaderLine4;
                _footerLine1 = SetPrintProperties.FooterLine1;
                _footerLine2 = SetPrintProperties.FooterLine2;
                _footerLine3 = SetPrintProperties.FooterLine3;
                _footerLine4 = SetPrintProperties.FooterLine4;
                _powerFailure = SetPrintProperties.PowerFailure;
                _communicationBreak = SetPrintProperties.CommBreak;
                _powerUp = SetPrintProperties.PowerUp;
                _LoggergroupTagTypeForPageLines = SetPrintProperties.TagTypeForPageLines;
                _LoggerGroupPageLines = SetPrintProperties.PageLines;
                _LoggerGroupPageLinesTagId = SetPrintProperties.TagIdForPageLines;
            }
            /*************************************************************
            Function Name : SetPrintTagsInfo
            Purpose       : To Set the Print list of properties 
            Parameters    : CommonConstants.PrintTagsInformation
            Return Value  : None
            **************************************************************/
            public void SetPrintTagsInfo(List<CommonConstants.PrintTagsInformation> SetPrintingTags)
            {
                // Makes the record, id and array-info lists match the given tags. Array info is
                // rebuilt from scratch, the two other lists are grown or shrunk, and every entry
                // is overwritten by position.
                _printPropTagsArrayInfo.Clear();
                _headerName = new string[SetPrintingTags.Count];
                for (int i = 0; i < SetPrintingTags.Count; i++)
                {
                    PrintingTags tmpprintins;
                    tmpprintins = default(PrintingTags);
                    _headerName[i] = SetPrintingTags[i].HeaderName;
                    tmpprintins.ColumnWidth = SetPrintingTags[i].ColumnWidth;
                    tmpprintins.Format = SetPrintingTags[i].Format;
                    tmpprintins.DecimalPointLocation = SetPrintingTags[i].DecimalPointLocation;
                    tmpprintins.DataType = SetPrintingTags[i].DataType;
                    tmpprintins.GroupofTag = SetPrintingTags[i].GroupofTag;
                    tmpprintins.TagIndex = SetPrintingTags[i].TagIndex;
                    tmpprintins.IndirectAddressofTag = new byte[6];
                    tmpprintins.DirectAddressofTag = new byte[6];
                    // Placeholder entries are added only while the lists are shorter than the
                    // input, so the assignment below finds a slot at index i.
                    if (_lstPrintingTags.Count < SetPrintingTags.Count)
                    {
                        _lstPrintingTags.Add(tmpprintins);
                        int tmpint = 0;
                        _printPropTags.Add(tmpint);
                    }
                    _lstPrintingTags[i] = tmpprintins;
                    _printPropTags[i] = SetPrintingTags[i].TagId;
                    _printPropTagsArrayInfo.Add(SetPrintingTags[i].ArrayInfo);
                }
                // Drops records and ids until the record list is no longer than the input.
                while (_lstPrintingTags.Count > SetPrintingTags.Count)
                {
                    PrintingTags tmpprintins;
                    tmpprintins = default(PrintingTags);
                    tmpprintins = _lstPrintingTags[_lstPrintingTags.Count - 1];
                    int tmpint = _printPropTags[_lstPrintingTags.Count - 1];
                    _lstPrintingTags.Remove(tmpprintins);
                    _printPropTags.Remove(tmpint);
                }
            }
            /*************************************************************
            Function Name : SetDirectAddofPrintingTags
            Purpose       : To Set the Direct Address of Printing Tags
            Parameters    : int counter,byte[] DirectAddresstag
            Return Value  : None
            **************************************************************/
            public void SetDirectAddofPrintingTags(int tCount, byte[] pbtTagBytes)
            {

                // Writes into the record's existing six-byte address array. Records made here and
                // in SetPrintPropTagsFromDatarow already have one.
                for (int ibtCount = 0; ibtCount < 6; ibtCount++)
                {
                    _lstPrintingTags[tCount].DirectAddressofTag[ibtCount] = pbtTagBytes[ibtCount];
                }
            }
            /*************************************************************
            Function Name : SetIndirectAddofPrintingTags
            Purpose       : To Set the Indirect Address of Printing Tags
            Parameters    : int counter,byte[] IndirectAddresstag
            Return Value  : None
            **************************************************************/
            public void SetIndirectAddofPrintingTags(int tCount, byte[] pbtTagBytes)
            {
                for (int ibtCount = 0; ibtCount < 6; ibtCount++)
                {
                    _lstPrintingTags[tCount].IndirectAddressofTag[ibtCount] = pbtTagBytes[ibtCount];
                }
            }
            /*************************************************************
            Function Name : SetIndirectAdderessOfTagPageLines
            Purpose       : To Set the Indirect Address of Tag Page Lines
            Parameters    : byte[] IndirectAddresstag
            Return Value  : None
            **************************************************************/
            public void SetIndirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                // Stores the caller's array itself as the page-lines address.
                _LoggerGroupTagTypePageLinesIndirectTagAddr = pbtTagBytes;
            }
            /*************************************************************
            Function Name : SetDirectAdderessOfTagPageLines
            Purpose       : To Set the Direct Address of Tag Page Lines
            Parameters    : byte[] DirectAddresstag
            Return Value  : None
            **************************************************************/
            public void SetDirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                _LoggerGroupTagTypePageLinesDirectTagAddr = pbtTagBytes;
            }
            /*************************************************************
            Function Name : GetTagPageLinesIndirectAdderessBytes
            Purpose       : To Get the Indirect Address of Tag Page Lines
            Parameters    : 
            Return Value  : byte[] 
            **************************************************************/
            public byte[] GetTagPageLinesIndirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesIndirectTagAddr;
            }
            /*************************************************************
            Function Name : GetTagPageLinesDirectAdderessBytes
            Purpose       : To Get the Direct Address of Tag Page Lines
            Parameters    : 
            Return Value  : byte[] 
            **************************************************************/
            public byte[] GetTagPageLinesDirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesDirectTagAddr;
            }
            /*************************************************************
            Function Name : SetTagPageLinesTagID
            Purpose       : To Set the Tag Page Lines Tag ID
            Parameters    : int TagID
            Return Value  : None
            **************************************************************/
            public void SetTagPageLinesTagID(int piTagId)
            {
                _LoggerGroupPageLinesTagId = piTagId;
            }
            /// <summary>
            /// method to check tag is used in logger group
            /// </summary>
            /// <param name="piTagId"></param>
            /// <returns></returns>
            public bool IsTagUsed(int piTagId)
            {
                // A tag counts as used when it is logged in this group or drives its page lines.
                if (_loggerGroupTags.Contains(piTagId))
                    return true;
                else if (_LoggerGroupPageLinesTagId == piTagId)
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// method to return true if loggmode is key task
            /// </summary>
            /// <returns></returns>
            public bool IsLoggingModeKeyTask()
            {
                // Compares the stored mode, which is not converted for FL100 products.
                if (_loggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.KEY_TASK))
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// replace tag ids in datalogger....
            /// </summary>
            /// <param name="OldID"></param>
            /// <param name="NewTagID"></param>
            public void ReplaceTagID(int OldID, int NewTagID)
            {
                // Every logged position holding OldID is updated, and so is the page-lines tag.
                for (int i = 0; i < _loggerGroupTags.Count; i++)
                {
                    if (_loggerGroupTags[i] == OldID)
                        _loggerGroupTags[i] = NewTagID;
                }//for i
                if (_LoggerGroupPageLinesTagId == OldID)
                    _LoggerGroupPageLinesTagId = NewTagID;
            }

            #endregion//"internal functions"

            /// <summary>
            /// Packed with no padding, so it marshals to 19 bytes: column width (2 bytes), five
            /// single bytes, then two fixed six-byte address arrays. The seven and twelve byte
            /// split in the writer and reader follows this order.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            private struct PrintingTags
            {
                public UInt16 ColumnWidth;
                public byte Format;
                public byte DecimalPointLocation;
                public byte DataType;
                public byte GroupofTag;
                public byte TagIndex;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                public byte[] DirectAddressofTag;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                public byte[] IndirectAddressofTag;
            }

            /// <summary>
            /// Packed with no padding into 16 bytes: group bytes (2), paper size, adjusting byte,
            /// four 2-byte margins and four display bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            private struct PrintPropInfo
            {
                public UInt16 GroupBytes;
                public byte PaperSize;
                public byte AdjusingByte;
                public UInt16 LeftMargin;
                public UInt16 RightMargin;
                public UInt16 TopMargin;
                public UInt16 BottomMargin;
                public byte HeaderDateDisplay;
                public byte TimeColumnDisplay;
                public byte TimeColumnWidth;
                public byte FooterDateDisplay;
            }

        }
        #endregion //logger group
        /// <summary>
        /// Method to write XML.
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteXML(System.IO.FileStream pFileStream)
        {
            // Fills the logger tables of the template DataSet and writes them to the project's
            // data folder. The template must exist and define these tables, since the table
            // lookups that follow are not guarded.
            xmlDataLoggerDataSet = new DataSet();
            // Template path under the current working directory, so the output depends on that
            // directory.
            string XML = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.DataLoggerXMLFile;
            if (System.IO.File.Exists(XML))
                xmlDataLoggerDataSet.ReadXml(XML);
            string filename = pFileStream.Name;
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);
            // Cuts the path at the last place the extension text appears, so "proj.abc" becomes
            // "proj". The XML goes into the data folder under that name.
            filename = filename.Remove(filename.LastIndexOf(fi.Extension));
            string exceptionpath = filename + "\\" + CommonConstants.XProjectData + "\\";
            XML = filename + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.DataLoggerXMLFile;

            // Template rows are cleared before this logger's rows are added, so each table holds
            // only current data.
            if (xmlDataLoggerDataSet.Tables["Header"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["Header"].Rows.Clear();

            DataRow dar = xmlDataLoggerDataSet.Tables["Header"].NewRow();
            dar["TlGrps"] = _dataLoggerTotalGroups;
            dar["MemSz"] = _dataLoggerMemorySize;
            dar["MemFullActn"] = _dataLoggerMemoryFullAction;
            dar["LgTy"] = _dataLoggingType;
            dar["PrntDur"] = _btPrintingDuration;
            
            xmlDataLoggerDataSet.Tables["Header"].Rows.Add(dar);

            if (xmlDataLoggerDataSet.Tables["GrpInfo"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpInfo"].Rows.Clear();

            if (xmlDataLoggerDataSet.Tables["GrpTgs"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpTgs"].Rows.Clear();

            // Each group is written inside its own try block. A failure in one group is logged,
            // and the next group is still written.
            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {
                try
                {
                    DataRow drw = xmlDataLoggerDataSet.Tables["GrpInfo"].NewRow();
                    drw["GrpID"] = i;
                    drw["LgrMode"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerMode;
                    drw["LggMode"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggingMode;
                    drw["LggEvnt"] = _dataLoggerGroups[i].LoggerGroupInfo.Reserved3;
                    drw["DType"] = _dataLoggerGroups[i].LoggerGroupInfo.DataType;
                    drw["NoOfLogdTgs"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags;
                    // The shared frequency tag and its array info go on every group row, while
                    // ReadXML reads them only from the first row.
                    drw["FreqTg"] = FrequencyTags;
                    _taskArrayIndexFreqTag.WriteXMLFreqDataLogger(drw);
                    drw["LgrFreqHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour;
                    drw["LgrFreqMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute;
                    drw["LgrFreqSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond;
                    drw["Rsrvd1"] = _dataLoggerGroups[i].LoggerGroupInfo.Reserved1;
                    drw["LgrStrtHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeHour;
                    drw["LgrStrtMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeMinute;
                    drw["LgrStrtSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeSecond;
                    drw["LgrStopHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeHour;
                    drw["LgrStopMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeMinute;
                    drw["LgrStopSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeSecond;
                    drw["PrntStat"] = _dataLoggerGroups[i].PrintingStatus;
                    // The group index must be below four, the size of the bit-tag id array.
                    drw["LogBitTg"] = _dataloggerLoggingBitTagId[i];
                    _taskArrayIndexBitTag[i].WriteXMLBitDataLogger(drw);
                    if (_dataLoggingType != (byte)DataLogType.NONE)
                    {
                        drw["FlSendHr"] = _dataLoggerGroups[i].LoggerGroupInfo.FileSendAtEveryHour;
                        drw["FlSendMin"] = _dataLoggerGroups[i].LoggerGroupInfo.FileSendAtEveryMinute;
                        drw["FlSendSec"] = _dataLoggerGroups[i].LoggerGroupInfo.FileSendAtEverySecond;
                        drw["LgFlNm"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName;
                    }
                    xmlDataLoggerDataSet.Tables["GrpInfo"].Rows.Add(drw);

                    // One GrpTgs row per logged tag, holding the group id, the tag id and its
                    // array info taken from the dictionary.
                    for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                    {
                        DataRow IdrwIns = xmlDataLoggerDataSet.Tables["GrpTgs"].NewRow();
                        IdrwIns["GrpID"] = i;
                        IdrwIns["TagID"] = _dataLoggerGroups[i].LoggerGroupTags[j];
                        TaskArrayIndex taskArrayIndexTag = GetArrayIndexData(i.ToString() + "_" + j.ToString());
                        taskArrayIndexTag.WriteXML(IdrwIns);
                        xmlDataLoggerDataSet.Tables["GrpTgs"].Rows.Add(IdrwIns);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.log(ex, CoreConstStrings.ExWrLoggerInfo, CoreConstStrings.ExWrLoggerHdr, exceptionpath);
                }
            }
            if (xmlDataLoggerDataSet.Tables["PrntInfo"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["PrntInfo"].Rows.Clear();

            if (xmlDataLoggerDataSet.Tables["PrntTgs"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["PrntTgs"].Rows.Clear();

            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {
                try
                {
                    // Print info and print tag rows are written only for printing groups, one
                    // PrntTgs row for each tag to print.
                    if (_dataLoggerGroups[i].PrintingStatus == Convert.ToByte(1))
                    {
                        DataRow dr = xmlDataLoggerDataSet.Tables["PrntInfo"].NewRow();
                        dr["GrpID"] = i;
                        _dataLoggerGroups[i].GetPrintPropInfoinDatarow(ref dr);
                        xmlDataLoggerDataSet.Tables["PrntInfo"].Rows.Add(dr);

                        for (int j = 0; j < _dataLoggerGroups[i].NoOfTagsToPrint; j++)
                        {
                            DataRow IdrwIns = xmlDataLoggerDataSet.Tables["PrntTgs"].NewRow();
                            IdrwIns["GrpID"] = i;
                            _dataLoggerGroups[i].GetPrintPropTagsinDatarow(ref IdrwIns, j);

                            xmlDataLoggerDataSet.Tables["PrntTgs"].Rows.Add(IdrwIns);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.log(ex, CoreConstStrings.ExWrPrntLoggerInfo, CoreConstStrings.ExWrLoggerHdr, exceptionpath);
                }
            }
            
            if (xmlDataLoggerDataSet.Tables["SETimeTgsFrPrint"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["SETimeTgsFrPrint"].Rows.Clear();
            try
            {
                // Twelve time-tag rows, always written. Empty array-info slots are filled first so
                // that WriteXML can run on them.
                for (int i = 0; i < 12; i++)
                {
                    DataRow dr = xmlDataLoggerDataSet.Tables["SETimeTgsFrPrint"].NewRow();
                    dr["SETgIds"] = TimeTagsTagId[i];
                    if (BtTimeTagsIndTagIdArrayInfo[i] == null)
                        BtTimeTagsIndTagIdArrayInfo[i] = new TaskArrayIndex();
                    BtTimeTagsIndTagIdArrayInfo[i].WriteXML(dr);
                    xmlDataLoggerDataSet.Tables["SETimeTgsFrPrint"].Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.log(ex, CoreConstStrings.ExWrSELoggerInfo, CoreConstStrings.ExWrLoggerHdr, exceptionpath);
            }
            // Written with its schema, so tables left empty (a group without logged tags) are kept
            // for ReadXML and for the external and QT loggers, which write into the same file.
            xmlDataLoggerDataSet.WriteXml(XML, XmlWriteMode.WriteSchema);
            // The DataSet is released after writing, and the field keeps the disposed object until
            // the next call.
            xmlDataLoggerDataSet.Dispose();
        }
        /// <summary>
        /// Method to read XML.
        /// </summary>
        /// <param name="pFileStream"></param>
        public void ReadXML(System.IO.FileStream pFileStream)
        {
            // Loads groups, print settings and time tags from the XML that WriteXML writes,
            // appending to the current lists and dictionary. Each section has its own try block,
            // so a failed section is logged and later sections are still read.
            xmlDataLoggerDataSet = new DataSet();
            FileInfo fi = new FileInfo(pFileStream.Name);
            string filename = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(fi.Extension));
            string exceptionpath = filename + "\\" + CommonConstants.XProjectData + "\\";
            string XML = exceptionpath + CommonConstants.DataLoggerXMLFile;
            // Without the file nothing is changed; the method returns with no message.
            if (System.IO.File.Exists(XML))
                xmlDataLoggerDataSet.ReadXml(XML);
            else
                return;
            // A missing or empty Header table shows an error and reads nothing.
            if (xmlDataLoggerDataSet.Tables.Contains("Header") && xmlDataLoggerDataSet.Tables["Header"].Rows.Count > 0)
            {
                try
                {
                    DataRow dr = xmlDataLoggerDataSet.Tables["Header"].Rows[0];
                    _dataLoggerTotalGroups = Convert.ToByte(dr["TlGrps"]);
                    _dataLoggerMemorySize = Convert.ToByte(dr["MemSz"]);
                    _dataLoggerMemoryFullAction = Convert.ToByte(dr["MemFullActn"]);
                    // Columns added over time are read only when present, so older XML keeps the
                    // defaults. LgTy, LggMode and LggEvnt are read this way.
                    if (xmlDataLoggerDataSet.Tables["Header"].Columns.Contains("LgTy"))
                        _dataLoggingType = Convert.ToByte(dr["LgTy"]);
                    _btPrintingDuration = Convert.ToByte(dr["PrntDur"]);

                    #region "Logger Group"
                    try
                    {
                        if (xmlDataLoggerDataSet.Tables["GrpInfo"] != null)
                        {
                            // One group per GrpInfo row. Rows past the fourth fail at the
                            // four-slot bit-tag arrays, and the catch logs the failure, which ends
                            // this section.
                            for (int grpsCount = 0; grpsCount < xmlDataLoggerDataSet.Tables["GrpInfo"].Rows.Count; grpsCount++)
                            {
                                LoggerGroup tmpLogger = new LoggerGroup();
                                CommonConstants.LoggerGroupInfo tmpLoggerInfo = default(CommonConstants.LoggerGroupInfo);
                                DataRow drw1 = xmlDataLoggerDataSet.Tables["GrpInfo"].Rows[grpsCount];
                                tmpLoggerInfo.LoggerMode = Convert.ToByte(drw1["LgrMode"]);
                                if (xmlDataLoggerDataSet.Tables["GrpInfo"].Columns.Contains("LggMode"))
                                    tmpLoggerInfo.LoggingMode = Convert.ToByte(drw1["LggMode"]);
                                if (xmlDataLoggerDataSet.Tables["GrpInfo"].Columns.Contains("LggEvnt"))
                                    tmpLoggerInfo.Reserved3 = Convert.ToByte(drw1["LggEvnt"]);
                                tmpLoggerInfo.DataType = Convert.ToByte(drw1["DType"]);
                                tmpLoggerInfo.LoggedTags = Convert.ToByte(drw1["NoOfLogdTgs"]);
                                // The shared frequency tag and its array info are taken from the
                                // first group row only, with the same old-id translation as
                                // SetFrequencyTagTagID.
                                if (grpsCount == 0)
                                {
                                    FrequencyTags = Convert.ToInt32(drw1["FreqTg"]);
                                    _taskArrayIndexFreqTag.ReadXMLFreqDataLogger(drw1, ref _taskArrayIndexFreqTag);
                                    if (CommonConstants._intOldArrayTagID.Contains(FrequencyTags))
                                    {
                                        if (CommonConstants.ProjectReadVersion < 127)
                                        {
                                            //old arraytags 
                                            int Tagid = CommonConstants.GetArrayInfoAndTagID(FrequencyTags, ref _taskArrayIndexFreqTag);
                                            if (Tagid == -1)
                                                FrequencyTags = CommonConstants.DefaultRegTagId;
                                            else//no array tag usage...
                                                FrequencyTags = Tagid;
                                        }
                                    }
                                }
                                tmpLoggerInfo.LoggerFrequencyHour = Convert.ToByte(drw1["LgrFreqHr"]);
                                tmpLoggerInfo.LoggerFrequencyMinute = Convert.ToByte(drw1["LgrFreqMin"]);
                                tmpLoggerInfo.LoggerFrequencySecond = Convert.ToByte(drw1["LgrFreqSec"]);
                                tmpLoggerInfo.Reserved1 = Convert.ToByte(drw1["Rsrvd1"]);
                                tmpLoggerInfo.LoggerStartTimeHour = Convert.ToByte(drw1["LgrStrtHr"]);
                                tmpLoggerInfo.LoggerStartTimeMinute = Convert.ToByte(drw1["LgrStrtMin"]);
                                tmpLoggerInfo.LoggerStartTimeSecond = Convert.ToByte(drw1["LgrStrtSec"]);
                                tmpLoggerInfo.LoggerStopTimeHour = Convert.ToByte(drw1["LgrStopHr"]);
                                tmpLoggerInfo.LoggerStopTimeMinute = Convert.ToByte(drw1["LgrStopMin"]);
                                tmpLoggerInfo.LoggerStopTimeSecond = Convert.ToByte(drw1["LgrStopSec"]);
                                int bittagid = Convert.ToInt32(drw1["LogBitTg"]);
                                // The bit-tag array info is read from the row first. For an old id
                                // below version 127, the slot is replaced with the result of the
                                // lookup.
                                _taskArrayIndexBitTag[grpsCount].ReadXMLBitDataLogger(drw1, ref _taskArrayIndexBitTag[grpsCount]);
                                if (CommonConstants._intOldArrayTagID.Contains(bittagid))
                                {
                                    if (CommonConstants.ProjectReadVersion < 127)
                                    {
                                        //old arraytags 
                                        TaskArrayIndex taskArraytag = new TaskArrayIndex();
                                        int Tagid = CommonConstants.GetArrayInfoAndTagID(bittagid, ref taskArraytag);
                                        TaskArrayIndexBitTag[grpsCount] = taskArraytag;
                                        if (Tagid == -1)
                                            bittagid = CommonConstants.DefaultRegTagId;
                                        else//no array tag usage...
                                            bittagid = Tagid;
                                    }
                                }
                                // The translated id, or the original one, becomes this group's
                                // logging-bit tag.
                                _dataloggerLoggingBitTagId[grpsCount] = bittagid;
                                tmpLogger.PrintingStatus = Convert.ToByte(drw1["PrntStat"]);
                                if (_dataLoggingType != (byte)DataLogType.NONE)
                                {
                                    tmpLoggerInfo.FileSendAtEveryHour = Convert.ToByte(drw1["FlSendHr"]);
                                    tmpLoggerInfo.FileSendAtEveryMinute = Convert.ToByte(drw1["FlSendMin"]);
                                    tmpLoggerInfo.FileSendAtEverySecond = Convert.ToByte(drw1["FlSendSec"]);
                                    tmpLoggerInfo.LoggingFileName = Convert.ToString(drw1["LgFlNm"]);
                                }
                                tmpLogger.LoggerGroupInfo = tmpLoggerInfo;
                                // The group's tag rows are selected by group id in table order.
                                // Their position gives the tag index in the dictionary key.
                                DataRow[] drowtags = xmlDataLoggerDataSet.Tables["GrpTgs"].Select("GrpID=" + grpsCount);
                                for (int j = 0; j < drowtags.Length; j++)
                                {
                                    DataRow mydatarow = drowtags[j];
                                    // Add throws on a key already present, which would stop this
                                    // section, so the dictionary is expected to start without this
                                    // logger's keys.
                                    TagListArrayInfoDictionary.Add(grpsCount.ToString() + "_" + j.ToString(), TaskArrayIndex.ReadXML(mydatarow));//for data logger reading multitags..
                                    int tagid = Convert.ToInt32(mydatarow["TagID"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tagid))
                                    {
                                        int tagCount = j;
                                        if (CommonConstants.ProjectReadVersion < 127)
                                        {
                                            // Before an old array id is translated, the entry just
                                            // added is replaced by the array info that the lookup
                                            // returns.
                                            if (TagListArrayInfoDictionary.ContainsKey(grpsCount.ToString() + "_" + tagCount.ToString()))
                                                                TagListArrayInfoDictionary.Remove(grpsCount.ToString() + "_" + tagCount.ToString());

                                            //old arraytags 
                                            TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                                            int Tagid = CommonConstants.GetArrayInfoAndTagID(tagid, ref taskArrayTag);
                                            if (Tagid == -1)
                                                tagid = CommonConstants.DefaultRegTagId;
                                            else//no array tag usage...
                                                tagid = Tagid;
                                            TagListArrayInfoDictionary.Add(grpsCount.ToString() + "_" + tagCount.ToString(), taskArrayTag);
                                        }
                                    }
                                    tmpLogger.LoggerGroupTags.Add(tagid);
                                }
                                // Appended after any existing groups, so reading into an object
                                // that already has groups shifts the indexes.
                                _dataLoggerGroups.Add(tmpLogger);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdLoggerGrpInfo, CoreConstStrings.ExRdLoggerHdr, exceptionpath);
                    }
                    #endregion

                    #region "Logger Group - Printing Info"
                    try
                    {
                        // Runs to the header's group count, so GrpInfo must have supplied that
                        // many groups or the indexing throws and the catch logs it.
                        for (int i = 0; i < _dataLoggerTotalGroups; i++)
                        {
                            if (_dataLoggerGroups[i].PrintingStatus == Convert.ToByte(1))
                            {

                                DataRow[] dr1 = xmlDataLoggerDataSet.Tables["PrntInfo"].Select("GrpID=" + i);
                                if (dr1.Length > 0)
                                    _dataLoggerGroups[i].SetPrintPropInfoFromDatarow(dr1[0]);

                                DataRow[] dr2 = xmlDataLoggerDataSet.Tables["PrntTgs"].Select("GrpID=" + i);
                                if (dr1.Length > 0)
                                {
                                    _dataLoggerGroups[i].SetPrintPropTagsFromDatarow(dr2);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdPrntLoggerInfo, CoreConstStrings.ExRdLoggerHdr, exceptionpath);
                    }
                    #endregion

                    #region "Adding elig tags of printing tags"
                    try
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            // Selects all time-tag rows on each pass and uses row j. A table with
                            // fewer than twelve rows throws, and the catch logs it, leaving the
                            // later slots unchanged.
                            DataRow[] dr3 = xmlDataLoggerDataSet.Tables["SETimeTgsFrPrint"].Select();
                            if (dr3.Length > 0)
                            {
                                TimeTagsTagId[j] = Convert.ToInt32(dr3[j]["SETgIds"]);
                                BtTimeTagsIndTagIdArrayInfo[j] = TaskArrayIndex.ReadXML(dr3[j]);
                                if (CommonConstants._intOldArrayTagID.Contains(TimeTagsTagId[j]))
                                {
                                    if (CommonConstants.ProjectReadVersion < 127)
                                    {
                                        //old arraytags 
                                        TaskArrayIndex taskArrayTag = new TaskArrayIndex();
                                        int Tagid = CommonConstants.GetArrayInfoAndTagID(TimeTagsTagId[j], ref taskArrayTag);
                                        BtTimeTagsIndTagIdArrayInfo[j] = taskArrayTag;
                                        if (Tagid == -1)
                                            TimeTagsTagId[j] = CommonConstants.DefaultRegTagId;
                                        else//no array tag usage...
                                            TimeTagsTagId[j] = Tagid;
                                    }
                                }
                            }
                        }//for end
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdSETag, CoreConstStrings.ExRdLoggerHdr, exceptionpath);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdLoggerInfo, CoreConstStrings.ExRdLoggerHdr, exceptionpath);
                }
            }
            else
            {
                ExceptionLogger.DisplayError(CoreConstStrings.ExRdLoggerNotFndInfo, CoreConstStrings.ExRdLoggerHdr);
            }
        }
        /// <summary>
        /// Method to remove logged tags not supported by the target product during product conversion.
        /// </summary>
        /// <param name="lstConvertAppTagIdList"></param>
        /// <param name="ModelID"></param>
        public void SetDataLoggerInfoForProductConversion(List<int>lstConvertAppTagIdList, int ModelID)
        {
            // Goes through every group's logged tags from the last to the first. Tags whose ids
            // are in the list are removed and logged, with their array-info keys moved down; the
            // others are counted as kept. LoggedTags becomes the kept count, and when no group
            // keeps a tag all groups are dropped. Fast logging mode and memory sizes above 3 are
            // reduced for products outside the MX257-based and old-model families.
            int cnt = 0;
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                CommonConstants.LoggerGroupInfo loggerGroupInfo = default(CommonConstants.LoggerGroupInfo);
                int LoggerTags = 0;
                string tagName = "";
                loggerGroupInfo = _dataLoggerGroups[i].LoggerGroupInfo;
                // Walking backwards means RemoveAt only shifts positions that have already been
                // visited.
                for (int j = _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags - 1; j >= 0; j--)
                {
                    // Ids absent from the list are kept and counted. Ids present in it are
                    // removed.
                    if (!lstConvertAppTagIdList.Contains(_dataLoggerGroups[i].LoggerGroupTags[j]))
                    {
                        LoggerTags ++;
                        cnt++;
                    }
                    else
                    {
                        tagName = CommonConstants.Conversion_GetTagNameFromTagID(_dataLoggerGroups[i].LoggerGroupTags[j]);
                        CommonConstants.ConversionLog("\'" + tagName + "\' tag is deleted from data logger logged tag list of group no. " + (i + 1));
                        // For example, with tags A, B and C in group 0 and B removed, key "0_1"
                        // takes the entry of "0_2", and "0_2" is then deleted.
                        _dataLoggerGroups[i].LoggerGroupTags.RemoveAt(j);
                        // The array info of the tags after it moves down one place with them.
                        for (int k = j; k < _dataLoggerGroups[i].LoggerGroupTags.Count; k++)
                        {
                            TaskArrayIndex taskArrayIndex;
                            TagListArrayInfoDictionary.Remove(i.ToString() + "_" + k.ToString());
                            if (TagListArrayInfoDictionary.TryGetValue(i.ToString() + "_" + (k + 1).ToString(), out taskArrayIndex))
                                TagListArrayInfoDictionary.Add(i.ToString() + "_" + k.ToString(), taskArrayIndex);
                        }
                        TagListArrayInfoDictionary.Remove(i.ToString() + "_" + _dataLoggerGroups[i].LoggerGroupTags.Count.ToString());
                    }

                }
                // The count of tags kept in this group replaces LoggedTags on the info copy, which
                // is stored back below.
                loggerGroupInfo.LoggedTags = Convert.ToByte(LoggerTags);
                
                // On products outside these two families, a LoggingMode of 1 is set back to 0, and
                // the change is logged.
                if (!CommonConstants.IsProductMX257_Based(ModelID) &&
                            !CommonConstants.IsProductMXSpecialCase_OldModel(ModelID))
                {
                    if (loggerGroupInfo.LoggingMode == 1)
                    {
                        CommonConstants.ConversionLog("Fast logging mode is not applicable for this product, hence normal logging mode is set to group no. " + (i + 1));
                        loggerGroupInfo.LoggingMode = 0;
                    }
                }
                _dataLoggerGroups[i].LoggerGroupInfo = loggerGroupInfo;
            }
            if (_dataLoggerGroups.Count > 0)
            {
                // When not one tag is kept across all groups, the group list is replaced by an
                // empty one and the total group count becomes zero.
                if (cnt == 0)
                {
                    _dataLoggerGroups = new List<LoggerGroup>();
                    _dataLoggerTotalGroups = 0;
                }
            }

            byte btMemSize = GetMemSizeInfo();
            // On products outside the two families, memory sizes above 3 are set to 3, and the
            // change is logged.
            if (btMemSize > 3 && !CommonConstants.IsProductMX257_Based(ModelID) &&
                !CommonConstants.IsProductMXSpecialCase_OldModel(ModelID))
            {
                CommonConstants.ConversionLog("Data logger memory size is reduced to 2MB which is maximum supported for this product.");
                SetMemSizeInfo(3);
            }
        }
    }
}
