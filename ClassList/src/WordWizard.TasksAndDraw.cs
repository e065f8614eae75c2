/*
 * Reads and writes a word button or word lamp's picture and task data, and draws the shape.
 * ReadPictureBytes decodes an embedded image from a project stream and saves it to picture files.
 * It either copies a JPEG payload or rebuilds a bitmap from 16-bit colour runs. ReadTaskInfo and
 * WriteTaskInfo move the per-state press, pressed and release task IDs in the same order, and the
 * task query methods walk those same three jagged arrays state by state. Draw maps fonts between
 * logical-font and .NET form around DrawWordWizard. _wwFlag, set on mouse up and cleared on mouse
 * move, makes the next draw turn off smoothing and capture pixel data once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        #region WordWizard Methods
        /// <summary>
        /// Reads one embedded picture from the stream's current position and writes it out as image
        /// files. The product check picks the format. The FP2 STM32H750-based product with project
        /// version 157 expects a type-tagged, length-prefixed payload; every other case expects a
        /// run-length bitmap sized from the shape corners. The stream is left just past the bytes
        /// consumed, so the caller's next read continues from there.
        /// </summary>
        public void ReadPictureBytes(FileStream pfilestream)
        {
            if (CommonConstants.IsProduct_FP2_STM32H750_based(CommonConstants.ProductIdentifier) && CommonConstants.ProjectReadVersion == 157)
            {
                UInt32 dwFileSize = 0;
                string sImageType = "";
                byte btByte = 0;
                // Steps back four bytes so the four bytes just before the current position are
                // read again as the start of the eight-byte header.
                pfilestream.Seek(-4, SeekOrigin.Current);
                byte[] byArrRead = new byte[8];
                pfilestream.Read(byArrRead, 0, byArrRead.Length);
                // Header bytes 0 to 2 form the type tag compared below, byte 3 is not used, and
                // bytes 4 to 7 hold the payload length.
                sImageType += (char)byArrRead[0];
                sImageType += (char)byArrRead[1];
                sImageType += (char)byArrRead[2];                
                // Any other tag leaves the stream just after the header, with nothing written.
                if (sImageType == "JPG")
                {                    
                    // The payload is staged in a scratch file in the current working directory. It
                    // is created or truncated on each call, so the decoder can read it back from a
                    // seekable stream.
                    FileStream imagefilestream = new FileStream("UPld_ImageData.bin",
                                                       System.IO.FileMode.Create);
                    byte[] btArrWrite = new byte[4];
                    for (int iLoopIndex = 4; iLoopIndex < byArrRead.Length; iLoopIndex++)
                    {
                        btArrWrite[iLoopIndex - 4] = byArrRead[iLoopIndex];
                    }
                    string strFileName = "";
                    string sDestFileName = "";
                    // MAKEUINT builds the payload length from header bytes 4 to 7, and exactly
                    // that many bytes are copied one at a time. A wrong length shifts every later
                    // read on pfilestream.
                    dwFileSize = CommonConstants.MAKEUINT(btArrWrite);
                    for (int iLoopCounter = 0; iLoopCounter < dwFileSize; iLoopCounter++)
                    {
                        btByte = (byte)pfilestream.ReadByte();
                        imagefilestream.WriteByte(btByte);
                    }
                    int wwWidth = 0;
                    int wwHeight = 0;
                    wwWidth = Rectangle().Width;
                    wwHeight = Rectangle().Height;
                    sDestFileName = _advancedPictureWordFileName;
                    Bitmap btArr = new Bitmap(wwWidth, wwHeight);
                    // Rewinds the scratch stream, because writing left it at the end and
                    // Image.FromStream would otherwise find no data.
                    imagefilestream.Seek(0, SeekOrigin.Begin);
                    Image jpegImage = Image.FromStream(imagefilestream);
                    // Re-encodes the decoded image as JPEG at _advancedPictureWordFileName,
                    // replacing any file already there.
                    jpegImage.Save(sDestFileName, ImageFormat.Jpeg);
                    // The image is disposed before the scratch stream is closed, because GDI+ may
                    // keep reading the source stream for as long as the image is alive.
                    jpegImage.Dispose();                   
                    imagefilestream.Close();
                }
            }
            else
            {
                int iXAxis = 0;
                int iYAxis = 0;
                const string KBITMAPNAME = "temp";
                const string KPICPROJECTEXTN = ".pzp";
                byte[] btArrRead = new byte[4];
                // The run data length is a four-byte little-endian count. For example, bytes 10 00
                // 00 00 give 16 + 0 * 256 + 0 * 65536 + 0 * 16777216 = 16 bytes, which is four run
                // records.
                long wordwizardlength = pfilestream.ReadByte();
                wordwizardlength += pfilestream.ReadByte() * 256;
                wordwizardlength += pfilestream.ReadByte() * 65536;
                wordwizardlength += pfilestream.ReadByte() * 16777216;
                // The bitmap size is the raw corner difference. _shapeBR must therefore lie right
                // of and below _shapeTL, or the Bitmap constructor gets a non-positive size and
                // throws.
                Bitmap bitmap = new Bitmap(_shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                // Each pass reads one 4-byte run record (2 colour bytes, then a 2-byte pixel
                // count) and the counter advances by 4 to match; a length of 8 covers counter
                // values 0 and 4.
                for (long iLoopCounter = 0; iLoopCounter < wordwizardlength; iLoopCounter = iLoopCounter + 4)
                {
                    pfilestream.Read(btArrRead, 0, 2);
                    // When the product stores colours reversed, each of the two colour bytes goes
                    // through ReverseByte before the value is assembled.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        btArrRead[0] = CommonConstants.ReverseByte(btArrRead[0]);
                        btArrRead[1] = CommonConstants.ReverseByte(btArrRead[1]);
                    }
                    // The colour bytes are little-endian, so 0x1F followed by 0x00 gives 0x001F.
                    uint uiColorVal = System.Convert.ToUInt32((btArrRead[0] + (btArrRead[1] * 256)));

                    // read data length
                    int iDataLength = pfilestream.ReadByte();
                    // The run count is also little-endian: bytes 03 01 give 3 + 1 * 256 = 259
                    // pixels of the same colour.
                    iDataLength += pfilestream.ReadByte() * 256;
                    // Pixels fill left to right and row by row from a cursor kept across runs, so
                    // one run can wrap onto the next row.
                    for (int i = 0; i < iDataLength; i++)
                    {
                        // The row advances only once the column is greater than the width value.
                        // With a width of 100, the column reaches 101 before wrapping to 0, and
                        // the column-100 pixel is consumed by the guard further down.
                        if (iXAxis > _shapeBR.X - _shapeTL.X)
                        {
                            iYAxis++;
                            iXAxis = 0;
                            // makes sure pic is loaded within specified dimension.
                            if (iYAxis >= _shapeBR.Y - _shapeTL.Y)
                            {
                                iYAxis = 0;
                                // Pushing both loop counters to their limits ends the run and
                                // record loops after the current pixel. Any run data still in the
                                // stream is left unread.
                                iLoopCounter = wordwizardlength;
                                i = iDataLength;
                            }
                        }
                        int iRed = System.Convert.ToInt32((uiColorVal & 0xf800) >> 10);
                        int iGreen = System.Convert.ToInt32((uiColorVal & 0x7c0) >> 5);
                        int iBlue = System.Convert.ToInt32(uiColorVal & 0x1f);

                        // Each field is scaled up by 8; the top and middle fields are capped at 0xFF
                        // so 0x3E << 3 = 0x1F0 becomes 0xFF.
                        iRed = (iRed << 3) > 0xFF ? 0xFF : iRed << 3;
                        iGreen = (iGreen << 3) > 0xFF ? 0xFF : iGreen << 3;
                        Color clrTemp = Color.FromArgb(iBlue << 3, iGreen, iRed);
                        // Columns at or past the bitmap width still advance the cursor but set no
                        // pixel, since SetPixel throws outside the bitmap.
                        if (bitmap.Size.Width <= iXAxis)
                            iXAxis++;
                        else
                            bitmap.SetPixel(iXAxis++, iYAxis, clrTemp);
                    }
                }
                string strDwnFullFileName = pfilestream.Name;
                string strDwnFileName = strDwnFullFileName.Substring(strDwnFullFileName.LastIndexOf("\\") + 1);
                string strDestName = strDwnFullFileName.Substring(strDwnFullFileName.LastIndexOf("\\") + 1);
                FileInfo fi = new FileInfo(strDestName);
                // strProjectName is the stream's file name without folder or extension; for
                // example, a stream named D:\Out\Demo.prj gives Demo.
                string strProjectName = strDestName.Remove(strDestName.LastIndexOf(fi.Extension));

                FileInfo fiDwn = new FileInfo(strDwnFullFileName);
                string strDwnServerPath = fiDwn.Directory.ToString();
                string strDestfilename = strDwnServerPath + "\\" + KBITMAPNAME + _wwWordButtonObjectID.ToString() + _wwWordLampObjectID.ToString();
                string temp = _advancedPictureWordFileName;
                temp = _advancedPictureWordFileName.Substring(_advancedPictureWordFileName.LastIndexOf("\\") + 1);
                FileInfo fiTemp = new FileInfo(temp);
                // strHMIdwnfilename is the bare name of _advancedPictureWordFileName without
                // folder or extension; for example, ...\Word1.bmp gives Word1.
                string strHMIdwnfilename = temp.Remove(temp.LastIndexOf(fiTemp.Extension));
                // The rebuilt bitmap is saved to _advancedPictureWordFileName and then reloaded
                // from there, so both copies below come from that saved BMP.
                bitmap.Save(_advancedPictureWordFileName, ImageFormat.Bmp);
                bitmap.Dispose();
                Bitmap wordwizardtemp = new Bitmap(_advancedPictureWordFileName);
                // Copies go under <stream folder>\<project name>\Picture, for example
                // D:\Out\Demo\Picture\Word1_T.pzp. That folder must already exist, because
                // Bitmap.Save creates no directories. Both copies are BMP-encoded, including the
                // .pzp one.
                string strPicName = strDwnServerPath + "\\" + strProjectName + "\\Picture\\" + strHMIdwnfilename + "_T" + KPICPROJECTEXTN;
                wordwizardtemp.Save(strPicName, ImageFormat.Bmp);
                strPicName = strDwnServerPath + "\\" + strProjectName + "\\Picture\\" + strHMIdwnfilename + "_T.bmp";
                wordwizardtemp.Save(strPicName, ImageFormat.Bmp);
                // Disposing releases the lock that the loaded Bitmap holds on
                // _advancedPictureWordFileName.
                wordwizardtemp.Dispose();
            }
        }

        /// <summary>
        /// For every valid task in every state, attaches pbtTagAddressBytes as the indirect address
        /// of each tag slot whose ID equals piTagID. A match on tag 1 fills TagAIndirectAddBytes
        /// and a match on tag 2 fills TagBIndirectAddBytes; both are set if both match. The same
        /// array instance is stored in every matching task, so later changes to it show through all
        /// of them. Press, pressed and release lists follow the same rule in three passes.
        /// </summary>
        public void SetIndirectAdderessBytesforTasks(int piTagID, byte[] pbtTagAddressBytes)
        {
            int iStateLoop = 0;

            for (iStateLoop = 0; iStateLoop < ComProp.btNoOfStates; iStateLoop++)
            {
                // Loop bounds come from the TaskList4EachState counts, so each state's ID array
                // must hold at least that many entries.
                for (int iLoadIndex = 0; iLoadIndex < TaskList4EachState[iStateLoop].sNoOfPressTasks; iLoadIndex++)
                {
                    // Task IDs rejected by IsValidTaskForGlobalBlockList are skipped, so their
                    // tags are never compared.
                    if (TaskManager.IsValidTaskForGlobalBlockList(_wwPressTaskID[iStateLoop][iLoadIndex]))
                    {
                        if (TaskManager.GetTagID1(_wwPressTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwPressTaskID[iStateLoop][iLoadIndex]].TagAIndirectAddBytes) = pbtTagAddressBytes;
                        if (TaskManager.GetTagID2(_wwPressTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwPressTaskID[iStateLoop][iLoadIndex]].TagBIndirectAddBytes) = pbtTagAddressBytes;
                    }
                }
            }

            for (iStateLoop = 0; iStateLoop < ComProp.btNoOfStates; iStateLoop++)
            {
                for (int iLoadIndex = 0; iLoadIndex < TaskList4EachState[iStateLoop].sNoOfPressedTasks; iLoadIndex++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(_wwPressedTaskID[iStateLoop][iLoadIndex]))
                    {
                        if (TaskManager.GetTagID1(_wwPressedTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwPressedTaskID[iStateLoop][iLoadIndex]].TagAIndirectAddBytes) = pbtTagAddressBytes;
                        if (TaskManager.GetTagID2(_wwPressedTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwPressedTaskID[iStateLoop][iLoadIndex]].TagBIndirectAddBytes) = pbtTagAddressBytes;
                    }
                }
            }

            for (iStateLoop = 0; iStateLoop < ComProp.btNoOfStates; iStateLoop++)
            {
                for (int iLoadIndex = 0; iLoadIndex < TaskList4EachState[iStateLoop].sNoOfReleaseTasks; iLoadIndex++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(_wwReleaseTaskID[iStateLoop][iLoadIndex]))
                    {
                        if (TaskManager.GetTagID1(_wwReleaseTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwReleaseTaskID[iStateLoop][iLoadIndex]].TagAIndirectAddBytes) = pbtTagAddressBytes;
                        if (TaskManager.GetTagID2(_wwReleaseTaskID[iStateLoop][iLoadIndex]) == piTagID)
                            (TaskManager.TaskManagerTasks[_wwReleaseTaskID[iStateLoop][iLoadIndex]].TagBIndirectAddBytes) = pbtTagAddressBytes;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the task block in the order WriteTaskInfo emits it. First comes the all-states
        /// header, then the conditional task list, then each state's header followed by its press,
        /// pressed and release tasks. ComProp.btNoOfStates must already hold the state count, since
        /// it sizes every array here. Each TaskManager.ReadTask call consumes one task from the
        /// stream and returns the ID stored.
        /// </summary>
        public override void ReadTaskInfo(FileStream fp)
        {
            // The buffer is the marshalled size of the header struct, so the bytes read must match
            // that layout exactly for RawDeserialize.
            byte[] btArray = new byte[Marshal.SizeOf(TaskList4AllStates)];
            fp.Read(btArray, 0, btArray.Length);
            TaskList4AllStates = (CommonConstants.TaskListInfo4AS)CommonConstants.RawDeserialize(btArray, TaskList4AllStates.GetType());

            ReadCondTaskListInfo(fp);

            // All four arrays are replaced on each call, discarding any IDs from an earlier read.
            _wwTL4ES = new CommonConstants.TaskListInfo4ES[ComProp.btNoOfStates];
            _wwPressTaskID = new int[ComProp.btNoOfStates][];
            _wwPressedTaskID = new int[ComProp.btNoOfStates][];
            _wwReleaseTaskID = new int[ComProp.btNoOfStates][];

            for (int iLoroopCounter = 0; iLoroopCounter < ComProp.btNoOfStates; iLoroopCounter++)
            {
                ReadTaskListInfo4ES(fp, ref _wwTL4ES[iLoroopCounter]);
                // Each state's ID arrays are sized from the counts just read into that state's
                // header, before its tasks are read.
                _wwPressTaskID[iLoroopCounter] = new int[_wwTL4ES[iLoroopCounter].sNoOfPressTasks];
                _wwPressedTaskID[iLoroopCounter] = new int[_wwTL4ES[iLoroopCounter].sNoOfPressedTasks];
                _wwReleaseTaskID[iLoroopCounter] = new int[_wwTL4ES[iLoroopCounter].sNoOfReleaseTasks];

                for (int i = 0; i < _wwTL4ES[iLoroopCounter].sNoOfPressTasks; i++)
                    _wwPressTaskID[iLoroopCounter][i] = TaskManager.ReadTask(fp);

                for (int i = 0; i < _wwTL4ES[iLoroopCounter].sNoOfPressedTasks; i++)
                    _wwPressedTaskID[iLoroopCounter][i] = TaskManager.ReadTask(fp);

                for (int i = 0; i < _wwTL4ES[iLoroopCounter].sNoOfReleaseTasks; i++)
                    _wwReleaseTaskID[iLoroopCounter][i] = TaskManager.ReadTask(fp);
            }
        }

        // SCADA HMI Conversion
        public override void Write(FileStream pFileStream)
        {
            // Shape sections go out in a fixed order that a reader must follow: array index data,
            // the raw indirect-address tag bytes, then common, state, text and label info.
            WriteArrayIndexData(pFileStream);
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            WriteCommonInfo(pFileStream);

            WriteStateInfo(pFileStream);

            WriteTextInfo(pFileStream);

            WriteLabelInfo(pFileStream);

            for (int iLoopCounter = 0; iLoopCounter < ComProp.btNoOfStates; iLoopCounter++)
            {
                string sProjectName = pFileStream.Name;
                if ((ButtonStyle[iLoopCounter] == (byte)CommonConstants.FRAMESTYLEENUM.KTEXTPIXMAP))
                {
                    if (TextFileName[iLoopCounter] != null)
                    {
                        string strOriginalName = TextFileName[iLoopCounter].Substring(TextFileName[iLoopCounter].LastIndexOf("\\") + 1);
                        if (TextFileName[iLoopCounter].Contains("\\"))
                        {
                            string strDwnFullFileName = sProjectName.Substring(sProjectName.LastIndexOf("\\") + 1);
                            string strDwnFileName = sProjectName.Substring(sProjectName.LastIndexOf("\\") + 1);
                            FileInfo fi = new FileInfo(strDwnFileName);
                            string strProjectName = strDwnFileName.Remove(strDwnFileName.LastIndexOf(fi.Extension));

                            FileInfo fiDwn = new FileInfo(sProjectName);
                            string strDwnServerPath = fiDwn.Directory.ToString();
                            if (fiDwn.Name == "Dwnl" + CommonConstants.ProjectExtension || fiDwn.Name == "___Sim___" + CommonConstants.ProjectExtension)
                            {
                            }
                        }

                        string strSuffix = "_T.pzp";
                        if (TextFileName[iLoopCounter] == "NoImage.bmp")
                        {
                            strSuffix = "_n.pzp";
                        }
                    }
                }

                if ((ButtonStyle[iLoopCounter] == (byte)CommonConstants.FRAMESTYLEENUM.KPICTURE)
                    || (ButtonStyle[iLoopCounter] == (byte)CommonConstants.FRAMESTYLEENUM.KPICTURETEXT))
                {
                    if (TextPicFileName[iLoopCounter] != null)
                    {
                        string strOriginalName = TextPicFileName[iLoopCounter].Substring(TextPicFileName[iLoopCounter].LastIndexOf("\\") + 1);
                        if (TextPicFileName[iLoopCounter].Contains("\\"))
                        {
                            string strDwnFullFileName = sProjectName.Substring(sProjectName.LastIndexOf("\\") + 1);
                            string strDwnFileName = sProjectName.Substring(sProjectName.LastIndexOf("\\") + 1);
                            FileInfo fi = new FileInfo(strDwnFileName);
                            string strProjectName = strDwnFileName.Remove(strDwnFileName.LastIndexOf(fi.Extension));

                            FileInfo fiDwn = new FileInfo(sProjectName);
                            string strDwnServerPath = fiDwn.Directory.ToString();
                            if (fiDwn.Name == "Dwnl" + CommonConstants.ProjectExtension || fiDwn.Name == "___Sim___" + CommonConstants.ProjectExtension)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates task sizes first, then writes the task block in the order ReadTaskInfo reads it.
        /// For a word lamp it stops right after SetTaskSize, so lamps emit no task data.
        /// </summary>
        public override void WriteTaskInfo(FileStream fp)
        {
            SetTaskSize();
            if (_shapeID == DrawingObjects.WORDLAMP)
            {
                return;
            }
            byte[] btArray = new byte[Marshal.SizeOf(TaskList4AllStates)];
            // RawSerialize returns its own array, replacing the one sized from Marshal.SizeOf, and
            // that array's length sets how many header bytes are written.
            btArray = CommonConstants.RawSerialize(TaskList4AllStates);
            fp.Write(btArray, 0, btArray.Length);

            WriteCondTaskListInfo(fp);

            for (int iLoroopCounter = 0; iLoroopCounter < ComProp.btNoOfStates; iLoroopCounter++)
            {
                // The state's limits and index are copied into its header just before the header
                // is written, so the output carries the current LowLimit and HighLimit values.
                TaskList4EachState[iLoroopCounter].usLowLimit = LowLimit[iLoroopCounter];
                TaskList4EachState[iLoroopCounter].usHighLimit = HighLimit[iLoroopCounter];
                TaskList4EachState[iLoroopCounter].btStateNo = System.Convert.ToByte(iLoroopCounter);

                WriteTaskListInfo4ES(fp, ref TaskList4EachState[iLoroopCounter]);

                // Tasks follow their state header as press, then pressed, then release, matching
                // the read order.
                for (int i = 0; i < TaskList4EachState[iLoroopCounter].sNoOfPressTasks; i++)
                    TaskManager.WriteTask(fp, _wwPressTaskID[iLoroopCounter][i]);

                for (int i = 0; i < TaskList4EachState[iLoroopCounter].sNoOfPressedTasks; i++)
                    TaskManager.WriteTask(fp, _wwPressedTaskID[iLoroopCounter][i]);

                for (int i = 0; i < TaskList4EachState[iLoroopCounter].sNoOfReleaseTasks; i++)
                    TaskManager.WriteTask(fp, _wwReleaseTaskID[iLoroopCounter][i]);
            }
        }

        /// <summary>
        /// Draws the shape into pG while keeping the font data consistent in both forms. Pending
        /// logical fonts are mapped to .NET fonts first. Then the rectangle is normalised and
        /// drawn, and the mapped fonts are converted back so the face-name arrays match what was
        /// drawn. The EV3 shape coordinates are refreshed from the corner points last.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            //Changes from Flex_EC_v2.00116_#29
            CheckForMinObjectSize();

            //changes from v2.0099_#01
            #region Converting LogFont to font
            IntPtr lDC;

            // Runs only while _wwConvertToLogFont is set and clears it at the end, so the mapping
            // happens once per setting. Heights are rebuilt as -(points * vertical dpi) / 72; for
            // example, 12 pt at 96 dpi gives -(12 * 96) / 72 = -16.
            if (_wwConvertToLogFont)
            {
                lDC = pG.GetHdc();
                for (int iLoopCounter = 0; iLoopCounter < ComProp.btNoOfStates; iLoopCounter++)
                {
                    _wwTextFont[iLoopCounter]._fFontHeight = -(_wwTextFont[iLoopCounter]._fPtSzForFont
                                                                * GetDeviceCaps(lDC, (int)GetDeviceCaps_nIndex.LOGPIXELSY)) / 72;
                }

                _wwLabelFont._fFontHeight = -(_wwLabelFont._fPtSzForFont
                                             * GetDeviceCaps(lDC,
                                                             (int)GetDeviceCaps_nIndex.LOGPIXELSY)) / 72;

                // The device context must be released before pG is used again, because Graphics
                // cannot draw while GetHdc holds its HDC.
                pG.ReleaseHdc();

                for (int iLoopCounter = 0; iLoopCounter < ComProp.btNoOfStates; iLoopCounter++)
                {
                    // Only states with TextCheck set get a mapped font, and the label font is
                    // mapped only when btLabelCheck is nonzero.
                    if (TextCheck[iLoopCounter])
                        _wwTextMappedFont[iLoopCounter] = CommonConstants.ConvertLogFontToFont(_wwTextLogFont, ref _wwTextFont[iLoopCounter], (short[])TextCharOfFaceName[iLoopCounter]);
                }
                if (Convert.ToBoolean(ComProp.btLabelCheck))
                    _wwLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_wwLabelTextLogFont, ref _wwLabelFont, LabelCharOfFaceName);

                _wwConvertToLogFont = false;
            }
            #endregion
            // _wwFlag is set by OnMouseUp, so the first draw after a release turns antialiasing
            // off. FP2 HMI products with Transparency also draw without smoothing. The mode stays
            // set on pG for whatever the caller draws next.
            if (_wwFlag)
                pG.SmoothingMode = SmoothingMode.None;

            if (CommonConstants.IsProductFP2SeriesHMIOnly_Series(CommonConstants.ProductDataInfo.iProductID))
            {
                if (Transparency)
                {
                    pG.SmoothingMode = SmoothingMode.None;
                }
            }


            #region Rectangle Calculations
            int iShapeLowerLeftX = _shapeTL.X;
            int iShapeLowerLeftY = _shapeTL.Y;
            int iShapeUpperRightX = _shapeBR.X;
            int iShapeUpperRightY = _shapeBR.Y;


            int swap;
            // Corners are swapped per axis so the rectangle is valid whichever way the shape was
            // dragged. For example, TL (50, 40) with BR (10, 20) gives X 10 to 50 and Y 20 to 40,
            // a 40 x 20 rectangle. _shapeTL and _shapeBR themselves stay unchanged.
            if (iShapeLowerLeftX > iShapeUpperRightX)
            {
                swap = iShapeLowerLeftX;
                iShapeLowerLeftX = iShapeUpperRightX;
                iShapeUpperRightX = swap;
            }
            if (iShapeLowerLeftY > iShapeUpperRightY)
            {
                swap = iShapeLowerLeftY;
                iShapeLowerLeftY = iShapeUpperRightY;
                iShapeUpperRightY = swap;
            }

            _shapeHeight = iShapeUpperRightY - iShapeLowerLeftY;
            _shapeWidth = iShapeUpperRightX - iShapeLowerLeftX;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            Rectangle rect = new Rectangle(iShapeLowerLeftX, iShapeLowerLeftY, iShapeUpperRightX - iShapeLowerLeftX, iShapeUpperRightY - iShapeLowerLeftY);
            #endregion Rectangle Calculations

            if (ButtonStyle[CurrState] == (byte)CommonConstants.FRAMESTYLEENUM.KRAISED || ButtonStyle[CurrState] == (byte)CommonConstants.FRAMESTYLEENUM.KINSET || ButtonStyle[CurrState] == (byte)CommonConstants.FRAMESTYLEENUM.KFLAT)
            {
                // Covers the bottom line of the bevel

                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    // On 2-colour products both width and height lose one pixel, so 40 x 20
                    // becomes 39 x 19. Other products lose only height, giving 40 x 19.
                    rect = new Rectangle(iShapeLowerLeftX, iShapeLowerLeftY, iShapeUpperRightX - iShapeLowerLeftX - 1, iShapeUpperRightY - iShapeLowerLeftY - 1);
                }
                else
                {
                    rect = new Rectangle(iShapeLowerLeftX, iShapeLowerLeftY, iShapeUpperRightX - iShapeLowerLeftX, (iShapeUpperRightY - iShapeLowerLeftY) - 1);
                }
            }


            // A zero or negative size ends the call before DrawWordWizard. The font conversion
            // back, pixel capture and EV3 coordinate update below are then all skipped too.
            if (rect.Height <= 0 || rect.Width <= 0)
            {
                return;
            }

            DrawWordWizard(pG, rect);

            #region Converting Font to Logfont
            // After drawing, each checked state's mapped font is converted back into _wwTextFont
            // and the logical font. The face-name array is reallocated to _fLenOfFaceName entries
            // before it is filled, so its length always matches the stored font.
            for (int iLoopCounter = 0; iLoopCounter < ComProp.btNoOfStates; iLoopCounter++)
            {
                if (TextCheck[iLoopCounter])
                {
                    CommonConstants.ConvertFontToLogFont(_wwTextMappedFont[iLoopCounter], _wwTextLogFont, ref _wwTextFont[iLoopCounter]);
                    TextCharOfFaceName[iLoopCounter] = new short[_wwTextFont[iLoopCounter]._fLenOfFaceName];
                    CommonConstants.StringToShortArray(_wwTextLogFont.lfFaceName, TextCharOfFaceName[iLoopCounter]);
                }

            }
            if (Convert.ToBoolean(ComProp.btLabelCheck))
            {
                CommonConstants.ConvertFontToLogFont(_wwLabelTextMappedFont, _wwLabelTextLogFont, ref _wwLabelFont);

                LabelCharOfFaceName = new short[_wwLabelFont._fLenOfFaceName];
                CommonConstants.StringToShortArray(_wwLabelTextLogFont.lfFaceName, LabelCharOfFaceName);
            }

            lDC = pG.GetHdc();
            for (int iLoopCounter = 0; iLoopCounter < ComProp.btNoOfStates; iLoopCounter++)
            {
                if (TextCheck[iLoopCounter])
                {
                    // Every checked state reads into the same _wwTextTextMetric, so after the loop
                    // it holds the last call's result.
                    GetTextMetrics(lDC, _wwTextTextMetric);
                    // ConvertFontToLogFont has set the point size; its height is the negative
                    // character height, so the cell-height formula (height - internal leading)
                    // * 72 / dpi does not apply.
                }
            }


            if (Convert.ToBoolean(ComProp.btLabelCheck))
            {
                GetTextMetrics(lDC, _wwLabelTextTextMetric);
            }
            pG.ReleaseHdc();
            #endregion

            // The flag is cleared before the capture, so getPixelData runs at most once per mouse
            // release, and never on QT-supporting products.
            if (_wwFlag)
            {
                _wwFlag = false;
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    getPixelData(pG);
            }


            // The stored coordinates use the unswapped corner points, and non-2-colour products
            // store the bottom edge one pixel higher. Convert.ToInt16 throws if a coordinate falls
            // outside the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            }
            else
            {
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - 1);
            }
        }

        public override void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            base.OnMouseMove(ref sender, e,pdrawObject);
            // Clearing _wwFlag during a drag leaves pG's smoothing mode as it is and skips pixel
            // capture on those draws.
            _wwFlag = false;
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            // Setting _wwFlag makes the next Draw disable smoothing and capture pixel data once.
            _wwFlag = true;
        }

        /// <summary>
        /// Picks the default state text from _shapeID: "Word Lamp" for lamps, "Word Button"
        /// otherwise. SetTotalSize uses it to fill empty state texts.
        /// </summary>
        private string GetWordWizardStrings(DrawingObjects pShapeId)
        {
            if (_shapeID == DrawingObjects.WORDLAMP)
                return "Word Lamp";
            return "Word Button";
        }



        /// <summary>
        /// Fills missing texts with defaults, then tallies the serialised byte size of the shape
        /// and stores it in the two size fields. The defaults come first because the text lengths
        /// they set feed the tally. The tally walks state by state and language by language, adding
        /// each field's byte count.
        /// </summary>
        public override void SetTotalSize()
        {
            int iSize = 0;
            int iAnimationBytes = GetShapeAnimationBytes();

            for (int i = 0; i < Constants.MAX_LANG; i++)
            {
                // A null label for a language gets the text "Label". Its length byte becomes 5,
                // and it adds 2 * 5 = 10 bytes to the label tally.
                if (LabelTextChar[i] == null)
                {
                    _wwLabelTextLength[i] = System.Convert.ToByte("Label".Length);
                    _wwLabelTextChar[i] = new ushort[_wwLabelTextLength[i]];
                    CommonConstants.StringToUShortArray("Label", _wwLabelTextChar[i]);
                }
            }

            for (int i = 0; i < Constants.MAX_NO_OF_STATES; i++)
            {
                // A state's text table with the wrong number of language slots is replaced by an
                // empty MAX_LANG table. Its null entries are then filled with the default below.
                if (TextChar[i].Length != Constants.MAX_LANG)
                    TextChar[i] = new ushort[Constants.MAX_LANG][];
            }
            for (int i = 0; i < Constants.MAX_NO_OF_STATES; i++)
            {
                for (int j = 0; j < Constants.MAX_LANG; j++)
                {
                    if (TextChar[i][j] == null)
                    {
                        // The default state text is "Word Button" (11 characters, 22 bytes per
                        // language) or "Word Lamp" (9 characters, 18 bytes).
                        _wwTextLength[i, j] = System.Convert.ToByte(GetWordWizardStrings(_shapeID).Length);
                        _wwTextChar[i][j] = new ushort[_wwTextLength[i, j]];
                        CommonConstants.StringToUShortArray(GetWordWizardStrings(_shapeID), _wwTextChar[i][j]);
                    }
                }
            }

            // The language count comes from the global language list, not from MAX_LANG. It must
            // not exceed MAX_LANG, because the loops below index the text tables with it.
            _wwComProp.sNoOfLang = System.Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            //Changes from v2.0135_#07 wordwizard is raw drawn and 'pict address dialog box' for changeable bmp is not available
            PictAddrStateButton = new int[_wwComProp.btNoOfStates, Constants.MAX_LANG];

            // The tally starts with the marshalled ComProp size, then 1 + 10 bytes of animation
            // data.
            iSize += System.Convert.ToInt16(Marshal.SizeOf(ComProp));
            iSize++; // Animation style
            iSize += 10; // Animation parameters
            // The fixed per-state part is 4 bytes per language plus 10 more; for example, 2 states
            // with 2 languages give 2 * (8 + 10) = 36 bytes.
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                for (int j = 0; j < ComProp.sNoOfLang; j++)
                    iSize += 4; // Pict address

                iSize += 2; // LowLimit
                iSize += 2; // HighLimit
                iSize += 4; // As TaskList
                iSize++; // Button style
                iSize++; // Text check
            }

            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                // Two bytes per state are counted whether or not the state has text.
                iSize++;
                iSize++;
                // A state with text adds 2 bytes, its font struct and 2 bytes per face-name
                // character. It also adds, per language, 2 bytes plus 2 per text character. For
                // example, "Word Button" in one language adds 2 + 22 = 24 bytes beyond the font.
                if (TextCheck[i])
                {
                    iSize++; // Text color
                    iSize++; // Justification
                    iSize += System.Convert.ToInt16(Marshal.SizeOf(TextFont[i]));

                    for (int j = 0; j < TextFont[i]._fLenOfFaceName; j++)
                        iSize += 2; //Facename 

                    for (int j = 0; j < ComProp.sNoOfLang; j++)
                    {
                        iSize++; //Language Id
                        iSize++; // Text length                        
                        for (int k = 0; k < _wwTextLength[i, j]; k++)
                            iSize += 2;
                    }
                }
            }

            // The label block follows the same pattern as the text block, counted once rather than
            // per state.
            if (Convert.ToBoolean(ComProp.btLabelCheck))
            {
                iSize++; //Text color
                iSize++; //Justification
                iSize += System.Convert.ToInt16(Marshal.SizeOf(LabelFont));

                for (int i = 0; i < LabelFont._fLenOfFaceName; i++)
                    iSize += 2; //Facename 

                for (int i = 0; i < ComProp.sNoOfLang; i++)
                {
                    iSize += 2; // Text length
                    for (int j = 0; j < LabelTextLength[i]; j++)
                        iSize += 2;
                }
            }

            iSize += 2; //iLabelOffset
            iSize++; //btStateControlTagType
            iSize++; //btLabelCheck

            iSize += 4; //as TaskList

            // Each state's task-list header counts 10 bytes.
            for (int i = 0; i < ComProp.btNoOfStates; i++)
                iSize += 10; //TaskList4EachState

            //Wordwizard TLV like data for varying Tag Index and Local Index Varibales
            iSize += getArrayIndexTotalSize();

            // The screen size leaves out 4 of the ShapeIndirectAddressTag bytes that the object
            // size includes. With a 50-byte struct, a 6-byte tag and iSize 100, _ScreenObjectSize
            // is 50 + 6 - 4 + 100 = 152 and _shapeObjectSize is 156.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + iSize;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + iSize;
        }
        #endregion WordWizard Methods


        #region WordWizard Task Methods

        /// <summary>
        /// Reports whether any array-index entry, animation, direct or indirect address, or task of
        /// any state refers to pTagID. Both protocol branches give the same answer. The
        /// master-protocol branch scans every task before deciding, while the other returns at the
        /// first match. States beyond a task array's length are skipped rather than indexed.
        /// </summary>
        public override bool IsShapeContainsTagID(int pTagID)
        {
            if (IsArrayContainsTagID(pTagID))
                return true;

            if (CommonConstants._g_MasterProtocol)
            {
                Boolean DetectTagFlag = false;

                if (IsAnimationContainsTagID(pTagID) || IsDirIndAddressContainsTagID(pTagID))
                    DetectTagFlag = true;

                for (int iStateLoop = 0; iStateLoop < ComProp.btNoOfStates; iStateLoop++)
                {
                    if (iStateLoop < PressTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < PressTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(PressTaskID[iStateLoop][iTaskLoop])))
                                DetectTagFlag = true;
                        }
                    }
                    if (iStateLoop < PressedTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < PressedTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(PressedTaskID[iStateLoop][iTaskLoop])))
                                DetectTagFlag = true;
                        }
                    }

                    if (iStateLoop < ReleasedTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < ReleasedTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(ReleasedTaskID[iStateLoop][iTaskLoop])))
                                DetectTagFlag = true;
                        }
                    }
                }

                if (DetectTagFlag)
                    return true;
                else
                    return false;
            }
            else
            {
                if (IsAnimationContainsTagID(pTagID) || IsDirIndAddressContainsTagID(pTagID))
                    return true;

                for (int iStateLoop = 0; iStateLoop < ComProp.btNoOfStates; iStateLoop++)
                {
                    if (iStateLoop < PressTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < PressTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(PressTaskID[iStateLoop][iTaskLoop])))
                                return true;
                        }
                    }

                    if (iStateLoop < PressedTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < PressedTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(PressedTaskID[iStateLoop][iTaskLoop])))
                                return true;
                        }
                    }

                    if (iStateLoop < ReleasedTaskID.Length)
                    {
                        for (int iTaskLoop = 0; iTaskLoop < ReleasedTaskID[iStateLoop].Length; iTaskLoop++)
                        {
                            if (TaskManager.IsTaskContainTagID(pTagID, System.Convert.ToInt32(ReleasedTaskID[iStateLoop][iTaskLoop])))
                                return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Collects every task ID state by state, press then pressed then released, keeping
        /// duplicates. There is no length guard here, so each of the three arrays must have an
        /// entry for every state.
        /// </summary>
        public override ArrayList GetAllTaskID()
        {
            ArrayList IdList = new ArrayList();

            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                for (int k = 0; k < PressTaskID[i].Length; k++)
                    IdList.Add(PressTaskID[i][k]);

                for (int k = 0; k < PressedTaskID[i].Length; k++)
                    IdList.Add(PressedTaskID[i][k]);

                for (int k = 0; k < ReleasedTaskID[i].Length; k++)
                    IdList.Add(ReleasedTaskID[i][k]);
            }

            return IdList;
        }

        /// <summary>
        /// Adds to the caller's list the tag IDs used by valid tasks, skipping any already present,
        /// and returns that same list. CopyTagBToTagA tasks contribute only tag 2; other valid
        /// tasks contribute tag 1 then tag 2. Invalid task IDs add nothing.
        /// </summary>
        public override ArrayList GetUniqueTagID(ArrayList parrTagIDList)
        {
            for (int m = 0; m < ComProp.btNoOfStates; m++)
            {
                for (int j = 0; j < PressTaskID[m].Length; j++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(System.Convert.ToInt32(PressTaskID[m].GetValue(j))))
                    {
                        TaskCode taskCodeTemp = (TaskCode)(TaskManager.GetTaskCode(System.Convert.ToInt32(PressTaskID[m].GetValue(j))));
                        if (!taskCodeTemp.Equals(TaskCode.CopyTagBToTagA))
                        {
                            if (!parrTagIDList.Contains(TaskManager.GetTagID1(System.Convert.ToInt32(PressTaskID[m].GetValue(j)))))
                                parrTagIDList.Add(TaskManager.GetTagID1(System.Convert.ToInt32(PressTaskID[m].GetValue(j))));
                        }
                        if (!parrTagIDList.Contains(TaskManager.GetTagID2(System.Convert.ToInt32(PressTaskID[m].GetValue(j)))))
                            parrTagIDList.Add(TaskManager.GetTagID2(System.Convert.ToInt32(PressTaskID[m].GetValue(j))));
                    }
                }

                for (int j = 0; j < PressedTaskID[m].Length; j++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(System.Convert.ToInt32(PressedTaskID[m].GetValue(j))))
                    {
                        TaskCode taskCodeTemp = (TaskCode)(TaskManager.GetTaskCode(System.Convert.ToInt32(PressedTaskID[m].GetValue(j))));
                        if (!taskCodeTemp.Equals(TaskCode.CopyTagBToTagA))
                        {
                            if (!parrTagIDList.Contains(TaskManager.GetTagID1(System.Convert.ToInt32(PressedTaskID[m].GetValue(j)))))
                                parrTagIDList.Add(TaskManager.GetTagID1(System.Convert.ToInt32(PressedTaskID[m].GetValue(j))));
                        }
                        if (!parrTagIDList.Contains(TaskManager.GetTagID2(System.Convert.ToInt32(PressedTaskID[m].GetValue(j)))))
                            parrTagIDList.Add(TaskManager.GetTagID2(System.Convert.ToInt32(PressedTaskID[m].GetValue(j))));
                    }
                }

                for (int j = 0; j < ReleasedTaskID[m].Length; j++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j))))
                    {
                        TaskCode taskCodeTemp = (TaskCode)(TaskManager.GetTaskCode(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j))));
                        if (!taskCodeTemp.Equals(TaskCode.CopyTagBToTagA))
                        {
                            if (!parrTagIDList.Contains(TaskManager.GetTagID1(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j)))))
                                parrTagIDList.Add(TaskManager.GetTagID1(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j))));
                        }
                        if (!parrTagIDList.Contains(TaskManager.GetTagID2(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j)))))
                            parrTagIDList.Add(TaskManager.GetTagID2(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j))));
                    }
                }
            }
            return parrTagIDList;
        }

        /// <summary>
        /// Returns true as soon as any task of any state has a tag 1 other than -1. Tag 2 is never
        /// checked, and the task IDs get no validity check here.
        /// </summary>
        public override bool IsTagAssociated()
        {
            for (int m = 0; m < ComProp.btNoOfStates; m++)
            {
                for (int j = 0; j < PressTaskID[m].Length; j++)
                    if (TaskManager.GetTagID1(System.Convert.ToInt32(PressTaskID[m].GetValue(j))) != -1)
                        return true;

                for (int j = 0; j < PressedTaskID[m].Length; j++)
                    if (TaskManager.GetTagID1(System.Convert.ToInt32(PressedTaskID[m].GetValue(j))) != -1)
                        return true;

                for (int j = 0; j < ReleasedTaskID[m].Length; j++)
                    if (TaskManager.GetTagID1(System.Convert.ToInt32(ReleasedTaskID[m].GetValue(j))) != -1)
                        return true;
            }
            return false;
        }


        /// <summary>
        /// Appends every task ID to the caller's list in the same order as GetAllTaskID, keeping
        /// duplicates, and returns that same list instance.
        /// </summary>
        public override List<int> GetTaskIDList(List<int> parrTaskIDList)
        {
            for (int m = 0; m < ComProp.btNoOfStates; m++)
            {
                for (int j = 0; j < PressTaskID[m].Length; j++)
                    parrTaskIDList.Add(PressTaskID[m][j]);

                for (int j = 0; j < PressedTaskID[m].Length; j++)
                    parrTaskIDList.Add(PressedTaskID[m][j]);

                for (int j = 0; j < ReleasedTaskID[m].Length; j++)
                    parrTaskIDList.Add(ReleasedTaskID[m][j]);
            }
            return parrTaskIDList;
        }


        #endregion WordWizard Task Methods
    }
}
