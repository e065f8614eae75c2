/*
 * Prepares a BitWizard shape's data for download. It sizes the touch-key record from fixed fields
 * plus the tasks the shape holds, maps a pattern byte to a brush, and renders the shape into a
 * JPEG block. It also writes a run-length coded off-text pixel block, passes indirect tag address
 * bytes to tasks, and answers data-logger queries. Most methods walk the same three task-ID lists
 * (press, pressed, release) and leave the per-task work to TaskManager. Each picture writer adds
 * the stream position where its block starts to CommonConstants.BitMapAddressData. Each then
 * patches a length field once it knows how many bytes followed.
 */
using System;

using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;


namespace ClassList
{
	public partial class BitWizard: Rectangular
	{
        /// <summary>
        /// Computes the touch-key record size in _bitwizardTouchKeyByte and splits the task share
        /// into TotalPressTasks, TotalPressedTasks and TotalReleaseTasks. The task lists must be
        /// filled before calling, because several cases ask TaskManager for the size of their
        /// tasks. Example: a GOTO key with ShowHideEnableTaskBit off gives 25 + 6 = 31.
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            // The additions below add up to a fixed 25 bytes before any optional or task bytes.
            int i = 0;
            i = i + 4;
            i = i + 2;
            i = i + 2; // for ScreenJumpFunction and _showHideEnableTaskBit
            i = i + 2; // for goTOScreenID;
            i = i + 2; // for _printScreen
            i = i + 2;   // for _enableKeypadConfirmBit
            i = i + 2; // for holdontime
            i = i + 2; // for holdofftime
            i = i + 2;   // for _enableBuzzer
            i = i + 2;  // for ResrveBit
            i = i + 2;  // for index
            i = i + 1;    // for LampOrientation and color change
            // Adds the 6 show/hide/enable bytes on top of the 25, so a key with this bit set
            // starts from 31.
            if (ShowHideEnableTaskBit == true)
            {
                i = i + 6; // For Show Hide and Enabled
            }


            // All three totals are reset because the BITBUTTON case adds to them with +=. Without
            // the reset, a second call would also count the tasks from the first.
            TotalPressTasks = 0;
            TotalPressedTasks = 0;
            TotalReleaseTasks = 0;

            // A shape ID with no case here, and HOLDON or HOLDOFF, leave _bitwizardTouchKeyByte
            // holding whatever value it had before.
            switch (ShapeID)
            {
                case (byte)DrawingObjects.NEXT:
                case (byte)DrawingObjects.PREV:
                case (byte)DrawingObjects.HIDEPOPUPSCREEN:
                case (byte)DrawingObjects.PRINT:
                    // These keys carry a fixed 4 task bytes and ask TaskManager for no sizes.
                    TotalPressTasks = 4;
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    break;

                case (byte)DrawingObjects.GOTO:

                    TotalPressTasks = 6;
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    // Besides sizing, this writes the key's ScreenNumber into the first press
                    // task. _bitwizardPressTaskID therefore needs at least one entry.
                    TaskManager.SetScreenNumber(_bitwizardPressTaskID[0], ScreenNumber);
                    break;

                case (byte)DrawingObjects.GOTOPOPUPSCREEN:

                    // Same side effect as GOTO, but with a larger fixed 10-byte task share.
                    TotalPressTasks = 10;
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    TaskManager.SetScreenNumber(_bitwizardPressTaskID[0], ScreenNumber);
                    break;

                case (byte)DrawingObjects.WRITEVALUETOTAG:

                    TotalPressTasks = 2;
                    // Two bytes of overhead plus the first press task's own size. A task of 8
                    // bytes gives 10, so the record is 35 with the show/hide bit off. Only the
                    // first press task is counted here.
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    break;

                case (byte)DrawingObjects.ADDVALUETOTAG:
                case (byte)DrawingObjects.SUBTRACTVALUEFROMTAG:

                    TotalPressTasks = 2;
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    break;

                case (byte)DrawingObjects.ADDTAGS:
                case (byte)DrawingObjects.SUBTRACTTAGS:

                    TotalPressTasks = 2; // exta 2 bytes for 2b and 2e carrier automatically handled in create config file 
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));
                    _bitwizardTouchKeyByte = i + TotalPressTasks;
                    break;

                case (byte)DrawingObjects.MOMENTARY:

                    TotalPressTasks = 16;
                    TotalPressTasks = 2; // exta 2 bytes for 2b and 2e carrier 
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));

                    TotalReleaseTasks = 16;
                    TotalReleaseTasks = 2; // exta 2 bytes for 2b and 2e carrier 
                    TotalReleaseTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardReleaseTaskID[0]));

                    // Both the press task and the release task add 2 plus their size. Example: two
                    // 6-byte tasks give 25 + 8 + 8 = 41.
                    _bitwizardTouchKeyByte = i + TotalPressTasks + TotalReleaseTasks;

                    break;

                case (byte)DrawingObjects.SET:
                case (byte)DrawingObjects.RESET:
                case (byte)DrawingObjects.TOGGLE:

                    // Sized like WRITEVALUETOTAG: 2 bytes plus the size of the first press task.
                    TotalPressTasks = 16;
                    TotalPressTasks = 2; // exta 2 bytes for 2b and 2e carrier 
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));
                    _bitwizardTouchKeyByte = i + TotalPressTasks;

                    break;

                case (byte)DrawingObjects.HOLDON:
                    break;

                case (byte)DrawingObjects.HOLDOFF:
                    break;

                case (byte)DrawingObjects.BITBUTTON:

                    // Every task in each of the three lists adds 2 plus its size, and an empty
                    // list adds nothing. Two press tasks of 4 and 6 bytes and no others give 6 + 8
                    // = 14, so the record is 39.
                    int h = 0;
                    for (h = 0; h < _bitwizardPressTaskID.Length; h++)
                    {
                        TotalPressTasks += 2;
                        TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[h]));
                    }

                    for (h = 0; h < _bitwizardPressedTaskID.Length; h++)
                    {
                        TotalPressedTasks += 2;
                        TotalPressedTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressedTaskID[h]));

                    }

                    for (h = 0; h < _bitwizardReleaseTaskID.Length; h++)
                    {
                        TotalReleaseTasks += 2;
                        TotalReleaseTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardReleaseTaskID[h]));

                    }
                    _bitwizardTouchKeyByte = i + TotalPressTasks + TotalPressedTasks + TotalReleaseTasks;
                    break;

                case (byte)DrawingObjects.BITLAMP:

                    // A lamp has no tasks, so its record is only the fixed part.
                    _bitwizardTouchKeyByte = i;
                    break;

                case (byte)DrawingObjects.NEXT_ALARM:
                case (byte)DrawingObjects.PREV_ALARM:
                case (byte)DrawingObjects.ACKNOWLEDGE_ALARM:
                case (byte)DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                    // Alarm keys put their fixed 4 bytes in TotalPressedTasks rather than
                    // TotalPressTasks.
                    TotalPressedTasks = 4;
                    _bitwizardTouchKeyByte = i + TotalPressedTasks;
                    break;
                case (byte)DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                case (byte)DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                    TotalPressTasks = 2; // exta 2 bytes for 2b and 2e carrier 
                    // Sized the same way as the tag-write keys, from the first press task only.
                    TotalPressTasks += Convert.ToInt16(TaskManager.GetTaskSize(_bitwizardPressTaskID[0]));
                    _bitwizardTouchKeyByte = i + TotalPressTasks;

                    break;
            }
        }

        /// <summary>
        /// Converts a stored pattern byte into _shapeBrushValue and _shapeBrushType and returns the
        /// value. The value is either a NOFILL enum member with a Solid type or a HatchStyle with a
        /// Hatch type, so callers must check _shapeBrushType or the value's type. A byte that
        /// matches no case changes neither field and returns the previous value.
        /// </summary>
        public object GetPatternBrush(byte pPattern)
        {
            // Non-QT products decode the byte with the PatternBrush enum; QT products use
            // PatternBrushQT. The same byte can therefore give different hatches on the two
            // families.
            if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))  // Legacy Prod
            {
                PatternBrush apBrush = (PatternBrush)pPattern;

                switch (pPattern)
                {
                    case (byte)PatternBrush.NOFILL:
                        _shapeBrushValue = PatternBrush.NOFILL;
                        _shapeBrushType = BrushType.Solid;
                        break;

                    case (byte)PatternBrush.ONE_BLACK_ONE_WHITE:
                    // Two different pattern codes share each hatch in this family, so either
                    // stored byte draws the same way.
                    case (byte)PatternBrush.ONE_BLACK_ONE_WHITE1:  //14
                        _shapeBrushValue = HatchStyle.Percent70;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.THREE_BLACK_ONE_WHITE:
                    case (byte)PatternBrush.THREE_BLACK_ONE_WHITE1: //16
                        _shapeBrushValue = HatchStyle.Percent80;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.ONE_BLACK_THREE_WHITE:
                    case (byte)PatternBrush.ONE_BLACK_THREE_WHITE1: //7
                        _shapeBrushValue = HatchStyle.Percent10;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.ONE_WHITE_ONE_BLACK:
                    case (byte)PatternBrush.ONE_WHITE_ONE_BLACK1:
                        _shapeBrushValue = HatchStyle.Percent50;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.HORIZONTAL:
                        _shapeBrushValue = HatchStyle.LightHorizontal;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.VERTICAL:
                    case (byte)PatternBrush.VERTICAL1:
                        _shapeBrushValue = HatchStyle.LightVertical;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrush.CROSS:
                    case (byte)PatternBrush.CROSS1:
                        _shapeBrushValue = HatchStyle.SmallGrid;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }

                return _shapeBrushValue;
            }
            else  //Quanta Prod
            {
                // The QT family maps each code to one hatch and adds the diagonal styles the other
                // family lacks.
                PatternBrushQT qtBrush = (PatternBrushQT)pPattern;

                switch (pPattern)
                {
                    case (byte)PatternBrushQT.NOFILL:
                        _shapeBrushValue = PatternBrushQT.NOFILL;
                        _shapeBrushType = BrushType.Solid;
                        break;

                    case (byte)PatternBrushQT.FORWARD_DIAGONAL:
                        _shapeBrushValue = HatchStyle.ForwardDiagonal;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.BACKWARD_DIAGONAL:
                        _shapeBrushValue = HatchStyle.BackwardDiagonal;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.DIAGONAL_CROSS:
                        _shapeBrushValue = HatchStyle.DiagonalCross;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.ONE_BLACK_FOUR_WHITE:
                        _shapeBrushValue = HatchStyle.Percent20;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.THREE_BLACK_ONE_WHITE:
                        _shapeBrushValue = HatchStyle.Percent30;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.ONE_WHITE_ONE_BLACK:
                        _shapeBrushValue = HatchStyle.Percent50;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.FOUR_BLACK_ONE_WHITE:
                        _shapeBrushValue = HatchStyle.Percent80;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.HORIZONTAL:
                        _shapeBrushValue = HatchStyle.LightHorizontal;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.VERTICAL:
                        _shapeBrushValue = HatchStyle.LightVertical;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case (byte)PatternBrushQT.CROSS:
                        _shapeBrushValue = HatchStyle.SmallGrid;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }

                return _shapeBrushValue;
            }
        }

        /// <summary>
        /// Draws the shape into an off-screen bitmap at the origin and appends it to WtPct as an
        /// 8-byte header followed by a quality-100 JPEG. The header's size field is patched in
        /// afterwards, so WtPct must be seekable. The block's start position is first added to
        /// BitMapAddressData. state picks the Simulation mode ("On" or "Off") used while drawing,
        /// and the old mode is put back afterwards.
        /// </summary>
        public void Write_Jpeg_PictureData(FileStream WtPct, bool state)
        {
            /////////////////////////////
            //Write Picture in JPEG Format
            /////////////////////////////

            CommonConstants.BitMapAddressData.Add(WtPct.Position);
            Bitmap aBitmap;
            int aWidth = 0;
            int aHeight = 0;

            long lnStart = 0;
            long lnEnd = 0;
            long lnSize = 0;

            Point apShapeTL = new Point(0, 0);
            Point apShapeBR = new Point(0, 0);

            // The bitmap has the size of the shape's bounding rectangle, so the drawing fills it
            // exactly once the shape sits at the origin.
            aWidth = Rectangle().Width;
            aHeight = Rectangle().Height;

            string szCurrStatus = "";
            uint uiImageDataSize = 0;

            aBitmap = new Bitmap(aWidth, aHeight);
            Graphics aGraphics = Graphics.FromImage(aBitmap);

            //Resetting Top Left and Bottom Right Corner in order to position picture in 0,0
            apShapeTL = this.ShapeTL;
            // The real corners are saved before the shape is moved to (0,0). Otherwise Draw would
            // paint at the shape's canvas position, outside the small bitmap.
            apShapeBR = this.ShapeBR;

            this.SetTopLeft(0, 0);
            this.SetBottomRight(aWidth, aHeight);

            szCurrStatus = this.Simulation;

            if (state == false)
                this.Simulation = "Off";
            else
                this.Simulation = "On";

            //Drawing Picture.
            this.Draw(aGraphics);

            //Resetting back Top Left and Bottom Right.
            this.ShapeTL = apShapeTL;
            // The corners and Simulation are restored before the EV3 shape is filled in, so the
            // EV3 record gets the real canvas coordinates and not the temporary origin ones.
            this.ShapeBR = apShapeBR;
            this.Simulation = szCurrStatus;

            //Populate EV3 Shape.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            // Convert.ToInt16 throws if a coordinate lies outside the Int16 range.
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            EncoderParameters myEncoderParameters;
            System.Drawing.Imaging.Encoder myEncoder;
            EncoderParameter myEncoderParameter;
            ImageCodecInfo myImageCodecInfo;

            // Header layout: bytes 0 to 2 hold the letters of temp, byte 3 stays zero, and bytes 4
            // to 7 are a placeholder for the image size written after encoding.
            byte[] TH = new byte[8];
            string temp = "JPG";

            TH[0] = (byte)temp[0];
            TH[1] = (byte)temp[1];
            TH[2] = (byte)temp[2];

            //Storing Current Position.
            lnStart = WtPct.Position;
            // The zeroed size field is written now because the JPEG length is only known after
            // Save moves the stream position.
            WtPct.Write(TH, 0, 8);

            myEncoder = System.Drawing.Imaging.Encoder.Quality;

            myEncoderParameters = new EncoderParameters(1);
            // Quality 100 asks the JPEG encoder for its highest quality setting.
            myEncoderParameter = new EncoderParameter(myEncoder, 100L);
            myEncoderParameters.Param[0] = myEncoderParameter;
            myImageCodecInfo = GetEncoderInfo("image/jpeg");
            aBitmap.Save(WtPct, myImageCodecInfo, myEncoderParameters);

            lnEnd = WtPct.Position;
            lnSize = lnEnd - lnStart;
            // The stored size leaves out the 8 header bytes. Example: start 1000 and end 5008 give
            // lnSize 4008 and a size field of 4000.
            uiImageDataSize = (uint)(lnSize - 8);

            // The running picture byte count includes the header, so it grows by the full 4008 in
            // that example.
            _shapeObjectPictureBytes = _shapeObjectPictureBytes + (int)lnSize;

            //Writing Picture Size at the position
            WtPct.Seek(lnStart + 4, SeekOrigin.Begin);
            byte[] bytesToEncode = new byte[4];
            CommonConstants.BREAKUINT(bytesToEncode, uiImageDataSize);
            // Overwrites only the 4 placeholder bytes at start + 4. The seek that follows returns
            // to the end so later writes append after the JPEG.
            WtPct.Write(bytesToEncode, 0, 4);

            //Copying back to End.
            WtPct.Seek(lnEnd, SeekOrigin.Begin);

            aGraphics.Dispose();
            aBitmap.Dispose();
        }

        /// <summary>
        /// Scans the installed GDI+ encoders and returns the first whose MimeType exactly equals
        /// the argument, or null if none does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Writes the off-text pixels as a run-length block, only when the product has
        /// IsColorReverse set; otherwise it writes nothing. Layout: two zero words, a 2-byte length
        /// (low byte first), a zero word, then 4-byte run records for the listed button and lamp
        /// shapes. Each record holds a colour, a carried byte and a 16-bit count written low byte
        /// first.
        /// </summary>
        public void GetDownloadableOffTextInfo(FileStream pf)
        {
            if (!CommonConstants.ProductDataInfo.IsColorReverse)
                return;
            int i = 0;
            byte bColor = 0;
            byte[] byCoordinate = new byte[2];
            byCoordinate[0] = 0;
            byCoordinate[1] = 0;

            // Records where this block starts, as the JPEG writer does.
            CommonConstants.BitMapAddressData.Add(pf.Position);

            pf.Write(byCoordinate, 0, 2);

            pf.Write(byCoordinate, 0, 2);


            if (_bitWizardOffTextPixelArray == null)
                MessageBox.Show("_rectanglePixelArray == null", "Error");


            // Writes a provisional length of 4 bytes per pixel. It is patched later with the real
            // record length for the listed shapes; for any other shape it stays as written and no
            // records follow.
            byCoordinate[0] = System.Convert.ToByte((double)(_bitWizardOffTextPixelArray.Length * (4) & 0x00FF));
            byCoordinate[1] = System.Convert.ToByte((4 * _bitWizardOffTextPixelArray.Length >> 8) & 0x00FF);

            // Remembers where the length field sits so it can be rewritten once the records are
            // out.
            long lnPosition1 = pf.Position;


            pf.Write(byCoordinate, 0, 2);

            //To Write Zeros After Rectangle Coordinates
            byCoordinate[0] = 0;
            byCoordinate[1] = 0;

            pf.Write(byCoordinate, 0, 2);

            if (_shapeID == DrawingObjects.BITBUTTON || _shapeID == DrawingObjects.BITLAMP || _shapeID == DrawingObjects.GOTO || _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                _shapeID == DrawingObjects.NEXT || _shapeID == DrawingObjects.PREV || _shapeID == DrawingObjects.SET || _shapeID == DrawingObjects.RESET || _shapeID == DrawingObjects.MOMENTARY || _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON || _shapeID == DrawingObjects.HOLDOFF || _shapeID == DrawingObjects.WRITEVALUETOTAG || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                _shapeID == DrawingObjects.ADDTAGS || _shapeID == DrawingObjects.SUBTRACTTAGS || _shapeID == DrawingObjects.ADDVALUETOTAG || _shapeID == DrawingObjects.PRINT
               || _shapeID == DrawingObjects.NEXT_ALARM || _shapeID == DrawingObjects.PREV_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
               || _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK
               )
            {
                // Starts the first run with the first pixel's colour, so an empty pixel array
                // would throw here.
                bColor = _bitWizardOffTextPixelArray[0];

                int iPixel = 0;
                // i counts the pixels since the last record, so at a break it holds the run
                // length. Records at pixel 5 and then pixel 9 give a count of 4 for the second
                // one.
                for (iPixel = 0; iPixel < _bitWizardOffTextPixelArray.Length; iPixel++, i++)
                {
                    // A run also ends at each multiple of the row width, BR.X - TL.X + 1, so no
                    // run spans two rows. At pixel 0 this test is true, so a record with count 0
                    // comes first. Width 4 and pixels 5,5,7,7,7 give (5,0), (5,2), (7,2), then the
                    // flushed (7,1).
                    if ((_bitWizardOffTextPixelArray[iPixel] != bColor) || (iPixel % ((_shapeBR.X - _shapeTL.X) + 1) == 0))
                    {
                        byCoordinate[0] = (byte)(bColor);
                        // The guard at the top makes this condition true here, so each colour byte
                        // is passed through ReverseByte.
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                            byCoordinate[0] = CommonConstants.ReverseByte(byCoordinate[0]);
                        pf.Write(byCoordinate, 0, 1);

                        pf.Write(byCoordinate, 1, 1);

                        byCoordinate[0] = (byte)(i & 0x00ff);
                        // The high count byte is i shifted right by 8. Convert.ToByte would throw
                        // for runs of 65536 pixels or more.
                        if (i > 255)
                            byCoordinate[1] = System.Convert.ToByte(i >> 8);
                        else
                            byCoordinate[1] = (byte)0;

                        pf.Write(byCoordinate, 0, 1);

                        pf.Write(byCoordinate, 1, 1);

                        bColor = _bitWizardOffTextPixelArray[iPixel];
                        // Restarting the count at 0 relies on the loop's i++ to count the pixel
                        // that opens the new run.
                        i = 0;
                    }
                }

                // Flushes the last run. This colour gets the same reverse step used inside the
                // loop, and the second byte repeats whatever byCoordinate[1] was last set to.
                byCoordinate[0] = (byte)(bColor);
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    byCoordinate[0] = CommonConstants.ReverseByte(byCoordinate[0]);

                pf.Write(byCoordinate, 0, 1);

                pf.Write(byCoordinate, 1, 1);
                byCoordinate[0] = (byte)(i & 0x00ff);
                if (i > 255)
                    byCoordinate[1] = System.Convert.ToByte(i >> 8);
                else
                    byCoordinate[1] = (byte)0;

                pf.Write(byCoordinate, 0, 1);

                pf.Write(byCoordinate, 1, 1);

                // The end of the records is saved so the stream can return there after the length
                // is patched.
                long lnPosition = pf.Position;

                pf.Seek(lnPosition1, SeekOrigin.Begin);

                // The real length counts only the run records and leaves out the length field and
                // the zero word after it. A length field at 100 with four records ending at 120
                // gives 120 - 100 - 4 = 16.
                byCoordinate[0] = System.Convert.ToByte(((lnPosition - lnPosition1 - 4) & 0x00ff));
                byCoordinate[1] = System.Convert.ToByte(((lnPosition - lnPosition1 - 4) >> 8) & 0x00ff);

                pf.Write(byCoordinate, 0, 2);

                pf.Seek(lnPosition, SeekOrigin.Begin);
            }

        }

        /// <summary>
        /// Gives the address bytes to every task in the three lists whose first or second tag ID
        /// equals piTagID, as TagA or TagB. A task that uses the tag in both slots gets both. Tasks
        /// not valid for the global block list are skipped.
        /// </summary>
        public void SetIndirectAdderessBytesforTasks(int piTagID, byte[] pbtTagAddressBytes)
        {
            int i = 0;
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardPressTaskID[iTaskCount]) == false)
                    continue;

                if (TaskManager.GetTagID1(_bitwizardPressTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardPressTaskID[iTaskCount]].TagAIndirectAddBytes = pbtTagAddressBytes;

                if (TaskManager.GetTagID2(_bitwizardPressTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardPressTaskID[iTaskCount]].TagBIndirectAddBytes = pbtTagAddressBytes;
            }

            for (int iTaskCount = 0; iTaskCount < _bitwizardPressedTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardPressedTaskID[iTaskCount]) == false)
                    continue;

                if (TaskManager.GetTagID1(_bitwizardPressedTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardPressedTaskID[iTaskCount]].TagAIndirectAddBytes = pbtTagAddressBytes;

                if (TaskManager.GetTagID2(_bitwizardPressedTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardPressedTaskID[iTaskCount]].TagBIndirectAddBytes = pbtTagAddressBytes;
            }

            for (int iTaskCount = 0; iTaskCount < _bitwizardReleaseTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardReleaseTaskID[iTaskCount]) == false)
                    continue;

                if (TaskManager.GetTagID1(_bitwizardReleaseTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardReleaseTaskID[iTaskCount]].TagAIndirectAddBytes = pbtTagAddressBytes;

                if (TaskManager.GetTagID2(_bitwizardReleaseTaskID[iTaskCount]) == piTagID)
                    TaskManager.TaskManagerTasks[_bitwizardReleaseTaskID[iTaskCount]].TagBIndirectAddBytes = pbtTagAddressBytes;
            }
        }

        /// <summary>
        /// Returns true as soon as any press, pressed or release task reports a logger task for the
        /// group. An object with all three lists empty returns false.
        /// </summary>
        public bool IsLoggingTaskPresent(int piGroupNumber)
        {
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresent(_bitwizardPressTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressedTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresent(_bitwizardPressedTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardReleaseTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresent(_bitwizardReleaseTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same search as IsLoggingTaskPresent, but asks TaskManager's external-logger check for
        /// each task.
        /// </summary>
        public bool IsLoggingTaskPresentExternal(int piGroupNumber)
        {
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentExternal(_bitwizardPressTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressedTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentExternal(_bitwizardPressedTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardReleaseTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentExternal(_bitwizardReleaseTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same search again, using the QT logger check for each task.
        /// </summary>
        public bool IsLoggingTaskPresentQT(int piGroupNumber)
        {
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentQT(_bitwizardPressTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressedTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentQT(_bitwizardPressedTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            for (int iTaskCount = 0; iTaskCount < _bitwizardReleaseTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsLoggerTaskPresentQT(_bitwizardReleaseTaskID[iTaskCount], piGroupNumber) == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the logger searches above, this looks only at the press and release lists and
        /// skips the pressed list.
        /// </summary>
        public bool IsDataLoggerGroupPresentinBitButtonTaskQT(byte pGroupIndex)
        {
            for (int iTaskCount = 0; iTaskCount < _bitwizardPressTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsDataLoggerGroupPresentinBitButtonTaskQT(_bitwizardPressTaskID[iTaskCount],pGroupIndex) == true)
                    return true;
            }           
            for (int iTaskCount = 0; iTaskCount < _bitwizardReleaseTaskID.Length; iTaskCount++)
            {
                if (TaskManager.IsDataLoggerGroupPresentinBitButtonTaskQT(_bitwizardReleaseTaskID[iTaskCount],pGroupIndex) == true)
                    return true;
            }
            return false;
        }
	}
}
