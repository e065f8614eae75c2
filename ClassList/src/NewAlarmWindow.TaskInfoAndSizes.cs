/*
 * Reads, sizes and draws the scroll-button touch-key data of an alarm window shape. ReadTaskInfo
 * consumes the touch-key records from the file stream, and SetTouchKeyByteSize computes the byte
 * count that goes in their leading size field. SetTotalSize adds up the byte size of the whole
 * alarm shape from heading, column, scroll-bar and animation settings. ShowHorizentalScrollbar
 * paints the bottom scroll bar and stores the button rectangles, and ButtonString turns the
 * screen-button codes into a label. _alarmScrollBarStyle steers every sizing and reading branch: 0
 * means no scroll buttons, 1 and 2 one four-button bar, and 3 both bars.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace ClassList
{
    public partial class NewAlarmWindow : Rectangular 
    {
        /// <summary>
        /// Each touch-key record is a 4-byte int followed by ten 2-byte words (24 bytes); with
        /// scroll buttons, each record is then followed by one task read through
        /// TaskManager.ReadTask.
        /// </summary>
        public override void ReadTaskInfo(FileStream fp)
        {
            byte[] bldata;
            byte[] intbldata;

            // With scroll buttons there is one record per button; the stream position must already
            // be at the first record, since reads are strictly sequential.
            if (_alarmScrollBarStyle != 0)
            {
                bldata = new Byte[2];
                intbldata = new Byte[4];
               
                // Both arrays are allocated for every nonzero style, so the array for the bar that
                // is not used stays all zero.
                _alarmVScrPressTaskID = new int[4];
                _alarmHScrPressTaskID = new int[4];
                //0 =up
                //1=down
                //2=leftscroll
                //3 =right
                int touchkeybytecount = 0;
                if (_alarmScrollBarStyle == 1 || _alarmScrollBarStyle == 2)
                {
                    // Styles 1 and 2 have four buttons each; style 3 has eight (four vertical,
                    // then four horizontal). Any other nonzero style reads no records.
                    touchkeybytecount = 4;
                }
                else if (_alarmScrollBarStyle == 3)
                {
                    touchkeybytecount = 8;
                }
                for (int i = 0; i < touchkeybytecount; i++)
                {
                    // Every pass overwrites the same scalar fields, so after the loop they hold
                    // the last record's values; only the task IDs are kept per button.
                    fp.Read(intbldata, 0, 4);
                    this._alarmTouchKeyByte = CommonConstants.MAKEINT(intbldata);
                    fp.Read(bldata, 0, 2);
                    this._alarmPtTopLeftX = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmPtTopLeftY = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmPtBottomRtX = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmPtBottomRtY = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmNoOfPressTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmNoOfPressedTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmNoOfReleaseTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmTotalPressTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmTotalPressedTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    fp.Read(bldata, 0, 2);
                    this._alarmTotalReleaseTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                    if (_alarmScrollBarStyle == 1)
                    {
                        _alarmVScrPressTaskID[i] = TaskManager.ReadTask(fp);
                    }
                    else if (_alarmScrollBarStyle == 2)
                    {
                        _alarmHScrPressTaskID[i] = TaskManager.ReadTask(fp);
                    }
                    else if (_alarmScrollBarStyle == 3)
                    {
                        // With style 3, records 0 to 3 fill the vertical array and records 4 to 7
                        // fill the horizontal array at indexes 0 to 3.
                        if (i < 4)
                        {
                            _alarmVScrPressTaskID[i] = TaskManager.ReadTask(fp);
                        }
                        else
                        {
                            _alarmHScrPressTaskID[i - 4] = TaskManager.ReadTask(fp);

                        }
                    }
                }
            }
            else
            {
                // Without scroll buttons a single 24-byte record is read and no task follows it.
                bldata = new Byte[2];
                intbldata = new Byte[4];
                fp.Read(intbldata, 0, 4);
                this._alarmTouchKeyByte = CommonConstants.MAKEINT(intbldata);
                fp.Read(bldata, 0, 2);
                this._alarmPtTopLeftX = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmPtTopLeftY = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmPtBottomRtX = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmPtBottomRtY = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmNoOfPressTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmNoOfPressedTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmNoOfReleaseTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmTotalPressTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmTotalPressedTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
                fp.Read(bldata, 0, 2);
                this._alarmTotalReleaseTasks = CommonConstants.MAKEWORD(bldata[0], bldata[1]);
            }
        }

        /// <summary>
        /// Stores in _alarmTouchKeyByte the byte count of the touch-key block, using the same
        /// 24-byte record layout that ReadTaskInfo reads.
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            int ftouchkeysize;


            if (_alarmScrollBarStyle != 0)
            {
                ftouchkeysize = 0;

                // The first 4 bytes cover the leading touch-key byte count itself, giving 4 + 10 *
                // 2 = 24 bytes per record.
                ftouchkeysize += 4;
                ftouchkeysize += 2; // top left x cordinates
                ftouchkeysize += 2; // top left y cordinates
                ftouchkeysize += 2; // bottom right x cordinates
                ftouchkeysize += 2; // bottom right y cordinates
                ftouchkeysize += 2; //no of press task
                ftouchkeysize += 2; //no of pressed task
                ftouchkeysize += 2;//no of release task
                ftouchkeysize += 2;//total press task
                ftouchkeysize += 2; //total pressed task
                ftouchkeysize += 2; //total release task

                // The totals are reset first, so only the press total is nonzero after a style
                // with scroll buttons.
                TotalPressTasks = 0;
                TotalPressedTasks = 0;
                TotalReleaseTasks = 0;

                if (_alarmScrollBarStyle == 1 || _alarmScrollBarStyle == 2)
                {
                    TotalPressTasks = 16;
                    // Four records plus 16 task bytes: 24 * 4 + 16 = 112.
                    _alarmTouchKeyByte = ftouchkeysize * 4 + TotalPressTasks;
                }

                else if (_alarmScrollBarStyle == 3)
                {
                    TotalPressTasks = 32;
                    // Eight records plus 32 task bytes: 24 * 8 + 32 = 224. A nonzero style other
                    // than 1 to 3 zeroes the totals but leaves _alarmTouchKeyByte as it was.
                    _alarmTouchKeyByte = ftouchkeysize * 8 + TotalPressTasks;
                }
            }
            else
            {
                ftouchkeysize = 0;

                ftouchkeysize += 4;
                ftouchkeysize += 2; // top left x cordinates
                ftouchkeysize += 2; // top left y cordinates
                ftouchkeysize += 2; // bottom right x cordinates
                ftouchkeysize += 2; // bottom right y cordinates
                ftouchkeysize += 2; //no of press task
                ftouchkeysize += 2; //no of pressed task
                ftouchkeysize += 2;//no of release task
                ftouchkeysize += 2;//total press task
                ftouchkeysize += 2; //total pressed task
                ftouchkeysize += 2; //total release task

                TotalPressTasks = 0;
                TotalPressedTasks = 0;
                TotalReleaseTasks = 0;
                // No scroll buttons: one 24-byte record and no task bytes.
                _alarmTouchKeyByte = ftouchkeysize;
            }

        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            // sender must be a boxed DrawingOperations value, or the casts throw. almTempFlag is
            // true only while the check runs and is cleared before the base handler is called.
            almTempFlag = true;
            if ((int)(DrawingOperations)sender == 0 || (DrawingOperations)sender == DrawingOperations.RESIZING)
                MouseUpFlag = true;

            almTempFlag = false;

            base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// getDrawData runs before the animation byte count is taken. The result feeds two sizes
        /// that differ by 4: _ScreenObjectSize drops the 4, _shapeObjectSize keeps it.
        /// </summary>
        public override void SetTotalSize()
        {
            int AlarmShapeSize = 0;
            getDrawData();
            int ShapeAnimationSize = GetShapeAnimationBytes();

            AlarmShapeSize += ShapeAnimationSize;
            // The alarm block begins with 4 bytes of touch-key information, and with headings on,
            // 4 more coordinate bytes follow.
            AlarmShapeSize += 4; // Size of Touchkey byte info
            if (_alarmShowHeadings == 1)
            {
                AlarmShapeSize += 2; //coordinates
                AlarmShapeSize += 2; //coordinates
            }

            int i = 0;
            // Each column costs 1 byte, plus, when headings are shown, 2 + 21 + 2 * heading
            // length; for example a column with a 5-character heading adds 1 + 2 + 21 + 10 = 34
            // before its sequence bytes.
            for (; i < _alarmTotalNoOfColumn; i++)
            {
                AlarmShapeSize += 1;
                if (_alarmShowHeadings == 1)
                {
                    AlarmShapeSize += 2; //coordinates
                    //loop through for all columns for each number all column info
                    for (int j = 0; j < 1; j++)
                    {
                        AlarmShapeSize += 4;//bColor
                        AlarmShapeSize++;//background pattern
                        int headerlen = _alarmHeadingSize[i];
                        // Heading text is counted at two bytes per character, using the length
                        // stored in _alarmHeadingSize for that column.
                        AlarmShapeSize += headerlen * 2;
                        AlarmShapeSize += 4;//font
                        AlarmShapeSize += 4;//font size
                        AlarmShapeSize += 4;//bColor
                        AlarmShapeSize += 4;//font style;
                    }

                }
                // Products compatible with 4020 or 4030 always take one position byte per column;
                // other products take two when the column's sequence ID is 2, otherwise one.
                if ((CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier)) || (CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier)))
                    AlarmShapeSize++;
                else
                {
                    if (_alarmSequenceID[i] == 2)
                        AlarmShapeSize += 2;// coordinates - alarmSumAckDisplayPosition,alarmSumUnackDisplayPosition

                    else
                        AlarmShapeSize ++;// coordinates
                    


                }
            }
            AlarmShapeSize++; //_alarmShowScrollBar
            AlarmShapeSize++; //alarmShowClear
            AlarmShapeSize++; //alarmSecondsTimeValueFormat
            AlarmShapeSize++;//_alarmRowCounter
            // These two unlabeled bytes are part of the fixed 6-byte run of single-byte settings
            // that precedes the 4-byte button colour.
            AlarmShapeSize++;
            AlarmShapeSize++;
            AlarmShapeSize += 4; // _alarmButtonForegroundColor

            // Each horizontal or vertical bar adds 8 bytes plus 8 per button, 8 + 4 * 8 = 40, so
            // styles 1 and 2 add 40 and style 3 adds 80.
            if (_alarmScrollBarStyle == 1)
            {
                AlarmShapeSize += 8;
                for (i = 0; i < 4; i++)
                {
                    AlarmShapeSize += 8;
                }
            }
            if (_alarmScrollBarStyle == 2)
            {
                AlarmShapeSize += 8;
                for (i = 0; i < 4; i++)
                {
                    AlarmShapeSize += 8;
                }
            }
            if (_alarmScrollBarStyle == 3)
            {
                AlarmShapeSize += 8;
                for (i = 0; i < 4; i++)
                {
                    AlarmShapeSize += 8;
                }
                AlarmShapeSize += 8;
                for (int j = 0; j < 4; j++)
                {
                    AlarmShapeSize += 8;
                }
            }
            //Add extra bytes for Pixel Shift and Animation Data.
            //No space for animation in Q products
            if (_alarmType == 2 && !CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // For this alarm type, pixel shift, scroll speed and hold time each add one byte
                // plus either a 2-byte word (type 0) or CLEARDATEID bytes (type 1); any other type
                // adds nothing more.
                AlarmShapeSize++; //Animation -Alarm Pixel shift
                AlarmShapeSize++; //Animation -Alarm Pixel shift
                if (_pixelShiftType == 0)
                    AlarmShapeSize += 2; // Animation - Word length Alarm pixel shift
                else if (_pixelShiftType == 1)
                    AlarmShapeSize += CLEARDATEID; // Animation - Point Address Alarm pixel shift

                AlarmShapeSize ++; //Animation -Alarm text scroll speed
                if (_scrollSpeedType == 0)
                    AlarmShapeSize += 2; // Animation - Word length Alarm text scroll speed in milliseconds
                else if (_scrollSpeedType == 1)
                    AlarmShapeSize += CLEARDATEID; // Animation - Point Address Alarm text scroll speed in milliseconds 

                AlarmShapeSize ++; //Animation - Alarm text scroll stop time in seconds
                if (_holdTimeType == 0)
                    AlarmShapeSize += 2; // Animation - Word length Alarm text scroll stop time
                else if (_holdTimeType == 1)
                    AlarmShapeSize += CLEARDATEID; // Animation - Point Address Alarm text scroll stop time
            }

            // For example, with a 100-byte shape struct, a 10-byte indirect address tag and a
            // 300-byte alarm block, _ScreenObjectSize is 406 and _shapeObjectSize is 410.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + AlarmShapeSize; 
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + AlarmShapeSize; 
        }

        /// <summary>
        /// Draws a 24-pixel bar along the bottom edge of the shape, from tx1 to tx2, with four
        /// 22-pixel buttons stored in HScrollbtnRect[0] to [3].
        /// </summary>
        private void ShowHorizentalScrollbar(System.Drawing.Graphics pG, ref int tx1, ref int tx2, ref int ty1, ref int ty2)
        {
            int b = 24;//height
            int l = 22;//width of Scroll button width
            string imagepath1 = path + "//FirstCol.bmp";
            string imagepath2 = path + "//LeftScr.bmp";
            string imagepath3 = path + "//RightScr.bmp";
            string imagepath4 = path + "//LastCol.bmp";
            // The bar is drawn only if the shape is wider than four buttons plus
            // _alarmScrollBarWidth and taller than 24 pixels; otherwise the height is set to 0 so
            // that no bar space is reserved.
            if (_shapeWidth >(l*4) + _alarmScrollBarWidth && _shapeHeight > b)
            {
                _alarmScrollBarHight = 24;

                if (ScrollbarStyle == 3)
                {
                    HScrollboxRect = new Rectangle(tx1, ty2 - _alarmScrollBarHight, tx2 - tx1, (int)_alarmScrollBarHight);
                }
                else
                {
                    HScrollboxRect = new Rectangle(tx1, ty2 - _alarmScrollBarHight, tx2 - tx1, (int)_alarmScrollBarHight);
                }

                pG.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), HScrollboxRect);
                pG.DrawRectangle(Pens.Black, HScrollboxRect);

                // Two buttons sit at the left end, one pixel in and one pixel apart; with tx1 = 0
                // they start at x = 1 and x = 24.
                HScrollbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmScrollBarHight + 1, l, b - 1);
                pG.DrawRectangle(Pens.Black, HScrollbtnRect[0]);

                // Each button image is drawn only if its bitmap file exists, and each bitmap is
                // disposed right after drawing so the file is not held open.
                if (File.Exists(imagepath1))
                {
                    Bitmap loadedimage = new Bitmap(imagepath1);
                    pG.DrawImage(loadedimage, HScrollbtnRect[0]);
                    loadedimage.Dispose();
                }
                HScrollbtnRect[1] = new Rectangle(tx1 + l + 2, ty2 - _alarmScrollBarHight + 1, l, b - 1);
                pG.DrawRectangle(Pens.Black, HScrollbtnRect[1]);

                if (File.Exists(imagepath2))
                {
                    Bitmap loadedimage = new Bitmap(imagepath2);
                    pG.DrawImage(loadedimage, HScrollbtnRect[1]);
                    loadedimage.Dispose();
                }

                // The right-hand pair leaves _alarmScrollBarWidth pixels free at the right end;
                // with tx2 = 300 and a width of 20, they start at x = 235 and x = 258.
                HScrollbtnRect[2] = new Rectangle(tx2 - l*2 - _alarmScrollBarWidth - 1, ty2 - _alarmScrollBarHight +1 , l, b - 1);
                pG.DrawRectangle(Pens.Black, HScrollbtnRect[2]);

                if (File.Exists(imagepath3))
                {
                    Bitmap loadedimage = new Bitmap(imagepath3);
                    pG.DrawImage(loadedimage, HScrollbtnRect[2]);
                    loadedimage.Dispose();
                }

                HScrollbtnRect[3] = new Rectangle(tx2 - l- _alarmScrollBarWidth, ty2 - _alarmScrollBarHight + 1, l, b - 1);
                pG.DrawRectangle(Pens.Black, HScrollbtnRect[3]);

                if (File.Exists(imagepath4))
                {
                    Bitmap loadedimage = new Bitmap(imagepath4);
                    pG.DrawImage(loadedimage, HScrollbtnRect[3]);
                    loadedimage.Dispose();
                }
            }
            else
            {

                _alarmScrollBarHight = 0;
            }
        }

        /// <summary>
        /// Builds a label from the screen-button codes, each known code followed by "-", so the
        /// result keeps a trailing hyphen; for example codes {1, 5, 0} give "Ack-Next-".
        /// </summary>
        public string ButtonString()
        {
            string msg = string.Empty;
            try
            {
                for (int i = 0; i < _alarmSequenceIDScreenButton.Length; i++)
                {
                    // Codes outside 1 to 6 add nothing, so an array of zeros yields an empty
                    // string.
                    if (_alarmSequenceIDScreenButton[i] == 1)
                    {
                        msg += "Ack";
                        msg += "-";
                    }
                    if (_alarmSequenceIDScreenButton[i] == 2)
                    {
                        msg += "Ack All";
                        msg += "-";
                    }
                    if (_alarmSequenceIDScreenButton[i] == 3)
                    {
                        msg += "Clear";
                        msg += "-";
                    }
                    if (_alarmSequenceIDScreenButton[i] == 4)
                    {
                        msg += "Clear All";
                        msg += "-";
                    }
                    if (_alarmSequenceIDScreenButton[i] == 5)
                    {
                        msg += "Next";
                        msg += "-";
                    }
                    if (_alarmSequenceIDScreenButton[i] == 6)
                    {
                        msg += "Previous";
                        msg += "-";
                    }

                }
            }
            catch (Exception)
            { }


            return msg;
        }

    }

}
