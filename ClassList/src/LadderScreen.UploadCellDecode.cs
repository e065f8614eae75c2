/*
 * Rebuilds one ladder rung as a grid of cell records from a list of text mnemonics. Each mnemonic
 * is an opcode, a space, then comma-separated operand fields. CellDecode_Upload reads the
 * mnemonics in order and keeps the current drawing position on a coordinate stack, using
 * Push_Coordinate, Pop_Coordinate and the Pop_X_Row and Pop_Y_Col fields it reads back. Loads open
 * new branches, series elements move one column right, and ORLD and the multi-input blocks merge
 * stacked branches. Each element is written into the grid at the resulting row and column. Helpers
 * such as Get_HLine_Output and the IsRegisterorConstant parsers get the grid and the current cell,
 * and the finished grid is stored into iList at the rung's index.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Decodes the first Length entries of Mnemonics into a new grid for one rung. Length must
        /// not exceed Mnemonics.Length or 500, the size of the local work arrays. RungNumber must
        /// already be a valid index into iList, because the last step overwrites that slot. Because
        /// arrays are passed by reference, the caller sees those Mnemonics entries blanked after
        /// the call returns.
        /// </summary>
        public void CellDecode_Upload(ref ArrayList iList, int Length, string[] Mnemonics, int RungNumber)
        {
            // MaxRows sets the grid height. NumberOfContinuesCells tracks the lowest row used so
            // far, so each new LD branch can open below it. x, y, p and n are declared once for
            // the whole rung and are reset at the start of each instruction, so each block
            // instruction starts its counts from zero.
            int i, j, r, c, Previous_r, Previous_Y_Col, NumberOfContinuesCells = 0, MaxRows = ROTATEBITLEFT;
            // Multi_Parallel is cleared at every ORLD. OneShot_Instruction is cleared at the start
            // of each instruction. Flag_Counter is set in this method but never cleared, so once
            // set it stays true for the rest of the rung.
            bool Multi_Parallel = false, OneShot_Instruction = false;
            // FirstINP stays false until the first LD, LDNOT or DUMMY_STEPSQUENCE of the rung.
            // That first load reuses the current row and registers the grid in iList. Every later
            // load opens a new row instead.
            bool FirstINP = false, Flag_Counter = false;
            int x = 0, y = 0, p = 0, n = 0;
            // These are scratch indexes for single cases. Each case assigns them before use, so no
            // value carries over from one instruction to the next.
            int Temporary_r, Temporary_c, Link_Row, Scan_Col, Max_Decode;
            // The grid is indexed [row, column]. Every row offset a case reads, such as r + 1 up
            // to r + 4 for the shift-register blocks, must stay below MaxRows. Every column must
            // stay below objRungManager.TotalColumns, or the array access throws.
            CommonConstants.LadderUploadInfo[,] strUploadMatrix = new CommonConstants.LadderUploadInfo[MaxRows, objRungManager.TotalColumns];
            // Out_Loction_record is indexed by the numeric operand of OUTTR and LDTR. OUTTR
            // records a cell position there, and a later LDTR with the same number reads it back.
            // The number must be below the array length, COUNTER.
            TR_Loacation[] Out_Loction_record = new TR_Loacation[COUNTER];
            // Deconvert holds each opcode with a trailing space appended. Like DecodeWithoutTab
            // below, it has a fixed 500 slots, so Length above 500 throws
            // IndexOutOfRangeException.
            string[] Deconvert = new string[500];
            // DecodeWithoutTab holds the operand text of each mnemonic. That is the part between
            // the first and second space. Cases split it on commas to get the individual fields.
            string[] DecodeWithoutTab = new string[500];
            // Each Split call replaces these arrays with a new one sized to the actual number of
            // fields. Their initial lengths do not limit how many fields a mnemonic may carry.
            string[] strSplit = new string[2];
            string[] strNewString = new string[6];
            string[] strSplit2 = new string[2];
            // Every cell starts with InstrType -1, the marker the rest of the method treats as an
            // empty cell. Its first three operand strings are set to String.Empty. Fields not
            // touched here keep the zero or null defaults of a newly created array. So a case that
            // does not set DataType, DataSize or IndexType leaves them at zero.
            for (i = 0; i < MaxRows; i++)
            {
                for (j = 0; j < objRungManager.TotalColumns; j++)
                {
                    strUploadMatrix[i, j].InstrType = -1;
                    strUploadMatrix[i, j].strOprand1 = String.Empty;
                    strUploadMatrix[i, j].strOprand2 = String.Empty;
                    strUploadMatrix[i, j].strOprand3 = String.Empty;
                }
            }
            // The coordinate stack gets a new 255-entry buffer, so nothing from an earlier rung
            // can be popped.
            m_StackCoordinate = new int[255];

            TopofStack_Cordinate = 0;
            Pop_X_Row = 0;
            Pop_Y_Col = 0;
            // The stack is seeded with (0, 0) before any instruction is read. This way the first
            // instruction's Pop_Coordinate finds a position at the top-left cell.
            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
            // Instructions are processed strictly in list order. The stack contents left by one
            // instruction are the input of the next, so reordering mnemonics changes the drawing.
            for (i = 0; i < Length; i++)
            {
                string sData = "";
                // These counters and the OneShot flag are per-instruction state for the block
                // cases. They are reset before the switch so that a COUNTER following another
                // block does not inherit its column counts.
                x = 0; y = 0; p = 0; n = 0; OneShot_Instruction = false;
                sData = Mnemonics[i];
                // Split(' ') separates the opcode from its operands. Only the part up to the next
                // space is kept as operand text, so an operand containing spaces is cut there.
                // ASCIICONVERSION works around this by re-splitting sData.
                strSplit = Mnemonics[i].Split(' ');
                Deconvert[i] = strSplit[0];
                // END, ORLD and SUBROUTINERET carry no operand. Every other mnemonic must contain
                // a space and operand text, or strSplit[1] throws. For the three skipped opcodes,
                // DecodeWithoutTab[i] keeps its array default, null.
                if ((Deconvert[i] != strEND) && (Deconvert[i] != strORLD) && (Deconvert[i] != strSUBROUTINERET))
                    DecodeWithoutTab[i] = strSplit[1];
                // A space is appended because the switch compares against opcode constants. For a
                // case to match, the constant must end with that trailing space.
                Deconvert[i] = Deconvert[i] + " ";
                switch (Deconvert[i])
                {
                    // LD and LDNOT start a new input branch in column 0. The Pop then Push pair
                    // reads the current top position without removing it.
                    case strLD:
                    case strLDNOT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        // A later load goes one row below the larger of the current row and the
                        // lowest row used so far. For example, top row 1 with
                        // NumberOfContinuesCells 3 gives row 4, and top row 2 with it at 0 gives
                        // row 3. The chosen row becomes the new NumberOfContinuesCells.
                        if (FirstINP)
                        {
                            if (r >= NumberOfContinuesCells)
                            {
                                r += 1;
                                NumberOfContinuesCells = r;
                            }
                            else
                            {
                                r = NumberOfContinuesCells + 1;
                                NumberOfContinuesCells = r;
                            }
                        }
                        c = 0;
                        // The new branch start is pushed on top of the position that was peeked.
                        // That leaves two entries, which a later ORLD or a multi-input block pops
                        // and merges.
                        Push_Coordinate(r, c);
                        if (Deconvert[i] == strLD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NO_FUNCTION));
                        else if (Deconvert[i] == strLDNOT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NO_FUNCTION_NOT));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        // The grid reference is added to iList only on the first load of the rung.
                        // Later writes into the same array show through that entry because arrays
                        // are reference types.
                        if (FirstINP == false)
                            iList.Add(strUploadMatrix);
                        FirstINP = true;
                        break;
                    // LDTR starts a branch from a point saved earlier by OUTTR. The Pop and Push
                    // pair leaves Pop_X_Row and Pop_Y_Col holding the current top position. The
                    // loop below then moves Pop_X_Row down until a free row is found.
                    case strLDTR:
                        Pop_Coordinate();

                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        // Convert.ToInt32 throws on non-numeric operand text. An index with no
                        // earlier OUTTR reads a default entry, which is row 0 and column 0.
                        r = Out_Loction_record[Convert.ToInt32(DecodeWithoutTab[i])].Row;
                        c = Out_Loction_record[Convert.ToInt32(DecodeWithoutTab[i])].Col;
                        Temporary_c = c + 1;
                        Temporary_r = Pop_X_Row;
                        // The loop checks row Pop_X_Row + 1 from column c + 1 to Pop_Y_Col. If a
                        // cell there is occupied or has a vertical link, the check restarts one
                        // row lower. For example, with OUTTR saved at (0,2), top at (0,4) and row
                        // 1 columns 3 and 4 empty, Pop_X_Row stays 0. If row 1 column 3 were
                        // occupied, Pop_X_Row would become 1 and row 2 would be checked instead.
                        while (Temporary_c <= Pop_Y_Col)
                        {
                            if ((strUploadMatrix[Temporary_r + 1, Temporary_c].InstrType == -1) && (strUploadMatrix[Temporary_r + 1, Temporary_c].VerticalLink != 1))
                            {
                                Temporary_c++;
                            }
                            else
                            {
                                Pop_X_Row++;
                                Temporary_c = c + 1;
                                Temporary_r = Pop_X_Row;
                            }
                        }
                        Link_Row = 0;
                        Link_Row = r;
                        // Vertical links are drawn in the saved column from the row below the
                        // saved point down to the free row found above. r follows to that row. If
                        // no row was skipped, the loop does not run and r stays at the saved row.
                        while (Link_Row < Pop_X_Row)
                        {
                            Link_Row++;
                            strUploadMatrix[Link_Row, c].VerticalLink = ((int)(CellVariable.TRUE));
                            r = Pop_X_Row;
                        }
                        // The link at the end row joins the new branch to the drop. The branch
                        // itself starts one row lower in the saved column. In the first example
                        // above this pushes (1,2) and raises NumberOfContinuesCells to at least 1.
                        strUploadMatrix[r, c].VerticalLink = ((int)(CellVariable.TRUE));
                        r = r + 1;
                        Push_Coordinate(r, c);
                        if (r >= NumberOfContinuesCells)
                            NumberOfContinuesCells = r;
                        break;
                    // ORLD merges the two top stack entries. The first pop gives the branch just
                    // finished (Previous_r, Previous_Y_Col). The second pop, pushed straight back,
                    // gives the branch it joins, whose row is expected to be at or above the
                    // finished one, because r only counts down toward it.
                    case strORLD:
                        Multi_Parallel = false;
                        Pop_Coordinate();
                        Previous_r = Pop_X_Row;
                        Previous_Y_Col = Pop_Y_Col;
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        Pop_Coordinate();
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        // If the finished lower branch already reaches further right than the
                        // upper one, the lower row needs no padding. Multi_Parallel is set so the
                        // upper row is padded instead.
                        if (c > Pop_Y_Col)
                        {
                            Multi_Parallel = true;
                        }
                        else
                        {
                            // Otherwise the lower row is padded with PASSING cells out to the
                            // upper branch's column. For example, upper at (0,1) and lower at
                            // (1,0) fills (1,1), leaves c at 1 and sets Flag_Counter.
                            while (c != Pop_Y_Col)
                            {
                                c++;
                                strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.PASSING));
                                Flag_Counter = true;
                            }
                        }
                        // Vertical links go in column c on every row from just above the lower
                        // branch up to the upper branch's row. With lower row 1 and upper row 0,
                        // only (0, c) is set. r ends on the upper row.
                        while (r != Pop_X_Row)
                        {
                            r--;
                            strUploadMatrix[r, c].VerticalLink = ((int)(CellVariable.TRUE));
                        }
                        // In the Multi_Parallel case the upper row gets PASSING cells from column
                        // c back to one past its own end. For example, upper (0,2) and lower (1,4)
                        // fills (0,4) and (0,3).
                        if (Multi_Parallel)
                        {
                            Temporary_c = c;
                            while (Temporary_c != Pop_Y_Col)
                            {
                                strUploadMatrix[r, Temporary_c].InstrType = ((int)(CellFunctionList.PASSING));
                                Temporary_c--;
                            }
                        }
                        // Because Flag_Counter is never cleared, once any ORLD in the rung has
                        // padded a lower row, every later ORLD calls Get_HLine_RR with the merged
                        // column. Before that happens, Get_HLine_LL gets the finished branch's own
                        // end column.
                        if (Flag_Counter)
                            Get_HLine_RR(Previous_r, c, strUploadMatrix);
                        else
                            Get_HLine_LL(Previous_r, Previous_Y_Col, strUploadMatrix);
                        // The peeked upper entry is removed and replaced by the merged position,
                        // the upper row at the wider column. Two stack entries therefore become
                        // one. In the (0,1) and (1,0) example, the result is (0,1).
                        Pop_Coordinate();
                        Push_Coordinate(r, c);
                        break;
                    // AND and ANDNOT add a contact in series: the top position moves one column
                    // right and the contact is written there with its operand.
                    case strAND:
                    case strANDNOT:
                        Pop_Coordinate();
                        Pop_Y_Col = Pop_Y_Col + 1;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        if (Deconvert[i] == strAND)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NO_FUNCTION));
                        else if (Deconvert[i] == strANDNOT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NO_FUNCTION_NOT));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        // The next mnemonic is looked ahead at, so an AND cannot be the last entry
                        // of the list. When the next instruction is COUNTER or UPDNCOUNTER,
                        // Get_HLine_Output is not called here, and the block case calls it
                        // instead.
                        string[] store = Mnemonics[i + 1].Split(' ');
                        store[0] = store[0] + " ";
                        if ((store[0] != strUPDNCOUNTER) && (store[0] != strCOUNTER))
                            Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Output coils take the column right of the current top. The new position
                    // replaces the old one on the stack. The coil's operand is kept in strOprand1,
                    // and Get_HLine_Output is not called for coils.
                    case strOUT:
                    case strINVERTERCOIL:
                    case strPOSITIVEPULSECOIL:
                    case strNEGATIVEPULSECOIL:
                        Pop_Coordinate();
                        c = Pop_Y_Col + 1;
                        r = Pop_X_Row;
                        Push_Coordinate(r, c);
                        if (Deconvert[i] == strOUT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.OUTPUT));
                        else if (Deconvert[i] == strINVERTERCOIL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.INVERTER_OUTPUT));
                        else if (Deconvert[i] == strPOSITIVEPULSECOIL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.POSITIVE_DIFFFERENTIATION_OUTPUT));
                        else if (Deconvert[i] == strNEGATIVEPULSECOIL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NEGATIVE_DIFFFERENTIATION_OUTPUT));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        break;
                    // OUTTR marks a branch point at the current top without moving it. It saves
                    // the position under its numeric operand for later LDTR instructions and sets
                    // a vertical link there.
                    case strOUTTR:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        Push_Coordinate(r, c);
                        Out_Loction_record[Convert.ToInt32(DecodeWithoutTab[i])].Row = r;
                        Out_Loction_record[Convert.ToInt32(DecodeWithoutTab[i])].Col = c;
                        strUploadMatrix[r, c].VerticalLink = ((int)(CellVariable.TRUE));
                        break;
                    // These single-cell elements advance the top one column and take no operand.
                    // Only the set and reset carry elements call Get_HLine_Output afterwards.
                    case strRISINGEDGE:
                    case strFALLINGEDGE:
                    case strSETCARRY:
                    case strRESETCARRY:
                        Pop_Coordinate();
                        Pop_Y_Col = Pop_Y_Col + 1;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        if (Deconvert[i] == strRISINGEDGE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.UP_DIFFFERENTIATION));
                        else if (Deconvert[i] == strFALLINGEDGE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DOWN_DIFFFERENTIATION));
                        else if (Deconvert[i] == strSETCARRY)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SET));
                        else if (Deconvert[i] == strRESETCARRY)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RESET));
                        if ((Deconvert[i] == strSETCARRY) || (Deconvert[i] == strRESETCARRY))
                            Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Pulse contacts also advance one column. They store their operand like an
                    // ordinary contact and do not call Get_HLine_Output.
                    case strPOSITIVEPULSECONTACT:
                    case strNEGATIVEPULSECONTACT:
                        Pop_Coordinate();
                        Pop_Y_Col = Pop_Y_Col + 1;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        if (Deconvert[i] == strPOSITIVEPULSECONTACT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NEGATIVE_DIFFFERENTIATION_CONTACT));
                        else if (Deconvert[i] == strNEGATIVEPULSECONTACT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.POSITIVE_DIFFFERENTIATION_CONTACT));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        break;
                    // The inverter occupies one column, and its operand is explicitly cleared. No
                    // Get_HLine_Output call follows.
                    case strINVERTER:
                        Pop_Coordinate();
                        Pop_Y_Col = Pop_Y_Col + 1;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.INVERTER));
                        strUploadMatrix[r, c].strOprand1 = String.Empty;
                        break;
                    // Timer blocks are written at the column right of the top, while the stack
                    // column moves five to the right, so the block owns five columns. For example,
                    // top (0,1) writes the timer at (0,2) and leaves (0,6) on the stack.
                    case strONTIMER:
                    case strOFFTIMER:
                    case strSSTIMER:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        // Timer operand fields are: 0 is the register A text, 1 is its index type,
                        // and 2 is copied to strOprand2. A missing field throws
                        // IndexOutOfRangeException. A non-numeric index type makes Convert.ToInt16
                        // throw FormatException.
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strONTIMER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TIMER_ON_DELAY));
                        else if (Deconvert[i] == strOFFTIMER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TIMER_OFF_DELAY));
                        else if (Deconvert[i] == strSSTIMER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TIMER_SINGLE_SHOT));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // COUNTER takes two input branches. The first pop is the second input branch
                    // and only raises NumberOfContinuesCells to its row. The second pop is the
                    // first input, whose row r and next column c are used. The stack gets that row
                    // with its column advanced by three.
                    case strCOUNTER:
                        Pop_Coordinate();
                        if (Pop_X_Row >= NumberOfContinuesCells)
                            NumberOfContinuesCells = Pop_X_Row;
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        j = 0;
                        // x counts the occupied cells on row r + 1 from column 0 up to the first
                        // cell holding -1 or 3. This measures how far the second input branch
                        // reaches.
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                x++;
                            else
                                break;
                        }
                        j = 0;
                        // Row 0 is checked for vertical links. The last column found wins, and x
                        // restarts at the column after it. The first count is then replaced by a
                        // count from that column.
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (strUploadMatrix[0, j].VerticalLink == 1)
                            {
                                n = j + 1;
                                x = n;
                                OneShot_Instruction = true;
                            }
                        }
                        // When a link was found, the lengths of the runs on rows r + 1 and r + 2
                        // from column n are both added to x. For example, a link at column 3 with
                        // runs of 2 and 1 cells gives x = 4 + 2 + 1 = 7.
                        if (OneShot_Instruction)
                        {
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if ((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3))
                                    x++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if ((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3))
                                    x++;
                                else
                                    break;
                            }
                        }
                        // COUNTER never increments y, so this comparison only has an effect in the
                        // block cases that count row r + 2 into y.
                        if (x < y)
                            x = y;
                        // The block goes in whichever is further right, column c or column x. When
                        // x wins, the stack column is set to x + 2. Example: first input at (0,1),
                        // second branch occupying row 1 columns 0 to 2, gives c = 2 and x = 3. The
                        // counter lands at (0,3) and (0,5) is pushed.
                        if (x <= c)
                        {
                            x = c;
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        }
                        else
                        {
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, x + 2);
                        }
                        // Counter operand fields are: 0 goes to strOprand1, 2 is the register B
                        // index type, and 1 is the register B text. All are written at (r, x), not
                        // at (r, c).
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, x].InstrType = ((int)(CellFunctionList.COUNTER));
                        strUploadMatrix[r, x].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, x].IndexType2 = Convert.ToInt16(strSplit2[2]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, x].IndexType2, strSplit2[1], strUploadMatrix, r, x);
                        j = x;
                        // Empty cells left of the block on row r and then row r + 1 are turned
                        // into PASSING, walking left until the first occupied cell. In the example
                        // above, (0,2) becomes PASSING and the walk stops at (0,1). Row 1 stops at
                        // once.
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r, j - 1].InstrType == -1)
                                strUploadMatrix[r, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 1, j - 1].InstrType == -1)
                                strUploadMatrix[r + 1, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        // Both helpers get the column c of the block's first input, not the final
                        // column x.
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        Get_HLine_MultiLineInstruction(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // FLIPFLOP repeats the COUNTER layout with two inputs and checks row 0 for
                    // links. When x wins, the stack column becomes the popped column plus 1, not x
                    // + 2. Only operand field 0 is stored.
                    case strFLIPFLOP:
                        Pop_Coordinate();
                        if (Pop_X_Row >= NumberOfContinuesCells)
                            NumberOfContinuesCells = Pop_X_Row;
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                x++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (strUploadMatrix[0, j].VerticalLink == 1)
                            {
                                n = j + 1;
                                x = n;
                                OneShot_Instruction = true;
                            }
                        }
                        if (OneShot_Instruction)
                        {
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if ((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3))
                                    x++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if ((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3))
                                    x++;
                                else
                                    break;
                            }
                        }
                        if (x < y)
                            x = y;
                        if (x <= c)
                        {
                            x = c;
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        }
                        else
                        {
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col + 1);
                        }
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, x].InstrType = ((int)(CellFunctionList.TYPE_D_FLIPFLOP));
                        strUploadMatrix[r, x].strOprand1 = strSplit2[0];
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r, j - 1].InstrType == -1)
                                strUploadMatrix[r, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 1, j - 1].InstrType == -1)
                                strUploadMatrix[r + 1, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        Get_HLine_MultiLineInstruction(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // UPDNCOUNTER takes three input branches. The first pop is dropped, the second
                    // only raises NumberOfContinuesCells, and the third gives row r and column c
                    // of the block.
                    case strUPDNCOUNTER:
                        Pop_Coordinate();
                        Pop_Coordinate();
                        if (Pop_X_Row >= NumberOfContinuesCells)
                            NumberOfContinuesCells = Pop_X_Row;
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        j = 0;
                        // x measures the run on row r + 1 and y the run on row r + 2, both from
                        // column 0. The block is later placed at least as far right as the longer
                        // of the two.
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                x++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                y++;
                            else
                                break;
                        }
                        j = 0;
                        // Unlike COUNTER, this block looks for vertical links on its own row r.
                        // The last linked column sets n and restarts x at n.
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (strUploadMatrix[r, j].VerticalLink == 1)
                            {
                                n = j + 1;
                                x = n;
                                OneShot_Instruction = true;
                            }
                        }
                        // With a link, the runs from column n on rows r + 1, r + 2 and r + 3 are
                        // counted separately. x becomes n plus the value GetMax_Col returns for
                        // those three counts.
                        if (OneShot_Instruction)
                        {
                            int[] Pass = new int[3];
                            int Max_Pass;
                            int Pass1 = 0, Pass2 = 0, Pass3 = 0;
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                    Pass1++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                    Pass2++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 3, j].InstrType != -1) && (strUploadMatrix[r + 3, j].InstrType != 3)))
                                    Pass3++;
                                else
                                    break;
                            }
                            Pass[0] = Pass1;
                            Pass[1] = Pass2;
                            Pass[2] = Pass3;
                            Max_Pass = GetMax_Col(Pass);
                            x = x + Max_Pass;
                        }
                        // y raises x when the third input reaches further, and x below c falls
                        // back to c. For example, c = 2, x = 3 and y = 5 places the block at
                        // column 5.
                        if (x < y)
                            x = y;
                        if (x <= c)
                        {
                            x = c;
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        }
                        else
                        {
                            Pop_Coordinate();
                            // When x exceeds c, the stack column moves to the popped column plus
                            // 1, as in FLIPFLOP.
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col + 1);
                        }
                        strUploadMatrix[r, x].InstrType = ((int)(CellFunctionList.UP_DOWN_COUNTER));
                        // The whole operand text is stored without splitting.
                        strUploadMatrix[r, x].strOprand1 = DecodeWithoutTab[i];
                        j = x;
                        // Empty cells left of the block on rows r, r + 1 and r + 2 become PASSING,
                        // each walk stopping at the first occupied cell.
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r, j - 1].InstrType == -1)
                                strUploadMatrix[r, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 1, j - 1].InstrType == -1)
                                strUploadMatrix[r + 1, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 2, j - 1].InstrType == -1)
                                strUploadMatrix[r + 2, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        // PASSING cells on row r + 1 from the block's column rightward are reset
                        // to empty. This stops at the first cell of another type. The break at
                        // TotalColumns keeps the walk from indexing past the last column, so x
                        // itself must be a valid column.
                        Max_Decode = x;
                        while ((strUploadMatrix[r + 1, Max_Decode].InstrType == ((int)(CellFunctionList.PASSING))))
                        {
                            strUploadMatrix[r + 1, Max_Decode].InstrType = -1;
                            Max_Decode++;
                            if (Max_Decode == objRungManager.TotalColumns)
                            {
                                break;
                            }
                        }
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        Get_HLine_MultiLineInstruction(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // SHIFTREGISTER uses the same three-input layout as UPDNCOUNTER, with the same
                    // column counts, PASSING fills and clearing of row r + 1.
                    case strSHIFTREGISTER:
                        Pop_Coordinate();
                        Pop_Coordinate();
                        if (Pop_X_Row >= NumberOfContinuesCells)
                            NumberOfContinuesCells = Pop_X_Row;
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                x++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                y++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (strUploadMatrix[r, j].VerticalLink == 1)
                            {
                                n = j + 1;
                                x = n;
                                OneShot_Instruction = true;
                            }
                        }
                        if (OneShot_Instruction)
                        {
                            int[] Pass = new int[3];
                            int Max_Pass;
                            int Pass1 = 0, Pass2 = 0, Pass3 = 0;
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                    Pass1++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                    Pass2++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 3, j].InstrType != -1) && (strUploadMatrix[r + 3, j].InstrType != 3)))
                                    Pass3++;
                                else
                                    break;
                            }
                            Pass[0] = Pass1;
                            Pass[1] = Pass2;
                            Pass[2] = Pass3;
                            Max_Pass = GetMax_Col(Pass);
                            x = x + Max_Pass;
                        }
                        if (x < y)
                            x = y;
                        if (x <= c)
                        {
                            x = c;
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        }
                        else
                        {
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col + 1);
                        }
                        // The shift register operand splits into strOprand1 from field 0 and
                        // TableSize from field 1.
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, x].InstrType = ((int)(CellFunctionList.TABLE_INITIALIZE));
                        strUploadMatrix[r, x].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, x].TableSize = Convert.ToInt16(strSplit2[1]);
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r, j - 1].InstrType == -1)
                                strUploadMatrix[r, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 1, j - 1].InstrType == -1)
                                strUploadMatrix[r + 1, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 2, j - 1].InstrType == -1)
                                strUploadMatrix[r + 2, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        Max_Decode = x;
                        while ((strUploadMatrix[r + 1, Max_Decode].InstrType == ((int)(CellFunctionList.PASSING))))
                        {
                            strUploadMatrix[r + 1, Max_Decode].InstrType = -1;
                            Max_Decode++;
                            if (Max_Decode == objRungManager.TotalColumns)
                            {
                                break;
                            }
                        }
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        Get_HLine_MultiLineInstruction(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // BIDIRECTIONALSHIFTREGISTER takes four input branches. The first two pops are
                    // dropped, the third only raises NumberOfContinuesCells, and the fourth gives
                    // r and c.
                    case strBIDIRECTIONALSHIFTREGISTER:
                        Pop_Coordinate();
                        Pop_Coordinate();
                        Pop_Coordinate();
                        if (Pop_X_Row >= NumberOfContinuesCells)
                            NumberOfContinuesCells = Pop_X_Row;
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                x++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                y++;
                            else
                                break;
                        }
                        j = 0;
                        // p counts the run on row r + 3 from column 0, the reach of the fourth
                        // input.
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (((strUploadMatrix[r + 3, j].InstrType != -1) && (strUploadMatrix[r + 3, j].InstrType != 3)))
                                p++;
                            else
                                break;
                        }
                        j = 0;
                        for (j = 0; j < objRungManager.TotalColumns; j++)
                        {
                            if (strUploadMatrix[r, j].VerticalLink == 1)
                            {
                                n = j + 1;
                                x = n;
                                OneShot_Instruction = true;
                            }
                        }
                        // With a vertical link on row r, runs on rows r + 1 to r + 4 are counted
                        // from column n. Their GetMax_Col result is added to x.
                        if (OneShot_Instruction)
                        {
                            int[] Pass = new int[4];
                            int Max_Pass;
                            int Pass1 = 0, Pass2 = 0, Pass3 = 0, Pass4 = 0;
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 1, j].InstrType != -1) && (strUploadMatrix[r + 1, j].InstrType != 3)))
                                    Pass1++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 2, j].InstrType != -1) && (strUploadMatrix[r + 2, j].InstrType != 3)))
                                    Pass2++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 3, j].InstrType != -1) && (strUploadMatrix[r + 3, j].InstrType != 3)))
                                    Pass3++;
                                else
                                    break;
                            }
                            j = n;
                            for (j = n; j < objRungManager.TotalColumns; j++)
                            {
                                if (((strUploadMatrix[r + 4, j].InstrType != -1) && (strUploadMatrix[r + 4, j].InstrType != 3)))
                                    Pass4++;
                                else
                                    break;
                            }
                            Pass[0] = Pass1;
                            Pass[1] = Pass2;
                            Pass[2] = Pass3;
                            Pass[3] = Pass4;
                            Max_Pass = GetMax_Col(Pass);
                            x = x + Max_Pass;
                        }
                        // y becomes the larger of the third and fourth input runs, and x the
                        // larger of that and its own value. Then the c comparison below decides
                        // the final column as in the other blocks.
                        if (y < p)
                            y = p;
                        if (x < y)
                            x = y;
                        if (x <= c)
                        {
                            x = c;
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        }
                        else
                        {
                            Pop_Coordinate();
                            Push_Coordinate(Pop_X_Row, Pop_Y_Col + 1);
                        }
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, x].InstrType = ((int)(CellFunctionList.TABLE_TRANSFER));
                        strUploadMatrix[r, x].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, x].TableSize = Convert.ToInt16(strSplit2[1]);
                        // PASSING fills run left on rows r through r + 3, each stopping at the
                        // first occupied cell.
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r, j - 1].InstrType == -1)
                                strUploadMatrix[r, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 1, j - 1].InstrType == -1)
                                strUploadMatrix[r + 1, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 2, j - 1].InstrType == -1)
                                strUploadMatrix[r + 2, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        j = x;
                        for (j = x; j > 0; j--)
                        {
                            if (strUploadMatrix[r + 3, j - 1].InstrType == -1)
                                strUploadMatrix[r + 3, j - 1].InstrType = ((int)(CellFunctionList.PASSING));
                            else
                                break;
                        }
                        // PASSING cells from column x rightward are cleared on both rows r + 1 and
                        // r + 2, each walk stopping at the first cell of another type or at the
                        // last column.
                        Max_Decode = x;
                        while ((strUploadMatrix[r + 1, Max_Decode].InstrType == ((int)(CellFunctionList.PASSING))))
                        {
                            strUploadMatrix[r + 1, Max_Decode].InstrType = -1;
                            Max_Decode++;
                            if (Max_Decode == objRungManager.TotalColumns)
                            {
                                break;
                            }
                        }
                        Max_Decode = x;
                        while ((strUploadMatrix[r + 2, Max_Decode].InstrType == ((int)(CellFunctionList.PASSING))))
                        {
                            strUploadMatrix[r + 2, Max_Decode].InstrType = -1;
                            Max_Decode++;
                            if (Max_Decode == objRungManager.TotalColumns)
                            {
                                break;
                            }
                        }
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        Get_HLine_MultiLineInstruction(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Word comparisons and MOVEWORD are five-column blocks. The signed and
                    // unsigned form of each comparison map to the same InstrType and differ only
                    // in DataType below.
                    case strGREATERTHANSIGNEDWORD:
                    case strGREATERTHANUNSIGNEDWORD:
                    case strGREATERTHANOREQUALSIGNEDWORD:
                    case strGREATERTHANOREQUALUNSIGNEDWORD:
                    case strLESSTHANSIGNEDWORD:
                    case strLESSTHANUNSIGNEDWORD:
                    case strLESSTHANOREQUALSIGNEDWORD:
                    case strLESSTHANOREQUALUNSIGNEDWORD:
                    case strEQUALSIGNEDWORD:
                    case strEQUALUNSIGNEDWORD:
                    case strNOTEQUALSIGNEDWORD:
                    case strNOTEQUALUNSIGNEDWORD:
                    case strMOVEWORD:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        // Fields are: 0 is register A text, 1 is its index type, 2 is register B
                        // text, and 3 is its index type. All four must be present for every
                        // mnemonic in this group.
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if ((Deconvert[i] == strGREATERTHANSIGNEDWORD) || (Deconvert[i] == strGREATERTHANUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_TABLE_INVERT_TRANSFER));
                        else if ((Deconvert[i] == strGREATERTHANOREQUALSIGNEDWORD) || (Deconvert[i] == strGREATERTHANOREQUALUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.X_Y_MOV));
                        else if ((Deconvert[i] == strLESSTHANSIGNEDWORD) || (Deconvert[i] == strLESSTHANUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.OR));
                        else if ((Deconvert[i] == strLESSTHANOREQUALSIGNEDWORD) || (Deconvert[i] == strLESSTHANOREQUALUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.EXOR));
                        else if ((Deconvert[i] == strEQUALSIGNEDWORD) || (Deconvert[i] == strEQUALUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ENC));
                        else if ((Deconvert[i] == strNOTEQUALSIGNEDWORD) || (Deconvert[i] == strNOTEQUALUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ADC));
                        else if (Deconvert[i] == strMOVEWORD)
                        {
                            // MOVEWORD stores the class constant SSTIMER as its InstrType and a
                            // TableSize of 1. It is in neither DataType list below, so DataType
                            // and DataSize keep their zero defaults.
                            strUploadMatrix[r, c].InstrType = SSTIMER;
                            strUploadMatrix[r, c].TableSize = 1;
                        }
                        // The mnemonics named SIGNED get DataType 1 and those named UNSIGNED get
                        // DataType 0. Both get DataSize 0.
                        if ((Deconvert[i] == strGREATERTHANSIGNEDWORD) || (Deconvert[i] == strGREATERTHANOREQUALSIGNEDWORD) || (Deconvert[i] == strLESSTHANSIGNEDWORD) || (Deconvert[i] == strLESSTHANOREQUALSIGNEDWORD) || (Deconvert[i] == strEQUALSIGNEDWORD) || (Deconvert[i] == strNOTEQUALSIGNEDWORD))
                        {
                            strUploadMatrix[r, c].DataType = 1;
                            strUploadMatrix[r, c].DataSize = 0;
                        }
                        else if ((Deconvert[i] == strGREATERTHANUNSIGNEDWORD) || (Deconvert[i] == strGREATERTHANOREQUALUNSIGNEDWORD) || (Deconvert[i] == strLESSTHANUNSIGNEDWORD) || (Deconvert[i] == strLESSTHANOREQUALUNSIGNEDWORD) || (Deconvert[i] == strEQUALUNSIGNEDWORD) || (Deconvert[i] == strNOTEQUALUNSIGNEDWORD))
                        {
                            strUploadMatrix[r, c].DataType = 0;
                            strUploadMatrix[r, c].DataSize = 0;
                        }
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Double-word comparisons and MOVEDWORD share the five-column layout and the
                    // four-field operand order of the word group.
                    case strGREATERTHANSIGNEDDOUBLEWORD:
                    case strGREATERTHANOREQUALSIGNEDDOUBLEWORD:
                    case strLESSTHANSIGNEDDOUBLEWORD:
                    case strLESSTHANOREQUALSIGNEDDOUBLEWORD:
                    case strEQUALSIGNEDDOUBLEWORD:
                    case strNOTEQUALSIGNEDDOUBLEWORD:
                    case strMOVEDWORD:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        // GREATERTHANSIGNEDDOUBLEWORD is tested by a separate if. None of the
                        // following else-if tests match it, so its InstrType is not overwritten.
                        if (Deconvert[i] == strGREATERTHANSIGNEDDOUBLEWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_TABLE_INVERT_TRANSFER));
                        if ((Deconvert[i] == strGREATERTHANOREQUALSIGNEDDOUBLEWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.X_Y_MOV));
                        else if ((Deconvert[i] == strLESSTHANSIGNEDDOUBLEWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.OR));
                        else if ((Deconvert[i] == strLESSTHANOREQUALSIGNEDDOUBLEWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.EXOR));
                        else if ((Deconvert[i] == strEQUALSIGNEDDOUBLEWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ENC));
                        else if ((Deconvert[i] == strNOTEQUALSIGNEDDOUBLEWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ADC));
                        else if (Deconvert[i] == strMOVEDWORD)
                        {
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_GREATER_SIGNED));
                            strUploadMatrix[r, c].TableSize = 1;
                        }
                        // Every double-word mnemonic here, MOVEDWORD included, gets DataType 1 and
                        // DataSize 1.
                        strUploadMatrix[r, c].DataType = 1;
                        strUploadMatrix[r, c].DataSize = 1;
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Float comparisons use DataType 4 and DataSize 1. Each operand is parsed by
                    // the float variant only when its index type field is 4.
                    case strGREATERTHANFLOAT:
                    case strGREATERTHANOREQUALFLOAT:
                    case strLESSTHANFLOAT:
                    case strLESSTHANOREQUALFLOAT:
                    case strEQUALFLOAT:
                    case strNOTEQUALFLOAT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strGREATERTHANFLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_TABLE_INVERT_TRANSFER));
                        if ((Deconvert[i] == strGREATERTHANOREQUALFLOAT))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.X_Y_MOV));
                        else if ((Deconvert[i] == strLESSTHANFLOAT))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.OR));
                        else if ((Deconvert[i] == strLESSTHANOREQUALFLOAT))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.EXOR));
                        else if ((Deconvert[i] == strEQUALFLOAT))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ENC));
                        else if ((Deconvert[i] == strNOTEQUALFLOAT))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ADC));
                        strUploadMatrix[r, c].DataType = 4;
                        strUploadMatrix[r, c].DataSize = 1;
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        // When the index type is 4 the float parser reads the text, and any other
                        // index type goes through the integer parser. Register B below follows the
                        // same rule with its own field.
                        if (strUploadMatrix[r, c].IndexType1 == 4)
                            IsRegisterorConstantFloat_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        else
                            IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        if (strUploadMatrix[r, c].IndexType2 == 4)
                            IsRegisterorConstantFloat_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        else
                            IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // INVERTTRANSFER and DATAXCHG are five-column blocks with TableSize 1 and two
                    // register operands, A from fields 0 and 1 and B from fields 2 and 3.
                    case strINVERTTRANSFER:
                    case strDATAXCHG:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strINVERTTRANSFER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.GREATER_SIGNED_DOUBLE));
                        if (Deconvert[i] == strDATAXCHG)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.GREATER_UNSIGNED));
                        strUploadMatrix[r, c].TableSize = 1;
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // TABLEINITIALIZE fields are: 0 is TableSize, 1 and 2 are register A text and
                    // index type, and 3 is copied to strOprand2.
                    case strTABLEINITIALIZE:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_GREATER_EQUAL_SIGNED));
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[0]);
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[2]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[1], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[3];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Table and block transfers take TableSize from field 0 and keep fields 1 and
                    // 2 as plain strings, with no register parsing.
                    case strTABLETRANSFER:
                    case strTABLEINVERTTRANSFER:
                    case strENCODE:
                    case strDECODE:
                    case strBlockCopy:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strTABLETRANSFER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_GREATER_EQUAL_UNSIGNED));
                        if (Deconvert[i] == strTABLEINVERTTRANSFER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DIV_UNSIGNED_WORD));
                        if (Deconvert[i] == strENCODE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DIV_UNSIGNED_DWORD));
                        if (Deconvert[i] == strDECODE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOV));
                        if (Deconvert[i] == strBlockCopy)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOV_BLOCK));
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[0]);
                        strUploadMatrix[r, c].strOprand1 = strSplit2[1];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // MUX is six columns wide. Fields are: 0 goes to strOprand1, 1 is TableSize, 2
                    // and 3 are register B, and 4 and 5 are register C. Register A is not used.
                    case strMUX:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_TABLE_SEARCH));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[1]);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType3 = Convert.ToInt16(strSplit2[5]);
                        IsRegisterorConstant_RegisterC(strUploadMatrix[r, c].IndexType3, strSplit2[4], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // DMUX is six columns wide. Fields are: 0 and 1 are register A, 2 is
                    // TableSize, 3 and 4 are register B, and 5 goes to strOprand3.
                    case strDMUX:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_TABLE_MOVE));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[2]);
                        // In DMUX, IndexType2 is read from the fifth field before the register B
                        // parse.
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[4]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[3], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand3 = strSplit2[5];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Logic, word arithmetic and limit blocks are six columns wide with three
                    // register operands taken from field pairs (0,1), (2,3) and (4,5).
                    case strLOGICAND:
                    case strOR:
                    case strEXOR:
                    case strADDSIGNEDWORD:
                    case strADDCARRYSIGNEDWORD:
                    case strSUBSIGNEDWORD:
                    case strSUBCARRYSIGNEDWORD:
                    case strMULSIGNEDWORD:
                    case strMULUNSIGNEDWORD:
                    case strDIVSIGNEDWORD:
                    case strDIVUNSIGNEDWORD:
                    case strUPPERLIMIT:
                    case strLOWERLIMIT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strLOGICAND)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.LESSTHAN_UNSIGNED));
                        else if (Deconvert[i] == strOR)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.LESSTHAN_OR_EQUAL_SIGNED));
                        else if (Deconvert[i] == strEXOR)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.LESSTHAN_OR_EQUAL_SIGNED_DWORD));
                        else if (Deconvert[i] == strADDSIGNEDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_EQUAL_UNSIGNED));
                        else if (Deconvert[i] == strADDCARRYSIGNEDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_LESS_SIGNED));
                        else if (Deconvert[i] == strSUBSIGNEDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_SIGNED));
                        else if (Deconvert[i] == strSUBCARRYSIGNEDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_LESS_EQUAL_SIGNED_DWORD));
                        else if ((Deconvert[i] == strMULSIGNEDWORD) || (Deconvert[i] == strMULUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_SIGNED_DWORD));
                        else if ((Deconvert[i] == strDIVSIGNEDWORD) || (Deconvert[i] == strDIVUNSIGNEDWORD))
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_UNSIGNED));
                        else if (Deconvert[i] == strUPPERLIMIT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MUL_SIGNED_WORD));
                        else if (Deconvert[i] == strLOWERLIMIT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RESTORE));
                        // Only the arithmetic mnemonics set DataType. Signed and carry forms get 1
                        // and the unsigned multiply and divide get 0, all with DataSize 0. The
                        // logic and limit mnemonics leave both at zero defaults.
                        if ((Deconvert[i] == strADDSIGNEDWORD) || (Deconvert[i] == strSUBSIGNEDWORD) || (Deconvert[i] == strMULSIGNEDWORD) || (Deconvert[i] == strDIVSIGNEDWORD) || (Deconvert[i] == strADDCARRYSIGNEDWORD) || (Deconvert[i] == strSUBCARRYSIGNEDWORD))
                        {
                            strUploadMatrix[r, c].DataType = 1;
                            strUploadMatrix[r, c].DataSize = 0;
                        }
                        else if ((Deconvert[i] == strMULUNSIGNEDWORD) || (Deconvert[i] == strDIVUNSIGNEDWORD))
                        {
                            strUploadMatrix[r, c].DataType = 0;
                            strUploadMatrix[r, c].DataSize = 0;
                        }
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType3 = Convert.ToInt16(strSplit2[5]);
                        IsRegisterorConstant_RegisterC(strUploadMatrix[r, c].IndexType3, strSplit2[4], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Double-word add, subtract and unsigned divide are six-column blocks with the
                    // same three register operands.
                    case strADDSIGNEDDOUBLEWORD:
                    case strSUBSIGNEDDOUBLEWORD:
                    case strDIVUNSIGNEDDOUBLEWORD:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strADDSIGNEDDOUBLEWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_EQUAL_UNSIGNED));
                        else if (Deconvert[i] == strSUBSIGNEDDOUBLEWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_SIGNED));
                        else if (Deconvert[i] == strDIVUNSIGNEDDOUBLEWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.BSIN_FUNCTION));
                        // The unsigned divide gets DataType 0 and the two signed forms get 1. All
                        // three use DataSize 1.
                        if (Deconvert[i] == strDIVUNSIGNEDDOUBLEWORD)
                        {
                            strUploadMatrix[r, c].DataType = 0;
                            strUploadMatrix[r, c].DataSize = 1;
                        }
                        else
                        {
                            strUploadMatrix[r, c].DataType = 1;
                            strUploadMatrix[r, c].DataSize = 1;
                        }
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType3 = Convert.ToInt16(strSplit2[5]);
                        IsRegisterorConstant_RegisterC(strUploadMatrix[r, c].IndexType3, strSplit2[4], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Float arithmetic is six columns wide with DataType 4 and DataSize 1.
                    // Registers A and B switch to the float parser when their index type is 4.
                    case strADDFLOAT:
                    case strSUBFLOAT:
                    case strMULFLOAT:
                    case strDIVFLOAT:
                    case strEXPONENTIAL:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strADDFLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_EQUAL_UNSIGNED));
                        else if (Deconvert[i] == strSUBFLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_SIGNED));
                        else if (Deconvert[i] == strMULFLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_SIGNED_DWORD));
                        else if (Deconvert[i] == strDIVFLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_UNEQUAL_UNSIGNED));
                        else if (Deconvert[i] == strEXPONENTIAL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RETENTIVE_READ));
                        strUploadMatrix[r, c].DataType = 4;
                        strUploadMatrix[r, c].DataSize = 1;
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        if (strUploadMatrix[r, c].IndexType1 == 4)
                            IsRegisterorConstantFloat_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        else
                            IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        if (strUploadMatrix[r, c].IndexType2 == 4)
                            IsRegisterorConstantFloat_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        else
                            IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].IndexType3 = Convert.ToInt16(strSplit2[5]);
                        // Register C always goes through the integer parser, whatever its index
                        // type.
                        IsRegisterorConstant_RegisterC(strUploadMatrix[r, c].IndexType3, strSplit2[4], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Shifts by one bit, rotates, increment and decrement are three-column blocks
                    // with only register A, from fields 0 and 1.
                    case strSHIFTBITLEFT:
                    case strSHIFTBITRIGHT:
                    case strROTATEBITLEFT:
                    case strROTATEBITRIGHT:
                    case strINCREMENT:
                    case strDECREMENT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strSHIFTBITLEFT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SUBROUTINERET));
                        else if (Deconvert[i] == strSHIFTBITRIGHT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.NEXT));
                        else if (Deconvert[i] == strROTATEBITLEFT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOVE_DWORD));
                        else if (Deconvert[i] == strROTATEBITRIGHT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.INV_MOV_WORD));
                        else if (Deconvert[i] == strINCREMENT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.COMPARE_LESSEQUAL_UNSIGNED));
                        else if (Deconvert[i] == strDECREMENT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SUBROUTINECALL));                        
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // N-bit shifts and rotates are five columns wide. Fields are: 0 and 1 are
                    // register A, 2 is TableSize, and 3 and 4 are register B.
                    case strSHIFTNBITLEFT:
                    case strSHIFTNBITRIGHT:
                    case strROTATENBITLEFT:
                    case strROTATENBITRIGHT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strSHIFTNBITLEFT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.FOR));
                        else if (Deconvert[i] == strSHIFTNBITRIGHT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOV_WORD));
                        else if (Deconvert[i] == strROTATENBITLEFT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.END));
                        else if (Deconvert[i] == strROTATENBITRIGHT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DATA_XCHG));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[2]);
                        strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[4]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[3], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Conversions and math functions are five-column blocks with register A from
                    // fields 0 and 1 and register B from field 2.
                    case strINT_FLOAT:
                    case strFLOAT_INT:
                    case strLOG10:
                    case strLOGe:
                    case strANTILOG10:
                    case strANTILOGe:
                    case strSQUAREROOT:
                    case strTRIGONOMETRICSIN:
                    case strTRIGONOMETRICCOS:
                    case strTRIGONOMETRICTAN:

                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strINT_FLOAT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MCR));
                        else if (Deconvert[i] == strFLOAT_INT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.JCS));
                        else if (Deconvert[i] == strLOG10)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.JCR));
                        else if (Deconvert[i] == strLOGe)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DUMMYCONTACT));
                        else if (Deconvert[i] == strANTILOG10)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.EI));
                        else if (Deconvert[i] == strANTILOGe)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DI));
                        else if (Deconvert[i] == strSQUAREROOT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.WDT));
                        else if (Deconvert[i] == strTRIGONOMETRICSIN)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RETENTIVE_WRITE));
                        else if (Deconvert[i] == strTRIGONOMETRICCOS)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DIRECTIO));
                        else if (Deconvert[i] == strTRIGONOMETRICTAN)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.PREDERIVATIVEPID1));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        // With index type 4, INT_FLOAT still parses register A with the integer
                        // parser, while the other mnemonics here use the float parser. Any other
                        // index type always takes the integer parser.
                        if (strUploadMatrix[r, c].IndexType1 == 4)
                        {
                            if (Deconvert[i] == strINT_FLOAT)
                                IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                            else
                                IsRegisterorConstantFloat_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        }
                        else
                            IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        // The trigonometric mnemonics do not read field 3. Register B's parser
                        // then gets whatever IndexType2 the cell already holds, zero for a fresh
                        // cell, together with the text of field 2.
                        if (Deconvert[i] != strTRIGONOMETRICSIN && Deconvert[i] != strTRIGONOMETRICCOS && Deconvert[i] != strTRIGONOMETRICTAN)
                            strUploadMatrix[r, c].IndexType2 = Convert.ToInt16(strSplit2[3]);
                        IsRegisterorConstant_RegisterB(strUploadMatrix[r, c].IndexType2, strSplit2[2], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // HEX_ASCII, ASCII_HEX, PACK and UNPACK are five columns wide. Fields are: 0
                    // and 1 are register A, 2 goes to strOprand2, and 3 is TableSize.
                    case strHEX_ASCII:
                    case strASCII_HEX:
                    case strPACK:
                    case strUNPACK:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strHEX_ASCII)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SHIFTBITRIGHT));
                        else if (Deconvert[i] == strASCII_HEX)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SHIFTNBITRIGHT));
                        else if (Deconvert[i] == strPACK)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.PREDERIVATIVEPID2));
                        else if (Deconvert[i] == strUNPACK)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.STIZ));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[3]);
                        // Only PACK and UNPACK read a fifth field, stored as ByteOrderValue. The
                        // other two mnemonics need just four fields.
                        if (Deconvert[i] == strPACK || Deconvert[i] == strUNPACK)
                            strUploadMatrix[r, c].ByteOrderValue = Convert.ToInt16(strSplit2[4]);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // These single-source conversions are five columns wide, with register A from
                    // fields 0 and 1 and the destination text from field 2. ABSOLUTEVALUE stores
                    // the class constant ROTATEBITLEFT as its InstrType.
                    case strABSOLUTEVALUE:
                    case strTWOSCOMPLEMENT:
                    case strSEVENSEGMENT:
                    case strTWOSCOMPLEMENTDWORD:
                    case strBCDCONVERSION:
                    case strBITCOUNT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strABSOLUTEVALUE)
                            strUploadMatrix[r, c].InstrType = ROTATEBITLEFT;
                        else if (Deconvert[i] == strTWOSCOMPLEMENT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SWAP));
                        else if (Deconvert[i] == strSEVENSEGMENT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SCA));
                        else if (Deconvert[i] == strTWOSCOMPLEMENTDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TCMP));
                        else if (Deconvert[i] == strBCDCONVERSION)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.BCD));
                        else if (Deconvert[i] == strBITCOUNT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.BCUNT));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The calendar block is five columns wide and keeps its first two fields as
                    // plain strings.
                    case strCALENDEROPERATION:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        // The case label already guarantees this test, so the InstrType is always
                        // written.
                        if (Deconvert[i] == strCALENDEROPERATION)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ASCII_HEX));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[1];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The ASCII conversion block is five columns wide. Its first operand field
                    // goes to strOprand2 and the constant string comes from a second split.
                    case strASCIICONVERSION:
                        strNewString = new string[6];
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        // sData is the whole mnemonic including the opcode, split on commas.
                        // Element 1 is the second operand field, taken in full even if it contains
                        // spaces, which DecodeWithoutTab would have cut at the first space.
                        strNewString = sData.Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ADD));
                        strUploadMatrix[r, c].Constant_String = strNewString[1];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[0];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The binary conversion block is five columns wide. Index type field 1 decides
                    // whether field 0 is a register name or a constant.
                    case strBINARYCONVERSION:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ADD_CARRY));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        // Index type 0 stores field 0 as the operand with address mode RXX and
                        // sets a fixed constant string. Any other value stores field 0 as the
                        // constant string with address mode HXX. Field 2 always goes to
                        // strOprand2.
                        if (strUploadMatrix[r, c].IndexType1 == 0)
                        {
                            strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                            strUploadMatrix[r, c].AddressTypeOprand1 = ((int)(AddressMode.RXX));
                            strUploadMatrix[r, c].Constant_String = "H00000";
                        }
                        else
                        {
                            strUploadMatrix[r, c].Constant_String = strSplit2[0];
                            strUploadMatrix[r, c].AddressTypeOprand1 = ((int)(AddressMode.HXX));
                        }
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Set and reset coil, register and calendar blocks are three columns wide and
                    // keep the whole operand text in strOprand1, without splitting on commas.
                    case strSETCOIL:
                    case strRESETCOIL:
                    case strSETREGISTER:
                    case strRESETREGISTER:
                    case strSETCALENDER:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strSETCOIL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SUB));
                        if (Deconvert[i] == strRESETCOIL)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SBC));
                        if (Deconvert[i] == strSETREGISTER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SUBDW));
                        if (Deconvert[i] == strRESETREGISTER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MUL));
                        if (Deconvert[i] == strSETCALENDER)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DEC));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // These six-column blocks set DataType only for FUNCGENRATOR (SIGNED) and
                    // FGUNSIGNEDWORD (UNSIGNED). Both map to the same InstrType. MOVINGAVG keeps
                    // the zero default.
                    case strMOVINGAVG:
                    case strFUNCGENRATOR:
                    case strFGUNSIGNEDWORD:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strMOVINGAVG)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.CEIL));
                        else if (Deconvert[i] == strFUNCGENRATOR)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETREGISTER));
                        else if (Deconvert[i] == strFGUNSIGNEDWORD)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETREGISTER));
                        if (Deconvert[i] == strFUNCGENRATOR)
                        {
                            strUploadMatrix[r, c].DataType = ((int)(DataType.SIGNED));
                        }
                        else if (Deconvert[i] == strFGUNSIGNEDWORD)
                        {
                            strUploadMatrix[r, c].DataType = ((int)(DataType.UNSIGNED));
                        }
                        // Fields are: 0 and 1 are register A, 2 goes to strOprand2, 3 goes to
                        // strOprand3, and 4 is TableSize. The same order is used by FGFLOAT below.
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[3];
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[4]);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // FGFLOAT shares the InstrType of the function generators and is distinguished
                    // by DataType FLOAT.
                    case strFGFLOAT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETREGISTER));
                        strUploadMatrix[r, c].DataType = ((int)(DataType.FLOAT));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        // Register A is parsed by the float variant only when its index type
                        // equals AddressMode.FXX.
                        if (strUploadMatrix[r, c].IndexType1 == ((int)(AddressMode.FXX)))
                            IsRegisterorConstantFloat_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        else
                            IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[3];
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[4]);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Retentive read and write are six columns wide and keep three plain string
                    // operands.
                    case strRETENTIVE_READ:
                    case strRETENTIVE_WRITE:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strRETENTIVE_READ)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETCARRY));
                        else if (Deconvert[i] == strRETENTIVE_WRITE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RESETCARRY));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[1];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The digital filter block is six columns wide. Fields are: 0 and 1 are
                    // register A, and 2 and 3 go to strOprand2 and strOprand3.
                    case strDIGITALFILTER:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TWOSCOMPLEMENT));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        strUploadMatrix[r, c].strOprand2 = strSplit2[2];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[3];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The PID blocks are six columns wide and store three plain string operands.
                    case strPREDERIVATIVEPID:
                    case strPREDERIVATIVEPID1:
                    case strPREDERIVATIVEPID2:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 6;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strPREDERIVATIVEPID)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.TCMPDW));
                        else if (Deconvert[i] == strPREDERIVATIVEPID1)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MINVALUE));
                        else if (Deconvert[i] == strPREDERIVATIVEPID2)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.AVGVALUE));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[1];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[2];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // Max, min and average blocks are five columns wide. Fields are: 0 goes to
                    // strOprand1, 1 goes to strOprand2, and 2 is TableSize.
                    case strMAXVALUE:
                    case strMINVALUE:
                    case strAVGVALUE:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 5;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strMAXVALUE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.BINARYCONVERSION));
                        else if (Deconvert[i] == strMINVALUE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.BCDCONVERSION));
                        else if (Deconvert[i] == strAVGVALUE)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETCOIL));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[1];
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[2]);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The subroutine call block is three columns wide. Its operand must be a whole
                    // number, because Convert.ToInt32 throws otherwise.
                    case strSUBROUTINECALL:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SHIFTBITLEFT));
                        strUploadMatrix[r, c].Constant1 = Convert.ToInt32(DecodeWithoutTab[i]);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The FOR block is three columns wide, with register A from fields 0 and 1.
                    case strFOR:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.ENCODE));
                        strUploadMatrix[r, c].IndexType1 = Convert.ToInt16(strSplit2[1]);
                        IsRegisterorConstant_RegisterA(strUploadMatrix[r, c].IndexType1, strSplit2[0], strUploadMatrix, r, c);
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // WDT and STIZ are three-column blocks that read different fields from the
                    // same operand text.
                    case strWDT:
                    case strSTIZ:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strWDT)
                        {
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SETCALENDER));
                            // The WDT value is divided by 100 with integer division. For example,
                            // 250 gives a TableSize of 2 and 99 gives 0.
                            strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[0]) / 100;
                        }
                        else if (Deconvert[i] == strSTIZ)
                        {
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.CALENDEROPERATION));
                            strUploadMatrix[r, c].DataSize = Convert.ToInt16(strSplit2[0]);
                            strUploadMatrix[r, c].strOprand1 = strSplit2[1];
                        }
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // DUMMY_STEPSQUENCE starts a branch like LD. It opens a new row below the
                    // larger of the current row and NumberOfContinuesCells, except on the first
                    // load, and writes its cell in column 0.
                    case strDUMMY_STEPSQUENCE:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        if (FirstINP)
                        {
                            if (r < NumberOfContinuesCells)
                            {
                                r = NumberOfContinuesCells + 1;
                                NumberOfContinuesCells = r;
                            }
                            else
                            {
                                r += 1;
                                NumberOfContinuesCells = r;
                            }
                        }
                        c = 0;
                        // The pushed position is column 2 while the cell sits at column 0, so the
                        // next series instruction is placed from column 3 onward.
                        Push_Coordinate(r, 2);
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOVINGAVG));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        if (FirstINP == false)
                            iList.Add(strUploadMatrix);
                        FirstINP = true;
                        break;
                    // STIN is a three-column block that stores its first operand field.
                    case strSTIN:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        if (Deconvert[i] == strSTIN)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MOVINGAVG));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // STOT is written three columns right of the current top. The new top replaces
                    // the old one without a separate stack column update, and Get_HLine_Output is
                    // not called.
                    case strSTOT:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 3;
                        Push_Coordinate(r, c);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DIGITALFILTER));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        // On row 0, empty cells left of STOT become PASSING until the first
                        // occupied cell. There is no column-0 stop, so the row must hold an
                        // occupied cell somewhere to the left.
                        if (r == 0)
                        {
                            Scan_Col = c - 1;
                            while (strUploadMatrix[r, Scan_Col].InstrType == -1)
                            {
                                strUploadMatrix[r, Scan_Col].InstrType = ((int)(CellFunctionList.PASSING));
                                Scan_Col = Scan_Col - 1;
                            }
                        }
                        else
                        {
                            // On lower rows the leftward fill also stops at a column where the row
                            // above carries a vertical link. That stops the fill where the branch
                            // joins the rung above.
                            Scan_Col = c - 1;
                            while (strUploadMatrix[r, Scan_Col].InstrType == -1)
                            {
                                if (strUploadMatrix[r - 1, Scan_Col].VerticalLink != ((int)(CellVariable.TRUE)))
                                {
                                    strUploadMatrix[r, Scan_Col].InstrType = ((int)(CellFunctionList.PASSING));
                                }
                                else
                                {
                                    break;
                                }
                                Scan_Col = Scan_Col - 1;
                            }
                        }
                        break;
                    // The DIRECTIO block is three columns wide. Fields are: 0 is TableSize and 1
                    // goes to strOprand1.
                    case strDIRECTIO:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 3;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.RESETCOIL));
                        strUploadMatrix[r, c].TableSize = Convert.ToInt16(strSplit2[0]);
                        strUploadMatrix[r, c].strOprand1 = strSplit2[1];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // The logged data upload block is the widest here, at eight columns, and keeps
                    // four plain string operands including strOprand4.
                    case strUPLOADLOGGEDDATA:
                        Pop_Coordinate();
                        r = Pop_X_Row;
                        c = Pop_Y_Col + 1;
                        Pop_Y_Col = Pop_Y_Col + 8;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        strSplit2 = DecodeWithoutTab[i].Split(',');
                        strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MCS));
                        strUploadMatrix[r, c].strOprand1 = strSplit2[0];
                        strUploadMatrix[r, c].strOprand2 = strSplit2[1];
                        strUploadMatrix[r, c].strOprand3 = strSplit2[2];
                        strUploadMatrix[r, c].strOprand4 = strSplit2[3];
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // EI and DI take one column with no operand, then call Get_HLine_Output.
                    case strEI:
                    case strDI:
                        Pop_Coordinate();
                        Pop_Y_Col = Pop_Y_Col + 1;
                        Push_Coordinate(Pop_X_Row, Pop_Y_Col);
                        r = Pop_X_Row;
                        c = Pop_Y_Col;
                        if (Deconvert[i] == strEI)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.FLIPFLOP));
                        else if (Deconvert[i] == strDI)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SHIFTREGISTER));
                        Get_HLine_Output(r, c, strUploadMatrix, Mnemonics, i);
                        break;
                    // These end-of-branch instructions take the column right of the top. They
                    // store the operand text, which is null for SUBROUTINERET because its operand
                    // was never split out.
                    case strSUBROUTINERET:
                    case strNEXT:
                    case strMCS:
                    case strMCR:
                    case strJCS:
                    case strJCR:
                        Pop_Coordinate();
                        c = Pop_Y_Col + 1;
                        r = Pop_X_Row;
                        Push_Coordinate(r, c);
                        if (Deconvert[i] == strSUBROUTINERET)
                        {
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.SHIFTNBITLEFT));
                            // SUBROUTINERET resets NumberOfContinuesCells to 1, so the next load
                            // in the same list starts at row 2 regardless of the rows already
                            // used.
                            NumberOfContinuesCells = 1;
                        }
                        else if (Deconvert[i] == strNEXT)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.DECODE));
                        else if (Deconvert[i] == strMCS)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.PREDERIVATIVEPID));
                        else if (Deconvert[i] == strMCR)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.UPPERLIMIT));
                        else if (Deconvert[i] == strJCS)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.LOWERLIMIT));
                        else if (Deconvert[i] == strJCR)
                            strUploadMatrix[r, c].InstrType = ((int)(CellFunctionList.MAXVALUE));
                        strUploadMatrix[r, c].strOprand1 = DecodeWithoutTab[i];
                        // Only on row 0, empty cells to the left become PASSING back to the first
                        // occupied cell or to column 0, where the explicit break stops the walk.
                        if (r == 0)
                        {
                            Scan_Col = c - 1;
                            while (strUploadMatrix[r, Scan_Col].InstrType == -1)
                            {
                                strUploadMatrix[r, Scan_Col].InstrType = ((int)(CellFunctionList.PASSING));
                                if (Scan_Col == 0)
                                    break;
                                Scan_Col--;
                            }
                        }
                        // These four mnemonics each add the grid reference to iList again, so the
                        // same array can appear at several indexes besides the one assigned at the
                        // end.
                        if (Deconvert[i] == strSUBROUTINERET || Deconvert[i] == strMCR || Deconvert[i] == strJCR || Deconvert[i] == strNEXT)
                            iList.Add(strUploadMatrix);
                        break;
                    // Any opcode without a case leaves the grid and the stack unchanged.
                    default:
                        break;
                }
            }
            // The lowest row used is stored in the top-left cell's intRow, so readers of the grid
            // can learn its height from cell (0,0).
            strUploadMatrix[0, 0].intRow = NumberOfContinuesCells;
            // The grid replaces whatever iList held at RungNumber. The ArrayList indexer throws
            // ArgumentOutOfRangeException if that index does not exist yet.
            iList[RungNumber] = strUploadMatrix;
            // The consumed mnemonics are blanked in the caller's array. Entries at or beyond
            // Length are left as they were.
            for (int t = 0; t < Length; t++)
                Mnemonics[t] = String.Empty;
        }
    }
}
