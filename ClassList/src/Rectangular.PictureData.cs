/*
 * Serializes a rectangular shape's image into an open file stream in one of two formats. The
 * monochrome path moves the shape to the origin, draws it into an in-memory bitmap, reduces each
 * pixel to one bit and packs each column into bytes of eight rows. The JPEG path draws the same
 * way and writes an 8-byte tagged header followed by JPEG data. Each path records the stream
 * offset where its image starts in CommonConstants.BitMapAddressData and adds the bytes it wrote
 * to Shape._shapeObjectPictureBytes, so the order of calls sets the order of those entries. After
 * drawing, the shape's original corners are put back and copied into _shapeEV3Shape as 16-bit
 * values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public abstract partial class Rectangular : Shape
    {
        /// <summary>
        /// Writes nothing when the corners give a zero or negative width or height. Otherwise it
        /// writes BxE times ceil(ByE/8) bytes from the stream's current position: one byte for each
        /// column and each group of eight rows.
        /// </summary>
        public unsafe void getMonochromPictureData(System.IO.FileStream pFileStream)
        {
            Color myPixel = new Color();
            Graphics pGraph;
            Bitmap pBitmap;
            Bitmap pBitmap1 = new Bitmap(10, 10);
            Point pTL, pBR;
            int pZeichenBit;
            // The original corners are kept so they can be restored after the shape is drawn at
            // the origin.
            pTL = new Point(_shapeTL.X, _shapeTL.Y);
            pBR = new Point(_shapeBR.X, _shapeBR.Y);
            int X = 0, Y = 0;

            ShapeDrawFlag = false;
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;

            if ((_shapeWidth > 0) && (_shapeHeight > 0))
            {
                long lBegin;
                Int32 BxS, ByS, BxE, ByE;
                byte bData;
                int bBitPos;
                int pos;
                int x;
                int y;

                int number;

                string bitpattern;
                int ix;
                long loops1;
                const byte WHITE = 1;
                const byte BLACK = 0;

                lBegin = pFileStream.Position;
                // The offset is stored as Int32, and Convert.ToInt32 throws OverflowException for
                // a stream position above Int32.MaxValue.
                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                // With the shape moved to the origin, Draw paints in the bitmap's own coordinates,
                // and pixel (0,0) is the shape's top left.
                _shapeTL = new Point(0, 0);
                _shapeBR = new Point(_shapeWidth, _shapeHeight);
                BxS = _shapeTL.X;
                ByS = _shapeTL.Y;
                BxE = _shapeBR.X;
                ByE = _shapeBR.Y;

                // The end bounds set how many columns and rows are packed. BITMAP, WORDLAMP, and
                // bit lamps or bit buttons in the three picture-based styles use width by height.
                // Every other case adds one column and one row, so a 20 by 10 shape becomes a 21
                // by 11 bitmap.
                if (_shapeID == DrawingObjects.BITMAP)
                {
                    BxE = _shapeBR.X;
                    ByE = _shapeBR.Y;
                }
                else
                {
                    if (_shapeID == DrawingObjects.BITLAMP)
                    {   // the "Dirty" part was that the image was one pixel to large in right direction.
                        // The cast to BitWizard throws InvalidCastException if the shape is not a
                        // BitWizard.
                        if (((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) &&
                            ((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) && 
                            ((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                        {
                            BxE = _shapeBR.X + 1;
                            ByE = _shapeBR.Y + 1;
                        }
                        else
                        {
                            BxE = _shapeBR.X ;
                            ByE = _shapeBR.Y ;
                        }
                    }
                    else
                    {
                        if (IsObjectBitButtonType())
                        {   // the "Dirty" part was that the image was one pixel to large in right direction.
                            if (((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) &&
                            ((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) &&
                            ((BitWizard)this).ButtonStyle != Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                            {
                                BxE = _shapeBR.X + 1;
                                ByE = _shapeBR.Y + 1;
                            }
                            else
                            {
                                BxE = _shapeBR.X;
                                ByE = _shapeBR.Y;
                            }
                        }
                        else
                        {
                            if (_shapeID == DrawingObjects.WORDLAMP)
                            {
                                BxE = _shapeBR.X;
                                ByE = _shapeBR.Y;
                            }
                            else
                            {
                                BxE = _shapeBR.X + 1;
                                ByE = _shapeBR.Y + 1;
                            }
                        }
                    }
                }
                pBitmap = new Bitmap(BxE - BxS, ByE - ByS);
                // Draw paints straight into the bitmap and the pixels are read back from it
                // (gdi32 memory DCs and GetPixel have no counterpart under Mono); the pixels come
                // back as COLORREF values, as GetPixel gave them.
                pGraph = Graphics.FromImage(pBitmap);
                // Single-bit text rendering keeps grey anti-aliasing pixels off glyph edges, so
                // the threshold below sees mostly pure black or white.
                pGraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                Draw(pGraph);
                myPixel = new Color();
                pZeichenBit = 0;
                for (Y = ByS; Y < ByE; Y++)
                {
                    for (X = BxS; X < BxE; X++)
                    {
                        pZeichenBit = ColorTranslator.ToWin32(pBitmap.GetPixel(X, Y));
                        myPixel = Color.FromArgb(pZeichenBit);
                        if (X == BxE - 1)
                            myPixel = Color.FromArgb(pZeichenBit);
                        pos = (byte)((myPixel.R + myPixel.G + myPixel.B) / 3);

                        if (myPixel.R > 127)
                            pZeichenBit = WHITE;
                        else
                            pZeichenBit = BLACK;
                    }
                }
                bData = 0x00;
                number = 0;
                bitpattern = "";
                // Columns run across the bitmap width, and rows are grouped eight to a byte.
                // loops1 rounds the row count up: ByE = 10 gives 10 / 8 = 1, plus one for the
                // remainder, so each column gets 2 bytes.
                ix = BxE;
                loops1 = ByE / 8;
                pZeichenBit = BLACK;

                if (ByE % 8 > 0)
                {
                    loops1 = loops1 + 1;
                }
                for (y = 0; y < ix; y++)
                {
                    for (x = 0; x < loops1; x++)
                    {
                        bitpattern = "";
                        // Bits are appended from position 7 down to 0, so the first character of
                        // bitpattern comes from row x*8+7 and the last from row x*8. With ByE =
                        // 10, the second group covers rows 8 to 15, and rows 10 to 15 are padded
                        // as WHITE, so that pattern starts with "111111".
                        for (bBitPos = 7; bBitPos >= 0; bBitPos--)
                        {
                            number = (x) * 8 + bBitPos;

                            if (number < ByE)
                            {
                                pZeichenBit = ColorTranslator.ToWin32(pBitmap.GetPixel(y, number));
                                // -1 (CLR_INVALID) was gdi32's answer for a point outside the
                                // bitmap; the loops stay inside it, so this stop is not reached.
                                if (pZeichenBit == -1)
                                {
                                    MessageBox.Show("Invalid index");
                                    return;
                                }
                                if (y == ix -1)
                                    myPixel = Color.FromArgb(pZeichenBit);
                                // The value is a COLORREF (0x00BBGGRR) read back through
                                // Color.FromArgb, so myPixel.R holds the drawn blue channel and
                                // myPixel.B holds the drawn red.
                                myPixel = Color.FromArgb(pZeichenBit);

                                pos = (byte)((myPixel.R + myPixel.G + myPixel.B) / 3);

                                // A pixel is white (1) when its channel average exceeds 128, or
                                // else when its R field exceeds 127; anything else is black (0).
                                // Pure drawn red arrives as R=0, G=0, B=255, which averages 85 and
                                // has R field 0, so it packs as black. Pure drawn blue has R field
                                // 255, so it packs as white.
                                if (pos > 128)
                                    pZeichenBit = WHITE;
                                else
                                    if (myPixel.R > 127)
                                    pZeichenBit = WHITE;
                                else
                                    pZeichenBit = BLACK;
                            }
                            else
                                pZeichenBit = WHITE;
                            bitpattern = bitpattern + pZeichenBit;

                        }
                        // Each finished eight-character pattern becomes one byte, written to the
                        // stream in column order.
                        bData = (byte)CommonConstants.BinaryToDecimal(bitpattern);
                        pFileStream.WriteByte(bData);
                    }
                }
                // The original corners are restored, so the shape's position is unchanged once the
                // bytes are written.
                _shapeTL = new Point(pTL.X, pTL.Y);
                _shapeBR = new Point(pBR.X, pBR.Y);
                // Convert.ToInt16 throws OverflowException for a coordinate outside -32768 to
                // 32767.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                Draw(pGraph);

                pGraph.Dispose();
                pBitmap.Dispose();
                // The byte count comes from the stream position, so the running total matches
                // whatever the packing loops wrote.
                long adr = pFileStream.Position - lBegin;
                Shape._shapeObjectPictureBytes += (int)adr;
            }
        }   //getMonnochromPictureData

        /// <summary>
        /// Writes an 8-byte header, then the shape encoded as JPEG. The header's first three bytes
        /// are the ASCII letters J, P and G, and bytes 4 to 7 later receive the JPEG length.
        /// Rectangle() must give a positive width and height, because the Bitmap constructor throws
        /// ArgumentException otherwise.
        /// </summary>
        public void Write_Jpeg_PictureData(System.IO.FileStream WtPct)
        {

            // The start offset is recorded before the header is written, so it points at the
            // header rather than at the JPEG data.
            CommonConstants.BitMapAddressData.Add(WtPct.Position);
            Bitmap bmp1;
            System.Drawing.Imaging.Encoder myEncoder;
            System.Drawing.Imaging.EncoderParameter myEncoderParameter;
            System.Drawing.Imaging.EncoderParameters myEncoderParameters;
            System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo;
            int width = 0;
            int height = 0;

            long picEndPos = 0;
            long pictBgnPos = 0;
            long pictEndPos = 0;

            Point startTL = new Point(0, 0);
            Point startBR = new Point(0, 0);

            width = Rectangle().Width;
            height = Rectangle().Height;
            string pString = "";
            UInt32 startPos = 0;

            bmp1 = new Bitmap(width, height);
            Graphics g2 = Graphics.FromImage(bmp1);
            startTL = ShapeTL;
            startBR = ShapeBR;
            // Drawing at the origin places the shape in the bitmap's coordinates; the saved
            // corners are put back right after.
            SetTopLeft(0, 0);
            SetBottomRight(width, height);
            Draw(g2);
            ShapeTL = startTL;
            ShapeBR = startBR;
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            byte[] pArrByte = new byte[8];
            string sString = "JPG";

            pArrByte[0] = (byte)(sString[0]);
            pArrByte[1] = (byte)(sString[1]);
            pArrByte[2] = (byte)(sString[2]);

            pictBgnPos = WtPct.Position;
            // The length field is still zero here. It is filled in after Save, once the JPEG size
            // is known.
            WtPct.Write(pArrByte, 0, 8);
            myEncoder = System.Drawing.Imaging.Encoder.Quality;
            myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

            // A quality of 100 asks the JPEG encoder for its highest quality setting.
            myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 100L);
            myEncoderParameters.Param[0] = myEncoderParameter;
            myImageCodecInfo = GetEncoderInfo("image/jpeg");

            bmp1.Save(WtPct, myImageCodecInfo, myEncoderParameters);

            pictEndPos = WtPct.Position;
            picEndPos = pictEndPos - pictBgnPos;
            // If Save writes 1500 bytes, picEndPos is 1508. The header's length field then gets
            // 1500, and the running total grows by 1508, header included.
            startPos = (UInt32)(picEndPos - 8);
            Shape._shapeObjectPictureBytes += (int)picEndPos;
            // Seeking back to header bytes 4 to 7 needs a seekable stream. The final seek returns
            // to the end, so later writes land after this image.
            WtPct.Seek(pictBgnPos + 4, SeekOrigin.Begin);
            byte[] pArrByte3 = new byte[4];

            CommonConstants.BREAKUINT(pArrByte3, startPos);
            WtPct.Write(pArrByte3, 0, 4);
            WtPct.Seek(pictEndPos, SeekOrigin.Begin);
            g2.Dispose();
            bmp1.Dispose();
        }

        /// <summary>
        /// Searches the installed encoders in order for an exact, case-sensitive MIME type match
        /// and returns null when none matches.
        /// </summary>
        public static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }
}
