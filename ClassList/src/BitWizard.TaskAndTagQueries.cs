/*
 * Serializes a touch button or lamp shape's frame colors and touch tasks into a FileStream, draws
 * the shape, and answers queries about the tasks, tags and screens referenced by its three task-ID
 * arrays (press, pressed, release). Draw puts the corners in order, refreshes fonts, hands off to
 * a drawing routine, then rebuilds the pixel capture when BitWizardPicturByteFlag is set.
 * OnMouseMove clears that flag and OnMouseUp sets it, so on non-QT products a capture is only
 * rebuilt on a Draw after a drag ends. The serializing and query methods read the task arrays and
 * resolve each task ID through TaskManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.IO;
using System.Collections;
namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Always writes exactly 12 bytes, so the layout after it never shifts. The frame branch
        /// writes a 1 flag, 4 bytes each for on and off text (alignment, width, two colors), the
        /// line color and two zero bytes (1+4+4+1+2 = 12); otherwise it writes 12 zeros.
        /// </summary>
        private void WriteFrameInfo(FileStream fp)
        {
            // A frame record is written when either the on-text or the off-text border style is
            // Frame, even if only one of them uses it.
            if (_bwOnTextBorder3DStyle == RectBorderStyle.Frame || _bwOffTextBorder3DStyle == RectBorderStyle.Frame)
            {
                fp.WriteByte(1);
                fp.WriteByte(OnTextFrameAlignmentValue);
                fp.WriteByte(OnTextFrameWidth);
                // For color-reversed products each color index goes through ReverseByte before it
                // is written. A color index outside 0–255 makes Convert.ToByte throw
                // OverflowException.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    // Alignment 0 picks the bottom-right/top-left color pair and any other value
                    // picks bottom-left/top-right. Either way the bottom color is written before
                    // the top color.
                    if (OnTextFrameAlignmentValue == 0)
                    {
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OnTextBottomRightColor))));//BR Color
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OnTextTopLeftColor))));//TL Color
                    }
                    else
                    {
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OnTextBottomLeftColor))));//BL Color
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OnTextTopRightColor))));//TR Color
                    }
                }
                else
                {
                    if (OnTextFrameAlignmentValue == 0)
                    {
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OnTextBottomRightColor)));//BR Color
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OnTextTopLeftColor)));//TL Color
                    }
                    else
                    {
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OnTextBottomLeftColor)));//BL Color
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OnTextTopRightColor)));//TR Color
                    }
                }
                // The off-text block repeats the on-text block exactly, using the off-text
                // alignment, width and corner colors.
                fp.WriteByte(OffTextFrameAlignmentValue);
                fp.WriteByte(OffTextFrameWidth);
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    if (OffTextFrameAlignmentValue == 0)
                    {
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OffTextBottomRightColor))));//BR Color
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OffTextTopLeftColor))));//TL Color
                    }
                    else
                    {
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OffTextBottomLeftColor))));//BL Color
                        fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(OffTextTopRightColor))));//TR Color
                    }
                }
                else
                {
                    if (OffTextFrameAlignmentValue == 0)
                    {
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OffTextBottomRightColor)));//BR Color
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OffTextTopLeftColor)));//TL Color
                    }
                    else
                    {
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OffTextBottomLeftColor)));//BL Color
                        fp.WriteByte(Convert.ToByte(GetColorIndex(OffTextTopRightColor)));//TR Color
                    }

                }


                // The shape line color follows both text blocks and gets the same reverse rule as
                // the other colors.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    fp.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(GetColorIndex(ShapeLineColor))));
                else
                    fp.WriteByte(Convert.ToByte(GetColorIndex(ShapeLineColor)));

                // Two zero padding bytes bring the frame record to the same 12-byte length as the
                // empty branch.
                fp.WriteByte(0);
                fp.WriteByte(0);
            }
            else
            {
                // An all-zero record of the same length marks that no frame is used.
                for (byte i = 0; i < 12; i++)
                    fp.WriteByte(0);
            }
        }

        /// <summary>
        /// Record layout: a 4-byte touch key, four 2-byte coordinates, six 2-byte counts, the
        /// press, pressed and release task bodies in that order, then a flag byte with optional
        /// touch-action tag bytes. SetTaskSize runs before any write, so the counts and totals
        /// written are the values left after it.
        /// </summary>
        public override void WriteTaskInfo(FileStream fp)
        {
            SetTaskSize();

            // One 2-byte buffer is reused for every word, and BREAKWORD refills it before each
            // Write.
            byte[] bytearrTmp = new byte[2];
            byte[] byteTouchKeyByte = new byte[4];
            // BREAKINT splits TouchKeyByte into the 4-byte buffer written first.
            CommonConstants.BREAKINT(byteTouchKeyByte, TouchKeyByte);
            fp.Write(byteTouchKeyByte, 0, 4);

            // Vertical products write TLY, TLX, BRY, BRX. All others write TLX, BRY, BRX, TLY, so
            // the two layouts differ in order and are not just X/Y swaps.
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                CommonConstants.BREAKWORD(bytearrTmp, PtTopLeftY);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtTopLeftX);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtBottomRtY);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtBottomRtX);
                fp.Write(bytearrTmp, 0, 2);
            }
            else
            {

                CommonConstants.BREAKWORD(bytearrTmp, PtTopLeftX);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtBottomRtY);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtBottomRtX);
                fp.Write(bytearrTmp, 0, 2);
                CommonConstants.BREAKWORD(bytearrTmp, PtTopLeftY);
                fp.Write(bytearrTmp, 0, 2);
            }

            // Per-event counts come first: they set how many task bodies the loops below write for
            // each event.
            CommonConstants.BREAKWORD(bytearrTmp, NoOfPressTasks);
            fp.Write(bytearrTmp, 0, 2);

            CommonConstants.BREAKWORD(bytearrTmp, NoOfPressedTasks);
            fp.Write(bytearrTmp, 0, 2);

            CommonConstants.BREAKWORD(bytearrTmp, NoOfReleaseTasks);
            fp.Write(bytearrTmp, 0, 2);

            // The three totals follow the counts and come before any task body.
            CommonConstants.BREAKWORD(bytearrTmp, TotalPressTasks);
            fp.Write(bytearrTmp, 0, 2);

            CommonConstants.BREAKWORD(bytearrTmp, TotalPressedTasks);
            fp.Write(bytearrTmp, 0, 2);

            CommonConstants.BREAKWORD(bytearrTmp, TotalReleaseTasks);
            fp.Write(bytearrTmp, 0, 2);

            int loopCntr = 0;
            // Each loop runs to its NoOf count, not to the array length, so each count must not
            // exceed the length of its array or indexing throws.
            for (; loopCntr < NoOfPressTasks; loopCntr++)
                TaskManager.WriteTask(fp, _bitwizardPressTaskID[loopCntr]);

            loopCntr = 0;
            for (; loopCntr < NoOfPressedTasks; loopCntr++)
                TaskManager.WriteTask(fp, _bitwizardPressedTaskID[loopCntr]);

            loopCntr = 0;
            for (; loopCntr < NoOfReleaseTasks; loopCntr++)
                TaskManager.WriteTask(fp, _bitwizardReleaseTaskID[loopCntr]);

            // A 1 byte followed by all of TouchActionTagBytes marks that the show/hide/enable task
            // is present. Otherwise only a single 0 byte is written.
            if (ShowHideEnableTaskBit)
            {
                fp.WriteByte(1);
                fp.Write(TouchActionTagBytes, 0, TouchActionTagBytes.Length);
            }
            else
            {
                fp.WriteByte(0);
            }

        }
        /// <summary>
        /// Shapes with the HIDEPOPUPSCREEN ID never report a hit, so they cannot be picked with the
        /// mouse. Other IDs use the base hit test.
        /// </summary>
        public override bool IsPointInShape(int X, int Y)
        {
            if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                return false;
            else
                return base.IsPointInShape(X, Y);

        }
        /// <summary>
        /// HIDEPOPUPSCREEN shapes are likewise never caught by a selection rectangle.
        /// </summary>
        public override bool IsShapeInRect(Rectangle rect)
        {
            if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                return false;
            else
                return base.IsShapeInRect(rect);

        }
        /// <summary>
        /// Order matters here. Fonts are converted before drawing, drawn fonts are written back
        /// into LOGFONT data, and metrics are read afterwards. The pixel capture comes after all of
        /// that, and the _shapeEV3Shape corners are set last.
        /// </summary>
        public override void Draw(Graphics pG)
        {

            // On QT products the background true color is refreshed from the fill color and the
            // gradient from GradientTrueCol. Transparency then overrides the gradient with
            // Color.Transparent.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                ShapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                ShapeGradientFillTrueColor = System.Drawing.Color.FromArgb((int)GradientTrueCol);
                if (Transparency)
                {
                    ShapeGradientFillTrueColor = Color.Transparent;
                }
            }

            CheckForMinObjectSize();
            IntPtr hdc;
            // This one-shot conversion builds Font objects from the stored LOGFONTs and recomputes
            // font heights from point sizes. Clearing the flag at the end stops it from running
            // again on later draws.
            if (_bwConvertToLogFont)
            {
                hdc = pG.GetHdc();
                _bwOnTextMappedFont = CommonConstants.ConvertLogFontToFont(_bwOnTextLogFont, ref _bitwizardOnTextFontInfo, OnTextCharOfFaceName);
                // Height is the negated point size times the device's vertical DPI over 72. For
                // example, 12 pt at 96 dpi gives -(12*96)/72 = -16. The negative sign is the GDI
                // convention for matching character height rather than cell height.
                _bitwizardOnTextFontInfo._fFontHeight = -(_bitwizardOnTextFontInfo._fPtSzForFont * GetDeviceCaps(hdc, (int)DeviceCaps.LOGPIXELSY)) / 72;
                _bitwizardOffTextFontInfo._fFontHeight = -(_bitwizardOffTextFontInfo._fPtSzForFont * GetDeviceCaps(hdc, (int)DeviceCaps.LOGPIXELSY)) / 72;
                _bitwizardLblFontInfo._fFontHeight = -(_bitwizardLblFontInfo._fPtSzForFont * GetDeviceCaps(hdc, (int)DeviceCaps.LOGPIXELSY)) / 72;
                // GDI+ calls on pG are not allowed while its HDC is held, so the HDC is released
                // before the remaining font conversions.
                pG.ReleaseHdc();
                // The off-text font is rebuilt only if one already exists. The label font is
                // rebuilt only when the object has a label.
                if (_bwOffTextMappedFont != null)
                    _bwOffTextMappedFont = CommonConstants.ConvertLogFontToFont(_bwOffTextLogFont, ref _bitwizardOffTextFontInfo, OffTextCharOfFaceName);
                if (Convert.ToBoolean(ObjProp._opObjLabel))
                    _bwLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_bwLabelTextLogFont, ref _bitwizardLblFontInfo, LblCharOfFaceName);
                _bwConvertToLogFont = false;
            }

            // Antialiasing is turned off while a pending capture exists for an FB-tag shape, and
            // also for transparent shapes on FP2-series products.
            if (BitWizardPicturByteFlag && _bitwizardFBTag)
                pG.SmoothingMode = SmoothingMode.None;

            if (CommonConstants.IsProductFP2SeriesHMIOnly_Series(CommonConstants.ProductDataInfo.iProductID))
            {               
                if (Transparency)
                {
                    pG.SmoothingMode = SmoothingMode.None;
                }
            }
            // Local copies of the corners are swapped so that TL is the minimum. For example, TL
            // (50,40) and BR (10,60) become x 10..50 and y 40..60, giving width 40 and height 20.
            // The stored _shapeTL and _shapeBR are not changed.
            int tempShapeTLX = _shapeTL.X;
            int tempShapeTLY = _shapeTL.Y;
            int tempShapeBRX = _shapeBR.X;
            int tempShapeBRY = _shapeBR.Y;
            int  tmp;
            if (tempShapeTLX > tempShapeBRX)
            {
                tmp = tempShapeTLX;
                tempShapeTLX = tempShapeBRX;
                tempShapeBRX = tmp;				
            }
            if (tempShapeTLY > tempShapeBRY)
            {
                tmp = tempShapeTLY;
                tempShapeTLY = tempShapeBRY;
                tempShapeBRY = tmp;							
            }

            // Size fields are updated before the empty-size check, so they stay current even when
            // nothing is drawn.
            _shapeHeight = tempShapeBRY - tempShapeTLY;
            _shapeWidth = tempShapeBRX - tempShapeTLX;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            
            Rectangle rect = new Rectangle(tempShapeTLX, tempShapeTLY, tempShapeBRX-tempShapeTLX,tempShapeBRY-tempShapeTLY);
            // ClearType grid fitting is used only for pure white text whose on-text font is larger
            // than 10.
            if (_shapeTextColor.R == 255 && _shapeTextColor.G == 255 && _shapeTextColor.B == 255 && OnTextMappedFont.Size > 10)
                pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // A zero-width or zero-height shape returns here. That skips font write-back, metrics,
            // pixel capture and the _shapeEV3Shape update.
            if (rect.Height <= 0 || rect.Width <= 0)
                return;

            // Navigation, bit-action, tag-arithmetic, print, alarm and block-copy IDs are drawn as
            // simple buttons. BITBUTTON and BITLAMP use DrawBitWizard. Any other ID draws nothing
            // in this method.
            if (_shapeID == DrawingObjects.GOTO || _shapeID == DrawingObjects.NEXT || _shapeID == DrawingObjects.PREV ||
                 _shapeID == DrawingObjects.GOTOPOPUPSCREEN || _shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                    _shapeID == DrawingObjects.SET || _shapeID == DrawingObjects.RESET || _shapeID == DrawingObjects.MOMENTARY ||
                        _shapeID == DrawingObjects.TOGGLE || _shapeID == DrawingObjects.HOLDON ||
                            _shapeID == DrawingObjects.HOLDOFF || _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                                _shapeID == DrawingObjects.ADDVALUETOTAG || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                                    _shapeID == DrawingObjects.ADDTAGS || _shapeID == DrawingObjects.SUBTRACTTAGS ||
                                        _shapeID == DrawingObjects.PRINT || _shapeID == DrawingObjects.NEXT_ALARM ||
                                            _shapeID == DrawingObjects.PREV_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                                            	 _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS  | _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || 
                                                    _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                DrawSimpleAndNavigationButton(pG, rect);
            else if ((_shapeID == DrawingObjects.BITBUTTON || _shapeID == DrawingObjects.BITLAMP) && rect.Width > 0 && rect.Height > 0)
                DrawBitWizard(pG, rect);
            // After drawing, each mapped font is converted back into its LOGFONT, and its face
            // name is copied into a new short array sized by _fLenOfFaceName. The off-text and
            // label fonts follow the same null and label guards used when they were created.
            CommonConstants.ConvertFontToLogFont(_bwOnTextMappedFont, _bwOnTextLogFont, ref _bitwizardOnTextFontInfo);
            _bitwizardOnTextCharOfFaceName = new short[_bitwizardOnTextFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray(_bwOnTextLogFont.lfFaceName, _bitwizardOnTextCharOfFaceName);

            if (_bwOffTextMappedFont != null)
            {
                CommonConstants.ConvertFontToLogFont(_bwOffTextMappedFont, _bwOffTextLogFont, ref _bitwizardOffTextFontInfo);
                _bitwizardOffTextCharOfFaceName = new short[_bitwizardOffTextFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_bwOffTextLogFont.lfFaceName, _bitwizardOffTextCharOfFaceName);
            }

            if (Convert.ToBoolean(ObjProp._opObjLabel))
            {
                CommonConstants.ConvertFontToLogFont(_bwLabelTextMappedFont, _bwLabelTextLogFont, ref _bitwizardLblFontInfo);
                _bitwizardLblCharOfFaceName = new short[_bitwizardLblFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_bwLabelTextLogFont.lfFaceName, _bitwizardLblCharOfFaceName);
            }
            // A fresh HDC is taken only for GetTextMetrics and released before the pixel capture,
            // which needs pG free again.
            hdc = pG.GetHdc();
            GetTextMetrics(hdc, _bwOnTextTextMetric);
            // ConvertFontToLogFont has set the point sizes; its height is the negative character
            // height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.
            GetTextMetrics(hdc, _bwOffTextTextMetric);

            // Label metrics are read only when the object has a label, matching the label font
            // guard above.
            if (Convert.ToBoolean(ObjProp._opObjLabel))
            {
                GetTextMetrics(hdc, _bwLabelTextTextMetric);
            }
            pG.ReleaseHdc();
            // The capture runs once per set flag because the flag is cleared first. For FB-tag
            // shapes the off-state picture is taken by forcing the simulation state to "Off",
            // copying PrizmPixelArray into _bitWizardOffTextPixelArray, and then restoring the
            // saved state. Products that are not color-reversed use the 32-bit capture.
            if (BitWizardPicturByteFlag && !CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                BitWizardPicturByteFlag = false;
                if (_bitwizardFBTag)
                {
                    String tmpSimu = _bitwizardSimulation;
                    _bitwizardSimulation = "Off";
                    if(!CommonConstants.ProductDataInfo.IsColorReverse)
                        get32BitPixelData();
                    else
                        getPixelData();
                    // The buffer size is (height+1)*(width+2)*2 bytes. A 40x20 shape gives 21*42*2
                    // = 1764. Array.CopyTo needs PrizmPixelArray to fit in it.
                    _bitWizardOffTextPixelArray = new Byte[((tempShapeBRY - tempShapeTLY) + 1) * (1 + (tempShapeBRX - tempShapeTLX) + 1) * 2];

                    if (PrizmPixelArray != null)
                        PrizmPixelArray.CopyTo(_bitWizardOffTextPixelArray, 0);
                    _bitwizardSimulation = tmpSimu;
                }
                // After the simulation state is restored, the capture is repeated for the current
                // state. HIDEPOPUPSCREEN shapes get no capture here.
                if (_shapeID != DrawingObjects.HIDEPOPUPSCREEN)
                    if(!CommonConstants.ProductDataInfo.IsColorReverse)
                        get32BitPixelData();
                    else
                        getPixelData();
            }
            else if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                BitWizardPicturByteFlag = false;

            // The raw corners are used, not the swapped copies, so a reversed drag keeps its order
            // here. Convert.ToInt16 throws for coordinates outside -32768..32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // Button styles 4 to 7 store a bottom-right Y one pixel above the shape's real bottom.
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                _shapeEV3Shape._BottomRightX=Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY=Convert.ToInt16(_shapeBR.Y-1);
            }
        }

        /// <summary>
        /// Clearing the flag during a drag stops Draw from recapturing pixels on every move.
        /// </summary>
        public override void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            base.OnMouseMove(ref sender, e, pdrawObject);
            BitWizardPicturByteFlag = false;
        }

        /// <summary>
        /// Setting the flag on release makes the next Draw rebuild the pixel capture on non-QT
        /// products.
        /// </summary>
        public override void OnMouseUp(Object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            BitWizardPicturByteFlag = true;
        }

        /// <summary>
        /// Any entry in ScreenNotDefinedList counts as missing, and _bitwizardScreenName is
        /// reported through the ref. When the list is empty, pScreenName is left unchanged.
        /// </summary>
        public override bool IsScreenNumberNotPresent( ref string pScreenName)
        {
            if (ScreenNotDefinedList.Count > 0)
            {
                pScreenName = _bitwizardScreenName;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The stored screen number is returned whatever name is passed in, and the ref argument is
        /// not touched.
        /// </summary>
        public override int GetScreenNumber(ref string pstrScreenName)
        {
            return (int)_bitwizardScreenNo;
        }

       /// <summary>
       /// A match in IsArrayContainsTagID wins first. Under the master protocol every check runs
       /// and the results are ORed without an early exit. Otherwise the method returns at the first
       /// match. In both branches the direct/indirect address check counts only when
       /// _bitwizardFBTag is set, and null task arrays are skipped.
       /// </summary>
       public override bool IsShapeContainsTagID(int pTagID)
        {
             if (IsArrayContainsTagID(pTagID))
                return true;
            else
            {
                
                if (CommonConstants._g_MasterProtocol)
                {
                    // flag gathers every check in this branch so all tasks are still queried
                    // through TaskManager after a match.
                    bool flag = false;
                    if (IsAnimationContainsTagID(pTagID))
                         flag = true;

                     if (IsDirIndAddressContainsTagID(pTagID) && _bitwizardFBTag)
                         flag = true;

                    if (_bitwizardPressTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardPressTaskID[index])))
                                flag = true;
                        }
                    }
                    if (_bitwizardPressedTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardPressedTaskID[index])))
                                flag = true;
                        }
                    }
                    if (_bitwizardReleaseTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardReleaseTaskID[index])))
                                flag = true;
                        }
                    }
                    if (flag)
                        return true;
                    else
                        return false;
                }
                else
                {
                    // && binds tighter than ||, so this reads animation || (address && FB tag),
                    // the same rule as the master-protocol branch.
                    if (IsAnimationContainsTagID(pTagID) || IsDirIndAddressContainsTagID(pTagID) && _bitwizardFBTag)
                        return true;
                    if (_bitwizardPressTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardPressTaskID[index])))
                                return true;
                        }
                    }
                    if (_bitwizardPressedTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardPressedTaskID[index])))
                                return true;
                        }
                    }
                    if (_bitwizardReleaseTaskID != null)
                    {
                        for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, Convert.ToInt32(_bitwizardReleaseTaskID[index])))
                                return true; ;
                        }
                    }
                    return false;
                }
            }
        }

       /// <summary>
       /// Copies the press IDs into a new list in array order, and TrimExcess sets the capacity to
       /// the count. Unlike GetTaskIDList, there is no null guard, so the array must exist.
       /// </summary>
       public override List<int> GetPressTaskIDList()
       {
           List<int> pressTaskIDList = new List<int>();
            for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                pressTaskIDList.Add(_bitwizardPressTaskID[i]);
            pressTaskIDList.TrimExcess();
            return pressTaskIDList;
       }

       /// <summary>
       /// Same copy as the press list, for the pressed-event array.
       /// </summary>
       public override List<int> GetPressedTaskIDList()
       {
           List<int> pressedTaskIDList = new List<int>();
            for (int i = 0; i < _bitwizardPressedTaskID.Length; i++)
                pressedTaskIDList.Add(_bitwizardPressedTaskID[i]);
            pressedTaskIDList.TrimExcess();
            return pressedTaskIDList;

       }

       /// <summary>
       /// Same copy as the press list, for the release-event array.
       /// </summary>
       public override List<int> GetReleasedTaskIDList()
       {
           List<int> releasedTaskIDList = new List<int>();
            for (int i = 0; i < _bitwizardReleaseTaskID.Length; i++)
                releasedTaskIDList.Add(_bitwizardReleaseTaskID[i]);
            releasedTaskIDList.TrimExcess();
            return releasedTaskIDList;

       }


        /// <summary>
        /// Each array is replaced with a new one sized to its list's Count and filled by CopyTo.
        /// Later changes to the caller's lists do not reach the shape. A null list throws.
        /// </summary>
        public override void SetTouchScreenTasksListIDList(List<int> pPressTaskIDList, List<int> pPressedTaskIDList, List<int> pReleasedTaskIDList)
        {
            _bitwizardPressTaskID = new int[pPressTaskIDList.Count];
            _bitwizardPressedTaskID = new int[pPressedTaskIDList.Count];
            _bitwizardReleaseTaskID = new int[pReleasedTaskIDList.Count];

            pPressTaskIDList.CopyTo(_bitwizardPressTaskID);
            pPressedTaskIDList.CopyTo(_bitwizardPressedTaskID);
            pReleasedTaskIDList.CopyTo(_bitwizardReleaseTaskID);
        }

        /// <summary>
        /// Returns boxed ints in press, pressed, release order, keeping duplicates and repeats
        /// across events.
        /// </summary>
        public override ArrayList GetAllTaskID()
        {
            ArrayList _arrAllTask = new ArrayList();
            for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
                _arrAllTask.Add(_bitwizardPressTaskID[index]);

            for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
                _arrAllTask.Add(_bitwizardPressedTaskID[index]);

            for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
                _arrAllTask.Add(_bitwizardReleaseTaskID[index]);

            return _arrAllTask;
        }

        /// <summary>
        /// Adds to the caller's list and returns that same list, adding an ID only if Contains
        /// finds it absent. Only tasks accepted by IsValidTaskForGlobalBlockList count.
        /// CopyTagBToTagA tasks add TagID1 only when it is non-negative and its register type is
        /// 51; other tasks add TagID1 unconditionally. Any TagID2 above 0 is added for every valid
        /// task.
        /// </summary>
        public override ArrayList GetUniqueTagID(ArrayList parrTagIDList)
        {
            
            // Reused for every task in all three loops and overwritten before each read.
            int iTaskTagID2 = 0;
            for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardPressTaskID[index]))
                {
                    TaskCode taskCode = (TaskCode)TaskManager.GetTaskCode(_bitwizardPressTaskID[index]);
                    if(taskCode != TaskCode.CopyTagBToTagA)
                    {
                        if (!parrTagIDList.Contains(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressTaskID.GetValue(index)))))
                            parrTagIDList.Add(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressTaskID.GetValue(index))));
                    }
                    else
                    {
                        // RegisterType non retentive use tag address from tagid1
                        int iTagID = -1;
                        int iRegisterType = 0;

                        iTagID = TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressTaskID.GetValue(index)));
                        if (iTagID >= 0)
                        {
                            iRegisterType = ProjectTagInformation.GetRegisterType(
                                                     CommonConstants.SelectedProjectID,
                                                     iTagID
                                                 );
                            if (iRegisterType == 51)
                            {
                                if (!parrTagIDList.Contains(iTagID))
                                    parrTagIDList.Add(iTagID);
                            }
                        }
                    }
                    iTaskTagID2 = TaskManager.GetTagID2(_bitwizardPressTaskID[index]);
                    if (iTaskTagID2 > 0)
                    {
                        if (!parrTagIDList.Contains(iTaskTagID2))
                            parrTagIDList.Add(iTaskTagID2);
                    }
                }
            }

            // The pressed-event loop applies the same rules as the press loop above.
            for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardPressedTaskID[index]))
                {
                    TaskCode taskCode = (TaskCode)TaskManager.GetTaskCode(_bitwizardPressedTaskID[index]);
                    if (taskCode != TaskCode.CopyTagBToTagA)
                    {
                        if (!parrTagIDList.Contains(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressedTaskID.GetValue(index)))))
                            parrTagIDList.Add(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressedTaskID.GetValue(index))));
                    }
                    else
                    {
                        // RegisterType non retentive use tag address from tagid1
                        int iTagID = -1;
                        int iRegisterType = 0;

                        iTagID = TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressedTaskID.GetValue(index)));
                        if (iTagID >= 0)
                        {
                            iRegisterType = ProjectTagInformation.GetRegisterType(
                                                     CommonConstants.SelectedProjectID,
                                                     iTagID
                                                 );
                            if (iRegisterType == 51)
                            {
                                if (!parrTagIDList.Contains(iTagID))
                                    parrTagIDList.Add(iTagID);
                            }
                        }
                    }
                    iTaskTagID2 = TaskManager.GetTagID2(_bitwizardPressedTaskID[index]);
                    if (iTaskTagID2 > 0)
                    {
                        if (!parrTagIDList.Contains(iTaskTagID2))
                            parrTagIDList.Add(iTaskTagID2);
                    }
                }
            }

            // The release-event loop applies the same rules. After it, the list holds the tags of
            // all three events.
            for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_bitwizardReleaseTaskID[index]))
                {
                    TaskCode taskCode = (TaskCode)TaskManager.GetTaskCode(_bitwizardReleaseTaskID[index]);
                    if (taskCode != TaskCode.CopyTagBToTagA)
                    {
                        if (!parrTagIDList.Contains(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardReleaseTaskID.GetValue(index)))))
                            parrTagIDList.Add(TaskManager.GetTagID1(Convert.ToInt32(_bitwizardReleaseTaskID.GetValue(index))));
                    }
                    else
                    {
                        // RegisterType non retentive use tag address from tagid1
                        int iTagID = -1;
                        int iRegisterType = 0;

                        iTagID = TaskManager.GetTagID1(Convert.ToInt32(_bitwizardReleaseTaskID.GetValue(index)));
                        if (iTagID >= 0)
                        {
                            iRegisterType = ProjectTagInformation.GetRegisterType(
                                                     CommonConstants.SelectedProjectID,
                                                     iTagID
                                                 );
                            if (iRegisterType == 51)
                            {
                                if (!parrTagIDList.Contains(iTagID))
                                    parrTagIDList.Add(iTagID);
                            }
                        }
                    }

                    iTaskTagID2 = TaskManager.GetTagID2(_bitwizardReleaseTaskID[index]);
                    if (iTaskTagID2 > 0)
                    {
                        if (!parrTagIDList.Contains(iTaskTagID2))
                            parrTagIDList.Add(iTaskTagID2);
                    }
                }
            }
            return parrTagIDList;
        }

        /// <summary>
        /// Returns true at the first task in press, pressed, release order whose TagID1 is not -1.
        /// If all three arrays are empty, the result is false.
        /// </summary>
        public override bool IsTagAssociated()
        {
            for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
            {
                if (TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressTaskID.GetValue(index))) != -1)
                    return true;
            }
            for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
            {
                if (TaskManager.GetTagID1(Convert.ToInt32(_bitwizardPressedTaskID.GetValue(index))) != -1)
                    return true;
            }
            for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
            {
                if (TaskManager.GetTagID1(Convert.ToInt32(_bitwizardReleaseTaskID.GetValue(index))) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Appends to the caller's list in press, pressed, release order, skipping null arrays.
        /// Duplicates are not removed.
        /// </summary>
        public override List<int> GetTaskIDList(List<int> parrTaskIDList)
        {
            if (_bitwizardPressTaskID != null)
            {
                for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
                    parrTaskIDList.Add(_bitwizardPressTaskID[index]);
            }
            if (_bitwizardPressedTaskID != null)
            {
                for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
                    parrTaskIDList.Add(_bitwizardPressedTaskID[index]);
            }
            if (_bitwizardReleaseTaskID != null)
            {
                for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
                    parrTaskIDList.Add(_bitwizardReleaseTaskID[index]);
            }
            return parrTaskIDList;
        }

        /// <summary>
        /// Press and release tasks match on GoToScreen, GoToPopUpScreen or SendEmail, while pressed
        /// tasks match only on the first two. Each matching task is looked up through
        /// GetTaskIDIndex and compared by ScreenNumber, and the method returns true at the first
        /// hit.
        /// </summary>
        public override bool IsScreenUsedInAnyTask(int pScreenNumber)
        {
            for (int index = 0; index < _bitwizardPressTaskID.Length; index++)
            {
                if (TaskManager.GetTaskCode(_bitwizardPressTaskID[index]) == Convert.ToInt16(TaskCode.GoToScreen) ||
                        TaskManager.GetTaskCode(_bitwizardPressTaskID[index]) == Convert.ToInt16(TaskCode.GoToPopUpScreen) ||
                            TaskManager.GetTaskCode(_bitwizardPressTaskID[index]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[index])];
                    if (task.ScreenNumber == pScreenNumber)
                        return true;
                }
            }
            for (int index = 0; index < _bitwizardPressedTaskID.Length; index++)
            {
                if (TaskManager.GetTaskCode(_bitwizardPressedTaskID[index]) == Convert.ToInt16(TaskCode.GoToScreen) ||
                        TaskManager.GetTaskCode(_bitwizardPressedTaskID[index]) == Convert.ToInt16(TaskCode.GoToPopUpScreen))
                {
                    Task task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressedTaskID[index])];
                    if (task.ScreenNumber == pScreenNumber)
                        return true;
                }

            }
            for (int index = 0; index < _bitwizardReleaseTaskID.Length; index++)
            {
                if (TaskManager.GetTaskCode(_bitwizardReleaseTaskID[index]) == Convert.ToInt16(TaskCode.GoToScreen) ||
                        TaskManager.GetTaskCode(_bitwizardReleaseTaskID[index]) == Convert.ToInt16(TaskCode.GoToPopUpScreen) ||
                            TaskManager.GetTaskCode(_bitwizardReleaseTaskID[index]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardReleaseTaskID[index])];
                    if (task.ScreenNumber == pScreenNumber)
                        return true;
                }

            }
            return false;
        }
    }



}
