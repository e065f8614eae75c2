/*
 * Serves as the abstract base for ladder-diagram instructions drawn as rectangles. It declares the
 * operations each concrete instruction must supply (file persistence, tag and operand bookkeeping,
 * find and replace, conversion) and provides shared helpers for them. Mouse-move handling snaps
 * drag movement to the rung manager's cell grid and refuses moves that leave the rung area, land
 * in a comment area or overlap another object. Binary helpers write and read strings, words,
 * dwords, floats, a type and draw-mode header and a six-byte tag direct address on a FileStream,
 * so reads must mirror writes in order and size. Address helpers derive register and next-word
 * addresses from fixed-width operand strings and check an address against ranges from an XML table
 * chosen by shape, instruction type and operand number, with much state shared through static
 * CommonConstants members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using System.Globalization;


namespace ClassList
{
    /// <summary>
    /// Abstract base for ladder instructions; the corner points _shapeTL and _shapeBR, the drag
    /// anchor x1/y1 and _shapeID used below are not declared here and come from Rectangular. Being
    /// Serializable, its instance fields, including the display flags, take part in standard
    /// serialization.
    /// </summary>
    [Serializable]
    public abstract class LadderInstruction : Rectangular
    {

        /// <summary>
        /// Draw mode from the constructor; WriteCommonProperties stores it, but
        /// ReadCommonProperties forces it back to 0, so an instruction loaded through that path
        /// always has mode 0.
        /// </summary>
        protected int m_DrawMode;
        /// <summary>
        /// Backing field for InstType; it selects address tables, value formatting and write
        /// support below, and is stored as a 16-bit value by WriteCommonProperties and cast back on
        /// read.
        /// </summary>
        protected InstructionType _InstType;
        public InstructionType InstType
        {
            get { return _InstType; }
            set { _InstType = value; }
        }

        public bool m_bShowBreakPoint = false;
        /// <summary>
        /// Set and cleared by RefreshStepValue: true only while the monitored step value equals
        /// m_StepAddress.
        /// </summary>
        public bool m_bShowStep = false;
        public long m_StepAddress = 0;

        /// <summary>
        /// Public Methods:
        /// </summary>

        //Abstract Methods
        public abstract void WriteInstruction(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager);
        /// <summary>
        /// Receives the file version, so an implementation can vary its layout by version; it has
        /// to consume exactly the bytes its WriteInstruction produced or every later read in the
        /// stream is misaligned.
        /// </summary>
        public abstract void ReadInstruction(int Version, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager);
        /// <summary>
        /// The list-filling members take an ArrayList by ref and add entries to it; the
        /// IsTagAddressExists_ helpers below test an address against lists of LadderMonitorTagInfo
        /// items.
        /// </summary>
        public abstract void GetWritableTagAddressList(ref ArrayList objArrayList);
        public abstract void GetReadOperationTagAddressList(ref ArrayList objArrayList);
        public abstract void RefreshTagValues(string strTagAddress, double NewTagValue);
        public abstract bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo);
        public abstract bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo);
        public abstract void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo);
        public abstract void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager);
        public abstract void GetOperandRectList(ref ArrayList objRectList);


        public abstract bool IsTagUsedInLadderInstructions(string strAddress);
        public abstract void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName);
        public abstract bool IsOperandDefined();
        public abstract bool Is_Instruction_OperandSupported();
        public abstract void GetOperandAddressList(ref ArrayList objList);
        public abstract void SetTagIDForOperandAddress(string strAddress, int TagID,int bytes);
        public abstract bool IsTagIDUsedInLadderInstructions(int TagID);

        /// <summary>
        /// Find
        /// </summary>
        public abstract void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList);
        public abstract void GetOperandNameList(ref ArrayList objList);
        public abstract bool ReplaceString(int Type, string str, string strReplace, ref int MatchCount, int pos);
        public abstract void GetInstructionList(ref ArrayList objList);
        public abstract void GetAddressList(ref ArrayList objList, string InstructionName, int flag, ref ArrayList objFindList);

        public abstract void GetAllOperandInfoList(ref ArrayList objList);

        /// <summary>
        /// Conversions
        /// </summary>
        public abstract void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID);
        public abstract void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line);
        public abstract bool Find_In_Instruction(string strFind, uint flags);

        /// <summary>
        /// Constructors
        /// </summary>
        public LadderInstruction(int DrawMode, InstructionType Type)
        {
            // Both values are stored as given; m_DrawMode is only kept until ReadCommonProperties
            // resets it.
            m_DrawMode = DrawMode;
            _InstType = Type;
        }

        public LadderInstruction()
        {
            // _InstType is left at its default enum value until ReadCommonProperties or the
            // InstType setter assigns it.
            m_DrawMode = 0;
        }
        /// <summary>
        /// Virual functions derived from shape class
        /// </summary>

        public override void MovingObjects(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            // In online mode the diagram cannot be edited, so dragging is ignored entirely.
            if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                return;

            // The operation state switches to MOVING even when there is no anchor yet, so later
            // mouse-move events route here through OnMouseMove.
            sender = DrawingOperations.MOVING;
            // An anchor coordinate of 0 is treated as no anchor, so a drag whose anchor has X or Y
            // equal to 0 never moves the shape.
            if (x1 == 0 || y1 == 0)
                return;

            // Corners are passed by ref, so a successful snap updates the inherited shape corners
            // directly.
            if (AlignPointToCellGrid(e, ref _shapeTL, ref _shapeBR, x1, y1,false,InstType))
            {
                // Re-anchor on the current mouse point after a snap; the next delta is then
                // measured from here, otherwise the same cell shift would be applied again on
                // every move event.
                x1 = e.X;
                y1 = e.Y;
                // Global flag that tells callers a move really took place.
                CommonConstants.bObjectMoved = true;
            }
        }

        public override void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            // Either mouse button can drag; a move with no button pressed does nothing.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                // Only a selection or an ongoing move drags the shape.
                if (sender == DrawingOperations.SELECTING || sender == DrawingOperations.MOVING)
                {
                    // Projects both corners by the raw mouse delta and requires the bottom-right
                    // to stay within MAX_WINDOW_SIZE_X/Y and the top-left above 0; e.g. BR.X 500
                    // and a delta of 30 needs 530 to be within the limit and TL.X plus 30 to be
                    // positive.
                    if (((_shapeBR.X + e.X - x1) <= Shape.MAX_WINDOW_SIZE_X) && ((_shapeTL.X + e.X - x1) > 0) && ((_shapeBR.Y + e.Y - y1) <= Shape.MAX_WINDOW_SIZE_Y) && ((_shapeTL.Y + e.Y - y1) > 0))
                    {
                        MovingObjects(ref sender, e, pdrawObject);
                    }
                }
            }

        }
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Default says every operand address is valid; an instruction type overrides this to add
        /// its own check.
        /// </summary>
        public virtual bool IsOperandAddressValid()
        {
            return true;
        }

        /// <summary>
        /// Align
        /// </summary>
        public bool AlignPointToCellGrid(MouseEventArgs e, ref Point ptTL, ref Point ptBR, int X1, int Y1,bool bGroup, InstructionType Instype)
        {
            // Moves the corners by whole cells and returns true when a move is accepted. Vertical
            // movement is tried first; horizontal movement is only tried when the vertical branch
            // did not return. The shift is the difference of cell-snapped positions, e.g. with
            // CellWidth 40, X1 = 50 and e.X = 95 it is 2*40 - 1*40 = 40 pixels. A move is refused
            // when a probe point leaves the rung area, the new rectangle overlaps another object
            // (IsPointInObject) or, for vertical moves, it reaches a comment area.
            int iWidth = 0;
            int iHeight = 0;
            int dx = 0;
            int dy = 0;
            // Dead-band in pixels: a delta of 2 or less on an axis does not count as a move on
            // that axis.
            int iWidthOffset = 2;
            int iHeightOffset = 2;

            bool bOutLadderArea = false;
            Point pt = new Point();
            Point ptTL_New = new Point();
            Point ptBR_New = new Point();
            Point pt1 = new Point();

            //Retrieve the Cell height and width:
            iWidth = CommonConstants.objRungManager.CellWidth;
            iHeight = CommonConstants.objRungManager.CellHeight;

            //Delta movement in pixels:
            dx = e.X - X1;
            // Deltas are raw pixel distances from the anchor passed in as X1/Y1.
            dy = e.Y - Y1;

            //Adjustment to have little buffer over exact multiple of CellWidth,CellHeight to prevent
            //from off by one move movements and incorrect straight line drawing
            if (dx == iWidth)
                dx--;
            // The adjusted dx/dy feed only the no-move test, the dead-band thresholds and the
            // probe points; the shift actually applied below is computed from e and X1/Y1, so the
            // adjustment does not change its size.
            if (dx == -iWidth)
                dx++;
            if (dy == iHeight)
                dy--;
            if (dy == -iHeight)
                dy++;

            //No Movement??
            if ((dx == 0) && (dy == 0))
                return false;

            //if the movement is in vertical direction:
            if (dy != 0)
            {
                // Downward move: the probe point is the bottom edge pushed down by the raw delta,
                // at the left edge's X.
                if (dy > iHeightOffset)
                {
                    pt.Y = ptBR.Y + dy;
                    pt.X = ptTL.X;
                    if (Instype == InstructionType.VLine)
                    {
                        // For vertical lines the probe uses the snapped cell shift instead of the
                        // raw delta, so the probe lands on the row the line would occupy.
                        pt.Y = ptBR.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                    }

                    //Check whether this instruction is inside the Ladder area?
                    if (CommonConstants.objRungManager.IsPtInRungArea(pt))
                    {
                        // Snapped vertical shift: with CellHeight 20, Y1 = 35 and e.Y = 62 it is
                        // 3*20 - 1*20 = 40. Both points in the same row give 0; the shape then
                        // stays put but the method still returns true below.
                        ptTL_New.Y = ptTL.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                        ptBR_New.Y = ptBR.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                        ptTL_New.X = ptTL.X;
                        ptBR_New.X = ptBR.X;

                        // Test point is one pixel above the new bottom-right corner, i.e. just
                        // inside the moved rectangle.
                        pt1.X = ptBR_New.X;
                        pt1.Y = ptBR_New.Y - 1;

                        // Landing in a comment area ends the whole call with false, so the
                        // horizontal branch is not tried either.
                        if(CommonConstants.objRungManager.IsPtInCommentArea(pt1))
                        return false ;
                        // When the new rectangle overlaps another object the vertical branch is
                        // abandoned and control falls through to the horizontal branch.
                        if (!CommonConstants.objRungManager.IsPointInObject(this, Instype, ptTL_New, ptBR_New))
                        {
                            // Remember the bottom edge so the focused rung is only changed when
                            // the shape actually moved rows.
                            int Pre_BR = ptBR.Y;
                          
                                ptTL.Y += ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                                ptBR.Y += ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);

                            // The focused rung follows the probe point, which lies on the row the
                            // shape moved into.
                            if (Pre_BR != ptBR.Y)
                                CommonConstants.objRungManager.FocusRungNo = CommonConstants.objRungManager.GetRungNo(pt);
                            return true;
                        }
                    }
                }
                else if (dy < -iHeightOffset)
                {
                    // Upward move: the probe point is the top edge pushed up by the raw delta.
                    pt.Y = ptTL.Y + dy;
                    pt.X = ptTL.X;
                    if (Instype == InstructionType.VLine)
                    {
                        pt.Y = ptTL.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                    }

                    //Check whether this instruction is inside the Ladder area?
                    if (CommonConstants.objRungManager.IsPtInRungArea(pt))
                    {
                        ptTL_New.Y = ptTL.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                        ptBR_New.Y = ptBR.Y + ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                        ptTL_New.X = ptTL.X;
                        ptBR_New.X = ptBR.X;


                        // For upward moves the new top-left corner is tested against the comment
                        // area; a hit ends the call with false.
                        if (CommonConstants.objRungManager.IsPtInCommentArea(ptTL_New))
                        return false ;

                        
                        // If the new rectangle overlaps another object the upward move is dropped
                        // and horizontal handling is tried.
                        if (!CommonConstants.objRungManager.IsPointInObject(this, Instype, ptTL_New, ptBR_New))
                        {
                            int Pre_BR = ptBR.Y;
                            
                                ptTL.Y += ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);
                                ptBR.Y += ((e.Y / iHeight) * iHeight - Y1 / iHeight * iHeight);

                            if (Pre_BR != ptBR.Y)
                                CommonConstants.objRungManager.FocusRungNo = CommonConstants.objRungManager.GetRungNo(pt);
                            return true;
                        }
                    }
                }
            }
           //if the movement is in X axis:
            if(dx!=0)
            {
                // Rightward move: the probe point is the right edge pushed by the raw delta, on
                // the top row of the shape.
                if (dx > iWidthOffset)
                {
                    pt.X = ptBR.X + dx;
                    pt.Y = ptTL.Y;

                    //Check whether this instruction is inside the Ladder area?
                    if (CommonConstants.objRungManager.IsPtInRungArea(pt))
                    {
                        // Same snapping as vertically; CellWidth 40, X1 = 50, e.X = 95 gives 80 -
                        // 40 = 40, so both corners move one cell right.
                        ptTL_New.X = ptTL.X + ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth);
                        ptBR_New.X = ptBR.X + ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth);
                        ptTL_New.Y = ptTL.Y;
                        ptBR_New.Y = ptBR.Y;

                        // Horizontal moves never change FocusRungNo, since the shape stays on the
                        // same rows.
                        if (!CommonConstants.objRungManager.IsPointInObject(this, Instype, ptTL_New, ptBR_New))
                        {
                            
                            ptTL.X += ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth);
                            ptBR.X += ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth);
                            
                            return true;
                        }
                    }
                }
                else if (dx < -iWidthOffset)
                {
                    // Leftward move: the probe point is the left edge pushed by the raw negative
                    // delta.
                    pt.X = ptTL.X + dx;
                    pt.Y = ptTL.Y;
                    if (Instype == InstructionType.VLine)
                    {
                        // For vertical lines the probe X is truncated to a multiple of the cell
                        // height before the rung-area check.
                        pt.X = (pt.X / iHeight) * iHeight;
                    }
                    //Check whether this instruction is inside the Ladder area?
                    if (CommonConstants.objRungManager.IsPtInRungArea(pt))
                    {
                        ptTL_New.X = ptTL.X + ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth );
                        ptBR_New.X = ptBR.X + ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth );

                        ptTL_New.Y = ptTL.Y;
                        ptBR_New.Y = ptBR.Y;
                        if (!CommonConstants.objRungManager.IsPointInObject(this, Instype, ptTL_New, ptBR_New))
                        {
                           
                            ptTL.X +=  ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth );
                            ptBR.X +=  ((e.X / iWidth) * iWidth - X1 / iWidth * iWidth );
                           
                            return true;
                        }
                    }
                }

            }
            // Reached when neither axis passed its threshold, a probe point was outside the rung
            // area or the target cells were occupied.
            return false;
        }
        /// <summary>
        /// Layout: a two-byte character count followed by two bytes per character, each pair
        /// written as LOBYTE then HIBYTE of the char; "AB" becomes 6 bytes and an empty string
        /// becomes just the 2-byte count. The count has only two bytes, so ReadStringFromFile can
        /// recover only lengths that fit in them.
        /// </summary>
        public void WriteStringToFile(FileStream pFileStream, String objStr)
        {
            int DWLen = 0;
            int Index = 0;
            byte[] byteLen = null;

            DWLen = objStr.Length;
            byteLen = new byte[2 + DWLen * 2];
            //First 2 bytes for string length:
            byteLen[Index++] = CommonConstants.LOBYTE(DWLen);
            byteLen[Index++] = CommonConstants.HIBYTE(DWLen);
            //Disply string
            for (int pos = 0; pos < DWLen; pos++)
            {
                byteLen[Index++] = CommonConstants.LOBYTE(objStr[pos]);
                byteLen[Index++] = CommonConstants.HIBYTE(objStr[pos]);
            }
            // The whole string goes out in one Write call, so the stream advances by 2 + 2 *
            // length bytes.
            pFileStream.Write(byteLen, 0, Index);
        }

        /// <summary>
        /// Mirror of WriteStringToFile: reads the two-byte count, then that many two-byte
        /// characters; a count of 0 yields an empty string after consuming only 2 bytes.
        /// </summary>
        public String ReadStringFromFile(FileStream pFileStream)
        {
            int iTemp = 0;
            String strButtonText = "";

            byte[] byteTemp = new byte[2];

            pFileStream.Read(byteTemp, 0, 2);
            // MAKEWORD combines the bytes in the order they were written, so the count decodes to
            // the value WriteStringToFile stored.
            iTemp = CommonConstants.MAKEWORD(byteTemp[0], byteTemp[1]);

            for (int pos = 0; pos < iTemp; pos++)
            {
                pFileStream.Read(byteTemp, 0, 2);
                // Each pair is combined the same way and cast to char; the string is built by
                // concatenation, one character per pass.
                strButtonText = strButtonText + ((char)CommonConstants.MAKEWORD(byteTemp[0], byteTemp[1]));
            }

            return strButtonText;
        }
        /// <summary>
        /// Stores the value as two bytes (LOBYTE then HIBYTE); ReadWord reads them back with
        /// MAKEWORD.
        /// </summary>
        public void WriteWord(FileStream pFileStream, int intValue)
        {
            byte[] byteBuff = new byte[2];
            byteBuff[0] = CommonConstants.LOBYTE(intValue);
            byteBuff[1] = CommonConstants.HIBYTE(intValue);
            pFileStream.Write(byteBuff, 0, byteBuff.Length);
        }
        /// <summary>
        /// Consumes exactly two bytes, matching WriteWord.
        /// </summary>
        public int ReadWord(FileStream pFileStream)
        {
            int intValue = 0;
            byte[] byteBuff = new byte[2];
            pFileStream.Read(byteBuff, 0, 2);
            intValue = CommonConstants.MAKEWORD(byteBuff);
            return intValue;
        }

        /// <summary>
        /// Four-byte signed value produced by BREAKINT; ReadDWord decodes it with MAKEINT.
        /// </summary>
        public void WriteDWord(FileStream pFileStream, int intValue)
        {
            byte[] byteBuff = new byte[4];
            CommonConstants.BREAKINT(byteBuff, intValue);
            pFileStream.Write(byteBuff, 0, byteBuff.Length);
        }
        /// <summary>
        /// Unsigned counterpart of WriteDWord using BREAKUINT; pair it with ReadDWordUINT.
        /// </summary>
        public void WriteDWordUINT(FileStream pFileStream, UInt32  intValue)
        {
            byte[] byteBuff = new byte[4];
            CommonConstants.BREAKUINT(byteBuff, intValue);
            pFileStream.Write(byteBuff, 0, byteBuff.Length);
        }
        /// <summary>
        /// Consumes four bytes, matching WriteDWord.
        /// </summary>
        public int ReadDWord(FileStream pFileStream)
        {
            int intValue = 0;
            byte[] byteBuff = new byte[4];
            pFileStream.Read(byteBuff, 0, 4);
            intValue = CommonConstants.MAKEINT(byteBuff);
            return intValue;
        }
        /// <summary>
        /// Consumes four bytes, matching WriteDWordUINT.
        /// </summary>
        public UInt32 ReadDWordUINT(FileStream pFileStream)
        {
            UInt32 intValue = 0;
            byte[] byteBuff = new byte[4];
            pFileStream.Read(byteBuff, 0, 4);
            intValue = CommonConstants.MAKEUINT(byteBuff);
            return intValue;
        }
       

        /// <summary>
        /// The double is narrowed to a single-precision float before storage, so a value such as
        /// 0.1 is saved as the nearest float, not the exact double. The bytes come from
        /// RawSerialize of a LadderFloatData, and their length is whatever that call returns.
        /// </summary>
        public void WriteFloat(FileStream pFileStream, double value)
        {
            LadderFloatData objLadderFloat = new LadderFloatData();
            byte[] byteBuff = new byte[Marshal.SizeOf(objLadderFloat)];
            objLadderFloat.fValue =Convert.ToSingle(value);
            byteBuff = CommonConstants.RawSerialize(objLadderFloat);

            pFileStream.Write(byteBuff, 0, byteBuff.Length);
        }

        /// <summary>
        /// Reads Marshal.SizeOf(LadderFloatData) bytes and rebuilds the struct with RawDeserialize;
        /// the size must match what WriteFloat produced for the stream to stay aligned.
        /// </summary>
        public float ReadFloat(FileStream pfilestream)
        {
            float value = 0;
            LadderFloatData objLadderFloat = new LadderFloatData();

            byte[] byteBuff = new byte[Marshal.SizeOf(objLadderFloat)];
            pfilestream.Read(byteBuff, 0, byteBuff.Length);
            objLadderFloat = (LadderFloatData)CommonConstants.RawDeserialize(byteBuff, objLadderFloat.GetType());
            value = objLadderFloat.fValue;

            return value;
        }

        /// <summary>
        /// Writes a four-byte header: instruction type, then draw mode, each narrowed to a 16-bit
        /// word. ReadCommonProperties reads them in this order.
        /// </summary>
        public void WriteCommonProperties(FileStream pFilestream)
        {
            int Dummy = 0;
            int num = 0;
            byte[] byteBuff = null;

            //Instruction Type:
            num = ((int)_InstType) ;
            byteBuff = new byte[2];
            CommonConstants.BREAKWORD(byteBuff, (short)num);
            pFilestream.Write(byteBuff, 0, 2);

            //Draw Mode:
            byteBuff = new byte[2];
            CommonConstants.BREAKWORD(byteBuff, (short)m_DrawMode);
            pFilestream.Write(byteBuff, 0, 2);
        }

        /// <summary>
        /// Reads the header written by WriteCommonProperties: two bytes of instruction type, then
        /// two bytes of draw mode.
        /// </summary>
        public void ReadCommonProperties(FileStream pFilestream)
        {
            int Dummy = 0;
            byte[] byteTemp = null;
            byteTemp = new byte[2];
            pFilestream.Read(byteTemp, 0, 2);
            _InstType = (InstructionType)CommonConstants.MAKEWORD(byteTemp);

            byteTemp = new byte[2];
            pFilestream.Read(byteTemp, 0, 2);
            m_DrawMode = CommonConstants.MAKEWORD(byteTemp);
            // The draw-mode bytes still have to be read so the stream moves past them, but the
            // stored value is replaced by 0.
            m_DrawMode = 0;
        }

        /// <summary>
        /// Writes a tag's direct address. For a positive tag ID the node is looked up, its com
        /// value and tag address are fetched, and TagManager builds the byte array. For an ID of 0
        /// or less, six zero bytes are written, keeping the slot the same size as the one
        /// GetTagIDFromDirectAddress reads.
        /// </summary>
        public void WriteTagDirectAddressFromTagID(int intTagID, FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            int TagDataType = -1;
            int TagNodeID = -1;
            int intUnitRegister = -1;
            short tagOffset = 0;
            byte[] byteTagdata = new byte[6];

            if (intTagID > 0)
            {
                TagNodeID = objTagManager.GetNodeID(intTagID);
                intUnitRegister = objNodeManager.GetNodeCom(TagNodeID);
                // Convert.ToInt16 throws OverflowException when the node tag address does not fit
                // in a 16-bit signed value.
                tagOffset = System.Convert.ToInt16(objNodeManager.GetNodeTagAddress(TagNodeID));
                //Fill bytes array(Expansion and UID removed)
                byteTagdata = objTagManager.GetTagDirectAddressBytes(intTagID, intUnitRegister, tagOffset, TagNodeID);
            }
            else
            { byteTagdata[0] = 0; }

            // The length written is that of the array actually returned, not necessarily six
            // bytes.
            pFilestream.Write(byteTagdata, 0, byteTagdata.Length);

        }

        /// <summary>
        /// Reads a six-byte direct address and turns it back into a tag ID, or -1. Both paths
        /// consume the same six bytes, so the stream position after this call is the same whether
        /// or not a block is being imported.
        /// </summary>
        public int GetTagIDFromDirectAddress(FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // While importing a block, stored addresses are not resolved; the bytes are skipped
            // and -1 is returned.
            if (CommonConstants.bImportBlock)
            {

                byte[] byteBuffSkipAddress = new byte[6];
                pFilestream.Read(byteBuffSkipAddress, 0, byteBuffSkipAddress.Length);

                return -1;
            }


            int TagID = -1;
            int NodeRegister = 0;
            int nodeID = 0;
            short tagOffset = 0;
            byte[] byteBuffDirectAddress = new byte[6];
            pFilestream.Read(byteBuffDirectAddress, 0, byteBuffDirectAddress.Length);

            //Commonly Used:
            /*   Byte 0      NodeRegister  
                 Byte 1-2    TagOffset
                 Byte 3-5    TagDataType(Also Word offset)
            */
            nodeID = objNodeManager.GetNodeID(CommonConstants.MAKEWORD(byteBuffDirectAddress[1], byteBuffDirectAddress[2]), (int)byteBuffDirectAddress[0]);
            // GetNodeID returns -1 when no node matches register and offset; the tag ID then stays
            // -1.
            if (nodeID != -1)
            {
                //Expansion:
                TagID = objTagManager.GetDirectAddressTagID(nodeID, CommonConstants.MAKEWORD(byteBuffDirectAddress[3], byteBuffDirectAddress[4]), System.Convert.ToInt32(byteBuffDirectAddress[5]));
            }

            return TagID;
        }

        /// <summary>
        /// Same decoding as the stream overload, from a buffer already in memory; there is no
        /// import-block check, and the buffer needs at least six bytes or indexing throws.
        /// </summary>
        public int GetTagIDFromDirectAddress(byte[] byteBuffDirectAddress, NodeManager objNodeManager, TagManager objTagManager)
        {
            int TagID = -1;
            int NodeRegister = 0;
            int nodeID = 0;
            short tagOffset = 0;
            nodeID = objNodeManager.GetNodeID(CommonConstants.MAKEWORD(byteBuffDirectAddress[1], byteBuffDirectAddress[2]), (int)byteBuffDirectAddress[0]);
            if (nodeID != -1)
            {
                //Expansion:
                TagID = objTagManager.GetDirectAddressTagID(nodeID, CommonConstants.MAKEWORD(byteBuffDirectAddress[3], byteBuffDirectAddress[4]), System.Convert.ToInt32(byteBuffDirectAddress[5]));
            }
            return TagID;
        }

        //Note: These are The Read Tags writing of Tag list
        public bool IsTagAddressExists_ReadTagList(ArrayList objArraylist, string strAddress)
        {
            // Linear scan with ordinal, case-sensitive string equality; every element must be a
            // LadderMonitorTagInfo or the cast throws InvalidCastException. An empty list returns
            // false.
            for (int index = 0; index < objArraylist.Count; index++)
            {
                if (((CommonConstants.LadderMonitorTagInfo)objArraylist[index]).TagAddress.Equals(strAddress))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Note: This is the array list with the list of Write tags and value
        /// </summary>
        public bool IsTagAddressExists_WriteTagList(ArrayList objArraylist, string strAddress)
        {
            // Same test as IsTagAddressExists_ReadTagList, applied to the write-tag list.
            for (int index = 0; index < objArraylist.Count; index++)
            {
                if (((CommonConstants.LadderMonitorTagInfo)objArraylist[index]).TagAddress.Equals(strAddress))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Converts a six-character address into a flat bit number: characters 1-2 are the word and
        /// 3-5 the bit, giving word * 16 + bit. For example "I01005" gives 1 * 16 + 5 = 21,
        /// returned as "21". The string needs at least six characters and digits in those
        /// positions, otherwise indexing or Convert.ToInt32 throws.
        /// </summary>
        public string GetBitAddress_Expansion(string pStr)
        {
            int intBit = 0;
            int intWord = 0;
            int intDWord = 0;

            string strWord = pStr[1].ToString() + pStr[2].ToString();
            string strBit = pStr[3].ToString() + pStr[4].ToString() + pStr[5].ToString();
            intBit = Convert.ToInt32(strBit);
            intWord = Convert.ToInt32(strWord);

            intDWord = (intWord * 16) + intBit;

            return intDWord.ToString();
        }

        public string GetRegAddressForCoil(string strCoilAddress)
        {
            //Assumption X0 ; if X then index 1 else index 2

            string str2Address = "";
            int pos = 6;
            string strFinalBitAddress = "";
            int ExtraZero = 0;
            string strTemp = "";

            str2Address = "";
            ExtraZero = 0;
            pos = 6;
            // The first letter selects the register prefix; U, V, W and any unlisted letter add no
            // prefix.
            switch (strCoilAddress[0])
            {
                case 'X':
                    strTemp += @"XW";
                    break;
                case 'Y':
                    strTemp += @"YW";
                    break;
                case 'B':
                    strTemp += @"BW";
                    break;
                case 'S':
                    strTemp += @"S";
                    break;
                case 'M':
                    strTemp += @"MW";
                    break;
                case 'T':
                    strTemp += @"T.";
                    break;
                case 'C':
                    strTemp += @"C.";
                    break;
                case 'U':
                    break;
                case 'V':
                    break;
                case 'W':
                    break;
            }


            int intDWord;
            string strWord = "";
            string strBit = "";
            // For X, Y and M the letter is dropped, the next two characters stay as the word part
            // and the following three are a bit number divided by 16 and padded to two digits.
            // Example: "X01017" gives word "01", 17 / 16 = 1 padded to "01", result "XW0101".
            if (strCoilAddress[0] == 'X' || strCoilAddress[0] == 'Y' || strCoilAddress[0] == 'M')
            {
                strCoilAddress = strCoilAddress.Remove(0, 1);
                strWord = strCoilAddress[0].ToString() + strCoilAddress[1].ToString();
                strBit = strCoilAddress[2].ToString() + strCoilAddress[3].ToString() + strCoilAddress[4].ToString();
                intDWord = Convert.ToInt32(strBit);
                intDWord = intDWord / 16;
                str2Address = intDWord.ToString();
                pos = 2;

                // Pads the quotient to two digits; a quotient of three digits or more is appended
                // as is, making the result longer.
                ExtraZero = pos - str2Address.ToString().Length;
                if (ExtraZero > 0)
                {
                    for (int i = 0; i < ExtraZero; i++)
                    {
                        strFinalBitAddress += '0';
                    }
                }


                strFinalBitAddress += str2Address;

                strFinalBitAddress = strTemp + strWord + strFinalBitAddress;
            }
            else
            {
                // T and C addresses lose their first two characters, every other letter just one;
                // the remainder must be all digits for Convert.ToInt32.
                if (strCoilAddress[0] == 'T' || strCoilAddress[0] == 'C')
                {
                    strCoilAddress = strCoilAddress.Remove(0, 2);
                }
                else
                    strCoilAddress = strCoilAddress.Remove(0, 1);

                intDWord = Convert.ToInt32(strCoilAddress);
                // The bit number divided by 16 gives the register index, e.g. 40 / 16 = 2.
                intDWord = intDWord / 16;
                str2Address = intDWord.ToString();
                strFinalBitAddress = strTemp;


                // Zero padding brings prefix plus number to six characters: "B00040" gives prefix
                // "BW", index 2 and three zeros, so "BW0002". A longer number is not truncated.
                ExtraZero = pos - (strTemp.Length + str2Address.Length);
                if (ExtraZero > 0)
                {
                    for (int i = 0; i < ExtraZero; i++)
                    {
                        strFinalBitAddress += '0';
                    }
                }


                strFinalBitAddress += str2Address;
            }
            return strFinalBitAddress;
        }



        public string GetNextConsecativeAddressFor4BytesOperand(string strAddress)
        {
            string str2Address = "";
            string strStart = "";
            string strFinalWordAddress = "";
            int intDWord = 0;
            int ExtraZero = 0;
            int pos = 6;

            if (strAddress[0] == 'I')
            {
                str2Address = "J00000";
                return str2Address;
            }
            else if (strAddress[0] == 'J')
            {
                str2Address = "K00000";
                return str2Address;
            }
            else if (strAddress[0] == 'K')
            {
                str2Address = "K00000";
                return str2Address;
            }


            // The prefix built here is also the number of characters removed from the input, so an
            // X address is expected to start with "XW" (two characters dropped) while D, T, C and
            // R drop one. U, V, W and unlisted letters drop none, and the letter stays in the
            // string parsed below.
            switch (strAddress[0])
            {
                case 'D':
                    strStart += "D";
                    break;
                case 'X':
                    strStart += @"XW";
                    break;
                case 'Y':
                    strStart += @"YW";
                    break;
                case 'B':
                    strStart += @"BW";
                    break;
                case 'S':
                    strStart += @"SW";
                    break;
                case 'M':
                    strStart += @"MW";
                    break;
                case 'T':
                    strStart += @"T";
                    break;
                case 'C':
                    strStart += @"C";
                    break;
                case 'R':
                    strStart += @"R";
                    break;
                case 'U':
                    break;
                case 'V':
                    break;
                case 'W':
                    break;
            }

            strAddress = strAddress.Remove(0, strStart.Length);
            // Convert.ToInt32 throws if the remainder is not numeric.
            intDWord = Convert.ToInt32(strAddress);
            intDWord++;
            str2Address = intDWord.ToString();

            strFinalWordAddress = strStart;

            // Pads to six characters total: "D00010" becomes "D00011", "MW0099" becomes "MW0100".
            // "D99999" becomes "D100000" because no padding is needed and nothing is trimmed.
            ExtraZero = pos - (strStart.Length + str2Address.Length );
            if (ExtraZero > 0)
            {
                for (int i = 0; i < ExtraZero; i++)
                {
                    strFinalWordAddress += '0';
                }
            }


            strFinalWordAddress += str2Address;
            return strFinalWordAddress;
        }

        /// <summary>
        /// Plain outputs, horizontal lines and inverter coils do not accept value writes by
        /// default; everything else does.
        /// </summary>
        public bool IsWriteOperationSupported()
        {
            bool bResult = true;

            switch (InstType)
            {
                case InstructionType.OUTPUT:
                case InstructionType.HLine:
                case InstructionType.InverterCoil:
                    bResult = false;
                    break;

            }

            // OUTPUT is decided again here: it becomes writable only while the global force-I/O
            // flag is set.
            if (InstType == InstructionType.OUTPUT)
            {
                if (CommonConstants.g_ForceIO == true)
                    bResult = true;
                else
                    bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// True for bit and shift-register shapes and for the listed set/reset, step-sequence and
        /// flip-flop types, which are treated as bit instructions even though their shapes differ.
        /// </summary>
        public bool IsBitInstruction()
        {
            if (_shapeID == DrawingObjects.BIT_INSTRUCTION || _shapeID == DrawingObjects.SHIFT_REG
                || _InstType == InstructionType.Device_Set || _InstType == InstructionType.Device_Reset
                || _InstType == InstructionType.StepSequenceInitialize || _InstType == InstructionType.StepSequenceInput
                || _InstType == InstructionType.StepSequenceOutput || _InstType == InstructionType.Flip_Flop)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Scales a point by the global ZoomFactor on both axes; with a factor of 2, (10, 20)
        /// becomes (20, 40).
        /// </summary>
        public Point GetZoomFromActual(Point p)
        {
            Point[] pt = { p };
            Matrix objMatrix = new Matrix();
            objMatrix.Scale(CommonConstants.ZoomFactor, CommonConstants.ZoomFactor, MatrixOrder.Append);

            objMatrix.TransformPoints(pt);
            return pt[0];
        }

        /// <summary>
        /// Scales both corners separately and takes width and height from the scaled corners, so
        /// the rectangle's edges match the zoomed corner positions. With factor 2, a rectangle at
        /// (10, 10) of size 30x20 becomes (20, 20) of size 60x40.
        /// </summary>
        public void GetActualRectForZoomLevel(ref Rectangle objRect)
        {
            //get top left point and set it
            Point pt1 = new Point(objRect.X, objRect.Y);
            pt1 = GetZoomFromActual(pt1);

            //get bottom right point
            Point pt2 = new Point(objRect.Right, objRect.Bottom);
            pt2 = GetZoomFromActual(pt2);

            int width = pt2.X - pt1.X;
            int height = pt2.Y - pt1.Y;

            //now set the rectangle points
            objRect.X = pt1.X;
            objRect.Y = pt1.Y;
            objRect.Width = width;
            objRect.Height = height;
        }

        /// <summary>
        /// An operand counts as present only when both its text and its byte count match, so the
        /// same address used as 2-byte and 4-byte operands gives two entries.
        /// </summary>
        public bool IsOperandExists(ArrayList objList, CommonConstants.LadderOperandInfo objNewOperandInfo)
        {
            CommonConstants.LadderOperandInfo objOperandInfo;
            for (int index = 0; index < objList.Count; index++)
            {
                objOperandInfo = (CommonConstants.LadderOperandInfo)objList[index];
                if (objOperandInfo.strOperandText == objNewOperandInfo.strOperandText && objOperandInfo.intBytes == objNewOperandInfo.intBytes)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same rule for instruction entries: name and byte count must both match.
        /// </summary>
        public bool IsInstructionPresent(ArrayList objList, CommonConstants.LadderInstructionListInfo objInstructionListInfo)
        {
            CommonConstants.LadderInstructionListInfo objOperandInfo;
            for (int index = 0; index < objList.Count; index++)
            {
                objOperandInfo = (CommonConstants.LadderInstructionListInfo)objList[index];
                if (objOperandInfo.Instruction_Name == objInstructionListInfo.Instruction_Name && objOperandInfo.intBytes == objInstructionListInfo.intBytes)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule for address entries: operand text and byte count must both match.
        /// </summary>
        public bool IsOperandPresent(ArrayList objList, CommonConstants.LadderAddressListInfo objAddressListInfo)
        {
            CommonConstants.LadderAddressListInfo objOperandInfo;
            for (int index = 0; index < objList.Count; index++)
            {
                objOperandInfo = (CommonConstants.LadderAddressListInfo)objList[index];
                if (objOperandInfo.strOperandText == objAddressListInfo.strOperandText && objOperandInfo.intBytes == objAddressListInfo.intBytes)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Builds the display text of a monitored value. Counter, compare, math, function,
        /// float-conversion and log shapes format by DataType and DataSize; all other shapes format
        /// by instruction type. For the first group a DataType outside 0-4 leaves the result empty.
        /// </summary>
        public string FormatTagValueString(int DataType, int DataSize, double TagValue)
        {
            string str = "";
            int intDWord;
            switch (_shapeID)
            {
                case DrawingObjects.COUNTER_INSTRUCTION:   //Existing For Following Dword Instruction.
                case DrawingObjects.COMPARE_INSTRUCTION:
                case DrawingObjects.MATH:
                case DrawingObjects.FUNCTIONS:   //FUNCTION_INSTRUCTION
                case DrawingObjects.FLOAT_DATA_CONVERSION:
                case DrawingObjects.LOGANTILOG:
                    switch (DataType)
                    {
                        case 0: //Unsigned
                            if (DataSize == 0)
                                str = Convert.ToString((UInt16)(TagValue), 10);
                            else
                                str = Convert.ToString((UInt32)(TagValue), 10);

                            break;
                        case 1: //Signed
                            if (DataSize == 0)//short
                                str = Convert.ToString((Int16)TagValue, 10);
                            else//int
                                str = Convert.ToString((Int32)TagValue, 10);

                            break;
                        case 2:
                        case 3: //Hex
                            // Types 2 and 3 are shown as lowercase hexadecimal without prefix,
                            // e.g. 255 gives "ff".
                            str = Convert.ToString((UInt32)(TagValue), 16);

                            break;
                        case 4: //Float
                            if (InstType == InstructionType.EXPONENTIAL)
                            {
                                str = ((float)TagValue).ToString();
                            }
                            else
                            {
                                // Values below ten million in magnitude get at most four decimals
                                // with en-US formatting, e.g. 3.14159 gives "3.1416"; larger ones
                                // fall back to the float's default string.
                                if (TagValue < 10000000 && TagValue > -10000000)
                                    str = string.Format(TagValue.ToString("#0.####", System.Globalization.CultureInfo.CreateSpecificCulture("en-us")));
                                else
                                    str = ((float)TagValue).ToString();
                            }
                            // Adds ".0" when IsAddressContainsDecimalPoint reports none, so a
                            // whole value such as 2 shows as "2.0".
                            if (!CommonConstants.IsAddressContainsDecimalPoint(str))
                                str += ".0";
                            break;
                    }

                    break;

                default:
                    // Double-word moves and complements show the value truncated toward zero by
                    // the int cast, e.g. -7.9 gives "-7".
                    if (_InstType == InstructionType.MoveDWord || _InstType == InstructionType.DWord_Seconds_Complement)
                        str = ((int)TagValue).ToString();


                    else if (_InstType == InstructionType.ASCII_HEX || _InstType == InstructionType.HEX_ASCII || InstType == InstructionType.PACK || InstType == InstructionType.UNPACK || _InstType == InstructionType.Binary_Conversion
                        || _InstType == InstructionType.BCD_Conversion)
                    {
                          // For conversion instructions, DataType 2 gives uppercase hex via
                          // Convert.ToInt32, which rounds to nearest with ties to even (10.5
                          // becomes 10 and 11.5 becomes 12) and throws OverflowException beyond
                          // the int range; other types show a 16-bit signed value.
                          if (DataType == 2)
                        {
                            intDWord = Convert.ToInt32(TagValue);
                           
                                str = intDWord.ToString("X");
                           
                        }
                        else
                     
                            str = ((Int16)TagValue).ToString();
                        
                    }
                    else if(_InstType==InstructionType.Register_Set || _InstType == InstructionType.Register_Reset)
                    {
                        
                            // Register set and reset show uppercase hex whatever the DataType,
                            // e.g. 255 gives "FF".
                            intDWord = Convert.ToInt32(TagValue);
                           
                                str = intDWord.ToString("X");
                           
                        
                    }
                    else if (_InstType == InstructionType.UploadLoggeddata)
                        str = ((UInt16)TagValue).ToString();
                    else
                        str = ((Int16)TagValue).ToString();
                    break;



            }


            return str;
        }


        /// <summary>
        /// Cuts a tag name to CommonConstants.TagNameLen_Display characters for drawing; with a
        /// limit of 8, "TemperatureSensor" becomes "Temperat". Null gives an empty string, and
        /// shorter names come back unchanged.
        /// </summary>
        public string GetDisplayTagNameString(string strtagName)
        {
            int intLeftLen;
            string strDisplay = "";
            if (strtagName == null)
                return strDisplay;

            if (strtagName.Length > CommonConstants.TagNameLen_Display)
            {
                intLeftLen = strtagName.Length - CommonConstants.TagNameLen_Display;
                strDisplay = strtagName.Remove(CommonConstants.TagNameLen_Display, intLeftLen);
            }
            else
            {
                strDisplay = strtagName;
            }

            return strDisplay;
        }

        /// <summary>
        /// Like the other address checks, but the list holds TimerAddressListInfo items; any other
        /// element type makes the cast throw.
        /// </summary>
        public bool IsTagAddressExists_AddToList(ArrayList objArraylist, string strAddress)
        {
            for (int index = 0; index < objArraylist.Count; index++)
            {
                if (((CommonConstants.TimerAddressListInfo)objArraylist[index]).TagAddress.Equals(strAddress))
                {
                    return true;
                }
            }
            return false;
        }




        /// <summary>
        /// Checks an operand address against the XML range table for this shape, type and operand
        /// position. The address is upper-cased, split into a letter prefix and digits (only its
        /// first six characters count), and accepted when some row whose prefix matches has a range
        /// containing the number. Any failure returns false, and the file stream is closed on every
        /// return after it opens.
        /// </summary>
        public bool IsAddressValid(string strAddress, int OperandNumber)
        {
            string strAlpha = "";
            int intNumeric = 0;
            string strFilePath = "LdrAddress.xml";
            string strFilePathFL004 = "LdrAddress_FL004.xml";
            int intLen = 6;
            int ShapeID = (int)_shapeID;
            InstructionType instType = InstType;
            strFilePath = "LdrAddress.xml";
            strFilePathFL004 = "LdrAddress_FL004.xml";

            strAddress = strAddress.ToUpper();

            FileStream pFileStream = null;
            string strTableName = "";
            DataSet objDataSet = new DataSet();


            try
            {
                // The FL004 and FL055 product families use the FL004 table, except for a fixed set
                // of product IDs that use the general table; all other products use the general
                // table.
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (CommonConstants.ProductDataInfo.iProductID == 1311 || CommonConstants.ProductDataInfo.iProductID == 1872 || CommonConstants.ProductDataInfo.iProductID == 969
                        || CommonConstants.ProductDataInfo.iProductID == 990 || CommonConstants.ProductDataInfo.iProductID == 989
                        || CommonConstants.ProductDataInfo.iProductID == 992)
                        pFileStream = new FileStream(strFilePath, FileMode.Open);
                    else
                        pFileStream = new FileStream(strFilePathFL004, FileMode.Open);
                }

                else
                    pFileStream = new FileStream(strFilePath, FileMode.Open);

            }
            catch (Exception)
            {
                // An address file that cannot be opened makes every address invalid.
                return false;
            }


            objDataSet.ReadXml(pFileStream);
            // GetTableName returns an empty string for shape, type and operand combinations it
            // does not know; those are rejected at once.
            strTableName = GetTableName(ShapeID, instType, OperandNumber);

            if (strTableName.Length == 0)//not found
            {
                pFileStream.Close();
                return false;
            }

            DataTable objtbAddress = objDataSet.Tables[strTableName];
            int intCode = 0;


            // Collects leading characters up to the first digit as the prefix; "D100" gives "D",
            // and an address with no digits uses the whole string.
            for (int index = 0; index < strAddress.Length; index++)
            {
                if (strAddress[index] >= '0' && strAddress[index] <= '9')
                {
                    break;
                }
                strAlpha = strAlpha + strAddress[index];
            }
            int iAlpha = strAlpha.Length;


            string strNumbers = "";
            int len = 6;
            int dif = 0;
            // Everything past six characters is dropped before the digits are checked, so
            // "D1234567" is judged as "D12345".
            if (strAddress.Length > len)
            {
                dif = strAddress.Length - len;
                strAddress = strAddress.Remove(len, dif);
            }

            // Any non-digit after the prefix rejects the address, e.g. "D12A".
            for (int index = iAlpha; index < strAddress.Length; index++)
            {
                if (strAddress[index] >= '0' && strAddress[index] <= '9')
                    strNumbers = strNumbers + strAddress[index];
                else
                {
                    pFileStream.Close();
                    return false;
                }
            }

            bool IOExp = false;

            // I, J and K may have no digits at all; the number is then taken as 0, while every
            // other prefix needs at least one digit.
            if (strAlpha == "I" || strAlpha == "J" || strAlpha == "K")
            {
                IOExp = true;
            }
            if (IOExp)
            {
                if (strNumbers.Length == 0)
                    intNumeric = 0;
                else
                    intNumeric = Convert.ToInt32(strNumbers);
            }
            else
            {
                if (strNumbers.Length == 0)
                {
                    pFileStream.Close();
                    return false;
                }

                intNumeric = Convert.ToInt32(strNumbers);
            }


            int intFrom = 0, intTo = 0;
            // Column 1 of a row holds the prefix, column 4 the lowest number and column 5 the
            // highest; several rows may share a prefix and any match accepts.
            for (int index = 0; index < objtbAddress.Rows.Count; index++)
            {
                if (strAlpha == objtbAddress.Rows[index][1].ToString().Trim())
                {

                    string strTemp = objtbAddress.Rows[index][4].ToString().Trim();
                    intFrom = Convert.ToInt32(strTemp);


                    strTemp = objtbAddress.Rows[index][5].ToString().Trim();
                    // Some operand positions exclude the table's last address, making the upper
                    // bound exclusive; for example a row of 0 to 100 then accepts 0-99.
                    if (CheckIfLastAddressSupported(instType, OperandNumber))
                    {
                        intTo = Convert.ToInt32(strTemp);
                    }
                    else
                    {
                        intTo = Convert.ToInt32(strTemp) - 1;
                        // For I, J and K a bound that drops below 0 is raised back to 0, so
                        // address 0 remains valid.
                        if (intTo < 0)
                        {
                            if (strAlpha == "I" || strAlpha == "J" || strAlpha == "K")
                            {
                                intTo = 0;
                            }
                        }
                    }
                    if (intNumeric >= intFrom && intNumeric <= intTo)
                    {
                        pFileStream.Close();
                        return true;
                    }
                }
            }
            pFileStream.Close();
            return false;
        }

        /// <summary>
        /// Lists the operand positions whose range must stop one short of the table's upper bound:
        /// operands 1 and 2 of moving average, operand 2 of digital filter and multiplication, and
        /// operands 0 and 1 of the calendar instructions. All other cases use the full range.
        /// </summary>
        public bool CheckIfLastAddressSupported(InstructionType InstType, int OperandNumber)
        {
            bool bInclude = true;

            switch (InstType)
            {
                case InstructionType.MOV_AVG:
                    if (OperandNumber == 1 || OperandNumber == 2)
                    {
                        bInclude = false;
                    }
                    else
                        bInclude = true;
                    break;
                case InstructionType.DIGITAL_FILTER:
                    if (OperandNumber == 2)
                    {
                        bInclude = false;
                    }
                    else
                        bInclude = true;
                    break;
                case InstructionType.Set_Calendar:
                case InstructionType.Calendar_Operation:
                    if (OperandNumber == 0 || OperandNumber == 1)
                    {
                        bInclude = false;
                    }
                    else
                        bInclude = true;
                    break;
                case InstructionType.Multiplication:
                    if (OperandNumber == 2)
                        bInclude = false;
                    else
                        bInclude = true;

                    break;
                default:
                    bInclude = true;
                    break;
            }
            return bInclude;
        }



        /// <summary>
        /// Maps shape, instruction type and zero-based operand position to an XML table name.
        /// Combinations not listed return an empty string, which IsAddressValid treats as invalid;
        /// for example a counter shape with a type other than Counter or UpDownCounter.
        /// </summary>
        public string GetTableName(int ShapeID, InstructionType InstType, int OperandNumber)
        {
            string strTableName = "";
            switch ((DrawingObjects)ShapeID)
            {
                case DrawingObjects.BIT_INSTRUCTION:
                    switch (InstType)
                    {
                        case InstructionType.NO:
                        case InstructionType.NC:
                        case InstructionType.RisingEdge:
                        case InstructionType.FallingEdge:
                        case InstructionType.Inveter:
                        case InstructionType.PositivePulseContact:
                        case InstructionType.NegativePulseContact:
                            strTableName = "NO";
                            break;
                        case InstructionType.OUTPUT:
                        case InstructionType.ForcedCoil:
                        case InstructionType.InverterCoil:
                        case InstructionType.PositivePulseCoil:
                        case InstructionType.NegativePulseCoil:
                            strTableName = "Output";
                            break;

                        default:
                            strTableName = "NO";
                            break;
                    }
                    break;
                case DrawingObjects.COUNTER_INSTRUCTION:
                    switch (InstType)
                    {
                        case InstructionType.Counter:
                            // For a counter, operand 0 is validated as a data source and any later
                            // operand against the counter table.
                            if (OperandNumber == 0)
                                strTableName = "DT_SOURCE";
                            else
                                strTableName = "CNT_CTR";

                            break;
                        case InstructionType.UpDownCounter:
                            strTableName = "CNT_CTR";
                            break;
                    }
                    break;
                case DrawingObjects.TIMER_INSTRUCTION:
                    // Timers follow the same rule: operand 0 is a source and any later operand
                    // uses the timer table.
                    if (OperandNumber == 0)
                        strTableName = "DT_SOURCE";
                    else
                        strTableName = "TMR";
                    break;
                case DrawingObjects.DATA_TRANSFER:
                    switch (InstType)
                    {
                        case InstructionType.MoveWord:
                        case InstructionType.MoveDWord:
                        case InstructionType.InvTransfer:
                            if (OperandNumber == 0)
                                strTableName = "DT_RETENTIVE_SOURCE";
                            else
                                strTableName = "DT_RETENTIVE_DEST";
                            break;
                        case InstructionType.TableInitialize:
                            if (OperandNumber == 0)
                                strTableName = "DT_RETENTIVE_SOURCE";
                            else
                                strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                            break;
                        case InstructionType.TableTransfer://Func cat 3
                        case InstructionType.TableInvTransfer://Func cat 3
                            if (OperandNumber == 0)
                                strTableName = "DATACONVERSION_RETENTIVE_SOURCE";
                            else
                                strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                            break;
                        case InstructionType.DataExchabge:
                            strTableName = "DT_RETENTIVE_DEST";
                            break;
                    }
                    break;
                case DrawingObjects.MULTIPLEXER:  //Func cat 2
                    switch (InstType)
                    {
                        case InstructionType.Multiplexer:
                            if (OperandNumber == 0)
                                strTableName = "DATACONVERSION_RETENTIVE_SOURCE";
                            else if (OperandNumber == 1)
                                strTableName = "DT_RETENTIVE_SOURCE";
                            else
                                strTableName = "DT_RETENTIVE_DEST";
                            break;
                        case InstructionType.DeMultiplexer:
                            if (OperandNumber == 0)
                                strTableName = "DT_RETENTIVE_SOURCE";
                            else if (OperandNumber == 1)
                                strTableName = "DT_RETENTIVE_SOURCE";
                            else
                                strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                            break;
                    }
                    break;
                case DrawingObjects.MATH:   //External Func cat 1
                    switch (InstType)
                    {
                        case InstructionType.Addition:
                        case InstructionType.Subtraction:
                            // Operand 2 is the result of these math instructions; operands 0 and 1
                            // are sources.
                            if (OperandNumber == 2)
                                strTableName = "DT_RETENTIVE_DEST";
                            else
                                strTableName = "DT_RETENTIVE_SOURCE";
                            break;
                        case InstructionType.AddC: //Internal
                        case InstructionType.SubC:
                        case InstructionType.AND:
                        case InstructionType.OR:
                        case InstructionType.EXOR:
                            if (OperandNumber == 2)
                                strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                            else
                                strTableName = "DT_RETENTIVE_SOURCE";
                            break;
                        case InstructionType.Division://external
                            if (OperandNumber == 2)
                                strTableName = "DT_RETENTIVE_DEST";
                            else
                                strTableName = "DT_RETENTIVE_SOURCE";
                            break;
                        case InstructionType.Division_DoubleWord :
                            if (OperandNumber == 2)
                                strTableName = "DATACONVERSION_RETENTIVE_DESTN";
                            else
                                strTableName = "DATACONVERSION_RETENTIVE_SOURCE";
                            break;
                        case InstructionType.Multiplication://external Func16
                            if (OperandNumber == 2)
                                strTableName = "MUL_RETENTIVE_SOURCE";
                            else
                                strTableName = "DT_RETENTIVE_SOURCE";
                            break;

                    }
                    break;
                case DrawingObjects.COMPARE_INSTRUCTION:  //Internal Module
                    strTableName = "DT_RETENTIVE_SOURCE";
                    break;
                case DrawingObjects.PROGRAMCONTROL_INSTRUCTION: //Internal Module
                    // Step-sequence instructions use their own source table; every other
                    // program-control type uses the general source table.
                    if (InstType == InstructionType.StepSequenceInitialize || InstType == InstructionType.StepSequenceInput || InstType == InstructionType.StepSequenceOutput)
                        strTableName = "SEQUENCE_SOURCE";
                    else
                        strTableName = "DT_SOURCE";
                    break;
                case DrawingObjects.SHIFT_MBITS: //eXternal Module
                    if (OperandNumber == 1)
                        strTableName = "DT_RETENTIVE_DEST";
                    else
                        strTableName = "DT_RETENTIVE_SOURCE";
                    break;
                case DrawingObjects.SHIFT_BIT: //eXternal Module
                    strTableName = "DT_RETENTIVE_DEST";
                    break;
                case DrawingObjects.SHIFT_REG:
                    strTableName = "Output";
                    break;
                case DrawingObjects.FLIP_FLOP_INSTRUCTION://External File
                    strTableName = "FLIPFLOP_SOURCE";
                    break;
                case DrawingObjects.DATA_CONVERSION://External File
                    switch (InstType)
                    {
                        case InstructionType.HEX_ASCII:
                        case InstructionType.ASCII_HEX:
                        case InstructionType.ASCII_Conversion:
                        case InstructionType.PACK:
                        case InstructionType.UNPACK:
                            if (OperandNumber == 0)
                                strTableName = "DT_SOURCE";
                            else
                                strTableName = "DATACONVERSION_DESTN";
                            break;
                        case InstructionType.ABSValue:
                        case InstructionType.Seconds_Complement:
                        case InstructionType.Seven_Seg_Decode:
                        case InstructionType.Binary_Conversion:
                        case InstructionType.BCD_Conversion:
                            if (OperandNumber == 0)
                                strTableName = "DT_SOURCE";
                            else
                                strTableName = "DT_DEST";
                            break;
                        case InstructionType.DWord_Seconds_Complement:
                            if (OperandNumber == 0)
                                strTableName = "DATACONVERSION_SOURCE";
                            else
                                strTableName = "DATACONVERSION_DESTN";
                            break;
                    }
                    break;
                case DrawingObjects.DATA_PROCESSING:
                    switch (InstType)
                    {
                        case InstructionType.Device_Set:
                        case InstructionType.Device_Reset:
                            strTableName = "Output";
                            break;
                        case InstructionType.Register_Set:
                        case InstructionType.Register_Reset:
                            strTableName = "DT_DEST"; 
                            break;
                        case InstructionType.Set_Carry:
                        case InstructionType.Reset_Carry:
                        case InstructionType.Encode:
                        case InstructionType.Set_Calendar:
                            if (OperandNumber == 0)
                                strTableName = "DATACONVERSION_SOURCE";
                            else
                                strTableName = "DT_DEST";
                            break;
                        case InstructionType.Decode:
                        case InstructionType.Bit_Count:
                            if (OperandNumber == 0)
                                strTableName = "DT_SOURCE";
                            else
                                strTableName = "DATACONVERSION_DESTN";
                            break;
                        case InstructionType.Calendar_Operation:
                            if (OperandNumber == 0)
                                strTableName = "DATACONVERSION_SOURCE";
                            else
                                strTableName = "DATACONVERSION_DESTN";
                            break;
                    }


                    break;
                case DrawingObjects.FUNCTIONS:
                    // Function instructions choose by operand position first and then by type;
                    // only positions 0 to 2 are mapped, so a higher position yields an empty name.
                    if (OperandNumber == 0)
                    {
                        switch (InstType)
                        {
                            case InstructionType.DIRECT_IO:
                                strTableName = "FUNCTIONS";
                                break;
                            case InstructionType.EXP_DATA_TRANSFER:
                            case InstructionType.SP_MOD_DATA_READ:
                                strTableName = "RETENTIVE";
                                break;
                            case InstructionType.DIGITAL_FILTER:
                                strTableName = "DT_SOURCE";
                                break;
                            case InstructionType.MAX_VAL:
                            case InstructionType.MIN_VAL:
                            case InstructionType.AVG_VAL:
                                strTableName = "DATACONVERSION_SOURCE";
                                break;
                            default:
                                strTableName = "DT_SOURCE";
                                break;
                        }
                    }
                    else if (OperandNumber == 1)
                    {
                        switch (InstType)
                        {
                            case InstructionType.MOV_AVG:
                                strTableName = "FUN_SOURCE";
                                break;
                            case InstructionType.DIGITAL_FILTER:
                                strTableName = "DATACONVERSION_SOURCE";
                                break;
                            case InstructionType.MAX_VAL:
                            case InstructionType.MIN_VAL:
                            case InstructionType.AVG_VAL:
                                strTableName = "DT_DEST";
                                break;
                            default:
                                strTableName = "DT_SOURCE";
                                break;
                        }
                    }
                    else if (OperandNumber == 2)
                    {
                        switch (InstType)
                        {

                            case InstructionType.SP_MOD_DATA_WRITE:
                                strTableName = "RETENTIVE";
                                break;
                            case InstructionType.MOV_AVG:
                                strTableName = "MUL_SOURCE";
                                break;
                            case InstructionType.DIGITAL_FILTER:
                                strTableName = "DATACONVERSION_DESTN";
                                break;

                            default:
                                strTableName = "DT_DEST";
                                break;
                        }
                    }


                    break;

            }
            return strTableName;
        }

        /// <summary>
        /// Marks this instruction as the current step when the monitored value is positive and
        /// equal to m_StepAddress, and publishes that value globally. A value of 0 or less, or a
        /// different value, clears the mark; e.g. m_StepAddress 5 with value 5.0 shows the step,
        /// 5.5 does not, since the long is compared with the double.
        /// </summary>
        public void RefreshStepValue(string strTagAddress, double NewTagValue)
        {
            if (NewTagValue > 0)
            {
                if (m_StepAddress == NewTagValue)
                {
                    m_bShowStep = true;
                    CommonConstants.g_CurrentStepAddress = (long)NewTagValue;
                }
                else
                {
                    m_bShowStep = false;
                }
            }
            else
            {
                m_bShowStep = false;
            }
        }

        /// <summary>
        /// Linear search; an empty list returns false.
        /// </summary>
        public bool IsTagIDPresentInList(List<int> lstConvertAppTagId, int TagID)
        {
            for (int index = 0; index < lstConvertAppTagId.Count; index++)
            {
                if (lstConvertAppTagId[index] == TagID)
                    return true;
            }

            return false;
        }

        public void Conversion_LogMessage(string strName, String strPrevTagName, string strNewTagName, int rung, int line)
        {
            String strLogMessage = "Logic block " + "'" + strName + "'" + " Instruction " + InstType.ToString() + " ( Rung:" + rung.ToString() + ", line:" + line.ToString() + " ) tag ";
            strLogMessage = strLogMessage + "'" + strPrevTagName + "'";
            strLogMessage = strLogMessage + " is replaced by " + strNewTagName;
            CommonConstants.ConversionLog(strLogMessage);
        }
        /// <summary>
        /// WholeWordOnly means the whole source must equal the search text, not just contain it:
        /// "Motor1" matches "motor" only without that flag, and then only when case-insensitive.
        /// Case-insensitive matching uses the current culture. Without WholeWordOnly an empty
        /// search text matches any source, because IndexOf returns 0.
        /// </summary>
        public bool Find(string strSource, string strFind, uint flags)
        {
            if ((flags & (uint)FindReplaceFlags.WholeWordOnly) != 0)
            {
                if ((flags & (uint)FindReplaceFlags.CaseSensitive) != 0)
                {
                    return strSource.Equals(strFind);
                }
                else
                {
                    return strSource.Equals(strFind, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            else
            {
                if ((flags & (uint)FindReplaceFlags.CaseSensitive) != 0)
                {
                    int index = strSource.IndexOf(strFind);
                    if (index >= 0) return true; else return false;
                }
                else
                {
                    int index = strSource.IndexOf(strFind, StringComparison.CurrentCultureIgnoreCase);
                    if (index >= 0) return true; else return false;
                }

            }
        }

    }
}
