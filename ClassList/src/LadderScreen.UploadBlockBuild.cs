/*
 * Rebuilds the on-screen ladder diagram for a block from a mnemonics text file read from the
 * device upload. BlockDecode_Upload reads the file and hands its lines to RungDecode_Upload, which
 * splits them into rungs at "@" lines and passes each rung to CellDecode_Upload.
 * CreateLadderBlock_FromMnemonics calls that chain, takes back an ArrayList with one
 * LadderUploadInfo[,] grid per rung, and adds a shape to _screenShapes for each instruction cell
 * and vertical link. Each rung is placed below the previous one. SetNumberOfColumns then widens
 * the grid to fit the rightmost shape and redraws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Turns the decoded upload grids into drawable shapes, one rung after another, starting at
        /// the rung manager's top margin. Each grid cell is visited row by row and column by
        /// column. The cell's InstrType picks the shape class and its width in cells. Multi-cell
        /// instructions advance j past the cells they cover. Any exception during the build shows a
        /// message naming BlockName and ends the build; shapes added before the failure stay in
        /// _screenShapes.
        /// </summary>
        public void CreateLadderBlock_FromMnemonics()
        {
            int intWidth = 0, intHeight = 0;
            Point ptTopLeft=new Point(), ptTemp=new Point();
            // intVLine is the running pixel Y of the current rung's top edge. intCol is
            // overwritten from TotalColumns before use, so its INVERTER start value is never read.
            int intRungNo=0, intCol= INVERTER,intVLine = 0;
            ArrayList alUploadInfo;
            int i,j;
            int nRung;
            CommonConstants.LadderUploadInfo[,] typUploadInfo;
            string strMessage;
            
            try
            {
                // The column bound is the TotalColumns value in force before this upload.
                // SetNumberOfColumns only recomputes it after all shapes have been added.
                intCol = objRungManager.TotalColumns;
                alUploadInfo = new ArrayList();
                // Fills alUploadInfo through the decode chain. Each entry is cast below to a
                // LadderUploadInfo[,] grid, one grid per rung, in rung order.
                BlockDecode_Upload(ref alUploadInfo);   //22.12.2011
                intVLine = objRungManager.TopMargin;
                for (nRung = 0; nRung < alUploadInfo.Count; nRung++)
                {
                    typUploadInfo = (CommonConstants.LadderUploadInfo[,])alUploadInfo[nRung];
                    // The row count of the rung is taken from the first cell's intRow plus one.
                    // For example, intRow 2 gives a rung three rows tall, and the i loop then
                    // visits rows 0 to 2.
                    intRungNo = (typUploadInfo[0, 0].intRow)+1;
                    typUploadInfo = new CommonConstants.LadderUploadInfo[intRungNo, objRungManager.TotalColumns];
                    typUploadInfo = (CommonConstants.LadderUploadInfo[,])alUploadInfo[nRung];
                    ((RungInfo)objRungManager.ListRungInfo[nRung]).m_int_NoRungCells =intRungNo;
                    // Runs after the cell count changes and before m_rect_RungArea.Height is read
                    // at the end of this rung to move intVLine down.
                    objRungManager.RefreshDrawingRect(); 
                    for (i = 0; i < intRungNo; i++)
                    {
                        for (j = 0; j < intCol; j++)
                        {
                            switch(typUploadInfo[i,j].InstrType)
                            {
                                case (int)InstructionType.NO:
                                case (int)InstructionType.NC:
                                case (int)InstructionType.OUTPUT:
                                case (int)InstructionType.HLine:
                                case (int)InstructionType.End:
                                case (int)InstructionType.RisingEdge:
                                case (int)InstructionType.FallingEdge:
                                case (int)InstructionType.ForcedCoil:
                                case (int)InstructionType.Inveter:
                                case (int)InstructionType.InverterCoil:
                                case (int)InstructionType.PositivePulseContact:
                                case (int)InstructionType.NegativePulseContact:
                                case (int)InstructionType.PositivePulseCoil:
                                case (int)InstructionType.NegativePulseCoil:
                                    // Pixel position of the cell: left margin plus column times
                                    // cell width, and rung top plus row times cell height. With
                                    // LeftMargin 20, CellWidth 40 and j = 3, X is 140.
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;

                                    intWidth = m_Obj_RungManager.CellWidth;
                                    intHeight = m_Obj_RungManager.CellHeight;

                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Single-cell contacts, coils, horizontal lines and END are
                                    // drawn one cell wide. They get only the type and first
                                    // operand string, and j is not advanced.
                                    _screenShapes.Add(new BitInstruction(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType, typUploadInfo[i, j].strOprand1));
                                    break;
                                case (int)InstructionType.OnDelayTimer:
                                case (int)InstructionType.OffDelayTimer:
                                case (int)InstructionType.SingleShotTimer:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    // Timer boxes are five cells wide. The j + 4 below, plus the
                                    // loop's own j++, resumes at the first column after the box.
                                    // For example, a timer at j = 2 covers columns 2 to 6, j
                                    // becomes 6, and the next visit is column 7.
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Timers get their address type, operand string and integer
                                    // constant from operand 1, and a second string from operand 2.
                                    _screenShapes.Add(new TimerInstruction(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType, typUploadInfo[i, j].AddressTypeOprand1, typUploadInfo[i, j].strOprand1, (int)typUploadInfo[i, j].Constant1, typUploadInfo[i, j].strOprand2));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.Greaterthan:
                                case (int)InstructionType.Greaterthanorequal:
                                case (int)InstructionType.Equal:
                                case (int)InstructionType.NotEqual:
                                case (int)InstructionType.Lessthan:
                                case (int)InstructionType.Lessthanorequal:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Compare, DataTransfer and BlockCopy boxes take the whole
                                    // cell record. Their constructors read the operands, and each
                                    // box spans five cells.
                                    _screenShapes.Add(new Compare(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.MoveWord:
                                case (int)InstructionType.MoveDWord:
                                case (int)InstructionType.InvTransfer:
                                case (int)InstructionType.DataExchabge:
                                case (int)InstructionType.TableInitialize:
                                case (int)InstructionType.TableTransfer:
                                case (int)InstructionType.TableInvTransfer:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new DataTransfer(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.Block_Copy:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new BlockCopy(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.Multiplexer:
                                case (int)InstructionType.DeMultiplexer:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    // Six-cell boxes such as Multiplexer and MathOperation move j
                                    // by five, so that the next column visited is the first free
                                    // one.
                                    intWidth = m_Obj_RungManager.CellWidth * 6;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new Multiplexer(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 5;
                                    break;
                                case (int)InstructionType.Addition:
                                case (int)InstructionType.Subtraction:
                                case (int)InstructionType.Multiplication:
                                case (int)InstructionType.Division:
                                case (int)InstructionType.AddC:
                                case (int)InstructionType.SubC:
                                case (int)InstructionType.AND:
                                case (int)InstructionType.OR:
                                case (int)InstructionType.EXOR:
                                case (int)InstructionType.Division_DoubleWord: //DDIV  
                                case (int)InstructionType.EXPONENTIAL: //FPOW  //26.06.2012
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 6;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new MathOperation(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 5;
                                    break;
                                case (int)InstructionType.Increment:
                                case (int)InstructionType.Decrement:
                                case (int)InstructionType.ShiftBitLeft:
                                case (int)InstructionType.ShiftBitRight:
                                case (int)InstructionType.RotateBitLeft:
                                case (int)InstructionType.RotateBitRight:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;

                                    // Increment, decrement and single-bit shift or rotate boxes
                                    // are three cells wide, so j moves by two.
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight;

                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new ShiftBit(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.ShiftnBitsLeft:
                                case (int)InstructionType.ShiftnBitsRight:
                                case (int)InstructionType.RotatenBitsLeft:
                                case (int)InstructionType.RotatenBitsRight:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new ShiftMBits(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.Counter:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    // The counter box is three cells wide and two rows tall. Only
                                    // j is advanced for the width; the rows below are still
                                    // visited by the i loop.
                                    intHeight = m_Obj_RungManager.CellHeight * 2;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Counter passes operand 2's address type, constant and index
                                    // type, with strOprand2 and then strOprand1.
                                    _screenShapes.Add(new CounterInstruction(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType, typUploadInfo[i, j].AddressTypeOprand2, typUploadInfo[i, j].strOprand2, (int)typUploadInfo[i, j].Constant2, typUploadInfo[i, j].IndexType2,typUploadInfo[i, j].strOprand1));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.UpDownCounter:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight * 3;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Unlike Counter, UpDownCounter takes its address type,
                                    // constant and index type from operand 1. It still passes
                                    // strOprand2 and strOprand1 in the same order, and its box is
                                    // three rows tall.
                                    _screenShapes.Add(new CounterInstruction(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType, typUploadInfo[i, j].AddressTypeOprand1, typUploadInfo[i, j].strOprand2, (int)typUploadInfo[i, j].Constant1, typUploadInfo[i, j].IndexType1, typUploadInfo[i, j].strOprand1));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.Flip_Flop:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight * 2;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Flip-flop uses the same operand-1 field layout as
                                    // UpDownCounter, in a box two rows tall.
                                    _screenShapes.Add(new FlipFlopInstruction(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType, typUploadInfo[i, j].AddressTypeOprand1, typUploadInfo[i, j].strOprand2, (int)typUploadInfo[i, j].Constant1, typUploadInfo[i, j].IndexType1, typUploadInfo[i, j].strOprand1));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.ShiftRegister:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    // Both shift-register variants build a ShiftRegister from the
                                    // full cell record. They differ only in height: three rows
                                    // here, four for the bidirectional form.
                                    intHeight = m_Obj_RungManager.CellHeight * 3;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new ShiftRegister(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.ShiftBidirectionalRegister:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight * 4;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new ShiftRegister(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                    break;
                                case (int)InstructionType.HEX_ASCII:
                                case (int)InstructionType.ASCII_HEX:
                                case (int)InstructionType.ABSValue:
                                case (int)InstructionType.Seconds_Complement:
                                case (int)InstructionType.DWord_Seconds_Complement:
                                case (int)InstructionType.Seven_Seg_Decode:
                                case (int)InstructionType.ASCII_Conversion:
                                case (int)InstructionType.Binary_Conversion:
                                case (int)InstructionType.BCD_Conversion:
                                case (int)InstructionType.PACK:    
                                case (int)InstructionType.UNPACK:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Conversion boxes are five cells wide. Integer/float
                                    // conversions and log/trig functions use their own shape
                                    // classes with the same five-cell footprint.
                                    _screenShapes.Add(new DataConversion(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.INTEGER_TO_FLOAT:
                                case (int)InstructionType.FLOAT_TO_INTEGER:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new FloatDataConversion(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.LOG10:
                                case (int)InstructionType.LOGe:
                                case (int)InstructionType.ANTILOG10:
                                case (int)InstructionType.ANTILOGe:
                                case (int)InstructionType.SQRT:
                                case (int)InstructionType.SIN:
                                case (int)InstructionType.COS:
                                case (int)InstructionType.TAN:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new LogAntiLog(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.SubroutineCall:
                                case (int)InstructionType.For:
                                case (int)InstructionType.WatchDogTimerReset: 
                                case (int)InstructionType.StepSequenceInitialize:
                                case (int)InstructionType.StepSequenceInput:
                                case (int)InstructionType.StepSequenceOutput:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // These program-control items build a three-cell
                                    // ProgramControl from the full cell record.
                                    _screenShapes.Add(new ProgramControl(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                  break;
                                case (int)InstructionType.Next:
                                case (int)InstructionType.EnableInterrupt:
                                case (int)InstructionType.DisableInterrupt:
                                case (int)InstructionType.MasterControlSet:
                                case (int)InstructionType.MasterControlReset:
                                case (int)InstructionType.JumpControlSet:
                                case (int)InstructionType.JumpControlReset:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Next, interrupt enable/disable and the master and jump
                                    // controls are one cell wide and use the ProgramControl
                                    // constructor that takes only the type and 0. No operand data
                                    // from the cell is passed.
                                    _screenShapes.Add(new ProgramControl(0, ptTopLeft, ptTemp, (InstructionType)typUploadInfo[i, j].InstrType,0));
                                    break;
                                case (int)InstructionType.Set_Carry:
                                case (int)InstructionType.Reset_Carry:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Set and reset carry are single-cell DataProcessing shapes,
                                    // so j is not advanced.
                                    _screenShapes.Add(new DataProcessing(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                  break;
                                case (int)InstructionType.Device_Set:
                                case (int)InstructionType.Device_Reset:
                                case (int)InstructionType.Register_Set:
                                case (int)InstructionType.Register_Reset:
                                case (int)InstructionType.Set_Calendar:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Device and register set/reset and Set_Calendar are
                                    // three-cell DataProcessing boxes. Encode, decode, bit count
                                    // and calendar operation below use five cells.
                                    _screenShapes.Add(new DataProcessing(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                  break;
                                case (int)InstructionType.Encode:
                                case (int)InstructionType.Decode:
                                case (int)InstructionType.Bit_Count:
                                case (int)InstructionType.Calendar_Operation:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new DataProcessing(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                  break;
                                case (int)InstructionType.MOV_AVG:
                                case (int)InstructionType.DIGITAL_FILTER:
                                case (int)InstructionType.REAL_PID:
                                case (int)InstructionType.UPP_LIMIT:
                                case (int)InstructionType.LOW_LIMIT:
                                case (int)InstructionType.FUNCTN_GENERATOR:
                                case (int)InstructionType.SP_MOD_DATA_READ:
                                case (int)InstructionType.SP_MOD_DATA_WRITE: //20.09.2012
                                case (int)InstructionType.REAL_PID1:
                                case (int)InstructionType.REAL_PID2:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    intWidth = m_Obj_RungManager.CellWidth * 6;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    // Function blocks such as moving average, filter, PID, limits
                                    // and module read/write are six cells wide. DIRECT_IO is three
                                    // cells and MAX/MIN/AVG are five, all built as Functions.
                                    _screenShapes.Add(new Functions(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 5;
                                    break;

                                case (int)InstructionType.DIRECT_IO:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;

                                    intWidth = m_Obj_RungManager.CellWidth * 3;
                                    intHeight = m_Obj_RungManager.CellHeight;

                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new Functions(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 2;
                                    break;

                                case (int)InstructionType.MAX_VAL:
                                case (int)InstructionType.MIN_VAL:
                                case (int)InstructionType.AVG_VAL:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;

                                    intWidth = m_Obj_RungManager.CellWidth * 5;
                                    intHeight = m_Obj_RungManager.CellHeight;

                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new Functions(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 4;
                                    break;
                                case (int)InstructionType.UploadLoggeddata:
                                    ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth;
                                    ptTopLeft.Y = intVLine + i * objRungManager.CellHeight;
                                    // The logged-data upload box is the widest at eight cells, so
                                    // j moves by seven.
                                    intWidth = m_Obj_RungManager.CellWidth * 8;
                                    intHeight = m_Obj_RungManager.CellHeight;
                                    ptTemp.X = ptTopLeft.X + intWidth;
                                    ptTemp.Y = ptTopLeft.Y + intHeight;
                                    _screenShapes.Add(new DataLogUploadInstruction(0, ptTopLeft, ptTemp, typUploadInfo[i, j]));
                                    j = j + 7;
                                    break;
                                // Any other type, including an empty cell, adds no shape and
                                // leaves j unchanged. The vertical-link check below still runs for
                                // it.
                                default:
                                    break;
                                
                            }
                            // The check runs after the switch, so for a multi-cell box j already
                            // points at the box's last covered column. The link is read from that
                            // cell.
                            if (typUploadInfo[i, j].VerticalLink == 1)
                            {
                                // The vertical link is a 2-pixel-wide line on the right edge of
                                // the cell. It starts halfway down the row and is one cell tall,
                                // so it reaches the middle of the row below. With intVLine 10, i =
                                // 0 and CellHeight 30, it runs from Y 25 to Y 55.
                                ptTopLeft.X = objRungManager.LeftMargin + j * objRungManager.CellWidth + objRungManager.CellWidth;
                                ptTopLeft.Y = ptTopLeft.Y=intVLine + i * objRungManager.CellHeight + objRungManager.CellHeight / 2;
                                intWidth = 2;
                                intHeight = m_Obj_RungManager.CellHeight;
                                ptTemp.X = ptTopLeft.X + intWidth;
                                ptTemp.Y = ptTopLeft.Y + intHeight;
                                _screenShapes.Add(new BitInstruction(0, ptTopLeft, ptTemp, InstructionType.VLine, ""));
                            }
                        }
                    }
                        // Moves the top of the next rung down by this rung's drawn height. The
                        // height is taken after the refresh at the start of the rung.
                        intVLine = intVLine + ((RungInfo)objRungManager.ListRungInfo[nRung]).m_rect_RungArea.Height;
                }
                // Runs once after all rungs are built, so the column count reflects every uploaded
                // shape.
                SetNumberOfColumns();
                // For BlockType 2 an END instruction is added after the last uploaded rung, with
                // the rung count passed as its position.
                if (BlockType == 2)
                    CreateEndInstructionForUploadedBlock(alUploadInfo.Count);
            }
            catch (Exception)
            {
                strMessage = "Error in function 'CreateLadderBlock_FromMnemonics'\nFailed to create ladder data for block: " + BlockName;
                System.Windows.Forms.MessageBox.Show(strMessage);
            }
        }
        /// <summary>
        /// Sets TotalColumns from the rightmost pixel edge of all shapes on the screen, keeps a
        /// minimum of 14, and then redraws the ladder.
        /// </summary>
        public void SetNumberOfColumns()
        {
            int intRight = 0;
            int intColumn;
            int intTop =0;

            // Scans every shape for the largest Rectangle().Right. If there are no shapes,
            // intRight stays 0.
            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                intColumn = ((Shape)this._screenShapes[i]).Rectangle().Right;
                intTop = ((Shape)this._screenShapes[i]).Rectangle().Top;
                if (intColumn > intRight)
                    intRight = intColumn;
            }
            // Integer pixel-to-column conversion minus one. With CellWidth 40, a right edge of 900
            // gives 22 - 1 = 21 columns. A right edge of 620 gives 14, and an empty screen gives
            // -1, which the next check raises to 14.
            objRungManager.TotalColumns = intRight /objRungManager.CellWidth-1;
            if (objRungManager.TotalColumns < 14)
                objRungManager.TotalColumns = 14;
            RefreshLadder(0);
        }
        /// <summary>
        /// Reads Upload_Mnemonics.txt from the process's current directory and collects its
        /// instruction lines up to the END line. It then decodes them into per-rung grids appended
        /// to iList. The file is expected to start with a version line and a rung-count line.
        /// </summary>
        public void BlockDecode_Upload(ref ArrayList iList)
        {
            string strLine = string.Empty;
            string strRungCount = string.Empty;
            StreamReader fs = new StreamReader("Upload_Mnemonics.txt");
            // Holds at most m_i_TotalInstrCnt lines, so the END line must appear within that many
            // instruction lines.
            string[] Mnemonics = new string[m_i_TotalInstrCnt];
            int intLine = 0;
            // The version line is read only to move past it; its value is not used.
            strLine = fs.ReadLine();//Version
            // The rung count is kept as text and converted with Convert.ToInt32 only when
            // RungDecode_Upload is called. A non-numeric line would throw at that point.
            strRungCount=fs.ReadLine();//NumberOfRungs
            for (; ; )
            {
                // The line equal to strEND is stored too, at index intLine, before the loop ends.
                Mnemonics[intLine] = fs.ReadLine();
                if (Mnemonics[intLine] == LadderScreen.strEND)
                {
                    break;
                }
                intLine++;
            }
            // The reader is passed along, but the decoding shown here works only from the
            // collected Mnemonics array. The file is closed after decoding returns.
            RungDecode_Upload(ref iList, Convert.ToInt32(strRungCount), fs, Mnemonics);
            fs.Close();
        }
        /// <summary>
        /// Splits the flat instruction lines into rungs, using each "@" line as the end marker.
        /// Each rung's lines go to CellDecode_Upload along with the rung's zero-based index.
        /// Exactly TotalRungs rungs are taken, so the input needs at least that many "@" lines.
        /// </summary>
        public void RungDecode_Upload(ref ArrayList iList, int TotalRungs, StreamReader fs, string[] Mnemonics_Rung)
        {
            // One buffer is reused for every rung and not cleared between rungs. Lines from a
            // longer earlier rung can remain past count; count is what tells CellDecode_Upload how
            // many lines belong to the current rung.
            string[] Mnemonics = new string[m_i_TotalInstrCnt]; //MAXCOLUMN
            int i = 0,count;
            int intcount = 0;
            int intLine = 0;
            string strTemp = string.Empty;
            for (i = 0; i < TotalRungs; i++)
            {
                count = 0;
                while(true)
                {
                    // For example, with lines A, B, @, C, @ and TotalRungs 2, rung 0 is sent with
                    // count 2 (A, B) and rung 1 with count 1 (C).
                    if (Mnemonics_Rung[intLine] == "@")
                    {
                        break;
                    }
                    Mnemonics[count] = Mnemonics_Rung[intLine];
                    count++;
                    intLine++;
                }
                // intcount is the rung index passed to the cell decoder, increasing by one for
                // each rung in file order.
                CellDecode_Upload(ref iList,count,Mnemonics,intcount);
                intcount++;
                count++;
                // Steps over the "@" line so the next rung starts on its first instruction.
                intLine++;
            }
        }
    }
}
