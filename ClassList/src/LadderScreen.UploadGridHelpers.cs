using System;
using System.Windows.Forms;
using System.Linq;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /*Temporary string used to Store Bloock number for subroutine*/
        public static int m_tempBlockNum = 1;

        /*Strucure to store instructions which will generate Test result*/
        public struct TR_Loacation
        {
            public int Row;
            public int Col;
        }



        /*Stores the valid subroutine number */
        public static int[] Valid_SubroutineNumber = new int[255];
        /*This function will traverse through the array to get the Max Column*/
        private int GetMax_Col(int[] intCollection)
        {
            // Starting at int.MinValue means an empty array returns int.MinValue, so callers must
            // check for empty input before using the result as a column.
            int Max_Col = int.MinValue;

            foreach (int Col in intCollection)
            {
                if (Col > Max_Col)
                {
                    Max_Col = Col;
                }
            }

            return (Max_Col);
        }
        public void Get_HLine_Output(int s_Line, int s_Col, CommonConstants.LadderUploadInfo[,] s_obj, string[] s_Mnemonics, int cntr)
        {
        }

        /*This function expands the Multiline instruction*/
        public void Get_HLine_MultiLineInstruction(int s_Line, int s_Col, CommonConstants.LadderUploadInfo[,] s_obj, string[] s_Mnemonics, int cntr)
        {
            // The flag stops the walk one column after the multi-line instruction is found, so
            // links left of that instruction stay.
            bool Instruction_FoundFlag = false;

            // The incoming s_Col is ignored; the scan always starts at the rightmost column and
            // moves left.
            s_Col = objRungManager.TotalColumns - 1;
            // The walk continues only while the row below still holds MultiRun cells, so the first
            // other cell ends it.
            for (int Exp_Col = s_Col; s_obj[s_Line + 1, Exp_Col].InstrType == (int)InstructionType.MultiRun; Exp_Col--)
            {

                if (Instruction_FoundFlag)
                {
                    break;
                }

                if (IsMultiLineInstruction((InstructionType)s_obj[s_Line, Exp_Col].InstrType))
                { //if multiline instruction

                    Instruction_FoundFlag = true;
                }
                else
                {
                    // This clears the cell below on every pass except the column where the
                    // instruction was found, before the flag ends the loop.
                    s_obj[s_Line + 1, Exp_Col].InstrType = (int)InstructionType.None;
                }

            }



        }
        /*FUnction to identify MultiLine Instruction*/
        public bool IsMultiLineInstruction(InstructionType InstrType)
        {
            // Only these five types span more than one row; any type added here will also stop the
            // expansion walk.
            if (InstrType == InstructionType.Counter || InstrType == InstructionType.UpDownCounter ||
                InstrType == InstructionType.ShiftRegister || InstrType == InstructionType.ShiftBidirectionalRegister ||
                InstrType == InstructionType.Flip_Flop)
            {
                return true;
            }

            else
            {

                return false;
            }



        }
        /* This function gets called when there is a Left to Left Link*/
        public void Get_HLine_LL(int s_Line, int s_Col, CommonConstants.LadderUploadInfo[,] s_obj)
        {

            // Both link handlers scan from the rightmost column leftwards and stop at the first
            // cell that is not MultiRun.
            int lastframeVertex = this.objRungManager.TotalColumns - 1;

            /* If the Vertex has a Vertical Link */
            if (s_obj[s_Line - 1, s_Col].VerticalLink == 1)
            {


                /*If it is Multi line instructions, they to le,ft link entire column*/

                for (int Exp_Col = lastframeVertex; s_obj[s_Line, Exp_Col].InstrType == (int)InstructionType.MultiRun; Exp_Col--)
                {
                    // The column holding the link itself keeps its MultiRun type; only the cells
                    // to its right are cleared.
                    if (s_Col != Exp_Col)
                    {
                        s_obj[s_Line, Exp_Col].InstrType = (int)InstructionType.None;
                    }

                    else
                    {
                        break;
                    }
                }

            }

        }

        /* This function gets called when there is a Right to Right Link*/
        public void Get_HLine_RR(int s_Line, int s_Col, CommonConstants.LadderUploadInfo[,] s_obj)
        {

            // The walk mirrors the left-to-left case, but it matches the type by its raw value
            // instead of the named constant.
            int lastframeVertex = this.objRungManager.TotalColumns - 1;

            /* If the Vertex has a Vertical Link */
            if (s_obj[s_Line - 1, s_Col].VerticalLink == 1)
            {


                /*If it is Multi line instructions, they to le,ft link entire column*/

                for (int Exp_Col = lastframeVertex; s_obj[s_Line, Exp_Col].InstrType == 3; Exp_Col--)
                {
                    if (s_Col != Exp_Col)
                    {
                        s_obj[s_Line, Exp_Col].InstrType = (int)InstructionType.None;
                    }

                    else
                    {
                        break;
                    }
                }

            }

        }


        //To avoid redundency in code writing all the Register and constant validation

        public void IsRegisterorConstant_RegisterA(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            // AddressTypeOprand1 is 1 for a constant and 0 for a register name. The A, B and C
            // helpers fill operands 1, 2 and 3 the same way.
            if (iIndexType == CONSTANT_INDEX)
            {
                // Convert.ToInt64 throws on text that is not an integer or does not fit in a long,
                // so the cell is left partly unchanged.
                s_obj[r, c].Constant1 = System.Convert.ToInt64(StrOpr);
                s_obj[r, c].AddressTypeOprand1 = 1;
            }
            else
            {
                // Only the register name is written here; an earlier Constant1 value stays in
                // place, and AddressTypeOprand1 says which one applies.
                s_obj[r, c].strOprand1 = StrOpr;
                s_obj[r, c].AddressTypeOprand1 = 0;
            }
        }
        public void IsRegisterorConstant_RegisterB(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            if (iIndexType == CONSTANT_INDEX)
            {

                s_obj[r, c].Constant2 = System.Convert.ToInt64(StrOpr);
                s_obj[r, c].AddressTypeOprand2 = 1;
            }
            else
            {
                s_obj[r, c].strOprand2 = StrOpr;
                s_obj[r, c].AddressTypeOprand2 = 0;
            }

        }
        public void IsRegisterorConstant_RegisterC(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            if (iIndexType == CONSTANT_INDEX)
            {

                s_obj[r, c].Constant3 = System.Convert.ToInt64(StrOpr);
                s_obj[r, c].AddressTypeOprand3 = 1;
            }
            else
            {
                s_obj[r, c].strOprand3 = StrOpr;
                s_obj[r, c].AddressTypeOprand3 = 0;
            }

        }
        public void IsRegisterorConstantFloat_RegisterA(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            if (iIndexType == CONSTANT_INDEX)
            {
                // float.Parse follows the current culture, so a decimal point may be read
                // differently on machines with a comma decimal separator.
                s_obj[r, c].floatConstant1 = float.Parse(StrOpr);
                s_obj[r, c].AddressTypeOprand1 = 1;
            }
            else
            {
                s_obj[r, c].strOprand1 = StrOpr;
                s_obj[r, c].AddressTypeOprand1 = 0;
            }
        }
        public void IsRegisterorConstantFloat_RegisterB(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            if (iIndexType == CONSTANT_INDEX)
            {

                s_obj[r, c].floatConstant2 = float.Parse(StrOpr);
                s_obj[r, c].AddressTypeOprand2 = 1;
            }
            else
            {
                s_obj[r, c].strOprand2 = StrOpr;
                s_obj[r, c].AddressTypeOprand2 = 0;
            }

        }
        public void IsRegisterorConstantFloat_RegisterC(int iIndexType, string StrOpr, CommonConstants.LadderUploadInfo[,] s_obj, int r, int c)
        {
            if (iIndexType == CONSTANT_INDEX)
            {

                s_obj[r, c].floatConstant3 = float.Parse(StrOpr);
                s_obj[r, c].AddressTypeOprand3 = 1;
            }
            else
            {
                s_obj[r, c].strOprand3 = StrOpr;
                s_obj[r, c].AddressTypeOprand3 = 0;
            }

        }

        /* This function will Push the MultiRow_Cooridnate into the Array*/
        public void Push_Coordinate(int r, int c)
        {

            // Each coordinate takes two slots, row first and then column, and the top index points
            // at the last slot written. For example, pushing (2,5) from a top index of -1 stores 2
            // at index 0 and 5 at index 1, leaving the top at 1.
            TopofStack_Cordinate++;
            m_StackCoordinate[TopofStack_Cordinate] = r;
            TopofStack_Cordinate++;
            m_StackCoordinate[TopofStack_Cordinate] = c;

        }

        /*This function will Pop the MuliRow_Cordinate out from the array*/
        public void Pop_Coordinate()
        {
            // Values are read in the reverse order of Push, column first and then row. No bounds
            // check is made, so popping an empty stack reads below the array.
            Pop_Y_Col = m_StackCoordinate[TopofStack_Cordinate];
            TopofStack_Cordinate--;
            Pop_X_Row = m_StackCoordinate[TopofStack_Cordinate];
            TopofStack_Cordinate--;


        }



    }
}
