/*
 * Runs validation passes over a ladder screen's shapes and appends error records to a
 * caller-supplied ArrayList; it also has one helper that renames subroutine targets. Each shape
 * pass walks _screenShapes in list order and casts every entry to LadderInstruction. The
 * I/O-address, empty-operand, vertical-link and first-line passes stop at the first End or Return
 * instruction, while the others scan the whole list. A failing shape is located by turning a point
 * on it into a rung number through the rung manager, and FillErrorStructure builds the record from
 * the shape's ObjectID, that rung number as text, BlockName and an error code. Passes only add to
 * the list, so several can run in turn against one list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        //Methods to ensure ladder integrity
        //To Check for Blocknames on Call Instructions with no blocknames.
        #region CheckForBlockName

        #region public methods

        public void UpdateBlockName_InCallInstruction(String strBlkName, String strNewName)
        {
            Shape objShape = null;
            String strBlockName = "";
            Point ptSearch = new Point();

            // Every SubroutineCall whose block name equals strBlkName exactly (case-sensitive) is
            // switched to strNewName. Non-matching calls and other instruction types are left
            // alone, and no error list is involved.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SubroutineCall)
                {
                    objShape = (Shape)_screenShapes[i];
                    if (((ProgramControl)objShape).strBlockName == strBlkName)
                        ((ProgramControl)objShape).strBlockName = strNewName;
                }
            }
        }
        /// <summary>
        /// Check For Subroutine Name In Call Instruction
        /// </summary>
       
        #endregion
        public void CheckFor_SubroutineName_InCallInstruction(ref ArrayList arrErrorList)
        {
            Shape objShape = null;
            string strBlockName = "";
            Point ptSearch = new Point();

            // The whole shape list is scanned with no stop at End or Return, so calls placed after
            // them are checked too.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.SubroutineCall)
                {
                    objShape = (Shape)_screenShapes[i];
                    strBlockName = ((ProgramControl )objShape).strBlockName;
                    // Only an empty block name is reported; any non-empty name passes, whether or
                    // not a block with that name exists.
                    if (strBlockName == "")
                    {
                        // The shape's top-left corner is used as it stands to find its rung, and
                        // that rung value is reported without further adjustment.
                        ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                        ptSearch.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                        int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                        int nRung = m_Obj_RungManager.GetRungNo(ptSearch);
                        arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(),BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_EMPTY_BLOCK_NAME_CALL), Convert.ToByte(WarningType.NONE)));
                    }
                }
            }
        }

        #endregion
        //To Check whether the addresses in the instructions are valid or not.
        #region CheckForIOAddress

        #region public methods
        public void checkForValid_IOAddress(ref ArrayList arrErrorList)
        {
            string strOperPrefix = "";
            int iOperNo = 0;
            int nShapeId = 0;
            CommonConstants.LadderOperandInfo stLadderOperandInfo;


            // Shapes are visited in list order, and the scan stops at the first End or Return
            // instruction it reaches.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    break;
         
                // A fresh list for each shape keeps operands from one instruction apart from the
                // next; GetOperandAddressList fills it with LadderOperandInfo entries.
                ArrayList arrLadderOperandList = new ArrayList();

                ((LadderInstruction)_screenShapes[i]).GetOperandAddressList(ref arrLadderOperandList);

                for (int j = 0; j < arrLadderOperandList.Count; j++)
                {
                    stLadderOperandInfo = (CommonConstants.LadderOperandInfo)arrLadderOperandList[j];
                    iOperNo = stLadderOperandInfo.intOperandNumber;
                    // Operands with no text are skipped here; empty operands are reported by
                    // checkForEmptyOperand instead.
                    if (stLadderOperandInfo.strOperandText.Length > 0)
                    {
                        strOperPrefix = GetPrefix(stLadderOperandInfo.strOperandText);

                        //perform operand checking for X, XW, Y, YW, M  prefixes only
                        if (strOperPrefix == "X" || strOperPrefix == XW_Prefix || strOperPrefix == "Y" || strOperPrefix == YW_Prefix || strOperPrefix == MW_Prefix || strOperPrefix=="M")
                        {
                            // One error is added for each operand that fails, so an instruction
                            // with two bad addresses yields two records with the same object ID.
                            if (!IsIOAddressValid(stLadderOperandInfo.strOperandText))
                            {
                                // The point is moved 5 pixels in from the top-left corner so the
                                // rung lookup samples a point inside the shape. The rung index is
                                // then made 1-based, so rung index 0 is reported as "1".
                                Point ptSearch = ((Shape)_screenShapes[i]).ShapeTL;
                                ptSearch.X += 5;
                                ptSearch.Y += 5;
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;
                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(),BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_IO_ADDRESS), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
        }



        #endregion

#region CheckMW_Expansion

        /// <summary>
        /// Works like checkForValid_IOAddress but reads operands through GetAllOperandInfoList as
        /// LadderTagAddressInfo entries. It checks only MW_Prefix and "M" operands, and the
        /// validator also receives the instruction type and operand number.
        /// </summary>
        public void checkForValid_IOAddress_ExpansionMW(ref ArrayList arrErrorList)
        {
            string strOperPrefix = "";
            int iOperNo = 0;
            int nShapeId = 0;
            CommonConstants.LadderTagAddressInfo stLadderOperandInfo;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The scan stops at the first End or Return instruction, as in the other I/O
                // address pass.
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    break;
                ArrayList arrLadderOperandList = new ArrayList();
                ((LadderInstruction)_screenShapes[i]).GetAllOperandInfoList(ref arrLadderOperandList);
                for (int j = 0; j < arrLadderOperandList.Count; j++)
                {
                    stLadderOperandInfo = (CommonConstants.LadderTagAddressInfo)arrLadderOperandList[j];
                    iOperNo = stLadderOperandInfo.intOperandNumber;
                    if (stLadderOperandInfo.strOperandText.Length > 0)
                    {
                        strOperPrefix = GetPrefix(stLadderOperandInfo.strOperandText);
                        //perform operand checking for MW  prefix only
                        if (strOperPrefix == MW_Prefix || strOperPrefix=="M")
                        {
                            // Besides the address text, the validator is given the owning
                            // instruction's type and the operand's position within it.
                            if (!IsIOAddressValid_Expansion_MW(stLadderOperandInfo.strOperandText, ((LadderInstruction)_screenShapes[i]).InstType, iOperNo))
                            {
                                Point ptSearch = ((Shape)_screenShapes[i]).ShapeTL;
                                ptSearch.X += 5;
                                ptSearch.Y += 5;
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;
                                // The error code depends on the prefix: a plain "M" operand gives
                                // the bit error, and an MW_Prefix operand gives the register
                                // error.
                                if (strOperPrefix == "M")
                                    arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_EXP_MW_BIT), Convert.ToByte(WarningType.NONE)));
                                else
                                    arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_EXP_MW_REGSITER), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #endregion
        //Check for Empty Operand start
        #region checkForEmptyOperand

        #region Private Methods
        /// <summary>
        /// Check For Empty Operand
        /// </summary>
        /// <param name="arrErrorList"> list of error </param>
        public void checkForEmptyOperand(ref ArrayList arrErrorList)
        {
            int nStRung = 0, nEdRung = 0;
            Point ptSearch = new Point();
            Point ptSearch1 = new Point();
            int nEndOrRetInstructionTopLeftY = 0;

            nEndOrRetInstructionTopLeftY = GetTopLeftYForEndOrRetInstruction();

            // The scan stops at the first End or Return instruction.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    break;

                // Moving one pixel down from the top edge makes the lookup use a point inside the
                // shape instead of one on its top border. Only this start rung feeds the reported
                // rung number.
                ptSearch = ((Shape)_screenShapes[i]).ShapeTL;
                ptSearch.Y += 1;

                nStRung = m_Obj_RungManager.GetRungNo(ptSearch);

                ptSearch1 = ((Shape)_screenShapes[i]).ShapeBR;
                ptSearch1.Y -= 1;

                // The rung's right edge in pixels is the left margin plus the column count times
                // the cell width. For example, a margin of 20 with 10 columns of 60 pixels gives
                // 620.
                int iRungRight = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth;

                // A bottom-right corner that lies exactly on the right edge is pulled back one
                // pixel so the lookup stays inside the drawing area.
                if (ptSearch1.X == iRungRight)
                    ptSearch1.X -= 1;

                nEdRung = m_Obj_RungManager.GetRungNo(ptSearch1);

                // Whether an operand is present is decided by the instruction itself through
                // IsOperandDefined. Each instruction that fails adds one error on its start rung,
                // made 1-based.
                if (!(((LadderInstruction)_screenShapes[i]).IsOperandDefined()))
                {
                    int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                    int nRung = nStRung + 1;

                    arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(),BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_OPERAND_NOT_DEFINED), Convert.ToByte(WarningType.NONE)));
                }
            }
        }
        #endregion
        #endregion

        //Check for Empty Operand finish

        //Check for VLink Location Error start
        #region checkForVLinkLocationError
        /// <summary>
        /// Check For VLink Location Error
        /// </summary>
        /// <param name="arrErrorList"> list of error </param>
        public void checkForVLinkLocationError(ref ArrayList arrErrorList)
        {
            int lineNumber=0;
            Point ptSearch = new Point();
            Rectangle shapeRect = new Rectangle();
             
            int rabitLinesOffset = 6;
            // Only VLine shapes before the first End or Return are examined, and one VLine can add
            // several records. It is reported if its top is outside the allowed columns, if its
            // top or bottom falls inside a wide shape, or if a counter's IO point lies on it.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    break;

                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                {
                    ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    ptSearch.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;

                    // A VLine whose top X is at or beyond the last column's right edge is outside
                    // the rung.
                    int iRungRight = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.TotalColumns * m_Obj_RungManager.CellWidth;

                    {
                        if (ptSearch.X >= iRungRight)
                        {
                            int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                            int nRung = m_Obj_RungManager.GetRungNo(ptSearch)+1;
                            arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(),BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_LOCATION_VLINK), Convert.ToByte(WarningType.NONE)));
                        }
                    }

                    // The first column, from LeftMargin to LeftMargin + CellWidth, may not hold a
                    // VLine. With a margin of 20 and a cell width of 60, any X below 80 is
                    // reported.
                    int iLeftMargin = m_Obj_RungManager.LeftMargin + m_Obj_RungManager.CellWidth;

                    if (ptSearch.X < iLeftMargin)
                    {
                        int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                        int nRung = m_Obj_RungManager.GetRungNo(ptSearch)+1;
                        arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(),BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_LOCATION_VLINK), Convert.ToByte(WarningType.NONE)));
                    }

                    for (int j = 0; j < _screenShapes.Count; j++)
                    {
                        // Only shapes wider than one cell are tested against the VLine's top
                        // point.
                        if (((Shape)_screenShapes[j]).Rectangle().Width > objRungManager.CellWidth)
                        {
                            shapeRect = ((Shape)_screenShapes[j]).Rectangle();

                            // Both branches trim rabitLinesOffset (6 pixels) off each side, so the
                            // test ignores a 6-pixel strip at the left and right of the wide
                            // shape. For example, X 200 with width 60 becomes X 206 with width 48,
                            // covering X 206 to 253: a VLine at X 203 passes and one at X 220 is
                            // reported.
                            if (((Shape)_screenShapes[j]).Rectangle().Height > objRungManager.CellHeight)
                            {
                                shapeRect.X = shapeRect.X + rabitLinesOffset;
                                shapeRect.Width = shapeRect.Width - (rabitLinesOffset * 2);
                            }
                            else
                            {
                                shapeRect.X = shapeRect.X + rabitLinesOffset;
                                shapeRect.Width = shapeRect.Width - (rabitLinesOffset * 2);
                            }
                            if (shapeRect.Contains(ptSearch))
                            {
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;

                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_LOCATION_VLINK), Convert.ToByte(WarningType.NONE)));
                            }
                            // For a counter, its IO point 1 is tested against a rectangle built
                            // from the VLine's own corners.
                            if (((LadderInstruction)_screenShapes[j]).InstType == InstructionType.Counter)
                            {
                                Point pt = ((ClassList.CounterInstruction)_screenShapes[j]).GetCounterIOPoint(1);
                                // The width is raised to at least 2 because Rectangle.Contains
                                // excludes the right edge. A zero-width line at X 100 then becomes
                                // X 100 to 101, so a point at X 100 can match.
                                int width = ((Shape)_screenShapes[i]).ShapeBR.X - ((Shape)_screenShapes[i]).ShapeTL.X;
                                if (width < 2)
                                    width = 2;

                                int height = ((Shape)_screenShapes[i]).ShapeBR.Y - ((Shape)_screenShapes[i]).ShapeTL.Y;
                                Rectangle rt = new Rectangle(((Shape)_screenShapes[i]).ShapeTL.X, ((Shape)_screenShapes[i]).ShapeTL.Y, width, height);
                                if (rt.Contains(pt))
                                {

                                    int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                    int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;
                                    arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_LOCATION_VLINK), Convert.ToByte(WarningType.NONE)));
                                }
                            }
                        }
                    }

                    //check the bottom point of the vlink as well
                    ptSearch.X = ptSearch.X;
                    // X stays at the VLine's top X, and Y moves to its bottom, so the same
                    // wide-shape test is repeated for the lower end. The counter IO check is not
                    // repeated here.
                    ptSearch.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;

                    for (int j = 0; j < _screenShapes.Count; j++)
                    {
                        if (((Shape)_screenShapes[j]).Rectangle().Width > objRungManager.CellWidth)
                        {
                            shapeRect = ((Shape)_screenShapes[j]).Rectangle();
                            if (((Shape)_screenShapes[j]).Rectangle().Height > objRungManager.CellHeight)
                            {
                                shapeRect.X = shapeRect.X + rabitLinesOffset;
                                shapeRect.Width = shapeRect.Width - (rabitLinesOffset* 2);
                            }
                            else
                            {
                                shapeRect.X = shapeRect.X + rabitLinesOffset;
                                shapeRect.Width = shapeRect.Width - (rabitLinesOffset * 2);
                            }
                            if (shapeRect.Contains(ptSearch))
                            {
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;

                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INVALID_LOCATION_VLINK), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
        }
        #endregion
        //Check for VLink  Location Error finish

        #region checkForInCompleteFirstRungLine
        /// <summary>
        /// Check For Incomplete First Rung Line
        /// </summary>
        /// <param name="arrErrorList"> list of error </param>
        public void checkForInCompleteFirstRungLine(ref ArrayList arrErrorList)
        {
            int nRungNo = 0;
            int nLineNo = 0;
            Point ptSearch = new Point();

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.End || ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Return)
                    break;

                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.VLine)
                {
                    ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    ptSearch.Y = ((Shape)_screenShapes[i]).ShapeTL.Y;
                    // The rung holding the VLine's top is found first, and then the line number
                    // within that rung.
                    nRungNo = objRungManager.GetRungNo(ptSearch);
                    nLineNo = objRungManager.GetLineNumber(nRungNo, ptSearch);

                    if (nLineNo == 1)
                    {
                        // The probe point is moved half a cell to the right of the VLine's top; if
                        // no object sits at that point, the first rung line is treated as
                        // incomplete.
                        ptSearch.X = ptSearch.X + objRungManager.CellWidth / 2;
                        if (!IsPointInObject(ptSearch.X, ptSearch.Y))
                        {
                            int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                            int nRung = m_Obj_RungManager.GetRungNo(ptSearch) + 1;
                            arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_INCOMPLETE_FIRST_RUNG_LINE), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
            }
        }
        #endregion

        #region CheckNumOfLinesPerRung
        /// <summary>
        /// Check Number of rung lilnes
        /// </summary>
        /// <param name="arrErrorList"></param>
        public void CheckNumberOfLinesInRung(ref ArrayList arrErrorList)
        {
            Rectangle rect, rect2, rect3;
            rect3 = new Rectangle();            rect2 = new Rectangle();
            int top = 0;
            int numCells = 0;
            int nDiff = 0;
            int r = 0;
            bool branchFali = false;
            int nlineCount = 0;
            int vertical = 0, horizontal = 0, nBranchCount = 0;
           
            bool Status = false;
        

            // Rungs are read from the rung manager's ListRungInfo by index, from 0 to TotalRungs -
            // 1, rather than from the shape list.
            for (int i = 0, lastIndex = 0; i < (objRungManager.TotalRungs); lastIndex = i, i++)
            {
                nBranchCount = 0;
                vertical = 0; horizontal = 0;  
                rect = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_rect_RungArea;
                numCells = ((RungInfo)m_Obj_RungManager.ListRungInfo[i]).m_int_NoRungCells;
              
                top = rect.Top;
                // The first rung whose cell count is above the class constant TABLEINVERTTRANSFER
                // is reported as 1-based rung i + 1. The method then returns, so later rungs are
                // not checked and at most one record is added per call.
                if (numCells > TABLEINVERTTRANSFER) //if rung exceeds the allowed number of cells
                {
                   int objId = -1;//-1 is for error no directly for instruciton id.since rungmanger doesnt know objectid's
                    int nRung = i + 1;
                    // In C#'s default unchecked context, casting -1 to UInt32 gives 4294967295,
                    // and that is the object ID stored in the record.
                    arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte((ErrorType.LADDER_ERROR_NUMBEROFLINES_EXCEEDED_IN_RUNG)), Convert.ToByte(WarningType.NONE)));
                    return;
                }
            }
        }
        #endregion

        #region public methods
        //To check for Double word data type error
        public void CheckTagAddressFor_MATH_DoubleWord(ref ArrayList arrErrorList)
        {
            int nDataSize;
            Shape objShape;
            String strAddressA = "", strAddressB = "", strAddressC = "";
            int nAddressTypeA, nAddressTypeB, nAddressTypeC;
            Point ptSearch = new Point();

            // The whole list is scanned, with no stop at End or Return. Only Addition, Subtraction
            // and EXPONENTIAL are inspected, and each is cast to MathOperation.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Addition ||
                    ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.Subtraction ||
                    ((LadderInstruction)_screenShapes[i]).InstType == InstructionType.EXPONENTIAL)

                {
                    objShape = (Shape)_screenShapes[i];
                    ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                    // The rung is taken from the bottom-left corner: left X together with bottom
                    // Y.
                    ptSearch.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;

                    nDataSize = ((MathOperation)objShape).intDataSize;
                    strAddressA = ((MathOperation)objShape).strAddressRegA;
                    strAddressB = ((MathOperation)objShape).strAddressRegB;
                    strAddressC = ((MathOperation)objShape).strAddressRegC;
                    nAddressTypeA = ((MathOperation)objShape).intAddressTypeRegA;
                    nAddressTypeB = ((MathOperation)objShape).intAddressTypeRegB;
                    nAddressTypeC = ((MathOperation)objShape).intAddressTypeRegC;


                    if (nDataSize == 1)  //if data size is double word
                    {                                          
                        // Address type 0 is direct addressing; tag operands are not checked here.
                        // An empty address string is skipped.
                        if (nAddressTypeA == 0) //Tags not allowed only for direct addressing
                        {
                            // Each of registers A, B and C is tested on its own, so one
                            // instruction can add up to three records. An address is rejected when
                            // its first character is 'I', 'J' or 'K'.
                            if (strAddressA.Length > 0 && (strAddressA[0] == 'I' || strAddressA[0] == 'J' || strAddressA[0] == 'K'))
                            {
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch);
                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_ADDRESS_NOT_SUPPORTED), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                        if (nAddressTypeB == 0)
                        {
                            if (strAddressB.Length > 0 && (strAddressB[0] == 'I' || strAddressB[0] == 'J' || strAddressB[0] == 'K'))
                            {
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch);
                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_ADDRESS_NOT_SUPPORTED), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                        if (nAddressTypeC == 0)
                        {
                            if (strAddressC.Length > 0 && (strAddressC[0] == 'I' || strAddressC[0] == 'J' || strAddressC[0] == 'K'))
                            {
                                int objId = (int)((Shape)this._screenShapes[i]).ObjectID;
                                int nRung = m_Obj_RungManager.GetRungNo(ptSearch);
                                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_ADDRESS_NOT_SUPPORTED), Convert.ToByte(WarningType.NONE)));
                            }
                        }
                    }
                }
            }
        }

        //To check for double word last address error
        public void CheckForDoubleWordLastAddressError(ref ArrayList arrErrorList)
        {
            Shape objShape;
            string strAddress = "";
            InstructionType nInstType;
            int nShapeId = 0, nOperandNumber = 0;
            Point ptSearch = new Point();
            int objId = 0;
            bool bStatus = false;
           

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Every shape's bottom-left point and object ID are captured, but only double-word
                // instructions are checked further.
                objShape = (Shape)_screenShapes[i];
                ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                ptSearch.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                objId = (int)((Shape)this._screenShapes[i]).ObjectID;

                if (IsDoubleWordInstruction(((LadderInstruction)_screenShapes[i]).InstType, objShape))
                {
                    ArrayList arrLadderTagAddressList = new ArrayList();
                    ((LadderInstruction)_screenShapes[i]).GetAllOperandInfoList(ref arrLadderTagAddressList);

                    for (int j = 0; j < arrLadderTagAddressList.Count; j++)
                    {
                        CommonConstants.LadderTagAddressInfo stLadderOperandInfo = (CommonConstants.LadderTagAddressInfo)arrLadderTagAddressList[j];
                        strAddress = stLadderOperandInfo.strOperandText;
                        nShapeId = stLadderOperandInfo.intShapeID;
                        nInstType = stLadderOperandInfo.InstType;
                        nOperandNumber = stLadderOperandInfo.intOperandNumber;
                        CheckIfDoubleAddressIsValid(strAddress, nShapeId, nInstType, nOperandNumber, ptSearch, objId, ref arrErrorList);
                        // The stop test counts the whole list, including records added by earlier
                        // passes. So if the list already holds an entry on entry, the scan ends
                        // after the first operand checked. Otherwise it ends at the first operand
                        // that adds an error.
                        if ((arrErrorList.Count) > 0)
                        {
                            bStatus = true;
                            break;
                        }
                    }
                    if (bStatus == true)
                        break;
                }
            }
        }

        /// <summary>
        /// MoveDWord always counts as double word. The math and compare types count only when their
        /// intDataSize is 1, and every other type returns false. Shapes passed with a math or
        /// compare type must be MathOperation or Compare objects, or the cast fails.
        /// </summary>
        public bool IsDoubleWordInstruction(InstructionType InstType, Shape objShape)
        {
            bool bStatus = false;
            int nDataSize = 0;

            switch (InstType)
            {
                case InstructionType.MoveDWord: //Data Transfer
                    bStatus = true;
                    break;

                case (InstructionType.Addition):
                case (InstructionType.Subtraction):                
                case (InstructionType.Division_DoubleWord):
                case (InstructionType.EXPONENTIAL):
                    nDataSize = ((MathOperation)objShape).intDataSize;
                    if (nDataSize == 1)  //if data size is double word
                        bStatus = true;
                    else
                        bStatus = false;
                    break;

                case (InstructionType.Greaterthan):
                case(InstructionType.Greaterthanorequal):
                case(InstructionType.Equal):
                case (InstructionType.NotEqual):
                case(InstructionType.Lessthan):
                case(InstructionType.Lessthanorequal):
                    nDataSize = ((Compare)objShape).intDataSize;
                    if (nDataSize == 1)  //if data size is double word
                        bStatus = true;
                    else
                        bStatus = false;
                    break;

                default:
                    bStatus = false;
                    break;
            }
            return bStatus;
        }

        /// <summary>
        /// Range-checks one operand. It opens an XML address file, picks a table by shape and
        /// operand, splits the address into a letter prefix and a number, and compares the number
        /// with the min and max in the table row for that prefix. If the number is out of range, it
        /// adds an over-range error at ptSearch's rung.
        /// </summary>
        public void CheckIfDoubleAddressIsValid(string strAddress, int ShapeId, InstructionType InstType, int OperandNumber, Point ptSearch, int ObjectId, ref ArrayList arrErrorList)
        {
            string PrefixString = "";
            int iAddr = 0;

            string strLdrAddressFileName = "LdrAddress.xml";
            string FP03LdrAddrressFileName = "LdrAddress_FL004.xml";

            int iPreFixAddressableLength = 6;

            // Upper-casing lets a prefix typed in lower case match the table's prefix column.
            strAddress = strAddress.ToUpper();
            FileStream _objFS_LdrAddress = null;
            string strTableName = "";

            DataSet ds = new DataSet();

            try
            {
                // The address file is opened afresh for every operand checked. The choice between
                // the two file names depends on the product family test and then on specific
                // product IDs. If the file cannot be opened, a message box is shown and the
                // operand is skipped without adding an error.
                if ((CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID)) || (CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID)))
                {
                    if (CommonConstants.ProductDataInfo.iProductID == 1311 ||
                        CommonConstants.ProductDataInfo.iProductID == 1872 ||
                        CommonConstants.ProductDataInfo.iProductID == 969 || CommonConstants.ProductDataInfo.iProductID == 990 ||
                        CommonConstants.ProductDataInfo.iProductID == 989 || CommonConstants.ProductDataInfo.iProductID == 992)
                        _objFS_LdrAddress = new FileStream(strLdrAddressFileName, FileMode.Open);
                    else
                        _objFS_LdrAddress = new FileStream(FP03LdrAddrressFileName, FileMode.Open);
                }
                else
                    _objFS_LdrAddress = new FileStream(strLdrAddressFileName, FileMode.Open);
            }
            catch (Exception ex)
            {
                // An address file that can't be opened is reported and this operand is skipped.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            // The file name depends on the product family and, within it, on specific product IDs.
            ds.ReadXml(_objFS_LdrAddress);

            // An empty table name makes the method show a resource message, close the file and
            // return without checking the operand.
            strTableName = GetTableNameForDoubleWord(ShapeId, InstType, OperandNumber);
            if (strTableName.Length == 0)
            {
                MesgBox objMesgBox = new MesgBox();
                System.Windows.Forms.MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strTableNameError"));
                _objFS_LdrAddress.Close();
                return;
            }

            // Selects the table by name from the DataSet read from the XML file.
            DataTable dt = ds.Tables[strTableName];

            // The prefix is every character before the first digit. For example, "D1234" gives
            // "D", and an address with no digits becomes a prefix in full.
            for (int i = 0; i < strAddress.Length; i++)
            {
                if (strAddress[i] >= '0' && strAddress[i] <= '9')
                {
                    break;
                }
                PrefixString += strAddress[i];
            }

            int iNum = PrefixString.Length;

            string str = "";

            //perform number checking only for 6 significant digits

            int iLen = 6;
            int iRem = 0;

            // Only the first six characters are kept, prefix included. "D12345678" becomes
            // "D12345" (number 12345), and "MW123456" becomes "MW1234" (number 1234). Because at
            // most six digits are kept, the number always fits in Int32.
            if (strAddress.Length > iLen)
            {
                iRem = strAddress.Length - iLen;
                strAddress = strAddress.Remove(iLen, iRem);
            }

            // Only digit characters after the prefix are collected, so any non-digit that follows
            // is dropped. For example, "D12.3" yields 123.
            for (int i = iNum; i < strAddress.Length; i++)
            {
                if (strAddress[i] >= '0' && strAddress[i] <= '9')
                    str += strAddress[i];
            }

            bool bTempStatus = false;
            if (PrefixString == "I" || PrefixString == "J" || PrefixString == "K")
                bTempStatus = true;

            // I, J and K may carry no number at all, which counts as address 0. Any other prefix
            // with no digits is not range checked here.
            if (bTempStatus)
            {
                if (str.Length == 0)
                    iAddr = 0;
                else
                    iAddr = Convert.ToInt32(str);
            }
            else
            {
                // A prefix other than I, J or K with no digits returns after closing the file, and
                // adds no error.
                if (str.Length == 0)
                {
                    _objFS_LdrAddress.Close();
                    return;
                }
                iAddr = Convert.ToInt32(str);
            }

            // If no row's prefix column matches, min and max both stay 0. Then only address 0
            // passes and any other number is reported.
            int min = 0;
            int max = 0;
            // Column 1 of each row holds the prefix, column 4 the minimum and column 5 the
            // maximum. Only the first matching row is used.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (PrefixString == dt.Rows[j][1].ToString().Trim())
                {
                    string temp = dt.Rows[j][4].ToString().Trim();
                    min = Convert.ToInt32(temp);
                    temp = dt.Rows[j][5].ToString().Trim();
                    // For I, J and K the maximum is forced to 0, so only a missing or zero number
                    // can pass.
                    if (PrefixString == "I" || PrefixString == "J" || PrefixString == "K")
                        max = 0;
                    else
                    {
                        // For prefix "C" on the listed product groups, the table's maximum is
                        // replaced. Expandable-series products get 255, and the rest get the class
                        // constant CALENDEROPERATION.
                        if (PrefixString == "C" && (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID) ||
                            CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID) ||
                            CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) ||
                            CommonConstants.IsProductGateway(CommonConstants.ProductDataInfo.iProductID)))
                        {
                                if (CommonConstants.IsProductFL005ExpandablePLCSeries(CommonConstants.ProductDataInfo.iProductID))
                                    max = 255;
                                else
                                   max = CALENDEROPERATION;
                        }
                        else if (PrefixString == "R" && CommonConstants.IsProductSupportedFP3series(CommonConstants.ProductDataInfo.iProductID))
                        {
                             max = 22527;
                        }
                        else
                        {
                            max = Convert.ToInt32(temp);
                        }
                    }
                    break;
                }
            }
            // Both limits are inclusive. With min 0 and max 255, address 255 passes and 256 is
            // reported.
            if ((iAddr >= min) && (iAddr <= max))
            {
            }
            else
            {
                int objId = ObjectId;
                int nRung = m_Obj_RungManager.GetRungNo(ptSearch);

                arrErrorList.Add(FillErrorStructure((UInt32)objId, nRung.ToString(), BlockName, Convert.ToByte(ErrorType.LADDER_ERROR_OPERAND_OVER_RANGE), Convert.ToByte(WarningType.NONE)));
            }

            // The file is closed on the normal path as well as on the early returns above.
            _objFS_LdrAddress.Close();
        }

        /// <summary>
        /// Maps a shape kind, instruction type and operand position to an address table name.
        /// Unlisted combinations and MULTIPLEXER return an empty string, which
        /// CheckIfDoubleAddressIsValid treats as an error.
        /// </summary>
        public string GetTableNameForDoubleWord(int ShapeId, InstructionType InstType, int OperandNumber)
        {
            string TableName = "";
            switch ((DrawingObjects)ShapeId)
            {
                case DrawingObjects.DATA_TRANSFER:
                    switch (InstType)
                    {
                        case InstructionType.MoveDWord:
                            // For MoveDWord, operand 0 is checked against the source table and
                            // every other operand against the destination table.
                            if (OperandNumber == 0)
                                TableName = "DT_RETENTIVE_SOURCE";
                            else
                                TableName = "DT_RETENTIVE_DEST";
                            break;
                        default:
                            break;
                    }
                    break;

                case DrawingObjects.MATH:
                    switch (InstType)
                    {
                        case (InstructionType.Addition):
                        case (InstructionType.Subtraction):
                        case (InstructionType.EXPONENTIAL):
                            // For these math types, operand 2 uses the destination table and
                            // operands 0 and 1 use the source table. Division_DoubleWord follows
                            // the same split but uses the data-conversion tables.
                            if (OperandNumber == 2)
                                TableName = "DT_RETENTIVE_DEST";
                            else
                                TableName = "DT_RETENTIVE_SOURCE";
                            break;

                        case (InstructionType.Division_DoubleWord):
                            if (OperandNumber == 2)
                                TableName = "DATACONVERSION_RETENTIVE_DESTN";
                            else
                                TableName = "DATACONVERSION_RETENTIVE_SOURCE";
                            break;

                        default:
                            break;
                    }
                    break;

                // Compare instructions use the source table for every operand.
                case DrawingObjects.COMPARE_INSTRUCTION:
                    TableName = "DT_RETENTIVE_SOURCE";
                    break;

                case (DrawingObjects.MULTIPLEXER):
                    break;

                default:
                    break;
            }

            return TableName;
        }

        /// <summary>
        /// To check for address over range error
        /// </summary>
        /// <param name="arrErrorList"></param>
        public void CheckForOperandAddressOverRange(ref ArrayList arrErrorList)
        {
            string strAddress = "";
            InstructionType nInstType;
            int nShapeId = 0, nOperandNumber = 0;
            Point ptSearch = new Point();
            int nObjectId = 0;
            int nOperCount = 0;
            int nTableSize = 0;           

            // The whole list is scanned, with no stop at End or Return, and each shape's
            // bottom-left point is used for its rung.
            for (int i = 0; i < _screenShapes.Count; i++)
            {                
                ptSearch.X = ((Shape)_screenShapes[i]).ShapeTL.X;
                ptSearch.Y = ((Shape)_screenShapes[i]).ShapeBR.Y;
                nObjectId = (int)((Shape)this._screenShapes[i]).ObjectID;

                // Only instruction types accepted by IsTableSizeSupported are checked.
                if(IsTableSizeSupported(((LadderInstruction)_screenShapes[i]).InstType))
                {                    
                    ArrayList arrLadderTagAddressList = new ArrayList();
                    ((LadderInstruction)_screenShapes[i]).GetAllOperandInfoList(ref arrLadderTagAddressList);
                    for (int j = 0; j < arrLadderTagAddressList.Count; j++)
                    {
                        CommonConstants.LadderTagAddressInfo stLadderOperandInfo = (CommonConstants.LadderTagAddressInfo)arrLadderTagAddressList[j];
                        strAddress = stLadderOperandInfo.strOperandText;
                        nShapeId = stLadderOperandInfo.intShapeID;
                        nInstType = stLadderOperandInfo.InstType;
                        nOperandNumber = stLadderOperandInfo.intOperandNumber;
                        nTableSize = stLadderOperandInfo.intTableSize;                        
                        // The operand count from CheckForOperandNumber is passed by reference
                        // together with the operand's table size, so CheckIfAddressOutOfRange can
                        // read it and change it for each operand.
                        nOperCount = CheckForOperandNumber(nInstType, nOperandNumber);
                        CheckIfAddressOutOfRange(strAddress, nShapeId, nInstType, nOperandNumber, ptSearch, nObjectId, ref arrErrorList, ref nOperCount, nTableSize);
                    }
                }
            }
        }
        #endregion
    }
}
