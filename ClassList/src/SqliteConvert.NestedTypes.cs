/*
 * Declares the record structs, the logging-mode enum and the shared static tables that the rest of
 * the SqliteConvert partial class uses. No code here reads or writes them. The structs are plain
 * value containers with public fields, so every assignment, list read or method argument works on
 * a copy, and a changed copy has to be stored back to take effect. The static dictionaries and the
 * counter belong to the type rather than to an instance. Whatever one conversion leaves in them is
 * seen by the next one unless the code that fills them clears or resets them first.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ClassList;

public partial class SqliteConvert
{
#region Structure decleretion
    /// <summary>
    /// Groups a text id with two 32-bit unsigned values and a 16-bit unsigned index. The field
    /// types fix the ranges, so a negative number, or one above UInt16.MaxValue, can't go into
    /// Brdrindx without a cast.
    /// </summary>
    public struct ObjTextWizardData
    {
        public int Txtid;
        public UInt32 BGcol;
        public UInt32 FGCol;
        public UInt16 Brdrindx;
    }
    /// <summary>
    /// A row of addressing data keyed by screen, node, block and tag. In a new or default instance
    /// every numeric field is 0 and TagName is null, so code that reads an unfilled row sees zeros
    /// rather than an error.
    /// </summary>
    public struct RPTable
    {
        public int ScreenNo;
        public int NodeID;
        public int BlockNo;
        public int TagID;
        public int Offset;
        public int DataType;
        public int BitNo;
        public int BlkIndexNo;
        public int NodePort;
        public int LowHigh;
        public string TagName;
    }
    /// <summary>
    /// Unlike RPTable, this struct holds the block start address and its prefix as strings, plus a
    /// NoOfTags count and a NodeAddr, and it has no Offset, DataType or BitNo fields. Because it is
    /// a struct, changing a BRTable read from a List&lt;BRTable&gt; indexer changes only the copy.
    /// </summary>
    public struct BRTable
    {
        public int ScreenNo;
        public int NodeID;
        public int BlockNo;
        public string BlkStartAddr;
        public string BlockAddressPrefix;
        public int NoOfTags;
        public int BlkIndexNo;
        public int NodePort;
        public int NodeAddr;
        public string TagName;
        public int TagID;
    }
    /// <summary>
    /// Carries both block address strings and per-tag position fields (Offset, Bitno, LowHigh), so
    /// one row describes a tag together with its block. NoOfReg is a plain int, and the type
    /// enforces no range on it.
    /// </summary>
    public struct FLTable
    {
        public int ScreenNo;
        public int NodePort;
        public int NodeID;
        public int TagID;
        public string BlkStartAddr;
        public string BlockAddressPrefix;
        public int NoOfReg;
        public int Offset;
        public int Bitno;
        public int TagDataType;
        public int NodeAddr;
        public int LowHigh;
        public string TagName;
    }
    /// <summary>
    /// Links an unsigned base tag id to an array index and a virtual address. InitialValue is kept
    /// as text, and SToffset is a double, so any integer offset taken from it needs an explicit
    /// conversion.
    /// </summary>
    public struct ArrayStructForFP4
    {
        public uint baseTagID;
        public int arrayIndex;
        public int virtualAddress;
        public string InitialValue;
        public double SToffset;
    }
    /// <summary>
    /// Pairs a tag name with a double offset. In a default instance tgnm is null, so any lookup
    /// that compares names has to allow for that.
    /// </summary>
    public struct stSMemTagOffset
    {
        public string tgnm;
        public double offset;
    }
    /// <summary>
    /// Each member has an explicit int value from 0 to 5, so reordering or inserting members keeps
    /// the existing numbers stable. Casting an int outside 0..5 to LoggingMode still succeeds, but
    /// the result matches no named member.
    /// </summary>
    public enum LoggingMode : int
    {
        POWER_UP = 0,
        START_STOP_TIME = 1,
        KEY_TASK = 2,
        LOGGING_WITH_RUNTIME_FREQUENCY = 3,
        BIT_TASK = 4,
        EVENT_BASED = 5
    };
    /// <summary>
    /// Pairs a signed tag id with an unsigned screen number. Comparing _Tagid with the uint ids in
    /// TagInitialVal or ArrayStructForFP4 therefore needs a cast.
    /// </summary>
    public struct LogicStruct
    {
        public int _Tagid;
        public uint ScreenNo;
    }
    /// <summary>
    /// Holds int base and virtual tag ids, a data type code and a double offset. Unlike
    /// ArrayStructForFP4, BaseTagID here is signed.
    /// </summary>
    public struct stPLCArrayData
    {
        public int BaseTagID;
        public int VirtualTagID;
        public int DataType;
        public double offset;
    }
    #endregion
    
    /// <summary>
    /// Stores an initial value as a string against an unsigned tag id, which leaves parsing into
    /// the tag's real type to whoever consumes it.
    /// </summary>
    public struct TagInitialVal
    {
        public uint _Tagid;
        public string value;
    }
    /// <summary>
    /// Static and created once per process, so entries added during one conversion remain for later
    /// ones. Dictionary.Add throws when the key is already present, while the indexer overwrites
    /// the existing entry.
    /// </summary>
    public static Dictionary<int, uint> tblNodeIndex = new Dictionary<int, uint>();
    /// <summary>
    /// A two-level static lookup in which the outer int key selects an inner int-to-int dictionary.
    /// The inner dictionary must be created and stored before the chained indexer can write into
    /// it, because reading a missing outer key throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, Dictionary<int, int>> fldindexnumber = new Dictionary<int, Dictionary<int, int>>();
    /// <summary>
    /// A static mutable counter that starts at 65535. Every change to it lasts for the whole
    /// process, so starting over from the initial value needs an explicit reset.
    /// </summary>
    public static int VirtualAddNumber = 65535;

    /// <summary>
    /// A two-dimensional table with one row per entry and exactly three byte columns, read as
    /// Col256Supported[row, 0..2]. Use GetLength(0) for the row count, because Length counts every
    /// byte. As a public static array, any caller can overwrite its contents in place.
    /// </summary>
    public static byte[,] Col256Supported = new byte[,] {
                    { 0,0,0 },    
                    { 48,0,0 },    
                    { 48,48,48 },    
                    { 0,16,16 },   
                    { 32,32,32 }, 
                    { 16,16,16 }, 
                    { 0,48,0 }, 
                    { 48,48,0}, 
                    { 0,48,48}, 
                    { 64,64,64}, 
                    { 80,80,80}, 
                    { 96,96,96}, 
                    { 104,104,104}, 
                    { 112,112,112}, 
                    { 128,128,128}, 
                    { 144,144,144}, 
                    { 160,160,160}, 
                    { 168,168,168}, 
                    { 176,176,176}, 
                    { 192,192,192}, 
                    { 200,200,200}, 
                    { 208,208,208}, 
                    { 216,216,216}, 
                    { 224,224,224}, 
                    { 232,232,232}, 
                    { 240,240,240}, 
                    { 255,255,255}, 
                    { 96,48,48}, 
                    { 96,48,0}, 
                    { 96,0,0}, 
                    { 96,0,96}, 
                    { 96,48,96}, 
                    { 160,0,96}, 
                    { 160,48,96}, 
                    { 160,0,32}, 
                    { 160,48,48}, 
                    { 160,48,0}, 
                    { 160,0,0}, 
                    { 160,96,96}, 
                    { 160,96,48}, 
                    { 160,96,0}, 
                    { 208,0,96},
                    { 208,48,96}, 
                    { 208,96,96}, 
                    { 208,96,0}, 
                    { 208,96,48}, 
                    { 208,48,48}, 
                    { 208,48,0}, 
                    { 208,0,0}, 
                    { 240,96,96},
                    { 240,0,112}, 
                    { 240,48,96}, 
                    { 240,0,96}, 
                    { 240,96,48}, 
                    { 240,96,0}, 
                    { 240,16,32}, 
                    { 240,80,80}, 
                    { 240,0,0}, 
                    { 240,128,128}, 
                    { 240,160,160}, 
                    { 240,160,168}, 
                    { 240,160,208}, 
                    { 240,96,208}, 
                    { 240,96,240}, 
                    { 224,16,208}, 
                    { 232,16,216}, 
                    { 240,0,176}, 
                    { 240,0,160}, 
                    { 240,48,160}, 
                    { 240,96,160}, 
                    { 208,0,144}, 
                    { 208,0,160}, 
                    { 208,48,160}, 
                    { 208,96,160}, 
                    { 240,0,208}, 
                    { 208,96,208}, 
                    { 208,0,208}, 
                    { 208,24,208}, 
                    { 208,48,208}, 
                    { 240,0,240}, 
                    { 240,48,240}, 
                    { 240,160,240}, 
                    { 240,208,240}, 
                    { 208,160,96}, 
                    { 208,160,48}, 
                    { 208,160,0}, 
                    { 208,160,128}, 
                    { 208,160,160}, 
                    { 240,208,160}, 
                    { 240,208,176}, 
                    { 240,208,192}, 
                    { 240,208,208}, 
                    { 208,160,208}, 
                    { 176,160,144}, 
                    { 192,184,152}, 
                    { 208,208,160}, 
                    { 224,224,176}, 
                    { 232,232,192}, 
                    { 240,240,208}, 
                    { 96,96,0}, 
                    { 96,96,48}, 
                    { 0,96,0}, 
                    { 48,96,0}, 
                    { 0,96,48}, 
                    { 48,96,48}, 
                    { 0,128,0}, 
                    { 96,160,48}, 
                    { 96,160,96}, 
                    { 48,160,96}, 
                    { 0,160,96}, 
                    { 0,160,48}, 
                    { 48,160,48}, 
                    { 48,160,0}, 
                    { 0,160,0},
                    { 48,208,0}, 
                    { 0,208,0}, 
                    { 96,208,0}, 
                    { 96,208,96}, 
                    { 64,208,64}, 
                    { 0,208,48}, 
                    { 48,208,48}, 
                    { 96,208,48}, 
                    { 0,208,96}, 
                    { 48,208,96}, 
                    { 0,240,0}, 
                    { 96,240,96}, 
                    { 48,240,48}, 
                    { 48,240,96}, 
                    { 0,240,96}, 
                    { 96,240,48}, 
                    { 96,240,0}, 
                    { 160,240,0}, 
                    { 160,240,48}, 
                    { 160,240,96}, 
                    { 192,224,192}, 
                    { 176,224,192}, 
                    { 176,232,192}, 
                    { 208,240,208}, 
                    { 208,240,0}, 
                    { 208,240,48}, 
                    { 208,240,96}, 
                    { 240,208,96}, 
                    { 240,208,48}, 
                    { 240,208,0}, 
                    { 128,128,0}, 
                    { 160,160,48}, 
                    { 160,160,64}, 
                    { 160,160,96}, 
                    { 176,192,0}, 
                    { 208,208,48}, 
                    { 208,208,96}, 
                    { 176,208,48}, 
                    { 168,192,96}, 
                    { 160,208,96}, 
                    { 160,208,0}, 
                    { 192,176,96}, 
                    { 240,160,96}, 
                    { 240,160,48}, 
                    { 240,160,0}, 
                    { 240,192,0}, 
                    { 240,240,0}, 
                    { 240,240,96}, 
                    { 240,240,48}, 
                    { 224,224,0}, 
                    { 160,240,160}, 
                    { 0,240,160}, 
                    { 48,240,160}, 
                    { 96,240,160}, 
                    { 48,224,160}, 
                    { 48,192,160}, 
                    { 48,208,160}, 
                    { 0,208,160}, 
                    { 0,216,168}, 
                    { 48,216,168}, 
                    { 96,208,160}, 
                    { 176,176,144}, 
                    { 48,96,96}, 
                    { 0,96,96},
                    { 0,128,128}, 
                    { 0,160,160}, 
                    { 96,160,160}, 
                    { 48,240,208}, 
                    { 0,240,208}, 
                    { 160,240,208}, 
                    { 0,208,208}, 
                    { 48,208,208}, 
                    { 96,208,208}, 
                    { 0,192,208}, 
                    { 160,240,240}, 
                    { 96,240,240}, 
                    { 0,240,240}, 
                    { 48,240,240}, 
                    { 208,240,240}, 
                    { 192,240,240}, 
                    { 176,240,240}, 
                    { 160,208,240}, 
                    { 184,208,240}, 
                    { 208,208,240}, 
                    { 160,160,208}, 
                    { 208,0,240}, 
                    { 208,160,240}, 
                    { 160,48,208}, 
                    { 160,0,208}, 
                    { 160,96,208}, 
                    { 208,96,240}, 
                    { 208,48,240}, 
                    { 176,80,192}, 
                    { 160,96,160},
                    { 160,0,160}, 
                    { 160,48,160}, 
                    { 128,0,128}, 
                    { 160,48,240}, 
                    { 160,0,240}, 
                    { 160,96,240}, 
                    { 96,0,160}, 
                    { 96,48,160}, 
                    { 48,0,96}, 
                    { 0,0,96}, 
                    { 0,48,96}, 
                    { 48,48,96}, 
                    { 48,48,112}, 
                    { 0,0,112}, 
                    { 0,0,128}, 
                    { 160,160,240}, 
                    { 48,48,160}, 
                    { 0,0,160}, 
                    { 0,48,160}, 
                    { 48,0,160}, 
                    { 48,96,160}, 
                    { 96,96,160}, 
                    { 0,96,208}, 
                    { 48,96,208}, 
                    { 0,0,208}, 
                    { 96,48,208}, 
                    { 48,48,208}, 
                    { 0,48,208}, 
                    { 0,0,240}, 
                    { 96,0,240}, 
                    { 96,96,240}, 
                    { 0,96,240}, 
                    { 96,48,240}, 
                    { 48,48,240}, 
                    { 48,96,240},
                    { 96,96,208}, 
                    { 96,160,240}, 
                    { 48,160,240}, 
                    { 0,160,240}, 
                    { 48,160,224}, 
                    { 96,160,224}, 
                    { 0,160,208}, 
                    { 96,160,208}, 
                    { 48,160,208}, 
                    { 0,192,224}, 
                    { 0,208,240}, 
                    { 48,208,240}, 
                    { 96,208,240} 
                };
}
