/*
 * Serializes an alarm window's settings into a binary stream and writes touch-key records, with
 * attached key tasks, for its scroll-bar buttons. Write lays down a fixed byte sequence whose
 * optional blocks are switched on by the show-headings flag, each column's sequence ID, product
 * compatibility checks, the scroll-bar style and the alarm type. While writing, it appends stream
 * offsets to CommonConstants.BitMapObjectAddress just before each 4-byte picture address.
 * WriteTaskInfo first resets the per-button task IDs to -1. It then registers key-specific tasks
 * with TaskManager for each visible scroll button and writes one record per button, with
 * coordinates transformed according to the product.
 */
using System;




using System.IO;

using System.Drawing;

namespace ClassList
{
    // Specific Attributes
    public partial class NewAlarmWindow : Rectangular
    {
        // Instance Specific Methods
        /// <summary>
        /// Writes the data into the file.
        /// </summary>
        /// <param name="pfilestream"></param>
        public override void Write(System.IO.FileStream pfilestream)
        {
            // bt is reused for every 2-byte heading character. btTemparr4 holds the window picture
            // address written after the column loop.
            byte[] bt = new byte[2];
            byte[] btTemparr4 = new byte[4];
            //Write Animation Object
            WriteAnimation(pfilestream);
            // WriteAnimation has already written the animation block before this tag. Four
            // single-byte header fields follow: the show-headings flag decides whether heading
            // data appears, and the column total sets how many column entries the loop writes.
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            pfilestream.WriteByte(_alarmType);
            pfilestream.WriteByte(_alarmShowHeadings);
            pfilestream.WriteByte(_alarmInterColumnDistance);
            pfilestream.WriteByte(_alarmTotalNoOfColumn);
            // btWordBorderWidth starts as all zero bytes. btBorder is never filled, so it always
            // contributes two zero bytes after the width word.
            byte[] btWordBorderWidth = new byte[2];
            byte[] btBorder = new byte[2];
            // Only the value 1 turns on heading data. Any other value skips both this 4-byte block
            // and every per-column heading record below.
            if (_alarmShowHeadings == 1)
            {
                // The width word depends on _shapeEV3Shape._Thickness, matched against three
                // PrizmFont values and the literals 4, 5 and 6. Each test is a separate if, so the
                // last match decides the value, and the word stays zero if nothing matches. For
                // example, thickness 5 writes 43 and thickness 6 writes 53.
                if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.FIVExSEVEN))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(CLEARTIMEID));
                if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.SEVENxFOURTEEN))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(19));
                if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.TENxFOURTEEN))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(26));
                if (_shapeEV3Shape._Thickness == Convert.ToInt32(4))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(34));
                if (_shapeEV3Shape._Thickness == Convert.ToInt32(5))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(43));
                if (_shapeEV3Shape._Thickness == Convert.ToInt32(6))
                    CommonConstants.BREAKWORD(btWordBorderWidth, Convert.ToUInt16(53));
                // The header's heading block is always 4 bytes: the width word chosen above, then
                // two zero bytes.
                pfilestream.Write(btWordBorderWidth, 0, 2);
                pfilestream.Write(btBorder, 0, 2);
            }
            // One entry per column. _alarmSequenceID, _alarmLenghtOfColumn and, when headings are
            // shown, the heading arrays and rectangles must hold at least _alarmTotalNoOfColumn
            // items, or indexing throws IndexOutOfRangeException.
            for (int iIndex = 0; iIndex < _alarmTotalNoOfColumn; iIndex++)
            {
                // The sequence ID comes first in each column entry. On products that pass the
                // compatibility gate below, the value 2 switches this column from a length byte to
                // the serialized pixel count.
                pfilestream.WriteByte(_alarmSequenceID[iIndex]);
                if (_alarmShowHeadings == 1)
                {

                    //Heading Size
                    byte[] bHeadingSize = new byte[2];
                    // The heading count is fixed at 1, which matches the inner loop bound, so each
                    // column gets exactly one heading record.
                    CommonConstants.BREAKWORD(bHeadingSize, Convert.ToUInt16(1));
                    pfilestream.Write(bHeadingSize, 0, 2);
                    // A single pass that writes: reserved bytes, the character text, the picture
                    // address and size, and four geometry words.
                    for (int iHeadingSize = 0; iHeadingSize < 1; iHeadingSize++)
                    {
                        //Reserved bytes
                        byte[] btReserved = new byte[4];
                        // Four zero bytes precede the heading text in every heading record.
                        pfilestream.Write(btReserved, 0, 4);

                        // A length byte comes first, then that many characters of 2 bytes each. A
                        // length of 3, for example, writes 1 + 6 bytes. If the length is larger
                        // than the character array for this column, indexing throws.
                        pfilestream.WriteByte(_alarmHeadingSize[iIndex]);
                        for (int iCount = 0; iCount < _alarmHeadingSize[iIndex]; iCount++)
                        {
                            CommonConstants.BREAKWORD(bt, _alarmHeadingTextChar[iIndex][iCount]);
                            pfilestream.Write(bt, 0, 2);
                        }
                     
                        // The offset is taken before the address is written, so the stored value
                        // is where the 4-byte picture address for this heading begins. Entries are
                        // appended in write order: one per column heading, then one for the window
                        // picture after the loop.
                        CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pfilestream.Position));
                        
                        //BitMapAddress
                        CommonConstants.BREAKINT(btAlmtxtPictAddrTemparr4, AlmTextPictAddr[iIndex]);
                        // The heading picture address and then its size are written as 4-byte
                        // values taken from the arrays at this column's index.
                        pfilestream.Write(btAlmtxtPictAddrTemparr4, 0, 4);

                        //Bitmapsize
                        CommonConstants.BREAKINT(btAlmtxtPictSizeTemparr4, AlmTextPictSize[iIndex]);
                        pfilestream.Write(btAlmtxtPictSizeTemparr4, 0, 4);

                        byte[] bBuffer = new byte[2];

                        // X, Y and Width of the heading text rectangle are written as 2-byte
                        // words. Convert.ToUInt16 throws OverflowException for negative values or
                        // values above 65535.
                        CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(ColHeadingTextRect[iIndex].X));
                        pfilestream.Write(bBuffer, 0, 2);

                        CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(ColHeadingTextRect[iIndex].Y));
                        pfilestream.Write(bBuffer, 0, 2);

                        CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(ColHeadingTextRect[iIndex].Width));
                        pfilestream.Write(bBuffer, 0, 2);


                        // The fourth geometry word is not taken from the rectangle. It is chosen
                        // by thickness using the same pattern as the header: 16, 21, 26 or 31 for
                        // thickness 7... rather, 16, 21, 26, 31 and 42 for the second font, third
                        // font, 4, 5 and 6.
                        if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.FIVExSEVEN))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(SEVERITYID));
                        if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.SEVENxFOURTEEN))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(16));
                        if (_shapeEV3Shape._Thickness == Convert.ToByte(PrizmFont.TENxFOURTEEN))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(21));
                        if (_shapeEV3Shape._Thickness == Convert.ToInt32(4))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(26));
                        if (_shapeEV3Shape._Thickness == Convert.ToInt32(5))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(31));
                        if (_shapeEV3Shape._Thickness == Convert.ToInt32(6))
                            CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(42));
                        // This completes the heading record. Per heading, the size is 4 reserved +
                        // 1 length + 2×length + 4 address + 4 size + 8 geometry bytes; for a
                        // length of 3 that is 27 bytes.
                        pfilestream.Write(bBuffer, 0, 2);

                    }
                }

                // Only products compatible with neither 4020 nor 4030 may write the pixel count.
                // Products compatible with either one always get the single length byte.
                if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
                {
                    // Sequence ID 2 writes the raw serialized _alarmusNoOfAlarmTextPixels in place
                    // of the column length byte.
                    if (_alarmSequenceID[iIndex] == 2)
                    {
                        // The writer wraps the same stream, so its bytes land at the current
                        // position, directly after the preceding column data. It is not disposed
                        // here; disposing a BinaryWriter also closes the stream it wraps.
                        System.IO.BinaryWriter bw = new System.IO.BinaryWriter(pfilestream);
                        // The array sized with Marshal.SizeOf is replaced at once by the
                        // RawSerialize result. The number of bytes written comes from that
                        // returned array.
                        byte[] buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_alarmusNoOfAlarmTextPixels)];
                        buffer = CommonConstants.RawSerialize(_alarmusNoOfAlarmTextPixels);
                        bw.Write(buffer, 0, buffer.Length);
                        buffer = null;
                    }//end of if(_alarmSequenceID[iIndex] == 2)
                    else
                        pfilestream.WriteByte(_alarmLenghtOfColumn[iIndex]);
                }//end of if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier))
                else
                {
                    // On 4020- or 4030-compatible products, every column writes its length byte,
                    // including columns with sequence ID 2.
                    pfilestream.WriteByte(_alarmLenghtOfColumn[iIndex]);
                }
                
            }//end of for(int iIndex = 0;iIndex < _alarmTotalNoOfColumn;iIndex++)
            // Six single-byte settings follow the columns: severity, three colours, order and
            // scroll-bar style. The style byte written here also decides which geometry blocks
            // come next.
            pfilestream.WriteByte(_alarmWindowSeverity);
            pfilestream.WriteByte(_AckAlarmColor);
            pfilestream.WriteByte(_alarmWindowActiveAlarmColor);
            pfilestream.WriteByte(_alarmwindowInActiveAlarmColor);
            pfilestream.WriteByte(_alarmOrder);
            pfilestream.WriteByte(_alarmScrollBarStyle);
            // Records the offset of the window picture address. This is always the last
            // BitMapObjectAddress entry this method adds, after any heading entries.
            CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pfilestream.Position));
            // Only the first element of PictureAddress is written.
            CommonConstants.BREAKINT(btTemparr4, PictureAddress[0]);
            pfilestream.Write(btTemparr4, 0, 4);
            // Style 1 writes the vertical block. That is 40 bytes: 4 words for the box (8 bytes),
            // then 4 words for each of 4 buttons (32 bytes). Each value passes through
            // Convert.ToUInt16, so negative coordinates throw.
            if (_alarmScrollBarStyle == 1)
            {
                byte[] bBuffer = new byte[2];
                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.X));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Y));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Width));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Height));
                pfilestream.Write(bBuffer, 0, 2);

                // The button count is fixed at 4, so VScrollbtnRect needs at least four
                // rectangles.
                for (int iIndex = 0; iIndex < 4; iIndex++)
                {
                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].X));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Y));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Width));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Height));
                    pfilestream.Write(bBuffer, 0, 2);
                }

            }
            // Style 2 writes the horizontal block, with the same 40-byte layout taken from
            // HScrollboxRect and HScrollbtnRect.
            if (_alarmScrollBarStyle == 2)
            {
                byte[] bBuffer = new byte[2];
                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollboxRect.X));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollboxRect.Y));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollboxRect.Width));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollboxRect.Height));
                pfilestream.Write(bBuffer, 0, 2);

                for (int iIndex = 0; iIndex < 4; iIndex++)
                {
                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollbtnRect[iIndex].X));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollbtnRect[iIndex].Y));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollbtnRect[iIndex].Width));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(HScrollbtnRect[iIndex].Height));
                    pfilestream.Write(bBuffer, 0, 2);
                }

            }
            // Style 3 writes the vertical block and then the horizontal block, 80 bytes in total.
            // Any style value other than 1, 2 or 3 writes no scroll geometry at all.
            if (_alarmScrollBarStyle == 3)
            {
                byte[] bBuffer = new byte[2];
                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.X));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Y));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Width));
                pfilestream.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollboxRect.Height));
                pfilestream.Write(bBuffer, 0, 2);

                for (int iIndex = 0; iIndex < 4; iIndex++)
                {
                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].X));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Y));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Width));
                    pfilestream.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, Convert.ToUInt16(VScrollbtnRect[iIndex].Height));
                    pfilestream.Write(bBuffer, 0, 2);
                }
                // A separate buffer holds the horizontal half; the byte layout matches style 2
                // exactly.
                byte[] bBuffer1 = new byte[2];
                CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollboxRect.X));
                pfilestream.Write(bBuffer1, 0, 2);

                CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollboxRect.Y));
                pfilestream.Write(bBuffer1, 0, 2);

                CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollboxRect.Width));
                pfilestream.Write(bBuffer1, 0, 2);

                CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollboxRect.Height));
                pfilestream.Write(bBuffer1, 0, 2);

                for (int iIndex = 0; iIndex < 4; iIndex++)
                {
                    CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollbtnRect[iIndex].X));
                    pfilestream.Write(bBuffer1, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollbtnRect[iIndex].Y));
                    pfilestream.Write(bBuffer1, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollbtnRect[iIndex].Width));
                    pfilestream.Write(bBuffer1, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer1, Convert.ToUInt16(HScrollbtnRect[iIndex].Height));
                    pfilestream.Write(bBuffer1, 0, 2);
                }

            }

            // This one 2-byte buffer is shared by the pixel-shift, scroll-speed and hold-time
            // constants. Each value is written as soon as it is broken into bytes, so reusing the
            // buffer is harmless.
            byte[] bytesPixelShift = new byte[2];
            // The scroll settings are written only for a history alarm log on a product that is
            // not a QT product. In every other case the record ends after the scroll geometry.
            if (_alarmType == (byte)AlarmHistAlarmLog.HistoryAlarmLog && !CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // The number of alarms to scroll and the pixel-shift source type are written as
                // single bytes.
                pfilestream.WriteByte(_NoOfAlarmToScroll);
                pfilestream.WriteByte(_pixelShiftType);
                // The source type decides what follows. Constant writes a 2-byte value. Tag writes
                // 12 bytes: a 6-byte direct address, then a 6-byte indirect address. Any other
                // type writes nothing beyond the type byte.
                if (_pixelShiftType == (byte)AlarmPixelShift.Constant)
                {
                    CommonConstants.BREAKWORD(bytesPixelShift, _pixelShiftValue);
                    pfilestream.Write(bytesPixelShift, 0, 2);

                }
                else if (_pixelShiftType == (byte)AlarmPixelShift.Tag)
                {
                    // Exactly 6 bytes are taken from each tag address array, so each array must
                    // hold at least 6 bytes or FileStream.Write throws ArgumentException.
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr, 0, 6);
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr, 0, 6);

                }
                // Scroll speed uses the same type byte, then a constant or two tag addresses.
                pfilestream.WriteByte(_scrollSpeedType);
                if (_scrollSpeedType == (byte)AlarmScrollSpeed.Constant)
                {
                    CommonConstants.BREAKWORD(bytesPixelShift, _scrollSpeedValue);
                    pfilestream.Write(bytesPixelShift, 0, 2);
                }
                else if (_scrollSpeedType == (byte)AlarmScrollSpeed.Tag)
                {
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr, 0, 6);
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr, 0, 6);
                }

                // Hold time repeats the pattern and is the last field Write emits.
                pfilestream.WriteByte(_holdTimeType);
                if (_holdTimeType == (byte)AlarmHoldTime.Constant)
                {
                    CommonConstants.BREAKWORD(bytesPixelShift, _holdTimeValue);
                    pfilestream.Write(bytesPixelShift, 0, 2);
                }
                else if (_holdTimeType == (byte)AlarmHoldTime.Tag)
                {
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr, 0, 6);
                    pfilestream.Write(_newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr, 0, 6);
                }
            }
        }
        /// <summary>
        /// No Of Tasks
        /// </summary>
        /// <param name="fp">FileStream</param>
        public override void WriteTaskInfo(System.IO.FileStream fp)
        {
            // Resetting happens before any branch. A hidden scroll bar therefore leaves every task
            // ID at -1 and the press-task count at 0.
            _alarmNoOfPressTasks = 0;
            for (int iIndex = 0; iIndex < 4; iIndex++)
            {
                _alarmHScrPressTaskID[iIndex] = -1;
                _alarmHScrPressedTaskID[iIndex] = -1;
                _alarmHScrReleaseTaskID[iIndex] = -1;
                _alarmVScrPressTaskID[iIndex] = -1;
                _alarmVScrPressedTaskID[iIndex] = -1;
                _alarmVScrReleaseTaskID[iIndex] = -1;
            }
            // Each visible scroll-bar button gets its own touch-key record and task. With the bar
            // hidden, a single record is written for the whole window.
            if (_alarmScrollBarStyle != (byte)AlarmScrollBarType.Hide)
            {
                // In this class SetTaskSize has an empty body, so the call changes no state.
                SetTaskSize();
                byte[] bBuffer = new byte[2];
                byte[] bBuffer4 = new byte[4];
                _alarmNoOfPressTasks = 0;
                // Eight slots cover the largest case, where both bars are shown with four buttons
                // each.
                Rectangle[] sORect = new Rectangle[8];
                int count = 0;
                // count becomes the number of button records that will be written.
                if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.VSB)
                {
                    count = 4;
                    for (int iIndex = 0; iIndex < count; iIndex++)
                    {
                        sORect[iIndex] = VScrollbtnRect[iIndex];
                    }
                }
                else if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HSB)
                {
                    count = 4;
                    for (int iIndex = 0; iIndex < count; iIndex++)
                    {
                        sORect[iIndex] = HScrollbtnRect[iIndex];
                    }
                }
                else if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HVSB)
                {
                    // For both bars, vertical buttons fill slots 0–3 and horizontal buttons fill
                    // slots 4–7. Task selection and task writing below rely on this same split.
                    count = 8;
                    for (int iIndex = 0; iIndex < count; iIndex++)
                    {
                        if (iIndex < 4)
                            sORect[iIndex] = VScrollbtnRect[iIndex];
                        else
                            sORect[iIndex] = HScrollbtnRect[iIndex - 4];
                    }
                }
                    // The press-task count is set to 1 no matter how many buttons exist.
                    _alarmNoOfPressTasks = 1;

                // If the style is not Hide but also not VSB, HSB or HVSB, count stays 0 and this
                // loop never runs. That also means the division by count below never sees zero.
                for (int iIndex = 0; iIndex < count; iIndex++)
                {
                    // Corners come from each button rectangle. Convert.ToInt16 throws
                    // OverflowException if a sum exceeds 32767.
                    PtTopLeftX = Convert.ToInt16(sORect[iIndex].X);
                    PtTopLeftY = Convert.ToInt16(sORect[iIndex].Y);
                    PtBottomRtX = Convert.ToInt16(sORect[iIndex].X + sORect[iIndex].Width);
                    PtBottomRtY = Convert.ToInt16(sORect[iIndex].Y + sORect[iIndex].Height);
                    //Point Co-ordinates For 4020 XG

                    if (CommonConstants.ProductDataInfo.iProductID == 5712 || CommonConstants.ProductDataInfo.iProductID == 5713 || CommonConstants.ProductDataInfo.iProductID == 5710 || CommonConstants.ProductDataInfo.iProductID == 5711)
                    {
                        // For product IDs 5710–5713 the axes are swapped. For a rectangle X=5,
                        // Y=10, W=20, H=30: PtBottomRtY becomes 5, PtTopLeftY 25, PtTopLeftX 10
                        // and PtBottomRtX 40. The first two lines must run before X is
                        // overwritten, because they read the X values.
                        PtBottomRtY = PtTopLeftX;
                        PtTopLeftY = PtBottomRtX;
                        PtTopLeftX = Convert.ToInt16(sORect[iIndex].Y);
                        PtBottomRtX = Convert.ToInt16(sORect[iIndex].Y + sORect[iIndex].Height);
                    }
                    else
                    {
                        // For every other product, Y is measured from the bottom of the screen.
                        // With ScreenHeight 240 and a rectangle with Y=10 and H=20, PtTopLeftY
                        // becomes 230 and PtBottomRtY 210.
                        PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - PtTopLeftY);
                        PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - PtBottomRtY);
                    }

                    // The scroll style and the alarm type together choose which key code each
                    // button's press task carries.
                    if(_alarmScrollBarStyle == (byte)AlarmScrollBarType.VSB)
                    {
                        // Active-log codes apply to an active log, and also to a history log on a
                        // QT product. A history log on any other product falls through to the
                        // history codes.
                        if (_alarmType == (byte)AlarmHistAlarmLog.ActiveAlarmLog || (_alarmType == (byte)AlarmHistAlarmLog.HistoryAlarmLog && CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))
                        {
                            // Vertical buttons 0–3 map to oldest, previous, next and latest alarm.
                            // The task ID is stored at the button's own index.
                            switch (iIndex)
                            {
                                case 0:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToOldestAlarms));
                                    break;
                                case 1:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.PreviousAlarm));
                                    break;
                                case 2:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.NextAlarm));
                                    break;
                                case 3:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLatestAlarms));
                                    break;
                            }//end of switch case
                        }
                        else
                        {
                            // Same button order, using the history-alarm key codes.
                            switch (iIndex)
                            {
                                case 0:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToOldestHisAlarms));
                                    break;
                                case 1:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.PreviousHISAlarm));
                                    break;
                                case 2:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.NextHISAlarm));
                                    break;
                                case 3:
                                    _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLatestHisAlarms));
                                    break;
                            }//end of switch case
                        }//end of else
                    }
                    else if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HSB)
                    {
                        if (_alarmType == (byte)AlarmHistAlarmLog.ActiveAlarmLog || (_alarmType == (byte)AlarmHistAlarmLog.HistoryAlarmLog && CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))
                        {
                            // Horizontal buttons 0–3 map to first, previous, next and last column.
                            switch (iIndex)
                            {
                                case 0:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToFirstColAlm));
                                    break;
                                case 1:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToPreviousColAlm));
                                    break;
                                case 2:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToNextColAlm));
                                    break;
                                case 3:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLastColAlm));
                                    break;
                            }//end of switch
                        }//end of outer if
                        else
                        {
                            switch (iIndex)
                            {
                                case 0:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToFirstColHisAlm));
                                    break;
                                case 1:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToPreviousColHisAlm));
                                    break;
                                case 2:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToNextColHisAlm));
                                    break;
                                case 3:
                                    _alarmHScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLastColHisAlm));
                                    break;
                            }//end of switch case
                        }//end of else
                    }//end of else if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HSB)
                    else if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HVSB)
                    {
                        if (_alarmType == (byte)AlarmHistAlarmLog.ActiveAlarmLog || (_alarmType == (byte)AlarmHistAlarmLog.HistoryAlarmLog && CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))
                        {


                            // With both bars, indices 0–3 fill the vertical task array directly.
                            // Indices 4–7 are shifted down by 4 into the horizontal array,
                            // matching how sORect was filled.
                            if (iIndex < 4)
                            {
                                switch (iIndex)
                                {
                                    case 0:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToOldestAlarms));
                                        break;
                                    case 1:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.PreviousAlarm));
                                        break;
                                    case 2:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.NextAlarm));
                                        break;
                                    case 3:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLatestAlarms));
                                        break;
                                }//end of switch case
                            }//end of iIndex<4
                            else
                            {
                                switch (iIndex)
                                {
                                    case 4:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToFirstColAlm));
                                        break;
                                    case 5:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToPreviousColAlm));
                                        break;
                                    case 6:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToNextColAlm));
                                        break;
                                    case 7:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLastColAlm));
                                        break;
                                }//end of switch
                            }//end of else
                        }//end of if
                        else
                        {
                            // History-code counterpart of the combined case, with the same index
                            // split.
                            if (iIndex < 4)
                            {
                                switch (iIndex)
                                {
                                    case 0:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToOldestHisAlarms));
                                        break;
                                    case 1:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.PreviousHISAlarm));
                                        break;
                                    case 2:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.NextHISAlarm));
                                        break;
                                    case 3:
                                        _alarmVScrPressTaskID[iIndex] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLatestHisAlarms));
                                        break;
                                }//end of switch case
                            }//end of iIndex<4
                            else
                            {
                                switch (iIndex)
                                {
                                    case 4:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToFirstColHisAlm));
                                        break;
                                    case 5:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToPreviousColHisAlm));
                                        break;
                                    case 6:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToNextColHisAlm));
                                        break;
                                    case 7:
                                        _alarmHScrPressTaskID[iIndex - 4] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), (short)Convert.ToByte(KeyTaskCode.MoveToLastColHisAlm));
                                        break;
                                }//end of switch
                            }//end of else

                        }//end of else
                    }//end of else if HVSB
                    //KeyCode
                    CommonConstants.BREAKINT(bBuffer4, TouchKeyByte/count);
                    // The key value is split evenly across the buttons using integer division, and
                    // any remainder is dropped. For example, 100 with count 8 writes 12 for each
                    // button.
                    fp.Write(bBuffer4, 0, 4);

                    // Coordinates are written in this order: left X, then PtBottomRtY, right X,
                    // then PtTopLeftY. After the Y flip or axis swap above, the field names no
                    // longer follow screen orientation.
                    CommonConstants.BREAKWORD(bBuffer, PtTopLeftX);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, PtBottomRtY);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, PtBottomRtX);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, PtTopLeftY);
                    fp.Write(bBuffer, 0, 2);

                    // These three counts come from members that this method does not set.
                    CommonConstants.BREAKWORD(bBuffer, NoOfPressTasks);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, NoOfPressedTasks);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, NoOfReleaseTasks);
                    fp.Write(bBuffer, 0, 2);
                    // The total is fixed at 4 and is followed by two zero words, in the positions
                    // the Hide branch uses for its pressed and release totals.
                    Int16 totalTask = 4;

                    CommonConstants.BREAKWORD(bBuffer, totalTask);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, (Int16)0);
                    fp.Write(bBuffer, 0, 2);

                    CommonConstants.BREAKWORD(bBuffer, (Int16)0);
                    fp.Write(bBuffer, 0, 2);

                    // Writes the task registered above for this button. The style picks the array,
                    // and in the combined case indices 4–7 read the horizontal array at iIndex −
                    // 4.
                    if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.VSB)
                    {
                        TaskManager.WriteTask(fp, _alarmVScrPressTaskID[iIndex]);
                    }
                    if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HSB)
                    {
                        TaskManager.WriteTask(fp, _alarmHScrPressTaskID[iIndex]);
                    }
                    if (_alarmScrollBarStyle == (byte)AlarmScrollBarType.HVSB)
                    {
                        if (iIndex < 4)
                        {
                            TaskManager.WriteTask(fp, _alarmVScrPressTaskID[iIndex]);
                        }
                        else
                        {
                            TaskManager.WriteTask(fp, _alarmHScrPressTaskID[iIndex - 4]);
                        }
                    }

                }
            }
            else// if _alarmScrollBarStyle == (byte)AlarmScrollBarType.Hide
            {
                // With the scroll bar hidden, one record is written. It uses the full key value
                // and whatever corner values are already stored, since they are not recomputed
                // here. It carries the member totals and no task body.
                byte[] bBuffer = new byte[2];
                byte[] bBuffer4 = new byte[4];
                //KeyCode
                CommonConstants.BREAKINT(bBuffer4, TouchKeyByte);
                fp.Write(bBuffer4, 0, 4);

                CommonConstants.BREAKWORD(bBuffer, PtTopLeftX);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, PtBottomRtY);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, PtBottomRtX);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, PtTopLeftY);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, NoOfPressTasks);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, NoOfPressedTasks);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, NoOfReleaseTasks);
                fp.Write(bBuffer, 0, 2);
                CommonConstants.BREAKWORD(bBuffer, TotalPressTasks);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, TotalPressedTasks);
                fp.Write(bBuffer, 0, 2);

                CommonConstants.BREAKWORD(bBuffer, TotalReleaseTasks);
                fp.Write(bBuffer, 0, 2);
            }
        }
        /// <summary>
        /// NewAlarm Window Surfaces
        /// </summary> 
        public void SetTaskSize()
        {
        }
    }
}
