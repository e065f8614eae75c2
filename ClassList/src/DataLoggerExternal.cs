/*
 * Keeps a data logger setup in memory and moves it between memory and four forms: a binary project
 * stream, a second binary layout (Read_Prizm), a tag-name stream and an XML data set. The setup is
 * a header with the MemoryUesdReg, DataLogClearBit and DeviceSafeRemovelBit tags, then one
 * mode-specific record per group with that group's logged tags. Read and Write walk the same byte
 * order, and GetTotalBytes counts Write's bytes in advance. GetTotalBytes also replaces each
 * group's address arrays with zero-filled ones, so the AssignTag*AddressBytes calls must follow it
 * and come before Write. Per-tag array details live in one dictionary keyed "group_tag", which the
 * binary, XML and tag-name paths all share and which is re-keyed when tags are removed. For some
 * product identifiers the logger mode is translated between two mode lists on the way to and from
 * the binary stream.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;
using System.Text;

namespace ClassList
{
    public partial class DataLoggerExternal
    {
        /// <summary>
        /// Group count stored as the first byte of the binary layout. Write, GetTotalBytes and
        /// WriteXML loop up to this value rather than up to _dataLoggerGroups.Count, so the list
        /// must hold at least this many groups when they run.
        /// </summary>
        private byte _dataLoggerTotalGroups = 0;
        /// <summary>
        /// Logging type. When it is nonzero, Read, Write and GetTotalBytes add an 11-byte block
        /// after each group's tags: three spare bytes and an 8-byte file name.
        /// </summary>
        private byte _dataLoggingType = 0;
        /// <summary>
        /// Groups in stored order. A group's list index is the i in the "i_j" dictionary keys and
        /// in the per-group arrays below, so reordering this list without re-keying breaks those
        /// links.
        /// </summary>
        private List<LoggerGroup> _dataLoggerGroups = new List<LoggerGroup>();

        /// <summary>
        /// Number of print blocks that follow the groups in a Prizm stream. Only Read_Prizm sets
        /// it, and it uses each value as an index into _dataLoggerGroups, so it must not exceed the
        /// number of groups read just before.
        /// </summary>
        byte _noofLoggerGroups = 0;
        /// <summary>
        /// One frequency tag id shared by every DURATION group. SetFrequencyTagTagIdExternal and
        /// ReadXML may convert it from the older array-id scheme.
        /// </summary>
        private int _frequencyTag;
        /// <summary>
        /// Logging-bit tag id per group, indexed by group number. The constructor gives it 50
        /// slots, which caps the group index.
        /// </summary>
        private int[] _dataloggerLoggingBitTagId;
        /// <summary>
        /// Indirect address of each group's logging bit, one 6-byte row per group as [group, byte].
        /// Read and Read_Prizm fill the row of a bit-mode group, and Write emits it in the KEY_TASK
        /// branch.
        /// </summary>
        private byte[,] _dataloggerLoggingBitIndirectTagAdd;
        private byte[,] _dataLoggerLoggingBitDirectTagAdd;
        /// <summary>
        /// MemoryUesdReg tag id. Only WriteXML and ReadXML store it. The binary layout carries just
        /// its array info and its two 6-byte addresses.
        /// </summary>
        private int _dataloggermemoryUesdRegTagId;
        private byte[] _dataloggermemoryUesdRegIndirectTagAdd;
        private byte[] _dataLoggermemoryUesdRegDirectTagAdd;
        /// <summary>
        /// DataLogClearBit tag id; like the MemoryUesdReg id, only the XML path stores it.
        /// </summary>
        private int _dataloggerdataLogClearBitTagId;
        private byte[] _dataloggerdataLogClearBitIndirectTagAdd;
        private byte[] _dataLoggerdataLogClearBitDirectTagAdd;
        /// <summary>
        /// DeviceSafeRemovelBit tag id; only the XML path stores it.
        /// </summary>
        private int _dataloggerdeviceSafeRemovelBitTagId;
        private byte[] _dataloggerdeviceSafeRemovelBitIndirectTagAdd;
        private byte[] _dataLoggerdeviceSafeRemovelBitDirectTagAdd;
        /// <summary>
        /// Group-control bit tag id per group (50 slots). The second bit branch of Read and Write
        /// uses its addresses.
        /// </summary>
        private int[] _dataloggergroupControlBitTagId;
        private byte[,] _dataloggergroupControlBitIndirectTagAdd;
        private byte[,] _dataLoggergroupControlBitDirectTagAdd;
        /// <summary>
        /// Direct addresses of the 12 time tags, one 6-byte row each. Read_Prizm fills the rows
        /// from the stream, and SetTimeTagsDirectAddressBytes overwrites a row when its stored tag
        /// id matches.
        /// </summary>
        private byte[,] _dAddofTags = new byte[12, 6];
        /// <summary>
        /// Indirect addresses of the same 12 time tags, read by GetTimeTagsIndirectAddressbytes.
        /// </summary>
        private byte[,] _indAddofTags = new byte[12, 6];
        /// <summary>
        /// Printing duration, the last byte Read_Prizm reads.
        /// </summary>
        private byte _btPrintingDuration = 0;
        /// <summary>
        /// Tag id of each of the 12 time tags, an int despite the bt prefix.
        /// SetTimeTags*AddressBytes write only the row whose id here matches their argument.
        /// </summary>
        private int[] _btTimeTagsIndTagId = new int[12];
        /// <summary>
        /// Six bytes returned by GetFrequencyIndirectAddBytes. For a DURATION first group they
        /// mirror six of that group's frequency and start-time fields.
        /// </summary>
        private byte[] _btFrequencyTag = new byte[6];
#region Data Logger in XML var
        /// <summary>
        /// Built fresh by WriteXML and ReadXML on each call; WriteXML disposes it at the end.
        /// </summary>
        DataSet xmlDataLoggerDataSet;
        /// <summary>
        /// Callback that turns a tag id into its name. WriteLoggerTagNameInfo and
        /// GetLoggerTagNameTotalBytes raise it once per logged tag, so a handler must be attached
        /// before either runs.
        /// </summary>
        public delegate string GetTagName(int TagID);
        public event GetTagName _TagName;
#endregion

        /// <summary>
        /// Array-index details of each logged tag, keyed "group_tag" with zero-based numbers. For
        /// example, "2_0" is the first tag of the third group. Absent keys read as an empty
        /// TaskArrayIndex through GetArrayIndexData.
        /// </summary>
        private Dictionary<string, TaskArrayIndex> _tagListArrayInfoDictionary = new Dictionary<string, TaskArrayIndex>();
        /// <summary>
        /// Array info of the shared frequency tag. Every DURATION group read from a binary stream
        /// reads into this one object, so the last such group read wins.
        /// </summary>
        private TaskArrayIndex _taskArrayIndexFreqTag = new TaskArrayIndex();
        /// <summary>
        /// Array info of the MemoryUesdReg tag. The constructor creates it, and Read and ReadXML
        /// fill or replace it.
        /// </summary>
        private TaskArrayIndex _memoryUesdRegTagsIdArray;
        /// <summary>
        /// Array info of the DataLogClearBit tag, handled like the MemoryUesdReg one.
        /// </summary>
        private TaskArrayIndex _dataLogClearBitTagsIdArray;
        /// <summary>
        /// Array info of the DeviceSafeRemovelBit tag, handled like the MemoryUesdReg one.
        /// </summary>
        private TaskArrayIndex _deviceSafeRemovelBitTagsIdArray;
        /// <summary>
        /// Array info of each group's logging-bit tag, used in the KEY_TASK layout. The constructor
        /// fills all 50 slots so per-group reads and writes never meet null.
        /// </summary>
        private TaskArrayIndex[] _taskArrayIndexBitTag = new TaskArrayIndex[50];
        /// <summary>
        /// Array info of each group's group-control bit, used in the mode-4 / BITTASK layout. The
        /// constructor fills all 50 slots.
        /// </summary>
        private TaskArrayIndex[] _taskArrayIndexBitTaskTag = new TaskArrayIndex[50];
        /// <summary>
        /// To set or get DeviceSafeRemove Bit Tag TaskArrayIndex details 
        /// </summary>
        /// 
        public TaskArrayIndex DeviceSafeRemovelBitTagsIdArray
        {
            get { return _deviceSafeRemovelBitTagsIdArray; }
            set { _deviceSafeRemovelBitTagsIdArray = value; }
        }
        /// <summary>
        /// To get or set Datalog Clear BitTag TaskArrayIndex details 
        /// </summary>
        /// 
        public TaskArrayIndex DataLogClearBitTagsIdArray
        {
            get { return _dataLogClearBitTagsIdArray; }
            set { _dataLogClearBitTagsIdArray = value; }
        }
        /// <summary>
        /// To get or set MemoryUesdReg Tag TaskArrayIndex details 
        /// </summary>
        /// 
        public TaskArrayIndex MemoryUesdRegTagsIdArray
        {
            get { return _memoryUesdRegTagsIdArray; }
            set { _memoryUesdRegTagsIdArray = value; }
        }
        /// <summary>
        /// To get or set Bit Program Mode LoggingBit Task - TaskArrayIndex details 
        /// </summary>
        /// 
        public TaskArrayIndex[] TaskArrayIndexBitTaskTag
        {
            // Exposes the array object itself. Replacing it with a shorter array lowers the
            // highest group index that Read, Write and WriteXML can use.
            get { return _taskArrayIndexBitTaskTag; }
            set { _taskArrayIndexBitTaskTag = value; }
        }
        /// <summary>
        /// To get or set LoggingTagArrayIndex details 
        /// </summary>
        /// 
        public TaskArrayIndex[] TaskArrayIndexBitTag
        {
            get { return _taskArrayIndexBitTag; }
            set { _taskArrayIndexBitTag = value; }
        }

        /// <summary>
        /// To Get or Set the File Save Frequency Tag TaskArrayIndex Details
        /// </summary>
        public TaskArrayIndex TaskArrayIndexFreqTag
        {
            get { return _taskArrayIndexFreqTag; }
            set { _taskArrayIndexFreqTag = value; }
        }
        /// <summary>
        /// dataloggerLoggingBitTag constructor
        /// </summary>
        public DataLoggerExternal()
        {
            // The per-group bit arrays get 50 rows, the same as the TaskArrayIndex arrays. This
            // caps the group index every per-group accessor accepts.
            _dataloggerLoggingBitTagId = new int[50];
            _dataloggerLoggingBitIndirectTagAdd = new byte[50, 6];
            _dataLoggerLoggingBitDirectTagAdd = new byte[50, 6];
            // These three fields have no initializer, so these checks always create them here.
            // Read and ReadXML may replace them later.
            if (_memoryUesdRegTagsIdArray == null)
                _memoryUesdRegTagsIdArray = new TaskArrayIndex();
            if (_dataLogClearBitTagsIdArray == null)
                _dataLogClearBitTagsIdArray = new TaskArrayIndex();
            if (_deviceSafeRemovelBitTagsIdArray == null)
                _deviceSafeRemovelBitTagsIdArray = new TaskArrayIndex();
            // Fills every slot so that Write, GetTotalBytes and WriteXML can call methods on any
            // group's array info without a null check.
            for (int i = 0; i < TaskArrayIndexBitTag.Length; i++)
            {
                if (TaskArrayIndexBitTag[i] == null)
                    TaskArrayIndexBitTag[i] = new TaskArrayIndex();
            }
            for (int i = 0; i < TaskArrayIndexBitTaskTag.Length; i++)
            {
                if (TaskArrayIndexBitTaskTag[i] == null)
                    TaskArrayIndexBitTaskTag[i] = new TaskArrayIndex();
            }

            // The three special tags start with id 0 and all-zero 6-byte addresses. Write emits
            // these unchanged until a setter supplies real bytes.
            _dataloggermemoryUesdRegTagId = 0;
            _dataloggermemoryUesdRegIndirectTagAdd = new byte[6];
            _dataLoggermemoryUesdRegDirectTagAdd = new byte[6];
            _dataloggerdataLogClearBitTagId = 0;
            _dataloggerdataLogClearBitIndirectTagAdd = new byte[6];
            _dataLoggerdataLogClearBitDirectTagAdd = new byte[6];
            _dataloggerdeviceSafeRemovelBitTagId = 0;
            _dataloggerdeviceSafeRemovelBitIndirectTagAdd = new byte[6];
            _dataLoggerdeviceSafeRemovelBitDirectTagAdd = new byte[6];
            // Group-control arrays sized to 50 groups, like the logging-bit arrays above.
            _dataloggergroupControlBitTagId = new int[50];
            _dataloggergroupControlBitIndirectTagAdd = new byte[50, 6];
            _dataLoggergroupControlBitDirectTagAdd = new byte[50, 6];
        }

        /// <summary>
        /// Read the logger defenetion information from the opened project
        /// </summary>
        /// <param name="pFileStream">Opened file stream</param>
        public void Read(FileStream pFileStream)
        {
            // Stream position at the start of each group. The default branch rewinds to it and
            // re-reads the mode byte as the first field of its 14-byte record.
            long Ordinatemarker = 0;
            int noofbytes = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoExternal));
            byte[] Loggergrpsbyteinfo = new byte[noofbytes];
            // Reused 6-byte buffers for each logged tag's direct and indirect address.
            byte[] btDirectAddressoftags = new byte[6];
            byte[] indirectAddressoftags = new byte[6];
            byte[] btOneByte = new byte[1];
            // Header: group count, then logging type, then a spare byte that Write emits as 0. At
            // end of stream ReadByte gives -1, and Convert.ToByte throws on it, so a truncated
            // header fails here.
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggingType = Convert.ToByte(pFileStream.ReadByte());

            pFileStream.ReadByte();

            int i;
            btOneByte = null;
            // The three special-tag blocks follow in a fixed order: MemoryUesdReg,
            // DataLogClearBit, DeviceSafeRemovelBit. Each block is array info, 6 direct bytes, 6
            // indirect bytes and one spare byte, the order Write uses.
            if (MemoryUesdRegTagsIdArray == null)
                MemoryUesdRegTagsIdArray = new TaskArrayIndex();

            // Array info is consumed only for read version 128 or later. Older files have no such
            // bytes, so the next read starts directly on the direct address.
            ReadArrayIndexData(pFileStream, ref _memoryUesdRegTagsIdArray);
            btOneByte = new byte[6];
            // The direct address comes first and the indirect second, as in Write. Swapping them
            // would exchange the two addresses on reload.
            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataLoggermemoryUesdRegDirectTagAdd[j] = btOneByte[j];

            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataloggermemoryUesdRegIndirectTagAdd[j] = btOneByte[j];

            // Spare byte closing the MemoryUesdReg block.
            pFileStream.ReadByte();
            if (_dataLogClearBitTagsIdArray == null)
                _dataLogClearBitTagsIdArray = new TaskArrayIndex();

            // DataLogClearBit block, same shape: array info, direct, indirect, spare.
            ReadArrayIndexData(pFileStream, ref _dataLogClearBitTagsIdArray);
            btOneByte = null;
            btOneByte = new byte[6];
            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataLoggerdataLogClearBitDirectTagAdd[j] = btOneByte[j];

            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataloggerdataLogClearBitIndirectTagAdd[j] = btOneByte[j];

            // Spare byte closing the DataLogClearBit block.
            pFileStream.ReadByte();
            if (_deviceSafeRemovelBitTagsIdArray == null)
                _deviceSafeRemovelBitTagsIdArray = new TaskArrayIndex();

            // DeviceSafeRemovelBit block, same shape again.
            ReadArrayIndexData(pFileStream, ref _deviceSafeRemovelBitTagsIdArray);
            btOneByte = null;
            btOneByte = new byte[6];
            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataLoggerdeviceSafeRemovelBitDirectTagAdd[j] = btOneByte[j];

            pFileStream.Read(btOneByte, 0, btOneByte.Length);

            for (int j = 0; j < 6; j++)
                _dataloggerdeviceSafeRemovelBitIndirectTagAdd[j] = btOneByte[j];
            
            // Spare byte ending the special-tag section; the first group record starts right after
            // it.
            pFileStream.ReadByte();


            // Scratch copy of group info. Group info is copied out, changed and stored back
            // through the LoggerGroupInfo property whenever a field must change.
            CommonConstants.LoggerGroupInfoExternal Loggergrpinfo;
            Loggergrpinfo = new CommonConstants.LoggerGroupInfoExternal();

            // One record per group, as many as the header count says. New groups are appended to
            // whatever _dataLoggerGroups already holds.
            for (i = 0; i < _dataLoggerTotalGroups; i++)
            {
                LoggerGroup LoggerGrp = new LoggerGroup();
                Ordinatemarker = pFileStream.Position;

                btOneByte = null;
                btOneByte = new byte[1];
                // The first byte of a group is its mode. KEY_TASK and the value 4 select their own
                // layouts, and any other value falls back to the time-based layout.
                pFileStream.Read(btOneByte, 0, btOneByte.Length);
                CommonConstants.LoggerGroupInfoExternal LoggerGrpInfo;

                // The key-task layout: array-index data, 6 + 6 address bytes, Reserved3,
                // LoggingMode, two skipped bytes, DataType, the tag count and one spare byte. It
                // mirrors the KEY_TASK branch of Write.
                if (btOneByte[0] == (byte)LoggingMode.KEY_TASK)
                {
                    LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                    LoggerGrpInfo.LoggerMode = btOneByte[0];

                    btOneByte = null;
                    btOneByte = new byte[6];
                    // Group index i picks the slot of _taskArrayIndexBitTag that Write later emits
                    // for this group.
                    ReadArrayIndexData(pFileStream, ref _taskArrayIndexBitTag[i]);
                    
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    
                    for (int j = 0; j < 6; j++)
                        _dataLoggerLoggingBitDirectTagAdd[i, j] = btOneByte[j];
                    
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    
                    for (int j = 0; j < 6; j++)
                        _dataloggerLoggingBitIndirectTagAdd[i, j] = btOneByte[j];
                    
                    btOneByte = null;
                    btOneByte = new byte[1];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.Reserved3 = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggingMode = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.DataType = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    // LoggedTags sizes the tag loop below. LoggedTagsDataType is given the same
                    // count because GetLoggerGroupTagsDataType uses it as the length of the
                    // data-type list.
                    LoggerGrpInfo.LoggedTags = btOneByte[0];
                    LoggerGrpInfo.LoggedTagsDataType = btOneByte[0];
                    
                    LoggerGrp.LoggerGroupInfo = LoggerGrpInfo;

                    //MX SC /DH
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || 970 == CommonConstants.ProductIdentifier || 920 == CommonConstants.ProductIdentifier||1016 ==CommonConstants.ProductIdentifier)
                    {
                        // For the product identifiers tested here, the stored mode is an index
                        // into CommonConstants.ListofLogMod. ReadFL100Index turns it into the
                        // index of the same-named entry in ListofLogModFL100, which is the form
                        // kept in memory. The branch test above still used the stored value.
                        Loggergrpinfo = LoggerGrp.LoggerGroupInfo;
                        Loggergrpinfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGrp.LoggerGroupInfo.LoggerMode));
                        LoggerGrp.LoggerGroupInfo = Loggergrpinfo;
                    }

                    pFileStream.ReadByte();
                }
                else if (btOneByte[0] == 4)
                {
                    LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                    // Slot for this group's group-control array info, which the constructor has
                    // normally filled already.
                    if (_taskArrayIndexBitTaskTag[i] == null)
                        _taskArrayIndexBitTaskTag[i] = new TaskArrayIndex();

                    // As in the key-task branch, ReadArrayIndexData consumes nothing before read
                    // version 128.
                    ReadArrayIndexData(pFileStream, ref _taskArrayIndexBitTaskTag[i]);
                    // The mode byte read before the branch is still in btOneByte, so it is
                    // recorded only now, after the array info has been consumed.
                    LoggerGrpInfo.LoggerMode = btOneByte[0];

                    btOneByte = null;
                    btOneByte = new byte[6];
                    // Group-control bit addresses, 6 direct bytes then 6 indirect bytes, stored in
                    // row i.
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    
                    for (int j = 0; j < 6; j++)
                        _dataLoggergroupControlBitDirectTagAdd[i, j] = btOneByte[j];
                    
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    
                    for (int j = 0; j < 6; j++)
                        _dataloggergroupControlBitIndirectTagAdd[i, j] = btOneByte[j];
                    
                    btOneByte = null;
                    btOneByte = new byte[1];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    // Frequency hour, minute and second follow. This layout has no start or stop
                    // times.
                    LoggerGrpInfo.LoggerFrequencyHour = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerFrequencyMinute = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerFrequencySecond = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.DataType = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggedTags = btOneByte[0];
                    LoggerGrpInfo.LoggedTagsDataType = btOneByte[0];
                    // Reads and drops the spare byte that Write emits after LoggedTags.
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrp.LoggerGroupInfo = LoggerGrpInfo;

                    //MX SC /DH
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || 970 == CommonConstants.ProductIdentifier || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                    {
                        // Same mode translation as in the key-task branch.
                        Loggergrpinfo = LoggerGrp.LoggerGroupInfo;
                        Loggergrpinfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGrp.LoggerGroupInfo.LoggerMode));
                        LoggerGrp.LoggerGroupInfo = Loggergrpinfo;
                    }
                }
                else
                {
                    // Rewinds to the mode byte so the time-based layout is read from its first
                    // field. The byte consumed before the branch is read a second time.
                    pFileStream.Position = Ordinatemarker;
                    LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerMode = btOneByte[0];

                    // Only DURATION groups carry frequency-tag array info, placed right after the
                    // mode byte. Write tests the same byte, so both sides agree on whether it is
                    // present.
                    if (LoggerGrpInfo.LoggerMode == (byte)LoggingMode.DURATION)
                        ReadArrayIndexData(pFileStream, ref _taskArrayIndexFreqTag);

                    // Thirteen one-byte fields follow in Write's order: frequency h/m/s,
                    // Reserved1, start h/m/s, stop h/m/s, DataType, LoggedTags, Reserved3.
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerFrequencyHour = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerFrequencyMinute = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerFrequencySecond = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.Reserved1 = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStartTimeHour = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStartTimeMinute = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStartTimeSecond = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStopTimeHour = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStopTimeMinute = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggerStopTimeSecond = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.DataType = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.LoggedTags = btOneByte[0];
                    LoggerGrpInfo.LoggedTagsDataType = btOneByte[0];
                    pFileStream.Read(btOneByte, 0, btOneByte.Length);
                    LoggerGrpInfo.Reserved3 = btOneByte[0];
                    LoggerGrp.LoggerGroupInfo = LoggerGrpInfo;

                    //MX SC /DH
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || 970 == CommonConstants.ProductIdentifier || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                    {
                        // Same mode translation for the time-based layout.
                        Loggergrpinfo = LoggerGrp.LoggerGroupInfo;
                        Loggergrpinfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGrp.LoggerGroupInfo.LoggerMode));
                        LoggerGrp.LoggerGroupInfo = Loggergrpinfo;
                    }
                }
                // Loggergrpinfo now holds this group's final info, after any mode translation, and
                // is reused below for the file name.
                Loggergrpinfo = LoggerGrp.LoggerGroupInfo;
                // Address arrays sized to exactly LoggedTags rows. GetTotalBytes later replaces
                // them with zero-filled arrays sized to LoggerGroupTags.Count.
                LoggerGrp.LoggerGroupDirectTagAddress = new byte[(int)LoggerGrp.LoggerGroupInfo.LoggedTags, 6];
                LoggerGrp.LoggerGroupIndirectTagAddress = new byte[(int)LoggerGrp.LoggerGroupInfo.LoggedTags, 6];
                
                // Each logged tag has array info (read version 128 or later), 6 direct bytes, 6
                // indirect bytes and, from ProjectCurrentVersion 110, one data-type byte.
                for (int j = 0; j < LoggerGrp.LoggerGroupInfo.LoggedTags; j++)
                {
                    TaskArrayIndex taskArrayIndexTag1D = new TaskArrayIndex();

                    ReadArrayIndexData(pFileStream, ref taskArrayIndexTag1D);

                    // Keys the tag's array info as "group_tag". Dictionary.Add throws on a key
                    // already present, so the dictionary must not hold this group's keys from an
                    // earlier load.
                    _tagListArrayInfoDictionary.Add(i.ToString() + "_" + j.ToString(), taskArrayIndexTag1D);

                    pFileStream.Read(btDirectAddressoftags, 0, btDirectAddressoftags.Length);
                    
                    for (int m = 0; m < 6; m++)
                        LoggerGrp.LoggerGroupDirectTagAddress[j, m] = btDirectAddressoftags[m];
                    
                    pFileStream.Read(indirectAddressoftags, 0, indirectAddressoftags.Length);
                    
                    for (int m = 0; m < 6; m++)
                        LoggerGrp.LoggerGroupIndirectTagAddress[j, m] = indirectAddressoftags[m];

                    // This check reads ProjectCurrentVersion, not ProjectReadVersion. Older
                    // projects store no per-tag type byte, so each tag takes the group's DataType,
                    // which keeps LoggerGroupTagsDataType one entry per tag as Write expects.
                    if (CommonConstants.ProjectCurrentVersion >= 110)
                    {
                        pFileStream.Read(btOneByte, 0, btOneByte.Length);
                        LoggerGrp.LoggerGroupTagsDataType.Add(Convert.ToInt32(btOneByte[0]));
                    }
                    else
                    {
                        LoggerGrp.LoggerGroupTagsDataType.Add(LoggerGrp.LoggerGroupInfo.DataType);
                    }
                }
                // With a nonzero logging type, each group ends with three spare bytes and an
                // 8-byte file name.
                if (_dataLoggingType != 0)
                {
                    pFileStream.ReadByte();
                    pFileStream.ReadByte();
                    pFileStream.ReadByte();



                    byte[] btTemp = new byte[8];
                    string strfilename = "";
                    // Each of the 8 bytes is appended as a char to the name field of the group
                    // info built above. Zero padding written by Write therefore comes back as NUL
                    // characters: bytes for "LOG" read back as "LOG" plus five NULs.
                    for (int m = 0; m < btTemp.Length; m++)
                    {
                        btTemp[m] = Convert.ToByte(pFileStream.ReadByte());
                        Loggergrpinfo.LoggingFileName += (char)btTemp[m];
                    }

                    // Stores the info back so the name reaches the group.
                    LoggerGrp.LoggerGroupInfo = Loggergrpinfo;

                }
                // A group joins the list only after its tags and name are read. A failure part way
                // leaves the earlier groups in place.
                _dataLoggerGroups.Add(LoggerGrp);
            }
        }
        /// <summary>
        /// Read tag array indexer with in Data Logger (Binary reading)
        /// </summary>
        /// <param name="pFileStream"></param>
        /// <param name="taskArrayIndexTagA"></param>
        public void ReadArrayIndexData(FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
        {
            // Creates the target when it is null so callers can pass empty slots. The ref
            // parameter lets the new object reach the caller's field or array element.
            if (taskArrayIndexTagA == null)
                taskArrayIndexTagA = new TaskArrayIndex();
            // Files saved before read version 128 hold no array info, so nothing is consumed and
            // the target keeps its contents. This check keeps Read aligned with old files.
            if (CommonConstants.ProjectReadVersion >= 128)
                taskArrayIndexTagA.Read(pFileStream, ref taskArrayIndexTagA);
        }
        /// <summary>
        /// Read the logger defenetion information from the opened project for n2 prizm
        /// </summary>
        /// <param name="pFileStream">Opened file stream</param>
        public void Read_Prizm(FileStream pFileStream)
        {
            long Ordinatemarker = 0;
            int noofbytes = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoExternal));
            byte[] Loggergrpsbyteinfo = new byte[noofbytes];
            byte[] btDirectAddressoftags = new byte[6];
            byte[] indirectAddressoftags = new byte[6];
            int j;
            byte[] btinfo = new byte[1];
            // Prizm header: group count, then a spare byte. There is no logging-type byte and no
            // special-tag section.
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());

            pFileStream.ReadByte();

            CommonConstants.LoggerGroupInfoExternal Loggergrpinfo;
            Loggergrpinfo = new CommonConstants.LoggerGroupInfoExternal();
            // Groups are appended to _dataLoggerGroups; j is the group index, and i is the byte
            // index inside the loops.
            for (j = 0; j < _dataLoggerTotalGroups; j++)
            {
                LoggerGroup LoggerGrp = new LoggerGroup();
                Ordinatemarker = pFileStream.Position;

                // btinfo is one byte long on every pass, because the mode-5 branch shrinks it back
                // to one byte before leaving.
                pFileStream.Read(btinfo, 0, btinfo.Length);

                CommonConstants.LoggerGroupInfoExternal LoggerGrpInfo;

                // Mode 5 selects a bit layout without array info: 6 direct and 6 indirect
                // logging-bit bytes, then Reserved3, LoggingMode, two skipped bytes, DataType,
                // LoggedTags and one spare byte.
                if (btinfo[0] == 5)
                {
                    LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                    LoggerGrpInfo.LoggerMode = btinfo[0];

                    btinfo = null;
                    btinfo = new byte[6];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    
                    for (int i = 0; i < 6; i++)
                        _dataLoggerLoggingBitDirectTagAdd[j, i] = btinfo[i];
                    
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    
                    for (int i = 0; i < 6; i++)
                        _dataloggerLoggingBitIndirectTagAdd[j, i] = btinfo[i];
                    
                    btinfo = null;
                    btinfo = new byte[1];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.Reserved3 = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggingMode = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.DataType = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggedTags = btinfo[0];
                    pFileStream.ReadByte();
                    LoggerGrp.LoggerGroupInfo = LoggerGrpInfo;
                    //MX SC /DH
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier))
                    {
                        // Only the MX old-model check applies in this reader; the three identifier
                        // checks Read also makes are not tested here.
                        Loggergrpinfo = LoggerGrp.LoggerGroupInfo;
                        Loggergrpinfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGrp.LoggerGroupInfo.LoggerMode));
                        LoggerGrp.LoggerGroupInfo = Loggergrpinfo;
                    }
                }
                else
                {
                    // Rewinds to re-read the mode as the first of 14 one-byte fields. This layout
                    // has no frequency array info, even for DURATION groups.
                    pFileStream.Position = Ordinatemarker;
                    LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerMode = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerFrequencyHour = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerFrequencyMinute = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerFrequencySecond = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.Reserved1 = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStartTimeHour = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStartTimeMinute = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStartTimeSecond = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStopTimeHour = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStopTimeMinute = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggerStopTimeSecond = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.DataType = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.LoggedTags = btinfo[0];
                    pFileStream.Read(btinfo, 0, btinfo.Length);
                    LoggerGrpInfo.Reserved3 = btinfo[0];
                    LoggerGrp.LoggerGroupInfo = LoggerGrpInfo;
                }
                // Tags carry only their two addresses here: no array info and no data-type byte.
                // After this reader the dictionary gains no keys and LoggerGroupTagsDataType stays
                // empty.
                LoggerGrp.LoggerGroupDirectTagAddress = new byte[(int)LoggerGrp.LoggerGroupInfo.LoggedTags, 6];
                LoggerGrp.LoggerGroupIndirectTagAddress = new byte[(int)LoggerGrp.LoggerGroupInfo.LoggedTags, 6];
                for (int k = 0; k < LoggerGrp.LoggerGroupInfo.LoggedTags; k++)
                {
                    pFileStream.Read(btDirectAddressoftags, 0, btDirectAddressoftags.Length);
                    for (int i = 0; i < 6; i++)
                        LoggerGrp.LoggerGroupDirectTagAddress[k, i] = btDirectAddressoftags[i];
                    pFileStream.Read(indirectAddressoftags, 0, indirectAddressoftags.Length);
                    for (int i = 0; i < 6; i++)
                        LoggerGrp.LoggerGroupIndirectTagAddress[k, i] = indirectAddressoftags[i];
                }
                _dataLoggerGroups.Add(LoggerGrp);
            }
            // After the groups come the number of print blocks and a spare byte, then one print
            // block per group in group order.
            _noofLoggerGroups = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();
            for (int i = 0; i < _noofLoggerGroups; i++)
            {
                // Each block is read into the group at the same index, so the count must not
                // exceed the number of groups read above.
                _dataLoggerGroups[i].ReadPrintPropInfo_Prizm(pFileStream);
            }
            // Twelve time-tag rows follow, each 6 direct then 6 indirect bytes.
            for (int i = 0; i < 12; i++)
            {
                pFileStream.Read(btDirectAddressoftags, 0, btDirectAddressoftags.Length);
                for (int k = 0; k < 6; k++)
                    _dAddofTags[i, k] = btDirectAddressoftags[k];
                pFileStream.Read(indirectAddressoftags, 0, indirectAddressoftags.Length);
                for (int k = 0; k < 6; k++)
                    _indAddofTags[i, k] = indirectAddressoftags[k];
            }
            // The last byte is the printing duration.
            _btPrintingDuration = Convert.ToByte(pFileStream.ReadByte());
            long value = pFileStream.Position;
        }
        //MX SC/DH
        int WriteFL100Index(int index)
        {
            // Maps a mode from its ListofLogModFL100 index to the index of the entry with the same
            // text in ListofLogMod. For example, if FL100 entry 2 reads the same as main entry 5,
            // 2 becomes 5. When no main-list entry has that text, the index comes back unchanged.
            string sData = "";
            for (int i = 0; i < CommonConstants.ListofLogModFL100.Length; i++)
            {
                if (index == i)
                {
                    sData = CommonConstants.ListofLogModFL100[i].ToString();
                    break;
                }
            }
            for (int i = 0; i < CommonConstants.ListofLogMod.Length; i++)
            {
                if (sData == CommonConstants.ListofLogMod[i].ToString())
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// Reverse of WriteFL100Index: a ListofLogMod index becomes the index of the same-text
        /// ListofLogModFL100 entry, or comes back unchanged when nothing matches. Both loops take
        /// the first match, so a repeated text always maps to its first occurrence.
        /// </summary>
        int ReadFL100Index(int index)
        {
            string sData = "";
            for (int i = 0; i < CommonConstants.ListofLogMod.Length; i++)
            {
                if (index == i)
                {
                    sData = CommonConstants.ListofLogMod[i].ToString();
                    break;
                }
            }
            for (int i = 0; i < CommonConstants.ListofLogModFL100.Length; i++)
            {
                if (sData == CommonConstants.ListofLogModFL100[i].ToString())
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// Write project defined logger information into the logger file
        /// </summary>
        /// <param name="pFileStream">Opened file stream</param>
        public void Write(FileStream pFileStream)
        {
            CommonConstants.LoggerGroupInfoExternal Loggergrpinfo;
            Loggergrpinfo = new CommonConstants.LoggerGroupInfoExternal();
            byte[] Loggergrpsbyteinfo = new byte[Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoExternal))];
            // Header, matching Read: group count, logging type, then a spare 0.
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerTotalGroups));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggingType));
            pFileStream.WriteByte(0);

            // Special-tag blocks in Read's order: array info, 6 direct, 6 indirect, spare 0. Array
            // info is always written, while Read consumes it only for read version 128 or later.
            WriteArrayIndexData(pFileStream, MemoryUesdRegTagsIdArray);

            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggermemoryUesdRegDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggermemoryUesdRegIndirectTagAdd[i]);
            pFileStream.WriteByte(0);

            WriteArrayIndexData(pFileStream, DataLogClearBitTagsIdArray);
                       
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggerdataLogClearBitDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggerdataLogClearBitIndirectTagAdd[i]);
            pFileStream.WriteByte(0);

            WriteArrayIndexData(pFileStream, DeviceSafeRemovelBitTagsIdArray);

            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggerdeviceSafeRemovelBitDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggerdeviceSafeRemovelBitIndirectTagAdd[i]);

            pFileStream.WriteByte(0);
            
            // Loops up to the header count, so _dataLoggerGroups must hold at least that many
            // groups.
            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {                
                // The mode is converted in a copy, so the stored group keeps its in-memory mode and
                // a second Write converts from the same value. The mode comparisons below see the
                // converted value.
                Loggergrpinfo = _dataLoggerGroups[i].LoggerGroupInfo;
                // The MX old-model test reads ProductDataInfo.iProductID, while the three
                // identifier checks read ProductIdentifier.
                if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID) || 970 == CommonConstants.ProductIdentifier || 920 == CommonConstants.ProductIdentifier || 1016 == CommonConstants.ProductIdentifier)
                {
                    // Turns the in-memory ListofLogModFL100 index into the ListofLogMod index that
                    // Read expects. Read applies ReadFL100Index to undo it.
                    Loggergrpinfo.LoggerMode = Convert.ToByte(WriteFL100Index(_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode));
                }
                // The branch chosen here fixes the record shape that Read picks from the same
                // byte. Around the array info and addresses, KEY_TASK writes 8 bytes, BITTASK
                // writes 7, and the rest write 14, the counts GetTotalBytes uses.
                if (Loggergrpinfo.LoggerMode == (byte)LoggingMode.KEY_TASK)
                {
                    pFileStream.WriteByte(Loggergrpinfo.LoggerMode);

                    // The group index selects this group's logging-bit array info and addresses,
                    // and LogWriter gets a line showing the array info.
                    WriteArrayIndexData(pFileStream, _taskArrayIndexBitTag[i]);
                    LogWriter.WriteLog("Bit Information Group: " + i.ToString() + " Array info : " + _taskArrayIndexBitTag[i].ToString());
                    for (int j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataLoggerLoggingBitDirectTagAdd[i, j]);
                    
                    for (int j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataloggerLoggingBitIndirectTagAdd[i, j]);
                    
                    // These fields come from the stored group, not from the translated copy; only
                    // the mode byte is translated.
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved3);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggingMode);
                    // Two zero bytes that Read skips.
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);

                    pFileStream.WriteByte(0);//added for future use

                }
                else if (Loggergrpinfo.LoggerMode == (byte)LoggingMode.BITTASK)
                {
                    pFileStream.WriteByte(Loggergrpinfo.LoggerMode);

                    // Group-control array info and addresses of group i, in Read's order for this
                    // layout.
                    WriteArrayIndexData(pFileStream, _taskArrayIndexBitTaskTag[i]);
                    LogWriter.WriteLog("BitTask Group: " + i.ToString() + " Array info : " + _taskArrayIndexBitTaskTag[i].ToString());

                    for (int j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataLoggergroupControlBitDirectTagAdd[i, j]);
                    
                    for (int j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataloggergroupControlBitIndirectTagAdd[i, j]);

                    // Frequency h/m/s, DataType and LoggedTags, followed by a spare 0.
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);
                    pFileStream.WriteByte(0);//added for future use

                }
                else
                {
                    pFileStream.WriteByte(Loggergrpinfo.LoggerMode);

                    // Frequency array info sits between the mode and the frequency fields only for
                    // DURATION groups.
                    if (Loggergrpinfo.LoggerMode == (byte)LoggingMode.DURATION)
                    {
                        WriteArrayIndexData(pFileStream, TaskArrayIndexFreqTag);
                        LogWriter.WriteLog("Frequency tag info...: " + TaskArrayIndexFreqTag.ToString());
                    }

                    // The same 13 fields, in the order Read's default branch expects.
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved1);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved3);

                }// end of if
                // Loops LoggedTags times. LoggerGroupTagsDataType and both address arrays need at
                // least that many entries, or this throws part way through the stream.
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    // A tag with no dictionary entry gets a fresh TaskArrayIndex, so array info is
                    // still written for every tag.
                    TaskArrayIndex taskArrayIndexTag1D = GetArrayIndexData(i.ToString() + "_" + j.ToString());
                    LogWriter.WriteLog(i.ToString() + "_" + j.ToString() + taskArrayIndexTag1D.ToString());
                    WriteArrayIndexData(pFileStream, taskArrayIndexTag1D);

                    // One 6-byte buffer is reused, first for the direct row and then for the
                    // indirect row.
                    byte[] directaddressof6bytes = new byte[6];
                    for (int m = 0; m < directaddressof6bytes.Length; m++)
                        directaddressof6bytes[m] = _dataLoggerGroups[i].LoggerGroupDirectTagAddress[j, m];
                    pFileStream.Write(directaddressof6bytes, 0, directaddressof6bytes.Length);

                    for (int m = 0; m < directaddressof6bytes.Length; m++)
                        directaddressof6bytes[m] = _dataLoggerGroups[i].LoggerGroupIndirectTagAddress[j, m];
                    pFileStream.Write(directaddressof6bytes, 0, directaddressof6bytes.Length);

                    // Per-tag data type. Convert.ToByte throws for values over 255, and Read
                    // consumes this byte only from ProjectCurrentVersion 110.
                    pFileStream.WriteByte(Convert.ToByte (_dataLoggerGroups[i].LoggerGroupTagsDataType[j]));

                }
                // File-name block: three zero bytes, then exactly 8 bytes.
                if (_dataLoggingType != 0)
                {
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(0);
                    pFileStream.WriteByte(0);

                    byte[] btTemp = new byte[8];
                    // Names are cut to 8 chars, and shorter names are padded with zeros. Each char
                    // is cast to byte, keeping its low 8 bits, so "DATA" gives D, A, T, A, 0, 0,
                    // 0, 0. LoggingFileName must not be null here.
                    for (int m = 0; m < btTemp.Length; m++)
                    {
                        if (_dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName.Length - 1 >= m)
                            btTemp[m] = (byte)_dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName[m];
                    }
                    pFileStream.Write(btTemp,0,btTemp.Length);

                }//if logging file is enabled
            }

        }
        /// <summary>
        /// To get or set the selected array conditional tagID for the selected (LoggerGroupNo-1) and tag(TagIndex) per project based and preseve when opening the project
        /// </summary>
        /// <param name="key">Combination for the (LoggerGroupNo-1) and tag(TagIndex)</param>
        /// <returns></returns>
        public TaskArrayIndex GetArrayIndexData(string key)
        {
            // TryGetValue leaves TA null when the key is absent, and a new empty TaskArrayIndex is
            // returned instead. That object is not stored, so changes made to it are lost.
            TaskArrayIndex TA;
            _tagListArrayInfoDictionary.TryGetValue(key, out TA);

            if (TA == null)
                TA = new TaskArrayIndex();

            return TA;
        }
        /// <summary>
        /// Retrives the project current version actual file save byte size in Read/Write folder
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private int GetSizeOfDataLogTag(string key)
        {
            // Per-tag array-info size used by GetTotalBytes. It is 0 unless IEC ladder support and
            // array indexing for the product are both on. Otherwise it is 1 status byte, plus, for
            // an array tag, 6 + 1 and then 6 (FixedVariable) or 18: 1 for a plain tag, 14 for a
            // fixed array, 26 for other arrays.
            int size_ = 0;

            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                TaskArrayIndex TA = new TaskArrayIndex();
                //One byte to store Array status, True or False
                size_++;

                // An absent key counts as a plain tag, 1 byte. For GetTotalBytes to equal Write's
                // output, these counts must match what TaskArrayIndex.Write emits for the same
                // entry.
                if (_tagListArrayInfoDictionary.TryGetValue(key, out TA))
                {
                    if (TA.IsTagArray)
                    {
                        //Indirect Array Address
                        size_ += 6;
                        //One Byte to store Variable or Fixed Availablity
                        size_++;
                        if (TA.FixedVariable)
                        {
                            //Fixed Variable Indirect Address
                            size_ += 6;
                        }
                        else
                        {
                            //dynamic variable Indirect Address
                            size_ += 18;
                        }
                    }
                }
            }

            return size_;
        }

        /// <summary>
        /// Write tag array indexer with in Data Logger (Binary Writing)
        /// </summary>
        /// <param name="pFileStream"></param>
        /// <param name="taskArrayIndexTagA"></param>
        public void WriteArrayIndexData(FileStream pFileStream, TaskArrayIndex taskArrayIndexTagA)
        {
            // There is no version check here: array info is always written, and a null argument
            // throws.
            taskArrayIndexTagA.Write(pFileStream);
        }
        /// <summary>
        /// Get the datalogger frequency tag indirect address six bytes, based on the type
        /// --Load Time Started Presetvalue times in first group
        /// </summary>
        /// <returns>Indirect Address bytes of frequency tag in case of elapsed time large memory</returns>
        public byte[] GetFrequencyIndirectAddBytes()
        {
            // Needs at least one group. For a DURATION first group, the six bytes are rebuilt from
            // its frequency h/m/s, Reserved1 and start hour and minute, the fields
            // SetFrequencyTagsIndirectAddressBytes fills. Otherwise the last stored six bytes come
            // back, which are zeros until a setter runs.
            if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.DURATION)
            {
                _btFrequencyTag[0] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyHour;
                _btFrequencyTag[1] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyMinute;
                _btFrequencyTag[2] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencySecond;
                _btFrequencyTag[3] = _dataLoggerGroups[0].LoggerGroupInfo.Reserved1;
                _btFrequencyTag[4] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeHour;
                _btFrequencyTag[5] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeMinute;
            }
            // Returns the field itself, so a caller that writes into the result changes what later
            // calls return.
            return _btFrequencyTag;
        }

        /// <summary>
        /// Sets the datalogger frequency tag id to the global variable
        /// </summary>
        /// <param name="piTagid"></param>
        public void SetFrequencyTagTagIdExternal(int piTagid)
        {
            // Ids listed in _intOldArrayTagID use the older array scheme. For read versions before
            // 127, GetArrayInfoAndTagID fills _taskArrayIndexFreqTag and gives the base tag id, or
            // -1, which falls back to DefaultRegTagId. For an old id at version 127 or later,
            // _frequencyTag is left unchanged.
            if (CommonConstants._intOldArrayTagID.Contains(piTagid))
            {
                if (CommonConstants.ProjectReadVersion<127)
                {
                    int result = CommonConstants.GetArrayInfoAndTagID(piTagid, ref _taskArrayIndexFreqTag);

                    if (result == -1)
                        _frequencyTag = CommonConstants.DefaultRegTagId;
                    else
                        _frequencyTag = result;
                }
            }
            else
            {
                _frequencyTag = piTagid;
            }
        }
        /// <summary>
        /// Get the datalogger time tags indirect address six bytes, based on the type
        /// Load Time Started help each group
        /// </summary>
        /// <param name="piTagIndex">Time tag indexer</param>
        /// <returns>Array of 6 bytes</returns>
        public byte[] GetTimeTagsIndirectAddressbytes(int piTagIndex)
        {
            // Copies row piTagIndex (0 to 11) of the time-tag indirect addresses, so the caller
            // owns the result.
            byte[] btTag = new byte[6];

            for (int i = 0; i < 6; i++)
                btTag[i] = _indAddofTags[piTagIndex, i];
            return btTag;
        }
        /// <summary>
        /// Sets the datalogger time tags  id to the global variable
        /// Load Time Started help each group
        /// </summary>
        /// <param name="iCount">Time tag indexer</param>
        /// <param name="piTagid">Time Tag ID</param>
        public void SetTimeTagstagId(int iCount, int piTagid)
        {
            // Records the id that SetTimeTags*AddressBytes compare against; iCount must be 0 to
            // 11.
            _btTimeTagsIndTagId[iCount] = piTagid;
        }
        /// <summary>
        /// Get the datalogger print tags indirect address six bytes, based on the type
        /// </summary>
        /// <param name="pigIndex">One-Based datalogger group Number</param>
        /// <returns>Array of 6 -bytes</returns>
        public byte[] GetPrintTagsIndirectAddressbytes(int pigIndex,int pitagIndex)
        {
            // pigIndex is used directly as the list index. Each byte comes from that group's
            // printing-tag entry, which must have its 6-byte indirect array.
            byte[] p6byteAdd = new byte[6];
            for (int i = 0; i < 6; i++)
                p6byteAdd[i] = _dataLoggerGroups[pigIndex].GetListofPrintingTags(pitagIndex,i);
            return p6byteAdd;
        }
        /// <summary>
        /// Set the datalogger print tags indirect address six bytes, based on the type
        /// </summary>
        /// <param name="pigIndex">One-Based datalogger group Number</param>
        /// <param name="pitagIndex">tag Index</param>
        public void SetPrintTagsIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // Appends the id. Its position in PrintPropTags becomes the printing-tag index that
            // SetPrintTags*AddressBytes match on.
            _dataLoggerGroups[pigIndex].PrintPropTags.Add(piTagId);
        }
        /// <summary>
        /// Get the datalogger logger group tags indirect address six bytes, based on the type
        /// </summary>
        /// <param name="pigIndex">One-Based datalogger group Number</param>
        /// <param name="pitagIndex">tag Index</param>
        /// <returns>indirect address bytes of a particular datalogger group tag Index</returns>
        public byte[] GetIndirectAddressbytes(int pigIndex, int pitagIndex)
        {
            // pigIndex is used directly as the list index, and the row must exist in the group's
            // indirect address array.
            byte[] p6byteAdd = new byte[6];
            for (int i = 0; i < 6; i++)
                p6byteAdd[i] = _dataLoggerGroups[pigIndex].LoggerGroupIndirectTagAddress[pitagIndex, i];
            return p6byteAdd;
        }
        /// <summary>
        /// Set the logger group tags indirect address six bytes, based on the type
        /// </summary>
        /// <param name="pigIndex">One-Based datalogger group Number</param>
        /// <param name="piTagId">Tag Id of group tag</param>
        public void SetIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // Appends one tag id to the group. The key of the new tag uses the current tag count,
            // so group 2 holding 3 tags gives the key "2_3".
            if (CommonConstants._intOldArrayTagID.Contains(piTagId))
            {
                int i = _dataLoggerGroups[pigIndex].LoggerGroupTags.Count;
                // For an old-scheme id read before version 127, the array info replaces any entry
                // at that key, and the resolved base id (or DefaultRegTagId for -1) is appended.
                // For an old id at version 127 or later, nothing is appended.
                if (CommonConstants.ProjectReadVersion < 127)
                {
                    //variables in tag list
                    if (_tagListArrayInfoDictionary.ContainsKey(pigIndex.ToString() + "_" + (i).ToString()))
                        _tagListArrayInfoDictionary.Remove(pigIndex.ToString() + "_" + (i).ToString());
                    TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();

                    int result = CommonConstants.GetArrayInfoAndTagID(piTagId, ref taskArrayIndexTagTemp);

                    if (result == -1)
                        _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(CommonConstants.DefaultRegTagId);
                    else
                        _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(result);
                    _tagListArrayInfoDictionary.Add(pigIndex.ToString() + "_" + (i).ToString(), taskArrayIndexTagTemp);
                }
            }
            else
            {
                // A normal id is appended, and the dictionary is left as it is.
                _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(piTagId);
            }
        }
        /// <summary>
        /// returns logger group info structure list
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.LoggerGroupInfoExternal> GetLoggergrpsInfo()
        {
            // Returns copies of each group's info, in order. A single group with no logged tags
            // counts as no logger at all and yields an empty list.
            List<CommonConstants.LoggerGroupInfoExternal> Loggergrpsbasicinfo = new List<CommonConstants.LoggerGroupInfoExternal>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (_dataLoggerGroups.Count == 1 && _dataLoggerGroups[0].LoggerGroupInfo.LoggedTags == 0)
                    break;
                Loggergrpsbasicinfo.Add(_dataLoggerGroups[i].LoggerGroupInfo);
            }
            return Loggergrpsbasicinfo;
        }
        /// <summary>
        /// Gets the information whether logging is to HMI or to device or to both
        /// </summary>
        /// <returns></returns>
        public byte GetLoggingTypeInfo()
        {
            return _dataLoggingType;
        }
        /// <summary>
        /// returns the fullgroup currently existing count tags
        /// </summary>
        /// <param name="gGroupIndex">one based index (1..12)</param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTags(int gGroupIndex)
        {
            // gGroupIndex is used directly as the list index. The method returns the first
            // LoggedTags ids, so the tag list must hold at least that many.
            List<int> tagsList = new List<int>();
            for (int i = 0; i < _dataLoggerGroups[gGroupIndex].LoggerGroupInfo.LoggedTags; i++)
            {
                tagsList.Add(_dataLoggerGroups[gGroupIndex].LoggerGroupTags[i]);
            }
            return tagsList;

        }
        /// <summary>
        /// returns the selected array conditional tagID for the selected (LoggerGroupNo-1) and tag(TagIndex) per project based
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, TaskArrayIndex> GetLoggerGroupTagsArrayInfo()
        {
            return _tagListArrayInfoDictionary;
        }

        /// <summary>
        /// returns the fullgroup currently existing count tags Data Type
        /// </summary>
        /// <param name="gGroupIndex">one based index (1..12)</param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsDataType(int gGroupIndex)
        {
            // The length comes from LoggedTagsDataType, which Read, ReadXML and the product
            // conversion set to the LoggedTags count. The data-type list must hold that many
            // entries.
            List<int> tagsList = new List<int>();

            for (int i = 0; i < _dataLoggerGroups[gGroupIndex].LoggerGroupInfo.LoggedTagsDataType; i++)
            {
                tagsList.Add(_dataLoggerGroups[gGroupIndex].LoggerGroupTagsDataType[i]);
            }
            return tagsList;

        }
        /// <summary>
        /// sets the logger type (to HMI, to device, or to both)
        /// </summary>
        /// <param name="LoggingType">1-to HMI 0-to device 2- to both</param>
        public void SetDataloggerLoggingTypeInfo(byte LoggingType)
        {
            _dataLoggingType = LoggingType;
        }
        /// <summary>
        /// get the logger group basic information
        /// </summary>
        /// <param name="LoggerGroupinfo">List of logger group basic information(no logger group tag id is available)</param>
        public void SetLoggerGrpsInfo(List<CommonConstants.LoggerGroupInfoExternal>LoggerGroupinfo)
        {
            // The group count must fit in a byte; Convert.ToByte throws above 255.
            _dataLoggerTotalGroups = Convert.ToByte(LoggerGroupinfo.Count);
            for (int i = 0; i < LoggerGroupinfo.Count; i++)
            {
                // Existing groups keep their tags, addresses and print settings, and only their
                // info is replaced. Groups not yet present are added empty.
                if (i >= _dataLoggerGroups.Count)
                {
                    LoggerGroup st = new LoggerGroup();
                    _dataLoggerGroups.Add(st);
                }
                _dataLoggerGroups[i].LoggerGroupInfo = LoggerGroupinfo[i];
            }
            //added to remove the successive columns while changing the number groups
            if (_dataLoggerGroups.Count > LoggerGroupinfo.Count)
            {
                // Drops groups from the end until the counts match. For example, 5 groups and 3
                // infos remove the fourth and fifth groups.
                int remainingItem = _dataLoggerGroups.Count - LoggerGroupinfo.Count;
                for (int i = 0; i < remainingItem; i++)
                {
                    LoggerGroup lst = new LoggerGroup();
                    lst = _dataLoggerGroups[_dataLoggerGroups.Count - 1];
                    _dataLoggerGroups.Remove(lst);
                }
            }
        }
        /// <summary>
        /// sets the logger group with tag IDs
        /// </summary>
        /// <param name="piGroupTagId">group wise tag list</param>
        public void SetTagList(int[,] piGroupTagId)
        {
            byte[] byteaddress = new byte[6];

            // Rebuilds each group's tag list from row i of the matrix, columns 0 to LoggedTags -
            // 1. Set the group info first, and make the matrix at least that large in both
            // directions.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                _dataLoggerGroups[i].LoggerGroupTags.Clear();
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    _dataLoggerGroups[i].LoggerGroupTags.Add(piGroupTagId[i, j]);
                }
            }
        }
        /// <summary>
        /// sets the logger group with tag IDs and their Dict TaskArrayIndex infomation
        /// </summary>
        /// <param name="piGroupTagId">group wise tag list</param>
        public void SetTagList(int[,] piGroupTagId, Dictionary<string, TaskArrayIndex> myDict)
        {
            // Keeps the caller's dictionary object itself, so later changes made through either
            // reference are seen by both.
            _tagListArrayInfoDictionary = myDict;
            byte[] byteaddress = new byte[6];

            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                _dataLoggerGroups[i].LoggerGroupTags.Clear();
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    _dataLoggerGroups[i].LoggerGroupTags.Add(piGroupTagId[i, j]);
                }
            }
        }
        /// <summary>
        /// sets the logger group with tag IDs Data Type
        /// </summary>
        /// <param name="piGroupTagId">group wise tag list</param>
        public void SetTagListDataType(int[,] piGroupTagId)
        {
            byte[] byteaddress = new byte[6];

            // Rebuilds each group's data-type list from row i, sized by LoggedTags like
            // SetTagList.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                _dataLoggerGroups[i].LoggerGroupTagsDataType.Clear();
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    _dataLoggerGroups[i].LoggerGroupTagsDataType.Add(piGroupTagId[i, j]);
                }
            }
        }
        /// <summary>
        /// returns a single list of all tag ids in dataloggers
        /// </summary>
        /// <returns></returns>
        public List<int> GetLoggerTagIdList()
        {
            // Collects each id once, in first-seen order across groups. List.Contains makes this
            // quadratic in the number of ids.
            List<int> loggerTagIds = new List<int>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {
                    if (!loggerTagIds.Contains(_dataLoggerGroups[i].LoggerGroupTags[j]))
                        loggerTagIds.Add(_dataLoggerGroups[i].LoggerGroupTags[j]);
                }
            }
            return loggerTagIds;
        }
        /// <summary>
        /// sets the logger group tags indirect address
        /// </summary>
        /// <param name="piTagId">tag id for which the indirect address to be set</param>
        /// <param name="pbtTagBytes">6 byte indirect address for the tag id</param>
        public void AssignTagIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Writes the six bytes into every row whose tag matches, in every group, so a tag
            // logged twice gets the same address in both places. The row is the tag's position in
            // LoggerGroupTags, so the address array needs that many rows, as GetTotalBytes
            // provides.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {
                    if (_dataLoggerGroups[i].LoggerGroupTags[j] == piTagId)
                    {
                        int k = 0;
                        while (k < 6)
                        {
                            _dataLoggerGroups[i].LoggerGroupIndirectTagAddress[j, k] = pbtTagBytes[k];
                            k++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// sets the logger group tags direct address
        /// </summary>
        /// <param name="piTagId">tag id for which the direct address to be set</param>
        /// <param name="pbtTagBytes">6 byte direct address for the tag id</param>
        public void AssignTagDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Direct-address twin of AssignTagIndirectAddressBytes, with the same row rule;
            // pbtTagBytes needs 6 bytes.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {
                    if (_dataLoggerGroups[i].LoggerGroupTags[j] == piTagId)
                    {
                        int k = 0;
                        while (k < 6)
                        {
                            _dataLoggerGroups[i].LoggerGroupDirectTagAddress[j, k] = pbtTagBytes[k];
                            k++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// gets the total byte size of the datalogger information
        /// </summary>
        /// <returns></returns>
        public int GetTotalBytes()
        {
            byte[] Loggergrpsbyteinfo = new byte[Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoExternal))];
            int sizeofdataloggers = 0;
            // 42 is the fixed header that Write emits: 3 header bytes plus three special-tag
            // blocks of 6 + 6 + 1 bytes (3 + 3 × 13 = 42). The three array-info sizes are added
            // next.
            sizeofdataloggers += 42;

            sizeofdataloggers += DeviceSafeRemovelBitTagsIdArray.GetArrayByteSize();
            sizeofdataloggers += DataLogClearBitTagsIdArray.GetArrayByteSize();
            sizeofdataloggers += MemoryUesdRegTagsIdArray.GetArrayByteSize();

            // One count per group, following Write's three branches.
            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {
                if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.KEY_TASK)
                {
                    sizeofdataloggers += GetArrayBitTagSize(i);
                    // 8 is the mode byte plus Reserved3, LoggingMode, two zeros, DataType,
                    // LoggedTags and the spare byte. The two 6s are the logging-bit addresses.
                    sizeofdataloggers += 8;
                    sizeofdataloggers += 6;
                    sizeofdataloggers += 6;
                }
                else if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.BITTASK)
                {
                    sizeofdataloggers += GetArrayBitTaskTagSize(i);
                    // 7 is the mode byte plus frequency h/m/s, DataType, LoggedTags and the spare
                    // byte. The 6s are the group-control addresses.
                    sizeofdataloggers += 7;
                    sizeofdataloggers += 6;
                    sizeofdataloggers += 6;
                }
                else
                {
                    Loggergrpsbyteinfo = CommonConstants.RawSerialize(_dataLoggerGroups[i].LoggerGroupInfo);
                    if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.DURATION)
                        sizeofdataloggers += GetArrayFrequencyTagSize();
                    // 14 is the mode byte plus the 13 one-byte fields; DURATION adds the frequency
                    // array-info size in front.
                    sizeofdataloggers += 14;
                }
                // Each tag adds its array-info size, 12 address bytes and the data-type byte. With
                // IEC array support off, a group of 3 tags adds 3 × 13 = 39.
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    sizeofdataloggers += GetSizeOfDataLogTag(i.ToString() + "_" + j.ToString());
                    byte[] Indirecttagaddress = new byte[6];
                    byte[] Directtagaddress = new byte[6];
                    sizeofdataloggers += Indirecttagaddress.Length;
                    sizeofdataloggers += Directtagaddress.Length;
                    sizeofdataloggers += 1;//To store tag data type
                }
                // A nonzero logging type adds 3 spare bytes + 8 name bytes = 11 per group.
                if (_dataLoggingType != 0)
                {
                    sizeofdataloggers++;
                    sizeofdataloggers++;
                    sizeofdataloggers++;
                    for (int j = 0; j < 8; j++)
                    {
                        sizeofdataloggers += 1;

                    }
                }
            }
            // Side effect: each group's address arrays are replaced by zero-filled ones sized to
            // its LoggerGroupTags count, discarding addresses loaded by Read. The
            // AssignTag*AddressBytes calls must run after this and before Write.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                _dataLoggerGroups[i].LoggerGroupIndirectTagAddress = new byte[_dataLoggerGroups[i].LoggerGroupTags.Count, 6];
                _dataLoggerGroups[i].LoggerGroupDirectTagAddress = new byte[_dataLoggerGroups[i].LoggerGroupTags.Count, 6];
            }
            // Example with array support off and logging type 0: one time-based, non-DURATION
            // group with 2 tags totals 42 + 14 + 2 × 13 = 82, plus the three special-tag array
            // sizes.
            return sizeofdataloggers;
        }
        /// <summary>
        /// returns the printing information from the datalogger groups
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.PrintPropertiesInfo> GetPrintPropertiesInformation()
        {
            // One entry per group in list order, built by LoggerGroup.GetPrintPropertiesInfo.
            List<CommonConstants.PrintPropertiesInfo> PrintPropertiesInfo = new List<CommonConstants.PrintPropertiesInfo>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                PrintPropertiesInfo.Add(_dataLoggerGroups[i].GetPrintPropertiesInfo());

            }
            return PrintPropertiesInfo;
        }

        /// <summary>
        /// Gets the printing tags information from the particular datalogger group printing information
        /// </summary>
        /// <param name="GroupIndex">OnBased Logger group index</param>
        /// <returns></returns>
        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformation(int GroupIndex)
        {
            // GroupIndex is used directly as the list index.
            return _dataLoggerGroups[GroupIndex].GetPrintingTagsInfo();
        }
        /// <summary>
        /// get the printing information from configuration
        /// </summary>
        /// <param name="PrintPropInfo">printing information</param>
        public void SetPrintPropertiesInformation(List<CommonConstants.PrintPropertiesInfo> PrintPropInfo)
        {
            // Applies entries by position. Extra entries are ignored, and groups without an entry
            // keep their settings.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (i < PrintPropInfo.Count)
                    _dataLoggerGroups[i].SetPrintPropertiesInfo(PrintPropInfo[i]);
            }
        }

        /// <summary>
        /// Sets the printing tags information to the particular group at gIndex
        /// </summary>
        /// <param name="gIndex">One based Group Index</param>
        /// <param name="PrintTagsInfo">Printing Tags Informations of particular group gIndex</param>
        public void SetPrintTagsInformation(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            // Adds empty groups until index gIndex exists; for example, gIndex 4 with 2 groups
            // adds 3. The header group count is not changed.
            while (_dataLoggerGroups.Count <= gIndex)
            {
                LoggerGroup Lgr = new LoggerGroup();
                _dataLoggerGroups.Add(Lgr);
            }
            _dataLoggerGroups[gIndex].SetPrintTagsInfo(PrintTagsInfo);
        }
        /// <summary>
        /// sets the logger group "time tags" direct address
        /// </summary>
        /// <param name="piTagId">tag id for which the direct address to be set</param>
        /// <param name="pbtTagBytes">6 byte direct address for the tag id</param>
        /// /// <param name="iCount">Time tags indexer</param>
        public void SetTimeTagsDirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Writes only when the id stored by SetTimeTagstagId at iCount matches, so callers can
            // offer bytes for any tag. pbtTagBytes needs 6 bytes.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                int k = 0;
                while (k < 6)
                {
                    _dAddofTags[iCount, k] = pbtTagBytes[k];
                    k++;
                }
            }
        }
        /// <summary>
        /// sets the logger group "time tags" indirect address
        /// </summary>
        /// <param name="piTagId">tag id for which the indirect address to be set</param>
        /// <param name="pbtTagBytes">6 byte indirect address for the tag id</param>
        /// <param name="iCount">Time tags indexer</param>
        public void SetTimeTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Indirect twin of SetTimeTagsDirectAddressBytes, with the same id match.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                int k = 0;
                while (k < 6)
                {
                    _indAddofTags[iCount,k] = pbtTagBytes[k];
                    k++;
                }
            }
        }
        /// <summary>
        /// Sets the printing tags direct address bytes to all datalogger groups in the project, based on the tag id
        /// </summary>
        /// <param name="piTagId">Tag Id for which the direct address bytes to be set</param>
        /// <param name="pbtTagBytes">6 bytes of direct address bytes</param>
        public void SetPrintTagsDirectAddressBytes(int piTagId,byte [] pbtTagBytes)
        {
            // Every printing-tag position whose PrintPropTags id matches gets the bytes, in every
            // group. The position j also indexes the group's printing-tag list, so both lists must
            // line up.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                for (int j = 0; j < _dataLoggerGroups[i].PrintPropTags.Count; j++)
                {
                    if (_dataLoggerGroups[i].PrintPropTags[j] == piTagId)
                    {
                        _dataLoggerGroups[i].SetDirectAddofPrintingTags(j, pbtTagBytes);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the printing tags indirect address bytes to all datalogger groups in the project, based on the tag id
        /// </summary>
        /// <param name="piTagId">Tag Id for which the indirect address bytes to be set</param>
        /// <param name="pbtTagBytes">6 bytes of direct address bytes</param>
        public void SetPrintTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Indirect twin of SetPrintTagsDirectAddressBytes, with the same position rule.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                for (int j = 0; j < _dataLoggerGroups[i].PrintPropTags.Count; j++)
                {
                    if (_dataLoggerGroups[i].PrintPropTags[j] == piTagId)
                    {
                        _dataLoggerGroups[i].SetIndirectAddofPrintingTags(j,pbtTagBytes);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the Indirect address bytes of tag id that determines the number of printing lines of the printer for each page
        /// </summary>
        /// <param name="piGroupIndex">One based groupindex(max of 12 groups</param>
        /// <param name="pbtTagBytes">Indirect addres of tagid that determines the .. of printing lines for each page</param>
        public void SetIndirectAdderessOfTagPageLines(int piGroupIndex,byte[] pbtTagBytes)
        {
            // Passes the array to the group, which keeps the reference it is given.
            _dataLoggerGroups[piGroupIndex].SetIndirectAdderessOfTagPageLines(pbtTagBytes);
        }
        /// <summary>
        /// Sets the Direct address bytes of tag id that determines the number of printing lines of the printer for each page
        /// </summary>
        /// <param name="piGroupIndex">One based groupindex(max of 12 groups</param>
        /// <param name="pbtTagBytes">Indirect addres bytes of TagId that determines the number of printing lines for each page</param>
        public void SetDirectAdderessOfTagPageLines(int piGroupIndex, byte[] pbtTagBytes)
        {
            _dataLoggerGroups[piGroupIndex].SetDirectAdderessOfTagPageLines(pbtTagBytes);
        }
        /// <summary>
        /// Returns the tagid determins number of printing lines, if the printing is used in any of the printing group
        /// </summary>
        /// <param name="piGroupIndex">One Based Datalogger group</param>
        /// <returns>tag id which determines the number of printing lines</returns>
        public int GetTagIdForTagPageLines(int piGroupIndex)
        {
            // Returns -1 unless the group prints (status 1) and takes its page lines from a tag
            // (type 1).
            int TagId = -1;
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == 1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    TagId = _dataLoggerGroups[piGroupIndex].TagPageLinesTagID;
            }
            return TagId;
        }
        //CHaging existing tag indexer to new format
        public void SetFrequencyTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            // Sets the three variable-index indirect addresses of the frequency tag's array info.
            // The two- and one-argument overloads set fewer and leave the rest as they were.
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

        /// <summary>
        /// Same pattern for the MemoryUesdReg tag's array info.
        /// </summary>
        public void SetMemoryUesdRegTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            _memoryUesdRegTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _memoryUesdRegTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
            _memoryUesdRegTagsIdArray.VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetMemoryUesdRegTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2)
        {
            _memoryUesdRegTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _memoryUesdRegTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
        }
        public void SetMemoryUesdRegTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1)
        {
            _memoryUesdRegTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
        }

        /// <summary>
        /// Same pattern for the DeviceSafeRemovelBit tag's array info.
        /// </summary>
        public void SetdeviceSafeRemoveTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            _deviceSafeRemovelBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _deviceSafeRemovelBitTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
            _deviceSafeRemovelBitTagsIdArray.VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetdeviceSafeRemoveTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2)
        {
            _deviceSafeRemovelBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _deviceSafeRemovelBitTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
        }
        public void SetdeviceSafeRemoveTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1)
        {
            _deviceSafeRemovelBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
        }

        /// <summary>
        /// Same pattern for the DataLogClearBit tag's array info.
        /// </summary>
        public void SetdataLogClearBitTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            _dataLogClearBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _dataLogClearBitTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
            _dataLogClearBitTagsIdArray.VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetdataLogClearBitTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1, byte[] pbtTagBytes2)
        {
            _dataLogClearBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
            _dataLogClearBitTagsIdArray.VariableTag2DIndeirectAddress = pbtTagBytes2;
        }
        public void SetdataLogClearBitTagsIndirectAddressBytesForArray(byte[] pbtTagBytes1)
        {
            _dataLogClearBitTagsIdArray.VariableTag1DIndeirectAddress = pbtTagBytes1;
        }
        /// <summary>
        /// Get the overall Fixed and Dynamic variable indirect address bytes of the Logging Tag
        /// </summary>
        /// <param name="grpIndex"></param>
        /// <returns></returns>
        private int GetArrayBitTagSize(int grpIndex)
        {
            // Size of a group's logging-bit array info, counted in GetTotalBytes for KEY_TASK
            // groups.
            return _taskArrayIndexBitTag[grpIndex].GetArrayByteSize();
        }
        private int GetArrayBitTaskTagSize(int grpIndex)
        {
            // Size of a group's group-control array info, counted for BITTASK groups.
            return _taskArrayIndexBitTaskTag[grpIndex].GetArrayByteSize();
        }
        private int GetArrayFrequencyTagSize()
        {
            // Size of the frequency array info, counted for DURATION groups.
            return TaskArrayIndexFreqTag.GetArrayByteSize();
        }
        public void SetLoggingBitInDirectTagAddressForArray(int piGroupNo, byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            // piGroupNo indexes the 50-slot array directly.
            TaskArrayIndexBitTag[piGroupNo].VariableTag1DIndeirectAddress = pbtTagBytes1;
            TaskArrayIndexBitTag[piGroupNo].VariableTag2DIndeirectAddress = pbtTagBytes2;
            TaskArrayIndexBitTag[piGroupNo].VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        public void SetLoggingBitTaskInDirectTagAddressForArray(int piGroupNo, byte[] pbtTagBytes1, byte[] pbtTagBytes2, byte[] pbtTagBytes3)
        {
            TaskArrayIndexBitTaskTag[piGroupNo].VariableTag1DIndeirectAddress = pbtTagBytes1;
            TaskArrayIndexBitTaskTag[piGroupNo].VariableTag2DIndeirectAddress = pbtTagBytes2;
            TaskArrayIndexBitTaskTag[piGroupNo].VariableTag3DIndeirectAddress = pbtTagBytes3;
        }
        /// <summary>
        /// Updates the frequency address to the datalogger structure
        /// </summary>
        /// <param name="pbtTagBytes">Frequency tag indirect add bytes</param>
        public void SetFrequencyTagsIndirectAddressBytes(byte[] pbtTagBytes)
        {
            // Keeps the caller's array as _btFrequencyTag. For a DURATION first group on a non-PLC
            // product, the six bytes also go into that group's frequency h/m/s, Reserved1 and
            // start hour and minute, which Write then emits in the time-based record. pbtTagBytes
            // then needs at least 6 bytes.
            _btFrequencyTag = pbtTagBytes;
            if (_dataLoggerGroups.Count > 0)
            {
                if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.DURATION && !CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    CommonConstants.LoggerGroupInfoExternal LoggerGrpInfo;
                    // Group 0's info is copied, so its other fields are kept.
                    LoggerGrpInfo = _dataLoggerGroups[0].LoggerGroupInfo;

                    LoggerGrpInfo.LoggerFrequencyHour = _btFrequencyTag[0];
                    LoggerGrpInfo.LoggerFrequencyMinute = _btFrequencyTag[1];
                    LoggerGrpInfo.LoggerFrequencySecond = _btFrequencyTag[2];
                    LoggerGrpInfo.Reserved1 = _btFrequencyTag[3];
                    LoggerGrpInfo.LoggerStartTimeHour = _btFrequencyTag[4];
                    LoggerGrpInfo.LoggerStartTimeMinute = _btFrequencyTag[5];
                    LoggerGrpInfo.DataType = _dataLoggerGroups[0].LoggerGroupInfo.DataType;
                    LoggerGrpInfo.LoggedTags = _dataLoggerGroups[0].LoggerGroupInfo.LoggedTags;
                    LoggerGrpInfo.LoggedTagsDataType = _dataLoggerGroups[0].LoggerGroupInfo.LoggedTagsDataType;//not used in older products
                    LoggerGrpInfo.LoggingFileName = _dataLoggerGroups[0].LoggerGroupInfo.LoggingFileName;
                    _dataLoggerGroups[0].LoggerGroupInfo = LoggerGrpInfo;
                }
            }
        }
        /// <summary>
        /// returns a 1based array of group ids   in which the Tag is used (scan and logging)
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetTagUsageGroupNos(int piTagId)
        {
            // Stops at the first group that uses the tag, as a logged tag or as its page-lines
            // tag, so the list holds at most one one-based number.
            List<int> usedGroups = new List<int>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (_dataLoggerGroups[i].IsTagUsed(piTagId))
                {
                    usedGroups.Add(i + 1);
                    break;
                }
            }
            return usedGroups;
        }
        /// <summary>
        /// returns a 1based array of group ids which has the frequenct tag pioTagId
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetFrequencyTagUsageGroupNos(int piTagId)
        {
            // One frequency tag serves all groups, so the result is the one-based number of the
            // first DURATION group when the id matches, and empty otherwise.
            List<int> usedGroups = new List<int>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == Convert.ToByte((int)LoggingMode.DURATION))
                {
                   if (FrequencyTags == piTagId)
                    {
                        usedGroups.Add(i + 1);
                        break;
                    }
                }
            }
            return usedGroups;
        }
        /// <summary>
        /// returns a 1based array of group ids which has the Logging Bit tag pioTagId
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetLoggingBitTagUsageGroupNos(int piTagId)
        {
            // Lists every matching group. Non-PLC products look at KEY_TASK groups and PLC
            // products at BITTASK groups, both against LoggingBitTags; groups 0 and 3 matching
            // give [1, 4].
            List<int> usedGroups = new List<int>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == Convert.ToByte((int)LoggingMode.KEY_TASK))
                    {
                        if (LoggingBitTags[i] == piTagId)
                        {
                            usedGroups.Add(i + 1);
                        }
                    }
                }
                else
                {
                    if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == Convert.ToByte((int)LoggingMode.BITTASK))
                    {
                        if (LoggingBitTags[i] == piTagId)
                        {
                            usedGroups.Add(i + 1);
                        }
                    }
                }
            }
            return usedGroups;
        }
        /// <summary>
        /// returns a 1based array of group ids which has the group control tag pioTagId
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<int> GetGroupControlBitTagUsageGroupNos(int piTagId)
        {
            // Lists every matching group. Non-PLC products test BITTASK groups and PLC products
            // test LOG_DURATION_BITTASK groups against GroupControlBitTag.
            List<int> usedGroups = new List<int>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == Convert.ToByte((int)LoggingMode.BITTASK))
                    {
                        if (GroupControlBitTag[i] == piTagId)
                        {
                            usedGroups.Add(i + 1);
                        }
                    }
                }
                else
                {
                    if (_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode == Convert.ToByte((int)LoggingMode.LOG_DURATION_BITTASK))
                    {
                        if (GroupControlBitTag[i] == piTagId)
                        {
                            usedGroups.Add(i + 1);
                        }
                    }
                }
            }
            return usedGroups;
        }
        /// <summary>
        /// returns true if the used tag is used in MemoryUesdReg
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool GetMemoryUsedRegTagUsage(int piTagId)
        {
            // Compares only the stored id; the tag's array info is not considered.
            if (MemoryUesdRegTag == piTagId)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// returns true if the used tag is used in DataLogClearBitTag
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool GetDataLogClearBitTagUsage(int piTagId)
        {
            // Compares only the stored id.
            if (DataLogClearBitTag == piTagId)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// returns true if the used tag is used in DeviceSafeRemovelBitTag
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool GetDeviceSafeRemovelBitTagUsage(int piTagId)
        {
            // Compares only the stored id.
            if (DeviceSafeRemovelBitTag == piTagId)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// returns true if the tag id is used in printing tags
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool IsUsedInTimeTags(int piTagId)
        {
            // Time tags count as used only while at least one group has printing tags, by the
            // PrintTagsCount rule.
            if (_dataLoggerGroups.Count > 0)
            {
                if (IsPrintingTagsPresent())
                {
                    for (int i = 0; i < TimeTagsTagId.Length; i++)
                    {
                        if (TimeTagsTagId[i] == piTagId)
                            return true;

                    }
                    
                }
            }
            return false;
        }
        /// <summary>
        /// returns true if the tag is used in any of the logger group tags
        /// </summary>
        /// <param name="piTagid"></param>
        /// <returns>true/false</returns>
        public bool IsTagUsedInDatalogger(int piTagid)
        {
            // Checks time tags first, then each group's logged tags and page-lines tag. Bit,
            // frequency and special tags are not checked here.
            if (IsUsedInTimeTags  (piTagid))
                return true;
            else
            {
                for (int i = 0; i < _dataLoggerGroups.Count; i++)
                {
                    if (_dataLoggerGroups[i].IsTagUsed(piTagid))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Returns true if the printing tags are present, false if the printin tags are not present in all the datalogger groups
        /// </summary>
        public bool IsPrintingTagsPresent()
        {
            // True as soon as one group's PrintTagsCount is above zero, which means its first
            // printing-tag id is nonzero.
            if (_dataLoggerGroups != null)
            {
                for (int i = 0; i < _dataLoggerGroups.Count; i++)
                {
                    if (_dataLoggerGroups[i].PrintTagsCount > 0)
                        return true;   
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true if the printing tags are present, false if the printin tags are not present in all the datalogger groups
        /// </summary>
        public bool IsPrintingTagsPresent(int piGroupNo)
        {
            // Index-checked: an out-of-range group number yields false.
            if (_dataLoggerGroups != null && piGroupNo < _dataLoggerGroups.Count)
            {
                if (_dataLoggerGroups[piGroupNo].PrintTagsCount > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// To set the indirect address of the Logging Bit Tag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <param name="pbtTagBytes">Indirect Address of the Logging Bit Tag</param>
        public void SetLoggingBitIndirectTagAdderess(int piGroupNo, byte[] pbtTagBytes)
        {
            // Copies pbtTagBytes.Length bytes into the group's row. More than 6 bytes throws, and
            // fewer leave the rest of the row as it was.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerLoggingBitIndirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the direct address of the Logging Bit Tag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <param name="pbtTagBytes">Direct Address of the Logging Bit Tag</param>
        public void SetLoggingBitDirectTagAddress(int piGroupNo, byte[] pbtTagBytes)
        {
            // Same length rule for the direct row.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerLoggingBitDirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To get the indirect address of the Logging Bit Tag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <returns>Indirect Address of the Logging Bit Tag</returns>
        public byte[] GetLoggingBitIndirectTagBytes(int piGroupNo)
        {
            // Returns a copy of the row, so the caller can change the result freely.
            byte[] btLoggingBitIndirectTag = new byte[6];
            
            for (int i = 0; i < btLoggingBitIndirectTag.Length; i++)
            {
                btLoggingBitIndirectTag[i] = _dataloggerLoggingBitIndirectTagAdd[piGroupNo, i];
            }
            return btLoggingBitIndirectTag;
        }
        /// <summary>
        /// To get the indirect address of the MemoryUsedReg Tag Tag
        /// </summary>
        /// <returns>Indirect Address of the MemoryUsedReg Tag Tag</returns>
        public byte[] GetMemoryUsedRegTagIndirectTagBytes()
        {
            // Copy of the MemoryUesdReg indirect address.
            byte[] btMemoryUsedRegTagIndirectTag = new byte[6];

            for (int i = 0; i < btMemoryUsedRegTagIndirectTag.Length; i++)
            {
                btMemoryUsedRegTagIndirectTag[i] = _dataloggermemoryUesdRegIndirectTagAdd[i];
            }
            return btMemoryUsedRegTagIndirectTag;
        }
        /// <summary>
        /// To get the indirect address of the DataLogClearBitTag 
        /// </summary>
        /// <returns>Indirect Address of the DataLogClearBitTag </returns>
        public byte[] GetDataLogClearBitTagIndirectTagBytes()
        {
            byte[] btDataLogClearBitTag = new byte[6];

            for (int i = 0; i < btDataLogClearBitTag.Length; i++)
            {
                btDataLogClearBitTag[i] = _dataloggerdataLogClearBitIndirectTagAdd[i];
            }
            return btDataLogClearBitTag;
        }
        /// <summary>
        /// To get the indirect address of the DeviceSafeRemovelBitTag 
        /// </summary>
        /// <returns>Indirect Address of the DeviceSafeRemovelBitTag </returns>
        public byte[] GetDeviceSafeRemovelBitTagIndirectTagBytes()
        {
            byte[] btDeviceSafeRemovelBitTag = new byte[6];

            for (int i = 0; i < btDeviceSafeRemovelBitTag.Length; i++)
            {
                btDeviceSafeRemovelBitTag[i] = _dataloggerdeviceSafeRemovelBitIndirectTagAdd[i];
            }
            return btDeviceSafeRemovelBitTag;
        }
        /// <summary>
        /// To get the indirect address of the GroupControlBitTag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <returns>Indirect Address of the GroupControlBitTag</returns>
        public byte[] GetGroupControlTagIndirectTagBytes(int piGroupNo)
        {
            // Copy of the group-control indirect row; piGroupNo indexes the 50-row array.
            byte[] btGroupControlBittag = new byte[6];

            for (int i = 0; i < btGroupControlBittag.Length; i++)
            {
                btGroupControlBittag[i] = _dataloggergroupControlBitIndirectTagAdd[piGroupNo, i];
            }
            return btGroupControlBittag;
        }
        /// <summary>
        /// To set the indirect address of the MemoryUesdReg Tat
        /// </summary>
        /// <param name="pbtTagBytes">Indirect Address of the MemoryUesdReg Tag</param>
        public void SetmemoryUesdRegTagsIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // Copies as many bytes as given; more than 6 throws.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggermemoryUesdRegIndirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the Direct address of the MemoryUesdReg Tat
        /// </summary>
        /// <param name="pbtTagBytes">Direct Address of the MemoryUesdReg Tag</param>
        public void SetmemoryUesdRegTagsDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggermemoryUesdRegDirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the indirect address of the DataLogClearBitTag 
        /// </summary>
        /// <param name="pbtTagBytes">Indirect Address of the DataLogClearBitTag </param>
        public void SetDataLogClearBitTagIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // Same length rule, at most 6 bytes.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerdataLogClearBitIndirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the Direct address of the DataLogClearBitTag 
        /// </summary>
        /// <param name="pbtTagBytes">Direct Address of the DataLogClearBitTag </param>
        public void SetDataLogClearBitTagDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerdataLogClearBitDirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the indirect address of the DeviceSafeRemovelBitTag 
        /// </summary>
        /// <param name="pbtTagBytes">Indirect Address of the DeviceSafeRemovelBitTag </param>
        public void SetDeviceSafeRemovelBitTagIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // Same length rule, at most 6 bytes.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerdeviceSafeRemovelBitIndirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the Direct address of the DeviceSafeRemovelBitTag 
        /// </summary>
        /// <param name="pbtTagBytes">Direct Address of the DeviceSafeRemovelBitTag </param>
        public void SetDeviceSafeRemovelBitTagDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerdeviceSafeRemovelBitDirectTagAdd[i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the indirect address of the GroupControlBitTag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <param name="pbtTagBytes">Indirect Address of the GroupControlBitTag</param>
        public void SetGroupControlBitTagIndirectTagAdderess(int piGroupNo, byte[] pbtTagBytes)
        {
            // Same length rule for the group's row.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggergroupControlBitIndirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        /// <summary>
        /// To set the Direct address of the GroupControlBitTag
        /// </summary>
        /// <param name="piGroupNo">group No</param>
        /// <param name="pbtTagBytes">Direct Address of the GroupControlBitTag</param>
        public void SetGroupControlBitTagDirectTagAddress(int piGroupNo, byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggergroupControlBitDirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        /// <summary>
        /// Gets the group no and tag index from the logged tag
        /// </summary>
        /// <param name="piTagId">input: tag ID whose group info is required</param>
        /// <param name="piTagIndex">output: tag index</param>
        /// <returns>0 based group No</returns>
        public byte GetGroupNoFromLoggedTagsID(int piTagId, out int piTagIndex)
        {
            // When the tag is not found, the result is group 0 and index 0, the same as a tag in
            // the first slot of the first group.
            byte gNo = 0;
            

            // Groups are searched in order and the first one holding the id wins; FindIndex then
            // gives the id's first position in that group.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                //search in all the logger groups
                if (_dataLoggerGroups[i].LoggerGroupTags.Contains(piTagId))
                {
                    //if present return the index of that tag in the contains list
                    piTagIndex = _dataLoggerGroups[i].LoggerGroupTags.FindIndex(ii => ii == piTagId);//returns the index of the first matching

                    //return the group 0-based index
                    return Convert.ToByte(i);

                }
            }
            //logger's first group if not found!
            piTagIndex = 0;
            
            return gNo;
        }

        /// <summary>
        /// returns true if the logging update mode of indexed group is key tasked
        /// </summary>
        /// <param name="piGroupNo">one based group index</param>
        /// <returns></returns>
        public bool IsLoggingModeKeyTask(int piGroupNo)
        {
            // Index-checked: an out-of-range group yields false.
            if (piGroupNo < _dataLoggerGroups.Count)
            {
                if (_dataLoggerGroups[piGroupNo].IsLoggingModeKeyTask())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the Indirect address bytes of tag id that determines the number of printing lines of the printer for each page
        /// </summary>
        /// <param name="piGroupIndex">One based groupindex(max of 12 groups</param>
        /// <returns>Indirect address bytes of tag id that determines the number of printing lines for each page</returns>
        public byte[] GetTagPageLinesIndirectAdderessBytes(int piGroupIndex)
        {
            // When the group prints with tag-based page lines, the group's own array is returned,
            // not a copy; otherwise six fresh zero bytes.
            byte[] PrintingPageLines = new byte[6];
            if(_dataLoggerGroups[piGroupIndex].PrintingStatus==1)
            {
                if(_dataLoggerGroups[piGroupIndex].TagTypeForPageLines==1)
                PrintingPageLines = _dataLoggerGroups[piGroupIndex].GetTagPageLinesIndirectAdderessBytes();
            }
            return PrintingPageLines;
        }
        /// <summary>
        /// Sets the Indirect address tagid that determines the number of printing lines of the printer for each page
        /// </summary>
        /// <param name="piGroupIndex">One based groupindex(max of 12 groups</param>
        /// <param name="piTagId">Tagid that determines the number of printing lines for each page</param>
        public void SetTagPageLinesTagId(int piGroupIndex, int piTagId)
        {
            // Ignored unless printing is on and page lines come from a tag.
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == 1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    _dataLoggerGroups[piGroupIndex].SetTagPageLinesTagID(piTagId);
            }
        }

        /// <summary>
        /// Gets the printing Enable status of All Logger groups
        /// </summary>
        /// <returns></returns>
        public bool GetPrintingStatus()
        {
            // True when any group has printing status 1.
            bool bEnableStatus= false;
            if (_dataLoggerGroups.Count != 0)
            {
                foreach (LoggerGroup loggerGroup in _dataLoggerGroups)
                {
                    if (loggerGroup.PrintingStatus == Convert.ToByte (1))
                    {
                        bEnableStatus = true;
                        break;
                    }
                }
            }
            return bEnableStatus;
        }
        /// <summary>
        /// Writes logger group tag names in LoggerTag.bin file which is used by printing app to get tag name from tag id
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteLoggerTagNameInfo(FileStream pFileStream)
        {
            // Layout: a group-count byte, then per group its one-based index and tag count, then
            // per tag a length byte and the name in UTF-16 little-endian. UnicodeEncoding's
            // default is little-endian, and GetBytes adds no byte-order mark.
            byte[] btSpare = new byte[10];
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerTotalGroups));
            byte[] btTemp = null;
            string strTemp = "";

            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                pFileStream.WriteByte(Convert.ToByte(i + 1));//Group Index
                // The tag count must fit in a byte.
                pFileStream.WriteByte(Convert.ToByte(_dataLoggerGroups[i].LoggerGroupTags.Count));//Number of tags

                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {
                    TaskArrayIndex taskArrayIndexTag1D = new TaskArrayIndex();
                    taskArrayIndexTag1D = GetArrayIndexData(i.ToString() + "_" + j.ToString());
                                        
                    // The name is built from _TagName's result and the tag's array info, then
                    // commas become underscores.
                    strTemp = CommonConstants.getArrayIndexString(taskArrayIndexTag1D,_TagName(_dataLoggerGroups[i].LoggerGroupTags[j]));
                    strTemp = strTemp.Replace(',', '_');//to maintain backward compatibility.
                    // The length byte counts trimmed chars × 2, so "Tank1" gives 10. Names over
                    // 127 chars overflow Convert.ToByte and throw.
                    pFileStream.WriteByte(Convert.ToByte(strTemp.Trim().Length * 2));
                    UnicodeEncoding UE = new UnicodeEncoding();
                    btTemp = new byte[strTemp.Length*2];
                    btTemp = UE.GetBytes(strTemp);
                    pFileStream.Write(btTemp, 0, btTemp.Length);

                }
            }
            
        }
        /// <summary>
        /// Reads logger group tag names in LoggerTag.bin file which is used by printing app to get tag name from tag id
        /// Also it is used to see if the save is success or not
        /// </summary>
        /// <param name="pFileStream"></param>
        public void ReadLoggerTagNameInfo(FileStream pFileStream)
        {
            byte[] strTemp;
            // Walks the layout that WriteLoggerTagNameInfo produces and discards the names. A
            // count or length byte past the end comes back as -1, and Convert.ToByte throws, so a
            // short file surfaces as an exception.
            byte TotalGrps = Convert.ToByte(pFileStream.ReadByte());
            byte noofTags, Length;

            for (int i = 0; i < TotalGrps; i++)
            {
                pFileStream.ReadByte();//Group Index
                noofTags = Convert.ToByte(pFileStream.ReadByte());//Number of tags

                for (int j = 0; j < noofTags; j++)
                {
                    Length = Convert.ToByte(pFileStream.ReadByte());//Tag name length
                    UnicodeEncoding UE = new UnicodeEncoding();
                    strTemp = new byte[Length];
                    pFileStream.Read(strTemp, 0, strTemp.Length);
                    string strGrpName = UE.GetString(strTemp);
                }
            }
        }
        /// <summary>
        /// get the logger group tag names info total bytes in LoggerTag.bin file 
        /// </summary>
        /// <param name="pFileStream"></param>
        public int GetLoggerTagNameTotalBytes()
        {
            // With no groups the result is 0 bytes, without even the count byte.
            int totalBytes = 0;
            if (_dataLoggerGroups.Count == 0)
                return totalBytes;
            else
            {
                // 1 count byte, 2 bytes per group, and per tag 1 + trimmed length × 2. One group
                // with tags named "A" and "Tank1" gives 1 + 2 + 3 + 11 = 17.
                totalBytes+=1;
                for (int i = 0; i < _dataLoggerGroups.Count; i++)
                {
                    totalBytes += 1;//Group Index                    
                    totalBytes += 1;//Number of tags

                    for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                    {
                        totalBytes += 1;//Tag name length

                        TaskArrayIndex taskArrayIndexTag1D = new TaskArrayIndex();
                        taskArrayIndexTag1D = GetArrayIndexData(i.ToString() + "_" + j.ToString());
                        // Raises _TagName for each tag, so a handler must be attached.
                        string strTemp = CommonConstants.getArrayIndexString(taskArrayIndexTag1D, _TagName(_dataLoggerGroups[i].LoggerGroupTags[j]));
                        strTemp = strTemp.Replace(',', '_');
                        totalBytes += strTemp.Trim().Length * 2;//To store Tag Name

                    }
                }
                return totalBytes;
            }
        }
        /// <summary>
        /// to replace any tag id which is present in logger with new Tag ID 
        /// </summary>
        /// <param name="OldID">Tagid in logger</param>
        /// <param name="NewTagID">New tagid which replaces the OldID</param>
        public void ReplaceTagID(int OldID, int NewTagID)
        {
            //replacing printing tags
            if (_dataLoggerGroups.Count > 0)
            {
                // Time tags are replaced only while some group has printing tags, the same
                // condition IsUsedInTimeTags uses.
                if (IsPrintingTagsPresent())
                {
                    for (int i = 0; i < TimeTagsTagId.Length; i++)
                    {
                        if (TimeTagsTagId[i] == OldID)
                            TimeTagsTagId[i] = NewTagID;

                    }

                }
            }
            //replacing tags in groups
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                // Each group replaces the id in its logged tags and its page-lines tag.
                _dataLoggerGroups[i].ReplaceTagID(OldID, NewTagID);
            }
        }
        #region Getters and Setters for Structure Elements
        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        public List<LoggerGroup> DataLoggerGroups
        {
            // Replacing the list also changes which groups the per-group arrays and dictionary
            // keys refer to by index; the header count is not updated.
            get { return _dataLoggerGroups; }
            set { _dataLoggerGroups = value; }
        }
        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        public byte DataLoggerTotalGroups
        {
            get { return _dataLoggerTotalGroups; }
            set { _dataLoggerTotalGroups = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        public byte DataLoggingType
        {
            get { return _dataLoggingType; }
            set { _dataLoggingType = value; }
        }

        /// <summary>
        /// To Get or Set the printing Duration
        /// </summary>
        public byte PrintDuration
        {
            get { return _btPrintingDuration; }
            set { _btPrintingDuration = value; }
        }
        /// <summary>
        /// To Get or Set the TagId of Time tags
        /// </summary>
        public int[] TimeTagsTagId
        {
            // Exposes the 12-slot id array itself, and ReplaceTagID writes through it.
            get { return _btTimeTagsIndTagId; }
            set { _btTimeTagsIndTagId = value; }
        }
        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        public int FrequencyTags
        {
            get { return _frequencyTag; }
            set { _frequencyTag = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        /// 
        public int[] LoggingBitTags
        {
            get { return _dataloggerLoggingBitTagId; }
            set { _dataloggerLoggingBitTagId = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        /// 
        public int MemoryUesdRegTag
        {
            get { return _dataloggermemoryUesdRegTagId; }
            set { _dataloggermemoryUesdRegTagId = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        /// 
        public int DataLogClearBitTag
        {
            get { return _dataloggerdataLogClearBitTagId; }
            set { _dataloggerdataLogClearBitTagId = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        /// 
        public int DeviceSafeRemovelBitTag
        {
            get { return _dataloggerdeviceSafeRemovelBitTagId; }
            set { _dataloggerdeviceSafeRemovelBitTagId = value; }
        }

        /// <summary>
        /// To get or set the  structure element
        /// </summary>
        /// 
        public int[] GroupControlBitTag
        {
            get { return _dataloggergroupControlBitTagId; }
            set { _dataloggergroupControlBitTagId = value; }
        }
            
        #endregion
        #region structures
        public partial class LoggerGroup
        {
            /// <summary>
            /// Group record read from and written to the mode-specific layouts, copied in and out
            /// through LoggerGroupInfo.
            /// </summary>
            private CommonConstants.LoggerGroupInfoExternal _loggerGroupInfo;
            /// <summary>
            /// Logged tag ids in order. A tag's position here is the j of its "i_j" key and the row
            /// of its addresses.
            /// </summary>
            private System.Collections.Generic.List<int> _loggerGroupTags = new System.Collections.Generic.List<int>();
            /// <summary>
            /// One data type per logged tag, parallel to _loggerGroupTags.
            /// </summary>
            private System.Collections.Generic.List<int> _loggerGroupTagsDataType = new System.Collections.Generic.List<int>();
            private byte[] _loggerGroupTagsDataTypeByteArr;
            /// <summary>
            /// Rows of [tag, byte] addresses. They are null for a new group until Read, Read_Prizm
            /// or GetTotalBytes allocates them.
            /// </summary>
            private byte[,] _loggerGroupDirectTagAddress;
            private byte[,] _loggerGroupIndirectTagAddress;
            private CommonConstants.PrintPropertiesInfo _printPropertiesInfo;
            /// <summary>
            /// Print settings that WritePrintPropInfo and ReadPrintPropInfo_Prizm move as one raw
            /// block.
            /// </summary>
            private PrintPropInfo _printPropInfo;
            private CommonConstants.PrintTagsInformation _printTagsInfo;
            /// <summary>
            /// Per-printing-tag layout entries, parallel to _printPropTags and _headerName.
            /// </summary>
            private System.Collections.Generic.List<PrintingTags> _lstPrintingTags = new System.Collections.Generic.List<PrintingTags>();
            private string _headerLine1 = "";
            private string _headerLine2 = "";
            private string _headerLine3 = "";
            private string _headerLine4 = "";
            private string _footerLine1 = "";
            private string _footerLine2 = "";
            private string _footerLine3 = "";
            private string _footerLine4 = "";
            private string _powerFailure = "";
            private string _communicationBreak = "";
            private string _powerUp = "";
            /// <summary>
            /// Printing-tag header names. It starts with 20 slots, and SetPrintTagsInfo and
            /// SetPrintPropTagsFromDatarow replace it with one slot per tag.
            /// </summary>
            private string[] _headerName = new string[20];
            private byte _length;
            /// <summary>
            /// Number of printing tags written and read in the print block.
            /// </summary>
            private byte _noofTagsToPrint;
            private System.Collections.Generic.List<int> _printPropTags = new System.Collections.Generic.List<int>();
            /// <summary>
            /// Holds the last result of GetTotalBytesofPrintTags.
            /// </summary>
            private int _printTagsTotalBytes = 0;
            /// <summary>
            /// 6-byte addresses of the page-lines tag, written only when page lines come from a
            /// tag.
            /// </summary>
            private byte[] _LoggerGroupTagTypePageLinesDirectTagAddr;
            private byte[] _LoggerGroupTagTypePageLinesIndirectTagAddr;
            /// <summary>
            /// Fixed page-line count used when _LoggergroupTagTypeForPageLines is not 1.
            /// </summary>
            private byte _LoggerGroupPageLines;
            /// <summary>
            /// Page-lines tag id; -1 means none.
            /// </summary>
            private int _LoggerGroupPageLinesTagId;
            /// <summary>
            /// A value of 1 turns printing on and adds the print block to the stream.
            /// </summary>
            private byte _LoggerGroupPrintingStatus = 0;
            /// <summary>
            /// A value of 1 means page lines come from a tag instead of a fixed number.
            /// </summary>
            private byte _LoggergroupTagTypeForPageLines = 0;

            /// <summary>
            /// 
            /// </summary>
            public LoggerGroup()
            {
                // Defaults are 10 page lines, no page-lines tag (-1) and zero page-lines
                // addresses. The tag address arrays stay null.
                _loggerGroupInfo = new CommonConstants.LoggerGroupInfoExternal();
                _LoggerGroupTagTypePageLinesDirectTagAddr= new byte[6];
                _LoggerGroupTagTypePageLinesIndirectTagAddr = new byte[6];
                _LoggerGroupPageLines = 10;
                _LoggerGroupPageLinesTagId= -1;
            }

            /// <summary>
            /// To get/set the status of particular logger group printing 
            /// </summary>
            public byte PrintingStatus
            {
                get { return _LoggerGroupPrintingStatus; }
                set { _LoggerGroupPrintingStatus = value; }
            }
            /// <summary>
            /// To get/set the tag id which gets the number of printing lines
            /// </summary>
            public int TagPageLinesTagID
            {
                get { return _LoggerGroupPageLinesTagId; }
                set { _LoggerGroupPageLinesTagId = value; }
            }
            /// <summary>
            /// Get/set the Printing page-num selected tag type 0=numeric pageln;  1:Tag data
            /// </summary>
            public byte TagTypeForPageLines
            {
                get { return _LoggergroupTagTypeForPageLines; }
                set { _LoggergroupTagTypeForPageLines = value; }
            }
            /// <summary>
            /// To setup or get the list of Logger structure elements
            /// </summary>
            public CommonConstants.LoggerGroupInfoExternal LoggerGroupInfo
            {
                get { return _loggerGroupInfo; }
                set { _loggerGroupInfo = value; }
            }
            /// <summary>
            /// array of size logger info ~1.9.6 element/12 group >1.9.6
            /// To setup or get the list of Logger structure elements
            /// </summary>
            public System.Collections.Generic.List<int> LoggerGroupTags
            {
                get { return _loggerGroupTags; }
                set { _loggerGroupTags = value; }
            }            
            /// <summary>
            /// array of size logger info ~1.9.6 element/12 group >1.9.6
            /// To setup or get the list of Logger structure elements
            /// </summary>
            public System.Collections.Generic.List<int> LoggerGroupTagsDataType
            {
                get { return _loggerGroupTagsDataType; }
                set { _loggerGroupTagsDataType = value; }
            }
            /// <summary>
            /// Data type of logger group tags
            /// </summary>
            public byte[] LoggerGroupTagsDataTypeByteArr
            {
                get { return _loggerGroupTagsDataTypeByteArr; }
                set { _loggerGroupTagsDataTypeByteArr = value; }
            }
            /// <summary>
            /// Direct address indirect address of logger group tags Per Group
            /// </summary>
            public byte[,] LoggerGroupDirectTagAddress
            {
                get { return _loggerGroupDirectTagAddress; }
                set { _loggerGroupDirectTagAddress = value; }
            }
            /// <summary>
            /// no of tags to print
            /// </summary>
            public byte NoOfTagsToPrint 
            {
                get { return _noofTagsToPrint; }
            }
            /// <summary>
            /// Direct address indirect address of logger group tags Per Group
            /// </summary>
            public byte[,] LoggerGroupIndirectTagAddress
            {
                get { return _loggerGroupIndirectTagAddress; }
                set { _loggerGroupIndirectTagAddress = value; }
            }
            /// <summary>
            /// 
            /// </summary>
            public CommonConstants.PrintPropertiesInfo PrintPropertiesInfo
            {
                get { return _printPropertiesInfo; }
                set { _printPropertiesInfo = value; }
            }
            /// <summary>
            /// printing tags-Ids
            /// empty >=1.10.6; present<1.10.6
            /// </summary>
            public System.Collections.Generic.List<int> PrintPropTags
            {
                get { return _printPropTags; }
                set { _printPropTags = value; }
            }
            /// <summary>
            /// 
            /// </summary>
            public CommonConstants.PrintTagsInformation PrntTagsInfo
            {
                get { return _printTagsInfo; }
                set { _printTagsInfo = value; }
            }
            /// <summary>
            /// Gets the count of printings tags , if available and valid.
            /// </summary>
            public int PrintTagsCount
            {
                get{
                    // The count is only 0 or 1: it is 1 when the first printing-tag id is nonzero,
                    // however many tags follow. Callers use it as a flag.
                    int count=0;
                    if(_printPropTags.Count>0)
                        if(_printPropTags[0]!=0)
                        count=1;
                        else
                        count=0;
                    return count;
                }
            }
            /// <summary>
            /// Read tag array indexer with in Data Logger (Binary reading)
            /// </summary>
            /// <param name="pFileStream"></param>
            /// <param name="taskArrayIndexTagA"></param>
            public void ReadArrayIndexData(FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
            {
                // Unlike the outer reader, this one has no version check, so array info is always
                // consumed.
                if (taskArrayIndexTagA == null)
                    taskArrayIndexTagA = new TaskArrayIndex();
                taskArrayIndexTagA.Read(pFileStream, ref taskArrayIndexTagA);
            }
            /// <summary>
            /// Write tag array indexer with in Data Logger (Binary Writing)
            /// </summary>
            /// <param name="pFileStream"></param>
            /// <param name="taskArrayIndexTagA"></param>
            public void WriteArrayIndexData(FileStream pFileStream, TaskArrayIndex taskArrayIndexTagA)
            {
                taskArrayIndexTagA.Write(pFileStream);
            }
            /// <summary>
            /// Logger group contains the print property information
            /// </summary>
            /// <param name="pFileStream"></param>
            public void WritePrintPropInfo(FileStream pFileStream)
            {
                // Layout: a status byte. When status is 1 it is followed by the 16-byte packed
                // PrintPropInfo and eleven texts, each a length byte plus one byte per char. Next
                // come the page-lines type, then 12 address bytes (type 1) or one page-lines byte,
                // the tag count and a zero. Each tag then adds a length byte, its ASCII header and
                // a 19-byte PrintingTags.
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] PrintPropertiesInformation = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                byte[] PrintTagsInformation = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                pFileStream.WriteByte(_LoggerGroupPrintingStatus);
                if (_LoggerGroupPrintingStatus == 1)
                {

                    PrintPropertiesInformation = CommonConstants.RawSerialize(_printPropInfo);
                    pFileStream.Write(PrintPropertiesInformation, 0, PrintPropertiesInformation.Length);
                    // Each char goes through Convert.ToByte, which throws for chars above 255; a
                    // text longer than 255 chars overflows its length byte the same way.
                    pFileStream.WriteByte(Convert.ToByte(_headerLine1.Length));
                    for (int i = 0; i < _headerLine1.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine1[i]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine2.Length));
                    for (int i = 0; i < _headerLine2.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine2[i]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine3.Length));
                    for (int i = 0; i < _headerLine3.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine3[i]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine4.Length));
                    for (int i = 0; i < _headerLine4.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine4[i]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine1.Length));
                    for (int i = 0; i < _footerLine1.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine1[i]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine2.Length));
                    for (int i = 0; i < _footerLine2.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine2[i]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine3.Length));
                    for (int i = 0; i < _footerLine3.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine3[i]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine4.Length));
                    for (int i = 0; i < _footerLine4.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine4[i]));
                    pFileStream.WriteByte(Convert.ToByte(_powerFailure.Length));
                    for (int i = 0; i < _powerFailure.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_powerFailure[i]));
                    pFileStream.WriteByte(Convert.ToByte(_communicationBreak.Length));
                    for (int i = 0; i < _communicationBreak.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_communicationBreak[i]));
                    pFileStream.WriteByte(Convert.ToByte(_powerUp.Length));
                    for (int i = 0; i < _powerUp.Length; i++)
                        pFileStream.WriteByte(Convert.ToByte(_powerUp[i]));
                    pFileStream.WriteByte(_LoggergroupTagTypeForPageLines);
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        pFileStream.Write(_LoggerGroupTagTypePageLinesDirectTagAddr, 0,_LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Write(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        pFileStream.WriteByte(_LoggerGroupPageLines);
                    // The tag count drives the loop below, so _headerName and _lstPrintingTags
                    // need that many entries.
                    pFileStream.WriteByte(_noofTagsToPrint);
                    
                    pFileStream.WriteByte(0);
                    for (int i = 0; i < _noofTagsToPrint; i++)
                    {
                        pFileStream.WriteByte(Convert.ToByte(_headerName[i].Length));
                        byte[] btHeaderString = new byte[_headerName[i].Length];
                        // ASCII encoding turns chars above 127 into '?', so the byte count still
                        // equals the length written before it.
                        btHeaderString = asciiEncoding.GetBytes(_headerName[i]);
                        pFileStream.Write(btHeaderString, 0, btHeaderString.Length);
                        PrintTagsInformation = CommonConstants.RawSerialize(_lstPrintingTags[i]);
                        pFileStream.Write(PrintTagsInformation, 0, PrintTagsInformation.Length);
                    }
                }
            }
            /// <summary>
            /// Reads back what WritePrintPropInfo writes (the layout of Prizm files): the status byte and, when printing is on, the print properties, the eleven texts, the page lines and the print tags.
            /// </summary>
            public void ReadPrintPropInfo_Prizm(FileStream pFileStream)
            {
                // A status other than 1 means no more bytes for this group.
                _LoggerGroupPrintingStatus = Convert.ToByte(pFileStream.ReadByte());
                if (_LoggerGroupPrintingStatus == 1)
                {
                    byte[] btPrintPropRdBytes = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                    byte[] btPrintTagsRdBytes = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                    pFileStream.Read(btPrintPropRdBytes, 0, btPrintPropRdBytes.Length);
                    // The bytes are mapped back onto the packed struct, whose 16-byte size matches
                    // what WritePrintPropInfo emits.
                    _printPropInfo = (PrintPropInfo)CommonConstants.RawDeserialize(btPrintPropRdBytes, typeof(PrintPropInfo));
                    _headerLine1 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine2 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine3 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine4 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine1 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine2 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine3 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine4 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _powerFailure = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _communicationBreak = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _powerUp = DataLogger.LoggerGroup.ReadPrintText(pFileStream);

                    // Page-lines type 1 reads the two 6-byte addresses into the existing arrays;
                    // any other value reads one page-lines byte.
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

                    // Grows the header array only when it is too small; names beyond the new count
                    // remain.
                    if (_headerName.Length < _noofTagsToPrint)
                        _headerName = new string[_noofTagsToPrint];
                    // Printing-tag layout entries are rebuilt, while _printPropTags is left as it
                    // was.
                    _lstPrintingTags.Clear();
                    for (int prCount = 0; prCount < _noofTagsToPrint; prCount++)
                    {
                        _headerName[prCount] = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                        pFileStream.Read(btPrintTagsRdBytes, 0, btPrintTagsRdBytes.Length);
                        _lstPrintingTags.Add((PrintingTags)CommonConstants.RawDeserialize(btPrintTagsRdBytes, typeof(PrintingTags)));
                    }
                }
            }
            /// <summary>
            /// To get the Print Property Information in datarow format
            /// </summary>
            /// <param name="pdrPrinting"></param>
            public void GetPrintPropInfoinDatarow(ref DataRow pdrPrinting)
            {
                // The row's table must have all these columns.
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
            /// <summary>
            /// To set the print properties based on the given datarow
            /// </summary>
            /// <param name="pdrPrinting"></param>
            public void SetPrintPropInfoFromDatarow(DataRow pdrPrinting)
            {
                // Convert throws on DBNull or out-of-range values, leaving the fields before the
                // failing one already set.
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
            /// <summary>
            /// To get the Print Tags Information in datarow format
            /// </summary>
            /// <param name="pdrPrintingTags"></param>
            public void GetPrintPropTagsinDatarow(ref DataRow pdrPrintingTags,int pindex)
            {
                // pindex must be valid in _headerName, _lstPrintingTags and PrintPropTags.
                pdrPrintingTags["HdrNm"] = _headerName[pindex];
                pdrPrintingTags["ColWidth"] = _lstPrintingTags[pindex].ColumnWidth;
                pdrPrintingTags["Frmt"] = _lstPrintingTags[pindex].Format;
                pdrPrintingTags["DecPntLoc"] = _lstPrintingTags[pindex].DecimalPointLocation;
                pdrPrintingTags["DType"] = _lstPrintingTags[pindex].DataType;
                pdrPrintingTags["GrpofTg"] = _lstPrintingTags[pindex].GroupofTag;
                pdrPrintingTags["TgIndex"] = _lstPrintingTags[pindex].TagIndex;
                pdrPrintingTags["TagId"] = PrintPropTags[pindex];
            }
            /// <summary>
            /// To set the the print tags based on the given datarow
            /// </summary>
            /// <param name="pdrPrintingTags"></param>
            public void SetPrintPropTagsFromDatarow(DataRow[] pdrPrintingTags)
            {
                // Header names are replaced, but tag ids and layout entries are appended to the
                // existing lists. On a group that already has printing tags, those lists end up
                // longer than _headerName.
                _headerName = new string[pdrPrintingTags.Length];
                for (int i = 0; i < pdrPrintingTags.Length; i++)
                {
                    PrintingTags PT;
                    PT = new PrintingTags();
                    _headerName[i] = pdrPrintingTags[i]["HdrNm"].ToString();
                    PT.ColumnWidth=Convert.ToUInt16(pdrPrintingTags[i]["ColWidth"]);
                    PT.Format=Convert.ToByte(pdrPrintingTags[i]["Frmt"]);
                    PT.DecimalPointLocation=Convert.ToByte(pdrPrintingTags[i]["DecPntLoc"]);
                    PT.DataType=Convert.ToByte(pdrPrintingTags[i]["DType"]);
                    PT.GroupofTag=Convert.ToByte(pdrPrintingTags[i]["GrpofTg"]);
                    PT.TagIndex=Convert.ToByte(pdrPrintingTags[i]["TgIndex"]);
                    // Addresses start as zero bytes until SetDirectAddofPrintingTags and
                    // SetIndirectAddofPrintingTags fill them.
                    PT.DirectAddressofTag = new byte[6];
                    PT.IndirectAddressofTag = new byte[6];
                    PrintPropTags.Add(Convert.ToInt32(pdrPrintingTags[i]["TagId"]));
                    _lstPrintingTags.Add(PT);
                }
            }
            /// <summary>
            /// Gets the Total Bytes of the Printing Tags (if availavle)
            /// </summary>
            /// <returns></returns>
            public int GetTotalBytesofPrintTags()
            {
                // Counts the same bytes WritePrintPropInfo writes. With printing on, all eleven
                // texts empty, fixed page lines and no tags: 1 + 16 + 11 + 1 + 1 + 1 + 1 = 32.
                _printTagsTotalBytes = 0;
                _printTagsTotalBytes +=1;
                if (_LoggerGroupPrintingStatus == 1)
                {
                    _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintPropInfo));
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _headerLine1.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _headerLine2.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _headerLine3.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _headerLine4.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _footerLine1.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _footerLine2.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _footerLine3.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _footerLine4.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _powerFailure.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _communicationBreak.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _powerUp.Length; i++)
                        _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    // 12 for the two page-lines addresses, otherwise 1 page-lines byte.
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        _printTagsTotalBytes+=6;
                        _printTagsTotalBytes +=6;
                    }
                    else
                        _printTagsTotalBytes += 1;
                    // The tag count byte and the reserved zero.
                    _printTagsTotalBytes += 1;
                    _printTagsTotalBytes += 1;
                    for (int i = 0; i < _noofTagsToPrint; i++)
                    {
                        // Per tag: a length byte, the header chars and the 19-byte PrintingTags.
                        _printTagsTotalBytes += 1;
                        _printTagsTotalBytes += Convert.ToByte(_headerName[i].Length);
                        _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintingTags));
                    }

                }
                return _printTagsTotalBytes;
            }
            /// <summary>
            /// 
            /// </summary>
            public CommonConstants.PrintPropertiesInfo GetPrintPropertiesInfo()
            {
                // AdjusingByte is not part of the returned structure.
                return new CommonConstants.PrintPropertiesInfo
                {
                    PrintingStatus = _LoggerGroupPrintingStatus,
                    GroupBytes =_printPropInfo.GroupBytes,
                    PaperSize=_printPropInfo.PaperSize,
                    LeftMargin=_printPropInfo.LeftMargin,
                    RightMargin =_printPropInfo.RightMargin,
                    TopMargin=_printPropInfo.TopMargin,
                    BottomMargin=_printPropInfo.BottomMargin,
                    HeaderDateDisplay=_printPropInfo.HeaderDateDisplay,
                    TimeColumnDisplay=_printPropInfo.TimeColumnDisplay,
                    TimeColumnWidth=_printPropInfo.TimeColumnWidth,
                    FooterDateDisplay=_printPropInfo.FooterDateDisplay,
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
                    TagTypeForPageLines =_LoggergroupTagTypeForPageLines,
                    PageLines =_LoggerGroupPageLines,
                    TagIdForPageLines = _LoggerGroupPageLinesTagId
                };
            }
            /// <summary>
            /// 
            /// </summary>
            public System.Collections.Generic.List<CommonConstants.PrintTagsInformation> GetPrintingTagsInfo()
            {
                // One entry per stored layout entry. PTI.TagId reads _printPropTags at the same
                // index, so that list must be at least as long.
                System.Collections.Generic.List<CommonConstants.PrintTagsInformation> PrintTags = new System.Collections.Generic.List<CommonConstants.PrintTagsInformation>();
                for (int i = 0; i < _lstPrintingTags.Count; i++)
                {
                    CommonConstants.PrintTagsInformation PTI;
                    PTI = new CommonConstants.PrintTagsInformation();
                    // Absent or null header names get the first unused "ColumnN" name.
                    if (i < _headerName.Length)
                        PTI.HeaderName = (_headerName[i] == null ? GetHeaderString() : _headerName[i]);
                    else
                        PTI.HeaderName = GetHeaderString();

                    // Zero values are replaced with defaults: column width 10, Format 52,
                    // DecimalPointLocation 48.
                    if (_lstPrintingTags[i].ColumnWidth == 0)
                        PTI.ColumnWidth = 10;
                    else PTI.ColumnWidth = _lstPrintingTags[i].ColumnWidth;

                    if (_lstPrintingTags[i].Format == 0)
                        PTI.Format = 52;
                    else
                        PTI.Format = _lstPrintingTags[i].Format;

                    if (_lstPrintingTags[i].DecimalPointLocation == 0)
                        PTI.DecimalPointLocation = 48;
                    else PTI.DecimalPointLocation = _lstPrintingTags[i].DecimalPointLocation;

                    PTI.DataType = _lstPrintingTags[i].DataType;
                    PTI.GroupofTag = _lstPrintingTags[i].GroupofTag;
                    PTI.TagIndex = _lstPrintingTags[i].TagIndex;
                    PTI.TagId = _printPropTags[i];
                    
                    PrintTags.Add(PTI);
                }
                return PrintTags;
            }
            /// <summary>
            /// based on the total tags gets the Header Line String
            /// </summary>
            /// <returns></returns>
            private string GetHeaderString()
            {
                // Starts at 1 and restarts the scan each time "ColumnN" is found, ending on the
                // smallest unused N. Names Column1, Column2 and Total give "Column3".
                int i=1;
                bool bFound = true;

                while (bFound)
                {
                    bFound = false;
                    for (int j = 0; j < _headerName.Length; j++)
                    {
                        if (("Column" + Convert.ToString(i) == _headerName[j]) && _headerName[j] != null)
                        {
                            i++;
                            bFound = true;
                            break;
                        }

                    }
                }
                return "Column" + Convert.ToString(i);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="Tagindex"></param>
            /// <param name="Count"></param>
            public byte GetListofPrintingTags(int Tagindex, int Count)
            {
                // Returns byte Count of printing tag Tagindex's indirect address.
                return _lstPrintingTags[Tagindex].IndirectAddressofTag[Count];
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="SetPrintProperties"></param>
            public void SetPrintPropertiesInfo(CommonConstants.PrintPropertiesInfo SetPrintProperties)
            {
                // AdjusingByte keeps its old value, and every other print field is replaced.
                _LoggerGroupPrintingStatus = SetPrintProperties.PrintingStatus;
                _printPropInfo.GroupBytes = SetPrintProperties.GroupBytes;
                _printPropInfo.PaperSize = SetPrintProperties.PaperSize;
                _printPropInfo.LeftMargin = SetPrintProperties.LeftMargin;
                _printPropInfo.RightMargin = SetPrintProperties.RightMargin;
                _printPropInfo.TopMargin = SetPrintProperties.TopMargin;
                _printPropInfo.BottomMargin = SetPrintProperties.BottomMargin;
                _printPropInfo.HeaderDateDisplay = SetPrintProperties.HeaderDateDisplay;
                _printPropInfo.TimeColumnDisplay = SetPrintProperties.TimeColumnDisplay;
                _printPropInfo.TimeColumnWidth=SetPrintProperties.TimeColumnWidth;
                _printPropInfo.FooterDateDisplay = SetPrintProperties.FooterDateDisplay;
                // Convert.ToByte throws above 255 tags.
                _noofTagsToPrint = Convert.ToByte(SetPrintProperties.NoofTagstobePrinted);
                _headerLine1=SetPrintProperties.HeaderLine1;
                _headerLine2=SetPrintProperties.HeaderLine2;
                _headerLine3 = SetPrintProperties.HeaderLine3;
                _headerLine4 = SetPrintProperties.HeaderLine4;
                _footerLine1 = SetPrintProperties.FooterLine1;
                _footerLine2 = SetPrintProperties.FooterLine2;
                _footerLine3 = SetPrintProperties.FooterLine3;
                _footerLine4 = SetPrintProperties.FooterLine4;
                _powerFailure= SetPrintProperties.PowerFailure;
                _communicationBreak= SetPrintProperties.CommBreak;
                _powerUp= SetPrintProperties.PowerUp;
                _LoggergroupTagTypeForPageLines = SetPrintProperties.TagTypeForPageLines;
                _LoggerGroupPageLines = SetPrintProperties.PageLines;
                _LoggerGroupPageLinesTagId = SetPrintProperties.TagIdForPageLines;
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="SetPrintingTags"></param>
            public void SetPrintTagsInfo(System.Collections.Generic.List<CommonConstants.PrintTagsInformation> SetPrintingTags)
            {
                // Rebuilds the printing tags in place. _headerName is replaced, and each position
                // gets a fresh layout entry with zero addresses and the given tag id.
                _headerName = new string[SetPrintingTags.Count];
                for (int i = 0; i < SetPrintingTags.Count; i++)
                {
                    PrintingTags PT;
                    PT = new PrintingTags();
                    _headerName[i] = SetPrintingTags[i].HeaderName;
                    PT.ColumnWidth = SetPrintingTags[i].ColumnWidth;
                    PT.Format = SetPrintingTags[i].Format;
                    PT.DecimalPointLocation = SetPrintingTags[i].DecimalPointLocation;
                    PT.DataType = SetPrintingTags[i].DataType;
                    PT.GroupofTag = SetPrintingTags[i].GroupofTag;
                    PT.TagIndex = SetPrintingTags[i].TagIndex;
                    PT.IndirectAddressofTag = new byte[6];
                    PT.DirectAddressofTag = new byte[6];
                    // When the lists are shorter, a placeholder is appended first so the index
                    // assignments below stay in range.
                    if (_lstPrintingTags.Count < SetPrintingTags.Count)
                    {
                        _lstPrintingTags.Add(PT);
                        int t = 0;
                        _printPropTags.Add(t);
                    }

                    _lstPrintingTags[i] = PT;
                    _printPropTags[i] = SetPrintingTags[i].TagId;
                }
                // Trims entries beyond the new count. The last layout entry goes, and List.Remove
                // drops the first _printPropTags entry equal to that position's id.
                while (_lstPrintingTags.Count > SetPrintingTags.Count)
                {
                    PrintingTags PT;
                    PT = new PrintingTags();
                    PT = _lstPrintingTags[_lstPrintingTags.Count - 1];
                    int ii = _printPropTags[_lstPrintingTags.Count - 1];
                    _lstPrintingTags.Remove(PT);
                    _printPropTags.Remove(ii);
                }

            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="tCount"></param>
            /// <param name="pbtTagBytes"></param>
            public void SetDirectAddofPrintingTags(int tCount, byte[] pbtTagBytes)
            {
                // The list indexer returns a copy of the struct, but the copy holds the same array
                // reference, so the bytes land in the stored entry's array.
                for (int j = 0; j < 6; j++)
                {
                    _lstPrintingTags[tCount].DirectAddressofTag[j] = pbtTagBytes[j];
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="tCount"></param>
            /// <param name="pbtTagBytes"></param>
            public void SetIndirectAddofPrintingTags(int tCount,byte[] pbtTagBytes)
            {
                // Same reference rule as SetDirectAddofPrintingTags.
                for (int j = 0; j < 6; j++)
                {
                    _lstPrintingTags[tCount].IndirectAddressofTag[j] = pbtTagBytes[j];
                }
            }
            /// <summary>
            /// Sets the Indirect address bytes of tag id that determines the number of printing lines of the printer for each page
            /// </summary>
            /// <param name="pbtTagBytes">Indirect addres of tagid that determines the .. of printing lines for each page</param>
            public void SetIndirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                // Keeps the caller's array; later changes to it show here.
                _LoggerGroupTagTypePageLinesIndirectTagAddr = pbtTagBytes;
            }
            /// <summary>
            /// Sets the Direct address bytes of tag id that determines the number of printing lines of the printer for each page
            /// </summary>
            /// <param name="pbtTagBytes">Indirect addres bytes of TagId that determines the number of printing lines for each page</param>
            public void SetDirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                _LoggerGroupTagTypePageLinesDirectTagAddr = pbtTagBytes;
            }
            /// <summary>
            /// Get the Indirect address bytes of tag id that determines the number of printing lines of the printer for each page
            /// </summary>
            /// <returns>Indirect address bytes of tagid that determines the number  of printing lines for each page</returns>
            public byte[] GetTagPageLinesIndirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesIndirectTagAddr;
            }
            /// <summary>
            /// Get the Direct address bytes of tag id that determines the number of printing lines of the printer for each page
            /// </summary>
            /// <returns>Indirect address bytes of tagid that determines the number  of the number of printing lines for each page</returns>
            public byte[] GetTagPageLinesDirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesDirectTagAddr;
            }
            /// <summary>
            /// Sets the tag id that determines the number of printing lines of the printer for each page
            /// </summary>
            /// <param name="piTagId">the tag id that determines the number of printing lines of the printer for each page</param>
            public void SetTagPageLinesTagID(int piTagId)
            {
                _LoggerGroupPageLinesTagId = piTagId;
            }
            /// <summary>
            /// Gets True if the given Tag ID is used in this logger group
            /// </summary>
            /// <param name="piTagId">TagID of the tag that has to be searched in this Logger Group</param>
            public bool IsTagUsed(int piTagId)
            {
                // The page-lines tag id counts too, even when printing is off.
                if (_loggerGroupTags.Contains(piTagId))
                    return true;
                else if (_LoggerGroupPageLinesTagId == piTagId)
                    return true;
                else
                    return false;

            }
            /// <summary>
            /// gets true of the logger mode of this logger group is based on Keytask
            /// </summary>
            /// <returns></returns>
            public bool IsLoggingModeKeyTask()
            {
                // Compares the raw in-memory mode with KEY_TASK.
                if (_loggerGroupInfo.LoggerMode == Convert.ToByte((int)ClassList.LoggingMode.KEY_TASK))
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// to replace the old tag to new tag in this Logger Group
            /// </summary>
            /// <param name="OldID">Tag ID to be replaced (search)</param>
            /// <param name="NewTagID">Tag ID to be placed (replace)</param>
            public void ReplaceTagID(int OldID, int NewTagID)
            {
                // Replaces every matching logged tag and the page-lines tag.
                for (int i = 0; i < _loggerGroupTags.Count; i++)
                {
                    if (_loggerGroupTags[i] == OldID)
                        _loggerGroupTags[i] = NewTagID;
                }
                if (_LoggerGroupPageLinesTagId == OldID)
                    _LoggerGroupPageLinesTagId = NewTagID;

            }
            #region Structures
            /// <summary>
            /// Pack = 1 removes padding: 2 + 1 + 1 + 4 × 2 + 4 × 1 = 16 bytes, the size written and
            /// read raw.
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
            /// <summary>
            /// Packed size is 2 + 5 × 1 + 6 + 6 = 19 bytes, since each array marshals inline at its
            /// fixed size of 6.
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

            #endregion
        }

        #region DataLogger In Product Conversion
        public void SetDataLoggerInfoForProductConversion(List<int> lstConvertAppTagIdList, int ModelID)
        {
            // Counts the logged tags kept across all groups; a total of zero at the end clears the
            // logger.
            int TotalLoggedGrpCount = 0;
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                CommonConstants.LoggerGroupInfoExternal LoggerGrpInfo;
                LoggerGrpInfo = new CommonConstants.LoggerGroupInfoExternal();
                int LoggedTags = 0;
                string TagName = "";
                // Copy of the group's info, changed below and stored back at the end of the pass.
                LoggerGrpInfo = _dataLoggerGroups[i].LoggerGroupInfo;
                // This walks backwards so RemoveAt leaves the unvisited lower indexes in place.
                // LoggedTags and LoggedTagsDataType become the number of tags kept.
                for (int j = _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags - 1; j >= 0; j--)
                {
                    // Tags whose id is in lstConvertAppTagIdList are removed, and the rest are
                    // counted.
                    if (!lstConvertAppTagIdList.Contains(_dataLoggerGroups[i].LoggerGroupTags[j]))
                    {
                        LoggedTags += 1;
                        TotalLoggedGrpCount += 1;
                    }
                    else
                    {
                        TagName = CommonConstants.Conversion_GetTagNameFromTagID(_dataLoggerGroups[i].LoggerGroupTags[j]);
                        CommonConstants.ConversionLog("'" + TagName + "' tag is deleted from data logger logged tag list of group no. " + (i + 1));
                        _dataLoggerGroups[i].LoggerGroupTags.RemoveAt(j);
                        // The tag's data type goes with it (the types are set apart from the tags).
                        if (j < _dataLoggerGroups[i].LoggerGroupTagsDataType.Count)
                            _dataLoggerGroups[i].LoggerGroupTagsDataType.RemoveAt(j);
                        // The array info of the tags after it moves down one place with them.
                        for (int k = j; k < _dataLoggerGroups[i].LoggerGroupTags.Count; k++)
                        {
                            TaskArrayIndex taskArrayIndex;
                            // Example: group 0 has tags A, B, C with keys 0_0, 0_1, 0_2. Removing
                            // B (j = 1) moves 0_2's entry to 0_1, and the line after the loop
                            // removes the stale 0_2.
                            _tagListArrayInfoDictionary.Remove(i.ToString() + "_" + k.ToString());
                            if (_tagListArrayInfoDictionary.TryGetValue(i.ToString() + "_" + (k + 1).ToString(), out taskArrayIndex))
                                _tagListArrayInfoDictionary.Add(i.ToString() + "_" + k.ToString(), taskArrayIndex);
                        }
                        // Removes the key one past the new last tag, left behind by the shift, or
                        // the removed tag's own key when it was last.
                        _tagListArrayInfoDictionary.Remove(i.ToString() + "_" + _dataLoggerGroups[i].LoggerGroupTags.Count.ToString());
                    }
                }
                // The kept count never exceeds the original byte count.
                LoggerGrpInfo.LoggedTags = Convert.ToByte(LoggedTags);
                LoggerGrpInfo.LoggedTagsDataType = Convert.ToByte(LoggedTags);

                //if product isn't V430/F430/f430+/f530+ and doesn't be MX-like family
                if (!CommonConstants.IsProductMX257_Based(ModelID) && !CommonConstants.IsProductMXSpecialCase_OldModel(ModelID))
                {
                    // LoggingMode 1 is set to 0, with a log line, for models outside the two
                    // families tested. The test uses the ModelID argument, not the current
                    // product.
                    if (LoggerGrpInfo.LoggingMode == 1)
                    {
                        CommonConstants.ConversionLog("Fast logging mode is not applicable for this product, hence normal logging mode is set to group no. " + (i + 1));
                        LoggerGrpInfo.LoggingMode = 0;
                    }
                }

                _dataLoggerGroups[i].LoggerGroupInfo = LoggerGrpInfo;
            }
            if (_dataLoggerGroups.Count > 0)
            {
                // When no group keeps a tag, the groups give way to an empty list and a count of
                // 0. Their print settings go with them, while the per-group bit arrays keep their
                // contents.
                if (TotalLoggedGrpCount == 0)
                {
                    // The deleted tags' array info has already left _tagListArrayInfoDictionary above.
                    _dataLoggerGroups = new List<LoggerGroup>();
                    _dataLoggerTotalGroups = 0;
                }
            }
        }
        #endregion
        #endregion 
#region DataLogger XML
        /// <summary>
        /// write the project defined logger information to the enhanced logger file
        /// </summary>
        /// <param name="pFileStream">Opened file stream with project path</param>
        public void WriteXML(FileStream pFileStream)
        {
            // Fresh DataSet on each call, disposed at the end.
            xmlDataLoggerDataSet = new DataSet();
            FileInfo SessionFile = new FileInfo(pFileStream.Name);
            // The XML sits in the CommonConstants.XProjectData folder under a directory named
            // after the project file without its extension, in the project file's own folder.
            string ProjectPath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(SessionFile.Extension));
            string XDataLoggerPath = ProjectPath + "\\" + CommonConstants.XProjectData + "\\";
            string XDataLoggerFile = XDataLoggerPath + CommonConstants.DataLoggerXMLFile;//DataLogger Save XML File-8.9.7
            //Default DataLogger Sample format xml file-.9.6
            string DfltXDataLogger = System.IO.Directory.GetCurrentDirectory() +
                                    "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.DataLoggerXMLFile;//8.9.7
          
            
            // The project's own XML is used first, then the template under the current directory.
            // With neither, nothing is written. Either file must contain the HeaderEx, GrpInfoEx
            // and GrpTgsEx tables.
            if (File.Exists(XDataLoggerFile))
                xmlDataLoggerDataSet.ReadXml(XDataLoggerFile);
            else if (File.Exists(DfltXDataLogger))
                xmlDataLoggerDataSet.ReadXml(DfltXDataLogger);
            else
                return;

            // Old header rows are cleared, and one header row is rebuilt from memory.
            if (xmlDataLoggerDataSet.Tables["HeaderEx"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["HeaderEx"].Rows.Clear();
            DataRow drLoggerASD = xmlDataLoggerDataSet.Tables["HeaderEx"].NewRow();
            drLoggerASD["TlGrpsEx"] = _dataLoggerTotalGroups;
            drLoggerASD["LogDev"] = _dataLoggingType;
            drLoggerASD["MemUseID"] = _dataloggermemoryUesdRegTagId;
            // The TaskArrayIndex helpers add the three special tags' array info as columns of the
            // same header row.
            MemoryUesdRegTagsIdArray.WriteXMLMemoryUesdRegTagsArray(drLoggerASD);
            DataLogClearBitTagsIdArray.WriteXMLDataloggerdataLogClearBitTagId(drLoggerASD);
            DeviceSafeRemovelBitTagsIdArray.WriteXMLDeviceSafeRemovelBitTagsIdArray(drLoggerASD);

            drLoggerASD["MemClearID"] = _dataloggerdataLogClearBitTagId;
            drLoggerASD["SafeRemID"] = _dataloggerdeviceSafeRemovelBitTagId;

            xmlDataLoggerDataSet.Tables["HeaderEx"].Rows.Add(drLoggerASD);
            
            if (xmlDataLoggerDataSet.Tables["GrpInfoEx"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpInfoEx"].Rows.Clear();
            if (xmlDataLoggerDataSet.Tables["GrpTgsEx"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpTgsEx"].Rows.Clear();
            

            // Loops up to the header count and writes GrpID as the zero-based group index; ReadXML
            // relies on that to match tag rows to groups.
            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {

                // A failure in one group is logged and the loop moves on; rows already added for
                // that group stay in the table.
                try
                {
                    DataRow drLogger = xmlDataLoggerDataSet.Tables["GrpInfoEx"].NewRow();
                    drLogger["GrpID"] = i;//indexer value
                    drLogger["LgrMode"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerMode;
                    drLogger["LggMode"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggingMode;
                    drLogger["LggEvnt"] = _dataLoggerGroups[i].LoggerGroupInfo.Reserved3;
                    drLogger["DType"] = _dataLoggerGroups[i].LoggerGroupInfo.DataType;
                    drLogger["NoOfLogdTgs"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags;
                    // FrequencyTags and its array info go into every group row, but ReadXML takes
                    // them from the first row only.
                    drLogger["FreqTg"] = FrequencyTags;
                    TaskArrayIndexFreqTag.WriteXMLFreqDataLogger(drLogger);
                    drLogger["LgrFreqHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour;
                    drLogger["LgrFreqMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute;
                    drLogger["LgrFreqSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond;
                    drLogger["Rsrvd1"] = _dataLoggerGroups[i].LoggerGroupInfo.Reserved1;
                    drLogger["LgrStrtHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeHour;
                    drLogger["LgrStrtMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeMinute;
                    drLogger["LgrStrtSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeSecond;
                    drLogger["LgrStopHr"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeHour;
                    drLogger["LgrStopMin"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeMinute;
                    drLogger["LgrStopSec"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeSecond;
                    // Logging-bit id and array info of slot i, written whatever the group's mode.
                    drLogger["LogBitTg"] = _dataloggerLoggingBitTagId[i];
                    TaskArrayIndexBitTag[i].WriteXMLBitDataLogger(drLogger);
                    drLogger["LgFlNm"] = _dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName;
                    // Group-control id and array info of slot i, written whatever the mode.
                    drLogger["GrpCntID"] = _dataloggergroupControlBitTagId[i];
                    _taskArrayIndexBitTaskTag[i].WriteXMLBitTaskDataLogger(drLogger);
                    xmlDataLoggerDataSet.Tables["GrpInfoEx"].Rows.Add(drLogger);

                    for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                    {
                        DataRow drTags = xmlDataLoggerDataSet.Tables["GrpTgsEx"].NewRow();
                        drTags["GrpID"] = i;
                        // One GrpTgsEx row per logged tag, with id, data type and array info.
                        drTags["TagID"] = _dataLoggerGroups[i].LoggerGroupTags[j];
                        drTags["TagIDDT"] = _dataLoggerGroups[i].LoggerGroupTagsDataType[j];

                        //ArrayIndexer of LoggerGroupTags
                        TaskArrayIndex taskArrayIndexTag1D = new TaskArrayIndex();
                        taskArrayIndexTag1D = GetArrayIndexData(i.ToString() + "_" + j.ToString());
                        taskArrayIndexTag1D.WriteXML(drTags);

                        xmlDataLoggerDataSet.Tables["GrpTgsEx"].Rows.Add(drTags);
                    }
                }
                catch (Exception exp)
                {
                    ExceptionLogger.log(exp, CoreConstStrings.ExWrLoggerInfo,
                                        CoreConstStrings.ExWrLoggerHdr, XDataLoggerPath);
                }

            }
            // The XML is always written to the project path, even when the data came from the
            // template, with its schema so that empty tables are kept.
            xmlDataLoggerDataSet.WriteXml(XDataLoggerFile, XmlWriteMode.WriteSchema);

            xmlDataLoggerDataSet.Dispose();
        }
        /// <summary>
        /// read the logger defenetion information from the enhanced logger file of opened project
        /// </summary>
        /// <param name="pFileStream">Opened file stream</param>
        public void ReadXML(FileStream pFileStream)
        {
            // There is no template fallback: without the project's XML the method returns and
            // leaves the object unchanged.
            xmlDataLoggerDataSet = new DataSet();
            FileInfo SessionFile = new FileInfo(pFileStream.Name);
            string ProjectPath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(SessionFile.Extension));
            string XDataLoggerPath = ProjectPath + "\\" + CommonConstants.XProjectData + "\\";
            string XDataLoggerFile = XDataLoggerPath + CommonConstants.DataLoggerXMLFile;

            if (File.Exists(XDataLoggerFile))
                xmlDataLoggerDataSet.ReadXml(XDataLoggerFile);//DataLogger Save XML File-8.9.7
            else
                return;

            // When HeaderEx is absent or empty, an error is shown instead.
            if (xmlDataLoggerDataSet.Tables.Contains("HeaderEx") && xmlDataLoggerDataSet.Tables["HeaderEx"].Rows.Count > 0)
            {
                try
                {
                    DataRow drLogger = xmlDataLoggerDataSet.Tables["HeaderEx"].Rows[0];
                    // Header ids are read first. Convert throws on absent or DBNull values, and
                    // the outer catch logs it, leaving earlier fields set.
                    _dataLoggerTotalGroups = Convert.ToByte(drLogger["TlGrpsEx"]);
                    _dataLoggingType = Convert.ToByte(drLogger["LogDev"]);
                    _dataloggermemoryUesdRegTagId = Convert.ToInt32(drLogger["MemUseID"]);
                    _dataloggerdataLogClearBitTagId = Convert.ToInt32(drLogger["MemClearID"]);
                    _dataloggerdeviceSafeRemovelBitTagId = Convert.ToInt32(drLogger["SafeRemID"]);

                    // Array info of the three special tags is rebuilt from the header row's
                    // columns.
                    _memoryUesdRegTagsIdArray = new TaskArrayIndex();
                    _memoryUesdRegTagsIdArray = _memoryUesdRegTagsIdArray.ReadXMLMemoryUesdRegTagsArray(drLogger);
                    _dataLogClearBitTagsIdArray = new TaskArrayIndex();
                    _dataLogClearBitTagsIdArray = _dataLogClearBitTagsIdArray.ReadXMLDataloggerdataLogClearBitTagId(drLogger);
                    _deviceSafeRemovelBitTagsIdArray = new TaskArrayIndex();
                    _deviceSafeRemovelBitTagsIdArray = _deviceSafeRemovelBitTagsIdArray.ReadXMLDeviceSafeRemovelBitTagsIdArray(drLogger);
                    //variables compatiblity updation
                    if (CommonConstants._intOldArrayTagID.Contains(_dataloggermemoryUesdRegTagId))
                    {
                        // Ids from the older array scheme in projects read before version 127 are
                        // split into array info and base id, and -1 falls back to DefaultRegTagId.
                        // The same is done for the other two tags below.
                        if (CommonConstants.ProjectReadVersion < 127)
                        {
                            int result = CommonConstants.GetArrayInfoAndTagID(_dataloggermemoryUesdRegTagId, ref _memoryUesdRegTagsIdArray);

                            if (result == -1)
                                _dataloggermemoryUesdRegTagId = CommonConstants.DefaultRegTagId;
                            else
                                _dataloggermemoryUesdRegTagId = result;
                        }
                    }
                    if (CommonConstants._intOldArrayTagID.Contains(_dataloggerdataLogClearBitTagId))
                    {
                        if (CommonConstants.ProjectReadVersion < 127)
                        {
                            int result = CommonConstants.GetArrayInfoAndTagID(_dataloggerdataLogClearBitTagId, ref _dataLogClearBitTagsIdArray);

                            if (result == -1)
                                _dataloggerdataLogClearBitTagId = CommonConstants.DefaultRegTagId;
                            else
                                _dataloggerdataLogClearBitTagId = result;
                        }
                    }
                    if (CommonConstants._intOldArrayTagID.Contains(_dataloggerdeviceSafeRemovelBitTagId))
                    {
                        if (CommonConstants.ProjectReadVersion < 127)
                        {
                            int result = CommonConstants.GetArrayInfoAndTagID(_dataloggerdeviceSafeRemovelBitTagId, ref _deviceSafeRemovelBitTagsIdArray);

                            if (result == -1)
                                _dataloggerdeviceSafeRemovelBitTagId = CommonConstants.DefaultRegTagId;
                            else
                                _dataloggerdeviceSafeRemovelBitTagId = result;
                        }
                    }

                    // A failure inside the group section is logged separately and keeps the header
                    // values and any groups already added.
                    try
                    {
                        if (xmlDataLoggerDataSet.Tables["GrpInfoEx"] != null)
                        {
                            // Groups are appended to _dataLoggerGroups without clearing it. The
                            // row index i is also the group index for the per-group arrays and the
                            // dictionary keys.
                            for (int i = 0; i < xmlDataLoggerDataSet.Tables["GrpInfoEx"].Rows.Count; i++)
                            {
                                LoggerGroup LGrp = new LoggerGroup();
                                CommonConstants.LoggerGroupInfoExternal LGrp_Info = new CommonConstants.LoggerGroupInfoExternal();
                                DataRow drLoggerGrp = xmlDataLoggerDataSet.Tables["GrpInfoEx"].Rows[i];
                                // LoggerMode is taken as stored, with no FL100 translation,
                                // because WriteXML stored the in-memory value.
                                LGrp_Info.LoggerMode = Convert.ToByte(drLoggerGrp["LgrMode"].ToString());//V4-8.9.5
                                // LggMode, LggEvnt and TagIDDT are optional columns. Files without
                                // them keep the defaults or fall back to the group DataType.
                                if (xmlDataLoggerDataSet.Tables["GrpInfoEx"].Columns.Contains("LggMode"))
                                    LGrp_Info.LoggingMode = Convert.ToByte(drLoggerGrp["LggMode"].ToString());
                                if (xmlDataLoggerDataSet.Tables["GrpInfoEx"].Columns.Contains("LggEvnt"))
                                    LGrp_Info.Reserved3 = Convert.ToByte(drLoggerGrp["LggEvnt"].ToString());
                                LGrp_Info.DataType = Convert.ToByte(drLoggerGrp["DType"].ToString());
                                LGrp_Info.LoggedTags = Convert.ToByte(drLoggerGrp["NoOfLogdTgs"].ToString());
                                LGrp_Info.LoggedTagsDataType = LGrp_Info.LoggedTags;
                                // The frequency tag and its array info come from the first row
                                // only.
                                if (i == 0)
                                {
                                    FrequencyTags = Convert.ToInt32(drLoggerGrp["FreqTg"].ToString());
                                    _taskArrayIndexFreqTag.ReadXMLFreqDataLogger(drLoggerGrp, ref _taskArrayIndexFreqTag);
                                    //variables compatiblity updation
                                    if (CommonConstants._intOldArrayTagID.Contains(FrequencyTags))
                                    {
                                        if (CommonConstants.ProjectReadVersion < 127)
                                        {
                                            if (i == 0)
                                            {
                                                int result = CommonConstants.GetArrayInfoAndTagID(FrequencyTags, ref _taskArrayIndexFreqTag);

                                                if (result == -1)
                                                    FrequencyTags = CommonConstants.DefaultRegTagId;
                                                else
                                                    FrequencyTags = result;
                                            }
                                        }
                                    }
                                }
                                LGrp_Info.LoggerFrequencyHour = Convert.ToByte(drLoggerGrp["LgrFreqHr"].ToString());
                                LGrp_Info.LoggerFrequencyMinute = Convert.ToByte(drLoggerGrp["LgrFreqMin"].ToString());
                                LGrp_Info.LoggerFrequencySecond = Convert.ToByte(drLoggerGrp["LgrFreqSec"].ToString());
                                LGrp_Info.Reserved1 = Convert.ToByte(drLoggerGrp["Rsrvd1"].ToString());
                                LGrp_Info.LoggerStartTimeHour = Convert.ToByte(drLoggerGrp["LgrStrtHr"].ToString());
                                LGrp_Info.LoggerStartTimeMinute = Convert.ToByte(drLoggerGrp["LgrStrtMin"].ToString());
                                LGrp_Info.LoggerStartTimeSecond = Convert.ToByte(drLoggerGrp["LgrStrtSec"].ToString());
                                LGrp_Info.LoggerStopTimeHour = Convert.ToByte(drLoggerGrp["LgrStopHr"].ToString());
                                LGrp_Info.LoggerStopTimeMinute = Convert.ToByte(drLoggerGrp["LgrStopMin"].ToString());
                                LGrp_Info.LoggerStopTimeSecond = Convert.ToByte(drLoggerGrp["LgrStopSec"].ToString());
                                // The logging-bit id goes through the same old-scheme conversion,
                                // and its array info is then replaced by the converted one.
                                int Result = Convert.ToInt32(drLoggerGrp["LogBitTg"]);
                                _taskArrayIndexBitTag[i].ReadXMLBitDataLogger(drLoggerGrp, ref _taskArrayIndexBitTag[i]);
                                //variables compatiblity updation
                                if (CommonConstants._intOldArrayTagID.Contains(Result))
                                {
                                    if (CommonConstants.ProjectReadVersion < 127)
                                    {
                                        TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();

                                        int result = CommonConstants.GetArrayInfoAndTagID(Result, ref taskArrayIndexTagTemp);
                                        TaskArrayIndexBitTag[i] = taskArrayIndexTagTemp;
                                        if (result == -1)
                                            Result = CommonConstants.DefaultRegTagId;
                                        else
                                            Result = result;
                                    }
                                }
                                _dataloggerLoggingBitTagId[i] = Result;
                                LGrp_Info.LoggingFileName = Convert.ToString(drLoggerGrp["LgFlNm"].ToString());
                                // The group-control id is converted the same way, and its slot's
                                // array info is replaced.
                                _dataloggergroupControlBitTagId[i] = Convert.ToInt32(drLoggerGrp["GrpCntID"]);
                                _taskArrayIndexBitTaskTag[i].ReadXMLBitTaskDataLogger(drLoggerGrp, ref _taskArrayIndexBitTaskTag[i]);
                                //variables compatiblity updation
                                if (CommonConstants._intOldArrayTagID.Contains(_dataloggergroupControlBitTagId[i]))
                                {
                                    if (CommonConstants.ProjectReadVersion < 127)
                                    {
                                        TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();

                                        int result = CommonConstants.GetArrayInfoAndTagID(_dataloggergroupControlBitTagId[i], ref taskArrayIndexTagTemp);
                                        _taskArrayIndexBitTaskTag[i] = taskArrayIndexTagTemp;
                                        if (result == -1)
                                            _dataloggergroupControlBitTagId[i] = CommonConstants.DefaultRegTagId;
                                        else
                                            _dataloggergroupControlBitTagId[i] = result;
                                    }
                                }
                                LGrp.LoggerGroupInfo = LGrp_Info;
                                // Tag rows are selected by GrpID, and their order in the result
                                // sets each tag's position j and so its "i_j" key.
                                DataRow[] drLoggerTgs = xmlDataLoggerDataSet.Tables["GrpTgsEx"].Select("GrpID='" + i + "'");
                                for (int j = 0; j < drLoggerTgs.Length; j++)
                                {
                                    DataRow drLoggerTag = drLoggerTgs[j];
                                    TaskArrayIndex taskArrayIndexTag1DTemp = new TaskArrayIndex();
                                    // Add throws on a key already present, which the catch logs;
                                    // the dictionary must not hold this group's keys beforehand.
                                    _tagListArrayInfoDictionary.Add(i.ToString() + "_" + j.ToString(), TaskArrayIndex.ReadXML(drLoggerTag));
                                    int TagID = Convert.ToInt32(drLoggerTag["TagID"]);

                                    //variables compatiblity updation
                                    if (CommonConstants._intOldArrayTagID.Contains(TagID))
                                    {
                                        int s = j;
                                        if (CommonConstants.ProjectReadVersion < 127)
                                        {


                                            // For an old-scheme id, the entry just added is
                                            // swapped for the array info that GetArrayInfoAndTagID
                                            // produces.
                                            if (_tagListArrayInfoDictionary.ContainsKey(i.ToString() + "_" + (s).ToString()))
                                                _tagListArrayInfoDictionary.Remove(i.ToString() + "_" + (s).ToString());
                                            TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();

                                            int result = CommonConstants.GetArrayInfoAndTagID(TagID, ref taskArrayIndexTagTemp);

                                            if (result == -1)
                                                TagID = CommonConstants.DefaultRegTagId;
                                            else
                                                TagID = result;
                                            _tagListArrayInfoDictionary.Add(i.ToString() + "_" + (s).ToString(), taskArrayIndexTagTemp);
                                        }
                                    }

                                    LGrp.LoggerGroupTags.Add(TagID);
                                    // Files without TagIDDT give every tag the group's DataType.
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsEx"].Columns.Contains("TagIDDT"))
                                        LGrp.LoggerGroupTagsDataType.Add(Convert.ToInt32(drLoggerTag["TagIDDT"]));
                                    else
                                        LGrp.LoggerGroupTagsDataType.Add(Convert.ToByte(drLoggerGrp["DType"]));
                                }

                                // The new group's address arrays stay null until GetTotalBytes
                                // allocates them.
                                _dataLoggerGroups.Add(LGrp);
                            }


                        }
                    }
                    catch (Exception exp)
                    {
                        ExceptionLogger.Readlog(exp, CoreConstStrings.ExRdLoggerGrpInfo,
                                 CoreConstStrings.ExRdLoggerHdr, XDataLoggerPath);
                    }
                }
                catch (Exception exp)
                {
                    ExceptionLogger.Readlog(exp, CoreConstStrings.ExRdLoggerInfo,
                                    CoreConstStrings.ExRdLoggerHdr, XDataLoggerPath);
                }

            }
            else
            {
                ExceptionLogger.DisplayError(CoreConstStrings.ExRdLoggerNotFndInfo, CoreConstStrings.ExRdLoggerHdr);
            }
        }
        #endregion
    }
}
