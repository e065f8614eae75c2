/*
 * Loads one bit-button shape record from a project file stream. The loader reads animation, tag,
 * common, label, text and frame data in a fixed order, then grows the shape bounds for picture
 * styles 4–7 and copies them into `_shapeEV3Shape`. For those styles it jumps to the on-picture
 * address, and to the off-picture address when `_bitwizardFBTag` is set. It decodes each picture
 * to a bitmap file in a folder named after the project file, then returns the stream to where the
 * record ended. `_advancedPictureBitFileName` passes the target path from `Read` into
 * `ReadPictureBytes`, so it must be assigned before each picture is decoded.
 */
using System;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Every read advances the stream by a fixed layout, so the calls must stay in this order;
        /// reordering or skipping one shifts every field read after it. `ShapeIndirectAddressTag`
        /// is filled up to its current length, so the array must already have its final size before
        /// `Read` is called.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            ReadAnimation(pFileStream);
            ReadArrayIndexDataTagA(pFileStream);
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo(pFileStream);
            ReadLabelInfo(pFileStream);
            ReadOnTextInfo(pFileStream);
            // When the flag is clear, the file holds no off-text block, so defaults are set
            // instead of reading.
            if (_bitwizardFBTag) ReadOffTextInfo(pFileStream);
            else
                SetOffTextDefaultProperties();
            byte wTemp = 0;
            // A value of 1 means an 11-byte frame block follows; `ReadFrameInformation` consumes
            // exactly 11 bytes (4 on-text, 4 off-text, 1 line colour, 2 ignored). If the stream
            // has already ended, `ReadByte` returns -1 and `Convert.ToByte` throws an
            // `OverflowException`.
            wTemp = Convert.ToByte((pFileStream.ReadByte()));
            if (wTemp == 1)
            {
                ReadFrameInformation(pFileStream);
            }
            else
            {
                // The 11 bytes are skipped so that the following fields sit at the same offset
                // whether or not frame data is present.
                for (byte i = 0; i < 11; i++)
                {
                    pFileStream.ReadByte();
                }
            }
            int tIndex = 0;
            // `ReadByte` returns -1 at end of stream, so a file that ends here leaves
            // `IndexSimLang` at 0 instead of throwing.
            tIndex = pFileStream.ReadByte();
            if (tIndex != -1)
            {
                IndexSimLang = Convert.ToByte(tIndex);
            }
            else IndexSimLang = 0;
            int tAdjByte = 0;
            // Same end-of-stream handling as above: a missing byte gives an `AdjByte` of 0.
            tAdjByte = pFileStream.ReadByte();
            if (tAdjByte != -1)
                AdjByte = Convert.ToByte(tAdjByte);
            else AdjByte = 0;
            // Picture styles 4–7 extend the bottom edge by one pixel. They extend the right edge
            // too on 2-colour products, or on pop-up screens at top 0 with a positive left that
            // were saved with a project read version below 111.
            if ((ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7))
            {
                _shapeBR.Y++;
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                    _shapeBR.X++;
                else if (this.PopUpScreenTop == 0 && this.PopUpScreenLeft > 0 && CommonConstants.ProjectReadVersion < 111)
                    _shapeBR.X++;
            }

            BitWizardPicturByteFlag = true;
            // The buffer covers the inclusive rectangle and uses the bounds after the adjustment
            // above. For example, TL (10,20) and BR (49,39) give 40 × 20 = 800 bytes.
            this.PrizmPixelArray = new byte[(this.ShapeBR.Y - this.ShapeTL.Y + 1) * (this.ShapeBR.X - this.ShapeTL.X + 1)];
            // `Convert.ToInt16` throws an `OverflowException` for coordinates outside the 16-bit
            // signed range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                string tFileName, tFilePath;
                // The text after the last backslash is the project file name. For "C:\P\demo.prj"
                // this gives "demo.prj", `tFilePath` "C:\P" and `strRemoveExtension` "demo", so
                // pictures go under "C:\P\demo\bw<ID>on.bmp".
                tFileName = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                string path = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                FileInfo fileInf = new FileInfo(pFileStream.Name);
                tFilePath = fileInf.Directory.ToString();
                FileInfo fileInfo = new FileInfo(tFileName);
                string strRemoveExtension = tFileName.Remove(tFileName.LastIndexOf(fileInfo.Extension));

                // Without the off-picture flag, the picture object is built here from
                // `ev3ScreenObject`'s corners. Non-reversed products get an `AdvancedPicture`
                // after any stale on-bitmap has been deleted, and colour-reversed products get a
                // `Picture`.
                if (!_bitwizardFBTag)
                {
                    if (!CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        if ((File.Exists(tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp")))
                        {
                            File.Delete(tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp");
                        }
                        _bwAdPictOff = new AdvancedPicture();
                        _bwAdPictOff = new AdvancedPicture(ev3ScreenObject._TopLeftX, ev3ScreenObject._TopLeftY, ev3ScreenObject._BottomRightX, ev3ScreenObject._BottomRightY, tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp");
                    }
                    else
                    {
                        PictOff = new Picture();
                        PictOff = new Picture(ev3ScreenObject._TopLeftX, ev3ScreenObject._TopLeftY, ev3ScreenObject._BottomRightX, ev3ScreenObject._BottomRightY, tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp");
                    }
                }
                long curFilePosition;
                // The pictures are stored elsewhere in the file, addressed absolutely. The current
                // position is saved so that it can be restored at the end and the caller's
                // sequential reading continues after this record.
                curFilePosition = pFileStream.Position;
                pFileStream.Seek(OnPictAddr[0], SeekOrigin.Begin);
                // 2-colour products read monochrome data straight from the picture address. Other
                // products skip a 4-byte header first.
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                {
                    _advancedPictureBitFileName = tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp";
                    ReadMonoChromePictureBytes(pFileStream);
                }
                else
                {
                    // `ReadPictureBytes`' JPG branch steps back over these same 4 bytes to inspect
                    // them as a tag, so the skip and that seek must stay paired.
                    for (byte i = 0; i < 4; i++)
                    {
                        pFileStream.ReadByte();
                    }
                    // Must be set before decoding because `ReadPictureBytes` saves its output to
                    // this path.
                    _advancedPictureBitFileName = tFilePath + "\\" + strRemoveExtension + "\\bw" + _bwBitButtonObjectID + "on.bmp";
                    // Colour-reversed products use the two-argument overload, passing 0 here and 1
                    // for the off picture.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                        ReadPictureBytes(pFileStream, 0);
                    else
                        ReadPictureBytes(pFileStream);
                }
                FileName = _advancedPictureBitFileName;
                // With the flag set, a second picture is read from `OffPictAddr[0]` into
                // "bw<ID>off.bmp". That path replaces `_advancedPictureBitFileName`, which is why
                // `FileName` was captured just before.
                if (_bitwizardFBTag)
                {
                    string tFileName1, tFilePath1;
                    tFileName1 = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                    string path1 = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                    FileInfo fileInf1 = new FileInfo(pFileStream.Name);
                    tFilePath1 = fileInf.Directory.ToString();
                    FileInfo fileInfo1 = new FileInfo(tFileName1);
                    string strRemoveExtension1 = tFileName1.Remove(tFileName.LastIndexOf(fileInfo.Extension));

                    // This seek is absolute, like the on-picture one, so it does not depend on
                    // where the on-picture decoding left the stream.
                    pFileStream.Seek(this.OffPictAddr[0], SeekOrigin.Begin);
                    _advancedPictureBitFileName = tFilePath1 + "\\" + strRemoveExtension1 + "\\bw" + _bwBitButtonObjectID + "off.bmp";

                    if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                    {
                        ReadMonoChromePictureBytes(pFileStream);
                    }
                    else
                    {
                        for (byte i = 0; i < 4; i++)
                        {
                            pFileStream.ReadByte();
                        }
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                            ReadPictureBytes(pFileStream, 1);
                        else
                            ReadPictureBytes(pFileStream);
                    }
                    FileNameOff = _advancedPictureBitFileName;
                }
                // Restores the position saved before the picture jumps.
                pFileStream.Seek(curFilePosition, SeekOrigin.Begin);

            }
        }

        /// <summary>
        /// Reads 11 bytes: on-text alignment, width and two colours; off-text alignment, width and
        /// two colours; one shape line colour; and two bytes that are discarded. Each colour byte
        /// indexes a row of `ColorArray`, whose three columns are used as red, green and blue. On
        /// colour-reversed products the byte is first passed through `ReverseByte`.
        /// </summary>
        private void ReadFrameInformation(FileStream fp)
        {
            int usColor = 0;
            this.OnTextFrameAlignmentValue = Convert.ToByte(fp.ReadByte());
            this.OnTextFrameWidth = Convert.ToByte(fp.ReadByte());

            //on color Text
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                // Alignment 0 stores the bottom-right colour first, then the top-left colour. Any
                // other value stores bottom-left, then top-right. The file order is the reverse of
                // the corner names in the enum value.
                if (this.OnTextFrameAlignmentValue == 0)
                {
                    this.OnTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OnTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OnTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
                else
                {
                    this.OnTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OnTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OnTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
            }
            else
            {
                if (this.OnTextFrameAlignmentValue == 0)
                {
                    this.OnTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OnTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OnTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
                else
                {
                    this.OnTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OnTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OnTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
            }
            //Off color Text
            this.OffTextFrameAlignmentValue = Convert.ToByte(fp.ReadByte());
            this.OffTextFrameWidth = Convert.ToByte(fp.ReadByte());
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                if (this.OffTextFrameAlignmentValue == 0)
                {
                    this.OffTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OffTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OffTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
                else
                {
                    this.OffTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OffTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                    this.OffTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
            }
            else
            {
                if (this.OffTextFrameAlignmentValue == 0)
                {
                    this.OffTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OffTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OffTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
                else
                {
                    this.OffTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OffTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                    usColor = Convert.ToByte(fp.ReadByte());
                    this.OffTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
                }
            }
            // The line colour is a single index byte, decoded the same way as the text colours.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                usColor = CommonConstants.ReverseByte(Convert.ToByte(fp.ReadByte()));
                this.ShapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
            }
            else
            {
                usColor = Convert.ToByte(fp.ReadByte());
                this.ShapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[usColor, 0], CommonConstants.ProductDataInfo.ColorArray[usColor, 1], CommonConstants.ProductDataInfo.ColorArray[usColor, 2]);
            }
            // These two bytes complete the 11-byte frame block and are read only to advance the
            // stream.
            fp.ReadByte();
            fp.ReadByte();
        }
        public void ReadPictureBytes(FileStream pfilestream)
        {
            // FP2 STM32H750-based products at project read version 157 may store a JPEG block.
            // Every other case falls through to the run-length decoder below.
            if (CommonConstants.IsProduct_FP2_STM32H750_based(CommonConstants.ProductIdentifier) && CommonConstants.ProjectReadVersion == 157)
            {
                uint pictureLength = 0;
                string testString = "";
                Byte writeChar = 0;

                // Steps back over the 4 header bytes the caller skipped. It then reads 8 bytes: a
                // 3-character tag in bytes 0–2 and a 4-byte length in bytes 4–7. If the tag is not
                // "JPG", nothing more is read and no file is written.
                pfilestream.Seek(-4, SeekOrigin.Current);
                Byte[] readBuffer = new byte[8];
                pfilestream.Read(readBuffer, 0, readBuffer.Length);

                testString += (char)(readBuffer[0]);
                testString += (char)(readBuffer[1]);
                testString += (char)(readBuffer[2]);
                if (testString == "JPG")
                {
                    string jpgFilePath = "UPld_ImageData.bin";
                    // The JPEG bytes are copied into a scratch file relative to the current
                    // working directory. That file is then decoded from its start, so the write
                    // must finish and the stream must be rewound before `Image.FromStream` runs.
                    FileStream Uploadimage = new FileStream(jpgFilePath, FileMode.Create);
                    Byte[] length = new byte[4];

                    for (int i = 4; i < readBuffer.Length; i++)
                    {
                        length[i - 4] = readBuffer[i];
                    }

                    string str2 = "";
                    string fileName = "";

                    // `MAKEUINT` combines the four length bytes, and exactly that many bytes are
                    // then copied from the project stream.
                    pictureLength = CommonConstants.MAKEUINT(length);
                    for (long i = 0; i < pictureLength; i++)
                    {
                        writeChar = (Byte)(pfilestream.ReadByte());
                        Uploadimage.WriteByte(writeChar);
                    }
                    int width = this.Rectangle().Width;
                    int height = this.Rectangle().Height;
                    fileName = _advancedPictureBitFileName;
                    Bitmap btmp = new Bitmap(width, height);

                    Uploadimage.Seek(0, SeekOrigin.Begin);
                    Image bb = Image.FromStream(Uploadimage);

                    // The image is re-encoded as JPEG to the path the caller set in
                    // `_advancedPictureBitFileName`. The image is disposed before the scratch
                    // stream is closed, because `Image.FromStream` reads from the stream while the
                    // image is in use.
                    bb.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bb.Dispose();
                    Uploadimage.Close();
                }
            }
            else
            {
                int u = 0, v = 0;
                string tempDirName = "temp", fileExtention = ".bmp", pFileExtention = ".pzp";
                byte[] pixArrayBuffer1 = new byte[4];
                // The data length is a little-endian 32-bit value. For example, bytes 10 02 00 00
                // give 16 + 2 × 256 = 528.
                long iPixDataLen = pfilestream.ReadByte();
                iPixDataLen += pfilestream.ReadByte() * 256;
                iPixDataLen += pfilestream.ReadByte() * 65536;
                iPixDataLen += pfilestream.ReadByte() * 16777216;

                // The bitmap is one pixel narrower and shorter than the inclusive shape rectangle.
                Bitmap btmp1 = new Bitmap(_shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                // Each run takes 4 bytes: a little-endian 16-bit colour, then a little-endian
                // 16-bit pixel count. The run paints that many consecutive pixels in row-major
                // order.
                for (long iByteCount = 0; iByteCount <= iPixDataLen; iByteCount += 4)
                {
                    pfilestream.Read(pixArrayBuffer1, 0, 2);
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        pixArrayBuffer1[0] = CommonConstants.ReverseByte(pixArrayBuffer1[0]);
                        pixArrayBuffer1[1] = CommonConstants.ReverseByte(pixArrayBuffer1[1]);
                    }

                    uint color = Convert.ToUInt32(pixArrayBuffer1[0] + pixArrayBuffer1[1] * 256);

                    int width = pfilestream.ReadByte();
                    width += pfilestream.ReadByte() * 256;

                    int pixelData = 0;
                    while (pixelData < width)
                    {
                        // A row wraps once `u` passes BR.X − TL.X, so each row uses BR.X − TL.X +
                        // 1 run pixels. With TL.X 0 and BR.X 9, `u` runs 0–9 on a 9-wide bitmap.
                        // The guard below skips drawing at `u` = 9, and the row wraps at 10.
                        if (u > _shapeBR.X - _shapeTL.X)
                        {
                            v++;
                            u = 0;

                            // Once every row is filled, `iByteCount` and `pixelData` are forced to
                            // their limits. After the break, the for-loop increment pushes
                            // `iByteCount` past `iPixDataLen`, which ends both loops even if run
                            // data remains.
                            if (v >= _shapeBR.Y - _shapeTL.Y)
                            {
                                v = 0;
                                iByteCount = iPixDataLen;
                                pixelData = width;

                                break;
                            }
                        }
                        // The colour is split with masks 0xF800, 0x03E0 and 0x1F. For 0xFFFF: the
                        // first field is 62, shifted to 496 and clamped to 255; the other two are
                        // 31, shifted to 248. `FromArgb` then receives (248, 248, 255), with the
                        // low field in the red slot.
                        int red = Convert.ToInt32((color & 0xf800) >> 10);
                        int green = Convert.ToInt32((color & 0x03E0) >> 5);
                        int blue = Convert.ToInt32(color & 0x1F);

                        red = red << 3;

                        red = ((red) > 255) ? 255 : red;
                        Color newColor = Color.FromArgb(blue << 3, green << 3, red);
                        // Columns at or beyond the bitmap width advance `u` without drawing, since
                        // `SetPixel` would throw there.
                        if (btmp1.Size.Width <= u)
                        {
                            u++;
                        }
                        else
                            btmp1.SetPixel(u++, v, newColor);

                        pixelData++;
                    }
                }

                // Rebuilds the project name without its extension from the stream's path, in the
                // same way `Read` does, to locate the project's "Picture" folder.
                string tFileName, tFilePath;
                tFileName = pfilestream.Name;
                string path = tFileName.Substring(tFileName.LastIndexOf("\\") + 1);
                FileInfo fileInfo = new FileInfo(path), fileInf;
                string strRemoveExtension = path.Remove(path.LastIndexOf(fileInfo.Extension));

                fileInf = new FileInfo(tFileName);
                tFilePath = fileInf.Directory.ToString();

                string curDir = tFilePath + "\\" + strRemoveExtension + "\\" + tempDirName + _bwBitButtonObjectID;

                string picName = _advancedPictureBitFileName;
                // Strips the folder and extension from the target bitmap path. For example,
                // "C:\P\demo\bw5on.bmp" gives "bw5on".
                picName = _advancedPictureBitFileName.Substring(_advancedPictureBitFileName.LastIndexOf("\\") + 1);
                fileInfo = new FileInfo(picName);
                string strRemoveName = picName.Remove(picName.LastIndexOf(fileInfo.Extension));

                // The decoded bitmap is saved to the caller's path first. It is then reloaded and
                // written twice in BMP format to "<folder>\demo\Picture\bw5on_T.pzp" and
                // "bw5on_T.bmp". Both copies use BMP encoding despite their different extensions.
                btmp1.Save(_advancedPictureBitFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                btmp1.Dispose();

                Bitmap source = new Bitmap(_advancedPictureBitFileName);
                string pFileName = tFilePath + "\\" + strRemoveExtension + "\\Picture\\" + strRemoveName + "_T" + pFileExtention;
                source.Save(pFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                pFileName = tFilePath + "\\" + strRemoveExtension + "\\Picture\\" + strRemoveName + "_T" + fileExtention;
                source.Save(pFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                source.Dispose();
            }
        }
    }
}
