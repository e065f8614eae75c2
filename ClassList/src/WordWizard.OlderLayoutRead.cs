/*
 * Reads a word button or lamp object from a project file stream and can render it to a PNG file.
 * Read_Prizm is the entry point. It first reads a tag, then calls ReadCommonInfo, ReadStateInfo,
 * ReadTextInfo_prizm and ReadLabelInfo in that order, because each one consumes bytes from
 * wherever the stream currently sits. It then seeks to each state's picture data to decode
 * run-length pixels and write bitmap files, and returns to the saved position to skip the trailing
 * picture blocks. The readers share state through the _ww* arrays, which are sized by the state
 * count (btNoOfStates) and the language count (sNoOfLang). Convert_To_Image moves the object to
 * the origin, draws it for a chosen language and state, restores it and saves the image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        /// <summary>
        /// Draws the object into an off-screen bitmap the size of its rectangle, using the given
        /// language and state, then saves it as PNG to strFileName. The language, state and corners
        /// are all put back before saving. LangIndex is cast to byte, so a value above 255 wraps
        /// around.
        /// </summary>
        public void Convert_To_Image(String strFileName, int LangIndex, byte state)
        {
            byte prestat;
            Bitmap objBmp;
            System.Drawing.Imaging.Encoder myEncoder;
            EncoderParameter myEncoderParameter;
            EncoderParameters myEncoderParameters;
            ImageCodecInfo myImageCodecInfo;

            Int32 nWidth = 0, nHeight = 0;
            Int32 langIndex=0;
            Point previousTopLeftPoint = new Point(0, 0);
            Point previousBottomRightPoint = new Point(0, 0);

            // The bitmap is exactly the size of the object's rectangle, for example 120 by 40
            // pixels for a 120x40 object.
            nWidth = Rectangle().Width;
            nHeight = Rectangle().Height;
            objBmp = new Bitmap(nWidth, nHeight);
            Graphics gUnit = Graphics.FromImage(objBmp);
            // The current language and corners are kept so the object can be put back after it is
            // drawn at the origin.
            langIndex = IndexSimLang;
            previousTopLeftPoint = ShapeTL;
            previousBottomRightPoint = ShapeBR;
            // Moving the shape to (0,0)-(width,height) makes Draw paint in bitmap coordinates. For
            // example, a shape at (50,20)-(170,60) is drawn at (0,0)-(120,40) inside the 120x40
            // bitmap.
            SetTopLeft(0, 0);
            SetBottomRight(nWidth, nHeight);
            IndexSimLang = (byte)LangIndex;
            // The caller's state replaces the current one only for this Draw call. prestat holds
            // the old state so it can be restored right after.
            prestat = CurrState;
            CurrState = state;
            // Draw must run after all the temporary overrides and before the restore below, or the
            // image would show the on-screen position or the wrong state.
            Draw(gUnit);
            // Restore previous property values
            ShapeTL = previousTopLeftPoint;
            ShapeBR = previousBottomRightPoint;
            IndexSimLang = Convert.ToByte(langIndex);
            CurrState = prestat;
            // The EV3 shape record's corners are copied again from the restored points so they
            // agree with ShapeTL/ShapeBR. Convert.ToInt16 throws OverflowException for a
            // coordinate above 32767 or below -32768.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // Create an Encoder object based on the GUID

            myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object.
            // An EncoderParameters object has an array of EncoderParameter
            // objects. In this case, there is only one
            // EncoderParameter object in the array.
            myEncoderParameters = new EncoderParameters(1);

            // Save the bitmap with quality level 100.
            myEncoderParameter = new EncoderParameter(myEncoder, 100L);
            // There is only one encoder parameter, Quality at 100.
            myEncoderParameters.Param[0] = myEncoderParameter;
            // Get an ImageCodecInfo object that represents the PNG codec.
            myImageCodecInfo = GetEncoderInfo("image/png");
            // Save overwrites any existing file at strFileName and uses the codec returned for
            // "image/png".
            objBmp.Save(strFileName, myImageCodecInfo, myEncoderParameters);
            gUnit.Dispose();
            objBmp.Dispose();
        }
        /// <summary>
        /// Returns true only when the state's button style is 0, 1 or 2. Any other style, such as
        /// the picture styles 4, 5 and 6, gives false.
        /// </summary>
        public bool IsWizardSupport_Text(byte state)
        {
            return (ButtonStyle[state] == 0 || ButtonStyle[state] == 2 || ButtonStyle[state] == 1);
        }
        /// <summary>
        /// Reads the block that must come first after the indirect address tag. This is a raw
        /// CommonProperties structure whose byte length equals the marshalled size of ComProp,
        /// followed by a label position byte, a text alignment byte and nine skipped bytes. ComProp
        /// must already hold an instance of the right type, because both its size and its type are
        /// taken from it.
        /// </summary>
        private void ReadCommonInfo(FileStream fp)
        {
            byte[] commonproperty = new byte[Marshal.SizeOf(ComProp)];
            byte[] temp = new byte[Marshal.SizeOf(ComProp)];
            byte[] charArray = new byte[2];
            int j = 0;
            fp.Read(temp, 0, temp.Length);
            ComProp = (CommonProperties)CommonConstants.RawDeserialize(temp, ComProp.GetType());
            // One border style slot is allocated for each state, using the state count read above.
            _wwBorder3DStyle = new RectBorderStyle[_wwComProp.btNoOfStates];
            _wwLblPos = Convert.ToByte(fp.ReadByte());
            m_Text_Alignmnet = Convert.ToByte(fp.ReadByte());
            // The nine bytes after the alignment byte are skipped, so the stream ends up at the
            // start of the per-state block read by ReadStateInfo.
            for (int i = 0; i < 9;i++)
            fp.ReadByte();
        }
        /// <summary>
        /// Allocates every per-state array and reads the per-state records. Each record holds one
        /// 4-byte picture address per language, a 2-byte low limit, a 2-byte high limit, a 4-byte
        /// picture address, a button style byte and a text background byte. A state therefore takes
        /// 4 times the language count plus 10 bytes. For example, 2 languages give 18 bytes per
        /// state, and 3 states give 54 bytes.
        /// </summary>
        private void ReadStateInfo(FileStream fp)
        {
            byte[] charArray = new byte[2];
            byte[] temp = new byte[4];
            _wwComProp.sNoOfLang = ComProp.sNoOfLang;
            _wwPictStateButtonAddr = new int[ComProp.btNoOfStates, ComProp.sNoOfLang];
            _wwLowLimit = new UInt16[ComProp.btNoOfStates];
            _wwHighLimit = new UInt16[ComProp.btNoOfStates];
            _wwBtnStyle = new Byte[ComProp.btNoOfStates];
            _wwTextCol = new Byte[ComProp.btNoOfStates];
            _wwTextBGColor = new Byte[ComProp.btNoOfStates];
            _wwPictAddr = new int[ComProp.btNoOfStates];
            _wwGraditentColor = new byte[ComProp.btNoOfStates];
            _wwOnClickActionColor = new byte[ComProp.btNoOfStates];
            _wwMouseHoverColor = new byte[ComProp.btNoOfStates];
            _wwGradientCheck = new bool[ComProp.btNoOfStates];
            _wwOnClickActionCheck = new string[ComProp.btNoOfStates];
            _wwMouseHoverCheck = new bool[ComProp.btNoOfStates];
            // The true-color, gradient, hover and click arrays are only allocated here. This
            // method reads no values into them.
            _onClickActionTrueCol= new uint[ComProp.btNoOfStates];
            _MouseHoverTrueCol = new uint[ComProp.btNoOfStates];
            _wbStateTextTrueBackgroundColor = new uint[ComProp.btNoOfStates];
            _wbStateTextTrueColor = new uint[ComProp.btNoOfStates];
           _gradientTrueCol = new uint[ComProp.btNoOfStates];
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                for (int j = 0; j < ComProp.sNoOfLang; j++)
                {
                    fp.Read(temp, 0, 4);
                    int regionTemp = CommonConstants.MAKEINT(temp);
                    //Indirect Addressing from PRIZM 1.1.1
                    if (CommonConstants.ProjectReadVersion >= 101)
                        regionTemp += CommonConstants.CurrenmtScreenStartPosition;
                    _wwPictStateButtonAddr[i, j] = regionTemp;
                }
                fp.Read(charArray, 0, charArray.Length);
                _wwLowLimit[i] = (ushort)CommonConstants.MAKEWORD(charArray);
                fp.Read(charArray, 0, charArray.Length);
                _wwHighLimit[i] = (ushort)CommonConstants.MAKEWORD(charArray);
                fp.Read(temp, 0, 4);
                // Unlike the per-language addresses, this picture address is stored as read, with
                // no screen start offset added.
                _wwPictAddr[i] = CommonConstants.MAKEINT(temp);

                _wwBtnStyle[i] = Convert.ToByte(fp.ReadByte());
                // The background byte read here is overwritten later by the text reader for states
                // whose text flag is set.
                _wwTextBGColor[i] = Convert.ToByte(fp.ReadByte());
            }
        }
        /// <summary>
        /// Reads per-state text settings. Each state starts with a flag byte and a pad byte. Only
        /// when the flag is set does the state go on with text color, background color, font info,
        /// face name characters and, for each language, a length byte, a pad byte and that many
        /// 16-bit characters. _wwTextCol must already be sized by ReadStateInfo. _wwTextLength and
        /// _wwTextChar must be sized for every state and language, because neither is allocated
        /// here.
        /// </summary>
        private void ReadTextInfo(FileStream fp)
        {
            byte[] charArray = new byte[2];
            string fontName = "Arial";
            _wwTextCheck = new bool[ComProp.btNoOfStates];
            _wwTextFont = new CommonConstants.FontInfo[ComProp.btNoOfStates];
            _wwTextMappedFont = new Font[ComProp.btNoOfStates];
            _wwTextCharOfFaceName = new Int16[ComProp.btNoOfStates][];
            for (int i = 0; i < _wwTextCharOfFaceName.Length; i++) 
            {
                // Every state starts with the face name "Arial" stored as shorts. A state whose
                // text flag is clear keeps this default.
                _wwTextCharOfFaceName[i] = new Int16[fontName.Length];
                CommonConstants.StringToShortArray(fontName, _wwTextCharOfFaceName[i]);
            }
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                // Convert.ToBoolean treats any nonzero value as true, and that includes the -1
                // that ReadByte returns at the end of the stream.
                _wwTextCheck[i] = Convert.ToBoolean(fp.ReadByte());
                fp.ReadByte();
                if (_wwTextCheck[i])
                {
                    _wwTextCol[i] = Convert.ToByte(fp.ReadByte());
                    _wwTextBGColor[i] = Convert.ToByte(fp.ReadByte());
                    // For products that reverse colors, both color bytes are passed through
                    // ReverseByte before they are stored.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        _wwTextCol[i] = CommonConstants.ReverseByte(_wwTextCol[i]);
                        _wwTextBGColor[i] = CommonConstants.ReverseByte(_wwTextBGColor[i]);
                    }
                    ReadFontInfo(fp, ref _wwTextFont[i]);
                    TextFont[i] = _wwTextFont[i];
                    // The "Arial" default is replaced by an array whose length is the face name
                    // length given in the font info just read.
                    _wwTextCharOfFaceName[i] = new Int16[_wwTextFont[i]._fLenOfFaceName];
                    for (int j = 0; j < _wwTextFont[i]._fLenOfFaceName; j++)
                    {
                        fp.Read(charArray, 0, 2);
                        _wwTextCharOfFaceName[i][j] = CommonConstants.MAKEWORD(charArray[0], charArray[1]);
                    }
                    for (int j = 0; j < ComProp.sNoOfLang; j++)
                    {
                        // The text length is a single byte, so each language holds at most 255
                        // characters. A pad byte follows it. Convert.ToByte throws
                        // OverflowException if ReadByte returns -1 at the end of the stream.
                        _wwTextLength[i, j] = Convert.ToByte(fp.ReadByte());
                        fp.ReadByte();
                        _wwTextChar[i][j] = new UInt16[_wwTextLength[i, j]];
                        for (int k = 0; k < _wwTextLength[i, j]; k++)
                        {
                            fp.Read(charArray, 0, 2);
                            _wwTextChar[i][j][k] = CommonConstants.MAKEUWORD(charArray[0], charArray[1]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads one word button or lamp object, starting at the stream's current position. The
        /// header readers run in a fixed order. After them come a picture pass that seeks around
        /// the file and a skip pass that starts from the position saved after the label info.
        /// </summary>
        public void Read_Prizm(FileStream pFileStream)
        {
            long currentPosition = 0;
            short red, runCount;
            uint index = 0;
            // On two-color products the bottom-right X grows by one. Y also grows by one, except
            // for object type 63, where it grows only when the project being read is older than
            // the current version. For example, reading version 100 when the current version is
            // 101 adds 1 to Y.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
            {
                _shapeBR.X = _shapeBR.X + 1;
                if (_shapeEV3Shape._ObjectType == 63)
                {
                    if(CommonConstants.ProjectReadVersion < CommonConstants.ProjectCurrentVersion)
                        _shapeBR.Y = _shapeBR.Y + 1;
                }
                else
                    _shapeBR.Y = _shapeBR.Y + 1;
            }
            // Object type 64 becomes a word lamp, and every other type becomes a word button.
            if (_shapeEV3Shape._ObjectType == 64)
                _shapeID = DrawingObjects.WORDLAMP;
            else
                _shapeID = DrawingObjects.WORDBUTTON;
            byte[] temp = new byte[4];
            byte[] charArray = new byte[2];
            // The indirect address tag is read first, sized by the existing
            // ShapeIndirectAddressTag buffer, before the common block.
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo(pFileStream);
            ReadStateInfo(pFileStream);
            ReadTextInfo_prizm(pFileStream);
            ReadLabelInfo(pFileStream);
            // This is the position just after the label and frame info. The picture pass below
            // seeks away from it, so it is restored before the trailing blocks are skipped.
            long tempposition = pFileStream.Position;

            for (int i = 0; i < _wwComProp.btNoOfStates; i++)
            {
                for (int j = 0; j < _wwComProp.sNoOfLang; j++)
                {
                    // For each state and language, the reader seeks to that picture's address. It
                    // skips the first 4 bytes and reads the next 4 as the data length in bytes.
                    currentPosition = PictAddrStateButton[i, j];
                    pFileStream.Seek(currentPosition, SeekOrigin.Begin);
                    pFileStream.Read(temp, 0, temp.Length);
                    pFileStream.Read(temp, 0, temp.Length);
                    int nBytesInData = CommonConstants.MAKEINT(temp);
                    //Picture properties updation for button style 1,6,4[picture object]
                    #region picture properties updation
                    _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                    _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                    _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                    _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                    #endregion
                    // On products that are not two-color, the data is read as nBytesInData/4
                    // pairs, each a 2-byte color and a 2-byte run count. For example, a length of
                    // 12 gives three runs, and the runs (5,10) then (7,4) write ten pixels of 5
                    // and then four pixels of 7. Only the low byte of each color is kept.
                    if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                    {
                        for (int k = 0; k < nBytesInData / 4; k++)
                        {
                            if (!pFileStream.CanRead)
                            {
                                break;
                            }
                            pFileStream.Read(temp, 0, 2);
                            red = CommonConstants.MAKEWORD(temp[0], temp[1]);
                            pFileStream.Read(temp, 0, 2);
                            runCount = CommonConstants.MAKEWORD(temp[0], temp[1]);
                            // index is never reset, so the runs for every state and language fill
                            // _rectanglePixelArray one after another. The break leaves only this
                            // run once the array is full.
                            for (int ii = 0; ii < runCount; ii++, index++)
                            {
                                if (index >= _rectanglePixelArray.Length)
                                {
                                    break;
                                }
                                _rectanglePixelArray[index] = Convert.ToByte(red & 0xFF);
                            }
                        }
                    }
                    // Any style above 3 is stored as 5 before the picture branches below check the
                    // style.
                    if (ButtonStyle[i] > 3)
                        ButtonStyle[i] = 5;
                    if (ButtonStyle[i] == 4 || ButtonStyle[i] == 6)
                    {
                        // The project's directory and its name without the extension are taken
                        // from the stream's file path. For example, C:\p\Demo.prj gives C:\p and
                        // Demo, so the picture path is C:\p\Demo\ww plus the two object IDs, the
                        // state number and "on.bmp".
                        string pfilename = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        string projectFileName = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        FileInfo tempfileinfo = new FileInfo(pFileStream.Name);
                        pfilename = tempfileinfo.Directory.ToString();
                        FileInfo pfileinfo = new FileInfo(projectFileName);
                        String pprojectname = projectFileName.Remove(projectFileName.LastIndexOf(pfileinfo.Extension));
                        // Products that reverse colors or use two colors wrap the file in a
                        // Picture. Other products first delete any existing bitmap of that name
                        // and then wrap it in an AdvancedPicture.
                        if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                        {
                            int x = ev3ScreenObject._TopLeftX;
                            int y = ev3ScreenObject._TopLeftY;
                            int x1 = ev3ScreenObject._BottomRightX;
                            int y1 = ev3ScreenObject._BottomRightY;
                            FilePict = new Picture(x, y, x1, y1, pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp");
                        }
                        else
                        {
                            if (File.Exists(pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp"))
                            {
                                File.Delete(pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp");
                            }
                            int x = ev3ScreenObject._TopLeftX;
                            int y = ev3ScreenObject._TopLeftY;
                            int x1 = ev3ScreenObject._BottomRightX;
                            int y1 = ev3ScreenObject._BottomRightY;
                            AddPict = new AdvancedPicture(x, y, x1, y1, pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp");
                        }
                        //For Converting File to image stream
                        long posiiton = pFileStream.Position;
                        pFileStream.Seek(PictAddrStateButton[i, j], SeekOrigin.Begin);
                        // Two-color products read monochrome data directly from the address. Color
                        // products skip 4 bytes first, so the next 4 bytes, the length, are the
                        // first thing the picture reader consumes.
                        if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                        {
                            _advancedPictureWordFileName = pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp"; ;
                            ReadMonoChromePictureBytes(pFileStream, i);//For Reading the Project picture bytes
                            pFileStream.Seek(posiiton, SeekOrigin.Begin);
                            TextPicFileName[i] = _advancedPictureWordFileName;
                        }
                        else
                        {
                            pFileStream.Read(temp, 0, temp.Length);
                            _advancedPictureWordFileName = pfilename + "\\" + pprojectname + "\\ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp";
                            if(CommonConstants.ProductDataInfo.IsColorReverse)
                             {
                            ReadPictureBytes(pFileStream, i);//For Reading the Project picture bytes
                            pFileStream.Seek(posiiton, SeekOrigin.Begin);
                            TextPicFileName[i] = _advancedPictureWordFileName;
                            }
                            else
                             {
                             ReadPictureBytes_Prizm(pFileStream);
                             pFileStream.Seek(posiiton, SeekOrigin.Begin);
                             TextPicFileName[i] = _advancedPictureWordFileName;
                             }
                        }
                    }
                    else if (ButtonStyle[i] == 5)
                    {
                        string pfilename = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        string projectFileName = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                        FileInfo tempfileinfo = new FileInfo(pFileStream.Name);
                        pfilename = tempfileinfo.Directory.ToString();
                        FileInfo pfileinfo = new FileInfo(projectFileName);
                        String pprojectname = projectFileName.Remove(projectFileName.LastIndexOf(pfileinfo.Extension));
                        if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                        {
                            int x = ev3ScreenObject._TopLeftX;
                            int y = ev3ScreenObject._TopLeftY;
                            int x1 = ev3ScreenObject._BottomRightX;
                            int y1 = ev3ScreenObject._BottomRightY;
                            FilePict = new Picture(x, y, x1, y1, pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID.ToString() + _wwWordLampObjectID.ToString() + i + "on" + ".bmp");
                        }
                        else
                        {
                            if (File.Exists(pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID.ToString() + _wwWordLampObjectID.ToString() + i + "on" + ".bmp"))
                            {
                                File.Delete(pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID.ToString() + _wwWordLampObjectID.ToString() + i + "on" + ".bmp");
                            }
                            int x = ev3ScreenObject._TopLeftX;
                            int y = ev3ScreenObject._TopLeftY;
                            int x1 = ev3ScreenObject._BottomRightX;
                            int y1 = ev3ScreenObject._BottomRightY;
                            AddPict = new AdvancedPicture(x, y, x1, y1, pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID.ToString() + _wwWordLampObjectID.ToString() + i + "on" + ".bmp");
                        }
                        //For Converting File to image stream
                        long posiiton = pFileStream.Position;
                        if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                        {
                            pFileStream.Seek(PictAddrStateButton[i, j], SeekOrigin.Begin);
                            _advancedPictureWordFileName = pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp";
                            ReadMonoChromePictureBytes(pFileStream, i);
                            pFileStream.Seek(posiiton, SeekOrigin.Begin);
                            TextFileName[i] = _advancedPictureWordFileName;
                        }
                        else
                        {
                            pFileStream.Seek(PictAddrStateButton[i, j], SeekOrigin.Begin);
                            pFileStream.Read(temp, 0, temp.Length);
                            _advancedPictureWordFileName = pfilename + "\\" + pprojectname + "\\" + pprojectname + "ww" + _wwWordButtonObjectID + _wwWordLampObjectID + i + "on" + ".bmp";
                            if(CommonConstants.ProductDataInfo.IsColorReverse)
                            {
                                ReadPictureBytes(pFileStream, i);
                                pFileStream.Seek(posiiton, SeekOrigin.Begin);
                                TextFileName[i] = _advancedPictureWordFileName;
                            }
                            else
                            {
                                ReadPictureBytes_Prizm(pFileStream);
                                pFileStream.Seek(posiiton, SeekOrigin.Begin);
                                TextFileName[i] = _advancedPictureWordFileName;
                            }
                        }
                    }
                }
            }
            //seek
                pFileStream.Seek(tempposition, SeekOrigin.Begin);
            // For each state with a style of 4 or more, a 4-byte length is read and that many
            // bytes are skipped one at a time. For example, a length of 64 skips 64 bytes, which
            // leaves the stream after this object's picture blocks.
            for (int i = 0; i < _wwComProp.btNoOfStates; i++)
            {
                if (ButtonStyle[i] >= 4)
                {
                    byte[] address = new byte[4];
                    pFileStream.Read(address, 0, 4);
                    uint tempAddress = CommonConstants.MAKEUINT(address);
                    for (int jj = 0; jj < tempAddress; jj++)
                    {
                        pFileStream.ReadByte();
                    }
                }
            }
        }
        /// <summary>
        /// Reads per-state text settings in the same byte layout as ReadTextInfo, so the same
        /// preconditions on _wwTextCol, _wwTextLength and _wwTextChar apply. It also passes each
        /// state's font through the project's font conversion.
        /// </summary>
        private void ReadTextInfo_prizm(FileStream fp)
        {
            byte[] charArray = new byte[2];
            string fontName = "Arial";
            _wwTextCheck = new bool[ComProp.btNoOfStates];
            _wwTextFont = new CommonConstants.FontInfo[ComProp.btNoOfStates];
            _wwTextMappedFont = new Font[ComProp.btNoOfStates];
            _wwTextCharOfFaceName = new Int16[ComProp.btNoOfStates][];
            for (int i = 0; i < _wwTextCharOfFaceName.Length; i++)
            {
                _wwTextCharOfFaceName[i] = new Int16[fontName.Length];
                CommonConstants.StringToShortArray(fontName, _wwTextCharOfFaceName[i]);
            }
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                _wwTextCheck[i] = Convert.ToBoolean(fp.ReadByte());
                fp.ReadByte();
                if (_wwTextCheck[i])
                {
                    _wwTextCol[i] = Convert.ToByte(fp.ReadByte());
                    _wwTextBGColor[i] = Convert.ToByte(fp.ReadByte());
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        _wwTextCol[i] = CommonConstants.ReverseByte(_wwTextCol[i]);
                        _wwTextBGColor[i] = CommonConstants.ReverseByte(_wwTextBGColor[i]);
                    }
                    ReadFontInfo(fp, ref _wwTextFont[i]);
                    TextFont[i] = _wwTextFont[i];
                    _wwTextCharOfFaceName[i] = new Int16[_wwTextFont[i]._fLenOfFaceName];
                    for (int j = 0; j < _wwTextFont[i]._fLenOfFaceName; j++)
                    {
                        fp.Read(charArray, 0, 2);
                        _wwTextCharOfFaceName[i][j] = CommonConstants.MAKEWORD(charArray[0], charArray[1]);
                    }
                    // A blank LOGFONT, a copy of TextFont[i] and the face name characters are
                    // passed to ConvertPrizmLogFontToFPFont. The copy is then written back into
                    // TextFont[i].
                    CommonConstants.LOGFONT objFont = new CommonConstants.LOGFONT();
                    CommonConstants.FontInfo tempObj1 = default(CommonConstants.FontInfo);
                    tempObj1 = TextFont[i];
                    CommonConstants.ConvertPrizmLogFontToFPFont(objFont,ref tempObj1, _wwTextCharOfFaceName[i]);
                    TextFont[i] = tempObj1;
                    TextFont[i] = _wwTextFont[i];
                    for (int j = 0; j < ComProp.sNoOfLang; j++)
                    {
                        // As in ReadTextInfo, this is a one-byte length of up to 255 characters,
                        // followed by a pad byte and then two bytes per character.
                        _wwTextLength[i, j] = Convert.ToByte(fp.ReadByte());
                        fp.ReadByte();
                        _wwTextChar[i][j] = new UInt16[_wwTextLength[i, j]];
                        for (int k = 0; k < _wwTextLength[i, j]; k++)
                        {
                            fp.Read(charArray, 0, 2);
                            _wwTextChar[i][j][k] = CommonConstants.MAKEUWORD(charArray[0], charArray[1]);
                        }
                    }
                }
            }
        }
        /* 
      * Function		:	ReadPictureBytes_Prizm()
      * Description		:	Reads the run-length coded picture of the object and saves it as bitmap files.
      * Argument		:	FileStream pfilestream	//stream [in] pfilestream must contain the pointer of opened read stream so non return-value.
     */
        public void ReadPictureBytes_Prizm(FileStream pfilestream)
        {
            long temppos;
            int xpos = 0;
            int ypos = 0;
            string pathDots = "temp";
            string ext = ".bmp";
            string additionalext = ".pzp";
            byte[] temp = new byte[4];

            // Four bytes are combined as a little-endian value. For example, the bytes 10 00 00 00
            // give 16. This consumes the length field that comes before the pixel runs.
            temppos = pfilestream.ReadByte();
            temppos = temppos + (pfilestream.ReadByte() * 256);
            temppos = temppos + (pfilestream.ReadByte() * 65536);
            temppos = temppos + (pfilestream.ReadByte() * 16777216);

            int indx = 0, jndx = 0, indx1 = 0;
            // Width and height count both edges, so corners at (10,5) and (49,24) give 40 by 20.
            // The bitmap gets one extra column, making it 41 by 20.
            int width = _shapeBR.X - _shapeTL.X + 1;//Width of the Object
            int height = _shapeBR.Y - _shapeTL.Y + 1;//Height of the Object
            Bitmap red_btnPict = new Bitmap(width+1, height);

            for (int i = 0; i < height; i++)
            {
                indx = 0;
                int j = 0;
                // Each row is built from runs, each a 2-byte color index and a 2-byte count, until
                // the row reaches its width. A run that goes past the width is cut off at the
                // bitmap edge and does not carry into the next row. A short read ends only the
                // current row.
                while (j < width)
                {
                    int colorBytes = pfilestream.Read(temp, 0, 2);
                    int rTemp = temp[0] + temp[1] * 256;
                    int runLow = pfilestream.ReadByte();
                    int runHigh = pfilestream.ReadByte();
                    if (colorBytes < 2 || runLow < 0 || runHigh < 0)
                    {
                        break;
                    }
                    int runCount = runLow + runHigh * 256;
                    // The color index selects a row of ColorArray, whose three columns give the
                    // red, green and blue values. Pixels whose index is out of range are skipped
                    // and keep the bitmap's initial color.
                    bool validColor = rTemp < CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
                    for (int jnd = 0; jnd < runCount; jnd++, j++)
                    {
                        if (validColor && indx < red_btnPict.Width && jndx < red_btnPict.Height)
                        {
                           Color c = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[rTemp, 0], CommonConstants.ProductDataInfo.ColorArray[rTemp, 1], CommonConstants.ProductDataInfo.ColorArray[rTemp, 2]);
                           red_btnPict.SetPixel(indx, jndx, c == Color.FromArgb(240, 240, 240) ? c : c);
                        }
                        indx++;
                    }
                }
                jndx++;
            }
            // The image prefix is the file name of _advancedPictureWordFileName without its
            // extension. For example, ...\Demo\ww120on.bmp gives ww120on.
            string projectFileName = pfilestream.Name;
            string pfilename = projectFileName.Substring(projectFileName.LastIndexOf("\\") + 1);
            string pImagefileName = projectFileName.Substring(projectFileName.LastIndexOf("\\") + 1);
            FileInfo imageFileName = new FileInfo(pImagefileName);
            String pImageProjectName = pImagefileName.Remove(pImagefileName.LastIndexOf(imageFileName.Extension));
            FileInfo info = new FileInfo(projectFileName);
            string tempDirectory = info.Directory.ToString();
            string PictureName = tempDirectory + "\\" + pathDots + _wwWordButtonObjectID + _wwWordLampObjectID;
            string textoutputGSIPictureName = _advancedPictureWordFileName;
            textoutputGSIPictureName = _advancedPictureWordFileName.Substring(_advancedPictureWordFileName.LastIndexOf("\\") + 1);
            FileInfo file1 = new FileInfo(textoutputGSIPictureName);
            string textImagePrefix = textoutputGSIPictureName.Remove(textoutputGSIPictureName.LastIndexOf(file1.Extension));
            // The decoded bitmap is saved to the object's picture path and then reloaded. The
            // reloaded copy is saved twice as BMP into <dir>\<project>\Picture, once as
            // <prefix>_T.pzp and once as <prefix>_T.bmp. Disposing newbitmap releases the file it
            // was loaded from.
            red_btnPict.Save(_advancedPictureWordFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            red_btnPict.Dispose();
            Bitmap newbitmap = new Bitmap(_advancedPictureWordFileName);
            string strpfilenameandfilepath = tempDirectory + "\\" + pImageProjectName + "\\Picture\\" + textImagePrefix + "_T" + additionalext;
            newbitmap.Save(strpfilenameandfilepath, System.Drawing.Imaging.ImageFormat.Bmp);
            strpfilenameandfilepath = tempDirectory + "\\" + pImageProjectName + "\\Picture\\" + textImagePrefix + "_T.bmp";
            newbitmap.Save(strpfilenameandfilepath, System.Drawing.Imaging.ImageFormat.Bmp);
            newbitmap.Dispose();
        }
        /// <summary>
        /// Reads the label block and then the fields that always follow it. When btLabelCheck is
        /// nonzero, it reads the label text color, the background color, the font info, the face
        /// name characters and, for each language, a length byte, a pad byte and 16-bit characters.
        /// After that it reads one byte each for _wwALtoShow, _wwALtoEdit, the current state and
        /// the language index, then 4 more bytes, then the frame info.
        /// </summary>
        private void ReadLabelInfo(FileStream fp)
        {
            byte[] charArray = new byte[2];
            byte[] addr = new byte[4];
            byte[] tempArray1 = new byte[9];

            if (Convert.ToBoolean(ComProp.btLabelCheck))
            {
                _wwLabelTextColor = Convert.ToByte(fp.ReadByte());
                _wwLabelBGColor = Convert.ToByte(fp.ReadByte());
                // For products that reverse colors, both label color bytes are passed through
                // ReverseByte, in the same way as the per-state text colors.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    _wwLabelTextColor = CommonConstants.ReverseByte(_wwLabelTextColor);
                    _wwLabelBGColor = CommonConstants.ReverseByte(_wwLabelBGColor);
                }
                ReadFontInfo(fp, ref _wwLabelFont);
                LabelFont = _wwLabelFont;
                _wwLabelCharOfFaceName = new Int16[_wwLabelFont._fLenOfFaceName];
                for (int i = 0; i < _wwLabelFont._fLenOfFaceName; i++)
                {
                    fp.Read(charArray, 0, 2);
                    _wwLabelCharOfFaceName[i] = CommonConstants.MAKEWORD(charArray[0], charArray[1]);
                }
                for (int i = 0; i < ComProp.sNoOfLang; i++)
                {
                    // The label text length is one byte, so each language holds at most 255
                    // characters. _wwLabelTextLength and _wwLabelTextChar must already be sized
                    // for the language count, because neither is allocated here.
                    _wwLabelTextLength[i] = Convert.ToByte(fp.ReadByte());
                    fp.ReadByte();
                    _wwLabelTextChar[i] = new UInt16[_wwLabelTextLength[i]];
                    for (int j = 0; j < _wwLabelTextLength[i]; j++)
                    {
                        fp.Read(charArray, 0, 2);
                        _wwLabelTextChar[i][j] = CommonConstants.MAKEUWORD(charArray[0], charArray[1]);
                    }
                }
            }
            // These four bytes are read even when the label flag is clear, so the layout after the
            // optional label block is fixed.
            _wwALtoShow = Convert.ToByte(fp.ReadByte());
            _wwALtoEdit = Convert.ToByte(fp.ReadByte());
            _wwCurrState = Convert.ToByte(fp.ReadByte());
            _wwIndexSimLang = Convert.ToByte(fp.ReadByte());
            // Four bytes are consumed into addr so that ReadFrameInfo starts at the frame data.
            fp.Read(addr, 0, 4);
            ReadFrameInfo(fp);
        }
    }
}
