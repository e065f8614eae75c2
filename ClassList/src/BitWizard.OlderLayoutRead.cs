/*
 * Loads a bit-button shape from the older Prizm project layout and writes the shape back out.
 * Read_Prizm reads the blocks in a fixed order: animation, indirect-address tag, common, label,
 * on-text and optional off-text info, frame info, language index and adjust byte. For picture
 * styles it seeks to absolute picture addresses, decodes the pictures into BMP files next to the
 * project, and then returns to where it was. ReadPictureBytes_Prizm saves to whatever path
 * _advancedPictureBitFileName holds, so callers set that field before calling it. ReadTaskInfo
 * reads the touch-task record and copies the first press task's values into shape fields chosen by
 * the shape ID.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Each reader below moves the shared stream forward by exactly its own block, so these
        /// calls must stay in this order to keep the file layout aligned.
        /// </summary>
        public void Read_Prizm(FileStream pFileStream)
        {
            ReadAnimation(pFileStream);
            // The number of tag bytes read is the current length of the ShapeIndirectAddressTag
            // array, so the array must already have its final size before this call.
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo(pFileStream);
            ReadLabelInfo(pFileStream);
            ReadOnTextInfo_prizm(pFileStream);
            // When _bitwizardFBTag is clear, the layout has no separate off-text block.
            // SetOffTextDefaultProperties takes no stream, so no bytes are consumed for off-text
            // in that case.
            if (_bitwizardFBTag)
                ReadOffTextInfo_Prizm(pFileStream);
            else
                SetOffTextDefaultProperties();
            byte bitButton = 0;
            // Convert.ToByte throws OverflowException if ReadByte returns -1 at end of stream. A
            // flag of 1 means a frame block follows; any other value is followed by 11 filler
            // bytes, which are skipped so the following reads stay aligned.
            bitButton = Convert.ToByte(pFileStream.ReadByte());
            if (bitButton == 1)
                ReadFrameInformation(pFileStream);
            else
                for (bitButton = 0; bitButton < 11; bitButton++)
                    pFileStream.ReadByte();

            var locIndex = 0;
            locIndex = pFileStream.ReadByte();
            // These two trailing bytes tolerate end of stream: a ReadByte result of -1 stores 0
            // instead of throwing.
            if (locIndex != -1) IndexSimLang = Convert.ToByte(locIndex);
            else IndexSimLang = 0;
            int i = 0;
            i = pFileStream.ReadByte();
            if (i != -1) AdjByte = Convert.ToByte(i);
            else AdjByte = 0;

            BitWizardPicturByteFlag = true;
            // Width and height are inclusive of both corners. For example, TL (10,20) and BR
            // (19,24) give (24-20+1)*(19-10+1) = 5*10 = 50 bytes.
            PrizmPixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            // Convert.ToInt16 throws OverflowException for any corner outside the 16-bit signed
            // range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // Only styles 4 to 7 have picture data at the addresses in OnPictAddr and OffPictAddr.
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                // Both strings start as the bare file name. locApplicationPath is then replaced by
                // the directory. For a stream named C:\proj\demo.prj, pictures go under
                // C:\proj\demo\ as bw<ID>on.bmp.
                var locApplicationPath = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                var LocalnewFilePath = pFileStream.Name.Substring(pFileStream.Name.LastIndexOf("\\") + 1);
                var locFilinfo = new FileInfo(pFileStream.Name);
                locApplicationPath = locFilinfo.Directory.ToString();
                var locfile = new FileInfo(LocalnewFilePath);
                var locfilename = LocalnewFilePath.Remove(LocalnewFilePath.LastIndexOf(locfile.Extension));
                // Without a separate off state, the off picture is built from the same
                // bw<ID>on.bmp path as the on picture. Any old file at that path is deleted first
                // when colours are not reversed.
                if (!_bitwizardFBTag)
                {
                    if (!CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        if (File.Exists(locApplicationPath + "\\" + locfilename + "\\" + "bw" + _bwBitButtonObjectID.ToString() + "on.bmp"))
                        {
                            File.Delete(locApplicationPath + "\\" + locfilename + "\\" + "bw" + _bwBitButtonObjectID.ToString() + "on.bmp");
                        }

                        _bwAdPictOff = new AdvancedPicture();
                        _bwAdPictOff =
                            new AdvancedPicture(ev3ScreenObject._TopLeftX, ev3ScreenObject._TopLeftY,
                                ev3ScreenObject._BottomRightX, ev3ScreenObject._BottomRightY,
                                locApplicationPath + "\\" + locfilename + "\\" + "bw" + _bwBitButtonObjectID.ToString() + "on.bmp");
                    }
                    else
                    {
                        PictOff = new Picture();
                        PictOff =
                            new Picture(ev3ScreenObject._TopLeftX, ev3ScreenObject._TopLeftY,
                                ev3ScreenObject._BottomRightX, ev3ScreenObject._BottomRightY,
                                locApplicationPath + "\\" + locfilename + "\\" + "bw" + _bwBitButtonObjectID.ToString() + "on.bmp");
                    }
                }

                // The picture data sits at absolute offsets, so the current position is saved here
                // and restored after both pictures are read.
                var tempPos = pFileStream.Position;
                pFileStream.Seek(OnPictAddr[0], SeekOrigin.Begin);
                // 2 color products are read as monochrome
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                {
                    _advancedPictureBitFileName = locApplicationPath + "\\" + locfilename + "\\" + "bw" +
                                                  _bwBitButtonObjectID.ToString() + "on.bmp";
                    ReadMonoChromePictureBytes(pFileStream);
                }
                else
                {
                    for (bitButton = 0; bitButton < 4; bitButton++)
                        pFileStream.ReadByte();
                    // This must be set before the reader is called, because ReadPictureBytes_Prizm
                    // saves its bitmap to _advancedPictureBitFileName.
                    _advancedPictureBitFileName = locApplicationPath + "\\" + locfilename + "\\" + "bw" +
                                                  _bwBitButtonObjectID.ToString() + "on.bmp";
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                        ReadPictureBytes(pFileStream, 0);
                    else
                        ReadPictureBytes_Prizm(pFileStream);
                }

                // The on-picture path is copied out here because _advancedPictureBitFileName is
                // overwritten with the off-picture path below.
                FileName = _advancedPictureBitFileName;
                if (_bitwizardFBTag)
                {
                    locApplicationPath = locFilinfo.Directory.ToString();
                    var locfileofd = new FileInfo(LocalnewFilePath);
                    var locfilenameofd = LocalnewFilePath.Remove(LocalnewFilePath.LastIndexOf(locfileofd.Extension));
                    // The off picture is read from OffPictAddr[0] and saved as bw<ID>off.bmp in
                    // the same folder. On the reversed-colour path it passes 1 to
                    // ReadPictureBytes, where the on picture passed 0.
                    pFileStream.Seek(OffPictAddr[0], SeekOrigin.Begin);
                    _advancedPictureBitFileName = locApplicationPath + "\\" + locfilenameofd + "\\" + "bw" +
                                                  _bwBitButtonObjectID.ToString() + "off.bmp";
                    // 2 color products are read as monochrome
                    if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                    {
                        ReadMonoChromePictureBytes(pFileStream);
                    }
                    else
                    {
                        for (bitButton = 0; bitButton < 4; bitButton++)
                            pFileStream.ReadByte();
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                            ReadPictureBytes(pFileStream, 1);
                        else
                            ReadPictureBytes_Prizm(pFileStream);
                    }

                    FileNameOff = _advancedPictureBitFileName;
                }

                // Returning to the saved position lets the rest of the record be read as if the
                // picture data were not there.
                pFileStream.Seek(tempPos, SeekOrigin.Begin);
            }

            // Every style from 4 upward, not only 4 to 7, carries length-prefixed blocks here: two
            // when _bitwizardFBTag is set and one otherwise. Each block is a 4-byte MAKEUINT
            // length followed by that many bytes, which are read and discarded.
            if (ButtonStyle >= 4)
            {
                if (_bitwizardFBTag)
                {
                    var locLength = new byte[4];
                    pFileStream.Read(locLength, 0, 4);
                    var tempTextCount = CommonConstants.MAKEUINT(locLength);
                    // ReadByte returns -1 at end of stream rather than throwing, so a count larger
                    // than the remaining data just runs to the end.
                    for (var LocalbwtemtempIndex = 0; LocalbwtemtempIndex < tempTextCount; LocalbwtemtempIndex++)
                        pFileStream.ReadByte();
                    locLength = new byte[4];
                    pFileStream.Read(locLength, 0, 4);
                    tempTextCount = CommonConstants.MAKEUINT(locLength);
                    for (var LocalbwtemtempIndex = 0; LocalbwtemtempIndex < tempTextCount; LocalbwtemtempIndex++)
                        pFileStream.ReadByte();
                }
                else
                {
                    var locLength = new byte[4];
                    pFileStream.Read(locLength, 0, 4);
                    var tempTextCount = CommonConstants.MAKEUINT(locLength);
                    for (var LocalbwtemtempIndex = 0; LocalbwtemtempIndex < tempTextCount; LocalbwtemtempIndex++)
                        pFileStream.ReadByte();
                }

                // After loading, every picture style is normalised to style 5.
                ButtonStyle = 5;
            }
        }

        /// <summary>
        /// Decodes run-length colour picture data for the current shape's bounds into a bitmap.
        /// Each run is a 2-byte colour index plus a 2-byte count, both little-endian. The bitmap is
        /// saved to _advancedPictureBitFileName, and two copies are saved in the project's Picture
        /// folder.
        /// </summary>
        public void ReadPictureBytes_Prizm(FileStream pfilestream)
        {
            long locLength;
            const int locCount = 0;
            const int locIndex = 0;
            const string locTemp = "temp";
            const string locBmp = ".bmp";
            const string locBmpNew = ".pzp";
            var loc = new byte[4];
            // The 4-byte length prefix is assembled little-endian, so the bytes 10 00 00 00 give
            // 16.
            locLength = pfilestream.ReadByte();
            locLength += pfilestream.ReadByte() * 256;
            locLength += pfilestream.ReadByte() * 65536;
            locLength += pfilestream.ReadByte() * 16777216;
            var xPosPict = 0;
            var yPosPict = 0;
            var yPictCount = 0;
            var pictWidth = _shapeBR.X - _shapeTL.X + 1;
            var pictHeight = _shapeBR.Y - _shapeTL.Y + 1;
            // The bitmap is one column wider than the picture, so one pixel of overrun per row can
            // still be drawn.
            var bmpMonochromeNew = new Bitmap(pictWidth + 1, pictHeight);
            int tmpCountPerColor;
            for (var i = 0; i < pictHeight; i++)
            {
                xPosPict = 0;
                // j moves forward by whole runs, and a row ends once j reaches the width, so runs
                // never carry into the next row. With width 10 and two runs of 6, x reaches 0 to
                // 11: x = 10 is drawn in the extra column and x = 11 is dropped by the width
                // check.
                for (var j = 0; j < pictWidth;)
                {
                    var colorBytesRead = pfilestream.Read(loc, 0, 2);
                    var tmpPrizmColorIndex = loc[0] + loc[1] * 256;
                    var countLow = pfilestream.ReadByte();
                    var countHigh = pfilestream.ReadByte();
                    // A run cut short by end of stream raises EndOfStreamException. A colour index
                    // outside the rows of ColorArray raises InvalidDataException before any pixel
                    // of that run is set.
                    if (colorBytesRead < 2 || countLow == -1 || countHigh == -1)
                        throw new EndOfStreamException();
                    if (tmpPrizmColorIndex >= CommonConstants.ProductDataInfo.ColorArray.GetLength(0))
                        throw new InvalidDataException();
                    tmpCountPerColor = countLow + countHigh * 256;
                    for (var k = 0; k < tmpCountPerColor; k++, j++)
                    {
                        // Each row of ColorArray is read as a red, green, blue triple.
                        var tmpcolor = Color.FromArgb(
                            CommonConstants.ProductDataInfo.ColorArray[tmpPrizmColorIndex, 0],
                            CommonConstants.ProductDataInfo.ColorArray[tmpPrizmColorIndex, 1],
                            CommonConstants.ProductDataInfo.ColorArray[tmpPrizmColorIndex, 2]);
                        if (xPosPict < bmpMonochromeNew.Width)
                        {
                            bmpMonochromeNew.SetPixel(xPosPict,
                                yPosPict,
                                tmpcolor == Color.FromArgb(240, 240, 240) ? tmpcolor : tmpcolor
                                );
                        }
                        xPosPict++;
                    }
                }

                // yPosPict advances once per row, so it always matches i.
                yPosPict++;
            }

            var tmpFilePath = pfilestream.Name;
            var locApplicationPath = tmpFilePath.Substring(tmpFilePath.LastIndexOf("\\") + 1);
            var locfile = new FileInfo(locApplicationPath);
            var locfilename = locApplicationPath.Remove(locApplicationPath.LastIndexOf(locfile.Extension));
            var locFilinfoofd = new FileInfo(tmpFilePath);
            var locApplicationPathofd = locFilinfoofd.Directory.ToString();
            var locfilenameofd = locfile.Name;
            var tmpTemp = locApplicationPathofd + "\\" + locfilename + "\\" + locTemp + _bwBitButtonObjectID.ToString();
            var tmpString = _advancedPictureBitFileName;
            // locfilenameUpdate is the target file's base name; for ...\bw7on.bmp it is bw7on.
            tmpString = _advancedPictureBitFileName.Substring(_advancedPictureBitFileName.LastIndexOf("\\") + 1);
            var locfileNameFinal = new FileInfo(tmpString);
            var locfilenameUpdate = tmpString.Remove(tmpString.LastIndexOf(locfileNameFinal.Extension));
            // The first bitmap is disposed before the file is reopened, so the reload reads what
            // was just written.
            bmpMonochromeNew.Save(_advancedPictureBitFileName, ImageFormat.Bmp);
            bmpMonochromeNew.Dispose();
            // copy the pzp file to picture folder
            var savedBitmap = new Bitmap(_advancedPictureBitFileName);
            // Both copies, <base>_T.pzp and <base>_T.bmp, are written in BMP format into <project
            // dir>\<project name>\Picture. Bitmap.Save does not create that folder, so it must
            // already exist.
            string pzpFilePath = locApplicationPathofd + "\\" + locfilename + "\\" + "Picture" + "\\" + locfilenameUpdate + "_T" +
                       locBmpNew;
            savedBitmap.Save(pzpFilePath, ImageFormat.Bmp);
            string bmpFilePath = locApplicationPathofd + "\\" + locfilename + "\\" + "Picture" + "\\" + locfilenameUpdate + "_T" +
                       locBmp;
            savedBitmap.Save(bmpFilePath, ImageFormat.Bmp);
            savedBitmap.Dispose();
        }

        /// <summary>
        /// Reads the on-state text record: a raw TextInfo struct, its font info and face name, then
        /// the text for each language.
        /// </summary>
        private void ReadOnTextInfo_prizm(FileStream fp)
        {
            // The struct is read as exactly Marshal.SizeOf(OnTextInfo) raw bytes and then
            // deserialised, so the byte positions patched below are positions within that struct.
            var locTemp = new byte[Marshal.SizeOf(OnTextInfo)];
            var locTextChar = new byte[2];
            fp.Read(locTemp, 0, locTemp.Length);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                // With reversed colours, only bytes 0, 1 and 3 of the struct are passed through
                // ReverseByte; all other bytes are left as they are.
                locTemp[0] = CommonConstants.ReverseByte(locTemp[0]);
                locTemp[1] = CommonConstants.ReverseByte(locTemp[1]);
                locTemp[3] = CommonConstants.ReverseByte(locTemp[3]);
            }

            // For a two-entry colour table, the value 100 in bytes 0, 1 or 3 is mapped to 1,
            // presumably so it can index that table.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (locTemp[0] == 100)
                    locTemp[0] = 1;
                if (locTemp[1] == 100)
                    locTemp[1] = 1;
                if (locTemp[3] == 100)
                    locTemp[3] = 1;
            }

            OnTextInfo = (TextInfo)CommonConstants.RawDeserialize(locTemp, OnTextInfo.GetType());
            ReadFontInfo(fp, ref _bitwizardOnTextFontInfo);
            OnTextFontInfo = _bitwizardOnTextFontInfo;
            // The face name holds _fLenOfFaceName 16-bit characters, each built from two bytes by
            // MAKEWORD.
            var locTempName = new short[OnTextFontInfo._fLenOfFaceName];
            _bitwizardOnTextCharOfFaceName = new short[OnTextFontInfo._fLenOfFaceName];
            for (var locIndex = 0; locIndex < OnTextFontInfo._fLenOfFaceName; locIndex++)
            {
                fp.Read(locTextChar, 0, 2);
                locTempName[locIndex] = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            }

            locTempName.CopyTo(OnTextCharOfFaceName, 0);
            CommonConstants.LOGFONT localeFontPro;
            CommonConstants.FontInfo tempRTFont;
            localeFontPro = new CommonConstants.LOGFONT();
            tempRTFont = new CommonConstants.FontInfo();
            tempRTFont = OnTextFontInfo;
            // The face name just read is passed to ConvertPrizmLogFontToFPFont along with a copy
            // of the font info.
            CommonConstants.ConvertPrizmLogFontToFPFont(localeFontPro, ref tempRTFont, locTempName);
            OnTextFontInfo = tempRTFont;
            OnTextFontInfo = _bitwizardOnTextFontInfo;

            // Each language entry is a length byte, one byte that is skipped (the on-text adjust
            // byte is always set to 0), and then that many 16-bit characters. So a text holds at
            // most 255 characters, and end of stream makes Convert.ToByte throw.
            for (var locIndex = 0; locIndex < NoOfLanguage; locIndex++)
            {
                _bitwizardLenOfOnTxt[locIndex] = Convert.ToByte(fp.ReadByte());
                fp.ReadByte();
                _bitwizardOnTxtFontAdjByte[locIndex] = 0;
                _bitwizardOnTxtChar[locIndex] = new ushort[_bitwizardLenOfOnTxt[locIndex]];
                for (var locNoOfChars = 0; locNoOfChars < _bitwizardLenOfOnTxt[locIndex]; locNoOfChars++)
                {
                    fp.Read(locTextChar, 0, 2);
                    _bitwizardOnTxtChar[locIndex][locNoOfChars] = CommonConstants.MAKEUWORD(locTextChar[0], locTextChar[1]);
                }
            }
        }

        /// <summary>
        /// Reads the off-state text record. Its layout matches the on-state reader, with one
        /// exception in the per-language loop.
        /// </summary>
        private void ReadOffTextInfo_Prizm(FileStream fp)
        {
            var locTemp = new byte[Marshal.SizeOf(OffTextInfo)];
            var locTextChar = new byte[2];
            fp.Read(locTemp, 0, locTemp.Length);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                locTemp[0] = CommonConstants.ReverseByte(locTemp[0]);
                locTemp[1] = CommonConstants.ReverseByte(locTemp[1]);
                locTemp[3] = CommonConstants.ReverseByte(locTemp[3]);
            }

            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (locTemp[0] == 100)
                    locTemp[0] = 1;
                if (locTemp[1] == 100)
                    locTemp[1] = 1;
                if (locTemp[3] == 100)
                    locTemp[3] = 1;
            }

            OffTextInfo = (TextInfo)CommonConstants.RawDeserialize(locTemp, OffTextInfo.GetType());
            ReadFontInfo(fp, ref _bitwizardOffTextFontInfo);
            OffTextFontInfo = _bitwizardOffTextFontInfo;
            var locTempName = new short[OffTextFontInfo._fLenOfFaceName];
            _bitwizardOffTextCharOfFaceName = new short[OffTextFontInfo._fLenOfFaceName];
            for (var locIndex = 0; locIndex < OffTextFontInfo._fLenOfFaceName; locIndex++)
            {
                fp.Read(locTextChar, 0, 2);
                locTempName[locIndex] = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            }

            // Unlike the on-state reader, the face name is copied straight into the
            // _bitwizardOffTextCharOfFaceName field allocated just above.
            locTempName.CopyTo(_bitwizardOffTextCharOfFaceName, 0);
            CommonConstants.LOGFONT localeFontPro;
            CommonConstants.FontInfo tempRTFont;
            localeFontPro = new CommonConstants.LOGFONT();
            tempRTFont = new CommonConstants.FontInfo();
            tempRTFont = OffTextFontInfo;
            CommonConstants.ConvertPrizmLogFontToFPFont(localeFontPro, ref tempRTFont, locTempName);
            OffTextFontInfo = tempRTFont;
            OffTextFontInfo = _bitwizardOffTextFontInfo;

            for (var locIndex = 0; locIndex < NoOfLanguage; locIndex++)
            {
                _bitwizardLenOfOffTxt[locIndex] = Convert.ToByte(fp.ReadByte());
                // Only the first language keeps its second byte as the off-text font adjust byte.
                // For every other language that byte is read and discarded.
                if (locIndex == 0)
                    _bitwizardOffTxtFontAdjByte[locIndex] = Convert.ToByte(fp.ReadByte());
                else
                    fp.ReadByte();
                _bitwizardOffTxtChar[locIndex] = new ushort[_bitwizardLenOfOffTxt[locIndex]];
                for (var locNoOfChars = 0; locNoOfChars < _bitwizardLenOfOffTxt[locIndex]; locNoOfChars++)
                {
                    fp.Read(locTextChar, 0, 2);
                    _bitwizardOffTxtChar[locIndex][locNoOfChars] = CommonConstants.MAKEUWORD(locTextChar[0], locTextChar[1]);
                }
            }
        }

        /// <summary>
        /// Reads the touch record: a 4-byte key value, four 16-bit corner coordinates, six 16-bit
        /// task counts and totals, the press, pressed and release task lists, and, for newer
        /// versions, an optional touch-action tag.
        /// </summary>
        public override void ReadTaskInfo(FileStream fp)
        {
            var locTextChar = new byte[2];
            var locLength = new byte[4];
            int localeTaskObjectIndex = 0;
            byte propvalue = 0;
            fp.Read(locLength, 0, 4);
            _bitwizardTouchKeyByte = CommonConstants.MAKEINT(locLength);
            fp.Read(locTextChar, 0, 2);
            _bitwizardPtTopLeftX = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardPtTopLeftY = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardPtBottomRtX = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardPtBottomRtY = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardNoOfPressTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardNoOfPressedTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardNoOfReleaseTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardTotalPressTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardTotalPressedTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            fp.Read(locTextChar, 0, 2);
            _bitwizardTotalReleaseTasks = CommonConstants.MAKEWORD(locTextChar[0], locTextChar[1]);
            // The three ID arrays are sized by NoOfPressTasks, NoOfPressedTasks and
            // NoOfReleaseTasks. These sizes also set how many tasks are read from the stream
            // below.
            _bitwizardPressTaskID = new int[NoOfPressTasks];
            _bitwizardPressedTaskID = new int[NoOfPressedTasks];
            _bitwizardReleaseTaskID = new int[NoOfReleaseTasks];
            // The for loop's body is only the ReadTask line. The braced block that follows runs
            // once, after all press tasks have been read.
            for (var locIndex = 0; locIndex < NoOfPressTasks; locIndex++)
                _bitwizardPressTaskID[locIndex] = TaskManager.ReadTask(fp);
            {
                // Every branch except the last reads _bitwizardPressTaskID[0], so those shape
                // types need at least one press task; with none, an IndexOutOfRangeException is
                // thrown.
                if (_shapeID == DrawingObjects.GOTO || _shapeID == DrawingObjects.GOTOPOPUPSCREEN)
                {
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    ScreenNumber = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ScreenNumber;
                }
                else if (_shapeID == DrawingObjects.WRITEVALUETOTAG ||
                         _shapeID == DrawingObjects.ADDVALUETOTAG ||
                         _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                {
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    _bwDataType = TaskManager.TaskManagerTasks[localeTaskObjectIndex].NumberType;
                    // The preset number is turned into text according to its type: decimal for
                    // unsigned, Conversion.Hex for hexadecimal and BCD, binary text for binary,
                    // the float or double field for float types, and the signed field for all
                    // other types.
                    if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                    {
                        _strwNumber = TaskManager.TaskManagerTasks[localeTaskObjectIndex].UnsignedNumber.ToString();
                    }
                    else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                             _bwDataType == Convert.ToByte(NumberType.BCD))
                    {
                        _strwNumber =
                            Conversion.Hex(TaskManager.TaskManagerTasks[localeTaskObjectIndex].UnsignedNumber.ToString());
                    }
                    else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                    {
                        _strwNumber =
                            CommonConstants.Convert_To_BinFromDec(
                                TaskManager.TaskManagerTasks[localeTaskObjectIndex].UnsignedNumber.ToString());
                    }
                    else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                    {
                        _strwNumber = TaskManager.TaskManagerTasks[localeTaskObjectIndex].FloatNumber.ToString();
                    }
                    else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                    {
                        _strwNumber = TaskManager.TaskManagerTasks[localeTaskObjectIndex].FloatNumber_double.ToString();
                    }
                    else
                    {
                        _strwNumber = TaskManager.TaskManagerTasks[localeTaskObjectIndex].SignedNumber.ToString();
                    }

                    // ADDVALUETOTAG stores the task's limit as a maximum and SUBTRACTVALUEFROMTAG
                    // stores it as a minimum. The limit is formatted by the same type rules as the
                    // value.
                    if (_shapeID == DrawingObjects.ADDVALUETOTAG)
                    {
                        if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                        {
                            _bwValueMaxLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitUnsignedNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                                 _bwDataType == Convert.ToByte(NumberType.BCD))
                        {
                            _bwValueMaxLimit =
                                Conversion.Hex(
                                    TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitUnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                        {
                            _bwValueMaxLimit =
                                CommonConstants.Convert_To_BinFromDec(TaskManager.TaskManagerTasks[localeTaskObjectIndex]
                                    .ValLimitUnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                        {
                            _bwValueMaxLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitfloatNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                        {
                            _bwValueMaxLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitfNumber_double.ToString();
                        }
                        else
                        {
                            _bwValueMaxLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitSignedNumber.ToString();
                        }

                    }
                    else if (_shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                    {
                        if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                        {
                            _bwValueMinLimit =
                                TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitUnsignedNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                                 _bwDataType == Convert.ToByte(NumberType.BCD))
                        {
                            _bwValueMinLimit =
                                Conversion.Hex(
                                    TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitUnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                        {
                            _bwValueMinLimit =
                                CommonConstants.Convert_To_BinFromDec(
                                    TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitUnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                        {
                            _bwValueMinLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitfloatNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                        {
                            _bwValueMinLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitfNumber_double.ToString();
                        }
                        else
                        {
                            _bwValueMinLimit = TaskManager.TaskManagerTasks[localeTaskObjectIndex].ValLimitSignedNumber.ToString();
                        }
                    }
                }
                else if (_shapeID == DrawingObjects.NEXT_ALARM ||
                         _shapeID == DrawingObjects.PREV_ALARM ||
                         _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                         _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS)
                {
                    // For alarm navigation shapes, only the task index is looked up; no shape
                    // field is set from it.
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                }
                else if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    // Block copies store both tags and the block count. The PRIZM-to-PLC direction
                    // puts the count in _bwBlockSize, and the PLC-to-PRIZM direction puts it in
                    // _bwBlockSizeU.
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    _bwTagID1 = TaskManager.TaskManagerTasks[localeTaskObjectIndex].Tag1;
                    _bwTagID2 = TaskManager.TaskManagerTasks[localeTaskObjectIndex].Tag2;
                    _bwBlockSize = TaskManager.TaskManagerTasks[localeTaskObjectIndex].NumberOfBlocks;
                }
                else if (_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                {
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    _bwTagID1 = TaskManager.TaskManagerTasks[localeTaskObjectIndex].Tag1;
                    _bwTagID2 = TaskManager.TaskManagerTasks[localeTaskObjectIndex].Tag2;
                    _bwBlockSizeU = TaskManager.TaskManagerTasks[localeTaskObjectIndex].NumberOfBlocks;
                }
                else if (_bitwizardPressTaskID.Length > 0)
                {
                    localeTaskObjectIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    if (TaskManager.TaskManagerTasks[localeTaskObjectIndex].NumericKeyCode ==
                        Convert.ToInt16(KeyTaskCode.HidePopUpScreen))
                    {
                    }
                }
            }

            // Pressed and release tasks follow the press tasks in the stream, each read by
            // TaskManager.ReadTask.
            for (var locIndex = 0; locIndex < NoOfPressedTasks; locIndex++)
                _bitwizardPressedTaskID[locIndex] = TaskManager.ReadTask(fp);
            for (var locIndex = 0; locIndex < NoOfReleaseTasks; locIndex++)
                _bitwizardReleaseTaskID[locIndex] = TaskManager.ReadTask(fp);

            // Only projects of read version 48 or later contain this flag byte. At end of stream,
            // (byte)-1 becomes 255, which clears the flag.
            if (CommonConstants.ProjectReadVersion >= 48)
            {
                propvalue = (byte)fp.ReadByte();
                if (propvalue == 1)
                {
                    ShowHideEnableTaskBit = true;
                    // When the flag is 1, the touch-action tag follows, and its length is the
                    // current size of the TouchActionTagBytes array.
                    fp.Read(TouchActionTagBytes, 0, TouchActionTagBytes.Length);
                }
                else
                    ShowHideEnableTaskBit = false;
            }
        }

        /// <summary>
        /// Writes animation, array-index data, the indirect tag, common, label and on-text info,
        /// and off-text info only when _bitwizardFBTag is set. Frame info, the language index and
        /// the adjust byte follow, so anything reading this output must know the flag to find where
        /// the frame block starts.
        /// </summary>
        public override void Write(FileStream pfilestream)
        {
            WriteAnimation(pfilestream);
            WriteArrayIndexData(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            WriteCommonInfo(pfilestream);
            WriteLabelInfo(pfilestream);
            WriteOnTextInfo(pfilestream);
            if (_bitwizardFBTag)
            {
                WriteOffTextInfo(pfilestream);
            }

            WriteFrameInfo(pfilestream);
            pfilestream.WriteByte(IndexSimLang);
            pfilestream.WriteByte(AdjByte);
        }
    }
}
