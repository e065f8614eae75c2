/*
 * Reads and writes a word button or word lamp object in a binary project stream, converting
 * between the object's fields and fixed-layout byte records. Read adjusts the bottom-right corner
 * and chooses between lamp and button. It then reads the tag, indirect-address, common, state,
 * text and label sections in that order, and seeks to each state's picture address to extract
 * bitmaps into files beside the project. The write helpers emit the sections field by field,
 * applying the shared product settings (colour reversal, two-colour support, screen size and
 * orientation) as the reads do. Frame records are ten bytes per state in both directions, so the
 * data after them stays aligned.
 */
using System;
using System.IO;

namespace ClassList
{
    #region WordWizard
    public partial class WordWizard : Rectangular
    {
        #region PrivateFunctions
        /// <summary>
        /// Reads one ten-byte frame record per state. Each record starts with a border-style byte
        /// and a flag byte. With flag 1 it holds alignment, width, two corner colours, the border
        /// colour and three padding bytes; otherwise eight bytes follow and are skipped. The
        /// per-state colour, width and alignment arrays are reallocated here, so values from an
        /// earlier read are discarded. _wwBorder3DStyle is written by index but not allocated here,
        /// so it must already hold btNoOfStates entries.
        /// </summary>
        private void ReadFrameInfo(FileStream fp)
        {

            byte bButtonStyle = 0;
            // Scratch buffer that receives the eight unused bytes of a record whose flag is not 1.
            byte[] bArr = new byte[8];

            TextFrameAllignmentValue = new byte[ComProp.btNoOfStates];
            _wwTextTopLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopRightColor = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamRightColor = new byte[_wwComProp.btNoOfStates];
            _wwBorderColor = new byte[_wwComProp.btNoOfStates];
            _wwFrameWidth = new byte[_wwComProp.btNoOfStates];
            _wwFrameAllignment = new FrameAlignment[_wwComProp.btNoOfStates];
            for (byte btN = 0; btN < ComProp.btNoOfStates; btN++)
            {
                byte btFrameCheckFlag = 0;
                // ReadByte returns -1 at end of stream, and Convert.ToByte throws
                // OverflowException for it, so a truncated record raises an exception instead of
                // yielding a byte.
                bButtonStyle = Convert.ToByte(fp.ReadByte());
                _wwBorder3DStyle[btN] = GetButtonStyle(bButtonStyle);
                btFrameCheckFlag = Convert.ToByte(fp.ReadByte());
                // Only the value 1 selects the full record; any other flag value takes the skip
                // branch.
                if (btFrameCheckFlag == 1)
                {
                    // The stored alignment value decides which colour pair follows. Value 0 means
                    // bottom-right then top-left, and any other value means bottom-left then
                    // top-right. Only that pair is filled; the other pair keeps the zeros it was
                    // allocated with.
                    TextFrameAllignmentValue[btN] = Convert.ToByte(fp.ReadByte());

                    _wwFrameWidth[btN] = Convert.ToByte(fp.ReadByte());

                    // With colour reversal on, each colour byte passes through ReverseByte as it
                    // is read, matching the transform WriteFrameInfo applies to the same fields
                    // before writing.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        if (TextFrameAllignmentValue[btN] == 0)
                        {
                            TextFrameAllignment[btN] = FrameAlignment.TopLeft_BottomRight;

                            _wwTextBottamRightColor[btN] = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));

                            _wwTextTopLeftColor[btN] = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                        }
                        else
                        {
                            TextFrameAllignment[btN] = FrameAlignment.TopRight_BottomLeft;

                            _wwTextBottamLeftColor[btN] = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));

                            _wwTextTopRightColor[btN] = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                        }

                        _wwBorderColor[btN] = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    }
                    else
                    {
                        if (TextFrameAllignmentValue[btN] == 0)
                        {
                            TextFrameAllignment[btN] = FrameAlignment.TopLeft_BottomRight;

                            _wwTextBottamRightColor[btN] = Convert.ToByte(fp.ReadByte());

                            _wwTextTopLeftColor[btN] = Convert.ToByte(fp.ReadByte());
                        }
                        else
                        {
                            TextFrameAllignment[btN] = FrameAlignment.TopRight_BottomLeft;

                            _wwTextBottamLeftColor[btN] = Convert.ToByte(fp.ReadByte());

                            _wwTextTopRightColor[btN] = Convert.ToByte(fp.ReadByte());
                        }

                        _wwBorderColor[btN] = Convert.ToByte(fp.ReadByte());
                    }
                    // Skips the three padding bytes, bringing the record to ten bytes: style,
                    // flag, alignment, width, two colours, border colour and three pads.
                    fp.ReadByte();
                    fp.ReadByte();
                    fp.ReadByte();
                }

                else
                {
                    // A Frame style without frame data gets default colours from
                    // GetInitializationColorIndex, sized by the product colour table, plus width
                    // 16 and the top-left/bottom-right alignment. Other styles keep the freshly
                    // zeroed entries.
                    if (_wwBorder3DStyle[btN] == RectBorderStyle.Frame)
                    {
                        _wwTextTopLeftColor[btN] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                        _wwTextTopRightColor[btN] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                        _wwTextBottamLeftColor[btN] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                        _wwTextBottamRightColor[btN] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                        _wwBorderColor[btN] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
                        _wwFrameWidth[btN] = 16;
                        _wwFrameAllignment[btN] = FrameAlignment.TopLeft_BottomRight;
                    }
                    // Consumes the remaining eight bytes, so style, flag and these eight also
                    // total ten bytes and the next state's record starts where expected.
                    fp.Read(bArr, 0, 8);
                }
            }
        }
        /// <summary>
        /// Reads exactly the marshalled size of FontInfo and replaces the caller's struct with the
        /// deserialized copy. The incoming value supplies only the size and type.
        /// </summary>
        private void ReadFontInfo(FileStream fp, ref CommonConstants.FontInfo pFontInfo)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pFontInfo)];
            fp.Read(bArr, 0, bArr.Length);
            pFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(bArr, pFontInfo.GetType());
        }
        /// <summary>
        /// Uses the same raw pattern for the conditional task record and stores the result in
        /// CondnTaskInfo; the property's current value supplies the size and type.
        /// </summary>
        private void ReadCondTaskListInfo(FileStream fp)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(CondnTaskInfo)];
            fp.Read(bArr, 0, bArr.Length);
            CondnTaskInfo = (CommonConstants.CondTaskInfo)CommonConstants.RawDeserialize(bArr, CondnTaskInfo.GetType());
        }
        /// <summary>
        /// Uses the same raw read for the TaskListInfo4ES record and returns it through the ref
        /// parameter.
        /// </summary>
        private void ReadTaskListInfo4ES(FileStream fp, ref CommonConstants.TaskListInfo4ES pTLI4ES)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pTLI4ES)];
            fp.Read(bArr, 0, bArr.Length);
            pTLI4ES = (CommonConstants.TaskListInfo4ES)CommonConstants.RawDeserialize(bArr, pTLI4ES.GetType());
        }
        /// <summary>
        /// Writes the common-properties block: the raw bytes of ComProp, the label position byte,
        /// the text alignment byte and nine zero bytes.
        /// </summary>
        private void WriteCommonInfo(FileStream fp)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(ComProp)];
            byte[] tempArr = new byte[2];
            // RawSerialize returns the array that is written, so its length, not the size computed
            // above, decides how many bytes go out.
            bArr = CommonConstants.RawSerialize(ComProp);
            fp.Write(bArr, 0, bArr.Length);
            //write a byte for label position byte
            fp.WriteByte(Convert.ToByte(LabelPosition));
            fp.WriteByte(m_Text_Alignmnet);
            //Write Dummy 9 Bytes
            for (int iCount = 0; iCount < 9; iCount++)
            {
                fp.WriteByte(0);
            }
        }
        /// <summary>
        /// Writes one state record per state: a 4-byte picture address for each language, the low
        /// and high limit words, four more bytes from bArr, the button style byte and the text
        /// background colour byte. With 2 languages a state record is 2 × 4 + 2 + 2 + 4 + 1 + 1 =
        /// 18 bytes.
        /// </summary>
        private void WriteStateInfo(FileStream fp)
        {
            byte[] tempArr = new byte[2];
            byte[] bArr = new byte[4];
            for (byte btNoOfStates = 0; btNoOfStates < ComProp.btNoOfStates; btNoOfStates++)
            {
                for (int iTemp = 0; iTemp < ComProp.sNoOfLang; iTemp++)
                {
                    //Position of Picture
                    CommonConstants.BitMapObjectAddress.Add(fp.Position);
                    // BREAKINT fills bArr with the 4-byte form of this state and language's
                    // picture address. The offset recorded just before is the stream position of
                    // this slot.
                    CommonConstants.BREAKINT(bArr, PictAddrStateButton[btNoOfStates, iTemp]);
                    fp.Write(bArr, 0, 4);
                }
                // BREAKWORD splits each limit into a 2-byte word, reusing tempArr for both.
                CommonConstants.BREAKWORD(tempArr, LowLimit[btNoOfStates]);
                fp.Write(tempArr, 0, 2);
                CommonConstants.BREAKWORD(tempArr, HighLimit[btNoOfStates]);
                fp.Write(tempArr, 0, 2);
                // Writes bArr as it stands. At this point it holds the last picture address broken
                // by BREAKINT, or zeros if sNoOfLang is 0.
                fp.Write(bArr, 0, 4);
                fp.WriteByte(Convert.ToByte(ButtonStyle[btNoOfStates]));
                fp.WriteByte(Convert.ToByte(TextBGColor[btNoOfStates]));
            }
        }
        /// <summary>
        /// Writes the text block for each state. The block starts with a check byte and a zero pad.
        /// Only checked states continue with the text and background colours, the raw font struct,
        /// the face name as 2-byte characters and, per language, a length byte, a zero pad and that
        /// many 2-byte characters.
        /// </summary>
        private void WriteTextInfo(FileStream fp)
        {
            byte[] tempArr = new byte[2];

            for (byte btNoOfStates = 0; btNoOfStates < ComProp.btNoOfStates; btNoOfStates++)
            {
                // An unchecked state therefore costs exactly these two bytes.
                fp.WriteByte(Convert.ToByte(TextCheck[btNoOfStates]));
                fp.WriteByte(0);
                if (TextCheck[btNoOfStates])
                {
                    // With colour reversal on, both colour bytes pass through ReverseByte; only
                    // the written bytes change, not the stored values.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        fp.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(TextColor[btNoOfStates])));
                        fp.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(TextBGColor[btNoOfStates])));
                    }
                    else
                    {
                        fp.WriteByte(Convert.ToByte(_wwTextCol[btNoOfStates]));
                        fp.WriteByte(Convert.ToByte(_wwTextBGColor[btNoOfStates]));
                    }
                    WriteFontInfo(fp, TextFont[btNoOfStates]);
                    // The face-name character count is taken from the font struct just written, so
                    // the count sits in the font record ahead of the characters.
                    for (byte btTemp = 0; btTemp < TextFont[btNoOfStates]._fLenOfFaceName; btTemp++)
                    {
                        CommonConstants.BREAKWORD(tempArr, (ushort)TextCharOfFaceName[btNoOfStates][btTemp]);
                        fp.Write(tempArr, 0, 2);
                    }
                    for (byte btTemp = 0; btTemp < ComProp.sNoOfLang; btTemp++)
                    {
                        // Convert.ToByte throws OverflowException for a length above 255, which
                        // limits each text to 255 characters per language here. For example,
                        // length 3 writes 3, 0 and then six bytes of characters.
                        fp.WriteByte(Convert.ToByte(TextLength[btNoOfStates, btTemp]));
                        fp.WriteByte(0);
                        for (uint uiTemp = 0; uiTemp < TextLength[btNoOfStates, btTemp]; uiTemp++)
                        {
                            CommonConstants.BREAKWORD(tempArr, TextChar[btNoOfStates][btTemp][uiTemp]);
                            fp.Write(tempArr, 0, 2);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Writes the label block only when btLabelCheck is nonzero, using the same layout as a
        /// checked state in WriteTextInfo: colours, raw font, face name and per-language texts. The
        /// ALtoShow, ALtoEdit, CurrState and IndexSimLang bytes, four zero bytes and the frame
        /// records follow in every case.
        /// </summary>
        private void WriteLabelInfo(FileStream fp)
        {
            byte[] tempArr = new byte[2];
            if (Convert.ToBoolean(ComProp.btLabelCheck))
            {
                // The reversal is applied only to the bytes written, so the LabelTextColor and
                // LabelBGColor properties keep their values.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    fp.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(LabelTextColor)));
                    fp.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(LabelBGColor)));
                }
                else
                {
                    fp.WriteByte(Convert.ToByte(LabelTextColor));
                    fp.WriteByte(Convert.ToByte(LabelBGColor));
                }
                WriteFontInfo(fp, LabelFont);
                for (byte btTemp = 0; btTemp < LabelFont._fLenOfFaceName; btTemp++)
                {
                    CommonConstants.BREAKWORD(tempArr, (ushort)LabelCharOfFaceName[btTemp]);
                    fp.Write(tempArr, 0, 2);
                }
                for (byte btTemp = 0; btTemp < ComProp.sNoOfLang; btTemp++)
                {
                    fp.WriteByte(Convert.ToByte(LabelTextLength[btTemp]));
                    fp.WriteByte(0);
                    for (uint uiTemp = 0; uiTemp < LabelTextLength[btTemp]; uiTemp++)
                    {
                        CommonConstants.BREAKWORD(tempArr, LabelTextChar[btTemp][uiTemp]);
                        fp.Write(tempArr, 0, 2);
                    }
                }
            }
            // These four bytes are written whether or not a label exists, so their offset depends
            // on the label flag and on the label content.
            fp.WriteByte(Convert.ToByte(ALtoShow));
            fp.WriteByte(Convert.ToByte(ALtoEdit));
            fp.WriteByte(Convert.ToByte(CurrState));
            fp.WriteByte(Convert.ToByte(IndexSimLang));
            for (int iTemp = 0; iTemp < 4; iTemp++)
            {
                fp.WriteByte(0);
            }
            // Frame records close the label block, after the four zero bytes.
            WriteFrameInfo(fp);
        }
        /// <summary>
        /// Writes, for each state, the ten-byte frame record that ReadFrameInfo reads. Only the
        /// Frame style writes flag 1, then alignment, width, the colour pair chosen by the
        /// alignment value, the border colour and three zero pads. Every other style writes nine
        /// zero bytes after the style byte, so its flag reads back as 0.
        /// </summary>
        private void WriteFrameInfo(FileStream fp)
        {
            byte bButtonStyle;
            for (byte btStates = 0; btStates < ComProp.btNoOfStates; btStates++)
            {
                // Converts the enum to its file code; an unmapped style becomes 0.
                bButtonStyle = GetButtonStyleByte(_wwBorder3DStyle[btStates]);
                fp.WriteByte(bButtonStyle);
                if (_wwBorder3DStyle[btStates] == RectBorderStyle.Frame)
                {
                    fp.WriteByte(1);
                    fp.WriteByte(TextFrameAllignmentValue[btStates]);
                    fp.WriteByte(FrameWidth[btStates]);
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        // Alignment value 0 writes bottom-right then top-left, and any other value
                        // writes bottom-left then top-right, the order ReadFrameInfo expects. The
                        // unused pair is not stored.
                        if (TextFrameAllignmentValue[btStates] == 0)
                        {
                            fp.WriteByte(CommonConstants.ReverseByte(TextBottamRightcolor[btStates]));
                            fp.WriteByte(CommonConstants.ReverseByte(TextTopLeftColor[btStates]));
                        }
                        else
                        {
                            fp.WriteByte(CommonConstants.ReverseByte(TextBottamLeftColor[btStates]));
                            fp.WriteByte(CommonConstants.ReverseByte(TextTopRightColor[btStates]));
                        }

                        fp.WriteByte(CommonConstants.ReverseByte(BorderColor[btStates]));
                    }
                    else
                    {
                        if (TextFrameAllignmentValue[btStates] == 0)
                        {
                            fp.WriteByte(TextBottamRightcolor[btStates]);
                            fp.WriteByte(TextTopLeftColor[btStates]);
                        }
                        else
                        {
                            fp.WriteByte(TextBottamLeftColor[btStates]);
                            fp.WriteByte(TextTopRightColor[btStates]);
                        }

                        fp.WriteByte(BorderColor[btStates]);
                    }

                    // Three padding bytes bring the Frame record to ten bytes.
                    fp.WriteByte(0);
                    fp.WriteByte(0);
                    fp.WriteByte(0);
                }
                else
                {
                    // Nine zeros: a flag of 0 plus the eight bytes ReadFrameInfo skips, ten bytes
                    // with the style byte.
                    for (int iTemp = 0; iTemp < 9; iTemp++)
                    {
                        fp.WriteByte(0);
                    }
                }
            }
        }
        /// <summary>
        /// Writes the raw marshalled bytes of the font struct; the returned array's length sets the
        /// byte count.
        /// </summary>
        private void WriteFontInfo(FileStream fp, CommonConstants.FontInfo pFontInfo)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pFontInfo)];
            bArr = CommonConstants.RawSerialize(pFontInfo);
            fp.Write(bArr, 0, bArr.Length);
        }
        /// <summary>
        /// Fills the conditional task fields with the fixed values 19, 6 and 2, the state count and
        /// the indirect-address bytes, then writes the raw bytes of CondnTaskInfo.
        /// </summary>
        private void WriteCondTaskListInfo(FileStream fp)
        {
            _wwCondTL.btTaskCode = 19;
            _wwCondTL.btOpnVal = 6;
            _wwCondTL.sOpdNo = 2;
            _wwCondTL.sNoOfState = ComProp.btNoOfStates;
            // Array.CopyTo throws ArgumentException if btIndirectAddrOfTask is shorter than
            // ShapeIndirectAddressTag.
            ShapeIndirectAddressTag.CopyTo(_wwCondTL.btIndirectAddrOfTask, 0);

            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(CondnTaskInfo)];
            bArr = CommonConstants.RawSerialize(CondnTaskInfo);
            fp.Write(bArr, 0, bArr.Length);
        }
        /// <summary>
        /// Writes the raw bytes of the given record; nothing here assigns to the ref parameter.
        /// </summary>
        private void WriteTaskListInfo4ES(FileStream fp, ref CommonConstants.TaskListInfo4ES pTLI4ES)
        {
            byte[] bArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pTLI4ES)];
            bArr = CommonConstants.RawSerialize(pTLI4ES);
            fp.Write(bArr, 0, bArr.Length);
        }
        /// <summary>
        /// Computes the task rectangle in _wwTL4AS from the screen object's corners, flipping Y
        /// against the screen height. For a height of 240 and corners (10,20)-(100,60), X runs 10
        /// to 100 and Y runs 220 to 180.
        /// </summary>
        private void SetTaskSize()
        {
            _wwTL4AS.sTopLeftX = ev3ScreenObject._TopLeftX;
            _wwTL4AS.sBottomRtX = ev3ScreenObject._BottomRightX;
            // Convert.ToInt16 throws OverflowException if the difference falls outside the Int16
            // range.
            _wwTL4AS.sTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
            _wwTL4AS.sBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);

            // Vertical products swap the axes. With width 320 and height 240, the same corners
            // give top-left (180, 310) and bottom-right (220, 220).
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _wwTL4AS.sTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._TopLeftX);
                _wwTL4AS.sTopLeftX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);
                _wwTL4AS.sBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._BottomRightX);
                _wwTL4AS.sBottomRtX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);

                // Clockwise-rotated vertical products overwrite all four values with the raw
                // coordinates swapped, giving top-left (20, 100) and bottom-right (60, 10) for the
                // same corners.
                if (CommonConstants.IsProductRotatedClockWise(CommonConstants.ProductDataInfo.iProductID))
                {
                    _wwTL4AS.sTopLeftX = ev3ScreenObject._TopLeftY;
                    _wwTL4AS.sTopLeftY = ev3ScreenObject._BottomRightX;
                    _wwTL4AS.sBottomRtX = ev3ScreenObject._BottomRightY;
                    _wwTL4AS.sBottomRtY = ev3ScreenObject._TopLeftX;
                }
            }
        }
        /// <summary>
        /// Converts the stored style byte 0 to 6 to the border enum; any other byte falls back to
        /// None, which is written back as 0.
        /// </summary>
        private RectBorderStyle GetButtonStyle(byte pbtButtonStyle)
        {
            switch (pbtButtonStyle)
            {
                case 0: return RectBorderStyle.None;
                case 1: return RectBorderStyle.Raised;
                case 2: return RectBorderStyle.Etched;
                case 3: return RectBorderStyle.Bump;
                case 4: return RectBorderStyle.Sunken;
                case 5: return RectBorderStyle.Frame;
                case 6: return RectBorderStyle.Flat;
                default: return RectBorderStyle.None;
            }
        }
        /// <summary>
        /// Reverses GetButtonStyle for the seven listed styles.
        /// </summary>
        private byte GetButtonStyleByte(RectBorderStyle pobjRectBorderStyle)
        {
            switch (pobjRectBorderStyle)
            {
                case RectBorderStyle.None: return 0;
                case RectBorderStyle.Raised: return 1;
                case RectBorderStyle.Etched: return 2;
                case RectBorderStyle.Bump: return 3;
                case RectBorderStyle.Sunken: return 4;
                case RectBorderStyle.Frame: return 5;
                case RectBorderStyle.Flat: return 6;
            }
            // Any other enum value is stored as 0, the code for None.
            return 0;
        }
        #endregion

        #region PublicFunctions
        /// <summary>
        /// Reads the object from the current stream position and returns the stream to the position
        /// reached after ReadLabelInfo, however far picture extraction seeks in between.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            long lNextReadPosition = 0;
            long lP;
            long lBitmapsize;
            uint uiActAddressData = 0;
            byte[] bArr = new byte[4];

            // On two-colour products the bottom-right X always grows by one. Y also grows by one,
            // except when the object type is 63 and the project read version is not older than the
            // current version.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
            {
                _shapeBR.X = System.Convert.ToInt16(_shapeBR.X + 1);
                if (_shapeEV3Shape._ObjectType == 63)
                {
                    if (CommonConstants.ProjectReadVersion < CommonConstants.ProjectCurrentVersion)
                    {
                        _shapeBR.Y = System.Convert.ToInt16(_shapeBR.Y + 1);
                    }
                }
                else
                {
                    _shapeBR.Y = System.Convert.ToInt16(_shapeBR.Y + 1);
                }
            }
            else
            {
                // On other products X grows by one only when popup top and left are non-negative
                // and the project read version is below 111; Y always grows by one.
                if ((PopUpScreenTop >= 0) && (PopUpScreenLeft >= 0) && (CommonConstants.ProjectReadVersion < 111))
                    _shapeBR.X = System.Convert.ToInt16(_shapeBR.X + 1);
                _shapeBR.Y = System.Convert.ToInt16(_shapeBR.Y + 1);
            }
            // Object type 64 marks a word lamp; any other type is treated as a word button.
            if (_shapeEV3Shape._ObjectType == 64)
                _shapeID = DrawingObjects.WORDLAMP;
            else
                _shapeID = DrawingObjects.WORDBUTTON;

            // The section reads must stay in this order, because each one starts where the
            // previous one stopped.
            ReadArrayIndexDataTagA(pFileStream);
            // Fills the whole indirect-address array; its existing length decides how many bytes
            // are consumed.
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo(pFileStream);
            ReadStateInfo(pFileStream);
            ReadTextInfo(pFileStream);
            ReadLabelInfo(pFileStream);

            // Saves this position so the stream can return here after the picture loop jumps to
            // absolute bitmap addresses.
            lP = pFileStream.Position;

            // Visits every state and language, using the picture addresses that ReadStateInfo
            // filled in.
            for (int iOuterLoop = 0; iOuterLoop < _wwComProp.btNoOfStates; iOuterLoop++)
            {
                for (int iInnerLoop = 0; iInnerLoop < _wwComProp.sNoOfLang; iInnerLoop++)
                {
                    // The address is absolute, so the seek from the beginning reaches the bitmap
                    // wherever it sits in the file.
                    lNextReadPosition = PictAddrStateButton[iOuterLoop, iInnerLoop];

                    pFileStream.Seek(lNextReadPosition, SeekOrigin.Begin);
                    // Reads two 4-byte words at the picture address; MAKEINT turns the second into
                    // lBitmapsize.
                    pFileStream.Read(bArr, 0, bArr.Length);
                    pFileStream.Read(bArr, 0, bArr.Length);

                    lBitmapsize = CommonConstants.MAKEINT(bArr);
                    // Copies the shape corners, already adjusted above, into _shapeEV3Shape before
                    // each picture is handled.
                    _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                    _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                    _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                    _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

                    // ButtonStyle codes 4 and 6 store the bitmap as ww followed by the button ID,
                    // lamp ID, state index and on.bmp, in a folder named after the project file
                    // without its extension. Code 5 handles the same folder in the branch below;
                    // other codes extract nothing.
                    if (ButtonStyle[iOuterLoop] == 4 || ButtonStyle[iOuterLoop] == 6)
                    {
                        //Set File Name for Picture.
                        string filetemp = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        string directoryPathName = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        // For example, a stream named C:\proj\demo.prj gives directoryPathName
                        // C:\proj and filename demo. With button ID 3, lamp ID 0 and state 1 the
                        // path is C:\proj\demo\ww301on.bmp.
                        FileInfo FI = new FileInfo(pFileStream.Name);
                        directoryPathName = FI.Directory.ToString();

                        FileInfo FI1 = new FileInfo(filetemp);
                        string filename = filetemp.Remove(filetemp.LastIndexOf(FI1.Extension));
                        // Reversed-colour and two-colour products get a Picture in FilePict with
                        // no file deleted first. The other path deletes any existing bitmap at
                        // that path and then builds an AdvancedPicture in AddPict.
                        if ((CommonConstants.ProductDataInfo.IsColorReverse) || (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier)))
                        {
                            short TL_X = ev3ScreenObject._TopLeftX;
                            short TL_Y = ev3ScreenObject._TopLeftY;
                            short BR_X = ev3ScreenObject._BottomRightX;
                            short BR_Y = ev3ScreenObject._BottomRightY;
                            FilePict = new Picture(Convert.ToInt32(TL_X), Convert.ToInt32(TL_Y), Convert.ToInt32(BR_X), Convert.ToInt32(BR_Y), directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");

                        }
                        else
                        {
                            if (File.Exists(directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp"))
                            {
                                File.Delete(directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");
                            }
                            short TL_X = ev3ScreenObject._TopLeftX;
                            short TL_Y = ev3ScreenObject._TopLeftY;
                            short BR_X = ev3ScreenObject._BottomRightX;
                            short BR_Y = ev3ScreenObject._BottomRightY;
                            AddPict = new AdvancedPicture(Convert.ToInt32(TL_X), Convert.ToInt32(TL_Y), Convert.ToInt32(BR_X), Convert.ToInt32(BR_Y), directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");
                        }

                        //Store current file position
                        long currentFilePos = pFileStream.Position;
                        // Returns to the picture address. The two-colour branch hands the stream
                        // to ReadMonoChromePictureBytes from here, while the other branch first
                        // skips one 4-byte word.
                        pFileStream.Seek(PictAddrStateButton[iOuterLoop, iInnerLoop], SeekOrigin.Begin);
                        if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier) == true)
                        {
                            _advancedPictureWordFileName = directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp";
                            ReadMonoChromePictureBytes(pFileStream, iOuterLoop);
                            pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                            TextPicFileName[iOuterLoop] =
                           _advancedPictureWordFileName;
                        }
                        else
                        {
                            // Skips the first 4-byte word, leaving the stream at the second word
                            // before ReadPictureBytes runs.
                            pFileStream.Read(bArr, 0, bArr.Length);
                            _advancedPictureWordFileName = directoryPathName + "\\" + filename + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp";
                            // Colour reversal uses the ReadPictureBytes overload that also takes
                            // the state index. Both branches restore the saved position and record
                            // the path for the state in TextPicFileName.
                            if (CommonConstants.ProductDataInfo.IsColorReverse)
                            {
                                ReadPictureBytes(pFileStream, iOuterLoop);
                                pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                                TextPicFileName[iOuterLoop] =
                               _advancedPictureWordFileName;
                            }
                            else
                            {
                                ReadPictureBytes(pFileStream);
                                pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                                TextPicFileName[iOuterLoop] =
                                _advancedPictureWordFileName;
                            }
                        }
                    }
                    else if (ButtonStyle[iOuterLoop] == 5)
                    {
                        //Set File Name for Picture.
                        string filetemp = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        // Builds the path the same way as above, but with the project name also
                        // prefixed to the file name. For demo.prj, button 3, lamp 0 and state 1
                        // this gives C:\proj\demo\demoww301on.bmp.
                        string directoryPathName = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        FileInfo FI = new FileInfo(pFileStream.Name);
                        directoryPathName = FI.Directory.ToString();

                        FileInfo FI1 = new FileInfo(filetemp);
                        string filename = filetemp.Remove(filetemp.LastIndexOf(FI1.Extension));
                        if ((CommonConstants.ProductDataInfo.IsColorReverse) || (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier)))
                        {
                            short TL_X = ev3ScreenObject._TopLeftX;
                            short TL_Y = ev3ScreenObject._TopLeftY;
                            short BR_X = ev3ScreenObject._BottomRightX;
                            short BR_Y = ev3ScreenObject._BottomRightY;
                            FilePict = new Picture(Convert.ToInt32(TL_X), Convert.ToInt32(TL_Y), Convert.ToInt32(BR_X), Convert.ToInt32(BR_Y), directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");
                        }
                        else
                        {
                            // Any existing bitmap at the prefixed path is deleted before the
                            // AdvancedPicture is built, as in the branch above.
                            if (File.Exists(directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp"))
                            {
                                File.Delete(directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");
                            }
                            short TL_X = ev3ScreenObject._TopLeftX;
                            short TL_Y = ev3ScreenObject._TopLeftY;
                            short BR_X = ev3ScreenObject._BottomRightX;
                            short BR_Y = ev3ScreenObject._BottomRightY;
                            AddPict = new AdvancedPicture(Convert.ToInt32(TL_X), Convert.ToInt32(TL_Y), Convert.ToInt32(BR_X), Convert.ToInt32(BR_Y), directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp");
                        }

                        //Store current file position
                        long currentFilePos = pFileStream.Position;
                        // The seek to the picture address happens inside each path here, with the
                        // same effect as above. The resulting path is stored in TextFileName
                        // rather than TextPicFileName.
                        if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier) == true)
                        {
                            pFileStream.Seek(PictAddrStateButton[iOuterLoop, iInnerLoop], SeekOrigin.Begin);
                            _advancedPictureWordFileName = directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp";
                            ReadMonoChromePictureBytes(pFileStream, iOuterLoop);
                            pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                            TextFileName[iOuterLoop] = _advancedPictureWordFileName;
                        }
                        else
                        {
                            // As above, the first 4-byte word is skipped before ReadPictureBytes
                            // reads from the second.
                            pFileStream.Seek(PictAddrStateButton[iOuterLoop, iInnerLoop], SeekOrigin.Begin);
                            pFileStream.Read(bArr, 0, bArr.Length);
                            _advancedPictureWordFileName = directoryPathName + "\\" + filename + "\\" + filename + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + iOuterLoop + "on.bmp";
                            if (CommonConstants.ProductDataInfo.IsColorReverse)
                            {
                                ReadPictureBytes(pFileStream, iOuterLoop);
                                pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                                TextFileName[iOuterLoop] = _advancedPictureWordFileName;
                            }
                            else
                            {
                                ReadPictureBytes(pFileStream);
                                pFileStream.Seek(currentFilePos, SeekOrigin.Begin);
                                TextFileName[iOuterLoop] = _advancedPictureWordFileName;
                            }
                        }
                    }
                }
            }

            // Returns to just after the label section, so the next read from this stream continues
            // there rather than inside a bitmap.
            pFileStream.Seek(lP, SeekOrigin.Begin);
        }
        #endregion PublicFunctions
    }
    #endregion WordWizard
}
