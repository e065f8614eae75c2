using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Drawing = System.Drawing;

namespace ClassList
{
    /// <summary>
    /// Rectangular shapes are those whose user selection and overall 
    /// selection are most easily performed 'visually' instead of listbox 
    /// manipulation. They include both regular static shapes, ASCII text
    /// and MultiState objects.  This is an abstract base class.
    /// </summary>
    [Serializable]
    abstract public partial class Rectangular : Shape
    {
        protected System.Drawing.Size _shapeSize;

        /// <summary>
        /// Purpose to use the CreateCompatibleDC method defined in the win32 GDI library. 
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "GetPixel")]
        public static extern int GetPixel(IntPtr hdc, int x, int y);

        /// <summary>
        /// Index of GetDeviceCaps: vertical pixels per logical inch.
        /// </summary>
        public enum DeviceCaps
        {
            LOGPIXELSY = 90
        }
        public enum GetDeviceCaps_nIndex
        {
            LOGPIXELSY = 90
        }

        /// <summary>
        /// GetDeviceCaps of gdi32 for the one index the objects ask for, LOGPIXELSY (90): the
        /// vertical resolution of the device context, read through System.Drawing (gdi32 has no
        /// counterpart under Mono).
        /// </summary>
        public static int GetDeviceCaps(IntPtr hdc, int nIndex)
        {
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                return (int)g.DpiY;
            }
        }

        /// <summary>
        /// GetTextMetrics of gdi32: fills lptm with the height, ascent, descent and internal
        /// leading, in pixels of the device context, of the font a device context starts with
        /// (no font is selected into the contexts the objects ask), read through System.Drawing.
        /// </summary>
        public static bool GetTextMetrics(IntPtr hdc, CommonConstants.TEXTMETRIC lptm)
        {
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                Font font = SystemFonts.DefaultFont;
                FontFamily family = font.FontFamily;
                float emPixels = font.SizeInPoints * g.DpiY / 72f;
                float unitPixels = emPixels / family.GetEmHeight(font.Style);
                lptm.tmAscent = (int)Math.Round(family.GetCellAscent(font.Style) * unitPixels);
                lptm.tmDescent = (int)Math.Round(family.GetCellDescent(font.Style) * unitPixels);
                lptm.tmHeight = lptm.tmAscent + lptm.tmDescent;
                lptm.tmInternalLeading = lptm.tmHeight - (int)Math.Round(emPixels);
            }
            return true;
        }
        /// <summary>
        /// Operation to perform on mouse release.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Mouse Event Data.</param>
        public override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            /* Most drawings are as big as the operator dragged them. */
            if ((DrawingOperations)sender == DrawingOperations.DRAWING)
            {
                int iTempSwap;
                /* Operator may drag from lower-right to upper-left corner.  
                 * Check for this condition. */
                if (_shapeTL.X > _shapeBR.X)
                {
                    iTempSwap = _shapeTL.X;
                    _shapeTL.X = _shapeBR.X;
                    _shapeBR.X = iTempSwap;
                }

                if (_shapeTL.Y > _shapeBR.Y)
                {
                    iTempSwap = _shapeTL.Y;
                    _shapeTL.Y = _shapeBR.Y;
                    _shapeBR.Y = iTempSwap;
                }

                // A negative corner is clamped to 1, not 0.
                if (_shapeTL.X < 0)
                    _shapeTL.X = 1;

                if (_shapeTL.Y < 0)
                    _shapeTL.Y = 1;

                if (_shapeBR.X > Shape.MAX_WINDOW_SIZE_X)
                    _shapeBR.X = Shape.MAX_WINDOW_SIZE_X;

                if (_shapeBR.Y > Shape.MAX_WINDOW_SIZE_Y)
                    _shapeBR.Y = Shape.MAX_WINDOW_SIZE_Y;

                _shapeHeight = _shapeBR.Y - _shapeTL.Y;
                _shapeWidth = _shapeBR.X - _shapeTL.X;

                _shapeSize.Height = _shapeHeight;
                _shapeSize.Width = _shapeWidth;
                /* If the object is bigger than a minimum size */
                if ((_shapeSize.Height > 10 && _shapeSize.Width > 10))
                {
                    /* If shape snaps to ASCII grid*/
                    if (CommonConstants.ProductDataInfo.BlSnapToGrid)
                    {
                        int iTempStorage_x = _shapeBR.X;
                        // This rounds the bottom-right corner up to the next grid multiple, even
                        // when it already lies on one. With a grid width of 8, both X=100 and X=96
                        // become 104.
                        int row_x = iTempStorage_x / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1;
                        int iTempStorageTemp_X = (row_x * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width);
                        int iTempStorage_y = _shapeBR.Y;
                        int row_y = iTempStorage_y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1;
                        int iTempStorageTemp_y = (row_y * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height);
                        _shapeBR.X = (iTempStorageTemp_X);
                        _shapeBR.Y = (iTempStorageTemp_y);
                    }
                }
                /* Else if skinny, use default size */
                else
                {
                    _shapeBR.X = _shapeTL.X + CommonConstants.GetShapeDefaultWidthSize((byte)_shapeID);
                    _shapeBR.Y = _shapeTL.Y + CommonConstants.GetShapeDefaultHeightSize((byte)_shapeID);
                    int iTempStorageTemp_x, iTempStorageTemp_y;

                    /* And Check For Screen Boundaries */
                    if (_shapeBR.X > Shape.MAX_WINDOW_SIZE_X)
                    {
                        // The shape is shifted back by the overflow so it keeps its default size.
                        // For example, if the maximum is 320 and BR.X is 330, both corners move
                        // left by 10.
                        iTempStorageTemp_x = _shapeBR.X - Shape.MAX_WINDOW_SIZE_X;
                        _shapeBR.X -= (iTempStorageTemp_x);
                        _shapeTL.X -= (iTempStorageTemp_x);
                    }

                    if (_shapeBR.Y > Shape.MAX_WINDOW_SIZE_Y)
                    {
                        iTempStorageTemp_y = _shapeBR.Y - Shape.MAX_WINDOW_SIZE_Y;
                        _shapeBR.Y -= iTempStorageTemp_y;
                        _shapeTL.Y -= iTempStorageTemp_y;
                    }
                }
            }
            /* Pie charts also have an unusual on-mouse up handler.  Many 
             * of these calculations are performed in Generate() instead. */
            if (_shapeID == DrawingObjects.PIE)
            {
                ((Pie)this).ControlX2 = e.X;
                ((Pie)this).ControlY2 = e.Y;
                ((Pie)this).ControlX1 = _shapeTL.X;
                ((Pie)this).ControlY1 = _shapeTL.Y;
            }

            /* Arcs have an unusual on-mouse up handler.  Many of these 
             * calculations are performed in Generate() instead. */
            if (_shapeID == DrawingObjects.ARC)
            {
                ((Arc)this).ControlX2 = e.X;
                ((Arc)this).ControlY2 = e.Y;
                ((Arc)this).ControlX1 = _shapeTL.X;
                ((Arc)this).ControlY1 = _shapeTL.Y;
            }
        }


        /// <summary>
        /// Purpose: Returns the bottom right point of the shape
        /// </summary>
        /// <returns>Shaperect value.</returns>
        public override Point GetShapeRect()
        {
            return _shapeBR;
        }

        /// <summary>
        /// Purpose: Specifies whether object is outside the screen area
        /// </summary>
        /// <param name="pScreenTL">Screen top left value.</param>
        /// <param name="pScreenSize">Screen size.</param>
        /// <returns>Whether object is outside or not.</returns>
        public override bool IsObjectOutsideScreenArea(Point pScreenTL, Size pScreenSize)
        {
            Point screenBottomRight = new Point(pScreenTL.X + pScreenSize.Width, pScreenTL.Y + pScreenSize.Height);

            // Adding pScreenTL to both sides cancels out, so this tests whether TL is negative or
            // BR goes past the screen size. HIDEPOPUPSCREEN shapes are never reported as outside.
            if (((pScreenTL.X + _shapeTL.X) < pScreenTL.X)
                || ((pScreenTL.Y + _shapeTL.Y) < pScreenTL.Y)
                || ((pScreenTL.X + _shapeBR.X) > screenBottomRight.X)
                || ((pScreenTL.Y + _shapeBR.Y) > screenBottomRight.Y))
            {
                if (_shapeID != DrawingObjects.HIDEPOPUPSCREEN)
                {
                    return true;
                }
            }
            else
            {
                if (_shapeID == DrawingObjects.ALARM)
                {
                    // Alarm windows with ShapeBorder 2 must also keep a 2-pixel margin inside the
                    // screen.
                    if (((NewAlarmWindow)this).ShapeBorder == 2)
                    {
                        if ((-pScreenTL.X + _shapeTL.X) < 2 ||
                            (-pScreenTL.Y + _shapeTL.Y) < 2 ||
                            (pScreenTL.X + _shapeBR.X) > (screenBottomRight.X - 2) ||
                            (pScreenTL.Y + _shapeBR.Y) > (screenBottomRight.Y - 2))
                            return true;
                    }
                }
            }

            return false;
        }

        public void getPixelData(System.Drawing.Graphics pG)
        {
            byte[] byShapePixelArr = new byte[2];
            System.Drawing.Color targetColor = new System.Drawing.Color();
            Graphics gfx, pGLocal;
            Bitmap dImage = new Bitmap(10, 10);
            System.Drawing.Point RegionTopLeft = new System.Drawing.Point(_shapeTL.X, _shapeTL.Y);
            System.Drawing.Point RegionBottomRight = new System.Drawing.Point(_shapeBR.X, _shapeBR.Y);

            // Pictures and cursors keep their existing PrizmPixelArray. Other shapes get a fresh
            // buffer of (h+2)*(w+2) bytes, using the coordinates before they are moved to the
            // origin.
            if (_shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                /* PrizmPixelArray hold color information.*/
                PrizmPixelArray = new byte[
                    (_shapeBR.Y + 1 - _shapeTL.Y + 1) *
                    (_shapeBR.X + 1 - _shapeTL.X + 1)];

            long iCount = 0;

            /* If the rectangular shape is of 0 or less height we 
             * don't draw it. */
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;

            // Negative sizes exit before anything is drawn, except for bitmap, advanced picture
            // and cursor shapes, which go on regardless.
            if ((_shapeWidth < 0 || _shapeHeight < 0)
                && (_shapeID != DrawingObjects.BITMAP &&
                    _shapeID != DrawingObjects.ADVANCEDPICTURE)
                && _shapeID != DrawingObjects.CURSOR)
                return;

            // The shape is moved to the origin so Draw paints it inside the small off-screen
            // bitmap. The saved region is restored once the pixels are read.
            _shapeTL = new System.Drawing.Point(0, 0);
            _shapeBR = new System.Drawing.Point(
                    _shapeWidth,
                    _shapeHeight);

            int iLeft = _shapeTL.X;
            int iTop = _shapeTL.Y;
            int iRight = _shapeBR.X;
            int iBottom = _shapeBR.Y;

            // The bitmap is w+2 wide and h+1 tall, so it still covers the column and row added
            // when iRight and iBottom are raised below.
            Bitmap objGfxOut = new Bitmap(
                (1 + iRight - iLeft + 1),
                (iBottom - iTop + 1));

            // Change the code for Grayscale graphics
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                objGfxOut = new Bitmap((1 + iRight - iLeft + 1), (iBottom - iTop + 1));


            pGLocal = pG;
            /* Turn off all selection tracking, dialog visualization, etc. */
            this.ShapeDrawFlag = false;
            // The shape draws straight into the off-screen bitmap and its pixels are read back
            // from the bitmap (gdi32 memory DCs and GetPixel have no counterpart under Mono).
            gfx = Graphics.FromImage(objGfxOut);

            /* Draw it. */
            this.Draw(gfx);

            // Pictures and cursors collect pixels into a w-by-h bitmap instead of a byte array.
            if (_shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
                dImage = new Bitmap((iRight - iLeft), (iBottom - iTop));
            else
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                //Used to create byte array for Bitmap and Grayscale graphics
                _rectanglePixelArray = new byte[(iBottom - iTop + 1) * (iRight - iLeft + 1)];
            else
                //Used to create byte array for Bitmap and Grayscale graphics
                _rectanglePixelArray = new byte[(iBottom++ - iTop + 1) * ((iRight = iRight + 1) - iLeft + 1)];


            if (_shapeID == DrawingObjects.BITMAP)
                dImage = new Bitmap(
                    (iRight - iLeft),
                    (iBottom - iTop));

            int iSwap = 0;

            if (iLeft > iRight)
            {
                iSwap = iLeft;
                iLeft = iRight;
                iRight = iSwap;
            }

            if (iTop > iBottom)
            {
                iSwap = iTop;
                iTop = iBottom;
                iBottom = iSwap;
            }

            targetColor = new Color();
            iCount = 0;
            //Loop thru the pixel and convert the color to Prizm pixel.
            for (int a = iTop; a < iBottom; a++)
            {
                for (int j = iLeft; j < iRight; j++)
                {
                    int pixel = ColorTranslator.ToWin32(objGfxOut.GetPixel(j, a));
                    targetColor = System.Drawing.Color.FromArgb(pixel);
                    // GetPixel returns a COLORREF laid out as 0x00BBGGRR. Color.FromArgb(int)
                    // reads that as ARGB, so its R holds blue and its B holds red, and alpha is 0.
                    // Rebuilding with (B, G, R) gives the true opaque color. For example, pure red
                    // comes back as 0x000000FF, FromArgb shows B=255, and after the swap R=255.
                    targetColor = System.Drawing.Color.FromArgb(targetColor.B, targetColor.G, targetColor.R);

                    // Change the code for Grayscale graphics
                    if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    {
                        // Weighted luma on a 0..255 scale picks black or white for two-color
                        // panels. Pure red gives 0.299*255 ≈ 76, which becomes black. White gives
                        // 255, which stays white. Exactly 128 goes to black.
                        double targetColorBrightness = (double)(targetColor.R * 0.299 + targetColor.G * 0.587 + targetColor.B * 0.114);
                        if (targetColorBrightness > 128)
                            targetColor = Drawing.Color.White;
                        else
                            targetColor = Drawing.Color.Black;
                    }

                    if (_shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                    {
                        /* The club library always writes logical 0 as '00'H, and Prizm reversed this. */
                        _rectanglePixelArray[iCount++] = Convert.ToByte(CommonConstants.GetPrizmPixels(targetColor) & 255);
                    }
                    else
                        /* Just add the pixel data to the bitmap. */
                        dImage.SetPixel(j - iLeft, a - iTop, targetColor);

                    if (_shapeID == DrawingObjects.BITMAP)
                        dImage.SetPixel(j - iLeft, a - iTop, targetColor);
                }
            }

            if (_shapeID == DrawingObjects.BITMAP)
            {
                //To Create a Bitmap in prizm format.
                string strSlash = @".bmp";
                string strExt = @".pzp";
                string strFilename = ((Picture)this).ImageName;
                int iStrLength = -1;
                //Finding out the extension is 3 or 4
                if (strFilename.Substring(strFilename.Length - 4, 1) == ".")
                    iStrLength = 4;
                else if (strFilename.Substring(strFilename.Length - 5, 1) == ".")
                    iStrLength = 5;
                //To Get the extension(.bmp or .bitmap) value
                string strExt2 = strFilename.Substring(strFilename.Length - iStrLength);
                //To Get the file name
                string strGetFile = strFilename.Substring(0, strFilename.Length - iStrLength);

                //Saves the pixel information of the bitmap.
                dImage.Save(((Picture)this).ImageName + CommonConstants.imagechar, System.Drawing.Imaging.ImageFormat.Gif);
                // The bitmap is disposed before the temporary file is reopened. The reloaded
                // bitmap is disposed before File.Delete, because a Bitmap built from a file keeps
                // that file open.
                dImage.Dispose();
                dImage = new Bitmap(((Picture)this).ImageName + CommonConstants.imagechar);
                //Saves the bitmap with extension .pzp
                dImage.Save(strGetFile + strExt, System.Drawing.Imaging.ImageFormat.Bmp);
                dImage.Dispose();
                File.Delete(((Picture)this).ImageName + CommonConstants.imagechar);
            }
            // The screen position is put back. Without this the shape would stay at (0,0) after
            // capture.
            _shapeTL = new System.Drawing.Point(RegionTopLeft.X, RegionTopLeft.Y);
            _shapeBR = new System.Drawing.Point(RegionBottomRight.X, RegionBottomRight.Y);
            gfx.Dispose();
            objGfxOut.Dispose();
            objGfxOut = null;
        }

        public void get32BitPixelData()
        {
            System.Drawing.Color targetColor = new System.Drawing.Color();
            Graphics gfx, pGLocal;
            Bitmap dImage = new Bitmap(10, 10);
            System.Drawing.Point RegionTopLeft = new System.Drawing.Point(_shapeTL.X, _shapeTL.Y);
            System.Drawing.Point RegionBottomRight = new System.Drawing.Point(_shapeBR.X, _shapeBR.Y);
            int iCount = 0;//To iterate the RectanglePixelArray

            /* Turn off all selection tracking, dialog visualization, etc. */
            this.ShapeDrawFlag = false;

            /* If the rectangular shape is of 0 or less height we 
             * don't draw it. */
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth > 0 && _shapeHeight > 0)
            {
                _shapeTL = new System.Drawing.Point(0, 0);
                _shapeBR = new System.Drawing.Point(
                        _shapeWidth,
                        _shapeHeight);

                int iLeft = _shapeTL.X;
                int iTop = _shapeTL.Y;
                int iRight = _shapeBR.X;
                int iBottom = _shapeBR.Y;
                Bitmap objGfxOut = new Bitmap((1 + iRight - iLeft + 1),
                (iBottom - iTop + 1));
                // The shape draws straight into the off-screen bitmap and its pixels are read back from
                // the bitmap (gdi32 memory DCs and GetPixel have no counterpart under Mono).
                gfx = Graphics.FromImage(objGfxOut);
                // These flags are set before Draw so the subclasses render their bitmap forms
                // during the capture.
                if (_shapeID == DrawingObjects.ADVANCEDPICTURE)
                {
                    /* Set the flag to use BMP. */
                    ((AdvancedPicture)this).MouseUpFlag = true;
                    /* On mouse up. If pick BMP, not on mouse up for MultiStates, FuzzyCal eg., we will not be able to detect the image. */
                    /* So, setting the flag here itself. */
                    if (((AdvancedPicture)this).PrizmPixelArray == null)
                    {
                        ((AdvancedPicture)this).PictureChanged = true;
                    }
                }

                if (_shapeID == DrawingObjects.CURSOR)
                {
                    /* Set the flag to use BMP. */
                    ((AdvancedCursor)this).MouseUpFlag = true;
                    /* On mouse up. If pick BMP, not on mouse up for MultiStates, FuzzyCal eg., we will not be able to detect the image. */
                    /* So, setting the flag here itself. */
                    if (((AdvancedCursor)this).PrizmPixelArray == null)
                    {
                        ((AdvancedCursor)this).CursorChanged = true;
                    }
                }

                if (_shapeID == DrawingObjects.ANALOGMETER)
                {
                    if (((AnalogMeter)this).CommonInfo._btStyle == 4)
                    {
                        ((AnalogMeter)this).PicturByteFlag = true;
                    }
                }

                if (_shapeID == DrawingObjects.ADVANGMETER)
                {
                    if (((AdvancedAnalogMeter)this).CommonInfo._btStyle == 4)
                    {
                        ((AdvancedAnalogMeter)this).PicturByteFlag = true;
                    }
                }

                if (_shapeID == DrawingObjects.SPEEDOMETER)
                {
                    ((SpeedoMeter)this).PicturByteFlag = true;
                    ((SpeedoMeter)this).meterActualX = RegionTopLeft.X;
                    ((SpeedoMeter)this).meterActualY = RegionTopLeft.Y;
                }

                // m_BitmapDraw is true only for the duration of this Draw call and is cleared
                // right after it.
                if (_shapeID == DrawingObjects.TEXTWIZARD || _shapeID == DrawingObjects.WORDBUTTON || _shapeID == DrawingObjects.WORDLAMP || IsShape_BitWizardObject())
                {
                    m_BitmapDraw = true;
                }
                /* Draw it. */
                this.Draw(gfx);
                if (_shapeID == DrawingObjects.TEXTWIZARD || _shapeID == DrawingObjects.WORDBUTTON || _shapeID == DrawingObjects.WORDLAMP || IsShape_BitWizardObject())
                {
                    m_BitmapDraw = false;
                }

                /* The club library always writes logical 0 as '00'H, and Prizm reversed it.*/
                if (_shapeID == DrawingObjects.BITMAP || _shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
                    dImage = new Bitmap(
                        (iRight - iLeft),
                        (iBottom - iTop));
                else
                    //Used to create byte array for Bitmap and Grayscale graphics; the colour
                    //download (Get32BitDownloadable) and the OFF-state copies read it as PrizmPixelArray.
                    PrizmPixelArray = _rectanglePixelArray = new byte[
                        //w * h
                        (iBottom++ - iTop + 1) *
                        ((iRight = iRight + 1) - iLeft + 1) * 2];


                int iSwap = 0;

                if (iLeft > iRight)
                {
                    iSwap = iLeft;
                    iLeft = iRight;
                    iRight = iSwap;
                }

                if (iTop > iBottom)
                {
                    iSwap = iTop;
                    iTop = iBottom;
                    iBottom = iSwap;
                }

                targetColor = new Color();
                iCount = 0;
                byte[] RGB = new byte[4];
                for (int a = iTop; a < iBottom; a++)
                {
                    for (int j = iLeft; j < iRight; j++)
                    {
                        int pixel = ColorTranslator.ToWin32(objGfxOut.GetPixel(j, a));
                        targetColor = System.Drawing.Color.FromArgb(pixel);
                        targetColor = System.Drawing.Color.FromArgb(targetColor.B, targetColor.G, targetColor.R);

                        if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                        {
                            //WRGB
                            int B = Convert.ToInt32(((targetColor.B & 0xF8) << 7));
                            int G = (Convert.ToInt32((targetColor.G & 0xF8)) << 2);
                            int R = Convert.ToInt32(((targetColor.R & 0xF8) >> 3));
                            UInt16 Index = Convert.ToUInt16(B + G + R);
                            // All-white packs to 0x7FFF and is stored as 0xFFFF. Every other color
                            // keeps bit 15 clear, so 0xFFFF occurs only for white.
                            if (Index == 0x7FFF)
                            {
                                Index = 0xFFFF;
                            }
                            // Each pixel fills two bytes, taken as RGB[0] and RGB[1] in that
                            // order, so the array holds 2 bytes per pixel.
                            CommonConstants.BREAKWORD(RGB, Index);
                            _rectanglePixelArray[iCount++] = RGB[0];
                            _rectanglePixelArray[iCount++] = RGB[1];
                        }
                        else
                        {
                            //Just add the pixel data to the bitmap.
                            dImage.SetPixel(j - iLeft, a - iTop, targetColor);
                        }
                    }
                }
                if (_shapeID == DrawingObjects.BITMAP)
                {
                    //Saves the pixel information of the bitmap.
                    dImage.Save(((Picture)this).ImageName + CommonConstants.imagechar, System.Drawing.Imaging.ImageFormat.Gif);
                    dImage.Dispose();
                    dImage = new Bitmap(((Picture)this).ImageName + CommonConstants.imagechar);
                    //Saves the bitmap under its image name
                    dImage.Save(((Picture)this).ImageName, System.Drawing.Imaging.ImageFormat.Bmp);
                    dImage.Dispose();
                    File.Delete(((Picture)this).ImageName + CommonConstants.imagechar);
                }
                if (_shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
                {
                    dImage.Dispose();
                }
                _shapeTL = new System.Drawing.Point(RegionTopLeft.X, RegionTopLeft.Y);
                _shapeBR = new System.Drawing.Point(RegionBottomRight.X, RegionBottomRight.Y);
                // Convert.ToInt16 throws OverflowException for coordinates outside -32768..32767.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                // Draws once more with the restored coordinates, still into the off-screen bitmap.
                this.Draw(gfx);

                gfx.Dispose();
                objGfxOut.Dispose();
                objGfxOut = null;
            }
        }

        public void getMonochromPixelData()
        {
            System.Drawing.Color targetColor = new System.Drawing.Color();
            Graphics gfx, pGLocal;
            Bitmap dImage = new Bitmap(10, 10);
            System.Drawing.Point RegionTopLeft = new System.Drawing.Point(_shapeTL.X, _shapeTL.Y);
            System.Drawing.Point RegionBottomRight = new System.Drawing.Point(_shapeBR.X, _shapeBR.Y);
            int iCount = 0;//To iterate the RectanglePixelArray

            /* Turn off all selection tracking, dialog visualization, etc. */
            this.ShapeDrawFlag = false;

            /* If the rectangular shape is of 0 or less height we 
             * don't draw it. */
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth > 0 && _shapeHeight > 0)
            {
                _shapeTL = new System.Drawing.Point(0, 0);
                _shapeBR = new System.Drawing.Point(
                        _shapeWidth,
                        _shapeHeight);

                int iLeft = _shapeTL.X;
                int iTop = _shapeTL.Y;
                int iRight = _shapeBR.X;
                int iBottom = _shapeBR.Y;

                Bitmap objGfxOut = new Bitmap(
                    (1 + iRight - iLeft + 1),
                    (iBottom - iTop + 1));
                // The shape draws straight into the off-screen bitmap and its pixels are read back from
                // the bitmap (gdi32 memory DCs and GetPixel have no counterpart under Mono).
                gfx = Graphics.FromImage(objGfxOut);
                /* Draw it. */
                this.Draw(gfx);

                /* The club library always writes logical 0 as '00'H, and Prizm reversed it.*/
                if (_shapeID == DrawingObjects.BITMAP || _shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
                    dImage = new Bitmap(
                        (iRight - iLeft),
                        (iBottom - iTop));
                else
                    _rectanglePixelArray = new byte[
                        (iBottom++ - iTop + 1) *
                        ((iRight = iRight + 1) - iLeft + 1)];


                int iSwap = 0;

                if (iLeft > iRight)
                {
                    iSwap = iLeft;
                    iLeft = iRight;
                    iRight = iSwap;
                }

                if (iTop > iBottom)
                {
                    iSwap = iTop;
                    iTop = iBottom;
                    iBottom = iSwap;
                }

                targetColor = new Color();
                iCount = 0;

                // Extract the pixel data column-wise, from the bottom of each column upwards.
                for (int a = iLeft; a < iRight; a++)
                {
                    // Pixels are read column by column, from left to right, each column from the
                    // bottom pixel upward. Each column adds one byte per row in that order.
                    for (int j = iBottom - 1; j >= iTop; j--)
                    {
                        int pixel = ColorTranslator.ToWin32(objGfxOut.GetPixel(a, j));
                        targetColor = System.Drawing.Color.FromArgb(pixel);
                        targetColor = System.Drawing.Color.FromArgb(targetColor.B, targetColor.G, targetColor.R);

                        if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                            _rectanglePixelArray[iCount++] = Convert.ToByte(CommonConstants.GetPrizmPixels(targetColor) & 255);
                        else
                            //Just add the pixel data to the bitmap.
                            dImage.SetPixel(a - iLeft, j - iTop, targetColor);
                    }

                }
                if (_shapeID == DrawingObjects.BITMAP)
                {
                    //Saves the pixel information of the bitmap.
                    dImage.Save(((Picture)this).ImageName + CommonConstants.imagechar, System.Drawing.Imaging.ImageFormat.Gif);
                    dImage.Dispose();
                    dImage = new Bitmap(((Picture)this).ImageName + CommonConstants.imagechar);
                    //Saves the bitmap under its image name
                    dImage.Save(((Picture)this).ImageName, System.Drawing.Imaging.ImageFormat.Bmp);
                    dImage.Dispose();
                    File.Delete(((Picture)this).ImageName + CommonConstants.imagechar);
                }
                _shapeTL = new System.Drawing.Point(RegionTopLeft.X, RegionTopLeft.Y);
                _shapeBR = new System.Drawing.Point(RegionBottomRight.X, RegionBottomRight.Y);
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                this.Draw(gfx);
            }
        }


        /// <summary>
        /// To obtain various pixel data for rectangular shapes.
        /// </summary>
        public void getPixelData()
        {
            System.Drawing.Color targetColor = new System.Drawing.Color();
            Graphics gfx, pGLocal;
            Bitmap dImage = new Bitmap(10, 10);
            System.Drawing.Point RegionTopLeft = new System.Drawing.Point(_shapeTL.X, _shapeTL.Y);
            System.Drawing.Point RegionBottomRight = new System.Drawing.Point(_shapeBR.X, _shapeBR.Y);
            int iCount = 0;//To iterate the RectanglePixelArray

            /* Turn off all selection tracking, dialog visualization, etc. */
            this.ShapeDrawFlag = false;
            /* If the rectangular shape is of 0 or less height we 
             * don't draw it. */
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth > 0 && _shapeHeight > 0)
            {
                _shapeTL = new System.Drawing.Point(0, 0);
                _shapeBR = new System.Drawing.Point(
                        _shapeWidth,
                        _shapeHeight);

                int iLeft = _shapeTL.X;
                int iTop = _shapeTL.Y;
                int iRight = _shapeBR.X;
                int iBottom = _shapeBR.Y;

                Bitmap objGfxOut = new Bitmap(
                    (1 + iRight - iLeft + 1),
                    (iBottom - iTop + 1));

                // The shape draws straight into the off-screen bitmap and its pixels are read back from
                // the bitmap (gdi32 memory DCs and GetPixel have no counterpart under Mono).
                gfx = Graphics.FromImage(objGfxOut);
                /* Set the flag to use BMP. */
                if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                {
                    ((BitWizard)this).BitWizardPicturByteFlag = true;
                }
                /* Draw it. */
                this.Draw(gfx);

                /* The club library always writes logical 0 as '00'H, and Prizm reversed it.*/
                if (_shapeID == DrawingObjects.BITMAP || _shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
                    dImage = new Bitmap(
                        (iRight - iLeft),
                        (iBottom - iTop));
                else
                    //w * h
                    _rectanglePixelArray = new byte[
                        (iBottom++ - iTop + 1) *
                        ((iRight = iRight + 1) - iLeft + 1)];

                int iSwap = 0;

                if (iLeft > iRight)
                {
                    iSwap = iLeft;
                    iLeft = iRight;
                    iRight = iSwap;
                }

                if (iTop > iBottom)
                {
                    iSwap = iTop;
                    iTop = iBottom;
                    iBottom = iSwap;
                }

                targetColor = new Color();
                iCount = 0;

                for (int a = iTop; a < iBottom; a++)
                {
                    for (int j = iLeft; j < iRight; j++)
                    {
                        int pixel = ColorTranslator.ToWin32(objGfxOut.GetPixel(j, a));
                        targetColor = System.Drawing.Color.FromArgb(pixel);
                        targetColor = System.Drawing.Color.FromArgb(targetColor.B, targetColor.G, targetColor.R);

                        if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                        {
                            /* The club library always writes logical 0 as '00'H, and Prizm reversed this. */
                            _rectanglePixelArray[iCount++] = Convert.ToByte(CommonConstants.GetPrizmPixels(targetColor) & 255);
                            // For BITBUTTON, every pixel that is not 0xFF is replaced with the
                            // index of the shape's text color. The result has only two values.
                            if (_shapeID == DrawingObjects.BITBUTTON)
                            {
                                if (_rectanglePixelArray[iCount - 1] != 0xFF)
                                {
                                    targetColor = System.Drawing.Color.FromArgb(_shapeTextColor.R, _shapeTextColor.G, _shapeTextColor.B);
                                    _rectanglePixelArray[iCount - 1] = Convert.ToByte((CommonConstants.GetPrizmPixels(targetColor) & 255));
                                }
                            }
                        }
                        else
                            /* Just add the pixel data to the bitmap. */
                            dImage.SetPixel(j - iLeft, a - iTop, targetColor);
                    }
                }
                _shapeTL = new System.Drawing.Point(RegionTopLeft.X, RegionTopLeft.Y);
                _shapeBR = new System.Drawing.Point(RegionBottomRight.X, RegionBottomRight.Y);
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                this.Draw(gfx);
                gfx.Dispose();
                objGfxOut.Dispose();
            }
        }
    }
}
