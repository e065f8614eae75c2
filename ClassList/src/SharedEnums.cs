using System;

namespace ClassList
{
    /// <summary>
    /// Product IDs, as stored in ProductData.iProductID and CommonConstants.ProductIdentifier.
    /// The ID_nnnn_ members carry their ID in the name. The class CommonConstants has a nested
    /// enum of the same name; code inside namespace ClassList means this one.
    /// </summary>
    public enum ProductID
    {
        ID_1230_SmartHandHeldAPI = 1230,
        ID_1240_Prizm3_CT = 1240,
        ID_1241_Prizm3_CP = 1241,
        ID_1243_P3_CompactOEM = 1243,
        ID_1250_Prizm3 = 1250,
        ID_1252_P3_Mono = 1252,
        ID_1253_P3_Compact = 1253,
        ID_3801_SmartTabletAPI = 3801,
        ID_4014_ALLINONE = 4014,
        ID_4018_DIGITALALLINONE = 4018,

        // Guess: the tree shows no ID for the products below (their names carry none and no
        // literal is compared with them), so each takes a number that no other product ID in the
        // tree uses.
        PRODUCT_NQ3_MQ000_B = 2101,
        PRODUCT_NQ3_TQ000_B = 2102,
        PRODUCT_NQ3_TQ010_B = 2103,
        PRODUCT_NQ5_MQ000_B = 2111,
        PRODUCT_NQ5_MQ001_B = 2112,
        PRODUCT_NQ5_MQ010_B = 2113,
        PRODUCT_NQ5_MQ011_B = 2114,
        PRODUCT_NQ5_SQ000_B = 2115,
        PRODUCT_NQ5_SQ001_B = 2116,
        PRODUCT_NQ5_SQ010_B = 2117,
        PRODUCT_NQ5_SQ011_B = 2118,
        FC5A = 2201,
        FC6A_D16R1 = 2211,
        FC6A_D16P1 = 2212,
        FC6A_D32K3 = 2213
    }

    /// <summary>
    /// Product IDs of the text and graphics panels, compared with the product ID the screen
    /// builders get. They are the IDs ProductVersions names: the erase-application screen
    /// (Screen.EraseApplication.cs) and the erase-retentive screen (Screen.EraseRetentiveMemory.cs) place the same objects for
    /// GRAPH95/GRAPH95_ES1 as for 5712/5710, and split the other six products into the same
    /// groups (white and coloured backgrounds, the large-screen text of 1250/1230). The pairs
    /// within a group (PRIZM/BURNABY, MANHATTAN_CAS/BURNABY_ES4, CASSIOPEE/PRIMEPLUS_CAS) are a
    /// guess, by the ES variant taking the lower ID as GRAPH95_ES1 does and by CASSIOPEE, like
    /// 1250, having a large-screen layout.
    /// </summary>
    public enum Product_Identifier
    {
        PRIMEPLUS_CAS = 1230,
        CASSIOPEE = 1250,
        PRIZM = 3503,
        MANHATTAN_CAS = 3801,
        BURNABY_ES4 = 5706,
        BURNABY = 5708,
        GRAPH95_ES1 = 5710,
        GRAPH95 = 5712
    }

    /// <summary>
    /// Product IDs compared without a cast with an int product ID, so they are int constants.
    /// </summary>
    public static class ProductVersions
    {
        public const int PRIZM1230 = 1230;
        public const int PRIZM1250 = 1250;
        public const int PV3503 = 3503;
        public const int PRIZM3801 = 3801;
        public const int PRIZM5706 = 5706;
        public const int PRIZM5708 = 5708;
        public const int PRIZM5710 = 5710;
        public const int PRIZM5712 = 5712;
    }

    /// <summary>
    /// PLC (protocol) codes of a node, as stored in NodeInfo._btPLCCode, in the tag table's
    /// PLCCode column and in the PLCCode column of ModelInformation.xml, which must carry the
    /// same numbers. Code 0 is the panel itself.
    /// </summary>
    public enum PLCCode : byte
    {
        /// <summary>
        /// SpecialRangePLC.Allen_Bradley_DH485. FillNodeInformation pairs the node address of
        /// code 7 with the panel's address for its port, the slot AddNode fills for this group.
        /// </summary>
        ALLEN_BRADLEY_SLC = 7,
        /// <summary>
        /// The Modbus master: ImportFileHandler looks its rows up as "09", and NodeManager gives
        /// code 9 the Modbus block sizes ("16 words", "1 word").
        /// </summary>
        MODBUS_UNIT_AS_MASTER = 9,
        /// <summary>
        /// The Modbus TCP client: an imported "Modbus/TCP Server (Slave)" node is mapped to code
        /// 132 with the models "MODBUS"/"MODBUS GENERIC", which GetBlockSizeByNodeId handles for
        /// this code; NodeManager groups 9, 90 and 132 as "modbus unit as master and modbus tcp
        /// client".
        /// </summary>
        MODBUS_TCP_CLIENT = 132,
        /// <summary>
        /// NodeManager.cs writes 177 for a G9SP node.
        /// </summary>
        G9SP_SAFETY_CONTROLLER = 177,

        // Guesses from the tree's own numbers: SpecialRangePLC gives the DF1 codes 27 and 178;
        // Block.cs builds part addresses for 27 and 134; AddNode allows at most 32 nodes per port
        // for code 6, the size of a USS bus; the Modbus-register codes are 9, 90, 132, 201 and 44
        // (SqliteConvert.ScreenTasks.cs, SqliteConvert.PressTasksAndButtons.cs), 90 being a Modbus master (NodeManager.cs).
        ALLEN_BRADLEY_RSLOGIX_SERIAL = 27,
        ALLEN_BRADLEY_RSLOGIX = 178,
        ALLEN_BRADLEY_ETHERNET = 134,
        SIEMENS_USS = 6,
        MODBUS_T1H = 90,
        ML1400T = 201,
        ML1400B = 44,

        // Guess: the tree shows no number for these; each takes one that the tree uses for no
        // other PLC.
        MITSUBISHI_QJ71E = 150,
        MITSUBISHI_QJ71C24N = 151,
        TOSHIBA_INVERTERS = 152,
        TOSHIBA_INVERTERS_Rev1 = 153,
        MODBUS_UNIT_AS_SLAVE = 154,
        MODBUS_ASCII_SLAVE = 155,
        GSM_OMRON = 156,
        FLEXILOGICS = 157,
        NBLOGIX = 158,
        OMRON_NT_LINK = 159
    }

    /// <summary>
    /// Width of a tag in bytes (Prizm3TagStructure._NoOfBytes), as RegisterDataEntry checks its
    /// limits against 255, 65535 and 4294967295.
    /// </summary>
    public enum TagDataType : byte
    {
        BYTE = 1,
        WORD = 2,
        DWORD = 4
    }

    /// <summary>
    /// Address type of a ladder instruction operand, written to the ladder file as a word.
    /// 0 is a register/tag address (1 is a constant, see LadderScreen.UploadGridHelpers.cs).
    /// </summary>
    public enum AddressType
    {
        ADDRESS_TYPE_TAG_ADDRESS = 0,
        /// <summary>
        /// Guess: the next value after the constant type.
        /// </summary>
        ADDRESS_TYPE_RETENTIVEFAST = 2
    }

    /// <summary>
    /// Object type numbers of the screen objects (the ObjType of the object files and of the
    /// SQLite conversion). Screen.ScreenObjectsXml.cs reads 109 as a Scale, 68 as a Trend and 69 as a
    /// Historical Trend; SqliteConvert.ScreenInfo.cs converts them under the same numbers.
    /// </summary>
    public enum ObjectType
    {
        trendMonitoring = 68,
        histTrendMonitoring = 69,
        schema_Single_Bar_Graph_Object = 109
    }

    /// <summary>
    /// What to transfer to or from the panel. The bits are the file bits of the port classes
    /// (BootupEthernet.GetUploadFileID: 1 application, 4 ladder, 16 logged data, 256 historical
    /// alarms; USB2 treats 21, 261 and 277 as logged data and alarm uploads), 512 is the recipe
    /// database (RecipeUSB).
    /// </summary>
    [Flags]
    public enum DownloadData
    {
        Application = 1,
        Ladder = 4,
        LoggedData = 16,
        HistAlarmData = 256,
        RECIPEDATA = 512,
        // Guess: the tree only uses these as distinct values; they take the next free bits.
        AUDITTRAIL = 1024,
        ALARMHISTORY = 2048,
        PARAMETERHISTORY = 4096
    }
}
