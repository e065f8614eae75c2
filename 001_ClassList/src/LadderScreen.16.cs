using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    [Serializable]
    public class LadderScreen : Screen
    {
        #region Members
        //
        private const string TDevice_Prefix = "T.", CDevice_Prefix = "C.";
        private const string XW_Prefix = "XW", YW_Prefix = "YW", RW_Prefix = "BW", SW_Prefix = "SW", MW_Prefix = "MW";
        private const int INVERTERCOIL = 10, COUNTER = 16, MOVINGAVG = 100;        
        private const int PACK = 150, UNPACK = 151;
        private const int END = 45;
        private const string strTR = "TR", strLDTR = "LDTR ", strEND = "END ";
        private CommonConstants.PlcModuleHeaderInfo _ObjModuleHeaderInfo;
        private static int[] m_i_Instructions_Rung;
        private int m_i_BlockNumber;
        public RungManager objRungManager { get; set; }        
        public string BlockName { get; set; }
        public int BlockType { get; set; }
        private int[] Arr_FOR_TotalInstruction, Arr_FOR_TotalInstructionAll;
        private string[,] STEPINPUT_OPRAND;
        private int[] STEPINPUT_CNT;
        public static int[,] TotalInstruction;
        public static int m_i_leading_trailing_Count;
        public static StreamWriter file_obj;
        public static FileStream m_file_ladderdownload;
        private ArrayList m_listCompilationRungInfo = new ArrayList();
        private ArrayList _listOfSlotsIoAllocation = new ArrayList();
        private ArrayList m_ListStepInfo = new ArrayList();
        private int m_i_ProgramSize;
        private int m_i_TotalInstruction;
        private bool m_b_parallelop;
        private int ForwardLinkCount;
        private int m_ROW;
        private int m_COL;
        private int END_OF_RUNG;
        private bool b_recursionflag;
        private int Pop_FW_Row, Pop_FW_Col;
        private int rc, cc;
        private bool b_compilation_flag;
        private string m_str_opcode;
        private int m_i_SourceTagIndex;
        private int m_i_DestinationTagIndex;
        private int m_i_ThirdOprandTagIndex;
        private string strOperand1, strOperand2;
        private int m_i_TableSize;
        private int m_i_ByteOrderValue;
        private int m_i_DataTypeCompare;
        private int m_i_ByteFormatCompare;
        private int FOR_SkipRung;
        private int[] Arr_NEXTINFO_SkipBytes, Arr_NEXTINFO_SkipRung;
        private int NEXT_CNT, JCS_CNT;
        private int m_i_For_ProgramSize, m_i_For_TotalInstruction, m_i_For_TotalInstructionAll;
        private int FOR_CNT, STIN_INSTR_CNT;
        //
        public int m_GrpNumber;
        public int m_Block_ExecuatableCode_Bytes;
        public ArrayList m_ListChannelInfo;
        //
        public static int m_tempBlockNum = 0;
        //
        #endregion
        #region Private Functions

        public void SetAddressConstIndex_Compare<T>(int registerTypeA, int registerTypeB, String opr1, String opr2, T constntA, T constantB, int srcIndex, int destIndex)
        {
            if (registerTypeA == (int)RegisterType.OPERAND)
            {
                strOperand1 = opr1;
                m_i_SourceTagIndex = srcIndex;
            }
            else if (registerTypeA == (int)RegisterType.CONSTANT)
            {
                strOperand1 = constntA.ToString();
                m_i_SourceTagIndex = 4;
            }
            if (registerTypeB == (int)RegisterType.OPERAND)
            {
                strOperand2 = opr2;
                m_i_DestinationTagIndex = destIndex;
            }
            else if (registerTypeB == (int)RegisterType.CONSTANT)
            {
                strOperand2 = constantB.ToString();
                m_i_DestinationTagIndex = 4;
            }
        }

        /// <summary>
        /// Single-operand form of the same rule: a constant gets tag index 4.
        /// </summary>
        public void SetAddressConstIndex_DataTransfer<T>(int registerTypeA, String opr1, T constntA, int srcIndex)
        {
            if (registerTypeA == (int)RegisterType.OPERAND)
            {
                strOperand1 = opr1;
                m_i_SourceTagIndex = srcIndex;
            }
            else if (registerTypeA == (int)RegisterType.CONSTANT)
            {
                strOperand1 = constntA.ToString();
                m_i_SourceTagIndex = 4;
            }
        }
        /// <summary>
        /// These instruction types fit in one grid cell and need no end marker cell.
        /// </summary>
        public bool IsSingleCellInstruction(int s_CompileInstructionType)
        {
            if ((s_CompileInstructionType == (int)InstructionType.T) ||
               (s_CompileInstructionType == (int)InstructionType.BLINK) ||
               (s_CompileInstructionType == (int)InstructionType.GT) ||
               (s_CompileInstructionType == (int)InstructionType.LT) ||
               (s_CompileInstructionType == (int)InstructionType.GE) ||
               (s_CompileInstructionType == (int)InstructionType.LE) ||
               (s_CompileInstructionType == (int)InstructionType.EQ) ||
               (s_CompileInstructionType == (int)InstructionType.NE) ||
               (s_CompileInstructionType == (int)InstructionType.IOREFRESH) ||
               (s_CompileInstructionType == (int)InstructionType.MOVINGAVG) ||
               (s_CompileInstructionType == (int)InstructionType.TOF))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Only the comparison types keep an edge count. Every other type stores 0.
        /// </summary>
        public void LadderInfo_SingleCell(int s_row, int s_col, int s_InstrType, int s_edgeCount, string opr1, CommonConstants.LadderCompilationRungInfo[,] s_objLAdderCompilationRungInfo)
        {
            s_objLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            if ((s_InstrType == (int)InstructionType.EQ) ||
               (s_InstrType == (int)InstructionType.NE) ||
               (s_InstrType == (int)InstructionType.GT) ||
               (s_InstrType == (int)InstructionType.GE) ||
               (s_InstrType == (int)InstructionType.LT) ||
               (s_InstrType == (int)InstructionType.LE))
                s_objLAdderCompilationRungInfo[s_row, s_col].Leading_Trailing_Count = s_edgeCount;
            else
                s_objLAdderCompilationRungInfo[s_row, s_col].Leading_Trailing_Count = 0;
        }
        /// <summary>
        /// Same as the other overload, but it edits the stored rung and takes the edge count from
        /// the static m_i_leading_trailing_Count, not from s_edgeCount.
        /// </summary>
        public void LadderInfo_SingleCell(int s_row, int s_col, int s_InstrType, int s_edgeCount, int s_ObjectRungNumber, string opr1)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            if ((s_InstrType == (int)InstructionType.EQ) ||
               (s_InstrType == (int)InstructionType.NE) ||
               (s_InstrType == (int)InstructionType.GT) ||
               (s_InstrType == (int)InstructionType.GE) ||
               (s_InstrType == (int)InstructionType.LT) ||
               (s_InstrType == (int)InstructionType.LE))
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Leading_Trailing_Count = m_i_leading_trailing_Count;
            else
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Leading_Trailing_Count = 0;
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }
        /// <summary>
        /// A three-cell box: the type is stored at col and again at col + 4 as its end marker. The
        /// source goes at col, the destination at col + 1. The tag indexes, table size, data type
        /// and byte format come from fields set beforehand.
        /// </summary>
        public void LadderInfo_ThreeCell(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 4].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].DestinationTagIndex = m_i_DestinationTagIndex;
            //Condition
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].TableSize = m_i_TableSize;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Datatype = m_i_DataTypeCompare;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].ByteFormat = m_i_ByteFormatCompare;

            // The byte order is stored only for PACK and UNPACK.
            if ((s_InstrType == Convert.ToInt32(InstructionType.PACK)) || (s_InstrType == Convert.ToInt32(InstructionType.UNPACK)))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].ByteOrderValue = m_i_ByteOrderValue;
            }
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

       public void LadderInfo_ThreeCell(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2,
                                                                        byte[] Direct_AddressRegA, byte[] Indirect_AddressRegA,
                                                                        byte[] Direct_AddressRegB, byte[] Indirect_AddressRegB)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 4].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Direct_Address_Source = Direct_AddressRegA;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Indirect_Address_Source = Indirect_AddressRegA;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].DestinationTagIndex = m_i_DestinationTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Direct_Address_Dest = Direct_AddressRegB;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Indirect_Address_Dest = Indirect_AddressRegB;
            //Condition
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].TableSize = m_i_TableSize;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Datatype = m_i_DataTypeCompare;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].ByteFormat = m_i_ByteFormatCompare;
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// This overload stores the fields strOperand1 and strOperand2, not opr1 and opr2.
        /// SetAddressConstIndex_* must run first.
        /// </summary>
        public void LadderInfo_ThreeCell(int s_row, int s_col, int s_InstrType, string opr1, string opr2, CommonConstants.LadderCompilationRungInfo[,] s_objLAdderCompilationRungInfo)
        {
            s_objLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo[s_row, s_col + 4].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo[s_row, s_col].Operand = strOperand1;
            s_objLAdderCompilationRungInfo[s_row, s_col].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo[s_row, s_col + 1].Operand = strOperand2;
            s_objLAdderCompilationRungInfo[s_row, s_col + 1].DestinationTagIndex = m_i_DestinationTagIndex;
            //Condition
            s_objLAdderCompilationRungInfo[s_row, s_col].TableSize = m_i_TableSize;
            s_objLAdderCompilationRungInfo[s_row, s_col].Datatype = m_i_DataTypeCompare;
            s_objLAdderCompilationRungInfo[s_row, s_col].ByteFormat = m_i_ByteFormatCompare;
        }
        /// <summary>
        /// The first operand is stored as Constant_String, not Operand.
        /// </summary>
        public void LadderInfo_ThreeCell_ConstantString(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 4].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Constant_String = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].DestinationTagIndex = m_i_DestinationTagIndex;
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// Four-cell box with its end marker at col + 5 and the third operand at col + 2.
        /// </summary>
        public void LadderInfo_FourCell(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2, string opr3)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 5].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].TableSize = m_i_TableSize;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Datatype = m_i_DataTypeCompare;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].ByteFormat = m_i_ByteFormatCompare;

            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].DestinationTagIndex = m_i_DestinationTagIndex;

            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].Operand = opr3;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].ThirdOprandTagIndex = m_i_ThirdOprandTagIndex;
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// Five-cell box with its end marker at col + 6. Tag indexes are not stored.
        /// </summary>
        public void LadderInfo_FiveCell(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2, string opr3, string opr4)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 6].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].Operand = opr3;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 3].Operand = opr4;            
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }
        /// <summary>
        /// The preset operand is repeated at col + 2 with an edge count of -1, marking it apart
        /// from the col + 1 cell.
        /// </summary>
        public void LadderInfo_Counter(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].SourceTagIndex = m_i_SourceTagIndex;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Leading_Trailing_Count = m_i_leading_trailing_Count;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].Leading_Trailing_Count = -1;

            // An up/down counter leaves col + 1 without an operand and tags the row below with
            // "CNT".
            if (s_InstrType == Convert.ToInt32(InstructionType.UpDownCounter))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = string.Empty;
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 1, s_col].Operand = "CNT";
            }
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }
        public void LadderInfo_ShiftRegister(int s_row, int s_col, int s_InstrType, int s_ObjectRungNumber, string opr1, string opr2)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[s_ObjectRungNumber];
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].Operand = opr1;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].TableSize = m_i_TableSize;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].InstructuonType = s_InstrType;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].Operand = opr2;
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 2].InstructuonType = s_InstrType;
            // A shift register spans three rows. The two rows below are tagged "SHIFT".
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 1, s_col].Operand = "SHIFT";
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 2, s_col].Operand = "SHIFT";
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// A bare device prefix or a constant (index 4) counts as a present operand.
        /// </summary>
        public bool IsOprandPresent(string op, int constantIndex)
        {
            if (op == "X" || op == "Y" || op == "B" || op == "S" ||
                op == TDevice_Prefix || op == CDevice_Prefix ||
                op == XW_Prefix || op == YW_Prefix || op == RW_Prefix || op == SW_Prefix || op == MW_Prefix ||
                op == "M" || op == "T" || op == "C" || op == "D" || op == "I" || op == "J" || op == "K"
                || constantIndex == 4 || op == "R")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Compile pass for one block. The size pass (CalculateProgramSize or
        /// CalculateProgramSize_HWIntr) must run first for the same block, because
        /// GenerateMnemonics reads the per-rung instruction counts that the size pass stores in
        /// TotalInstruction.
        /// </summary>
        public void LadderCompile(int blocknumber)
        {
            m_i_BlockNumber = blocknumber;
            b_compilation_flag = true;
            NEXT_CNT = 0;
            JCS_CNT = 0;
            if (m_ListStepInfo.Count > 0)
                m_ListStepInfo.Clear();
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            WriteInitialLadderInfo();
            GenerateMnemonics(b_compilation_flag);
            // SR_Function blocks get no trailing END instruction. The size passes skip it the same
            // way, so sizes agree.
            if (BlockType != (int)EnumLogicType.SR_Function)
            CreateLadderDownloadInfo_SingleCell(b_compilation_flag, strEND, END);
            GenerateLadderFile();
            file_obj.WriteLine();            
            // This static counter increments once per compiled block for all instances.
            m_tempBlockNum++;
        }

        /// <summary>
        /// Size in bytes of a block without interrupt info: mnemonic bytes + 2 header + 4 + 2 per
        /// rung for the rung's instruction count. For example, 100 mnemonic bytes and 3 rungs give
        /// 100 + 2 + 4 + 6 = 112.
        /// </summary>
        public int CalculateProgramSize(bool CalculateSize_flag, int blocknumber)
        {
            // At most MOVINGAVG (100) NEXT entries and 500 FOR entries are tracked per block.
            Arr_NEXTINFO_SkipBytes = new int[MOVINGAVG];
            Arr_NEXTINFO_SkipRung = new int[MOVINGAVG];
            NEXT_CNT = 0;            
            m_i_For_ProgramSize = m_i_For_TotalInstruction = m_i_For_TotalInstructionAll = 0;
            FOR_SkipRung = -1;
            Arr_FOR_TotalInstruction = new int[500];
            Arr_FOR_TotalInstructionAll = new int[500];
            FOR_CNT = 0;
            // The step-input tables are only allocated when the block uses step instructions.
            if(IsStep_InstructionDefined())
            {
                STEPINPUT_OPRAND = new string[500, 500];
                STEPINPUT_CNT = new int[500];
                STIN_INSTR_CNT = 0;
            }            
            GetRAMOffset_Expansion(ref _listOfSlotsIoAllocation, ref _ObjModuleHeaderInfo);
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            // With no rungs the per-rung array keeps its previous allocation.
            if (m_listCompilationRungInfo.Count != 0)
                m_i_Instructions_Rung = new int[m_listCompilationRungInfo.Count];
            m_i_ProgramSize = 0;
            int programSize = 0, HeaderInfoSize = 2, HWIntrSpecification = 4;
            m_i_BlockNumber = blocknumber;
            GenerateMnemonics(CalculateSize_flag);
            if (BlockType != (int)EnumLogicType.SR_Function)
                CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strEND, END);
            int TotalInstructionSize = 2, TotalOtherInstructions;

            TotalOtherInstructions = TotalInstructionSize * m_listCompilationRungInfo.Count;

            programSize = m_i_ProgramSize + HeaderInfoSize + HWIntrSpecification + TotalOtherInstructions;

            return programSize;
        }

        /// <summary>
        /// Same size pass, but it also counts the interrupt header. HWIntrInfoSize is 1 for the
        /// exists flag, plus 2 and 3 per channel when any channel is set. For 2 channels that is 1
        /// + 2 + 6 = 9. The total is 2 + 9 + 4 (code-length field) + executable bytes. This must
        /// stay byte-for-byte in step with WriteHWIntr_BlockInfo.
        /// </summary>
        public int CalculateProgramSize_HWIntr(bool CalculateSize_flag, int blocknumber)
        {
            //hw intr info
            int HWIntrInfoSize = 0, temp = 4;
            byte bHWIntr_Exist = 0, ChannelSize = 0;
            Arr_NEXTINFO_SkipBytes = new int[MOVINGAVG];
            Arr_NEXTINFO_SkipRung = new int[MOVINGAVG];
            NEXT_CNT = 0;
            m_i_For_ProgramSize = m_i_For_TotalInstruction = m_i_For_TotalInstructionAll = 0;
            FOR_SkipRung = -1;
            Arr_FOR_TotalInstruction = new int[500];
            Arr_FOR_TotalInstructionAll = new int[500];
            FOR_CNT = 0;
            if (IsStep_InstructionDefined())
            {
                STEPINPUT_OPRAND = new string[500, 500];
                STEPINPUT_CNT = new int[500];
                STIN_INSTR_CNT = 0;
            }
            GetRAMOffset_Expansion(ref _listOfSlotsIoAllocation, ref _ObjModuleHeaderInfo);
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            if (m_listCompilationRungInfo.Count != 0)
                m_i_Instructions_Rung = new int[m_listCompilationRungInfo.Count];

            // The channel count is cast to a byte, so the list must hold at most 255 channels. At
            // 256 the count wraps to 0 and the header no longer matches the loop.
            ChannelSize = (byte)m_ListChannelInfo.Count;
            if (ChannelSize > 0)
                bHWIntr_Exist = 1;
            else
                bHWIntr_Exist = 0;
            HWIntrInfoSize = HWIntrInfoSize + 1;
            if (bHWIntr_Exist == 1)
            {
                HWIntrInfoSize = HWIntrInfoSize + 2; // for group index and count
                for (int count = 0; count < m_ListChannelInfo.Count; count++) // for channel structure - channelID, rising edge, falling edge
                {
                    HWIntrInfoSize = HWIntrInfoSize + 3;
                }
            }
            m_i_ProgramSize = 0;
            m_i_BlockNumber = blocknumber;
            GenerateMnemonics(CalculateSize_flag);
            if (BlockType != (int)EnumLogicType.SR_Function)
                CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strEND, END);
            int programSize = 0, HeaderInfoSize = 2, HWIntrSpecification = 4;
            int TotalInstructionSize = 2, TotalOtherInstructions;

            TotalOtherInstructions = TotalInstructionSize * m_listCompilationRungInfo.Count;

            // The executable byte count is kept in a field. WriteHWIntr_BlockInfo writes it into
            // the header before the code itself.
            m_Block_ExecuatableCode_Bytes = m_i_ProgramSize + HWIntrSpecification + TotalOtherInstructions;
            programSize = HeaderInfoSize + HWIntrInfoSize + temp + m_Block_ExecuatableCode_Bytes;

            return programSize;
        }

        /// <summary>
        /// Writes fields in this order: exists flag, then for channels a group byte, count byte and
        /// three bytes per channel, then the four-byte executable length, then the rung count and
        /// code. SetHWIntr_ChannelInfo must be called first, or m_ListChannelInfo is null.
        /// </summary>
        public void WriteHWIntr_BlockInfo(int blocknumber)
        {            
            m_i_BlockNumber = blocknumber;
            b_compilation_flag = true;
            NEXT_CNT = 0;
            JCS_CNT = 0;
             byte bHWIntr_Exist = 0, ChannelSize = 0;
            //HW Interrupts
            ChannelSize = (byte)m_ListChannelInfo.Count;
            if (ChannelSize > 0)
                bHWIntr_Exist = 1;
            else
                bHWIntr_Exist = 0;
            m_file_ladderdownload.WriteByte(bHWIntr_Exist);
            byte channelEdgeInfo = 0;
            if (bHWIntr_Exist == 1)
            {
                //group index for channels
                m_file_ladderdownload.WriteByte(Convert.ToByte(m_GrpNumber + 1));
                m_file_ladderdownload.WriteByte((ChannelSize));
                //write channel id, rising edge, falling edge
                for (int count = 0; count < m_ListChannelInfo.Count; count++)
                {
                    CommonConstants.HWChannel_ConfigInfo channelInfo = (CommonConstants.HWChannel_ConfigInfo)m_ListChannelInfo[count];
                    //channel id
                    m_file_ladderdownload.WriteByte(channelInfo.btChannelNumber);
                    //rising edge
                    channelEdgeInfo = (byte)(channelInfo.bRisingEdge == true ? 1 : 0);
                    m_file_ladderdownload.WriteByte(channelEdgeInfo);
                    //falling edge
                    channelEdgeInfo = (byte)(channelInfo.bFallingEdge == true ? 1 : 0);
                    m_file_ladderdownload.WriteByte(channelEdgeInfo);
                }
            }
            //Ladder executable code bytes
            byte[] data = new byte[4];
            data = CommonConstants.GetWord(m_Block_ExecuatableCode_Bytes);
            m_file_ladderdownload.WriteByte(data[0]);//LL
            m_file_ladderdownload.WriteByte(data[1]);
            m_file_ladderdownload.WriteByte(data[2]);//HL
            m_file_ladderdownload.WriteByte(data[3]);
            //Rung & Instruction count
            long StartPosition = m_file_ladderdownload.Position;
            if (m_ListStepInfo.Count > 0)
                m_ListStepInfo.Clear();
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            WriteInitialLadderInfo();
            GenerateMnemonics(b_compilation_flag);
            if (BlockType != (int)EnumLogicType.SR_Function)
                CreateLadderDownloadInfo_SingleCell(b_compilation_flag, strEND, END);
            GenerateLadderFile();
            file_obj.WriteLine();
            m_tempBlockNum++;
            long EndPosition = m_file_ladderdownload.Position;
            long TotalPosition = EndPosition - StartPosition;
        }

        /// <summary>
        /// Interrupt header for the IEC file: a two-byte block index, then the same flag, group and
        /// channel layout as the ladder download. Its size must match GetBytes_HWIntr_IEC.
        /// </summary>
        public void WriteHWIntr_BlockInfo_IEC(FileStream objFileStream, int blockIndex) // for IEC .s file
        {
            byte bHWIntr_Exist = 0, ChannelSize = 0;
            //HW Interrupts
            ChannelSize = (byte)m_ListChannelInfo.Count;
            if (ChannelSize > 0)
                bHWIntr_Exist = 1;
            else
                bHWIntr_Exist = 0;
            WriteWord(objFileStream, blockIndex);
            objFileStream.WriteByte(bHWIntr_Exist);
            if (bHWIntr_Exist == 1)
            {
                //group index for channels
                objFileStream.WriteByte(Convert.ToByte(m_GrpNumber + 1));
                objFileStream.WriteByte((ChannelSize));
                byte channelEdgeInfo = 0;
                //write channel id, rising edge, falling edge
                for (int count = 0; count < m_ListChannelInfo.Count; count++)
                {
                    CommonConstants.HWChannel_ConfigInfo channelInfo = (CommonConstants.HWChannel_ConfigInfo)m_ListChannelInfo[count];
                    //channel id
                    objFileStream.WriteByte(channelInfo.btChannelNumber);
                    //rising edge
                    channelEdgeInfo = (byte)(channelInfo.bRisingEdge == true ? 1 : 0);
                    objFileStream.WriteByte(channelEdgeInfo);
                    //falling edge
                    channelEdgeInfo = (byte)(channelInfo.bFallingEdge == true ? 1 : 0);
                    objFileStream.WriteByte(channelEdgeInfo);
                }
            }            
        }

        /// <summary>
        /// Byte count of WriteHWIntr_BlockInfo_IEC: 3 + 2 + 3 per channel when channels exist, else
        /// 3. For 4 channels that is 3 + 2 + 12 = 17.
        /// </summary>
        public int GetBytes_HWIntr_IEC()
        {
            int result = 0;
            byte bHWIntr_Exist = 0, ChannelSize = 0;
            //HW Interrupts
            ChannelSize = (byte)m_ListChannelInfo.Count;
            if (ChannelSize > 0)
                bHWIntr_Exist = 1;
            else
                bHWIntr_Exist = 0;
            result+=3;// bloockIndex 2 bytes,bHWIntr_Exist
            if (bHWIntr_Exist == 1)
            {                
                result+=2;// group index for channels, no. of channels(count, ex:1,2) used in the block
                //write channel id, rising edge, falling edge
                for (int count = 0; count < m_ListChannelInfo.Count; count++)
                {
                    result+=3;// channel id,rising edge,falling edge - each as 1 byte
                }
            }
            return result;
        }
        public void SetHWIntr_ChannelInfo(int grpNumber ,ArrayList objListChannel)
        {
            m_GrpNumber = grpNumber;
            m_ListChannelInfo = objListChannel;
        }
        private bool IsCompilationRungExist(int rungNumber)
        {
            for (int rc=0;rc< m_listCompilationRungInfo.Count;rc++)
            {
                CompilationRungInfo s_objLAdderCompilationRungInfo = null;
                s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[rc];
                if (s_objLAdderCompilationRungInfo != null)
                {
                    if (s_objLAdderCompilationRungInfo.RungNumber == rungNumber)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scans every cell of every rung for forward and backward vertical links. It then pushes
        /// 255,255 onto both link stacks as end markers.
        /// </summary>
        public void PreCompilationRungInfo()
        {
            for (int RungNumber = 0; RungNumber < m_listCompilationRungInfo.Count; RungNumber++)
            {
                CompilationRungInfo s_objLAdderCompilationRungInfo = null;
                s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];
                // rc and cc are fields, not locals. Check_FWBK_Link writes its results to [rc,
                // cc], so they must equal the r, c it is passed.
                for (rc = 0; rc < s_objLAdderCompilationRungInfo.RungLineCount; rc++)                
                    for (cc = 0; cc < objRungManager.TotalColumns; cc++)                    
                        Check_FWBK_Link(rc, cc, RungNumber, s_objLAdderCompilationRungInfo.RungLineCount);                        
            }
            Push_CFRF(255, 255);
            Push_CBRB(255, 255);
        }

        /// <summary>
        /// Sets FW_Link = 1 with FW_End_Position on a cell whose column has a vertical link
        /// continuing to a row not closed by CLOSE_SYMBOL. BK_Link = 2 with BK_End_Position is set
        /// the same way for the backward side. End positions are the next row index, ro + 1.
        /// </summary>
        public void Check_FWBK_Link(int r, int c, int rungnumber, int runglinecnt)
        {
            int ro = 0;
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[rungnumber];
            // Column 0 needs no vertical link from a left neighbour, since the left rail joins
            // every row. Any following row that is not a close symbol starts a branch.
            if (c == 0)
            {
                //////////////Forward Link//////////////
                for (ro = r; ro < (runglinecnt - 1); ro++)
                {
                    if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro + 1, c].InstructuonType != (int)(InstructionType.CLOSE_SYMBOL))
                    {
                        s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].FW_Link = 1;
                        s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].FW_End_Position = ro + 1;
                        m_listCompilationRungInfo[rungnumber] = s_objLAdderCompilationRungInfo;
                        break;
                    }
                }
            }
            else
            {
                for (ro = r; ro < (runglinecnt - 1); ro++)
                {
                    // In other columns the branch must be joined by a vertical link in the column
                    // to the left. The scan stops at the first row without one.
                    if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro, (c - 1)].VLinkVariable != 0)
                    {
                        if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro + 1, c].InstructuonType != (int)(InstructionType.CLOSE_SYMBOL))
                        {
                            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].FW_Link = 1;
                            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].FW_End_Position = ro + 1;
                            m_listCompilationRungInfo[rungnumber] = s_objLAdderCompilationRungInfo;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            //////////////Backward Link//////////////
            for (ro = r; ro <= (runglinecnt - 1); ro++)
            {
                if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro, c].VLinkVariable != 0)
                {
                    if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro + 1, c].InstructuonType != (int)(InstructionType.CLOSE_SYMBOL))
                    {
                        s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].BK_Link = 2;
                        s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, cc].BK_End_Position = ro + 1;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            ro = r;
            // A CONNECTION_CLOSE cell records its end row on the cell to its left, at cc - 1.
            // Column 0 cannot hold one.
            if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro, c].InstructuonType == (int)(InstructionType.CONNECTION_CLOSE))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, (cc - 1)].BK_End_Position = ro + 1;
            }
        }

        /// <summary>
        /// Writes the rung count as four bytes ahead of the per-rung code.
        /// </summary>
        public void WriteInitialLadderInfo()
        {
            byte[] data = new byte[4];
            data = CommonConstants.GetWord(m_listCompilationRungInfo.Count);
            m_file_ladderdownload.WriteByte(data[0]);//LL
            m_file_ladderdownload.WriteByte(data[1]);
            m_file_ladderdownload.WriteByte(data[2]);//HL
            m_file_ladderdownload.WriteByte(data[3]);
        }
        /// <summary>
        /// The flag is true on the compile pass, not the size pass. When true, each rung gets a
        /// two-byte instruction count taken from TotalInstruction. When false, nothing is written
        /// to the download file and the counts are recorded into TotalInstruction for the later
        /// pass.
        /// </summary>
        public void GenerateMnemonics(bool CalculateSize_flag)
        {
            m_b_parallelop = true;
            byte[] data = new byte[2];
            for (int rungnum = 0; rungnum < m_listCompilationRungInfo.Count; rungnum++)
            {        
                END_OF_RUNG = 0;
                m_ROW = 0;
                m_COL = 0;
                m_i_TotalInstruction = 0;
                if (CalculateSize_flag)
                {
                    data = CommonConstants.GetHalfWord(TotalInstruction[m_i_BlockNumber, rungnum]);
                    m_file_ladderdownload.WriteByte(data[0]);//LL
                    m_file_ladderdownload.WriteByte(data[1]);
                }
                // An exception in one rung is logged with a one-based rung number and compilation
                // moves on to the next rung. The download file may then hold a partial rung.
                try
                {
                    while (END_OF_RUNG == 0)
                        Rung_Decode(rungnum, CalculateSize_flag);
                }
                catch (Exception ex)
                {
                    int RungNo = rungnum + 1;
                    ExceptionLogger.Operationslog(ex, "Ladder Compile code generation error for Block: " + BlockName + ", Rung No: " + RungNo.ToString(), "Error");
                }
                if (!CalculateSize_flag)
                {
                    //for dummy end on last rung
                    if (rungnum == m_listCompilationRungInfo.Count - 1)
                    {
                        m_i_TotalInstruction = 1;
                        m_i_Instructions_Rung[rungnum] = m_i_TotalInstruction;
                    }
                    else
                        m_i_Instructions_Rung[rungnum] = m_i_TotalInstruction;

                    //Calculate Total Instructions
                    TotalInstruction[m_i_BlockNumber, rungnum] = m_i_TotalInstruction;
                    // The step-input instruction counter is reset per rung, only on the size pass.
                    STIN_INSTR_CNT = 0;
                }
            }
        }
        /// <summary>
        /// Decodes one cell and advances one column. At the right edge it either resumes a pending
        /// parallel branch or ends the rung. GenerateMnemonics keeps calling this until END_OF_RUNG
        /// is set.
        /// </summary>
        public void Rung_Decode(int rungnum, bool CalculateSize_flag)
        {
            const int RIGHTCOLUMNSIZE = INVERTERCOIL;
            int RightEdgePosition = RIGHTCOLUMNSIZE;

            // This overrides the INVERTERCOIL-based default, so the right edge always comes from
            // the rung manager's column count.
            RightEdgePosition = objRungManager.TotalColumns - 1;

            b_recursionflag = true;

            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[rungnum];

            Cell_Decode(m_ROW, m_COL, rungnum, CalculateSize_flag);            
            
            m_COL++;
            if (m_COL > RightEdgePosition)
            {
                // A forward link is still pending. Pop it and restart at the branch's column, on
                // the row where its FW_End_Position says the branch ends.
                if (ForwardLinkCount >= 1)
                {
                    Pop_CFRF();
                    m_COL = Pop_FW_Col;
                    m_ROW = s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[Pop_FW_Row, m_COL].FW_End_Position;
                    ForwardLinkCount--;

                    m_b_parallelop = false;

                    // Compile pass: the TR opcode is emitted with the remaining link count as its
                    // operand.
                    if (CalculateSize_flag)
                    {
                        SetTwoByte(1);
                        m_str_opcode = strTR;
                        GetStartingAddr(strTR);
                        CalculateRAMAddr(ForwardLinkCount.ToString());
                    }
                    else
                    {
                        // Size pass: the LDTR mnemonic goes to the listing, and 6 bytes and one
                        // instruction are added to the running totals.
                        file_obj.Write(strLDTR);
                        file_obj.WriteLine(ForwardLinkCount);
                        m_i_ProgramSize = m_i_ProgramSize + 6;
                        m_i_TotalInstruction = m_i_TotalInstruction + 1;
                    }
                }
                else
                {
                    END_OF_RUNG = 1;
                    m_b_parallelop = true;
                }
            }

            // For the rung a FOR skips, the instruction count so far is kept so the skip can be
            // sized later.
            if (!CalculateSize_flag)
            {
                if (rungnum == FOR_SkipRung)
                    Arr_FOR_TotalInstruction[rungnum] = m_i_TotalInstruction;
            }
        }
        #endregion        
    }
}
