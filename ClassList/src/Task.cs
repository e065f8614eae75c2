using System;

//*****************************************************************************
//
// ClassList - Task List Definition File
// version 1.0.0, 12/09/2014
//
// Declaration only
//*****************************************************************************

namespace ClassList
{
    // This class defines a single task assigned to a button or projcet startup
    // or screen showing
    [Serializable()]
    public class Task: Object
    {
        /// <summary>
        /// The [Serializable] attribute makes .NET serialization store every field here, private
        /// ones included, under its own name and type. Renaming, retyping or removing a field
        /// changes the stored shape of a task, so older saved data may no longer read back into it.
        /// </summary>
        private Int32 _taskID;
        private Byte _taskBytesRequired;
        private short _taskcode;
        private Int32 _taskProjectID;
        private Byte _taskAdjByte;
        private UInt16 _taskScreenNumber;

        /// <summary>
        /// Each address buffer is allocated with 6 bytes in the constructor, so a new task can be
        /// indexed from 0 to 5 without a null check. The setters accept any array, including null
        /// or one of another length, so that size holds only until a caller replaces the buffer.
        /// </summary>
        private Byte[] _taskTagAIndirectAddressBytes;
        private Byte[] _taskTagADirectAddressBytes;
        private Byte[] _taskTagBIndirectAddressBytes;
        private Byte[] _taskTagBDirectAddressBytes;

        private Int32 _taskTag1;
        private Int32 _taskTag2;

        /// <summary>
        /// Only the two tag names start as empty strings. EnableControl, FilenameOrTag, Filename,
        /// BlockName and EmailGroupName start as null, so readers of those must handle null on a
        /// task that was never edited.
        /// </summary>
        private string _taskTagName1 = "";
        private string _taskTagName2 = "";

        private Byte _taskNumberType;

        private Byte _taskGroupNoExportCSV;
        private Byte _taskImportRecipeDevice;
        private Byte _taskExportRecipeDevice;
        /// <summary>
        /// This is a plain Int32, unlike ScreenNumber and ScreenNumberOfDataEntry, which are
        /// UInt16. Copying between them needs a range check, because values above 65535 or below 0
        /// do not fit the UInt16 fields.
        /// </summary>
        private Int32 _emalscreenNo;
        private string _groupName;


        // Added 10/06/2016 for Set / Reset 10
        private string _taskEnableControl;
        
        // Added 18/03/2016 for increased MODBUS number of registers
        private Int32 _taskEnableTag;
        private Int32 _taskDoneTag;
        private Int32 _taskErrorTag;

        private Byte[] _taskEnableTagDirectAddressBytes;
        private Byte[] _taskDoneTagDirectAddressBytes;
        private Byte[] _taskErrorTagDirectAddressBytes;

        private Byte[] _taskEnableTagInDirectAddressBytes;
        private Byte[] _taskDoneTagInDirectAddressBytes;
        private Byte[] _taskErrorTagInDirectAddressBytes;


        // Added 05/07/2016 for new datalogger functions
        private string _taskFilenameOrTag;                      // plus Tag1

        private Int32 _taskStartEndDateTimeTag;
        private Int32 _taskDataLoggerGroupTag;

        private Int32 _taskStartRegisterFilenameTag;            // plus done tag
        private string _taskFilename;

        private Int32 _taskStatusRegisterTag;                   // plus done tag

        private Byte[] _taskDateTimeTagDirectAddressBytes;
        private Byte[] _taskDateTimeTagInDirectAddressBytes;

        private Byte[] _taskGroupTagDirectAddressBytes;
        private Byte[] _taskGroupTagInDirectAddressBytes;

        private Byte[] _taskFilenameTagDirectAddressBytes;
        private Byte[] _taskFilenameTagInDirectAddressBytes;

        private Byte[] _taskStatusRegisterTagDirectAddressBytes;
        private Byte[] _taskStatusRegisterTagInDirectAddressBytes;



        /// <summary>
        /// The number fields below are kept apart, and each has its own setter. Setting one leaves
        /// the others at their old values. Which of them a task really uses is chosen elsewhere,
        /// for example by the bits of TaskAdjByte.
        /// </summary>
        private UInt32 _taskUnsignedNumber;
        private Int32 _taskSignedNumber;
        private Int16 _taskNumberOfBlocks;
        /// <summary>
        /// Int16 caps this value at 32767. A larger setting must be checked before assignment,
        /// because a narrowing cast from int wraps silently.
        /// </summary>
        private Int16 _taskDownloadTime;

        /// <summary>
        /// This byte is paired with DelayValue below. The value alone does not say which unit or
        /// kind of delay applies.
        /// </summary>
        private Byte _taskTypeOfDelayValue;
        /// <summary>
        /// Int16 allows negative values and caps the delay at 32767. Nothing in this class rejects
        /// a negative delay.
        /// </summary>
        private Int16 _taskDelayValue;

        private Byte _taskOperandType;
        private Byte _taskOperationType;

        private UInt16 _taskRTCNumber;
        private Int16 _taskGroupNumber;
        private Int16 _taskPortNumber;

        private Byte _taskNumericKeyCode;   // copied from entry.cs - numeric key code
        private UInt16 _taskScreenNumberOfDataEntry;
        private UInt16 _taskObjectNumberOfDataEntry;    // copied from drawingobjects.cs - ObjectNoScreen

        //Added 24/02/11 for Bar graph/meter/progress indicator/wave graph
        private DrawingObjects _tasksShapeID;

        /// <summary>
        /// The float and double copies of the number are separate fields. Writing FloatNumber does
        /// not update FloatNumber_double, and the reverse is also true, so code that writes one and
        /// reads the other sees a stale value.
        /// </summary>
        private float _taskfNumber;
        private double _taskfNumber_double;
        private string _taskBlockName;

        // Added 25/08/11 for Tag value Limit
        private UInt32 _taskValueLimitUnsignedNumber;
        private Int32 _taskValueLimitSignedNumber;
        private float _taskValueLimitfNumber;
        private double _taskValueLimitfNumber_double;

        /// <summary>
        /// TagLimit is only a flag. Setting it to false does not clear the ValLimit values, and
        /// setting it to true does not fill them in. They keep whatever was last assigned.
        /// </summary>
        private bool _taskTagLimit;



        /// <summary>
        /// These are public fields, not properties. They are created in the constructor, but any
        /// caller can replace them or set them to null.
        /// </summary>
        public TaskArrayIndex taskArrayIndexTagA;
        public TaskArrayIndex taskArrayIndexTagB;


        /// <summary>
        /// Initializes a new instance of the Task class.
        /// </summary>
        public Task()
        {
            //clear all bytes

            _taskTagADirectAddressBytes = new Byte[6];
            // All buffers are allocated here so that a freshly made task already has zero-filled
            // 6-byte address arrays. The serializer and the editors can then read them before any
            // tag is chosen.
            _taskTagAIndirectAddressBytes = new Byte[6];
            _taskTagBDirectAddressBytes = new Byte[6];
            _taskTagBIndirectAddressBytes = new Byte[6];

            _taskEnableTagDirectAddressBytes = new Byte[6];
            _taskDoneTagDirectAddressBytes = new Byte[6];
            _taskErrorTagDirectAddressBytes = new Byte[6];

            _taskEnableTagInDirectAddressBytes = new Byte[6];
            _taskDoneTagInDirectAddressBytes = new Byte[6];
            _taskErrorTagInDirectAddressBytes = new Byte[6];

            _taskDateTimeTagDirectAddressBytes = new Byte[6];
            _taskDateTimeTagInDirectAddressBytes = new Byte[6];

            _taskGroupTagDirectAddressBytes = new Byte[6];
            _taskGroupTagInDirectAddressBytes = new Byte[6];
            _taskFilenameTagDirectAddressBytes = new Byte[6];
            _taskFilenameTagInDirectAddressBytes = new Byte[6];
            _taskStatusRegisterTagDirectAddressBytes = new Byte[6];
            _taskStatusRegisterTagInDirectAddressBytes = new Byte[6];

            // Both array-index objects exist from construction, so code reading taskArrayIndexTagA
            // or taskArrayIndexTagB on a new task does not get null.
            taskArrayIndexTagA = new TaskArrayIndex();
            taskArrayIndexTagB = new TaskArrayIndex();
        }


        public byte GroupNoExportCSV
        {
            get { return (_taskGroupNoExportCSV); }
            set { _taskGroupNoExportCSV = value; }
        }

        public byte ImportRecipeDevice
        {
            get { return (_taskImportRecipeDevice); }
            set { _taskImportRecipeDevice = value; }
        }

        public byte ExportRecipeDevice
        {
            get { return (_taskExportRecipeDevice); }
            set { _taskExportRecipeDevice = value; }
        }

        public int EmailScreenNumber
        {
            get { return (_emalscreenNo); }
            set { _emalscreenNo = value; }
        }

        public string EmailGroupName
        {
            get { return (_groupName); }
            set { _groupName = value; }
        }

        // 22/09/2016 - new Set / Reset 10 functions added for Record lists - added 6 new functions
        public Byte OperandType
        {
            get { return (_taskOperandType); }
            set { _taskOperandType = value; }
        }

        public Byte OperationType
        {
            get { return (_taskOperationType); }
            set { _taskOperationType = value; }
        }


        public Byte TypeOfDelayValue
        {
            get { return (_taskTypeOfDelayValue); }
            set { _taskTypeOfDelayValue = value; }
        }

        public Int16 DelayValue
        {
            get { return (_taskDelayValue); }
            set { _taskDelayValue = value; }
        }

        public Int16 DownloadTime
        {
            get { return (_taskDownloadTime); }
            set { _taskDownloadTime = value; }
        }


        ////////////////////////////////////////

        /// <summary>
        /// Gets or sets the TaskID
        /// </summary>
        public Int32 TaskID
        {
            get { return (_taskID); }
            set { _taskID = value; }
        }



        // Added 09/03/2016
        public UInt16 ScreenNumber
        {
            get { return (_taskScreenNumber); }
            set { _taskScreenNumber = value; }
        }


        // Added 09/03/2016
        // RTC only (5040) - unique RTC number per project file
        public UInt16 RTCNumber
        {
            get { return (_taskRTCNumber); }
            set { _taskRTCNumber = value; }
        }


        /// <summary>
        /// Gets or sets the number of bytes required to complete the task in 
        /// compiled form
        /// </summary>
        public Byte TaskBytes
        {
            // Byte limits the compiled length of a task to 255. A longer encoding cannot be
            // recorded here, and a cast from int would wrap. For example, 260 becomes 4.
            get { return (_taskBytesRequired); }
            set { _taskBytesRequired = value; }
        }

        /// <summary>
        /// Gets the 'code' character representation of the task/action. A list 
        /// of codes for each task can be found in the ACE_Converter() method in 
        /// the AceDcuSerial class
        /// </summary>
        public short TaskCode
        {
            // The code is a short. Sign and width matter when it is written as a code value into
            // the compiled form.
            get { return (_taskcode); }
            set { _taskcode = value; }
        }

        /// <summary>
        /// Gets or sets the expanded point number of the destination 
        /// Project.FileDirectory file. 0000 = host  0001 = 6040-1 etc
        /// </summary>
        public Int32 TaskProjectID
        {
            get { return (_taskProjectID); }
            set { _taskProjectID = value; }
        }

        /// <summary>
        /// Gets or sets the task adjustment byte. Each bit represents something 
        /// different and will be followed by additional bytes if required. Bit 0 
        /// = destination comms. Bit 1 = tag A handling. Bit 2 = Tag B handling. 
        /// Bit 3 = unsigned number. Bit 4 = signed number. Bit 5 = floating 
        /// number. Bit 6 = Tag A further details (host only). Bit 7 = Numeric 
        /// type referenced when BIT5=TRUE.
        /// 
        /// Destination handling Bit = 0
        /// editing on TPI/2 at runtime will result in the task doing nothing
        /// 
        /// When tag A handling bit = 1 then the list below describes the bits
        /// that will follow. When Tag A handling = 0, then this task does not
        /// reference a tag and the remaining bits are not set.
        /// 
        ///     DIRECT/INDIRECT Bit = 0 then its a direct address Tag
        ///     Bit = 1 then its a indirect address Tag, unsigned, floating
        ///   point or signed data follows
        /// 
        ///     WORD/BIT Tag Bit = 0 then its a word tag
        ///     Bit = 1 then its a bit tag
        /// 
        /// tag data bytes as follows
        /// byte 1 Tag/Register number
        /// byte 2 Tag/Register number
        /// byte 3 Tag/Register number
        /// 
        /// if SECOND TAG REQUIRED Bit = 1 then
        /// 
        /// byte 4 0 = module 1 etc - points to where the project resides
        /// byte 5 ASCII character 1 then character 2 shown sequentially for as
        ///   many bytes as required. Column routine handles the amount of bytes
        /// 
        /// If DIRECT/INDIRECT Bit 1 = TRUE then a further Byte will follow.
        /// VALUE LIMIT? Bit = 0 No range check Bit = 1 Check the tag value with
        /// the high and low range number . This value immediately follows the
        /// byte. If FALSE then no range byte will follow.
        ///     WORD/BIT Tag Bit = 0 then its a word tag
        ///     Bit = 1 then its a bit tag
        /// 
        /// When unsigned Number Bit = 1 then following this byte is a three 
        /// byte unsigned number
        /// 
        /// When signed number Bit = 1 then following this byte is a three byte 
        /// signed number
        /// 
        /// When Floating point (real) number Bit = 1 then following this byte is
        /// a eight byte real number
        /// 
        /// When Tag A further details (host only) Bit = 1 then following this 
        /// byte is the Field Id - a three byte number
        /// 
        /// When Numeric Type referenced (bit 5 = 1) Bit = 0 then following this 
        /// byte is a one byte numeric code (index number) Bit =1 then following 
        /// this byte is a sixteen byte numeric code
        /// </summary>
        public Byte TaskAdjByte
        {
            // Several bits can be set at once. For example, tag A handling (bit 1) together with
            // an unsigned number (bit 3) gives 0x02 | 0x08 = 0x0A. Each set bit adds its own
            // trailing bytes, so the compiled length depends on this byte.
            get { return (_taskAdjByte); }
            set { _taskAdjByte = value; }
        }


        /// <summary>
        /// Gets or sets the TagADirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] TagADirectAddBytes
        {
            // The getter returns the stored array itself, not a copy. Writing into the returned
            // array changes this task directly. If the same array is assigned to two tasks, they
            // share one buffer.
            get { return (_taskTagADirectAddressBytes); }
            set { _taskTagADirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagAIndirectAddBytes array of bytes where byte 1 =
        /// 0x18 and bytes 3-5 are project and tag numbers
        /// </summary>
        public Byte[] TagAIndirectAddBytes
        {
            // This buffer holds the indirect address, and TagADirectAddBytes holds the direct one.
            // Both are always present, so which one a task uses comes from the direct/indirect
            // bit, not from a null test.
            get { return (_taskTagAIndirectAddressBytes); }
            set { _taskTagAIndirectAddressBytes = value; }
        }


        //Added 11/06/05 For new tag data
        /// <summary>
        /// Gets or sets the TagBDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] TagBDirectAddBytes
        {
            get { return (_taskTagBDirectAddressBytes); }
            set { _taskTagBDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagBIndirectAddBytes array of bytes where byte 1 =
        /// 0x18 and bytes 3-5 are project and tag numbers
        /// </summary>
        public Byte[] TagBIndirectAddBytes
        {
            get { return (_taskTagBIndirectAddressBytes); }
            set { _taskTagBIndirectAddressBytes = value; }
        }


        /// <summary>
        /// Gets or sets the Tag1 number. This is the tag number only and doesnt
        /// factor for RTC, NetLinx and host projects, which in essence change
        /// the tag/register number
        /// </summary>
        public Int32 Tag1
        {
            // This is the raw tag number. Any project-dependent adjustment to the register number
            // has to be applied by the caller.
            get { return (_taskTag1); }
            set { _taskTag1 = value; }
        }

        /// <summary>
        /// Gets or sets the Tag2 number. This is the tag number only and doesnt
        /// factor for RTC, NetLinx and host projects, which in essence change
        /// the tag/register number
        /// </summary>
        public Int32 Tag2
        {
            get { return (_taskTag2); }
            set { _taskTag2 = value; }
        }

        /// <summary>
        /// Gets or sets the Tag1 Name
        /// </summary>
        public string STagName1
        {
            // This defaults to an empty string, not null. A test for "no tag name" should check
            // for empty.
            get { return (_taskTagName1); }
            set { _taskTagName1 = value; }
        }

        /// <summary>
        /// Gets or sets the Tag2 Name
        /// </summary>
        public string STagName2
        {
            get { return (_taskTagName2); }
            set { _taskTagName2 = value; }
        }


        /// <summary>
        /// Gets or sets the NumberType attached to the next three bytes of data
        /// as described by the adjustment bit. Declared for 
        /// compatibility with conversion to Ansi C code
        /// </summary>
        public Byte NumberType
        {
            // A single byte, so at most 256 distinct number types can be stored.
            get { return (_taskNumberType); }
            set { _taskNumberType = value; }
        }




        /// <sumary>
        /// 22/09/2016 - new Set / Reset 10 functions added for Record lists - added two new functions
        /// 
        /// Gets or sets the enable control tag as an ASCII[A-Z][A-Z]
        /// numeric value with two letters each representing a number
        /// from 0-9 and a-z = "00" - "ZZ",
        /// e value = 10,
        /// Z value ="ZZ"
        /// Set 5 and Reset 5 already use this value in emulation mode but not edit mode
        /// This value will now replace the EditModeData[x] array directly
        /// mode
        /// </sumary>
        public string EnableControl
        {
            // A string is stored as given, with no check on its length or on the letters used.
            get { return (_taskEnableControl); }
            set { _taskEnableControl = value; }
        }

        /// <summary>
        /// Gets or sets the enableTagnumber. This is the tag number only and doesnt
        /// factor for RTC, NetLinx and host projects, which in essence change
        /// the tag/register number
        /// </summary>
        public Int32 EnableTag
        {
            get { return (_taskEnableTag); }
            set { _taskEnableTag = value; }
        }

        /// <summary>
        /// Gets or sets the doneTagnumber. This is the tag number only and doesnt
        /// factor for RTC, NetLinx and host projects, which in essence change
        /// the tag/register number
        /// </summary>
        public Int32 DoneTag
        {
            get { return (_taskDoneTag); }
            set { _taskDoneTag = value; }
        }


        /// <summary>
        /// Gets or sets the errorTagnumber. This is the tag number only and doesnt
        /// factor for RTC, NetLinx and host projects, which in essence change
        /// the tag/register number
        /// </summary>
        public Int32 ErrorTag
        {
            get { return (_taskErrorTag); }
            set { _taskErrorTag = value; }
        }


        /// <summary>
        /// Gets or sets the TagEnableDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] EnableTagDirectAddBytes
        {
            // Like the tag A and tag B buffers, the getter exposes the live 6-byte array. Edits
            // made through it are kept.
            get { return (_taskEnableTagDirectAddressBytes); }
            set { _taskEnableTagDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagDoneDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] DoneTagDirectAddBytes
        {
            get { return (_taskDoneTagDirectAddressBytes); }
            set { _taskDoneTagDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagErrorDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] ErrorTagDirectAddBytes
        {
            get { return (_taskErrorTagDirectAddressBytes); }
            set { _taskErrorTagDirectAddressBytes = value; }
        }


        /// <summary>
        /// Gets or sets the TagEnableInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        /// 
        public Byte[] EnableTagInDirectAddBytes
        {
            get { return (_taskEnableTagInDirectAddressBytes); }
            set { _taskEnableTagInDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagDoneInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] DoneTagInDirectAddBytes
        {
            get { return (_taskDoneTagInDirectAddressBytes); }
            set { _taskDoneTagInDirectAddressBytes = value; }
        }


        /// <summary>
        /// Gets or sets the TagErrorInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] ErrorTagInDirectAddBytes
        {
            get { return (_taskErrorTagInDirectAddressBytes); }
            set { _taskErrorTagInDirectAddressBytes = value; }
        }





        //////////////////
        // New Datalogger tasks added 05/07/2016

        /// <sumary>
        /// Gets or sets the string to be used as new sample/datapoint taskname
        /// Filename / Tag value as ascii text tag number
        /// </sumary>
        public string FilenameOrTag
        {
            get { return (_taskFilenameOrTag); }
            set { _taskFilenameOrTag = value; }
        }

      

        /// <summary>
        /// Gets or sets the tagnumber for storing the date and time combined tag (Int32)
        /// </summary>
        public Int32 StartEndDateTimeTag
        {
            // The date and time are held in one combined Int32 tag number.
            get { return (_taskStartEndDateTimeTag); }
            set { _taskStartEndDateTimeTag = value; }
        }

        /// <summary>
        /// Gets or sets the tagnumber (int32) for storing the DataLogger Group Tag selected
        /// </summary>
        public Int32 DataLoggerGroupTag
        {
            get { return (_taskDataLoggerGroupTag); }
            set { _taskDataLoggerGroupTag = value; }
        }

        /// <summary>
        /// Gets or sets the start register tagnumber (int32) for storing the DataLogger filename tag for further processing
        /// </summary>
        public Int32 StartRegisterFilenameTag
        {
            get { return (_taskStartRegisterFilenameTag); }
            set { _taskStartRegisterFilenameTag = value; }
        }

        /// <sumary>
        /// Gets or sets the string to be used as new data log filename
        /// </sumary>
        public string Filename
        {
            get { return (_taskFilename); }
            set { _taskFilename = value; }
        }

        /// <summary>
        /// Gets or sets the start register tagnumber (int32) for storing the datalogger status register tag for further processing. Regsister plus 1 for general status register.
        /// and +2 for devicestatus
        /// </summary>
        public Int32 StatusRegisterTag
        {
            // This is the first of a run of registers. The next two registers, +1 for general
            // status and +2 for device status, are implied by this one value and are not stored
            // separately.
            get { return (_taskStatusRegisterTag); }
            set { _taskStatusRegisterTag = value; }
        }


        /// <summary>
        /// Gets or sets the TagDateTimeDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] DateTimeTagDirectAddBytes
        {
            get { return (_taskDateTimeTagDirectAddressBytes); }
            set { _taskDateTimeTagDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagGroupDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] GroupTagDirectAddBytes
        {
            get { return (_taskGroupTagDirectAddressBytes); }
            set { _taskGroupTagDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagFilenameDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] FilenameTagDirectAddBytes
        {
            get { return (_taskFilenameTagDirectAddressBytes); }
            set { _taskFilenameTagDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagStatusRegisterDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] StatusRegisterTagDirectAddBytes
        {
            get { return (_taskStatusRegisterTagDirectAddressBytes); }
            set { _taskStatusRegisterTagDirectAddressBytes = value; }
        }



        /// <summary>
        /// Gets or sets the TagDateTimeInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] DateTimeTagInDirectAddBytes
        {
            get { return (_taskDateTimeTagInDirectAddressBytes); }
            set { _taskDateTimeTagInDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagGroupInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] GroupTagInDirectAddBytes
        {
            get { return (_taskGroupTagInDirectAddressBytes); }
            set { _taskGroupTagInDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagFilenameInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] FilenameTagInDirectAddBytes
        {
            get { return (_taskFilenameTagInDirectAddressBytes); }
            set { _taskFilenameTagInDirectAddressBytes = value; }
        }

        /// <summary>
        /// Gets or sets the TagStatusRegisterInDirectAddBytes array of bytes where byte 1 =
        /// unknown and bytes 3-5 are project and tag numbers [1][2]
        /// </summary>
        public Byte[] StatusRegisterTagInDirectAddBytes
        {
            get { return (_taskStatusRegisterTagInDirectAddressBytes); }
            set { _taskStatusRegisterTagInDirectAddressBytes = value; }
        }



        // End of new datalogger tasks added 05/07/2016
        ///////////////////////////////////////////





        /// <summary>
        /// Gets or sets the UnsignedNumber that will follow the three bytes of
        /// data as described by the adjustment byte. Written as a three digit 
        /// 0 filled Ascii numberstring
        /// </summary>
        public UInt32 UnsignedNumber
        {
            // If this value is packed into three bytes, as the adjustment-byte notes describe,
            // only 0 to 16,777,215 fits. A full UInt32 value such as 20,000,000 needs more than
            // three bytes.
            get { return (_taskUnsignedNumber); }
            set { _taskUnsignedNumber = value; }
        }

        /// <summary>
        /// Gets or sets the SignedNumber that will follow the three bytes of
        /// data as described by the adjustment byte. Written as a three digit 
        /// 0 filled Ascii numberstring
        /// </summary>
        public Int32 SignedNumber
        {
            // In a three-byte signed form, the range is -8,388,608 to 8,388,607, which is narrower
            // than Int32.
            get { return (_taskSignedNumber); }
            set { _taskSignedNumber = value; }
        }

        /// <summary>
        /// Gets or sets the number of records the ExecBlock task is to handle
        /// </summary>
        public Int16 NumberOfBlocks
        {
            // Int16 lets this count go negative or up to 32767. Nothing in this class enforces a
            // positive count.
            get { return (_taskNumberOfBlocks); }
            set { _taskNumberOfBlocks = value; }
        }

        /// <summary>
        /// Gets or sets the group number associated with the pager task
        /// </summary>
        public Int16 GroupNumber
        {
            get { return (_taskGroupNumber); }
            set { _taskGroupNumber = value; }
        }

        /// <summary>
        /// Gets or sets the port number associated with the pager task
        /// </summary>
        public Int16 PortNumber
        {
            get { return (_taskPortNumber); }
            set { _taskPortNumber = value; }
        }

        /// <summary>
        /// Gets or sets the numeric key code associate with the data entry task
        /// </summary>
        public Byte NumericKeyCode
        {
            get { return (_taskNumericKeyCode); }
            set { _taskNumericKeyCode = value; }
        }

        /// <summary>
        /// Gets or sets the screen number of the screen containing the entry 
        /// object
        /// </summary>
        public UInt16 ScreenNumberOfDataEntry
        {
            get { return (_taskScreenNumberOfDataEntry); }
            set { _taskScreenNumberOfDataEntry = value; }
        }

        /// <summary>
        /// Gets or sets the object number of the entry object
        /// </summary>
        public UInt16 ObjectNumberOfDataEntry
        {
            get { return (_taskObjectNumberOfDataEntry); }
            set { _taskObjectNumberOfDataEntry = value; }
        }


        /// <summary>
        /// Gets or sets the ShapeID associated with the task of changing meter 
        /// value, scaling and range
        /// </summary>
        public DrawingObjects ShapeID
        {
            // This holds a reference to a drawing object, not a number. Serializing a task
            // therefore also takes in the object it points to, and it may be null when no shape is
            // linked.
            get { return (_tasksShapeID); }
            set { _tasksShapeID = value; }
        }

        /// <summary>
        /// Gets or sets the floating point number
        /// </summary>
        public float FloatNumber
        {
            get { return (_taskfNumber); }
            set { _taskfNumber = value; }
        }

        /// <summary>
        /// Gets or sets the floating point number
        /// </summary>
        public double FloatNumber_double
        {
            get { return (_taskfNumber_double); }
            set { _taskfNumber_double = value; }
        }

        /// <summary>
        /// Gets or sets the name of the block to be handled by the ExecBlock 
        /// task
        /// </summary>
        public string BlockName
        {
            get { return (_taskBlockName); }
            set { _taskBlockName = value; }
        }


        /// <summary>
        /// Gets or sets the flag telling whether the tag has a highest and 
        /// lowest value limit
        /// </summary>
        public bool TagLimit
        {
            // This flag is independent of the ValLimit numbers below. See the note on the field.
            get { return (_taskTagLimit); }
            set { _taskTagLimit = value; }
        }

        /// <summary>
        /// Gets or sets the ValLimitUnsignedNumber that will follow the three
        /// bytes of data as described by the adjustment byte. Written as a 
        /// three character 0 filled Ascii numberstring
        /// </summary>
        public UInt32 ValLimitUnsignedNumber
        {
            // This follows the same three-byte bound as UnsignedNumber: 0 to 16,777,215.
            get { return (_taskValueLimitUnsignedNumber); }
            set { _taskValueLimitUnsignedNumber = value; }
        }


        /// <summary>
        /// Gets or sets the ValLimitSignedNumber that will follow the three 
        /// bytes of data as described by the adjustment byte. Written as a 
        /// three character 0 filled Ascii numberstring
        /// </summary>
        public Int32 ValLimitSignedNumber
        {
            get { return (_taskValueLimitSignedNumber); }
            set { _taskValueLimitSignedNumber = value; }
        }


        /// <summary>
        /// Gets or sets the ValLimitfNumber that will follow the three 
        /// bytes of data as described by the adjustment byte. Written as a 
        /// three character 0 filled Ascii numberstring
        /// </summary>
        public float ValLimitfloatNumber
        {
            // As with FloatNumber, the float and double limit copies do not track each other.
            get { return (_taskValueLimitfNumber); }
            set { _taskValueLimitfNumber = value; }
        }

        /// <summary>
        /// Gets or sets the ValLimitfNumber that will follow the three 
        /// bytes of data as described by the adjustment byte. Written as a 
        /// three character 0 filled Ascii numberstring
        /// </summary>
        public double ValLimitfNumber_double
        {
            get { return (_taskValueLimitfNumber_double); }
            set { _taskValueLimitfNumber_double = value; }
        }




    }

}
