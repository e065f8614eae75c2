/*
 * Saves and loads one ladder block to and from a binary FileStream. WriteLadderScreenInfo and
 * ReadLadderScreenInfo walk the same field order, so every byte written has a matching read. The
 * block holds a header string, the raw screen header, the block name, the comment font, the block
 * info, a 60-byte settings area, an optional hardware-channel section, per-rung records, and
 * finally the instruction list handled by WriteLadderInstructions and ReadLadderInstructions.
 * Geometry is stored in grid cells rather than pixels, and reading first sizes the cells from the
 * primary screen, so a block saved at one resolution is rebuilt at the current one. The string,
 * font, word and dword helpers at the end define the encoding that all sections share.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Windows.Forms;


namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        #region Methods

        /// <summary>
        /// Maps a drawing-object kind to the instruction category number that is written to file
        /// instead of the shape ID. Reading at Version 2 or later turns it back through
        /// GetShapeID_FromInstructionID, so each kind added here needs a matching reverse entry for
        /// the shape to load again.
        /// </summary>
        public int GetInstructionID_FromShapeID(DrawingObjects objDrawingObject)
        {
            // Stays 0 for any kind with no case below, such as GROUP, so such a shape is saved
            // with instruction ID 0.
            int iInstructionID = 0;

            switch (objDrawingObject)
            {
                case DrawingObjects.BIT_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.BACBIT;
                    break;

                case DrawingObjects.COUNTER_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.COUNTER;
                    break;

                case DrawingObjects.TIMER_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.TIMERS;
                    break;

                case DrawingObjects.DATA_TRANSFER:
                    iInstructionID = (int)CommonConstants.InstructionCategory.DATATRANS;
                    break;

                case DrawingObjects.MULTIPLEXER:
                    iInstructionID = (int)CommonConstants.InstructionCategory.MULTPLEXR;
                    break;

                case DrawingObjects.MATH:
                    iInstructionID = (int)CommonConstants.InstructionCategory.MATHMTIC;
                    break;

                case DrawingObjects.SHIFT_BIT:
                    iInstructionID = (int)CommonConstants.InstructionCategory.SFTBIT;
                    break;

                case DrawingObjects.SHIFT_MBITS:
                    iInstructionID = (int)CommonConstants.InstructionCategory.SFTMBIT;
                    break;

                case DrawingObjects.SHIFT_REG:
                    iInstructionID = (int)CommonConstants.InstructionCategory.SFTREG;
                    break;

                case DrawingObjects.COMPARE_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.CMPINST;
                    break;

                case DrawingObjects.PROGRAMCONTROL_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.PRGCTL;
                    break;

                case DrawingObjects.DATA_CONVERSION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.DATACNVSN;
                    break;

                case DrawingObjects.DATA_PROCESSING:
                    iInstructionID = (int)CommonConstants.InstructionCategory.DATAPRCS;
                    break;

                case DrawingObjects.FUNCTIONS:
                    iInstructionID = (int)CommonConstants.InstructionCategory.FUNCTIONS;
                    break;

                case DrawingObjects.FLIP_FLOP_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.FLIPFLOP;
                    break;

                case DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.UPLOADLOGGEDDATA;
                    break;

                case DrawingObjects.FLOAT_DATA_CONVERSION:
                    iInstructionID = (int)CommonConstants.InstructionCategory.FLOAT_DATACNVSN;
                    break;

                // LOGANTILOG is saved under the LOGICALCNVSN category, so the reverse mapping must
                // yield LOGANTILOG for that number or the reader's LOGANTILOG branch is never
                // reached.
                case DrawingObjects.LOGANTILOG:
                    iInstructionID = (int)CommonConstants.InstructionCategory.LOGICALCNVSN;
                    break;

                case DrawingObjects.BLOCK_COPY:
                    iInstructionID = (int)CommonConstants.InstructionCategory.BLOCK_COPY;
                    break;
            }

            return iInstructionID;
        }

        #region Write Ladder Screen Info
        /// <summary>
        /// Writes the block in the exact order ReadLadderScreenInfo reads it, so adding, moving or
        /// resizing any field here breaks loading unless the reader changes in step. pProductID is
        /// not used by this method.
        /// </summary>
        public void WriteLadderScreenInfo(FileStream pFileStream, Int16 pProductID, NodeManager objNodeManager, TagManager objTagManager)
        {
            // The header string is the signature the reader checks before anything else; if it
            // does not match, loading of this block stops.
            WriteStringToFile(pFileStream, CommonConstants.BlockStartHeader);

            byte[] readBuffer = new byte[Marshal.SizeOf(this._screenPrizm3)];
            // Serialized from the Prizm3ScreenStructure property, while the reader stores into the
            // _screenPrizm3 field; both sides rely on the same raw struct layout and size.
            readBuffer = CommonConstants.RawSerialize(this.Prizm3ScreenStructure);
            pFileStream.Write(readBuffer, 0, readBuffer.Length);

            // The block name and comment font go through the shared string and font helpers, in
            // the order the reader takes them.
            WriteStringToFile(pFileStream, this.BlockName);
            WriteFontInfo(pFileStream, this.m_fnt_CommentFont);

            // Block-level settings are packed into one fixed-layout struct so they go out as a
            // single raw copy.
            CommonConstants.LadderSaveBlockInfo _InstructionBlockInfo;

            _InstructionBlockInfo = new CommonConstants.LadderSaveBlockInfo();

            _InstructionBlockInfo.BlockType = this.m_i_BlockType;
            // The reader uses TotalRungs from this struct to know how many rung records follow.
            _InstructionBlockInfo.TotalRungs = this.objRungManager.TotalRungs;
            _InstructionBlockInfo.TotalColumns = this.objRungManager.TotalColumns;
            _InstructionBlockInfo.Commenttextcolor = this.m_i_Commenttextcolor;            
            _InstructionBlockInfo.CommentBackcolor = this.m_i_CommentBackcolor;
            _InstructionBlockInfo.Rung1Backcolor = this.m_i_Rung1Backcolor;
            _InstructionBlockInfo.Rung2Backcolor = this.m_i_Rung2Backcolor;

            readBuffer = new byte[Marshal.SizeOf(_InstructionBlockInfo)];
            readBuffer = CommonConstants.RawSerialize(_InstructionBlockInfo);
            pFileStream.Write(readBuffer, 0, readBuffer.Length);

            // A fixed 60-byte area follows. Byte 0 is IECBlockType, byte 1 the compile flag and
            // byte 2 the password length, and from byte 3 each password character takes two bytes,
            // LOBYTE then HIBYTE; unused bytes stay zero. A 4-character password fills bytes 3 to
            // 10.
            int iAlignmentBytes = 60;
            byte[] bAlignmentBytes = null;
            bAlignmentBytes = new byte[iAlignmentBytes];

            bAlignmentBytes[0] = (byte)IECBlockType;

            // The flag is stored inverted: 0 means the ladder is compiled and 1 means it is not.
            // The reader applies the same inversion.
            if (this.m_bCompileLadder)
                bAlignmentBytes[1] = 0;
            else
                bAlignmentBytes[1] = 1;

            int iCounter = 0;
            // The reader accepts at most (60 - 3) / 2 = 28 characters, the number that fits after
            // the three leading bytes.
            byte bNumChars = (byte)this.m_strPassword.Length;
            bAlignmentBytes[2] = bNumChars;
            iCounter = 3;
            for (int i1 = 0; i1 < bNumChars; i1++)
            {
                bAlignmentBytes[iCounter++] = CommonConstants.LOBYTE(this.m_strPassword[i1]);
                bAlignmentBytes[iCounter++] = CommonConstants.HIBYTE(this.m_strPassword[i1]);
            }
            pFileStream.Write(bAlignmentBytes, 0, iAlignmentBytes);

            byte bCompile;
            CommonConstants.HWChannel_ConfigInfo _HWChannelInfo;

            // Only HW pulse accumulator blocks carry this section, so the reader must test the
            // same block type before consuming these bytes.
            if (this.m_i_BlockType == (int) LadderBlockType.HWPULSE_ACCUMULATOR)
            {
                bCompile = 0;

                // Group number and channel count each go out as two bytes through WriteWord, so
                // both must fit in 16 bits to read back unchanged.
                WriteWord(pFileStream, this.m_GrpNumber);
                WriteWord(pFileStream, this.m_ListChannelInfo.Count);                

                // Each channel takes three bytes: the channel number, then the rising-edge flag
                // and the falling-edge flag, each 1 for true and 0 for false.
                for (int index = 0; index < this.m_ListChannelInfo.Count; index++)
                {
                    _HWChannelInfo = (CommonConstants.HWChannel_ConfigInfo) this.m_ListChannelInfo[index];
                    pFileStream.WriteByte(_HWChannelInfo.btChannelNumber);

                    bCompile = (byte) ((_HWChannelInfo.bRisingEdge) ? 1 : 0);
                    pFileStream.WriteByte(bCompile);

                    bCompile = (byte)((_HWChannelInfo.bFallingEdge) ? 1 : 0);
                    pFileStream.WriteByte(bCompile);
                }
            }


            CommonConstants.LadderSaveRungInfo _RungInfo;

            _RungInfo = new CommonConstants.LadderSaveRungInfo();

            // Writes one record per rung, each followed by its comment string. ListRungInfo must
            // hold at least TotalRungs entries.
            for (int i = 0; i < this.objRungManager.TotalRungs; i++)
            {                
                _RungInfo.ShowCommentArea = ((RungInfo)objRungManager.ListRungInfo[i]).m_b_ShowCommentArea;
                // The comment area height is saved in whole cells, not pixels. A height of 80 with
                // CellHeight 40 becomes 2, and any remainder below one cell is dropped by the
                // integer division.
                _RungInfo.HeightCommentArea = ((RungInfo)objRungManager.ListRungInfo[i]).m_rect_CommentArea.Height / this.objRungManager.CellHeight;
                _RungInfo.NoRungCells = ((RungInfo)objRungManager.ListRungInfo[i]).m_int_NoRungCells;

                byte[] readBuffer1 = new byte[Marshal.SizeOf(_RungInfo)];
                readBuffer1 = CommonConstants.RawSerialize(_RungInfo);
                pFileStream.Write(readBuffer1, 0, readBuffer1.Length);

                WriteStringToFile(pFileStream, ((RungInfo)objRungManager.ListRungInfo[i]).m_str_RungComment);

            }

            // Instructions come last, after all rung records, which is where the reader calls
            // ReadLadderInstructions.
            WriteLadderInstructions(pFileStream, objNodeManager, objTagManager);
            
        }

        #endregion

        #region Read Ladder Screen Info
        /// <summary>
        /// Rebuilds the block from the stream in the order WriteLadderScreenInfo wrote it. It
        /// returns false, after telling the user, when the signature check or the instruction read
        /// fails. Rung records and hardware channels are appended to the existing lists, and
        /// RefreshDrawingRect runs only after everything has been read. Version is passed on to the
        /// instruction readers; pProductID is not used.
        /// </summary>
        public Boolean ReadLadderScreenInfo(int Version, FileStream pFileStream, int iScreenCount, Int16 pProductID, NodeManager objNodeManager, TagManager objTagManager)
        {
            String strTemp = "";
            String strTemp1 = "";
            int iReturn = 0;
            string str1 = "";

            // Cell size is chosen from the primary display before anything is read, because rung
            // comment heights and instruction positions are turned from cell counts back into
            // pixels with these values.
            int cellWidth = 40;
            int cellHeight = 40;

            int sreenBoundsWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int sreenBoundsHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // Displays no wider than SCREENWIDTH800 get 30 by 40 cells; all others start at 40 by
            // 50.
            if (sreenBoundsWidth <= CommonConstants.SCREENWIDTH800)
            {
                cellWidth = 30;
                cellHeight = 40;
            }
            else
            {
                cellWidth = 40;
                cellHeight = 50;
            }

            // Above SCREENWIDTH1024 the cells scale with the screen: a 1920 by 1080 display gives
            // 1920 / 25 = 76 and 1080 / 15 = 72.
            if (sreenBoundsWidth > CommonConstants.SCREENWIDTH1024)
            {
                cellWidth = sreenBoundsWidth / 25;
                cellHeight = sreenBoundsHeight / 15;
            }

            objRungManager.CellWidth = cellWidth;
            objRungManager.CellHeight = cellHeight;
            // Margins are one cell wide and one cell high. The close button is a square a third of
            // a cell high, so 72 / 3 = 24 in the example above.
            objRungManager.LeftMargin = cellWidth;
            objRungManager.TopMargin = cellHeight;

            objRungManager.HeightCloseButton = cellHeight / 3;
            objRungManager.WidthCloseButton = objRungManager.HeightCloseButton;

            
            // Checked before any other field is read. iScreenCount + 1 puts a one-based block
            // number in the message.
            strTemp1 = ReadStringFromFile(pFileStream);
            if (strTemp1 != CommonConstants.BlockStartHeader)
            {
                MesgBox objMesgBox = new MesgBox();
                strTemp = string.Format(objMesgBox.MesgBoxResourceManager.GetString("strBlockstartSignatureNotfound"), iScreenCount + 1);
                MessageBox.Show(strTemp, objMesgBox.MesgBoxResourceManager.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Screen.Prizm3ScreenHeader _objScreen;
            
            _objScreen = new Screen.Prizm3ScreenHeader();
            // The screen header is read as a raw block of Marshal.SizeOf bytes, so its struct
            // layout must match the one that was written.
            byte[] readBuffer = new byte[Marshal.SizeOf(_objScreen)];
            pFileStream.Read(readBuffer, 0, readBuffer.Length);
            _objScreen = (Screen.Prizm3ScreenHeader)CommonConstants.RawDeserialize(readBuffer, _objScreen.GetType());

           
            // When importing a block for a product that passes any of the three product checks,
            // the saved background colour index is replaced with 1.
            if (CommonConstants.bImportBlock)
            {           
                if (CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID))
                _objScreen._ScreenBgColorIndex = 1;
            }

            this._screenPrizm3= _objScreen;
            // The block name and comment font follow the screen header and are read with the
            // helpers that wrote them.
            m_str_BlockName = ReadStringFromFile(pFileStream);
            ReadFontInfo(pFileStream, ref this.m_fnt_CommentFont);

            CommonConstants.LadderSaveBlockInfo _InstructionBlockInfo;

            _InstructionBlockInfo = new CommonConstants.LadderSaveBlockInfo();

            readBuffer = new byte[Marshal.SizeOf(_InstructionBlockInfo)];
            pFileStream.Read(readBuffer, 0, readBuffer.Length);
            // Block info comes next, mirroring the write order.
            _InstructionBlockInfo = (CommonConstants.LadderSaveBlockInfo)CommonConstants.RawDeserialize(readBuffer, _InstructionBlockInfo.GetType());

            this.m_i_BlockType = _InstructionBlockInfo.BlockType;
            objRungManager.TotalRungs = _InstructionBlockInfo.TotalRungs;
            objRungManager.TotalColumns = _InstructionBlockInfo.TotalColumns;
            // A column count below 14 is raised to 14, so the grid never loads narrower than that.
            if (objRungManager.TotalColumns < 14)
                objRungManager.TotalColumns = 14;
            this.m_i_Commenttextcolor = _InstructionBlockInfo.Commenttextcolor;
            this.m_i_CommentBackcolor = _InstructionBlockInfo.CommentBackcolor;
            this.m_i_Rung1Backcolor = _InstructionBlockInfo.Rung1Backcolor;
            this.m_i_Rung2Backcolor = _InstructionBlockInfo.Rung2Backcolor;

            // This is the same 60-byte settings area the writer fills, read in one piece and then
            // picked apart byte by byte.
            int iAlignmentBytes = 60;
            byte[] bAlignmentBytes = null;
            bAlignmentBytes = new byte[iAlignmentBytes];
            pFileStream.Read(bAlignmentBytes, 0, iAlignmentBytes);

            IECBlockType = bAlignmentBytes[0];

            // This is the inverse of the writer, so 0 means compiled. Importing then forces the
            // flag to true whatever byte was saved.
            if (bAlignmentBytes[1] == 0)
                m_bCompileLadder = true;
            else
                m_bCompileLadder = false;

            if (CommonConstants.bImportBlock)
            {
                m_bCompileLadder = true;
            }


            int iNumChars = 0;
            this.m_strPassword = "";
            int iCounter = 0;
            // Caps the saved length at (60 - 3) / 2 = 28, so the loop never indexes past byte 58
            // even if byte 2 holds a larger count.
            iNumChars = Math.Min((int)bAlignmentBytes[2], (iAlignmentBytes - 3) / 2);

            iCounter = 3;
            for (int i = 0; i < iNumChars; i++)
            {
                // Each character is rebuilt by MAKEWORD from two bytes, with the first passed as
                // the low argument, mirroring the LOBYTE then HIBYTE order of the write.
                this.m_strPassword += (char)CommonConstants.MAKEWORD(bAlignmentBytes[iCounter], bAlignmentBytes[iCounter + 1]);
                iCounter += 2;
            }
            
            // This section is read only for HW pulse accumulator blocks, exactly as on write;
            // other block types have no bytes here.
            if (this.m_i_BlockType == (int) LadderBlockType.HWPULSE_ACCUMULATOR)
            {
                int size = 0;                
                byte bActive = 0;
                byte bFallingEdge = 0;
                CommonConstants.HWChannel_ConfigInfo _ChannelConfig;

                this.m_GrpNumber = ReadWord(pFileStream);

                size = ReadWord(pFileStream);

                for (int index = 0; index < size; index++)
                {
                    _ChannelConfig = new CommonConstants.HWChannel_ConfigInfo();
                    _ChannelConfig.btChannelNumber = (byte)pFileStream.ReadByte();

                    bActive = (byte)pFileStream.ReadByte();
                    bFallingEdge = (byte)pFileStream.ReadByte();                    

                    // Only a byte of exactly 1 counts as true; any other value reads as false.
                    _ChannelConfig.bRisingEdge = (bActive == 1) ? true : false;
                    _ChannelConfig.bFallingEdge = (bFallingEdge == 1) ? true : false;

                    // Channels are appended to m_ListChannelInfo without clearing it first.
                    this.m_ListChannelInfo.Add(_ChannelConfig);
                }
            }

            CommonConstants.LadderSaveRungInfo _RungInfo;
            _RungInfo = new CommonConstants.LadderSaveRungInfo();

            // Loops over the rung count read from the file, which was also assigned to TotalRungs
            // above.
            for (int i = 0; i < _InstructionBlockInfo.TotalRungs; i++)
            {              
                byte[] readBuffer1 = new byte[Marshal.SizeOf(_RungInfo)];
                // Serializing the default struct only provides a buffer of the right size; Read
                // then overwrites its contents.
                readBuffer1 = CommonConstants.RawSerialize(_RungInfo);
                pFileStream.Read(readBuffer1, 0, readBuffer1.Length);

                _RungInfo = (CommonConstants.LadderSaveRungInfo)CommonConstants.RawDeserialize(readBuffer1, _RungInfo.GetType());
                RungInfo objRungInfo = new RungInfo();

                objRungInfo.m_b_ShowCommentArea = _RungInfo.ShowCommentArea;
                objRungInfo.m_int_NoRungCells = _RungInfo.NoRungCells;
                // The cell count saved by the writer is scaled by the current CellHeight: 2 cells
                // at 50 pixels gives a 100-pixel comment area.
                objRungInfo.m_rect_CommentArea.Height = _RungInfo.HeightCommentArea * this.objRungManager.CellHeight;
                objRungInfo.m_str_RungComment = ReadStringFromFile(pFileStream);

                objRungManager.ListRungInfo.Add(objRungInfo);

            }
            // Instructions follow the rung records, and a failure there aborts the load before the
            // drawing rectangles are refreshed.
            if (ReadLadderInstructions(Version, pFileStream, m_str_BlockName, objNodeManager, objTagManager) == false)
                return false;
            this.objRungManager.RefreshDrawingRect();

            return true;

        }
        #endregion

        #region Write Ladder Instructions

        /// <summary>
        /// Writes the instruction list. A four-byte shape count comes first; then, for each shape,
        /// come a header string, its instruction category, the raw EV3Shape struct, its grid
        /// position as four dwords, and finally the instruction's own data from WriteInstruction.
        /// Every entry in _screenShapes is cast to both Shape and LadderInstruction, so the list
        /// must hold only ladder instructions.
        /// </summary>
        public void WriteLadderInstructions(FileStream pFileStream, NodeManager objNodeManager, TagManager objTagManager)
        {

            int iShapeID = 0;

            Byte[] barr = null;

            int iStartRow = 0, iStartCol = 0, iRowSpan = 0, iColSpan = 0;

            barr = new byte[4];
            // The count goes first so the reader knows how many entries to loop over.
            CommonConstants.BREAKINT(barr, this._screenShapes.Count);
            pFileStream.Write(barr, 0, 4);

            Shape.EV3Shape _objShape;
            _objShape = new Shape.EV3Shape();
            byte[] readBuffer = new byte[Marshal.SizeOf(_objShape)];

            for (int index = 0; index < this._screenShapes.Count; index++)
            {
                WriteStringToFile(pFileStream, CommonConstants.InstructionStartHeader);

                // The category number is written, not the DrawingObjects value; this is the layout
                // ReadLadderInstructions expects for Version 2 and later.
                iShapeID = GetInstructionID_FromShapeID(((Shape)this._screenShapes[index])._shapeID);
                barr = new byte[4];
                CommonConstants.BREAKINT(barr, iShapeID);
                pFileStream.Write(barr, 0, 4);

                _objShape = ((Shape)this._screenShapes[index]).ev3ScreenObject;

                // The pixel corners are narrowed to short to fit the struct. The reader replaces
                // them with corners rebuilt from the grid values written below.
                _objShape._TopLeftX = (short)((Shape)this._screenShapes[index]).ShapeTL.X;
                _objShape._TopLeftY = (short)((Shape)this._screenShapes[index]).ShapeTL.Y;
                _objShape._BottomRightX = (short)((Shape)this._screenShapes[index]).ShapeBR.X;
                _objShape._BottomRightY = (short)((Shape)this._screenShapes[index]).ShapeBR.Y;

                readBuffer = CommonConstants.RawSerialize(_objShape);
                pFileStream.Write(readBuffer, 0, readBuffer.Length);

                // A grouped shape only triggers a message. Its entry is still written in full,
                // with instruction ID 0 from the mapping.
                if (((Shape)this._screenShapes[index])._shapeID == DrawingObjects.GROUP)
                {
                    MesgBox objMesgBox = new MesgBox();
                    MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strGroupObject"));
                }
                                

                // Position is stored in cells by integer division, so an off-grid point snaps
                // down. A vertical line with top 125 and CellHeight 50 is saved as row 2; the
                // reader turns that into 100 and then adds half a cell, which gives 125 again.
                iStartRow = ((Shape)this._screenShapes[index]).ShapeTL.Y / this.objRungManager.CellHeight;
                iStartCol = ((Shape)this._screenShapes[index]).ShapeTL.X / this.objRungManager.CellWidth;

                // Spans come from the shape rectangle's width and height and are also truncated to
                // whole cells.
                iColSpan = ((Shape)this._screenShapes[index]).Rectangle().Width / this.objRungManager.CellWidth;
                iRowSpan = ((Shape)this._screenShapes[index]).Rectangle().Height / this.objRungManager.CellHeight;

                // The order is row, column, column span, row span, and the reader takes them in
                // that same order.
                WriteDWord(pFileStream, iStartRow);
                WriteDWord(pFileStream, iStartCol);
                WriteDWord(pFileStream, iColSpan);
                WriteDWord(pFileStream, iRowSpan);

                ((LadderInstruction)this._screenShapes[index]).WriteInstruction(pFileStream, objNodeManager, objTagManager);
            }

            readBuffer = null;
        }
        #endregion

        #region Read Ladder Instructions
        /// <summary>
        /// Reads iNoOfShapes entries. For each shape ID it creates the matching instruction class,
        /// adds it to _screenShapes and lets it read its own data from the stream. It returns
        /// false, after a message, on a missing instruction header or an unknown shape ID, and the
        /// shapes read so far stay in the list.
        /// </summary>
        public Boolean ReadLadderInstructions(int Version, FileStream pFileStream, String blockName, NodeManager objNodeManager, TagManager objTagManager)
        {
            int iStartRow = 0, iStartCol = 0, iRowSpan = 0, iColSpan = 0;

            System.Drawing.Point ptDrawingTL = new System.Drawing.Point();
            System.Drawing.Point ptDrawingBR = new System.Drawing.Point();
            String strTemp = "";
            String strTemp1 = "";
            int iNoOfShapes = 0;
            int iShapeID = 0;

            int iYTL = 0;
            int iYBR = 0;
            int iRectH = 0;
            int iDepth = 0;
	        Byte[] barr = null;

            barr = new byte[4];
            // The first four bytes are the shape count written by WriteLadderInstructions.
            pFileStream.Read(barr, 0, 4);
            iNoOfShapes = CommonConstants.MAKEINT(barr);

            Shape.EV3Shape _objShape;
            _objShape = new Shape.EV3Shape();
            byte[] readBuffer = new byte[Marshal.SizeOf(_objShape)];

            for (int i = 0; i < iNoOfShapes; i++)
            {
                // Remembered so that the code after the branches can tell whether this entry's
                // shape is still in the list after the import filters.
                int iShapeCountBefore = this._screenShapes.Count;
                strTemp1 = ReadStringFromFile(pFileStream);
                // Every entry must begin with the instruction header. The message gives the
                // one-based entry number and the block name.
                if (strTemp1 != CommonConstants.InstructionStartHeader)
                {
                    MesgBox objMesgBox = new MesgBox();
                    strTemp = string.Format(objMesgBox.MesgBoxResourceManager.GetString("strInstructionSignatureNotfound"), i + 1, blockName);
                    MessageBox.Show(strTemp, objMesgBox.MesgBoxResourceManager.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                barr = new byte[4];
                pFileStream.Read(barr, 0, 4);
                // Version 1 files hold the DrawingObjects value directly. From Version 2 the value
                // is an instruction category that must be mapped back to a shape ID.
                if (Version == 1)
                {
                    iShapeID = CommonConstants.MAKEINT(barr);
                }
                else if (Version >= 2)
                {
                    int iInstructionID = 0;
                    iInstructionID = CommonConstants.MAKEINT(barr);
                    iShapeID = (int)GetShapeID_FromInstructionID(iInstructionID);
                }

                // The saved EV3Shape is read in full to keep the stream position right, but its
                // four corner fields are replaced from the grid values below.
                pFileStream.Read(readBuffer, 0, readBuffer.Length);
                _objShape = (Shape.EV3Shape)CommonConstants.RawDeserialize(readBuffer, _objShape.GetType());

                iStartRow = ReadDWord(pFileStream);
                iStartCol = ReadDWord(pFileStream);
                iColSpan = ReadDWord(pFileStream);
                iRowSpan = ReadDWord(pFileStream);

                // Corners are rebuilt from cells at the current cell size. Column 3, row 2 and
                // spans of 2 by 1 with 40 by 50 cells give a top-left of (120, 100) and a
                // bottom-right of (200, 150).
                _objShape._TopLeftX = (short)(this.objRungManager.CellWidth * iStartCol);
                _objShape._TopLeftY = (short)(this.objRungManager.CellHeight * iStartRow);

                _objShape._BottomRightX = (short)(_objShape._TopLeftX + (iColSpan * this.objRungManager.CellWidth));
                _objShape._BottomRightY = (short)(_objShape._TopLeftY + (iRowSpan * this.objRungManager.CellHeight));

                // The same vertical edges are computed as int so they can be tested against the
                // largest short value before the narrowed struct fields are used.
                iYTL = this.objRungManager.CellHeight * iStartRow;
                iYBR = iYTL + iRowSpan * this.objRungManager.CellHeight;

                
                // Past 32767 the short fields set above have wrapped, so the true int corners are
                // kept here and put back after the shape is built. With CellHeight 72, row 456
                // gives 32832 and takes this path.
                if ((iYTL > 32767) || (iYBR > 32767))
                {
                    ptDrawingTL.X = this.objRungManager.CellWidth * iStartCol;
                    ptDrawingTL.Y = this.objRungManager.CellHeight * iStartRow;

                    ptDrawingBR.X = ptDrawingTL.X + iColSpan * this.objRungManager.CellWidth;
                    ptDrawingBR.Y = ptDrawingTL.Y + iRowSpan * this.objRungManager.CellHeight;
                }

                // Each branch builds the instruction from the struct corners, attaches the struct
                // and adds the instruction to _screenShapes. Only then does it call
                // ReadInstruction, which consumes that instruction's own bytes from the stream.
                if (iShapeID == (int)DrawingObjects.BIT_INSTRUCTION)
                {
                    BitInstruction objBitControl;
                    objBitControl = new BitInstruction((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objBitControl.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objBitControl);
                    objBitControl.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);

                    // A vertical line is moved down half a cell and made one cell tall: with a top
                    // of 100 and CellHeight 50 it spans 125 to 175.
                    if (objBitControl.InstType == InstructionType.VLine)
                    {
                        iDepth = 0;
                        iYBR = 0;
                        iDepth = objBitControl.ShapeTL.Y + objRungManager.CellHeight / 2;
                        iYBR = iDepth + objRungManager.CellHeight;
                        objBitControl.SetTopLeft(objBitControl.ShapeTL.X, iDepth);
                        objBitControl.SetBottomRight(objBitControl.ShapeBR.X, iYBR);
                    }
                }

                else if (iShapeID == (int)DrawingObjects.COUNTER_INSTRUCTION)
                {
                    CounterInstruction objCounterInstruction;
                    objCounterInstruction = new CounterInstruction((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objCounterInstruction.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objCounterInstruction);
                    objCounterInstruction.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.TIMER_INSTRUCTION)
                {
                    TimerInstruction objTimerInstruction;
                    objTimerInstruction = new TimerInstruction((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objTimerInstruction.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objTimerInstruction);
                    objTimerInstruction.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.DATA_TRANSFER)
                {
                    DataTransfer objDataTransfer;
                    objDataTransfer = new DataTransfer((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objDataTransfer.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objDataTransfer);
                    objDataTransfer.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.BLOCK_COPY)
                {
                    BlockCopy objBlockCopy;
                    objBlockCopy = new BlockCopy((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objBlockCopy.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objBlockCopy);
                    objBlockCopy.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);

                    // On import a block copy is read in full, which keeps the stream aligned, and
                    // is then dropped from the list.
                    if (CommonConstants.bImportBlock)
                    {
                        this._screenShapes.Remove(objBlockCopy);
                    }
                }

                else if (iShapeID == (int)DrawingObjects.MULTIPLEXER)
                {
                    Multiplexer objMultiplexer;
                    objMultiplexer = new Multiplexer((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objMultiplexer.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objMultiplexer);
                    objMultiplexer.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.MATH)
                {
                    MathOperation objMathOperation;
                    objMathOperation = new MathOperation((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objMathOperation.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objMathOperation);
                    objMathOperation.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);

                    // On import an exponential math instruction is kept only for products that
                    // pass one of the listed checks. Otherwise it is read and then removed.
                    if (CommonConstants.bImportBlock)
                    {
                        if (objMathOperation.InstType == InstructionType.EXPONENTIAL)
                        {
                            if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductDataInfo.iProductID) ||
                                CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductDataInfo.iProductID) ||
                                CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductDataInfo.iProductID) ||
                                CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID) ||
                                CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductDataInfo.iProductID) ||
                                CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID)
                                )
                            { }
                            else
                            {
                                this._screenShapes.Remove(objMathOperation);
                            }
                        }
                    }
                }

                else if (iShapeID == (int)DrawingObjects.SHIFT_BIT)
                {
                    ShiftBit objShiftBit;
                    objShiftBit = new ShiftBit((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objShiftBit.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objShiftBit);
                    objShiftBit.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.SHIFT_MBITS)
                {
                    ShiftMBits objShiftMBits;
                    objShiftMBits = new ShiftMBits((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objShiftMBits.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objShiftMBits);
                    objShiftMBits.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.SHIFT_REG)
                {
                    ShiftRegister objShiftRegister;
                    objShiftRegister = new ShiftRegister((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objShiftRegister.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objShiftRegister);
                    objShiftRegister.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.COMPARE_INSTRUCTION)
                {
                    Compare objCompare;
                    objCompare = new Compare((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objCompare.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objCompare);
                    objCompare.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.DATA_CONVERSION)
                {
                    DataConversion objDataConversion;
                    objDataConversion = new DataConversion((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objDataConversion.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objDataConversion);
                    objDataConversion.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.DATA_PROCESSING)
                {
                    DataProcessing objDataProcessing;
                    objDataProcessing = new DataProcessing((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objDataProcessing.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objDataProcessing);
                    objDataProcessing.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.FUNCTIONS)
                {
                    Functions objFunctions;
                    objFunctions = new Functions((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objFunctions.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objFunctions);
                    objFunctions.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.PROGRAMCONTROL_INSTRUCTION)
                {
                    ProgramControl objProgramControl;
                    objProgramControl = new ProgramControl((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objProgramControl.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objProgramControl);
                    objProgramControl.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.FLIP_FLOP_INSTRUCTION)
                {
                    FlipFlopInstruction objFlipFlopInstruction;
                    objFlipFlopInstruction = new FlipFlopInstruction((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objFlipFlopInstruction.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objFlipFlopInstruction);
                    objFlipFlopInstruction.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION)
                {
                    DataLogUploadInstruction objDataLogInstruction;
                    objDataLogInstruction = new DataLogUploadInstruction((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objDataLogInstruction.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objDataLogInstruction);
                    objDataLogInstruction.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.FLOAT_DATA_CONVERSION)
                {
                    FloatDataConversion objFloatDataConversion;
                    objFloatDataConversion = new FloatDataConversion((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objFloatDataConversion.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objFloatDataConversion);
                    objFloatDataConversion.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else if (iShapeID == (int)DrawingObjects.LOGANTILOG)
                {
                    LogAntiLog objLogAntiLog;
                    objLogAntiLog = new LogAntiLog((int)_objShape._TopLeftX, (int)_objShape._TopLeftY, (int)_objShape._BottomRightX, (int)_objShape._BottomRightY);
                    objLogAntiLog.ev3ScreenObject = _objShape;
                    this._screenShapes.Add(objLogAntiLog);
                    objLogAntiLog.ReadInstruction(Version, pFileStream, objNodeManager, objTagManager);
                }

                else
                {
                    // An unknown shape ID ends the load with false. No branch has read that
                    // entry's data, so the entries after it could not be located in the stream.
                    MesgBox objMesgBox = new MesgBox();
                    MessageBox.Show(objMesgBox.MesgBoxResourceManager.GetString("strInvalidShapeId"));
                    return false;
                }


                // This restores the int corners saved above. It applies to the shape just added,
                // if it was kept in the list.
                if (((iYTL > 32767) || (iYBR > 32767)) && (this._screenShapes.Count > iShapeCountBefore))
                {
                    ((Shape)this._screenShapes[this._screenShapes.Count - 1]).SetTopLeft(ptDrawingTL.X, ptDrawingTL.Y);
                    ((Shape)this._screenShapes[this._screenShapes.Count - 1]).SetBottomRight(ptDrawingBR.X, ptDrawingBR.Y);

                    // A vertical line gets the half-cell shift again, because putting back the
                    // saved int corners replaced the shifted ones set in its branch.
                    Shape objScreenShape;
                    objScreenShape = (Shape)this._screenShapes[this._screenShapes.Count - 1];
                    if (((LadderInstruction)objScreenShape).InstType == InstructionType.VLine)
                    {
                        iDepth = 0;
                        iYBR = 0;
                        iDepth = objScreenShape.ShapeTL.Y + objRungManager.CellHeight / 2;
                        iYBR = iDepth + objRungManager.CellHeight;
                        objScreenShape.SetTopLeft(objScreenShape.ShapeTL.X, iDepth);
                        objScreenShape.SetBottomRight(objScreenShape.ShapeBR.X, iYBR);
                    }

                }

            }
            return true;
        }
        #endregion

        #region Write string to File
        /// <summary>
        /// Writes a two-byte character count, then each character as two bytes, LOBYTE then HIBYTE,
        /// all in one Write call; "AB" becomes six bytes. ReadStringFromFile reads the same layout
        /// back.
        /// </summary>
        public void WriteStringToFile(FileStream pFileStream, String objStr)
        {
            int pTotalChars = 0;
            int iCounter = 0;
            Byte[] barr = null;

            pTotalChars = objStr.Length;
            // Sized exactly for the count and the characters, so iCounter ends equal to the array
            // length.
            barr = new byte[2 + pTotalChars * 2];

            barr[iCounter++] = CommonConstants.LOBYTE(pTotalChars);
            barr[iCounter++] = CommonConstants.HIBYTE(pTotalChars);

            for (int i1 = 0; i1 < pTotalChars; i1++)
            {
                barr[iCounter++] = CommonConstants.LOBYTE(objStr[i1]);
                barr[iCounter++] = CommonConstants.HIBYTE(objStr[i1]);
            }

            pFileStream.Write(barr, 0, iCounter);
        }
        #endregion

        #region Read string from File
        /// <summary>
        /// Reads the two-byte count, then that many two-byte characters. An empty string is just
        /// the two count bytes.
        /// </summary>
        public String ReadStringFromFile(FileStream pFileStream)
        {
            int pTotalChars = 0;
            string str1 = "";
            byte[] barr = new byte[2];
            pFileStream.Read(barr, 0, 2);

            // MAKEWORD of the two count bytes gives the number of characters still to read.
            pTotalChars = CommonConstants.MAKEWORD(barr[0], barr[1]);
            for (int i1 = 0; i1 < pTotalChars; i1++)
            {
                pFileStream.Read(barr, 0, 2);
                str1 += (char)CommonConstants.MAKEWORD(barr[0], barr[1]);
            }

            return str1;
        }
        #endregion

        #region Write font info to file
        /// <summary>
        /// Writes the FontInfo struct produced by ConvertFontToLogFont, then the face name from the
        /// font's LOGFONT as a two-byte length followed by two bytes per character. ReadFontInfo
        /// reads the same parts back in the same order.
        /// </summary>
        public void WriteFontInfo(FileStream pFileStream, System.Drawing.Font objFont)
        {
            CommonConstants.LOGFONT lFont = new CommonConstants.LOGFONT();
            CommonConstants.FontInfo _explicitFontInfo;
            _explicitFontInfo = new CommonConstants.FontInfo();
            CommonConstants.ConvertFontToLogFont(objFont, lFont, ref _explicitFontInfo);

            Byte[] barr = new Byte[2];
            byte[] rawData = new byte[Marshal.SizeOf(_explicitFontInfo)];
            rawData = CommonConstants.RawSerialize(_explicitFontInfo);
            pFileStream.Write(rawData, 0, rawData.Length);

            // ToLogFont fills lFont so that lfFaceName holds the face name. Its Length, as filled,
            // is written as the count, so the reader loops exactly that many times.
            objFont.ToLogFont(lFont);
            CommonConstants.BREAKWORD(barr, (Int16)lFont.lfFaceName.Length);
            pFileStream.Write(barr, 0, 2);
            for (int i1 = 0; i1 < lFont.lfFaceName.Length; i1++)
            {
                CommonConstants.BREAKWORD(barr, (UInt16)lFont.lfFaceName[i1]);
                pFileStream.Write(barr, 0, 2);
            }
        }
        #endregion

        #region Read Font info from file
        /// <summary>
        /// Reads the FontInfo struct and the face name, then replaces objFont with a font built by
        /// ConvertLogFontToFont. The LOGFONT passed in is freshly created and nothing in it is read
        /// from the stream.
        /// </summary>
        public void ReadFontInfo(FileStream pFileStream, ref System.Drawing.Font objFont)
        {
            string strTemp1 = "";
            int pTotalChars = 0;
            CommonConstants.LOGFONT lFont = new CommonConstants.LOGFONT();
            CommonConstants.FontInfo _explicitFontInfo;
            _explicitFontInfo = new CommonConstants.FontInfo();

            byte[] barr = new byte[2];
            byte[] rawData = new byte[Marshal.SizeOf(_explicitFontInfo)];
            pFileStream.Read(rawData, 0, rawData.Length);
            _explicitFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(rawData, _explicitFontInfo.GetType());

            pFileStream.Read(barr, 0, 2);
            pTotalChars = CommonConstants.MAKEWORD(barr[0], barr[1]);
            // One extra slot holds the terminating 0 that is set after the loop.
            short[] strFaceName = new short[pTotalChars + 1];
            
            for (int i1 = 0; i1 < pTotalChars; i1++)
            {
                pFileStream.Read(barr, 0, 2);
                strFaceName[i1] = CommonConstants.MAKEWORD(barr[0], barr[1]);
            }
            strFaceName[pTotalChars] = 0;
            objFont = CommonConstants.ConvertLogFontToFont(lFont, ref _explicitFontInfo, strFaceName);

        }
        #endregion

        #region Write Word to File
        /// <summary>
        /// Stores the value as two bytes, LOBYTE first, so only values that fit in 16 bits
        /// round-trip through ReadWord.
        /// </summary>
        public void WriteWord(FileStream pFileStream, int intValue)
        {
            Byte[] barr = new byte[2];
            barr[0] = CommonConstants.LOBYTE(intValue);
            barr[1] = CommonConstants.HIBYTE(intValue);
            pFileStream.Write(barr, 0, barr.Length);
        }
        #endregion

        #region Read Word from File
        /// <summary>
        /// Reads two bytes and combines them with MAKEWORD; this is the counterpart of WriteWord.
        /// </summary>
        public int ReadWord(FileStream pFileStream)
        {
            Byte[] barr = new byte[2];
            pFileStream.Read(barr, 0, 2);
            return CommonConstants.MAKEWORD(barr);
        }
        #endregion

        #region Write DWord to File
        /// <summary>
        /// Writes four bytes produced by BREAKINT. ReadDWord reverses this with MAKEINT, so the two
        /// must stay paired.
        /// </summary>
        public void WriteDWord(FileStream pFileStream, int intValue)
        {
            Byte[] barr = new byte[4];
            CommonConstants.BREAKINT(barr, intValue);
            pFileStream.Write(barr, 0, barr.Length);
        }
        #endregion

        #region Read DWord from File
        /// <summary>
        /// This is the counterpart of WriteDWord, used for each instruction's grid row, column and
        /// spans.
        /// </summary>
        public int ReadDWord(FileStream pFileStream)
        {
            Byte[] barr = new byte[4];
            pFileStream.Read(barr, 0, 4);
            return CommonConstants.MAKEINT(barr);
        }
        #endregion
        #endregion

    }
}
