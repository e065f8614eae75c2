/*
 * Implements a ladder-diagram box instruction that draws as MPX or DPX, depending on its
 * instruction type, and carries three register operands A, B and C plus a table size n. Each
 * operand keeps an address string, a caption, a tag name, an address type, an index type, a
 * constant, a tag ID and a cached live value. Draw lays out all the texts and records hit
 * rectangles, and the click, zoom-rectangle, search and list methods later read those rectangles,
 * so they must follow a Draw at the current layout. WriteInstruction and ReadInstruction share one
 * field order, and the other overrides answer the editor's tag, address and operand queries by
 * visiting A, B and C in turn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Marked serializable so the instruction can go through .NET binary serialization with all of
    /// its fields, including the cached values and hit rectangles. Any field added here must be of
    /// a serializable type, or that serialization fails at run time.
    /// </summary>
    [Serializable]
    public class Multiplexer : LadderInstruction
    {
        /// <summary>
        /// Operand A's fields. The address string is what Draw shows, what the file stores and what
        /// RefreshTagValues matches against. The comment is the bracketed caption that the
        /// constructors choose from the instruction type. The tag name is shown in brackets beside
        /// an absolute address.
        /// </summary>
        private string _strAddressRegA = null;
        private string _strCommentRegA = null;
        private string _strTagNameRegA = null;
        /// <summary>
        /// The address type is compared with ADDRESS_TYPE_ABSOLUTE throughout the class. An
        /// absolute operand uses its address string and tag name. Any other type shows
        /// _intConstantA instead and is left out of the tag lists, and ADDRESS_TYPE_INDIRECT also
        /// blanks the value text in Draw.
        /// </summary>
        private int _intAddressTypeRegA = 0;
        private int _intConstantA = 0;
        /// <summary>
        /// Index type 0 shows the plain address. The I, J and K index types append "+I", "+J" or
        /// "+K" in Draw, so the default A with index type J reads "D00000+J". Any other value
        /// leaves the operand text empty.
        /// </summary>
        private int _intIndexTypeA = 0;
        /// <summary>
        /// A tag ID of -1 marks an operand with no linked tag. The first and upload constructors
        /// set -1, and ReadInstruction forces -1 for empty or default addresses.
        /// SetTagIDForOperandAddress and SetTagIDFromName_ForUndefinedTag link a tag later.
        /// </summary>
        private int _intTagIDRegA = 0;
        /// <summary>
        /// The last known live value of the register, shown by Draw. In offline and online-edit
        /// modes Draw pulls it from the data monitor. Online, RefreshTagValues sets it. It is
        /// neither copied by the copy constructor nor written to the file.
        /// </summary>
        private double _doubleTagValueRegA = 0;


        /// <summary>
        /// Operand B's fields, with the same meaning as A's. In both of the caption sets that the
        /// constructors choose from, B is the pointer.
        /// </summary>
        private string _strAddressRegB = null;
        private string _strCommentRegB = null;
        private string _strTagNameRegB = null;
        private int _intAddressTypeRegB = 0;
        private int _intConstantB = 0;
        private int _intIndexTypeB = 0;
        private int _intTagIDRegB = 0;
        private double _doubleTagValueRegB = 0;


        /// <summary>
        /// Operand C's fields, with the same meaning as A's. Draw centres C on the right side of
        /// the box rather than placing it on the left like A and B.
        /// </summary>
        private string _strAddressRegC = null;
        private string _strCommentRegC = null;
        private string _strTagNameRegC = null;
        private int _intAddressTypeRegC = 0;
        private int _intConstantC = 0;
        private int _intIndexTypeC = 0;
        private int _intTagIDRegC = 0;
        private double _doubleTagValueRegC = 0;

        /// <summary>
        /// The font size from the last Draw. It is reported with operand hits and with the shared
        /// operand info, so an in-place editor can match the size of the drawn text.
        /// </summary>
        private int _intOperandFontSize = 0;

        /// <summary>
        /// The table size n. Draw shows it as "( n=... )" under the instruction name, the file
        /// stores it as a word after operand C, and GetAllOperandInfoList copies it into every
        /// entry.
        /// </summary>
        private int _intTableSize = 0;

        /// <summary>
        /// The accessors below read and write the backing fields with no checks. Methods in this
        /// class use the accessors and the fields interchangeably, with the same effect.
        /// </summary>
        public string strAddressRegA
        {
            get
            {
                return _strAddressRegA;
            }
            set
            {
                _strAddressRegA = value;
            }
        }

        public string strCommentRegA
        {
            get
            {
                return _strCommentRegA;
            }
            set
            {
                _strCommentRegA = value;
            }
        }

        /// <summary>
        /// The tag name is kept apart from the address. Draw shows it only for absolute operands,
        /// and ReadInstruction can use it to recover a tag ID when the stored direct address yields
        /// none.
        /// </summary>
        public string strTagNameRegA
        {
            get
            {
                return _strTagNameRegA;
            }
            set
            {
                _strTagNameRegA = value;
            }
        }


        public int intAddressTypeRegA
        {
            get
            {
                return _intAddressTypeRegA;
            }
            set
            {
                _intAddressTypeRegA = value;
            }
        }

        public int intConstantA
        {
            get
            {
                return _intConstantA;
            }
            set
            {
                _intConstantA = value;
            }
        }

        public int intIndexTypeA
        {
            get
            {
                return _intIndexTypeA;
            }
            set
            {
                _intIndexTypeA = value;
            }
        }

        /// <summary>
        /// Setting the tag ID here changes neither the name nor the address.
        /// SetLAdderInstructionsTagNamesFromTagID resolves the name from the ID later, and only for
        /// positive IDs.
        /// </summary>
        public int intTagIDRegA
        {
            get
            {
                return _intTagIDRegA;
            }
            set
            {
                _intTagIDRegA = value;
            }
        }

        public string strAddressRegB
        {
            get
            {
                return _strAddressRegB;
            }
            set
            {
                _strAddressRegB = value;
            }
        }

        public string strCommentRegB
        {
            get
            {
                return _strCommentRegB;
            }
            set
            {
                _strCommentRegB = value;
            }
        }

        public string strTagNameRegB
        {
            get
            {
                return _strTagNameRegB;
            }
            set
            {
                _strTagNameRegB = value;
            }
        }

        public int intAddressTypeRegB
        {
            get
            {
                return _intAddressTypeRegB;
            }
            set
            {
                _intAddressTypeRegB = value;
            }
        }

        public int intConstantB
        {
            get
            {
                return _intConstantB;
            }
            set
            {
                _intConstantB = value;
            }
        }

        public int intIndexTypeB
        {
            get
            {
                return _intIndexTypeB;
            }
            set
            {
                _intIndexTypeB = value;
            }
        }

       

        public int intTagIDRegB
        {
            get
            {
                return _intTagIDRegB;
            }
            set
            {
                _intTagIDRegB = value;
            }
        }


        public string strAddressRegC
        {
            get
            {
                return _strAddressRegC;
            }
            set
            {
                _strAddressRegC = value;
            }
        }

        public string strCommentRegC
        {
            get
            {
                return _strCommentRegC;
            }
            set
            {
                _strCommentRegC = value;
            }
        }

        public string strTagNameRegC
        {
            get
            {
                return _strTagNameRegC;
            }
            set
            {
                _strTagNameRegC = value;
            }
        }

        public int intAddressTypeRegC
        {
            get
            {
                return _intAddressTypeRegC;
            }
            set
            {
                _intAddressTypeRegC = value;
            }
        }

        public int intConstantC
        {
            get
            {
                return _intConstantC;
            }
            set
            {
                _intConstantC = value;
            }
        }

        public int intIndexTypeC
        {
            get
            {
                return _intIndexTypeC;
            }
            set
            {
                _intIndexTypeC = value;
            }
        }

       

        public int intTagIDRegC
        {
            get
            {
                return _intTagIDRegC;
            }
            set
            {
                _intTagIDRegC = value;
            }
        }


        /// <summary>
        /// No range check is made, so Draw shows whatever value is stored, zero or negative
        /// included.
        /// </summary>
        public int   intTableSize
        {
            get
            {
                return _intTableSize;
            }
            set
            {
                _intTableSize = value;
            }
        }



        /// <summary>
        /// Hit rectangles in drawing coordinates, filled in by Draw. Before the first Draw they are
        /// empty at the origin, and Rectangle.Contains is false for an empty rectangle, so
        /// IsPtInOperandAddressArea finds nothing and the list methods return empty rectangles.
        /// </summary>
        System.Drawing.Rectangle _rectAddressOperand1 = new System.Drawing.Rectangle();
        /// <summary>
        /// Tag-name rectangles. When an operand is not absolute, Draw reduces its width and height
        /// to zero, so Contains can no longer match it and searches report a size of zero.
        /// </summary>
        System.Drawing.Rectangle _rectTagNameOperand1 = new System.Drawing.Rectangle();
        System.Drawing.Rectangle _rectAddressOperand2 = new System.Drawing.Rectangle();
        System.Drawing.Rectangle _rectTagNameOperand2 = new System.Drawing.Rectangle();
        System.Drawing.Rectangle _rectAddressOperand3 = new System.Drawing.Rectangle();
        System.Drawing.Rectangle _rectTagNameOperand3 = new System.Drawing.Rectangle();

        /// <summary>
        /// Starts with three consecutive D registers, no tag links (ID -1) and a table size of 1.
        /// The operand captions depend on whether the instruction is a multiplexer or a
        /// demultiplexer.
        /// </summary>
        public Multiplexer(int DrawMode, Point ptTL, Point ptBR, InstructionType Type)
            : base(DrawMode, Type)
        {
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            // The shape ID marks this object as a multiplexer drawing object for shared code. It
            // is the same for MPX and DPX, so the instruction type alone tells the two apart.
            _shapeID = DrawingObjects.MULTIPLEXER;

            _strAddressRegA = "D00000";
            _intAddressTypeRegA = 0;
            _intConstantA = 0;
            _intIndexTypeA = 0;
            // No tag is linked yet, so the ID starts at -1, the same marker that ReadInstruction
            // uses for an unlinked operand.
            _intTagIDRegA = -1;

            
            _strAddressRegB = "D00001";
            _intAddressTypeRegB = 0;
            _intConstantB = 0;
            _intIndexTypeB = 0;
            _intTagIDRegB = -1;

            _strAddressRegC = "D00002";
            _intAddressTypeRegC = 0;
            _intConstantC = 0;
            _intIndexTypeC = 0;
            _intTagIDRegC = -1;

            // The default table size of 1 is drawn as "( n=1 )" until it is edited or loaded.
            _intTableSize = 1;

            // A multiplexer captions A as the start and C as the destination. Every other type,
            // the demultiplexer included, captions A as the source and C as the start. B is the
            // pointer in both cases.
            if (Type == InstructionType.Multiplexer)
            {
                _strCommentRegA = "(Start)";
                _strCommentRegB ="(Pointer)";
                _strCommentRegC ="(Destination)";
            }
            else
            {
                _strCommentRegA = "(Source)";
                _strCommentRegB = "(Pointer)";
                _strCommentRegC = "(Start)";
            }

            

            
        }

        /// <summary>
        /// Copy constructor. The cached live values and hit rectangles are not copied, so they
        /// start at their defaults until the next Draw.
        /// </summary>
        public Multiplexer(int DrawMode, Multiplexer obj)
            : base(DrawMode, obj._InstType)
        {
            // Geometry and instruction type come from the source object, so the copy draws in the
            // same place until it is moved.
            ShapeTL = obj.ShapeTL;
            ShapeBR = obj.ShapeBR;
            _shapeID = obj._shapeID;

            // The operand fields are assigned one by one. The strings are shared references, which
            // C# string immutability makes harmless, and later edits to either object do not
            // affect the other.
            _strAddressRegA = obj._strAddressRegA;
            _strCommentRegA = obj._strCommentRegA;
            _intAddressTypeRegA = obj._intAddressTypeRegA;
            _intConstantA = obj._intConstantA;
            _intIndexTypeA = obj._intIndexTypeA;
            _intTagIDRegA = obj._intTagIDRegA;

            _strAddressRegB = obj._strAddressRegB;
            _strCommentRegB = obj._strCommentRegB;
            _intAddressTypeRegB = obj._intAddressTypeRegB;
            _intConstantB = obj._intConstantB;
            _intIndexTypeB = obj._intIndexTypeB;
            _intTagIDRegB = obj._intTagIDRegB;

            _strAddressRegC = obj._strAddressRegC;
            _strCommentRegC = obj._strCommentRegC;
            _intAddressTypeRegC = obj._intAddressTypeRegC;
            _intConstantC = obj._intConstantC;
            _intIndexTypeC = obj._intIndexTypeC;
            _intTagIDRegC = obj._intTagIDRegC;

            _intTableSize = obj._intTableSize;

            // Tag names are copied too, so the copy shows the same bracketed names before any tag
            // lookup runs on it.
            _strTagNameRegA = obj._strTagNameRegA;
            _strTagNameRegB = obj._strTagNameRegB;
            _strTagNameRegC = obj._strTagNameRegC;
        }

        /// <summary>
        /// This constructor sets only geometry and the shape ID. Addresses, comments and tag names
        /// stay null.
        /// </summary>
        public Multiplexer(int startX, int startY, int endX, int endY)
        {
            // Unlike the other constructors, this one passes no draw mode or type to the base
            // class, and it writes the backing geometry fields rather than the ShapeTL and ShapeBR
            // properties.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.MULTIPLEXER;
        }

        /// <summary>
        /// Builds the instruction from upload info. Constants are cast to int. Tag links are
        /// cleared and names set to empty, because the upload carries no tag information.
        /// </summary>
        public Multiplexer(int DrawMode, Point ptTL, Point ptBR, CommonConstants.LadderUploadInfo s_obj)
            : base(DrawMode, (InstructionType)s_obj.InstrType)
        {
            // The uploaded integer instruction type is cast to InstructionType for the base class,
            // and Draw later uses it to pick MPX or DPX.
            ShapeTL = ptTL;
            ShapeBR = ptBR;
            _shapeID = DrawingObjects.MULTIPLEXER;

            _strAddressRegA = s_obj.strOprand1;
            _intAddressTypeRegA = s_obj.AddressTypeOprand1;
            _intConstantA = (int)s_obj.Constant1;
            _intIndexTypeA = s_obj.IndexType1;
            _intTagIDRegA = -1;

            _strAddressRegB = s_obj.strOprand2;
            _intAddressTypeRegB = s_obj.AddressTypeOprand2;
            _intConstantB = (int)s_obj.Constant2;
            _intIndexTypeB = s_obj.IndexType2;
            _intTagIDRegB = -1;

            _strAddressRegC = s_obj.strOprand3;
            _intAddressTypeRegC = s_obj.AddressTypeOprand3;
            _intConstantC = (int)s_obj.Constant3;
            _intIndexTypeC = s_obj.IndexType3;
            _intTagIDRegC = -1;

            _intTableSize = s_obj.TableSize;

            // The caption choice compares the raw uploaded integer with the Multiplexer value,
            // which gives the same captions as the first constructor's rule.
            if (s_obj.InstrType == (int)InstructionType.Multiplexer)
            {
                _strCommentRegA = "(Start)";
                _strCommentRegB = "(Pointer)";
                _strCommentRegC = "(Destination)";
            }
            else
            {
                _strCommentRegA = "(Source)";
                _strCommentRegB = "(Pointer)";
                _strCommentRegC = "(Start)";
            }

            // The names are set to empty strings, not null, so Draw still builds bracketed
            // tag-name text for absolute operands A and B. A null name would leave that text
            // empty.
            _strTagNameRegA = "";
            _strTagNameRegB = "";
            _strTagNameRegC = "";
        }

        /// <summary>
        /// Draws the box, the MPX or DPX name, "( n=table size )", and the three operands: A on the
        /// upper left, B on the lower left, and C centred on the right. It also records the hit
        /// rectangles that the editing and search methods use later, so those methods depend on
        /// Draw having run at the current layout.
        /// </summary>
        public override void Draw(Graphics pGraphics)
        {
            // Working values for the layout. h holds a vertical text origin, and i and j hold
            // measured text heights that are reused from one text block to the next.
            int i_FontSize = 0;
            int h = 0;
            int i = 0;
            int j = 0;

            int cellwidth = 0;
            int cellheight = 0;
            int nExtraWidth = 0;

            // The box outline is inset nOffset, 6 units, from the left and right edges of the
            // shape. Short horizontal stubs fill that gap so the rung line meets the box.
            int nOffset = 6;

            string str1 = "";
            string str2 = "";

            string strText = "";

            Point pstart = new Point();
            Point pBlob1Start = new Point();
            Point pBlob1End = new Point();
            Point pBlob2Start = new Point();

            // The cell sizes come from the rung manager on every draw. The cell height places the
            // stubs half a cell below the top, and twice the cell width gives the width of the
            // value rows and of C's field.
            cellwidth = CommonConstants.objRungManager.CellWidth;
            cellheight = CommonConstants.objRungManager.CellHeight;

            SizeF textSize, sizeF;
            Rectangle myRec;
            StringFormat drawFormat;

            string strInstructionName = "";

            // pstart to pBlob1Start is the left stub, from the shape's left edge to 6 units in.
            // pBlob1End to pBlob2Start is the right stub, from 6 units inside the right edge to
            // the edge itself. For a top of 100 and a cell height of 40, both stubs lie at y 120.
            pstart.X = this.Rectangle().X;
            pstart.Y = this.Rectangle().Y + cellheight / 2;
            pBlob1Start.X = pstart.X + nOffset;
            pBlob1Start.Y = pstart.Y;

            pBlob1End.X = this.Rectangle().Right - nOffset;
            pBlob1End.Y = this.Rectangle().Y + cellheight / 2;
            pBlob2Start.X = pBlob1End.X + nOffset;
            pBlob2Start.Y = pBlob1End.Y;

            //draw IO debug info rectangle
            if (CommonConstants.g_debugMode > 0)
            {
                Pen BluePen1 = null;

                int oWidth = 8;
                int oHeight = 8;

                BluePen1 = new Pen(Color.Black, 1);



                Point mark = new Point();

                Brush aBrush1 = new SolidBrush(Color.Yellow);
                Brush aBrush2 = new SolidBrush(Color.Red);

                // The step fill starts 2 units inside the top-left corner and is 2 units smaller
                // in each direction. For a shape 120 wide it starts at X+2 and is 118 wide.
                int x1 = _shapeTL.X + 2;
                int y1 = _shapeTL.Y + 2;
                int width = (_shapeBR.X - _shapeTL.X) - 2;
                int height = (_shapeBR.Y - _shapeTL.Y) - 2;



                // The breakpoint marker is an 8 by 8 circle with its centre near the horizontal
                // middle and 8 units below the top edge. It is outlined in black and then filled
                // in red.
                mark.X = _shapeTL.X + width / 2 - oWidth / 2;
                mark.Y = _shapeTL.Y + 8 - oHeight / 2;

                if (m_bShowStep)
                {
                    pGraphics.FillRectangle(aBrush1, x1, y1, width, height);
                }

                if (m_bShowBreakPoint)
                {
                    pGraphics.DrawEllipse(BluePen1, mark.X, mark.Y, oWidth, oHeight);
                    pGraphics.FillEllipse(aBrush2, mark.X, mark.Y, oWidth, oHeight);
                }

                // These GDI+ objects are created on every draw and released here once the overlay
                // is done.
                aBrush1.Dispose();
                aBrush2.Dispose();
                BluePen1.Dispose();
            }

            // This first font size is always overwritten by the screen-width branch below.
            i_FontSize = (int)(pGraphics.PageScale * 10) - (int)(2 * pGraphics.PageScale);

            // Screens 800 pixels wide or narrower get a smaller font. For example, at PageScale
            // 1.0 the size is 7 instead of 8.
            int iScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (iScreenWidth <= 800)
            {
                i_FontSize = (int)(pGraphics.PageScale * 7);
                nExtraWidth = 35;
            }
            else
            {
                i_FontSize = (int)(pGraphics.PageScale * 8);
                nExtraWidth = 40;
            }

            // The font and the brushes are created for this draw only, and all of them are
            // disposed at the end of Draw.
            System.Drawing.Font objFont = new System.Drawing.Font("MS Sans Serif", (float)i_FontSize);
            SolidBrush objBlackBrush = new SolidBrush(Color.Black);
            SolidBrush objValueBrush = new SolidBrush(CommonConstants.ColorOperandVale);

            // Draw requires ActiveLadderMode to be one of the three modes handled below. Only
            // those cases create the pen that the box outline, the stubs and the final Dispose
            // use.
            Pen BluePen = null;

            switch (CommonConstants.ActiveLadderMode)
            {
                case LadderEditorMode.MODE_OFFLINE:
                case LadderEditorMode.MODE_ONLINE_EDIT:

                    // In offline and online-edit mode, values are pulled from the data monitor on
                    // every draw. In online mode they arrive instead through RefreshTagValues.
                    BluePen = new Pen(Color.Black, (float)1.0);

                    // Values are looked up by address string, so two operands with the same
                    // address show the same value. Constant operands still look up their stored
                    // address.
                    _doubleTagValueRegA = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegA);
                    _doubleTagValueRegB = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegB);
                    _doubleTagValueRegC = CommonConstants.GetTagValueFromDataMonitorData(_strAddressRegC);

                    break;

                case LadderEditorMode.MODE_ONLINE:

                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        // The function-block colour marks a live connection. Without communication
                        // the box is drawn in black as it is offline.
                        BluePen = new Pen(CommonConstants.ColorFunctionBlock, (float)1.0);
                    }
                    else
                    {
                        BluePen = new Pen(Color.Black, (float)1.0);
                    }

                    break;
            }


            // For a shape 120 by 80 the box outline is 108 by 76, inset 6 on each side and 2 at
            // the top and bottom.
            pGraphics.DrawRectangle(BluePen, this.Rectangle().X + nOffset, this.Rectangle().Y + 2, this.Rectangle().Width - nOffset * 2, this.Rectangle().Height - 4);


            pGraphics.DrawLine(BluePen, pstart, pBlob1Start);
            pGraphics.DrawLine(BluePen, pBlob1End, pBlob2Start);
            
            // Any other instruction type leaves the name empty, so only the table-size line
            // appears in the middle of the box.
            switch (InstType)
            {
                case InstructionType.Multiplexer:
                    strInstructionName = "MPX";
                    break;
                case InstructionType.DeMultiplexer:
                    strInstructionName = "DPX";
                    break;
            }


            sizeF = pGraphics.MeasureString(strInstructionName, objFont);

            // h puts the name's vertical centre at the middle of the box. The rectangle drawn into
            // starts 4 units lower and spans the whole shape width, with centred alignment.
            h = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizeF.Height) / 2;

            myRec = new Rectangle(_shapeTL.X + 2, h + 4, this.Rectangle().Width, System.Convert.ToInt32(sizeF.Height));

            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strInstructionName, objFont, objBlackBrush, myRec, drawFormat);

            // j keeps the name's height, so the table-size line sits right below the name, 2 units
            // further down.
            j = (int)sizeF.Height;

            // For a table size of 8 the text is "( n=8 )".
            strText = "( n=" + _intTableSize.ToString() +" )";
            sizeF = pGraphics.MeasureString(strText, objFont);

            h = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizeF.Height) / 2;

            myRec = new Rectangle(_shapeTL.X + 4, h + j + 2, this.Rectangle().Width, System.Convert.ToInt32(sizeF.Height));

            drawFormat.Dispose();
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            pGraphics.DrawString(strText, objFont, objBlackBrush, myRec, drawFormat);


            //First Address Field
            
            string strOprand1 = "";
            // An absolute operand shows its address plus any index suffix, and every other type
            // shows the constant in decimal. For example, a constant operand holding 25 shows
            // "25".
            if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {

                if (intIndexTypeA == 0)
                    strOprand1 = strAddressRegA;
                else if (intIndexTypeA == (int)CommonConstants.IndexAddressType.TYPE_I_ADDRESS)
                    strOprand1 = strAddressRegA + "+I";
                else if (intIndexTypeA == (int)CommonConstants.IndexAddressType.TYPE_J_ADDRESS)
                    strOprand1 = strAddressRegA + "+J";
                else if (intIndexTypeA == (int)CommonConstants.IndexAddressType.TYPE_K_ADDRESS)
                    strOprand1 = strAddressRegA + "+K";
            }
            else
            {
                strOprand1 = intConstantA.ToString();
            }

            sizeF = pGraphics.MeasureString(strOprand1, objFont);

            drawFormat.Dispose();
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;

            // i is A's text height. The text box starts half a height above h, so operand A ends
            // at the vertical middle of the box. Operand B's value row is later placed from these
            // same h and i.
            i = (int)sizeF.Height;
            h = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizeF.Height) / 2;

            // The layout box starts 1 unit inside the box outline and is half the shape width less
            // 5, with near alignment so the text starts at its left edge.
            myRec = new Rectangle(this.Rectangle().Left + 1 + nOffset, h - i / 2, this.Rectangle().Width / 2 - 5, System.Convert.ToInt32(sizeF.Height));


            pGraphics.DrawString(strOprand1, objFont, objBlackBrush, myRec, drawFormat);

            // Very short operand text still gets a clickable width. Anything under 30 is widened
            // to 35, so a one-digit constant stays easy to hit.
            if ((int)sizeF.Width < 30)
                sizeF.Width = 35;

            // The hit rectangle keeps the text position and height but takes the measured or
            // widened width, not the half-width layout box, so clicks to the right of short text
            // miss it.
            _rectAddressOperand1 = myRec;
            _rectAddressOperand1.X = myRec.X;
            _rectAddressOperand1.Width = (int)sizeF.Width;
            _intOperandFontSize = i_FontSize;

            // Publishes operand A's text, rectangle and font size to the shared operand info
            // object. The shared object is overwritten each time an instruction draws.
            CommonConstants.objLadderOperandInfo.InstType = InstType;
            CommonConstants.objLadderOperandInfo.intShapeID = (int)_shapeID;
            CommonConstants.objLadderOperandInfo.intObjectID = (int)ObjectID;

            CommonConstants.objLadderOperandInfo.intOperandNumber = 0;
            CommonConstants.objLadderOperandInfo.strOperandText = strOprand1;
            CommonConstants.objLadderOperandInfo.objOperandTextRect = _rectAddressOperand1;
            CommonConstants.objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;

            // A's tag-name box starts 4 units right of the address hit width, using the widened
            // width, and is a quarter of the shape width plus 6. With a 35-wide hit rectangle it
            // starts 39 units right of the box outline.
            myRec = new Rectangle(this.Rectangle().Left + nOffset + (int)sizeF.Width + 4, h - i / 2, this.Rectangle().Width / 4 + 6, System.Convert.ToInt32(sizeF.Height));


            //First Address Tag name Display
            string strTagName = "";
            // Tag names are shown only for absolute addresses. For other address types the tag
            // rectangle is collapsed to zero size, so clicks and searches cannot reach it.
            if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                // A null name leaves the text empty. The empty text is still measured and widened
                // to 40, so the hit rectangle exists even when no name is shown.
                if (_strTagNameRegA != null)
                {
                    strTagName = "( ";
                    strTagName += GetDisplayTagNameString(_strTagNameRegA);
                    strTagName += " )";
                }

                sizeF = pGraphics.MeasureString(strTagName, objFont);

                if ((int)sizeF.Width < (40))
                    sizeF.Width = (40);

                _rectTagNameOperand1 = myRec;

                // Moves the tag-name box left, by 5 on narrow screens and 3 otherwise, so it sits
                // closer to the address text.
                if (iScreenWidth <= 800)
                    _rectTagNameOperand1.X = myRec.X - 5;
                else
                    _rectTagNameOperand1.X = myRec.X - 3;

                // The final width is the measured width plus 6, so at the 40 minimum the tag-name
                // hit rectangle is 46 wide.
                _rectTagNameOperand1.Width = (int)sizeF.Width + 6;

                // drawFormat is still the near-aligned format made for A's address, so the name is
                // left-aligned in its box.
                pGraphics.DrawString(strTagName, objFont, objBlackBrush, _rectTagNameOperand1, drawFormat);
            }
            else
            {
                _rectTagNameOperand1.Width = 0;
                _rectTagNameOperand1.Height = 0;
            }

            str1 = "";

            

            // No value is shown for the default tag address. Online with no communication, "( ! )"
            // is shown instead of a value. Indirect operands show an empty value string.
            if (strAddressRegA != CommonConstants.strDefaultTagAddress)
            {
                // Online with communication the value is bracketed, for example "( 42 )" if
                // FormatTagValueString returns "42". Offline and online-edit modes show the text
                // without brackets.
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        str1 = "( ";
                        str1 += FormatTagValueString(0, 0, _doubleTagValueRegA);
                        str1 += " )";
                    }
                    else
                    {
                        str1 = "( ";
                        str1 += "!";
                        str1 += " )";
                    }
                }
                else
                {
                    str1 += FormatTagValueString(0, 0, _doubleTagValueRegA);
                }

                // The indirect check runs after the text is built, so it clears the value in every
                // mode, the "( ! )" marker included.
                if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_INDIRECT)
                    str1 = "";


                textSize = pGraphics.MeasureString(str1 , objFont);


                // The height here comes from the last measurement, which is the tag-name string in
                // the absolute case.
                myRec = new Rectangle(this.Rectangle().Left + nOffset, this.Rectangle().Top + 1, cellwidth* 2, System.Convert.ToInt32(sizeF.Height));

                // The shared format is switched to centre for the value, which is drawn across two
                // cells from the box's left edge at the top of the shape. The format is replaced
                // before operand B is drawn.
                drawFormat.Alignment = StringAlignment.Center;
                pGraphics.DrawString(str1, objFont, objValueBrush, myRec, drawFormat);

            }

            //Second Address Field

            string strOprand2 = "";
            // Operand B's text follows the same address, index-suffix and constant rule as A's.
            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (intIndexTypeB == 0)
                    strOprand2 = strAddressRegB;
                else if (intIndexTypeB == (int)CommonConstants.IndexAddressType.TYPE_I_ADDRESS)
                    strOprand2 = strAddressRegB + "+I";
                else if (intIndexTypeB == (int)CommonConstants.IndexAddressType.TYPE_J_ADDRESS)
                    strOprand2 = strAddressRegB + "+J";
                else if (intIndexTypeB == (int)CommonConstants.IndexAddressType.TYPE_K_ADDRESS)
                    strOprand2 = strAddressRegB + "+K";
            }
            else
            {
                strOprand2 = intConstantB.ToString();
            }

            sizeF = pGraphics.MeasureString(strOprand2, objFont);
            // B is anchored to the bottom of the shape. Its box starts one text height plus 2
            // above the bottom edge, so it does not depend on A's position.
            i = (int)sizeF.Height;

            drawFormat.Dispose();
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;
            myRec = new Rectangle(this.Rectangle().Left + 1 + nOffset, this.Rectangle().Bottom -i -2, this.Rectangle().Width / 2 - 5, System.Convert.ToInt32(sizeF.Height));
            pGraphics.DrawString(strOprand2, objFont, objBlackBrush, myRec, drawFormat);


            // B gets the same widening as A: a text narrower than 30 gets a 35-wide hit rectangle.
            if ((int)sizeF.Width < 30)
                sizeF.Width = 35;

            _rectAddressOperand2 = myRec;
            _rectAddressOperand2.X = myRec.X;
            _rectAddressOperand2.Width = (int)sizeF.Width;


            // B's tag-name box is placed from B's widened width exactly as A's is, but on B's
            // bottom row.
            myRec = new Rectangle(this.Rectangle().Left + nOffset + (int)sizeF.Width + 4, this.Rectangle().Bottom - i -2, this.Rectangle().Width / 4 + 6, System.Convert.ToInt32(sizeF.Height));

            //Second Address Tag name Display
             strTagName = "";
             if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
             {
                 if (_strTagNameRegB != null)
                 {
                     strTagName = "( ";
                     strTagName += GetDisplayTagNameString(_strTagNameRegB);
                     strTagName += " )";
                 }

                 sizeF = pGraphics.MeasureString(strTagName, objFont);

                 if ((int)sizeF.Width < (40))
                     sizeF.Width = (40);

                 _rectTagNameOperand2 = myRec;

                 if (iScreenWidth <= 800)
                     _rectTagNameOperand2.X = myRec.X - 5;
                 else
                     _rectTagNameOperand2.X = myRec.X - 3;

                 _rectTagNameOperand2.Width = (int)sizeF.Width + 6;

                 // drawFormat is the near-aligned format made for B's address, so B's name is
                 // left-aligned like A's.
                 pGraphics.DrawString(strTagName, objFont, objBlackBrush, _rectTagNameOperand2, drawFormat);
             }
             else
             {
                 _rectTagNameOperand2.Width = 0;
                 _rectTagNameOperand2.Height = 0;
             }

             str2 = "";
             // B's value follows A's rules: nothing for the default address, bracketed or "( ! )"
             // online, plain text otherwise, and empty when the operand is indirect.
             if (strAddressRegB != CommonConstants.strDefaultTagAddress)
             {
                 if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                 {
                     if (CommonConstants.bPlcCommunicationStatus == true)
                     {
                         str2 = "( ";
                         str2 += FormatTagValueString(0, 0, _doubleTagValueRegB);
                         str2 += " )";
                     }
                     else
                     {
                         str2 = "( ";
                         str2 += "!";
                         str2 += " )";
                     }
                 }
                 else
                 {
                     str2 += FormatTagValueString(0, 0, _doubleTagValueRegB);
                 }

                 if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_INDIRECT)
                     str2 = "";

                 textSize = pGraphics.MeasureString(str2, objFont);


                 // Operand B's value row is placed from h and i taken from operand A's
                 // measurement. Changing A's layout therefore moves B's value.
                 myRec = new Rectangle(this.Rectangle().Left + nOffset, h + i / 2, cellwidth * 2, System.Convert.ToInt32(sizeF.Height));

                 // The value is centred over two cells. Its height comes from the last
                 // measurement, which is B's tag-name text when B is absolute.
                 drawFormat.Alignment = StringAlignment.Center;
                 pGraphics.DrawString(str2, objFont, objValueBrush, myRec, drawFormat);

             }

            
            
            
            



            //Third Address Field
            string strOprand3 = "";
            // Operand C's text follows the same rule as A's and B's.
            if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (intIndexTypeC == 0)
                    strOprand3 = strAddressRegC;
                else if (intIndexTypeC == (int)CommonConstants.IndexAddressType.TYPE_I_ADDRESS)
                    strOprand3 = strAddressRegC + "+I";
                else if (intIndexTypeC == (int)CommonConstants.IndexAddressType.TYPE_J_ADDRESS)
                    strOprand3 = strAddressRegC + "+J";
                else if (intIndexTypeC == (int)CommonConstants.IndexAddressType.TYPE_K_ADDRESS)
                    strOprand3 = strAddressRegC + "+K";
            }
            else
            {
                strOprand3 = intConstantC.ToString();
            }

            // i now holds C's text height, which spaces the rows above and below C's address.
            sizeF = pGraphics.MeasureString(strOprand3, objFont);
            i = (int)sizeF.Height;

            drawFormat.Dispose();
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            // Operand C is centred in a field two cells wide that ends at the right edge of the
            // block. Its hit rectangle is recentred on the measured text, with a minimum width of
            // 40 when the text is narrower than 30.
            int nTagNameSize = cellwidth * 2;
            // h centres C's text vertically in the box. For a box 80 high at top 100 with text 14
            // high, h is 100 + 40 - 7 = 133.
            h = this.Rectangle().Top + this.Rectangle().Height / 2 - System.Convert.ToInt32(sizeF.Height) / 2;
            myRec = new Rectangle(this.Rectangle().Right - nTagNameSize, h, nTagNameSize, System.Convert.ToInt32(sizeF.Height));
            pGraphics.DrawString(strOprand3, objFont, objBlackBrush, myRec, drawFormat);


            // A text 20 wide gets a 40-wide hit rectangle, running from 20 left of the field's
            // centre to 20 right of it.
            if ((int)sizeF.Width < 30)
                sizeF.Width = 40;

            _rectAddressOperand3 = myRec;
            // centerPt is the horizontal middle of C's field. The tag-name rectangle below reuses
            // it, so C's name and address share a centre.
            int centerPt = myRec.X + myRec.Width / 2;
            _rectAddressOperand3.X = centerPt - (int)sizeF.Width / 2;
            _rectAddressOperand3.Width = (int)sizeF.Width;

            _intOperandFontSize = i_FontSize;

            //Third Address Tag name Display

            sizeF = pGraphics.MeasureString(_strTagNameRegC, objFont);

            // C's tag name is drawn one text height below the address, and its value one text
            // height above it, using the same centred field.
            myRec = new Rectangle(this.Rectangle().Right - nTagNameSize, h + i, nTagNameSize, System.Convert.ToInt32(sizeF.Height));
            
            
            // Unlike A and B, C's tag name is drawn without surrounding brackets.
            strTagName = "";
            if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (_strTagNameRegC != null)
                {
                    strTagName = GetDisplayTagNameString(_strTagNameRegC);
                }

                // The width is measured on the raw tag name, not the display string. The minimum
                // width is 40.
                sizeF = pGraphics.MeasureString(_strTagNameRegC, objFont);

                if ((int)sizeF.Width < (40))
                    sizeF.Width = (40);

                // The hit rectangle takes its top and height from the layout box one row below the
                // address, and is then recentred on centerPt with the widened width.
                _rectTagNameOperand3 = myRec;
                _rectTagNameOperand3.X = centerPt - (int)sizeF.Width / 2;
                _rectTagNameOperand3.Width = (int)sizeF.Width;

                // drawFormat is the centred format made for C's address, so the name is centred in
                // its rectangle.
                pGraphics.DrawString(strTagName, objFont, objBlackBrush, _rectTagNameOperand3, drawFormat);
            }
            else
            {
                _rectTagNameOperand3.Width = 0;
                _rectTagNameOperand3.Height = 0;
            }
            
            // str2 is reused for C's value, which follows the same default-address, mode and
            // indirect rules as A's and B's.
            str2 = "";
            if (strAddressRegC != CommonConstants.strDefaultTagAddress)
            {
                if (CommonConstants.ActiveLadderMode == LadderEditorMode.MODE_ONLINE)
                {
                    if (CommonConstants.bPlcCommunicationStatus == true)
                    {
                        str2 = "( ";
                        str2 += FormatTagValueString(0, 0, _doubleTagValueRegC);
                        str2 += " )";
                    }
                    else
                    {
                        str2 = "( ";
                        str2 += "!";
                        str2 += " )";
                    }
                }
                else
                {
                    str2 += FormatTagValueString(0, 0, _doubleTagValueRegC);
                }

                if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_INDIRECT)
                    str2 = "";

                // Here the value's own measured height sets the row height, while A's and B's
                // value rows take the height of an earlier measurement.
                sizeF = pGraphics.MeasureString(str2, objFont);

                myRec = new Rectangle(this.Rectangle().Right - nTagNameSize, h - i, nTagNameSize, System.Convert.ToInt32(sizeF.Height));

                pGraphics.DrawString(str2, objFont, objValueBrush, myRec, drawFormat);
            }

            // Everything created in this call is released here. The format disposed is the last
            // one made, and each earlier one was disposed when it was replaced.
            objFont.Dispose();
            objBlackBrush.Dispose();
            objValueBrush.Dispose();
            drawFormat.Dispose();
            BluePen.Dispose();
        }

        /// <summary>
        /// Writes the operands in the fixed layout that ReadInstruction expects. The tag names come
        /// last so that files of version 2 or later can append them after the older layout.
        /// </summary>
        public override void WriteInstruction(System.IO.FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // The base class's common properties go first, matching the ReadCommonProperties call
            // at the start of ReadInstruction.
            WriteCommonProperties(pFilestream);

            // Each operand starts with a direct address that WriteTagDirectAddressFromTagID
            // derives from the tag ID through the node and tag managers. ReadInstruction turns it
            // back into an ID with GetTagIDFromDirectAddress.
            WriteTagDirectAddressFromTagID(_intTagIDRegA, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegA);
            WriteStringToFile(pFilestream, _strCommentRegA);
            // The address type and index type use WriteWord and the constant uses WriteDWord.
            // ReadInstruction must read them with ReadWord, ReadWord and ReadDWord in the same
            // order.
            WriteWord(pFilestream, _intAddressTypeRegA);
            WriteWord(pFilestream, _intIndexTypeA);
            WriteDWord(pFilestream, _intConstantA);

            WriteTagDirectAddressFromTagID(_intTagIDRegB, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegB);
            WriteStringToFile(pFilestream, _strCommentRegB);
            WriteWord(pFilestream, _intAddressTypeRegB);
            WriteWord(pFilestream, _intIndexTypeB);
            WriteDWord(pFilestream, _intConstantB);

            WriteTagDirectAddressFromTagID(_intTagIDRegC, pFilestream, objNodeManager, objTagManager);
            WriteStringToFile(pFilestream, _strAddressRegC);
            WriteStringToFile(pFilestream, _strCommentRegC);
            WriteWord(pFilestream, _intAddressTypeRegC);
            WriteWord(pFilestream, _intIndexTypeC);
            WriteDWord(pFilestream, _intConstantC);

            WriteWord(pFilestream, _intTableSize);

            // Tag names are written after the table size, which keeps the layout before them the
            // same as in files older than version 2.
            WriteStringToFile(pFilestream, _strTagNameRegA);
            WriteStringToFile(pFilestream, _strTagNameRegB);
            WriteStringToFile(pFilestream, _strTagNameRegC);

        }

        /// <summary>
        /// Reads fields in exactly the order WriteInstruction writes them: for each operand A, B, C
        /// the tag direct address, address, comment, address type (word), index type (word) and
        /// constant (dword), then the table size (word). Reordering either method without the other
        /// shifts every later field.
        /// </summary>
        public override void ReadInstruction(int Version, System.IO.FileStream pFilestream, NodeManager objNodeManager, TagManager objTagManager)
        {
            // This must stay first, mirroring WriteCommonProperties. Every operand read below
            // depends on the stream position it leaves.
            ReadCommonProperties(pFilestream);

            // The ID is resolved from the stored direct address through the node and tag managers
            // before the operand's own address string is read.
            _intTagIDRegA = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegA = ReadStringFromFile(pFilestream);
            _strCommentRegA = ReadStringFromFile(pFilestream);
            _intAddressTypeRegA = ReadWord(pFilestream);
            _intIndexTypeA = ReadWord(pFilestream);
            _intConstantA = ReadDWord(pFilestream);

            _intTagIDRegB = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegB = ReadStringFromFile(pFilestream);
            _strCommentRegB = ReadStringFromFile(pFilestream);
            _intAddressTypeRegB = ReadWord(pFilestream);
            _intIndexTypeB = ReadWord(pFilestream);
            _intConstantB = ReadDWord(pFilestream);

            _intTagIDRegC = GetTagIDFromDirectAddress(pFilestream, objNodeManager, objTagManager);
            _strAddressRegC = ReadStringFromFile(pFilestream);
            _strCommentRegC = ReadStringFromFile(pFilestream);
            _intAddressTypeRegC = ReadWord(pFilestream);
            _intIndexTypeC = ReadWord(pFilestream);
            _intConstantC = ReadDWord(pFilestream);

            // The table size is read before the version check, so it is expected in files of every
            // version.
            _intTableSize = ReadWord(pFilestream);

            // Tag names are only present in files of version 2 or later. Older files leave the
            // names as they were before the read, and tag IDs come only from the direct address.
            if (Version >= 2)
            {
                _strTagNameRegA = ReadStringFromFile(pFilestream);
                _strTagNameRegB = ReadStringFromFile(pFilestream);
                _strTagNameRegC = ReadStringFromFile(pFilestream);

                // When the direct address gives no tag ID (negative), the ID is looked up by tag
                // name in the selected project. This runs only for version 2 or later, because
                // older files carry no names.
                if (_intTagIDRegA < 0) _intTagIDRegA = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegA);
                if (_intTagIDRegB < 0) _intTagIDRegB = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegB);
                if (_intTagIDRegC < 0) _intTagIDRegC = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, _strTagNameRegC);
            }
            // An empty address or the default tag address always unlinks the operand (ID -1), even
            // when a tag ID was found above. These checks run after the version block so they
            // override it.
            if (_strAddressRegA.Length == 0) _intTagIDRegA = -1;
            if (_strAddressRegB.Length == 0) _intTagIDRegB = -1;
            if (_strAddressRegC.Length == 0) _intTagIDRegC = -1;

            if (_strAddressRegA == CommonConstants.strDefaultTagAddress) _intTagIDRegA = -1;
            if (_strAddressRegB == CommonConstants.strDefaultTagAddress) _intTagIDRegB = -1;
            if (_strAddressRegC == CommonConstants.strDefaultTagAddress) _intTagIDRegC = -1;
        }

        /// <summary>
        /// Only operands A and B are offered as writable tags, and only when they are absolute. C
        /// is never included here. Duplicate addresses already in the list are skipped.
        /// </summary>
        public override void GetWritableTagAddressList(ref ArrayList objArrayList)
        {
            // A is filled into this first object. B gets a fresh object, so the entry already
            // added for A is not changed through the shared variable.
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();

            if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
                // Unlike the read list, these entries carry the cached live value, so a writer
                // starts from the value last shown.
                objLadderMonitorTagInfo.value = _doubleTagValueRegA;
                objLadderMonitorTagInfo.OperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                // Every operand is described as an integer tag address with data size 0, whichever
                // of MPX or DPX this is.
                objLadderMonitorTagInfo.DataType = (int)CommonConstants.TagType.TAG_TYPE_INT;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;

                // Duplicates are judged by address alone through IsTagAddressExists_WriteTagList,
                // so A and B at the same address give one entry.
                if (IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress) == false)
                    objArrayList.Add(objLadderMonitorTagInfo);
            }



            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegB;
                objLadderMonitorTagInfo.value = _doubleTagValueRegB;
                objLadderMonitorTagInfo.OperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderMonitorTagInfo.DataType = (int)CommonConstants.TagType.TAG_TYPE_INT;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;

                if (IsTagAddressExists_WriteTagList(objArrayList, objLadderMonitorTagInfo.TagAddress) == false)
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
        }

        /// <summary>
        /// Adds each absolute operand address once for reading, with a zero value. Addresses
        /// already in the list are not added again.
        /// </summary>
        public override void GetReadOperationTagAddressList(ref ArrayList objArrayList)
        {
            CommonConstants.LadderMonitorTagInfo objLadderMonitorTagInfo;

            // C is included here, so C's address is requested for monitoring even though
            // GetWritableTagAddressList leaves it out.
            if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegA;
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderMonitorTagInfo.DataType = (int)CommonConstants.TagType.TAG_TYPE_INT;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;

                // When two operands share an address, only the first one adds an entry. Its value
                // starts at 0 until a reading arrives through RefreshTagValues.
                if (IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress) == false)
                    objArrayList.Add(objLadderMonitorTagInfo);
            }

            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegB;
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderMonitorTagInfo.DataType = (int)CommonConstants.TagType.TAG_TYPE_INT;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;

                if (IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress) == false)
                    objArrayList.Add(objLadderMonitorTagInfo);
            }

            if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderMonitorTagInfo = new CommonConstants.LadderMonitorTagInfo();
                objLadderMonitorTagInfo.TagAddress = _strAddressRegC;
                objLadderMonitorTagInfo.value = 0;
                objLadderMonitorTagInfo.OperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderMonitorTagInfo.DataType = (int)CommonConstants.TagType.TAG_TYPE_INT;
                objLadderMonitorTagInfo.DataSize = 0;
                objLadderMonitorTagInfo.InstType = _InstType;

                if (IsTagAddressExists_ReadTagList(objArrayList, objLadderMonitorTagInfo.TagAddress) == false)
                    objArrayList.Add(objLadderMonitorTagInfo);
            }
        }

        /// <summary>
        /// Sets the cached value of every operand whose address equals the given one, so a register
        /// used twice gets both updated. The stored addresses must not be null.
        /// </summary>
        public override void RefreshTagValues(string strTagAddress, double NewTagValue)
        {
            string strAddress = "";

            // A null strTagAddress matches nothing, because string.Equals returns false for null.
            // The comparison is ordinal and case-sensitive, so "d00001" does not match "D00001".
            strAddress = _strAddressRegA;
            if (strAddress.Equals(strTagAddress) == true)
            {
                _doubleTagValueRegA = NewTagValue;
            }

            strAddress = _strAddressRegB;
            if (strAddress.Equals(strTagAddress) == true)
            {
                _doubleTagValueRegB = NewTagValue;
            }

            strAddress = _strAddressRegC;
            if (strAddress.Equals(strTagAddress) == true)
            {
                _doubleTagValueRegC = NewTagValue;
            }
        }

        /// <summary>
        /// Maps a point to the operand field it lies on. fieldType 0 means the address or constant
        /// text and 1 means the tag name. The operand number is 0 for A, 1 for B and 2 for C. The
        /// rectangles are only valid after Draw has run at least once.
        /// </summary>
        public override bool IsPtInOperandAddressArea(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            // nOperandType is set only by address-field hits. A tag-name hit leaves it at 0 unless
            // an address test earlier in the same call has already set it.
            bool bFlag = false;
            int fieldType = 0;
            int intOperandNo = 0;
            string strOperand = "";
            int nOperandType = 0;

            Rectangle objRect = new Rectangle();

            if (_rectAddressOperand1.Contains(pt))
            {
                // Constant operands report the constant as text, so the editor edits the number
                // rather than the address.
                fieldType = 0;
                intOperandNo = 0;
                nOperandType = _intAddressTypeRegA;
                objRect = _rectAddressOperand1;
                if (nOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    strOperand = _strAddressRegA;
                else
                    strOperand = _intConstantA.ToString();
                bFlag = true;
            }
            else if (_rectTagNameOperand1.Contains(pt))
            {
                intOperandNo = 0;
                fieldType = 1;
                objRect = _rectTagNameOperand1;
                // For tag-name hits the text returned is the stored name, which can be null or
                // empty after upload or loading.
                strOperand = _strTagNameRegA;
                bFlag = true;
            }
            else if (_rectAddressOperand2.Contains(pt))
            {
                fieldType = 0;
                intOperandNo = 1;
                nOperandType = _intAddressTypeRegB;
                objRect = _rectAddressOperand2;
                if (nOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    strOperand = _strAddressRegB;
                else
                    strOperand = _intConstantB.ToString();
                bFlag = true;
            }
            // This is a separate if, not an else-if. A point inside the second tag-name rectangle
            // replaces any earlier operand 1 or operand 2 match, and the chain restarts here for
            // operand 3.
            if (_rectTagNameOperand2.Contains(pt))
            {
                fieldType = 1;
                intOperandNo = 1;
                objRect = _rectTagNameOperand2;
                strOperand = _strTagNameRegB;
                bFlag = true;
            }
            else if (_rectAddressOperand3.Contains(pt))
            {
                fieldType = 0;
                intOperandNo = 2;
                nOperandType = _intAddressTypeRegC;
                objRect = _rectAddressOperand3;
                if (nOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    strOperand = _strAddressRegC;
                else
                    strOperand = _intConstantC.ToString();
                bFlag = true;
            }
            // This is also a separate if. A hit on the third tag-name rectangle overrides any
            // earlier match, because the last test that succeeds wins.
            if (_rectTagNameOperand3.Contains(pt))
            {
                fieldType = 1;
                intOperandNo = 2;
                objRect = _rectTagNameOperand3;
                strOperand = _strTagNameRegC;
                bFlag = true;
            }

            // The stored rectangles are in drawing coordinates. Both corners are converted with
            // GetZoomFromActual, so the width and height are taken from the converted corners
            // rather than scaled separately.
            if (bFlag == true)
            {
                objLadderOperandInfo.intFieldType = fieldType;
                objLadderOperandInfo.intOperandNumber = intOperandNo;
                objLadderOperandInfo.intOperandType = nOperandType;
                objLadderOperandInfo.strOperandText = strOperand;
                objLadderOperandInfo.intTxtFontSize = _intOperandFontSize;
                Point topLeft = new Point(objRect.X, objRect.Y);
                topLeft = GetZoomFromActual(topLeft);

                Point BottomRight = new Point(objRect.Right, objRect.Bottom);
                BottomRight = GetZoomFromActual(BottomRight);

                int wid = BottomRight.X - topLeft.X;
                int hei = BottomRight.Y - topLeft.Y;

                objLadderOperandInfo.objOperandTextRect.X = topLeft.X;
                objLadderOperandInfo.objOperandTextRect.Y = topLeft.Y;
                objLadderOperandInfo.objOperandTextRect.Width = wid;
                objLadderOperandInfo.objOperandTextRect.Height = hei;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes edited text back to the operand chosen by intOperandNumber. For non-absolute
        /// operands the text must parse as an Int32, or Convert.ToInt32 throws. Operand numbers
        /// other than 0, 1 and 2 are ignored.
        /// </summary>
        public override void UpdateOperandAddress(CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            if (objLadderOperandInfo.intOperandNumber == 0)
            {
                // The branch follows the operand type in the info object, not the type stored
                // here, so the caller should pass the type that IsPtInOperandAddressArea reported.
                // For absolute operands, field type 0 replaces the address and any other field
                // type replaces the tag name. For example, operand 1, absolute, field 1 with text
                // "Ptr" sets B's tag name.
                if (objLadderOperandInfo.intOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE )
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegA = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegA = objLadderOperandInfo.strOperandText;
                }
                else
                    _intConstantA = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
            else if (objLadderOperandInfo.intOperandNumber == 1)
            {
                if (objLadderOperandInfo.intOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE )
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegB = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegB = objLadderOperandInfo.strOperandText;
                }
                else
                    _intConstantB = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
            else if (objLadderOperandInfo.intOperandNumber == 2)
            {
                if (objLadderOperandInfo.intOperandType == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE )
                {
                    if (objLadderOperandInfo.intFieldType == 0)
                        _strAddressRegC = objLadderOperandInfo.strOperandText;
                    else
                        _strTagNameRegC = objLadderOperandInfo.strOperandText;
                }
                else
                    _intConstantC = System.Convert.ToInt32(objLadderOperandInfo.strOperandText);
            }
        }

        /// <summary>
        /// Rejects any register address whose first character is 'U' or 'N'. An empty address
        /// has no first character and is not rejected.
        /// </summary>
        public override bool IsOperandAddressValid()
        {
            // Only the first character is tested, so "U00001" and "N00003" fail while "D00001"
            // passes. The addresses must not be null, because Length is read first.
            if (_strAddressRegA.Length > 0 && (_strAddressRegA[0] == 'U' || _strAddressRegA[0] == 'N'))
                return false;
            if (_strAddressRegB.Length > 0 && (_strAddressRegB[0] == 'U' || _strAddressRegB[0] == 'N'))
                return false;
            if (_strAddressRegC.Length > 0 && (_strAddressRegC[0] == 'U' || _strAddressRegC[0] == 'N'))
                return false;

            return true;
        }

        /// <summary>
        /// This reports every operand combination as supported, without looking at the operand
        /// fields.
        /// </summary>
        public override bool Is_Instruction_OperandSupported()
        {
            return true;
        }

        /// <summary>
        /// Only positive tag IDs are resolved to names. Zero and -1 (unlinked) leave the stored
        /// name unchanged.
        /// </summary>
        public override void SetLAdderInstructionsTagNamesFromTagID(TagManager objTagManager)
        {
            // Only the name changes. The address and the ID stay as they are, so the name shown
            // reflects whatever the tag manager returns for that ID.
            if (_intTagIDRegA > 0)
                _strTagNameRegA = objTagManager.GetTagName(_intTagIDRegA);
            if (_intTagIDRegB > 0)
                _strTagNameRegB = objTagManager.GetTagName(_intTagIDRegB);
            if (_intTagIDRegC > 0)
                _strTagNameRegC = objTagManager.GetTagName(_intTagIDRegC);
        }

        /// <summary>
        /// Returns the zoomed rectangle for the field named in objLadderOperandInfo, ignoring pt.
        /// An unknown field type or operand number yields an empty rectangle at the origin, and the
        /// method still returns true.
        /// </summary>
        public override bool GetOperandInfo(Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            Rectangle objRect = new Rectangle();

            // The field is chosen by type and number alone. For example, field type 1 with operand
            // number 2 gives C's tag-name rectangle.
            if (objLadderOperandInfo.intFieldType == 0)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    objRect = _rectAddressOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    objRect = _rectAddressOperand2;
                }
                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    objRect = _rectAddressOperand3;
                }
            }
            else if (objLadderOperandInfo.intFieldType == 1)
            {
                if (objLadderOperandInfo.intOperandNumber == 0)
                {
                    objRect = _rectTagNameOperand1;
                }
                if (objLadderOperandInfo.intOperandNumber == 1)
                {
                    objRect = _rectTagNameOperand2;
                }
                if (objLadderOperandInfo.intOperandNumber == 2)
                {
                    objRect = _rectTagNameOperand3;
                }
            }

            // As in IsPtInOperandAddressArea, the width and height come from the two converted
            // corners, not from scaling the size directly.
            Point topLeft = new Point(objRect.X, objRect.Y);
            topLeft = GetZoomFromActual(topLeft);

            Point BottomRight = new Point(objRect.Right, objRect.Bottom);
            BottomRight = GetZoomFromActual(BottomRight);

            int wid = BottomRight.X - topLeft.X;
            int hei = BottomRight.Y - topLeft.Y;

            objLadderOperandInfo.objOperandTextRect.X = topLeft.X;
            objLadderOperandInfo.objOperandTextRect.Y = topLeft.Y;
            objLadderOperandInfo.objOperandTextRect.Width = wid;
            objLadderOperandInfo.objOperandTextRect.Height = hei;
            return true;
        }

        /// <summary>
        /// Adds the operand rectangles in a fixed order: address A, tag A (absolute only), address
        /// B, tag B (absolute only), address C, then tag C. The third tag rectangle is always
        /// added; Draw sets its size to zero when C is not absolute.
        /// </summary>
        public override void GetOperandRectList(ref ArrayList objRectList)
        {
            // The list holds four to six entries depending on the address types: three address
            // rectangles, C's tag rectangle, and A's and B's tag rectangles when those operands
            // are absolute. A caller cannot index it by operand number.
            Rectangle objRect = new Rectangle();
            objRect = _rectAddressOperand1;
            // Rectangle is a struct, so assigning it to objRect makes a copy.
            // GetActualRectForZoomLevel adjusts only the copy, and the stored hit rectangles keep
            // drawing coordinates.
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            if (_intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objRect = new Rectangle();
                objRect = _rectTagNameOperand1;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }

            objRect = new Rectangle();
            objRect = _rectAddressOperand2;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);
            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objRect = new Rectangle();
                objRect = _rectTagNameOperand2;
                GetActualRectForZoomLevel(ref objRect);
                objRectList.Add(objRect);
            }

            objRect = new Rectangle();
            objRect = _rectAddressOperand3;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);

            objRect = new Rectangle();
            objRect = _rectTagNameOperand3;
            GetActualRectForZoomLevel(ref objRect);
            objRectList.Add(objRect);
        }

        /// <summary>
        /// Adds this instruction type to the list once, with a size of 2 bytes.
        /// </summary>
        public override void GetInstructionList(ref ArrayList objList)
        {
            CommonConstants.LadderInstructionListInfo objLadderInstructionListInfo = new CommonConstants.LadderInstructionListInfo();
            // Each instruction reports 2 bytes. IsInstructionPresent decides whether the type is
            // already listed, so many MPX blocks in a ladder add one entry.
            objLadderInstructionListInfo.intBytes = 2;
            objLadderInstructionListInfo.InstType = _InstType;
            // Convert.ToString on an enum gives the member name, for example "Multiplexer", which
            // is also what GetAddressList compares with InstructionName.
            objLadderInstructionListInfo.Instruction_Name = System.Convert.ToString(_InstType);

            if (IsInstructionPresent(objList, objLadderInstructionListInfo) == false)
                objList.Add(objLadderInstructionListInfo);
        }

        /// <summary>
        /// Add 0 collects unique absolute operands into objList. Add 1 collects every match into
        /// objFindList. In both cases an operand is kept only when the instruction type's name
        /// equals InstructionName.
        /// </summary>
        public override void GetAddressList(ref ArrayList objList, string InstructionName, int Add, ref ArrayList objFindList)
        {
            CommonConstants.LadderAddressListInfo objLadderAddressListInfo;

            // Each absolute operand builds its own entry with operand number 0, 1 or 2, the object
            // ID, 2 bytes and its hit rectangle in drawing coordinates, not zoom-adjusted.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
                objLadderAddressListInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderAddressListInfo.strOperandText = strAddressRegA;
                objLadderAddressListInfo.intOperandNumber = 0;
                objLadderAddressListInfo.intShapeID = (int)_shapeID;
                objLadderAddressListInfo.intObjectID = (int)ObjectID;
                objLadderAddressListInfo.InstType = _InstType;
                objLadderAddressListInfo.objRect = _rectAddressOperand1;
                objLadderAddressListInfo.intBytes = 2;

                // With Add 0 the duplicate check runs before the name check. With Add 1 no
                // duplicate check is made, so A and B at the same address give two find entries.
                // Any other Add value adds nothing.
                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objLadderAddressListInfo) == false)
                    {
                        if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                            objList.Add(objLadderAddressListInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                        objFindList.Add(objLadderAddressListInfo);
                }
            }

            if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
                objLadderAddressListInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderAddressListInfo.strOperandText = strAddressRegB;
                objLadderAddressListInfo.intOperandNumber = 1;
                objLadderAddressListInfo.intShapeID = (int)_shapeID;
                objLadderAddressListInfo.intObjectID = (int)ObjectID;
                objLadderAddressListInfo.InstType = _InstType;
                objLadderAddressListInfo.objRect = _rectAddressOperand2;
                objLadderAddressListInfo.intBytes = 2;

                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objLadderAddressListInfo) == false)
                    {
                        if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                            objList.Add(objLadderAddressListInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                        objFindList.Add(objLadderAddressListInfo);
                }
            }

            if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderAddressListInfo = new CommonConstants.LadderAddressListInfo();
                objLadderAddressListInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderAddressListInfo.strOperandText = strAddressRegC;
                objLadderAddressListInfo.intOperandNumber = 2;
                objLadderAddressListInfo.intShapeID = (int)_shapeID;
                objLadderAddressListInfo.intObjectID = (int)ObjectID;
                objLadderAddressListInfo.InstType = _InstType;
                objLadderAddressListInfo.objRect = _rectAddressOperand3;
                objLadderAddressListInfo.intBytes = 2;

                if (Add == 0)
                {
                    if (IsOperandPresent(objList, objLadderAddressListInfo) == false)
                    {
                        if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                            objList.Add(objLadderAddressListInfo);
                    }
                }
                else if (Add == 1)
                {
                    if (System.Convert.ToString(objLadderAddressListInfo.InstType) == InstructionName)
                        objFindList.Add(objLadderAddressListInfo);
                }

            }

        }

        /// <summary>
        /// Compares all three address strings, whatever the address type, so a constant operand's
        /// stored address can still match.
        /// </summary>
        public override bool IsTagUsedInLadderInstructions(string strAddress)
        {
            // The comparison is exact and case-sensitive through string ==, and a null strAddress
            // matches an operand whose stored address is also null.
            if (_strAddressRegA == strAddress)
                return true;
            else if (_strAddressRegB == strAddress)
                return true;
            else if (_strAddressRegC == strAddress)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Because this is an else-if chain, only the first operand whose ID matches is checked. If
        /// that operand is not absolute, the method returns false even when a later operand matches
        /// and is absolute.
        /// </summary>
        public override bool IsTagIDUsedInLadderInstructions(int TagID)
        {
            // For example, if A and B are both linked to tag 7 with A a constant and B absolute, a
            // call with 7 returns false. Passing -1 tests the first unlinked operand in the same
            // way.
            if (intTagIDRegA == TagID)
            {
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    return true;
            }
            else if (intTagIDRegB == TagID)
            {
                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    return true;
            }
            else if (intTagIDRegC == TagID)
            {
                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Each operand whose tag ID is in the converted list is retargeted to the conversion
        /// defaults. The ID is used only if it is positive, the address only if it is exactly 6
        /// characters, and the name only if it is non-empty. The change is logged with the old and
        /// new names.
        /// </summary>
        public override void Conversion_UpdateTagInfo(List<int> lstConvertAppTagId, string strName, int rung, int line) 
        {
            string strOldName;
            // The old name is read before anything changes, so the log line can show the name
            // being replaced.
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegA))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegA);

                // Each default is applied on its own. A positive default ID with a 5-character
                // default address changes the ID but keeps the old address, so ID and address can
                // point at different tags.
                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegA = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegA = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegA = CommonConstants.g_Conversion_Def_RegTag_Name;
                
                // The logged new name is the operand's name after the update. If the default name
                // is empty, that is the name stored before, which may differ from strOldName
                // looked up by ID.
                Conversion_LogMessage(strName, strOldName, _strTagNameRegA, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegB))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegB);

                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegB = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegB = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegB = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, strOldName, _strTagNameRegB, rung, line);
            }
            if (IsTagIDPresentInList(lstConvertAppTagId, intTagIDRegC))
            {
                strOldName = CommonConstants.Conversion_GetTagNameFromTagID(intTagIDRegC);

                if (CommonConstants.g_Conversion_Def_RegTag_Id > 0) intTagIDRegC = CommonConstants.g_Conversion_Def_RegTag_Id;
                if (CommonConstants.g_Conversion_Def_RegTag_Addr.Length == 6) _strAddressRegC = CommonConstants.g_Conversion_Def_RegTag_Addr;
                if (CommonConstants.g_Conversion_Def_RegTag_Name.Length > 0) _strTagNameRegC = CommonConstants.g_Conversion_Def_RegTag_Name;

                Conversion_LogMessage(strName, strOldName, _strTagNameRegC, rung, line);
            }
        }

        /// <summary>
        /// Every operand, of A, B and C, whose address matches is renamed.
        /// </summary>
        public override void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // The address and the name change together, while the tag ID and the address type are
            // left alone. A constant operand whose stored address matches is renamed as well,
            // because no type check is made.
            if (_strAddressRegA == strOldAddress)
            {
                _strAddressRegA = strNewAddress;
                _strTagNameRegA = strNewName;
                
            }
            if (_strAddressRegB == strOldAddress)
            {
                _strAddressRegB = strNewAddress;
                _strTagNameRegB = strNewName;
                
            }
            if (_strAddressRegC == strOldAddress)
            {
                _strAddressRegC = strNewAddress;
                _strTagNameRegC = strNewName;
            }
        }

        /// <summary>
        /// Lists each absolute operand with its address and tag name. Entries already in the list
        /// are skipped.
        /// </summary>
        public override void GetOperandAddressList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            // Each entry pairs the address with the tag name. Whether A and C at the same address
            // count as one entry is left to IsOperandExists.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strAddressRegA;
                objLadderOperandInfo.strOperandName = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }

            if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strAddressRegB;
                objLadderOperandInfo.strOperandName = strTagNameRegB;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }

            if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strAddressRegC;
                objLadderOperandInfo.strOperandName = strTagNameRegC;
                objLadderOperandInfo.intOperandNumber = 2;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }
        }

        /// <summary>
        /// Tags larger than 2 bytes are never linked to these register operands. Every absolute
        /// operand with the same address receives the ID.
        /// </summary>
        public override void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            if (NoOfBytes <= 2)
            {
                // Constant operands are skipped even if their stored address string matches, so
                // they keep their previous tag ID.
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strAddress == strAddressRegA)
                        intTagIDRegA = TagID;
                }

                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strAddress == strAddressRegB)
                        intTagIDRegB = TagID;
                }

                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strAddress == strAddressRegC)
                        intTagIDRegC = TagID;
                }
            }
        }

        /// <summary>
        /// Links a named but undefined operand, one whose address is still the default, to a newly
        /// defined tag. This happens only if its name matches and IsAddressValid accepts the
        /// address for that operand index.
        /// </summary>
        public override void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            // For each operand four conditions must all hold: absolute type, address still the
            // default, name equal to strName, and IsAddressValid accepting strAddress. The address
            // is then replaced, and unless strAddress is empty or the default, IsOperandDefined
            // stops reporting this operand as undefined.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (strAddressRegA == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegA == strName)
                    {
                        // The index passed is the operand number: 0 for A, 1 for B and 2 for C.
                        if (IsAddressValid(strAddress, 0) == true)
                        {
                            intTagIDRegA = TagID;
                            strAddressRegA = strAddress;
                        }
                    }
                }
            }

            if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (strAddressRegB == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegB == strName)
                    {
                        if (IsAddressValid(strAddress, 1) == true)
                        {
                            intTagIDRegB = TagID;
                            strAddressRegB = strAddress;
                        }
                    }
                }
            }

            if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (strAddressRegC == CommonConstants.strDefaultTagAddress)
                {
                    if (_strTagNameRegC == strName)
                    {
                        if (IsAddressValid(strAddress, 2) == true)
                        {
                            intTagIDRegC = TagID;
                            strAddressRegC = strAddress;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns false if any absolute operand has an empty or default address. Constant operands
        /// always count as defined.
        /// </summary>
        public override bool IsOperandDefined()
        {
            // The checks run in the order A, B, C and return at the first undefined operand. An
            // absolute operand's address must not be null, because Length is read before the
            // comparison with the default.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (_strAddressRegA.Length == 0)
                    return false;
                if (_strAddressRegA == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (_strAddressRegB.Length == 0)
                    return false;
                if (_strAddressRegB == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                if (_strAddressRegC.Length == 0)
                    return false;
                if (_strAddressRegC == CommonConstants.strDefaultTagAddress)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Lists the tag names of the absolute operands. Entries already in the list are skipped.
        /// </summary>
        public override void GetOperandNameList(ref ArrayList objList)
        {
            CommonConstants.LadderOperandInfo objLadderOperandInfo;

            // The entries carry the tag name in strOperandText rather than the address, so
            // duplicates are judged by name, as far as IsOperandExists compares that text.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strTagNameRegA;
                objLadderOperandInfo.intOperandNumber = 0;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }

            if (_intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strTagNameRegB;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }

            if (_intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderOperandInfo = new CommonConstants.LadderOperandInfo();
                objLadderOperandInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderOperandInfo.strOperandText = strTagNameRegC;
                objLadderOperandInfo.intOperandNumber = 1;
                objLadderOperandInfo.intShapeID = (int)_shapeID;
                objLadderOperandInfo.InstType = _InstType;
                objLadderOperandInfo.intBytes = 2;

                if (IsOperandExists(objList, objLadderOperandInfo) == false)
                    objList.Add(objLadderOperandInfo);
            }
        }

        /// <summary>
        /// Type 0 matches addresses and any other Type matches tag names. Only absolute operands
        /// are considered, and each match contributes its zoom-adjusted rectangle.
        /// </summary>
        public override void GetMatching_OperandInfoList(int Type, string str, ref ArrayList objList)
        {
            Rectangle objRect;
            // The rectangles are the ones recorded by the last Draw. Each is copied before
            // GetActualRectForZoomLevel converts it, so the stored rectangles keep drawing
            // coordinates.
            if (Type == 0)
            {
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strAddressRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }

                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strAddressRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }

                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strAddressRegC)
                    {
                        objRect = new Rectangle();
                        objRect = _rectAddressOperand3;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
            else
            {
                // Names are compared with string ==, so a null str matches an absolute operand
                // whose name is null.
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strTagNameRegA)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand1;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }

                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strTagNameRegB)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand2;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }

                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (str == strTagNameRegC)
                    {
                        objRect = new Rectangle();
                        objRect = _rectTagNameOperand3;
                        GetActualRectForZoomLevel(ref objRect);
                        objList.Add(objRect);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the address first and then the tag name of each absolute operand. It stops at
        /// the first hit.
        /// </summary>
        public override bool Find_In_Instruction(string strFind, uint flags)
        {
            // Find does the comparison under the given flags. A non-absolute operand is skipped
            // entirely, so neither its constant nor its stored address is searched.
            bool Sts = false;

            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                Sts = Find(strAddressRegA, strFind, flags);

                if (Sts == false)
                {
                    Sts = Find(strTagNameRegA, strFind, flags);
                }
            }

            // B and then C are tried only while nothing has matched, so the method returns at the
            // first hit in the order A, B, C.
            if (Sts == false)
            {
                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    Sts = Find(strAddressRegB, strFind, flags);

                    if (Sts == false)
                    {
                        Sts = Find(strTagNameRegB, strFind, flags);
                    }
                }
            }

            if (Sts == false)
            {
                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    Sts = Find(strAddressRegC, strFind, flags);

                    if (Sts == false)
                    {
                        Sts = Find(strTagNameRegC, strFind, flags);
                    }
                }
            }

            return Sts;
        }

        /// <summary>
        /// Replaces only the pos-th exact match. MatchCount carries across instructions, so the
        /// caller sets pos as a running index over the whole ladder. For example, with pos 3 and
        /// MatchCount 1 on entry, the second match in this instruction is the one replaced.
        /// </summary>
        public override bool ReplaceString(int Type, string strFind, string strReplace, ref int MatchCount, int pos)
        {
            // Type 0 replaces addresses and any other Type replaces tag names. A match here is
            // exact string equality, unlike Find_In_Instruction, which goes through Find with
            // flags.
            if (Type == 0)
            {
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strAddressRegA)
                    {
                        // MatchCount grows with every match, including matches before pos. After a
                        // call that replaces nothing, it has grown by the number of matches in
                        // this instruction.
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegA = strReplace;
                            // Returning at once leaves MatchCount equal to pos, and the operands
                            // after the replaced one are not counted.
                            return true;
                        }
                    }
                }

                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strAddressRegB)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegB = strReplace;
                            return true;
                        }
                    }
                }

                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strAddressRegC)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strAddressRegC = strReplace;
                            return true;
                        }
                    }
                }

            }
            else
            {
                if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strTagNameRegA)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegA = strReplace;
                            return true;
                        }
                    }
                }

                if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strTagNameRegB)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegB = strReplace;
                            return true;
                        }
                    }
                }

                if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
                {
                    if (strFind == strTagNameRegC)
                    {
                        MatchCount++;
                        if (MatchCount == pos)
                        {
                            strTagNameRegC = strReplace;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds every absolute operand together with the table size, without checking for
        /// duplicates.
        /// </summary>
        public override void GetAllOperandInfoList(ref ArrayList objList)
        {
            CommonConstants.LadderTagAddressInfo objLadderTagAddressInfo;

            // Each entry carries the object ID and the table size n, so a caller can tell which
            // instruction owns the address and read its n. No duplicate check is made, so a shared
            // address gives two entries.
            if (intAddressTypeRegA == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderTagAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objLadderTagAddressInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderTagAddressInfo.strOperandText = strAddressRegA;
                objLadderTagAddressInfo.intOperandNumber = 0;
                objLadderTagAddressInfo.intShapeID = (int)_shapeID;
                objLadderTagAddressInfo.InstType = _InstType;
                objLadderTagAddressInfo.intBytes = 2;
                objLadderTagAddressInfo.intObjectID = (int)ObjectID;
                objLadderTagAddressInfo.intTableSize = intTableSize;
                objList.Add(objLadderTagAddressInfo);
            }

            if (intAddressTypeRegB == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderTagAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objLadderTagAddressInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderTagAddressInfo.strOperandText = strAddressRegB;
                objLadderTagAddressInfo.intOperandNumber = 1;
                objLadderTagAddressInfo.intShapeID = (int)_shapeID;
                objLadderTagAddressInfo.InstType = _InstType;
                objLadderTagAddressInfo.intBytes = 2;
                objLadderTagAddressInfo.intObjectID = (int)ObjectID;
                objLadderTagAddressInfo.intTableSize = intTableSize;
                objList.Add(objLadderTagAddressInfo);
            }

            if (intAddressTypeRegC == (int)CommonConstants.AddressType.ADDRESS_TYPE_ABSOLUTE)
            {
                objLadderTagAddressInfo = new CommonConstants.LadderTagAddressInfo();
                objLadderTagAddressInfo.intOperandType = (int)CommonConstants.OperandType.TAG_ADDRESS;
                objLadderTagAddressInfo.strOperandText = strAddressRegC;
                objLadderTagAddressInfo.intOperandNumber = 2;
                objLadderTagAddressInfo.intShapeID = (int)_shapeID;
                objLadderTagAddressInfo.InstType = _InstType;
                objLadderTagAddressInfo.intBytes = 2;
                objLadderTagAddressInfo.intObjectID = (int)ObjectID;
                objLadderTagAddressInfo.intTableSize = intTableSize;
                objList.Add(objLadderTagAddressInfo);
            }
        }

        /// <summary>
        /// Which 0 gives the left connection point and 1 the right one, both half a cell below the
        /// top. Any other value falls back to the left point.
        /// </summary>
        public Point GetIOPoint(int Which)
        {
            int cellwidth = 0;
            int cellheight = 0;

            // The cell height is read from the rung manager at call time, so the points move with
            // any change of cell size.
            cellwidth = CommonConstants.objRungManager.CellWidth;
            cellheight = CommonConstants.objRungManager.CellHeight;

            Point pstart = new Point();
            Point pBlob1End = new Point();

            // Unlike Draw's stubs, these points lie on the shape's outer edges rather than nOffset
            // inside them. For a shape from x 100 to 220 with top 50 and cells 40 high, they are
            // (100,70) and (220,70).
            pstart.X = this.Rectangle().X;
            pstart.Y = this.Rectangle().Y + cellheight / 2;

            pBlob1End.X = this.Rectangle().Right;
            pBlob1End.Y = this.Rectangle().Y + cellheight / 2;

            switch (Which)
            {
                case 0: return pstart;
                case 1: return pBlob1End;
                default: return pstart;
            }
        }
    }
}
