/*
 * Decodes a shape's picture data from an open file stream into bitmap files, and holds the
 * BitWizard's editable settings as properties. FillPictureBytesBuffer and ReadFirmwarePictureBytes
 * jump to OnPictAddr[0] and put the caller's stream position back afterwards.
 * ReadMonoChromePictureBytes instead reads from wherever the stream already is and leaves it
 * advanced. Both bitmap readers size their image from _shapeTL and _shapeBR, bump _bwShapeNo and
 * copy _bwObjectCount into _bitmapObjectID; ReadFirmwarePictureBytes also uses those values in the
 * file names it writes. Most properties pass a backing field through unchanged, but a few setters
 * clamp values or update related state, and the single-button, nebular and bit-lamp colour
 * properties share the multi-state colour fields.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.IO;

#endregion

namespace ClassList
{
    /// <summary>
    ///   class for bitwizard
    /// </summary>
    public partial class BitWizard : Rectangular
    {

        #region Data Members

        #region Bitwizard Specific

        object lock1;

        #endregion

        #region Array Data For PZE file

        private int _bw_OnTxtFontLength;

        private int _bw_OffTxtFontLength;

        private int _bw_LblTextFontLength;

        private int _bw2filestreampos;

        #endregion

        /// <summary>
        /// Public and static, so a single value is shared by every BitWizard instance rather than
        /// kept per shape.
        /// </summary>
        public static uint bw_ObjectCount;

        private int _bwBitmapObjectID;


        /// <summary>
        /// Static byte shared across instances; as a byte it wraps from 255 back to 0 if
        /// incremented in unchecked code.
        /// </summary>
        private static byte _nBitWizardCount;

        /// <summary>
        /// CompileStatusMessage and CompileStatus are public statics, so a value written while
        /// handling one shape is visible through every instance.
        /// </summary>
        public static string CompileStatusMessage;

        public static int CompileStatus;

        private static int _nLine;

        private static int warningCount;

        private byte _bwPressTaskBit = 0;

        #region uib2

        /// <summary>
        /// Reads a one-bit-per-pixel picture from the stream's current position, without seeking
        /// first or restoring afterwards. The caller must position the stream on the packed data,
        /// and the stream ends up h*w bytes further on. The decoded image is written to
        /// _advancedPictureBitFileName as BMP, then reloaded and copied into a Picture folder
        /// beside the stream's file under both _T.pzp and _T.bmp names.
        /// </summary>
        private void ReadMonoChromePictureBytes(FileStream pfilestream)
        {
            String pzpExtension = ".pzp";
            // _bwShapeNo and _bitmapObjectID are updated as side effects, although this method
            // does not use them in the names it writes.
            _bwShapeNo++;
            _bitmapObjectID = _bwObjectCount;
            // Despite the names, height holds the X extent and width the Y extent. With TL (10,20)
            // and BR (50,30) the bitmap is 40 pixels wide and 10 high, with no +1 for inclusive
            // corners, unlike ReadFirmwarePictureBytes.
            int height = _shapeBR.X - _shapeTL.X;
            int width = _shapeBR.Y - _shapeTL.Y;


            // Only black and white are ever written, so the 16-bit RGB565 format loses nothing.
            Bitmap newbitmap = new Bitmap(height, width, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
            int read = 0;
            int n = 0;
            string binaryString = "";
            int h = height;
            // w is the number of bytes per column, rounded up so a partial group of bits still
            // gets its own byte: a Y extent of 10 gives w = 2, covering 16 bit positions.
            int w = width / 8; if (width % 8 > 0)
                w++;

            // Data is column-major: the outer loop walks X (i), and each pass consumes w bytes for
            // that column's Y pixels.
            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    read = pfilestream.ReadByte();
                    binaryString = "";
                    // Each byte becomes a string of '0'/'1' characters; the inner loop reads its
                    // first eight characters, so the helper must return at least eight.
                    binaryString = CommonConstants.FormatedDecimalToBinary((ushort)read);
                    for (int k = 7; k >= 0; k--)
                    {
                        // 49 is the character code of '1', so a '1' becomes white and any other
                        // character black.
                        int temp = binaryString[7 - k];
                        Color c;
                        if (temp == 49)
                            c = Color.FromArgb(255, 255, 255);

                        else
                            c = Color.FromArgb(0, 0, 0);
                        // Character 7-k maps to Y position j*8+k, so the string's first character
                        // lands on the last pixel of its 8-pixel group: for j = 1, character 0
                        // draws at Y 15 and character 7 at Y 8.
                        n = j * 8 + k;
                        // Skips the padding bits of a column's last byte: with a Y extent of 10,
                        // positions 10 to 15 of the second byte are ignored and only 8 and 9 are
                        // drawn.
                        if (n < width)
                        {
                            newbitmap.SetPixel(i, n, c);

                        }
                    }
                }
            }

            // The destination folder and base name come from the stream's file: for a stream file
            // proj.pze, datum[0] is proj (the text before the first dot) and mydir is the folder
            // holding that file.
            string path = pfilestream.Name;
            string fileName1 = path.Substring((path.LastIndexOf("\\")) + 1);
            string[] datum;
            datum = fileName1.Split('.');
            FileInfo fi = new FileInfo(path);
            string mydir = fi.Directory.ToString();

            string st2 = _advancedPictureBitFileName;
            // bitDatum[0] is the advanced picture's file name up to its first dot, used to build
            // the _T copy names.
            st2 = _advancedPictureBitFileName.Substring(_advancedPictureBitFileName.LastIndexOf("\\") + 1);
            string[] bitDatum = st2.Split('.');

            // The bitmap is disposed after saving and the file reopened, so both copies come from
            // the reloaded image. Disposing tt1 at the end releases the lock GDI+ holds on a file
            // while a Bitmap opened from it is alive.
            newbitmap.Save(_advancedPictureBitFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            newbitmap.Dispose();
            Bitmap tt1 = new Bitmap(_advancedPictureBitFileName);
            // Produces mydir\proj\Picture\<name>_T.pzp in BMP encoding, so the .pzp extension does
            // not change the format; the Picture folder must already exist or the save fails.
            string stdestination = mydir + "\\" + datum[0] + "\\Picture\\" + bitDatum[0].ToString() + "_T" + pzpExtension;
            tt1.Save(stdestination, System.Drawing.Imaging.ImageFormat.Bmp);



            string stdestination_ = mydir + "\\" + datum[0] + "\\Picture\\" + bitDatum[0].ToString() + "_T.bmp";
            tt1.Save(stdestination_, System.Drawing.Imaging.ImageFormat.Bmp);

            tt1.Dispose();
        }
        #endregion


        #region PictureBuffer

        /// <summary>
        /// Expands a run-length block at OnPictAddr[0] into _rectanglePixelArray, then returns the
        /// stream to where the caller left it, so it can be called in the middle of a parse without
        /// disturbing the caller's reads.
        /// </summary>
        private void FillPictureBytesBuffer(FileStream pFileStream)
        {
            Int64 position = 0;
            Int64 prevPos = 0;

            prevPos = pFileStream.Position;
            position = OnPictAddr[0];

            pFileStream.Seek(position, SeekOrigin.Begin);

            Int16 repeatData = 0;
            Int16 pixelData = 0;
            UInt32 counter = 0;
            // Four bytes are enough for the header words; each record reuses only the first two
            // slots.
            byte[] singleByteBuffer = new byte[4];

            // The first 4-byte read is discarded when the second overwrites the buffer; only the
            // second group, bytes 4 to 7 of the block, becomes size via MAKEINT.
            pFileStream.Read(singleByteBuffer, 0, singleByteBuffer.Length);
            pFileStream.Read(singleByteBuffer, 0, singleByteBuffer.Length);

            int size = CommonConstants.MAKEINT(singleByteBuffer);

            // size counts bytes and each record is 4 bytes, so size 12 gives three records; any
            // remainder from size/4 is ignored.
            for (int index = 0; index < (size / 4); index++)
            {
                // CanRead turns false only when the stream cannot be read at all, such as after it
                // is closed; reaching the end of the data does not end the loop here.
                if (!pFileStream.CanRead)
                {
                    break;
                }



                // Despite the names, the first word (repeatData) supplies the value and the second
                // (pixelData) says how many entries receive it: words 0x0012 and 3 write 0x12 into
                // the next three entries.
                pFileStream.Read(singleByteBuffer, 0, 2);
                repeatData = CommonConstants.MAKEWORD(singleByteBuffer[0], singleByteBuffer[1]);
                pFileStream.Read(singleByteBuffer, 0, 2);
                pixelData = CommonConstants.MAKEWORD(singleByteBuffer[0], singleByteBuffer[1]);
                for (int i = 0; i < pixelData; i++, counter++)
                {
                    // counter runs on across all records, and writing stops once it reaches
                    // PrizmPixelArray.Length; a zero or negative pixelData writes nothing.
                    if (counter >= PrizmPixelArray.Length)
                        break;

                    // Only the low byte of the word is kept, so 0x0134 is stored as 0x34.
                    _rectanglePixelArray[counter] =  Convert.ToByte(repeatData & 0xFF);
                }
            }

            pFileStream.Seek(prevPos, SeekOrigin.Begin);
        }

        #endregion



        #region ReadPicture

        /// <summary>
        ///  we need filesteam position when we have advance data with two PBH(Off,On)information of off state is a mistake
        /// </summary>
        /// <param name="pfilestream"></param>
        /// <returns></returns>
        private void ReadFirmwarePictureBytes(FileStream pfilestream, int zero)
        {
            // Decodes a colour run-length picture into a bitmap covering the shape rectangle with
            // inclusive corners, saves it as BMP plus a .pzp copy, and restores the stream
            // position. The zero argument only picks the output name: 0 fills _bwFileName and any
            // other value fills _bwOffFileName. Both branches read from OnPictAddr[0].
            int pixelData = 0;
            // pixelData is the next X column to draw and is reset to 0 at the start of each new
            // row.
            int totalCounter = 0;  //row counter
            string fileNameWithoutExtension = "temp";
            String bmpExtension = ".bmp";
            String pzpExtension = ".pzp";
            string colorString = "Bmp"; //Firmware Generated bmp Files Expand
            byte[] singleByteBuffer = new byte[4];  // For Header Data  0x04--0x07
            _bwShapeNo++;
            #region OnPictAddr

            Int64 position = 0;
            Int64 prevPos = 0;

            prevPos = pfilestream.Position;
            // Reading always starts at OnPictAddr[0], an absolute offset from the start of the
            // file, whatever the value of zero.
            position = OnPictAddr[0];

            pfilestream.Seek(position, SeekOrigin.Begin);
            #endregion
            _bitmapObjectID = _bwObjectCount;

            // Four header bytes are skipped before the size field.
            pfilestream.ReadByte();  //0x130
            pfilestream.ReadByte();  //0x131
            pfilestream.ReadByte();  //0x132
            pfilestream.ReadByte();  //0x133

            // The next four bytes form a little-endian byte count that bounds the record loop:
            // bytes 10 01 00 00 give 0x10 + 0x01*256 = 272.
            long size = pfilestream.ReadByte();     //taking PBH's Height
            size += (pfilestream.ReadByte() * 256);
            size += (pfilestream.ReadByte() * 65536);
            size += (pfilestream.ReadByte() * 16777216);

            //now making temp bitmap
            Bitmap newBitmap = new Bitmap(_shapeBR.X - _shapeTL.X + 1, _shapeBR.Y - _shapeTL.Y + 1);


            // index runs from 0 through size inclusive in steps of 4, so size 8 reads three 4-byte
            // records (index 0, 4, 8) and size 272 reads 69.
            for (Int64 index = 0; index <= size; index += 4)// for Front 4 Bytes(2 bytes Rpeat,2 bytes for pixel)(after 0x00 0x00 +4Bytes)
            {
                // The first two bytes of a record are the colour index; when IsColorReverse is
                // set, each byte is passed through ReverseByte before the index is formed.
                pfilestream.Read(singleByteBuffer, 0, 2);
                if (CommonConstants.ProductDataInfo.IsColorReverse)//IsColorReverse
                {
                    singleByteBuffer[0] = CommonConstants.ReverseByte(singleByteBuffer[0]);
                    singleByteBuffer[1] = CommonConstants.ReverseByte(singleByteBuffer[1]);
                }
                // Little-endian index: bytes 05 01 give 5 + 256 = 261.
                int colorIndex = singleByteBuffer[0] + (singleByteBuffer[1] * 256);
                // The next two bytes are the run length, also little-endian; a run of 0 draws
                // nothing.
                int repeatIndex = pfilestream.ReadByte(); //repat data 
                repeatIndex += (pfilestream.ReadByte() * 256);

                for (int totalCount = 0; totalCount < repeatIndex; totalCount++)
                {
                    {
                        // An index past the first dimension of ColorArray falls back to entry 0
                        // instead of throwing.
                        if (colorIndex >= CommonConstants.ProductDataInfo.ColorArray.GetLength(0))
                            colorIndex = 0;


                        // A row holds BR.X - TL.X + 1 pixels, so with X corners 0 and 9 the move
                        // to the next row happens when pixelData reaches 10; a run can therefore
                        // wrap across rows.
                        if (pixelData > _shapeBR.X - _shapeTL.X)
                        {
                            totalCounter++;
                            pixelData = 0;

                            // Passing the last row resets the row and sets both loop counters to
                            // their limits, so the current record and the outer loop both end
                            // without drawing this pixel.
                            if (totalCounter > _shapeBR.Y - _shapeTL.Y)
                            {
                                totalCounter = 0;
                                index = size;
                                totalCount = repeatIndex;
                                continue;
                            }
                        }
                        // ColorArray's three columns are used as red, green and blue for
                        // Color.FromArgb.
                        Color currPixelColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                            CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                            CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                        // The colour 240,240,240 is drawn as pure white; every other entry is
                        // drawn as given.
                        newBitmap.SetPixel(pixelData++, totalCounter, currPixelColor == Color.FromArgb(240, 240, 240) ? Color.White : currPixelColor);
                    }
                }
            }
            // The temporary file is saved in BMP format and then reloaded, so the saved output is
            // built from the reloaded image.
            newBitmap.Save(fileNameWithoutExtension + _bitmapObjectID.ToString() + bmpExtension, System.Drawing.Imaging.ImageFormat.Bmp);
            newBitmap.Dispose();

            Bitmap newBitmapColor = new Bitmap(fileNameWithoutExtension + _bitmapObjectID.ToString() + bmpExtension);


            // With _bwShapeNo 3 and _bitmapObjectID 12 this writes Bmp312.bmp and Bmp312.pzp. The
            // names are relative, so the files land in the process's current directory.
            if (zero == 0)
            {
                _bwFileName = colorString + System.Convert.ToString(_bwShapeNo) + _bitmapObjectID.ToString() + bmpExtension;
                newBitmapColor.Save(_bwFileName, System.Drawing.Imaging.ImageFormat.Bmp);

                // Length - 4 strips the .bmp extension before .pzp is appended; the content is
                // still BMP-encoded.
                newBitmapColor.Save(_bwFileName.Substring(0, _bwFileName.Length - 4) + pzpExtension, System.Drawing.Imaging.ImageFormat.Bmp);


                newBitmapColor.Dispose();
            }
            else
            {
                string state = "Off";
                // The off-state name inserts Off, for example BmpOff312.bmp and BmpOff312.pzp, and
                // is what FileNameOff later returns.
                _bwOffFileName = colorString + state + System.Convert.ToString(_bwShapeNo) + _bitmapObjectID.ToString() + bmpExtension;
                newBitmapColor.Save(_bwOffFileName, System.Drawing.Imaging.ImageFormat.Bmp);

                newBitmapColor.Save(_bwOffFileName.Substring(0, _bwOffFileName.Length - 4) + pzpExtension, System.Drawing.Imaging.ImageFormat.Bmp);



                newBitmapColor.Dispose();
            }

            // The temporary file can be deleted only because newBitmapColor was disposed in both
            // branches above; a Bitmap opened from a file keeps that file locked until it is
            // disposed.
            if (File.Exists(fileNameWithoutExtension + _bitmapObjectID.ToString() + bmpExtension))
                File.Delete(fileNameWithoutExtension + _bitmapObjectID.ToString() + bmpExtension);

            pfilestream.Seek(prevPos, SeekOrigin.Begin);
        }
        #endregion

        #region abstracted method

        /// <summary>
        /// The body is empty, so calling it leaves the shape's size as it was.
        /// </summary>
        public void SetDefaultWidthHeight(int Width, int Height)
        {

        }

        #endregion

        #region Properties


        public ScreenType Type
        {
            get
            {
                return _bwScreenType;
            }
            set
            {
                _bwScreenType = value;
            }
        }

        public short PopUpScreenTop
        {
            get
            {
                return _bwPopUpTop;
            }
            set
            {
                _bwPopUpTop = value;
            }
        }

        public short PopUpScreenRight
        {
            get
            {
                return _bwPopUpRight;
            }
            set
            {
                _bwPopUpRight = value;
            }
        }

        /// <summary>
        /// Read-only; _bwObjectCount is also the value both picture readers copy into
        /// _bitmapObjectID.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _bwObjectCount;
            }
        }

        public byte ShapeID
        {
            get
            {
                return _bwShapeID;
            }
            set
            {
                _bwShapeID = value;
            }
        }

        public string Simulation
        {
            get
            {
                return _bitwizardSimulation;
            }
            set
            {
                _bitwizardSimulation = value;
            }
        }

        public bool FBTag
        {
            get
            {
                return _bitwizardFBTag;
            }
            set
            {
                _bitwizardFBTag = value;
                // Clearing FBTag forces Simulation to "On"; setting FBTag to true leaves
                // Simulation as it was.
                if (!_bitwizardFBTag)
                    _bitwizardSimulation = "On";
            }
        }

        public string ScreenName
        {
            get
            {
                return _bitwizardScreenName;
            }
            set
            {
                _bitwizardScreenName = value;
            }
        }

        public ushort ScreenNumber
        {
            get
            {
                return _bitwizardScreenNo;
            }
            set
            {
                // For GOTO and GOTOPOPUPSCREEN shapes the new number is first passed to
                // TaskManager under the first press task ID, so PressTaskID must hold at least one
                // entry before this setter runs for those shapes.
                if ((_shapeID == DrawingObjects.GOTO) || (_shapeID == DrawingObjects.GOTOPOPUPSCREEN))
                {
                    TaskManager.SetScreenNumber(_bitwizardPressTaskID[0], value);
                }
                _bitwizardScreenNo = value;
            }
        }

        public byte ButtonStyle
        {
            get
            {
                return _bitwizardButtonStyle;
            }
            set
            {
                _bitwizardButtonStyle = value;
            }
        }

        public string OnClickAction
        {
            get
            {
                return _bitwizardOnClickAction;
            }
            set
            {
                _bitwizardOnClickAction = value;
            }
        }

        public string Task
        {
            get
            {
                return _bitwizardTask;
            }
            set
            {
                _bitwizardTask = value;
            }
        }

        public bool Transparency
        {
            get
            {
                return _bitwizardTransparency;
            }
            set
            {
                _bitwizardTransparency = value;
            }
        }

        public TextInfo OnTextInfo
        {
            get
            {
                return _bitwizardOnTextInfo;
            }
            set
            {
                _bitwizardOnTextInfo = value;
            }
        }

        public TextInfo OffTextInfo
        {
            get
            {
                return _bitwizardOffTextInfo;
            }
            set
            {
                _bitwizardOffTextInfo = value;
            }
        }

        public TextInfo LblTextInfo
        {
            get
            {
                return _bitwizardLblTextInfo;
            }
            set
            {
                _bitwizardLblTextInfo = value;
            }
        }

        /// <summary>
        /// The array properties hand out and take the array itself, so element changes made by a
        /// caller show up in this object.
        /// </summary>
        public byte[] OnTextLength
        {
            get
            {
                return _bitwizardLenOfOnTxt;
            }
            set
            {
                _bitwizardLenOfOnTxt = value;
            }
        }

        public byte[] OnTextFontAdjByte
        {
            get
            {
                return _bitwizardOnTxtFontAdjByte;
            }
            set
            {
                _bitwizardOnTxtFontAdjByte = value;
            }
        }

        public byte[] OffTextLength
        {
            get
            {
                return _bitwizardLenOfOffTxt;
            }
            set
            {
                _bitwizardLenOfOffTxt = value;
            }
        }

        public byte[] OffTextFontAdjByte
        {
            get
            {
                return _bitwizardOffTxtFontAdjByte;
            }
            set
            {
                _bitwizardOffTxtFontAdjByte = value;
            }
        }

        public byte LblPosition
        {
            get
            {
                return _bitwizardLblPosition;
            }
            set
            {
                _bitwizardLblPosition = value;
            }
        }

        public byte LblAdjByte
        {
            get
            {
                return _bitwizardLblAdjByte;
            }
            set
            {
                _bitwizardLblAdjByte = value;
            }
        }

        public byte[] LblTextLength
        {
            get
            {
                return _bitwizardLenOfLblTxt;
            }
            set
            {
                _bitwizardLenOfLblTxt = value;
            }
        }

        public byte[] LblTextFontAdjByte
        {
            get
            {
                return _bitwizardLblTxtFontAdjByte;
            }
            set
            {
                _bitwizardLblTxtFontAdjByte = value;
            }
        }

        public short NoOfLanguage
        {
            get
            {
                return _bitwizardNoOfLang;
            }
            set
            {
                _bitwizardNoOfLang = value;
            }
        }

        /// <summary>
        /// OnPictAddr[0] is the absolute file offset that FillPictureBytesBuffer and
        /// ReadFirmwarePictureBytes both seek to.
        /// </summary>
        public int[] OnPictAddr
        {
            get
            {
                return _bitwizardOnPictAddr;
            }
            set
            {
                _bitwizardOnPictAddr = value;
            }
        }

        public int[] OffPictAddr
        {
            get
            {
                return _bitwizardOffPictAddr;
            }
            set
            {
                _bitwizardOffPictAddr = value;
            }
        }

        public ObjProperty ObjProp
        {
            get
            {
                return _bitwizardObjProp;
            }
            set
            {
                _bitwizardObjProp = value;
            }
        }

        public CommonConstants.FontInfo LblFontInfo
        {
            get
            {
                return _bitwizardLblFontInfo;
            }
            set
            {
                _bitwizardLblFontInfo = value;
            }
        }

        public CommonConstants.FontInfo OnTextFontInfo
        {
            get
            {
                return _bitwizardOnTextFontInfo;
            }
            set
            {
                _bitwizardOnTextFontInfo = value;
            }
        }

        public CommonConstants.FontInfo OffTextFontInfo
        {
            get
            {
                return _bitwizardOffTextFontInfo;
            }
            set
            {
                _bitwizardOffTextFontInfo = value;
            }
        }

        public short[] LblCharOfFaceName
        {
            get
            {
                return _bitwizardLblCharOfFaceName;
            }
            set
            {
                _bitwizardLblCharOfFaceName = value;
            }
        }

        public short[] OnTextCharOfFaceName
        {
            get
            {
                return _bitwizardOnTextCharOfFaceName;
            }
            set
            {
                _bitwizardOnTextCharOfFaceName = value;
            }
        }

        public short[] OffTextCharOfFaceName
        {
            get
            {
                return _bitwizardOffTextCharOfFaceName;
            }
            set
            {
                _bitwizardOffTextCharOfFaceName = value;
            }
        }

        public int TouchKeyByte
        {
            get
            {
                return _bitwizardTouchKeyByte;
            }
            set
            {
                _bitwizardTouchKeyByte = value;
            }
        }

        #region Touchkey

        public short PtTopLeftX
        {
            get
            {
                return _bitwizardPtTopLeftX;
            }
            set
            {
                _bitwizardPtTopLeftX = value;
            }
        }

        public short PtTopLeftY
        {
            get
            {
                return _bitwizardPtTopLeftY;
            }
            set
            {
                _bitwizardPtTopLeftY = value;
            }
        }

        public short PtBottomRtX
        {
            get
            {
                return _bitwizardPtBottomRtX;
            }
            set
            {
                _bitwizardPtBottomRtX = value;
            }
        }

        public short PtBottomRtY
        {
            get
            {
                return _bitwizardPtBottomRtY;
            }
            set
            {
                _bitwizardPtBottomRtY = value;
            }
        }
        #endregion

        //  17.10.2012  started here
        public short NoOfPressTasks
        {
            get
            {
                return _bitwizardNoOfPressTasks;
            }
            set
            {
                _bitwizardNoOfPressTasks = value;
            }
        }
        public short NoOfPressedTasks
        {
            get
            {
                return _bitwizardNoOfPressedTasks;
            }
            set
            {
                _bitwizardNoOfPressedTasks = value;
            }
        }
        public short NoOfReleaseTasks
        {
            get
            {
                return _bitwizardNoOfReleaseTasks;
            }
            set
            {
                _bitwizardNoOfReleaseTasks = value;
            }
        }
        public short TotalPressTasks
        {
            get
            {
                return _bitwizardTotalPressTasks;
            }
            set
            {
                _bitwizardTotalPressTasks = value;
            }
        }
        public short TotalPressedTasks
        {
            get
            {
                return _bitwizardTotalPressedTasks;
            }
            set
            {
                _bitwizardTotalPressedTasks = value;
            }
        }
        public short TotalReleaseTasks
        {
            get
            {
                return _bitwizardTotalReleaseTasks;
            }
            set
            {
                _bitwizardTotalReleaseTasks = value;
            }
        }

        public ushort[][] LblTextChar
        {

            get
            {
                return _bitwizardLblTxtChar;
            }
            set
            {
                _bitwizardLblTxtChar = value;
            }
        }

        public ushort[][] OffTextChar
        {
            get
            {
                return _bitwizardOffTxtChar;
            }
            set
            {
                _bitwizardOffTxtChar = value;
            }
        }

        public ushort[][] OnTextChar
        {
            get
            {
                return _bitwizardOnTxtChar;
            }
            set
            {
                _bitwizardOnTxtChar = value;
            }
        }

        public byte IndexSimLang
        {
            get
            {
                return _bitwizardIndexSimLang;
            }
            set
            {
                if (value < 0)
                    _bitwizardIndexSimLang = 0;
                else
                    _bitwizardIndexSimLang = value;
            }
        }

        public byte AdjByte
        {
            get
            {
                return _bitwizardAdjByte;
            }
            set
            {
                _bitwizardAdjByte = value;
            }
        }




        public Font OnTextMappedFont
        {
            get
            {
                return _bwOnTextMappedFont;
            }
            set
            {
                _bwOnTextMappedFont = value;
            }
        }

        public Font OffTextMappedFont
        {
            get
            {
                return _bwOffTextMappedFont;
            }
            set
            {
                _bwOffTextMappedFont = value;
            }
        }

        public Font LabelTextMappedFont
        {
            get
            {
                return _bwLabelTextMappedFont;
            }
            set
            {
                _bwLabelTextMappedFont = value;
            }
        }
        #endregion

        public ArrayList ScreenNotDefinedList
        {
            get
            {
                return _bwScreenNotDefinedList;
            }
            set
            {
                _bwScreenNotDefinedList = value;
            }
        }

        #region TextBorder3DStyle

        /// <summary>
        /// for Txt_BorderProperties
        /// </summary>
        public RectBorderStyle OffTextBorderStyle
        {
            get
            {
                return _bwOffTextBorder3DStyle;
            }
            set
            {
                _bwOffTextBorder3DStyle = value;
                // When Transparency is already true, setting the Off border also resets the On
                // border to None. Set Transparency first if this coupling is wanted, since
                // changing Transparency later does not revisit the border.
                if (Transparency)
                {
                    _bwOnTextBorder3DStyle = RectBorderStyle.None;
                }
            }
        }

        /// <summary>
        /// for Txt_BorderProperties
        /// </summary>
        public RectBorderStyle OnTextBorderStyle
        {
            get
            {
                return _bwOnTextBorder3DStyle;
            }
            set
            {
                _bwOnTextBorder3DStyle = value;
            }
        }
        #endregion

        #region Txt_OnColorProperties
        public bool BitWizardPicturByteFlag
        {
            get
            {
                return _bwFlag;
            }
            set
            {
                _bwFlag = value;
            }
        }
        /// <summary>
        /// for Txt_OnColorProperties
        /// </summary>
        public Color OnTextTopLeftColor
        {
            get
            {
                return _bwOnTextTopLeftColor;
            }
            set
            {
                _bwOnTextTopLeftColor = value;
            }
        }

        /// <summary>
        /// for Txt_OnColorProperties
        /// </summary>
        public Color OnTextBottomRightColor
        {
            get
            {
                return _bwOnTextBottomRightColor;
            }
            set
            {
                _bwOnTextBottomRightColor = value;
            }
        }

        /// <summary>
        /// for Txt_OnColorProperties
        /// </summary>
        public Color OnTextTopRightColor
        {
            get
            {
                return _bwOnTextTopRightColor;
            }
            set
            {
                _bwOnTextTopRightColor = value;
            }
        }

        /// <summary>
        /// for Txt_OnColorProperties
        /// </summary>
        public Color OnTextBottomLeftColor
        {
            get
            {
                return _bwOnTextBottomLeftColor;
            }
            set
            {
                _bwOnTextBottomLeftColor = value;
            }
        }
        #endregion

        #region Txt_OnPlotFrameProperties
        /// <summary>
        /// for Txt_OnPlotFrameWidth
        /// </summary>
        public byte OnTextFrameWidth
        {
            get
            {
                return _bwOnTextFrameWidth;
            }
            set
            {
                _bwOnTextFrameWidth = value;
            }
        }

        /// <summary>
        /// for Txt_OnPlotFrameAlignment
        /// </summary>
        public FrameAlignment OnTextFrameAlignment
        {
            get
            {
                return _bwOnTextFrameAlignment;
            }
            set
            {
                _bwOnTextFrameAlignment = value;
            }
        }
        #endregion

        #region Txt_OffColorProperties
        /// <summary>
        /// for Txt_OffColorProperties
        /// </summary>
        public Color OffTextTopLeftColor
        {
            get
            {
                return _bwOffTextTopLeftColor;
            }
            set
            {
                _bwOffTextTopLeftColor = value;
            }
        }

        /// <summary>
        /// for Txt_OffColorProperties
        /// </summary>
        public Color OffTextBottomRightColor
        {
            get
            {
                return _bwOffTextBottomRightColor;
            }
            set
            {
                _bwOffTextBottomRightColor = value;
            }
        }

        /// <summary>
        /// for Txt_OffColorProperties
        /// </summary>
        public Color OffTextTopRightColor
        {
            get
            {
                return _bwOffTextTopRightColor;
            }
            set
            {
                _bwOffTextTopRightColor = value;
            }
        }

        /// <summary>
        /// for Txt_OffColorProperties
        /// </summary>
        public Color OffTextBottomLeftColor
        {
            get
            {
                return _bwOffTextBottomLeftColor;
            }
            set
            {
                _bwOffTextBottomLeftColor = value;
            }
        }

        #endregion

        #region Txt_OffPlotFrameProperties
        /// <summary>
        /// for Txt_OffPlotFrameWidth
        /// </summary>
        public byte OffTextFrameWidth
        {
            get
            {
                return _bwOffTextFrameWidth;
            }
            set
            {
                _bwOffTextFrameWidth = value;
            }
        }

        public FrameAlignment OffTextFrameAlignment
        {
            get
            {
                return _bwOffTextFrameAlignment;
            }
            set
            {
                _bwOffTextFrameAlignment = value;
            }
        }
        #endregion


        public int TagID
        {
            get
            {
                return _bwTagID;
            }
            set
            {
                _bwTagID = value;
            }
        }

        public int TagID2
        {
            get
            {
                return _bwTagID2;
            }
            set
            {
                _bwTagID2 = value;
            }
        }

        public int TagID1
        {
            get
            {
                return _bwTagID1;
            }
            set
            {
                _bwTagID1 = value;
            }
        }


        public short NoOfTagsU
        {
            get
            {
                return _bwBlockSizeU;
            }
            set
            {
                // Values outside 1 to 999 fall back to 1 rather than to the nearest limit: 0 and
                // 1000 both become 1, while 500 stays 500.
                if (value < 1 || value > 999)
                    value = 1;
                _bwBlockSizeU = value;
            }
        }

        public short NoOfTags
        {
            get
            {
                return _bwBlockSize;
            }
            set
            {
                // Same rule as NoOfTagsU: anything outside 1 to 999 is stored as 1.
                if (value < 1 || value > 999)
                    value = 1;
                _bwBlockSize = value;
            }
        }

        public string strTagName
        {
            get
            {
                return _strTagName;
            }
            set
            {
                _strTagName = value;
            }
        }

        public string Number
        {
            get
            {
                return _strwNumber;
            }
            set
            {
                _strwNumber = value;
            }
        }

        public byte Datatype
        {
            get
            {
                return _bwDataType;
            }
            set
            {
                _bwDataType = value;
            }
        }

        /// <summary>
        /// ReadFirmwarePictureBytes sets this when zero is 0, to the relative Bmp file name it
        /// wrote.
        /// </summary>
        public string FileName
        {
            get
            {
                return _bwFileName;
            }
            set
            {
                _bwFileName = value;
            }
        }

        /// <summary>
        /// ReadFirmwarePictureBytes sets this when zero is nonzero, to the relative BmpOff file
        /// name it wrote.
        /// </summary>
        public string FileNameOff
        {
            get
            {
                return _bwOffFileName;
            }
            set
            {
                _bwOffFileName = value;
            }
        }

        /// <summary>
        /// Keeps bits 0 to 7, so 0x1234 gives 0x34. Masking first means Convert.ToByte never sees a
        /// value above 255, even for a negative input such as -1, which gives 0xFF.
        /// </summary>
        public byte LOBYTE(int b)
        {
            return Convert.ToByte((b) & 0xFF);
        }

        /// <summary>
        /// Shifts out the low byte and masks the next: 0x1234 gives 0x12, and bits above 15 are
        /// dropped, so 0x12345 gives 0x23.
        /// </summary>
        public byte HIBYTE(int b)
        {
            return Convert.ToByte(((b) >> 8) & 0xFF);
        }

        public Picture Pict
        {
            get
            {
                return _bwPict;
            }
            set
            {
                _bwPict = value;
            }
        }

        public Picture PictOff
        {
            get
            {
                return _bwPictOff;
            }
            set
            {
                _bwPictOff = value;
            }
        }

        public AdvancedPicture AdPict
        {
            get
            {
                return _bwAdPict;
            }
            set
            {
                _bwAdPict = value;
            }
        }

        public AdvancedPicture AdPictOff
        {
            get
            {
                return _bwAdPictOff;
            }
            set
            {
                _bwAdPictOff = value;
            }
        }
        /// <summary>
        /// for LanguageIndex
        /// </summary>
        public override int LanguageIndex
        {
            get
            {
                return _shapeLanguageIndex;
            }
            set
            {
                // Only the low byte goes to IndexSimLang, so setting 258 makes IndexSimLang 2
                // while LanguageIndex keeps 258.
                IndexSimLang = (byte)(value & 0xFF);
                _shapeLanguageIndex = value;
            }
        }


        #region ClickableGotoScreenParam

        public string SelectedNodeName
        {
            get { return _bwstrNodeName; }
            set { _bwstrNodeName = value; }
        }

        public string SelectedRegCoilType
        {
            get { return _bwstrRegCoilType; }
            set { _bwstrRegCoilType = value; }
        }

        public string NewTagName
        {
            get { return _bwstrNewTagName; }
            set { _bwstrNewTagName = value; }
        }

        public string NewTagAddress
        {
            get { return _bwstrNewTagAddress; }
            set { _bwstrNewTagAddress = value; }
        }
        #endregion

        #region Tralsparency


        public bool OnTextTransperantColor
        {
            get
            {
                return _bwOnTextTransperantColor;
            }
            set
            {
                _bwOnTextTransperantColor = value;
            }
        }
        public bool OffTextTransperantColor
        {
            get
            {
                return _bwOffTextTransperantColor;
            }
            set
            {
                _bwOffTextTransperantColor = value;
            }
        }
		#endregion


        #region Popup and Scree color

        public Point PopupScreenTL
        {
            get { return _bwPopupScreenTL; }
            set { _bwPopupScreenTL = value; }
        }

        public Point PopupScreenBR
        {
            get { return _bwPopupScreenBR; }
            set { _bwPopupScreenBR = value; }
        }

        /// <summary>
        /// Write-only: with no getter, the colour can be assigned from outside but read only inside
        /// the class.
        /// </summary>
        public Color ScreenBGColor
        {
            set { _bwScreenBGColor = value; }
        }
        #endregion

        #region Alignment
        public byte OnTextFrameAlignmentValue
        {
            get { return _bwOnTextFrameAlignmentValue; }
            set { _bwOnTextFrameAlignmentValue = value; }
        }

        public byte OffTextFrameAlignmentValue
        {
            get { return _bwOffTextFrameAlignmentValue; }
            set { _bwOffTextFrameAlignmentValue = value; }
        }
        #endregion


        /// <summary>
        /// PressTaskID[0] is the ID that ScreenNumber passes to TaskManager for goto shapes.
        /// </summary>
        public int[] PressTaskID
        {
            get { return _bitwizardPressTaskID; }
            set { _bitwizardPressTaskID = value; }
        }

        public int[] PressedTaskID
        {
            get { return _bitwizardPressedTaskID; }
            set { _bitwizardPressedTaskID = value; }
        }

        public int[] RealeasedTaskID
        {
            get { return _bitwizardReleaseTaskID; }
            set { _bitwizardReleaseTaskID = value; }
        }

        #region Multi State Rule Result


        /// <summary>
        /// These six properties read and write the colour fields that the single-button, nebular
        /// and bit-lamp properties below also use.
        /// </summary>
        public uint OnTxtBgTrueCol
        {
            get { return _onTxtBgTrueCol; }
            set { _onTxtBgTrueCol = value; }
        }
        public uint OFFTxtBgTrueCol
        {
            get { return _oFFTxtBgTrueCol; }
            set { _oFFTxtBgTrueCol = value; }
        }
        public uint OnTxtTrueCol
        {
            get { return _onTxtTrueCol; }
            set { _onTxtTrueCol = value; }
        }
        public uint OFFTxtTrueCol
        {
            get { return _oFFTxtTrueCol; }
            set { _oFFTxtTrueCol = value; }
        }
        public uint OnTxtPatternTrueCol
        {
            get { return _onTxtPatternTrueCol; }
            set { _onTxtPatternTrueCol = value; }
        }
        public uint OFFTxtPatternTrueCol
        {
            get { return _oFFTxtPatternTrueCol; }
            set { _oFFTxtPatternTrueCol = value; }
        }

        #endregion

        #region SingleButton

        private uint _sBOnTxtBgTrueCol;
        private uint _sBOFFTxtBgTrueCol;
        private uint _sBOnTxtTrueCol;
        private uint _sBOFFTxtTrueCol;
        private uint _sBOnTxtPatternTrueCol;
        private uint _sBOFFTxtPatternTrueCol;
        /// <summary>
        /// Reads and writes _onTxtBgTrueCol, the same field as OnTxtBgTrueCol. Each SB property
        /// shares its multi-state counterpart's field, so setting one changes the other.
        /// </summary>
        public uint SBOnTxtBgTrueCol
        {
            get { return _onTxtBgTrueCol; }
            set { _onTxtBgTrueCol = value; }
        }
        public uint SBOFFTxtBgTrueCol
        {
            get { return _oFFTxtBgTrueCol; }
            set { _oFFTxtBgTrueCol = value; }
        }
        public uint SBOnTxtTrueCol
        {
            get { return _onTxtTrueCol; }
            set { _onTxtTrueCol = value; }
        }
        public uint SBOFFTxtTrueCol
        {
            get { return _oFFTxtTrueCol; }
            set { _oFFTxtTrueCol = value; }
        }
        public uint SBOnTxtPatternTrueCol
        {
            get { return _onTxtPatternTrueCol; }
            set { _onTxtPatternTrueCol = value; }
        }
        public uint SBOFFTxtPatternTrueCol
        {
            get { return _oFFTxtPatternTrueCol; }
            set { _oFFTxtPatternTrueCol = value; }
        }

        #endregion

        #region NebularButton

        private uint _nbOnTxtBgTrueCol;
        private uint _nbOFFTxtBgTrueCol;
        private uint _nbOnTxtTrueCol;
        private uint _nbOFFTxtTrueCol;
        private uint _nbOnTxtPatternTrueCol;
        private uint _nbOFFTxtPatternTrueCol;

        /// <summary>
        /// The NB properties share the multi-state fields in the same way, so NBOnTxtTrueCol and
        /// OnTxtTrueCol always return the same value.
        /// </summary>
        public uint NBOnTxtBgTrueCol
        {
            get { return _onTxtBgTrueCol; }
            set { _onTxtBgTrueCol = value; }
        }
        public uint NBOFFTxtBgTrueCol
        {
            get { return _oFFTxtBgTrueCol; }
            set { _oFFTxtBgTrueCol = value; }
        }
        public uint NBOnTxtTrueCol
        {
            get { return _onTxtTrueCol; }
            set { _onTxtTrueCol = value; }
        }
        public uint NBOFFTxtTrueCol
        {
            get { return _oFFTxtTrueCol; }
            set { _oFFTxtTrueCol = value; }
        }
        public uint NBOnTxtPatternTrueCol
        {
            get { return _onTxtPatternTrueCol; }
            set { _onTxtPatternTrueCol = value; }
        }
        public uint NBOFFTxtPatternTrueCol
        {
            get { return _oFFTxtPatternTrueCol; }
            set { _oFFTxtPatternTrueCol = value; }
        }

        #endregion

        #region BitLampNumericIndicator


        private uint _bLampOnTxtBgTrueCol;
        private uint _bLampOFFTxtBgTrueCol;
        private uint _bLampOnTxtTrueCol;
        private uint _bLampOFFTxtTrueCol;
        private uint _bLampOnTxtPatternTrueCol;
        private uint _bLampOFFTxtPatternTrueCol;
        /// <summary>
        /// The BLamp properties share the multi-state fields too, so a colour set through any of
        /// the four property families is seen by all of them.
        /// </summary>
        public uint BLampOnTxtBgTrueCol
        {
            get { return _onTxtBgTrueCol; }
            set { _onTxtBgTrueCol = value; }
        }
        public uint BLampOFFTxtBgTrueCol
        {
            get { return _oFFTxtBgTrueCol; }
            set { _oFFTxtBgTrueCol = value; }
        }
        public uint BLampOnTxtTrueCol
        {
            get { return _onTxtTrueCol; }
            set { _onTxtTrueCol = value; }
        }
        public uint BLampOFFTxtTrueCol
        {
            get { return _oFFTxtTrueCol; }
            set { _oFFTxtTrueCol = value; }
        }
        public uint BLampOnTxtPatternTrueCol
        {
            get { return _onTxtPatternTrueCol; }
            set { _onTxtPatternTrueCol = value; }
        }
        public uint BLampOFFTxtPatternTrueCol
        {
            get { return _oFFTxtPatternTrueCol; }
            set { _oFFTxtPatternTrueCol = value; }
        }


        #endregion
        // Extending Rule
        // Gradient


        public uint GradientTrueCol
        {
            get { return _gradientTrueCol; }
            set { _gradientTrueCol = value; }
        }
	

        public uint OnClickActionTrueCol
        {
            get { return _onClickActionTrueCol; }
            set { _onClickActionTrueCol = value; }
        }


        public uint MouseHoverTrueCol
        {
            get { return _MouseHoverTrueCol; }
            set { _MouseHoverTrueCol = value; }
        }

        // for Extending New Property
        public string ValueMinLimit
        {
            // The limits are held as strings; this property does no parsing or range check, so any
            // text is accepted.
            get { return _bwValueMinLimit; }
            set { _bwValueMinLimit = value; }
        }

        public string ValueMaxLimit
        {
            get { return _bwValueMaxLimit; }
            set { _bwValueMaxLimit = value; }
        }

        public byte Text_Alignmnet
        {
            get { return m_Text_Alignmnet; }
            set { m_Text_Alignmnet = value; }
        }

        /// <summary>
        /// Gradient and MouseHover are separate byte settings, stored apart from the colours in
        /// GradientTrueCol and MouseHoverTrueCol.
        /// </summary>
        public byte Gradient
        {
            get { return _ObjGradient; }
            set { _ObjGradient = value; }
        }


        public byte MouseHover
        {
            get { return _ObjMouseHover; }
            set { _ObjMouseHover = value; }
        }
        #endregion

    }
}
