/*
 * Turns the shapes of one ladder block into a grid of compile cells per rung, marks the branch
 * links in that grid, and walks it cell by cell to produce the block's code, its size and its
 * hardware interrupt header. InitCompilationRungInfo fills the grid in two steps. The
 * SetAddressConstIndex_* methods leave operands and tag indexes in shared fields, and the
 * LadderInfo_* helpers copy those fields into cells. PreCompilationRungInfo then sets the link
 * data, and GenerateMnemonics calls Rung_Decode until each rung ends. The size methods,
 * LadderCompile and WriteHWIntr_BlockInfo each rebuild the grid and repeat these steps, so each
 * pass starts from the current shapes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Private Functions

        /// <summary>
        /// Resolves the two source operands of a two-input instruction into shared state. Operand A
        /// goes to strOperand1 and m_i_SourceTagIndex, and operand B goes to strOperand2 and
        /// m_i_DestinationTagIndex. A register operand keeps its address text and its own index; a
        /// constant becomes its ToString text with m_i_ConstantTagIndex as its index. A register
        /// type that is neither OPERAND nor CONSTANT leaves that pair untouched, so the caller must
        /// clear the fields first, as InitCompilationRungInfo does. Example: registerTypeA CONSTANT
        /// with constntA 25 gives strOperand1 "25" and the constant tag index.
        /// </summary>
        public void SetAddressConstIndex_Compare<T>(int registerTypeA, int registerTypeB, String opr1, String opr2, T constntA, T constantB, int srcIndex, int destIndex)
        {
            if (registerTypeA == (int)RegisterType.OPERAND)
            {
                strOperand1 = opr1;
                m_i_SourceTagIndex = srcIndex;
            }
            else if (registerTypeA == (int)RegisterType.CONSTANT)
            {
                // T is chosen by the caller: an int constant prints as digits, while a float
                // prints with float.ToString under the current culture, so the text for 1.5
                // follows that culture's decimal separator.
                strOperand1 = constntA.ToString();
                m_i_SourceTagIndex = m_i_ConstantTagIndex;
            }
            // Operand B is handled on its own, so A may be a constant while B is a register, or
            // the other way round. Each side picks its own index.
            if (registerTypeB == (int)RegisterType.OPERAND)
            {
                strOperand2 = opr2;
                m_i_DestinationTagIndex = destIndex;
            }
            else if (registerTypeB == (int)RegisterType.CONSTANT)
            {
                strOperand2 = constantB.ToString();
                m_i_DestinationTagIndex = m_i_ConstantTagIndex;
            }
        }

        /// <summary>
        /// Single-operand form of SetAddressConstIndex_Compare: it sets only strOperand1 and
        /// m_i_SourceTagIndex. A caller that needs a destination index sets m_i_DestinationTagIndex
        /// itself after this call, as the DataTransfer, DataConversion and LogAntiLog branches do.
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
                m_i_SourceTagIndex = m_i_ConstantTagIndex;
            }
        }
        /// <summary>
        /// True for exactly eleven types: T, BLINK, the six comparisons GT, LT, GE, LE, EQ and NE,
        /// IOREFRESH, MOVINGAVG and TOF. Every other type, including contacts and coils, gives
        /// false.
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
        /// Grid form: writes straight into the array passed in rather than looking a rung up in
        /// m_listCompilationRungInfo. Only the six comparisons keep s_edgeCount; every other type
        /// gets an edge count of 0, so the caller sets any other count afterwards.
        /// </summary>
        public void LadderInfo_SingleCell(int s_row, int s_col, int s_InstrType, int s_edgeCount, string opr1, CommonConstants.LadderCompilationRungInfo[,] s_objLAdderCompilationRungInfo)
        {
            // The grid is an array of structs, so these assignments change the element inside the
            // array itself.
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
        /// List form: the rung is found by its index in m_listCompilationRungInfo, which is its
        /// position in rung order and not its rung number. The s_edgeCount parameter is not read
        /// here. Comparisons take the current m_i_leading_trailing_Count instead, and every other
        /// type gets 0. That is why the bit-instruction branch of InitCompilationRungInfo writes
        /// the edge count after this call.
        /// </summary>
        public void LadderInfo_SingleCell(int s_row, int s_col, int s_InstrType, int s_edgeCount, int s_ObjectRungNumber, string opr1)
        {
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            // CompilationRungInfo is a reference type, since it is compared with null elsewhere.
            // This lookup therefore returns the stored object, and the grid edits below go
            // straight into it.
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
            // Stores the same object back into the list. The cell edits above are already in
            // place, so this line changes nothing that callers can see.
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }
        /// <summary>
        /// Lays out an instruction three cells wide. The type goes at s_col and the end marker at
        /// s_col + 4. Operand 1 and its source tag index go at s_col, and operand 2 and its
        /// destination tag index at s_col + 1. Table size, data type and byte format all sit on the
        /// first cell. The tag indexes come from the shared fields, not from parameters, so
        /// SetAddressConstIndex_* or direct assignments must run first. Example: a block at column
        /// 2 uses cells 2 and 3 and puts its end marker at 6. The grid must reach s_col + 4, or the
        /// access throws IndexOutOfRangeException.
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

            // Only PACK and UNPACK carry the byte order value. For every other type the first cell
            // keeps whatever ByteOrderValue it already held.
            if ((s_InstrType == Convert.ToInt32(InstructionType.PACK)) || (s_InstrType == Convert.ToInt32(InstructionType.UNPACK)))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col].ByteOrderValue = m_i_ByteOrderValue;
            }
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

       /// <summary>
       /// Block-copy form of LadderInfo_ThreeCell. It also stores the direct and indirect address
       /// buffers of both registers, source buffers on the first cell and destination buffers on
       /// the second. Unlike the other list form it never writes ByteOrderValue. The arrays are
       /// stored by reference, so later changes to the instruction's buffers show in the cell.
       /// </summary>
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
        /// Grid form of LadderInfo_ThreeCell. The operand text comes from the shared strOperand1
        /// and strOperand2, not from opr1 and opr2, so the SetAddressConstIndex_* call that fills
        /// those fields must come first.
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
        /// Three-cell layout for an ASCII conversion. The first operand is literal text and goes
        /// into Constant_String instead of Operand. Operand 2 and its destination index go on the
        /// next cell, as in LadderInfo_ThreeCell. Table size, data type and byte format are not
        /// written here.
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
        /// Lays out an instruction four cells wide, with the end marker at s_col + 5. Operand 1
        /// with its source index, table size, data type and byte format go on the first cell.
        /// Operand 2 with its destination index goes at s_col + 1, and operand 3 with
        /// m_i_ThirdOprandTagIndex at s_col + 2. Example: a math block at column 1 fills columns 1
        /// to 3 and ends at column 6.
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
        /// Lays out an instruction five cells wide, with the end marker at s_col + 6 and four
        /// operand cells from s_col to s_col + 3. Unlike the narrower layouts it writes no tag
        /// indexes, table size or data type, so these cells keep the defaults from
        /// InitCompilationRungInfo.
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
        /// Counter layout. The counter register goes at s_col. The preset goes at both s_col + 1
        /// and s_col + 2, and both cells repeat the type. The preset's source index and the current
        /// m_i_leading_trailing_Count sit on s_col + 1, while s_col + 2 gets an edge count of -1.
        /// The caller must bump the edge count before this call for the count to be new.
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

            // An up/down counter moves its preset off s_col + 1 and writes "CNT" into the row
            // below. That row must exist in the grid; for a counter on the last line this is the
            // spare row that InitCompilationRungInfo adds.
            if (s_InstrType == Convert.ToInt32(InstructionType.UpDownCounter))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row, s_col + 1].Operand = string.Empty;
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 1, s_col].Operand = "CNT";
            }
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }
        /// <summary>
        /// Shift-register layout. The register and table size go at s_col, the type is repeated at
        /// s_col + 1 and s_col + 2, and "SHIFT" is written into the two rows below the first cell.
        /// Those rows, s_row + 1 and s_row + 2, must lie inside the grid, otherwise the write
        /// throws IndexOutOfRangeException.
        /// </summary>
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
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 1, s_col].Operand = "SHIFT";
            s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[s_row + 2, s_col].Operand = "SHIFT";
            m_listCompilationRungInfo[s_ObjectRungNumber] = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// Builds the compile grid of the block, m_listCompilationRungInfo, from its shapes: one
        /// CompilationRungInfo per rung that holds a shape, in rung order, with a grid of the
        /// rung's lines plus one spare row (Check_FWBK_Link reads the row below the last line) by
        /// objRungManager.TotalColumns. Every cell starts empty (CLOSE_SYMBOL, no operand). Each
        /// instruction fills the cells that Cell_Decode and the CreateLadderDownloadInfo_* methods
        /// read for its type: its type at its top-left cell, its operands in binary order from
        /// that cell rightwards (a constant as its value, with tag index 4) and its end marker, by
        /// the LadderInfo_* helpers. A vertical line sets VLinkVariable on the cell left of it.
        /// Edge instructions and counters each take the next edge count
        /// (m_i_leading_trailing_Count). The link stacks start empty for the pass that follows.
        /// </summary>
        public void InitCompilationRungInfo()
        {
            int iCellWidth = objRungManager.CellWidth;
            int iCellHeight = objRungManager.CellHeight;
            int iTotalColumns = objRungManager.TotalColumns;
            int iRung = 0, iRungIndex = 0, iLines = 0, iRow = 0, iCol = 0, iType = 0;
            // Maps a list position to a rung number: the rung at listRungNumbers[k] has its grid
            // at m_listCompilationRungInfo[k], and iRungIndex below is that k.
            ArrayList listRungNumbers = new ArrayList();
            CommonConstants.LadderCompilationRungInfo[,] objGrid = null;
            LadderInstruction objInstruction = null;

            m_listCompilationRungInfo = new ArrayList();
            // PreCompilationRungInfo pushes the 255,255 end markers on the bottom of the stacks.
            TopofStack_CFRF = 0;
            TopofStack_CBRB = 0;
            ForwardLinkCount = 0;

            // The rungs that hold a shape, in rung order.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The rung is looked up one pixel inside the shape's top-left corner, so a shape
                // lying exactly on a rung boundary is counted in the rung below that boundary. A
                // negative result means the shape is in no rung, and it is left out.
                iRung = objRungManager.GetRungNo(new Point(((Shape)_screenShapes[i]).ShapeTL.X + 1, ((Shape)_screenShapes[i]).ShapeTL.Y + 1));
                if ((iRung >= 0) && (!listRungNumbers.Contains(iRung)))
                    listRungNumbers.Add(iRung);
            }
            // ArrayList.Sort orders the boxed ints ascending. Grids are therefore added in rung
            // order, and their positions match listRungNumbers.IndexOf in the second loop.
            listRungNumbers.Sort();
            for (int i = 0; i < listRungNumbers.Count; i++)
            {
                iRung = (int)listRungNumbers[i];
                iLines = objRungManager.GetRungLineCount(iRung);
                // One CompilationRungInfo is built per listed rung. Its grid has one more row than
                // the rung has lines, with a column for every grid column.
                objGrid = new CommonConstants.LadderCompilationRungInfo[iLines + 1, iTotalColumns];
                for (int r = 0; r <= iLines; r++)
                {
                    for (int c = 0; c < iTotalColumns; c++)
                    {
                        // The fields not set here start at zero, since the grid is an array of
                        // structs. That zero covers the tag indexes, the links and VLinkVariable.
                        objGrid[r, c].InstructuonType = (int)InstructionType.CLOSE_SYMBOL;
                        objGrid[r, c].Operand = string.Empty;
                        objGrid[r, c].Constant_String = string.Empty;
                    }
                }
                // Each rung number is listed once, so this check keeps the list free of
                // duplicates. List positions must stay aligned with listRungNumbers for the lookup
                // below to find the right grid.
                if (!IsCompilationRungExist(iRung))
                    m_listCompilationRungInfo.Add(new CompilationRungInfo(iRung, iLines, objGrid));
            }

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Every shape is cast to LadderInstruction here, so any shape of another type
                // throws InvalidCastException.
                objInstruction = (LadderInstruction)_screenShapes[i];
                iRung = objRungManager.GetRungNo(new Point(objInstruction.ShapeTL.X + 1, objInstruction.ShapeTL.Y + 1));
                if (iRung < 0)
                    continue;
                iRungIndex = listRungNumbers.IndexOf(iRung);
                objGrid = ((CompilationRungInfo)m_listCompilationRungInfo[iRungIndex]).ObjLAdderCompilationRungInfo;
                // The row inside the rung comes from the vertical offset from the rung's top, in
                // whole cells. Example: cell height 40, rung top 100 and shape top 180 give row 2.
                iRow = (objInstruction.ShapeTL.Y - ((RungInfo)objRungManager.ListRungInfo[iRung]).m_rect_RungArea.Top) / iCellHeight;
                iType = (int)objInstruction.InstType;

                if (objInstruction.InstType == InstructionType.VLine)
                {
                    // A vertical line stands on the right edge of its cell and links its row to
                    // the row below.
                    iCol = (objInstruction.ShapeTL.X - objRungManager.LeftMargin + iCellWidth / 2) / iCellWidth - 1;
                    if ((iCol >= 0) && (iCol < iTotalColumns))
                        objGrid[iRow, iCol].VLinkVariable = (int)CellVariable.TRUE;
                    continue;
                }
                // Integer division truncates, so any left edge inside a cell maps to that cell. A
                // shape outside the columns is skipped without any grid change.
                iCol = (objInstruction.ShapeTL.X - objRungManager.LeftMargin) / iCellWidth;
                if ((iCol < 0) || (iCol >= iTotalColumns))
                    continue;

                // The operand fields are shared by every shape and only partly set by each branch.
                // Clearing them stops the operands and indexes of the previous shape from
                // appearing in this one, for example a table size left from a block copy.
                strOperand1 = string.Empty;
                strOperand2 = string.Empty;
                m_i_SourceTagIndex = 0;
                m_i_DestinationTagIndex = 0;
                m_i_ThirdOprandTagIndex = 0;
                m_i_TableSize = 0;
                m_i_DataTypeCompare = 0;
                m_i_ByteFormatCompare = 0;
                m_i_ByteOrderValue = 0;

                if (objInstruction is BitInstruction)
                {
                    // The tag address goes to the first cell with edge count 0. Only the six edge
                    // and pulse types below then take a new count.
                    LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, ((BitInstruction)objInstruction).TagAddress);
                    switch (objInstruction.InstType)
                    {
                        case InstructionType.RisingEdge:
                        case InstructionType.FallingEdge:
                        case InstructionType.PositivePulseContact:
                        case InstructionType.NegativePulseContact:
                        case InstructionType.PositivePulseCoil:
                        case InstructionType.NegativePulseCoil:
                            // The counter is incremented before it is stored, and this method
                            // never resets it. Numbering therefore continues from its value before
                            // the call; starting at 0, the first rising edge gets 1.
                            objGrid[iRow, iCol].Leading_Trailing_Count = ++m_i_leading_trailing_Count;
                            break;
                    }
                }
                else if (objInstruction is TimerInstruction)
                {
                    // Preset (register or constant) first, then the timer register.
                    TimerInstruction objTimer = (TimerInstruction)objInstruction;
                    // The preset goes through the single-operand path, so a constant preset
                    // becomes text with the constant tag index, and a register preset keeps its
                    // address and index.
                    SetAddressConstIndex_DataTransfer(objTimer.intAddressTypePresetReg, objTimer.strTagAddressPresetReg, objTimer.intPresetConstant, objTimer.intIndexType);
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objTimer.strTagAddressTimerReg);
                }
                else if (objInstruction is CounterInstruction)
                {
                    // Counter register first, then the preset; the up counter keeps an edge count
                    // after its preset.
                    CounterInstruction objCounter = (CounterInstruction)objInstruction;
                    SetAddressConstIndex_DataTransfer(objCounter.AddressTypePresetReg, objCounter.TagAddressPresetReg, objCounter.PresetConstant, objCounter.intIndexType);
                    if (objInstruction.InstType == InstructionType.Counter)
                        ++m_i_leading_trailing_Count;
                    LadderInfo_Counter(iRow, iCol, iType, iRungIndex, objCounter.TagAddressCounterReg, strOperand1);
                }
                else if (objInstruction is Compare)
                {
                    Compare objCompare = (Compare)objInstruction;
                    // The constant type follows the compare's data type: float constants for
                    // FLOAT, int constants otherwise. The text in the cells therefore matches that
                    // type.
                    if (objCompare.intDataType == (int)ProjectDatatypeName.FLOAT)
                        SetAddressConstIndex_Compare(objCompare.intAddressTypeRegA, objCompare.intAddressTypeRegB, objCompare.strAddressRegA, objCompare.strAddressRegB, objCompare.floatConstantA, objCompare.floatConstantB, objCompare.intIndexTypeA, objCompare.intIndexTypeB);
                    else
                        SetAddressConstIndex_Compare(objCompare.intAddressTypeRegA, objCompare.intAddressTypeRegB, objCompare.strAddressRegA, objCompare.strAddressRegB, objCompare.intConstantA, objCompare.intConstantB, objCompare.intIndexTypeA, objCompare.intIndexTypeB);
                    // The data size is stored in the ByteFormat field of the first cell.
                    m_i_DataTypeCompare = objCompare.intDataType;
                    m_i_ByteFormatCompare = objCompare.intDataSize;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, strOperand2);
                }
                else if (objInstruction is DataTransfer)
                {
                    DataTransfer objTransfer = (DataTransfer)objInstruction;
                    SetAddressConstIndex_DataTransfer(objTransfer.intAddressTypeRegA, objTransfer.strAddressRegA, objTransfer.intConstantA, objTransfer.intIndexTypeA);
                    // SetAddressConstIndex_DataTransfer sets only the source, so the destination
                    // index is copied from the instruction here. The same happens in the later
                    // single-source branches.
                    m_i_DestinationTagIndex = objTransfer.intIndexTypeB;
                    m_i_TableSize = objTransfer.intTableSize;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objTransfer.strAddressRegB);
                }
                else if (objInstruction is BlockCopy)
                {
                    BlockCopy objBlockCopy = (BlockCopy)objInstruction;
                    // A block copy takes its addresses as they stand and never calls
                    // SetAddressConstIndex_*, so both tag indexes stay 0 from the reset above. The
                    // address buffers carry the register data instead.
                    m_i_TableSize = objBlockCopy.intTableSize;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, objBlockCopy.strAddressRegA, objBlockCopy.strAddressRegB,
                                         objBlockCopy.byteBuffDirectAddressRegA, objBlockCopy.byteBuffIndirectAddressRegA,
                                         objBlockCopy.byteBuffDirectAddressRegB, objBlockCopy.byteBuffIndirectAddressRegB);
                }
                else if (objInstruction is MathOperation)
                {
                    MathOperation objMath = (MathOperation)objInstruction;
                    if (objMath.intDataType == (int)ProjectDatatypeName.FLOAT)
                        SetAddressConstIndex_Compare(objMath.intAddressTypeRegA, objMath.intAddressTypeRegB, objMath.strAddressRegA, objMath.strAddressRegB, objMath.floatConstantA, objMath.floatConstantB, objMath.intIndexTypeA, objMath.intIndexTypeB);
                    else
                        SetAddressConstIndex_Compare(objMath.intAddressTypeRegA, objMath.intAddressTypeRegB, objMath.strAddressRegA, objMath.strAddressRegB, objMath.intConstantA, objMath.intConstantB, objMath.intIndexTypeA, objMath.intIndexTypeB);
                    // The third operand's index must be set before LadderInfo_FourCell, which
                    // copies it to the third cell.
                    m_i_ThirdOprandTagIndex = objMath.intIndexTypeC;
                    m_i_DataTypeCompare = objMath.intDataType;
                    m_i_ByteFormatCompare = objMath.intDataSize;
                    LadderInfo_FourCell(iRow, iCol, iType, iRungIndex, strOperand1, strOperand2, objMath.strAddressRegC);
                }
                else if (objInstruction is Multiplexer)
                {
                    Multiplexer objMultiplexer = (Multiplexer)objInstruction;
                    m_i_TableSize = objMultiplexer.intTableSize;
                    if (objInstruction.InstType == InstructionType.Multiplexer)
                    {
                        // MUX: the selector register, then B, whose tag index goes with the first
                        // cell, and C, whose tag index goes with the third.
                        SetAddressConstIndex_Compare(objMultiplexer.intAddressTypeRegB, objMultiplexer.intAddressTypeRegC, objMultiplexer.strAddressRegB, objMultiplexer.strAddressRegC, objMultiplexer.intConstantB, objMultiplexer.intConstantC, objMultiplexer.intIndexTypeB, objMultiplexer.intIndexTypeC);
                        LadderInfo_FourCell(iRow, iCol, iType, iRungIndex, objMultiplexer.strAddressRegA, strOperand1, strOperand2);
                        // LadderInfo_FourCell already wrote this index on the second cell. It is
                        // written again on the third cell, which holds C in this layout. This
                        // write goes to the same array as the helper's, because objGrid and the
                        // list entry share it.
                        objGrid[iRow, iCol + 2].DestinationTagIndex = m_i_DestinationTagIndex;
                    }
                    else
                    {
                        SetAddressConstIndex_Compare(objMultiplexer.intAddressTypeRegA, objMultiplexer.intAddressTypeRegB, objMultiplexer.strAddressRegA, objMultiplexer.strAddressRegB, objMultiplexer.intConstantA, objMultiplexer.intConstantB, objMultiplexer.intIndexTypeA, objMultiplexer.intIndexTypeB);
                        LadderInfo_FourCell(iRow, iCol, iType, iRungIndex, strOperand1, strOperand2, objMultiplexer.strAddressRegC);
                    }
                }
                else if (objInstruction is ShiftBit)
                {
                    // Increment, decrement and the one-bit shifts and rotates: one operand.
                    ShiftBit objShiftBit = (ShiftBit)objInstruction;
                    SetAddressConstIndex_DataTransfer(objShiftBit.intAddressTypeRegA, objShiftBit.strAddressRegA, objShiftBit.intConstantA, objShiftBit.intIndexTypeA);
                    LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, strOperand1);
                    // The list form of LadderInfo_SingleCell writes no tag index, so the source
                    // index is added to the same cell here.
                    objGrid[iRow, iCol].SourceTagIndex = m_i_SourceTagIndex;
                }
                else if (objInstruction is ShiftMBits)
                {
                    ShiftMBits objShiftMBits = (ShiftMBits)objInstruction;
                    SetAddressConstIndex_Compare(objShiftMBits.intAddressTypeRegA, objShiftMBits.intAddressTypeRegB, objShiftMBits.strAddressRegA, objShiftMBits.strAddressRegB, objShiftMBits.intConstantA, objShiftMBits.intConstantB, objShiftMBits.intIndexTypeA, objShiftMBits.intIndexTypeB);
                    // The bit count travels in the TableSize field.
                    m_i_TableSize = objShiftMBits.intBits;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, strOperand2);
                }
                else if (objInstruction is ShiftRegister)
                {
                    // Only the first cell carries the operand; the two after it repeat the type
                    // without one, so they add no code.
                    ShiftRegister objShiftRegister = (ShiftRegister)objInstruction;
                    m_i_TableSize = objShiftRegister.intDeviceSize;
                    LadderInfo_ShiftRegister(iRow, iCol, iType, iRungIndex, objShiftRegister.strAddressRegA, string.Empty);
                }
                else if (objInstruction is DataConversion)
                {
                    DataConversion objConversion = (DataConversion)objInstruction;
                    m_i_DestinationTagIndex = objConversion.intIndexTypeB;
                    m_i_TableSize = objConversion.intDataSize;
                    // Stored for every conversion, but LadderInfo_ThreeCell copies it only for
                    // PACK and UNPACK.
                    m_i_ByteOrderValue = objConversion.Value;
                    if (objInstruction.InstType == InstructionType.ASCII_Conversion)
                        LadderInfo_ThreeCell_ConstantString(iRow, iCol, iType, iRungIndex, objConversion.strConstantRegA, objConversion.strAddressRegB);
                    else
                    {
                        // The constant of a binary conversion is hexadecimal text ("H" and its
                        // digits); it goes out as its value.
                        if (objInstruction.InstType == InstructionType.Binary_Conversion)
                            SetAddressConstIndex_DataTransfer(objConversion.intAddressTypeRegA, objConversion.strAddressRegA, (objConversion.intAddressTypeRegA == (int)RegisterType.CONSTANT) ? Convert.ToInt32(objConversion.strConstantRegA.Substring(1), 16) : 0, objConversion.intIndexTypeA);
                        else
                            SetAddressConstIndex_DataTransfer(objConversion.intAddressTypeRegA, objConversion.strAddressRegA, objConversion.intConstantA, objConversion.intIndexTypeA);
                        LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objConversion.strAddressRegB);
                    }
                }
                else if (objInstruction is FloatDataConversion)
                {
                    // The constant of an integer-to-float conversion is an integer, of the other
                    // conversion a float.
                    FloatDataConversion objFloatConversion = (FloatDataConversion)objInstruction;
                    if (objInstruction.InstType == InstructionType.INTEGER_TO_FLOAT)
                        SetAddressConstIndex_DataTransfer(objFloatConversion.intAddressTypeRegA, objFloatConversion.strAddressRegA, objFloatConversion.intConstantA, objFloatConversion.intIndexTypeA);
                    else
                        SetAddressConstIndex_DataTransfer(objFloatConversion.intAddressTypeRegA, objFloatConversion.strAddressRegA, objFloatConversion.floatConstantA, objFloatConversion.intIndexTypeA);
                    // The destination index is copied only after the source has been set, so
                    // SetAddressConstIndex_DataTransfer cannot overwrite it.
                    m_i_DestinationTagIndex = objFloatConversion.intIndexTypeB;
                    m_i_TableSize = objFloatConversion.intDataSize;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objFloatConversion.strAddressRegB);
                }
                else if (objInstruction is LogAntiLog)
                {
                    LogAntiLog objLogAntiLog = (LogAntiLog)objInstruction;
                    // Only a float constant is ever passed for this type, so a constant operand
                    // always goes out as float text.
                    SetAddressConstIndex_DataTransfer(objLogAntiLog.intAddressTypeRegA, objLogAntiLog.strAddressRegA, objLogAntiLog.floatConstantA, objLogAntiLog.intIndexTypeA);
                    m_i_DestinationTagIndex = objLogAntiLog.intIndexTypeB;
                    LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objLogAntiLog.strAddressRegB);
                }
                else if (objInstruction is DataProcessing)
                {
                    DataProcessing objProcessing = (DataProcessing)objInstruction;
                    // The first operand and both indexes are set for every processing type, though
                    // the single-cell types below keep only the source index.
                    SetAddressConstIndex_DataTransfer(objProcessing.intAddressTypeRegA, objProcessing.strAddressRegA, objProcessing.intConstantA, objProcessing.intIndexTypeA);
                    m_i_DestinationTagIndex = objProcessing.intIndexTypeB;
                    m_i_TableSize = objProcessing.intTableSize;
                    switch (objInstruction.InstType)
                    {
                        case InstructionType.Encode:
                        case InstructionType.Decode:
                        case InstructionType.Bit_Count:
                        case InstructionType.Calendar_Operation:
                            LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, strOperand1, objProcessing.strAddressRegB);
                            break;
                        default:
                            // Carry, device, register and calendar set/reset: one operand.
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, strOperand1);
                            objGrid[iRow, iCol].SourceTagIndex = m_i_SourceTagIndex;
                            break;
                    }
                }
                else if (objInstruction is FlipFlopInstruction)
                {
                    // A flip-flop keeps its register as the only operand, with no tag index.
                    LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, ((FlipFlopInstruction)objInstruction).strAddressRegA);
                }
                else if (objInstruction is ProgramControl)
                {
                    ProgramControl objControl = (ProgramControl)objInstruction;
                    switch (objInstruction.InstType)
                    {
                        case InstructionType.For:
                            // The loop count may be a register or a constant, resolved like any
                            // single source and then placed on the instruction's one cell.
                            SetAddressConstIndex_DataTransfer(objControl.intAddressTypeRegA, objControl.strAddressRegA, objControl.intConstantA, objControl.intIndexTypeA);
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, strOperand1);
                            objGrid[iRow, iCol].SourceTagIndex = m_i_SourceTagIndex;
                            break;
                        case InstructionType.SubroutineCall:
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, string.Empty);
                            // The subroutine number travels in Constant and the cell's operand is
                            // left empty.
                            objGrid[iRow, iCol].Constant = objControl.intSubroutineNo;
                            break;
                        case InstructionType.WatchDogTimerReset:
                            // The extension goes out in hundreds; the upload divides it back by
                            // 100 (LadderScreen.UploadCellDecode.cs).
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, string.Empty);
                            // Example: an extension of 5 is stored as 500.
                            objGrid[iRow, iCol].TableSize = objControl.intExtendTime * 100;
                            break;
                        case InstructionType.StepSequenceInitialize:
                            // Guess: the word before the step count is the edge count of the
                            // instruction (the upload skips it).
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, objControl.strAddressRegA);
                            objGrid[iRow, iCol].TableSize = objControl.intDataSize;
                            // The edge count is incremented here and placed on the cell, after the
                            // helper has written 0 there.
                            objGrid[iRow, iCol].Leading_Trailing_Count = ++m_i_leading_trailing_Count;
                            break;
                        case InstructionType.StepSequenceInput:
                        case InstructionType.StepSequenceOutput:
                            // Step inputs and outputs keep their step address as their only
                            // operand. Step inputs are also marked by the master-control pass at
                            // the end of this method.
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, objControl.strAddressRegA);
                            break;
                        default:
                            // Any other control type, such as an end or return, takes one cell
                            // with no operand.
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, string.Empty);
                            break;
                    }
                }
                else if (objInstruction is DataLogUploadInstruction)
                {
                    DataLogUploadInstruction objLogUpload = (DataLogUploadInstruction)objInstruction;
                    LadderInfo_FiveCell(iRow, iCol, iType, iRungIndex, objLogUpload.strAddressRegA, objLogUpload.strAddressRegB, objLogUpload.strAddressRegC, objLogUpload.strAddressRegD);
                }
                else if (objInstruction is Functions)
                {
                    Functions objFunction = (Functions)objInstruction;
                    switch (objInstruction.InstType)
                    {
                        case InstructionType.DIRECT_IO:
                            // Direct I/O has one register operand and no tag index.
                            LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, objFunction.strAddressRegA);
                            break;
                        case InstructionType.MAX_VAL:
                        case InstructionType.MIN_VAL:
                        case InstructionType.AVG_VAL:
                            m_i_TableSize = objFunction.intDataSize;
                            // These three types pass their addresses as they stand, so both tag
                            // indexes stay 0, and the data size goes out as the table size.
                            LadderInfo_ThreeCell(iRow, iCol, iType, iRungIndex, objFunction.strAddressRegA, objFunction.strAddressRegB);
                            break;
                        default:
                            if (objFunction.intDataType == (int)ProjectDatatypeName.FLOAT)
                                SetAddressConstIndex_Compare<float>(objFunction.intAddressTypeRegA, objFunction.intAddressTypeRegB, objFunction.strAddressRegA, objFunction.strAddressRegB, objFunction.floatConstantA, objFunction.intConstantB, objFunction.intIndexTypeA, objFunction.intIndexTypeB);
                            else
                                SetAddressConstIndex_Compare(objFunction.intAddressTypeRegA, objFunction.intAddressTypeRegB, objFunction.strAddressRegA, objFunction.strAddressRegB, objFunction.intConstantA, objFunction.intConstantB, objFunction.intIndexTypeA, objFunction.intIndexTypeB);
                            // As in the math branch, the third index must be set before
                            // LadderInfo_FourCell copies it.
                            m_i_ThirdOprandTagIndex = objFunction.intIndexTypeC;
                            m_i_TableSize = objFunction.intDataSize;
                            m_i_DataTypeCompare = objFunction.intDataType;
                            LadderInfo_FourCell(iRow, iCol, iType, iRungIndex, strOperand1, strOperand2, objFunction.strAddressRegC);
                            break;
                    }
                }
                else
                {
                    // Shapes of any other class, such as coils, take one cell with their type and
                    // no operand.
                    LadderInfo_SingleCell(iRow, iCol, iType, 0, iRungIndex, string.Empty);
                }

                // The inputs below the first row of a counter, flip-flop or shift register come
                // in on the rows below. A link on the cell left of the block joins each of those
                // rows to the row above, so the branch logic loads them before the block; the
                // cell right of that link holds the block's type or "CNT"/"SHIFT", so no ORLD
                // merges them.
                if ((iCol > 0) && IsMultiLineInstruction(objInstruction.InstType))
                {
                    // The loop sets one link per extra row of the shape. Example: a block three
                    // cells tall at row 1 sets links on rows 1 and 2, joining rows 1 to 2 and 2 to
                    // 3. A block in column 0 has no cell to its left and gets no links.
                    for (int r = iRow; r < iRow + (objInstruction.ShapeBR.Y - objInstruction.ShapeTL.Y) / iCellHeight - 1; r++)
                        objGrid[r, iCol - 1].VLinkVariable = (int)CellVariable.TRUE;
                }
            }

            // The rungs after a master control set, up to its reset, run under it: each contact
            // (or step input) that starts a line in column 0 is marked "MCS", which adds the
            // dummy contact after its load (Cell_Decode).
            b_i_MCSMCR = false;
            // The master-control state carries over from one rung to the next, in list order. A
            // rung holding a set marks rows only from the following rung on, because the flag is
            // raised after its rows are scanned.
            for (int i = 0; i < m_listCompilationRungInfo.Count; i++)
            {
                CompilationRungInfo objRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[i];
                bool bSet = false, bReset = false;
                objGrid = objRungInfo.ObjLAdderCompilationRungInfo;
                // Only the real lines are scanned; the spare row is skipped.
                for (int r = 0; r < objRungInfo.RungLineCount; r++)
                {
                    for (int c = 0; c < iTotalColumns; c++)
                    {
                        if (objGrid[r, c].InstructuonType == (int)InstructionType.MasterControlSet)
                            bSet = true;
                        else if (objGrid[r, c].InstructuonType == (int)InstructionType.MasterControlReset)
                            bReset = true;
                    }
                    if (b_i_MCSMCR && ((objGrid[r, 0].InstructuonType == (int)InstructionType.NO) ||
                        (objGrid[r, 0].InstructuonType == (int)InstructionType.NC) ||
                        (objGrid[r, 0].InstructuonType == (int)InstructionType.StepSequenceInput)))
                        objGrid[r, 0].Constant_String = "MCS";
                }
                if (bSet)
                    b_i_MCSMCR = true;
                // A rung that holds both a set and a reset ends with the flag off, because the
                // reset is checked last. Contacts in the reset rung itself are still marked if the
                // flag was on when that rung was scanned.
                if (bReset)
                    b_i_MCSMCR = false;
            }
        }

        /// <summary>
        /// True when op is exactly one of the listed device prefixes, or when constantIndex is the
        /// constant tag index. The whole string must equal the prefix, so an address such as
        /// "X0001" gives false.
        /// </summary>
        public bool IsOprandPresent(string op, int constantIndex)
        {
            if (op == "X" || op == "Y" || op == "B" || op == "S" ||
                op == TDevice_Prefix || op == CDevice_Prefix ||
                op == XW_Prefix || op == YW_Prefix || op == RW_Prefix || op == SW_Prefix || op == MW_Prefix ||
                op == "M" || op == "T" || op == "C" || op == "D" || op == "I" || op == "J" || op == "K"
                || constantIndex == m_i_ConstantTagIndex || op == "R")
            {
                return true;
            }
            else
                return false;
        }
        public void LadderCompile(int blocknumber)
        {
            // The calls below depend on one another. The grid is rebuilt, the links are marked,
            // the rung count is written, every rung is generated with the flag true, END is added,
            // and the file is written. PreCompilationRungInfo reads the grid, and
            // GenerateMnemonics reads both the grid and the link stacks.
            m_i_BlockNumber = blocknumber;
            b_compilation_flag = true;
            NEXT_CNT = 0;
            JCS_CNT = 0;
            // The step list is cleared so each compile starts with no step data.
            if (m_ListStepInfo.Count > 0)
                m_ListStepInfo.Clear();
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            WriteInitialLadderInfo();
            GenerateMnemonics(b_compilation_flag);
            // A block of type SR_Function gets no END instruction. Every other block type ends
            // with one.
            if (BlockType != (int)EnumLogicType.SR_Function)
            CreateLadderDownloadInfo_SingleCell(b_compilation_flag, strEND, END);
            GenerateLadderFile();
            file_obj.WriteLine();            
            // Each compiled block advances this counter by one.
            m_tempBlockNum++;
        }

        /// <summary>
        /// Runs the generation pass with the given flag and returns the block's size in bytes. The
        /// size is the counted program size plus 2 for the header, 4, and 2 per rung. Example: 100
        /// counted bytes and 3 rungs give 100 + 2 + 4 + 6 = 112. The pass rebuilds the grid, so it
        /// reflects the shapes at the moment of the call.
        /// </summary>
        public int CalculateProgramSize(bool CalculateSize_flag, int blocknumber)
        {
            // The per-block tracking for NEXT, FOR and step input is reset before the pass, so
            // counts from a previous block are not carried over.
            Arr_NEXTINFO_SkipBytes = new int[MOVINGAVG];
            Arr_NEXTINFO_SkipRung = new int[MOVINGAVG];
            NEXT_CNT = 0;            
            m_i_For_ProgramSize = m_i_For_TotalInstruction = m_i_For_TotalInstructionAll = 0;
            FOR_SkipRung = -1;
            Arr_FOR_TotalInstruction = new int[500];
            Arr_FOR_TotalInstructionAll = new int[500];
            FOR_CNT = 0;
            // The step arrays are replaced only when the block uses step instructions. Otherwise
            // the arrays from earlier calls stay as they were.
            if(IsStep_InstructionDefined())
            {
                STEPINPUT_OPRAND = new string[500, 500];
                STEPINPUT_CNT = new int[500];
                STIN_INSTR_CNT = 0;
            }            
            GetRAMOffset_Expansion(ref _listOfSlotsIoAllocation, ref _ObjModuleHeaderInfo);
            InitCompilationRungInfo();
            PreCompilationRungInfo();
            // With no rungs, the per-rung array is not replaced, and the previous one stays in
            // place.
            if (m_listCompilationRungInfo.Count != 0)
                m_i_Instructions_Rung = new int[m_listCompilationRungInfo.Count];
            m_i_ProgramSize = 0;
            int programSize = 0, HeaderInfoSize = 2, HWIntrSpecification = 4;
            m_i_BlockNumber = blocknumber;
            // The generated code adds its bytes into m_i_ProgramSize, which is set to 0 just
            // above.
            GenerateMnemonics(CalculateSize_flag);
            if (BlockType != (int)EnumLogicType.SR_Function)
                CreateLadderDownloadInfo_SingleCell(CalculateSize_flag, strEND, END);
            int TotalInstructionSize = 2, TotalOtherInstructions;

            // Two bytes per rung are added on top of the generated code.
            TotalOtherInstructions = TotalInstructionSize * m_listCompilationRungInfo.Count;

            programSize = m_i_ProgramSize + HeaderInfoSize + HWIntrSpecification + TotalOtherInstructions;

            return programSize;
        }

        /// <summary>
        /// Size pass for a block with a hardware interrupt header. The interrupt info is 1 byte,
        /// plus 2 bytes and 3 per channel when any channel exists. Example: 2 channels give 1 + 2 +
        /// 6 = 9 bytes. The code part is m_i_ProgramSize + 4 + 2 per rung, and is stored in
        /// m_Block_ExecuatableCode_Bytes for WriteHWIntr_BlockInfo to write later.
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

            // The channel list must have been set by SetHWIntr_ChannelInfo first; a null list
            // throws here. A count over 255 wraps in the byte cast, and 256 wraps to 0.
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
            // The total adds header, interrupt info, 4 more bytes and the code size. Example: 100
            // counted bytes, 3 rungs and 2 channels give code 110 and a total of 2 + 9 + 4 + 110 =
            // 125.
            int programSize = 0, HeaderInfoSize = 2, HWIntrSpecification = 4;
            int TotalInstructionSize = 2, TotalOtherInstructions;

            TotalOtherInstructions = TotalInstructionSize * m_listCompilationRungInfo.Count;

            m_Block_ExecuatableCode_Bytes = m_i_ProgramSize + HWIntrSpecification + TotalOtherInstructions;
            programSize = HeaderInfoSize + HWIntrInfoSize + temp + m_Block_ExecuatableCode_Bytes;

            return programSize;
        }

        /// <summary>
        /// Writes the interrupt header and then the compiled block to the download stream. The
        /// layout is a one-byte flag, then the group number plus one and the channel count, then
        /// three bytes per channel, then four bytes of code size. That layout matches the byte
        /// count in CalculateProgramSize_HWIntr. CalculateProgramSize_HWIntr must run first,
        /// because the code size written here is its stored m_Block_ExecuatableCode_Bytes. After
        /// the header, the steps are the same as LadderCompile.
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
            // GetWord returns the four bytes of the code size, and the four writes below send them
            // in array order.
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
            // The two stream positions bracket the rung data written by the compile steps above.
            long EndPosition = m_file_ladderdownload.Position;
            long TotalPosition = EndPosition - StartPosition;
        }

        /// <summary>
        /// Writes the interrupt header for the IEC file: the block index first, then the same flag,
        /// group and channel bytes as WriteHWIntr_BlockInfo. No code size is written, and no code
        /// is generated here. GetBytes_HWIntr_IEC gives the number of bytes this method writes.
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
        /// Counts the bytes of the IEC header: 3, plus 2 and 3 per channel when any channel exists.
        /// Example: 2 channels give 3 + 2 + 6 = 11; with none the result is 3.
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
        /// <summary>
        /// Stores the group number and a reference to the caller's list, not a copy. The interrupt
        /// methods read both, so this must be called before any of them; later changes to the list
        /// show in their output.
        /// </summary>
        public void SetHWIntr_ChannelInfo(int grpNumber ,ArrayList objListChannel)
        {
            m_GrpNumber = grpNumber;
            m_ListChannelInfo = objListChannel;
        }
        /// <summary>
        /// A linear search by the stored RungNumber, which skips null entries. It returns false on
        /// an empty list.
        /// </summary>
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
        /// For every cell of every real line, sets the forward and backward link data, then pushes
        /// the 255,255 markers on both link stacks. The loops run on the class fields rc and cc,
        /// not on locals, because Check_FWBK_Link writes to the cell [rc, cc]. The loop variable
        /// RungNumber is the list position, not the rung number.
        /// </summary>
        public void PreCompilationRungInfo()
        {
            for (int RungNumber = 0; RungNumber < m_listCompilationRungInfo.Count; RungNumber++)
            {
                CompilationRungInfo s_objLAdderCompilationRungInfo = null;
                s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[RungNumber];
                for (rc = 0; rc < s_objLAdderCompilationRungInfo.RungLineCount; rc++)                
                    for (cc = 0; cc < objRungManager.TotalColumns; cc++)                    
                        Check_FWBK_Link(rc, cc, RungNumber, s_objLAdderCompilationRungInfo.RungLineCount);                        
            }
            Push_CFRF(255, 255);
            Push_CBRB(255, 255);
        }

        /// <summary>
        /// Called with r and c equal to the shared rc and cc; reads go to [r, c] while writes go to
        /// [rc, cc]. In column 0 a forward link is set when any cell lower in the column is filled.
        /// In other columns the search walks down only while the cell to the left keeps a link.
        /// FW_End_Position is the first filled row found. Example: column 0 with row 1 empty and
        /// row 2 holding a contact gives r = 0 a link ending at row 2.
        /// </summary>
        public void Check_FWBK_Link(int r, int c, int rungnumber, int runglinecnt)
        {
            int ro = 0;
            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[rungnumber];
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
                    // The search stops at the first row whose left-hand cell has no link. A branch
                    // therefore only reaches rows joined by an unbroken line.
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
            // A CONNECTION_CLOSE cell gives the cell on its left a backward end of the next row.
            // This needs cc to be at least 1, because at column 0 the index -1 throws
            // IndexOutOfRangeException.
            if (s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[ro, c].InstructuonType == (int)(InstructionType.CONNECTION_CLOSE))
            {
                s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[rc, (cc - 1)].BK_End_Position = ro + 1;
            }
        }

        /// <summary>
        /// Writes the rung count of the block as the four bytes that GetWord returns, in array
        /// order. Only LadderCompile and WriteHWIntr_BlockInfo call it, so the size methods add no
        /// bytes for it.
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
        /// Generates every rung in list order. Each rung starts at row 0, column 0 with no
        /// instructions counted, and Rung_Decode is called until it sets END_OF_RUNG. With the flag
        /// true, each rung is preceded by two bytes holding TotalInstruction[block, rung], which a
        /// run with the flag false stores. The size pass must therefore run before the writing
        /// pass.
        /// </summary>
        public void GenerateMnemonics(bool CalculateSize_flag)
        {
            // Set once per call, not per rung, so each rung starts from whatever value Rung_Decode
            // left at the end of the previous rung; it sets it back to true when a rung ends.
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
                // An exception in one rung is logged with a one-based rung number and is then
                // passed on to the caller, so compilation stops.
                try
                {
                    while (END_OF_RUNG == 0)
                        Rung_Decode(rungnum, CalculateSize_flag);
                }
                catch (Exception ex)
                {
                    int RungNo = rungnum + 1;
                    ExceptionLogger.Operationslog(ex, "Ladder Compile code generation error for Block: " + BlockName + ", Rung No: " + RungNo.ToString(), "Error");
                    throw;
                }
                // Only the flag-false pass records per-rung instruction counts.
                // m_i_Instructions_Rung must already have at least one entry per rung;
                // CalculateProgramSize and CalculateProgramSize_HWIntr allocate it.
                if (!CalculateSize_flag)
                {
                    //for dummy end on last rung
                    if (rungnum == m_listCompilationRungInfo.Count - 1)
                    {
                        // The last rung's count is set to 1 whatever was counted, so its header
                        // always reads 1.
                        m_i_TotalInstruction = 1;
                        m_i_Instructions_Rung[rungnum] = m_i_TotalInstruction;
                    }
                    else
                        m_i_Instructions_Rung[rungnum] = m_i_TotalInstruction;

                    //Calculate Total Instructions
                    TotalInstruction[m_i_BlockNumber, rungnum] = m_i_TotalInstruction;
                    // The step-input instruction count restarts for each rung.
                    STIN_INSTR_CNT = 0;
                }
            }
        }
        /// <summary>
        /// Decodes one cell per call and then moves one column right. Past the last column it
        /// either returns to a pending forward branch or ends the rung. Example: with 10 columns
        /// the right edge is 9, so after column 9 m_COL becomes 10 and the edge handling runs. A
        /// branch is resumed at its popped column, on the row stored as that cell's
        /// FW_End_Position.
        /// </summary>
        public void Rung_Decode(int rungnum, bool CalculateSize_flag)
        {
            const int RIGHTCOLUMNSIZE = INVERTERCOIL;
            int RightEdgePosition = RIGHTCOLUMNSIZE;

            RightEdgePosition = objRungManager.TotalColumns - 1;

            b_recursionflag = true;

            CompilationRungInfo s_objLAdderCompilationRungInfo = null;
            s_objLAdderCompilationRungInfo = (CompilationRungInfo)m_listCompilationRungInfo[rungnum];

            Cell_Decode(m_ROW, m_COL, rungnum, CalculateSize_flag);            
            
            m_COL++;
            if (m_COL > RightEdgePosition)
            {
                if (ForwardLinkCount >= 1)
                {
                    // Pop_CFRF fills Pop_FW_Row and Pop_FW_Col, and the next two lines read them,
                    // so the pop must come first.
                    Pop_CFRF();
                    m_COL = Pop_FW_Col;
                    m_ROW = s_objLAdderCompilationRungInfo.ObjLAdderCompilationRungInfo[Pop_FW_Row, m_COL].FW_End_Position;
                    // The count drops before the TR or LDTR index is written. Example: with two
                    // branches pending, the first resumed branch gets index 1 and the next gets 0.
                    ForwardLinkCount--;

                    m_b_parallelop = false;

                    if (CalculateSize_flag)
                    {
                        SetTwoByte(1);
                        m_str_opcode = strTR;
                        GetStartingAddr(strTR);
                        CalculateRAMAddr(ForwardLinkCount.ToString());
                    }
                    else
                    {
                        file_obj.Write(strLDTR);
                        file_obj.WriteLine(ForwardLinkCount);
                        // In the flag-false pass each resumed branch adds 6 bytes and one
                        // instruction to the counts.
                        m_i_ProgramSize = m_i_ProgramSize + 6;
                        m_i_TotalInstruction = m_i_TotalInstruction + 1;
                    }
                }
                else
                {
                    // No branch is pending, so the rung ends. GenerateMnemonics stops its loop,
                    // and parallel mode is set on again for the next rung.
                    END_OF_RUNG = 1;
                    m_b_parallelop = true;
                }
            }

            if (!CalculateSize_flag)
            {
                // Runs after every cell, so for the FOR skip rung the array ends up holding that
                // rung's final instruction count.
                if (rungnum == FOR_SkipRung)
                    Arr_FOR_TotalInstruction[rungnum] = m_i_TotalInstruction;
            }
        }
        #endregion        
    }
}
