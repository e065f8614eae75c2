/*
 * Rebuilds ladder program screens from an uploaded binary ladder file, and forwards ladder-wide
 * operations to every ladder screen the manager holds. CreateLadderBlocks_FromUploadedData walks
 * the file one block at a time and passes the shared FileStream to a reader for that block type:
 * main, fixed scan, high speed timer, fast logic, subroutine or hardware interrupt. Each reader
 * must consume exactly its own bytes so the next block header lines up. Every reader builds one
 * LadderScreen per page through CreateLadderScreenForUploadedData, which appends it to
 * _scrManagerScreens, then feeds the screen the stream and a mnemonics log. The other methods pick
 * out ladder screens by shifting ScreenType right by six bits and pass tag, operand, find/replace,
 * block-name and import requests on to each LadderScreen.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// Create Ladder Rung Programs for all blocks of the uploaded ladder file
        /// </summary>
        /// <remarks></remarks>
        public void CreateLadderBlocks_FromUploadedData(CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation, string strLdrFileName)
        {
            int rLen = 0;
            byte[] Data = new byte[4];
            int byteread = 0;
            byte[] Data2 = new byte[4];
            int position = 0;
            short nBlockSize = 0;
            int nFileSize = 0;
            int nProgramSize = 0;
            int nProgramType = 0;

            // The stream opens the given path, or UpldLadder.bin in the working directory when the
            // path is empty. A null path is not equal to "", so it reaches the FileStream
            // constructor, which throws ArgumentNullException.
            FileStream objUploadLadderStream;
            if (strLdrFileName != "")
                objUploadLadderStream = new FileStream(strLdrFileName, FileMode.Open);
            else
                objUploadLadderStream = new FileStream("UpldLadder.bin", FileMode.Open);

            // The first byte sets how many block headers the loop reads, so the count can be at
            // most 255. The second byte is the program type. At end of stream ReadByte returns -1,
            // and then the loop does not run.
            nFileSize = objUploadLadderStream.ReadByte();
            nProgramType = objUploadLadderStream.ReadByte();
            for (int i = 0; i < nFileSize; i++)
            {
                // Each block starts with a two-byte type code, read into Data2 at offset position,
                // which stays zero. A code that matches no case reads no size, so the next pass
                // takes the following two bytes as the next type code.
                objUploadLadderStream.Read(Data2, position, 2);
                nBlockSize = CommonConstants.MAKEWORD(Data2[0], Data2[1]);

                //Create Default Ladder File
                switch (nBlockSize)
                {
                    // For the main, fixed scan and high speed timer blocks, the four bytes after
                    // the type are the program size. CreateLadderFile_Upload then reads the rest
                    // of the block from the current stream position.
                    case (int)CommonConstants.ProgramBlockType.MainProg:
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        CreateLadderFile_Upload(objUploadLadderStream, nProgramSize, nBlockSize, objHeaderInfo, objListIOAllocation);
                        break;
                    case (int)CommonConstants.ProgramBlockType.FixedScanInt:
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        CreateLadderFile_Upload(objUploadLadderStream, nProgramSize, nBlockSize, objHeaderInfo, objListIOAllocation);
                        break;
                    case (int)CommonConstants.ProgramBlockType.HighSpeedTimerInt:
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        CreateLadderFile_Upload(objUploadLadderStream, nProgramSize, nBlockSize, objHeaderInfo, objListIOAllocation);
                        break;
                    // After its size, a fast logic block has two extra bytes, read and dropped
                    // here, then two sub-programs back to back. Sub type 1 is read before sub type
                    // 2, and each call starts where the one before it stopped.
                    case (int)CommonConstants.ProgramBlockType.FastLogicInterrupt:
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        objUploadLadderStream.Read(Data2, 0, 2); //For Group and IO Channel
                        CreateLadderFile_Upload_Interrupt(objUploadLadderStream, nProgramSize, nBlockSize, 1, objHeaderInfo, objListIOAllocation);
                        CreateLadderFile_Upload_Interrupt(objUploadLadderStream, nProgramSize, nBlockSize, 2, objHeaderInfo, objListIOAllocation);
                        break;
                    // The subroutine reader reads its page count straight after the size, with no
                    // leading bytes to skip.
                    case (int)CommonConstants.ProgramBlockType.Subroutine:
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        CreateLadderFile_Upload_Subroutine(objUploadLadderStream, nProgramSize, nBlockSize, objHeaderInfo, objListIOAllocation);
                        break;
                    // The hardware interrupt reader also reads group priorities and per-channel
                    // edge settings before the rungs.
                    case ((int)CommonConstants.ProgramBlockType.HardwareInterrupt):
                        objUploadLadderStream.Read(Data2, position, 4);
                        nProgramSize = CommonConstants.MAKEINT(Data2);
                        CreateLadderFile_Upload_HWInterrupt(objUploadLadderStream, nProgramSize, nBlockSize, objHeaderInfo, objListIOAllocation);
                        break;
                }
            }

            // The stream is closed only after all blocks are read, because every reader advances
            // this one shared stream.
            objUploadLadderStream.Close();
        }

        /// <summary>
        /// Add HardWare Interrupt Programs - Upload
        /// </summary>
        /// <param name="f_Obj"></param>
        /// <param name="ProgramSize"></param>
        /// <param name="ProgramType"></param>
        /// <remarks></remarks>
        public void CreateLadderFile_Upload_HWInterrupt(FileStream f_Obj, int ProgramSize, int ProgramType, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            // Reads a hardware interrupt block in this order: a group count byte, priority bytes,
            // a two-byte page count, then per page an interrupt number, an optional channel table,
            // two four-byte values and the rungs.
            byte[] Data = new byte[4];
            int byteread = 0;
            short nHWIntNumber = 0;

            short nPageCount = 0;
            int nRungCount = 0;
            LadderScreen objLadderScreen;

            int rLen = 0;
            short nGroup = 0;
            short nIOChannel = 0;

            // This configuration flag decides whether a channel table follows. Any value other
            // than 1 means the page has no group or channel bytes.
            byte bHWInt_CfgChannels = 0;
            //8 Channels per Group - for 500IO Product
            byte bRising = 0;
            byte bFalling = 0;
            // The list is created once per block and filled across all its pages. Each screen of
            // the block therefore gets the same list, including channels read for earlier pages.
            ArrayList ListChannelInfo = new ArrayList();

            //Support for 2 Groups (Max 8 Chnls per grp) in single block
            //Save Log File
            StreamWriter objLogFile;

            int groupCountPerBlock = 0;
            // At end of stream ReadByte returns -1, which the byte cast turns into 255.
            groupCountPerBlock = (byte)f_Obj.ReadByte();

            // A priority byte is read only for the first two groups. The values go into the shared
            // globals g_Priority_GrpA and g_Priority_GrpB, which each hardware interrupt block
            // overwrites.
            for (int groupCnt = 0; groupCnt < groupCountPerBlock; groupCnt++)
            {
                if (groupCnt == 0)
                {
                    CommonConstants.g_Priority_GrpA = (byte)f_Obj.ReadByte();
                }
                else if (groupCnt == 1)
                {
                    CommonConstants.g_Priority_GrpB = (byte)f_Obj.ReadByte();
                }
            }

            //Already Read Group count - read no.of page count in the block
            f_Obj.Read(Data, 0, 2);
            // The page count is read right after the priority bytes, so the group count must match
            // the number of priority bytes in the file.
            nPageCount = CommonConstants.MAKEWORD(Data[0], Data[1]);

            for (int nLoop = 0; nLoop < nPageCount; nLoop++)
            {
                // Stops early when the stream is used up, even if the page count says more pages
                // follow.
                if (f_Obj.Position >= f_Obj.Length)
                    break;

                // Creating a StreamWriter on the same name truncates the file, so it holds only
                // the current page. Line one is the block type code and line two is the rung count
                // minus one.
                objLogFile = new StreamWriter("Upload_Mnemonics.txt");
                objLogFile.WriteLine(ProgramType.ToString());
                f_Obj.Read(Data, 0, 2);
                nHWIntNumber = CommonConstants.MAKEWORD(Data[0], Data[1]);

                //Support for Features
                {
                    //Read HW Interrupt Edge Config Channelwise
                    bHWInt_CfgChannels = (byte)f_Obj.ReadByte();

                    if (bHWInt_CfgChannels == 1)
                    {
                        // nGroup keeps its last value when a later page has no channel table, so
                        // that page's screen gets the previous page's group number.
                        nGroup = (byte)f_Obj.ReadByte();

                        // Each channel takes three bytes: number, rising flag, falling flag.
                        // Example: a count of 2 followed by 3,1,0,5,1,1 gives channel 3 with
                        // rising edge only and channel 5 with both edges.
                        rLen = (byte)f_Obj.ReadByte();
                        for (int i = 0; i < rLen; i++)
                        {
                            CommonConstants.HWChannel_ConfigInfo ChannelInfo;
                            ChannelInfo = new CommonConstants.HWChannel_ConfigInfo();
                            ChannelInfo.btChannelNumber = (byte)f_Obj.ReadByte();

                            bRising = (byte)f_Obj.ReadByte();
                            bFalling = (byte)f_Obj.ReadByte();

                            // Only a byte of exactly 1 counts as set. Values 0, 2 or 255 all give
                            // false.
                            ChannelInfo.bRisingEdge = (bRising == 1 ? true : false);
                            ChannelInfo.bFallingEdge = (bFalling == 1 ? true : false);

                            ListChannelInfo.Add(ChannelInfo);
                        }
                    }
                }

                //Read page that contains no. of rungs,
                f_Obj.Read(Data, 0, 4);

                // The four bytes just before this are read and dropped; these four hold the page's
                // rung count.
                f_Obj.Read(Data, 0, 4);
                nRungCount = CommonConstants.MAKEINT(Data);

                // The log gets the file's count minus one, taken before the floor of 50 below. A
                // file count of 12 logs 11.
                objLogFile.WriteLine((nRungCount - 1).ToString());

                CommonConstants.ScreenInfo ScrInfo;
                ScrInfo = new CommonConstants.ScreenInfo();
                ScrInfo.sHeight = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenHeight);
                ScrInfo.sWidth = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenWidth);

                int iScreenNumber = 0;

                // The screen number is the default screen number plus 50000, while the name uses
                // the default plus one. If GetDefaultScreenNumber returns 3, the screen is
                // numbered 50003 and named "Block 4". The ushort cast wraps when the sum passes
                // 65535.
                ScrInfo.usScrNumber = (ushort)(GetDefaultScreenNumber() + 50000);
                iScreenNumber = GetDefaultScreenNumber() + 1;
                ScrInfo.strScrName = "Block " + iScreenNumber.ToString();

                // Convert.ToByte(true) gives 1.
                ScrInfo.btNewlyCreatedScreen = Convert.ToByte(true);
                ScrInfo.sPassword = 0;
                ScrInfo.strDescription = "";
                // The ladder type code is shifted into the top bits of the byte, and the lookup
                // methods below shift right by six to get it back. Convert.ToByte throws
                // OverflowException if the shifted value passes 255.
                ScrInfo.btScrType = Convert.ToByte((int)CommonConstants.ScreenType.Ladder << 6);
                ScrInfo.btScrProperties = Convert.ToByte(CommonConstants.ScreenProperties.DisplayScreen);

                // Every screen is built with room for at least 50 rungs. A page with 12 rungs gets
                // a 50-rung screen; one with 80 keeps 80. The floored count is also what
                // CreateLadderBlock_FromUploadedData receives.
                if (nRungCount < 50)
                    nRungCount = 50;

                // Uses the overload that also stores the group number and channel list on the
                // screen.
                objLadderScreen = CreateLadderScreenForUploadedData(ScrInfo, (int)CommonConstants.ProgramBlockType.HardwareInterrupt, ScrInfo.strScrName, nRungCount, objHeaderInfo, objListIOAllocation, nGroup, ListChannelInfo);

                //Call Add rungs - For IEC Ladder - to add rungs from Ladder File itself
                if (objLadderScreen != null)
                {
                    // Rungs are read from the stream's current position. The log is then closed,
                    // which flushes what was written, before CreateLadderBlock_FromMnemonics runs.
                    objLadderScreen.CreateLadderBlock_FromUploadedData(f_Obj, objLogFile, ProgramSize, nRungCount);
                    objLogFile.Close();

                    //Convert Mnemonics to Radio Buttons - For IEC Ladder
                    objLadderScreen.CreateLadderBlock_FromMnemonics();
                }
            }

        }

        /// <summary>
        /// Add .Zip file to the Project to show IEC option in the menu if the project doesn't contain IEC file entry
        /// </summary>
        /// <remarks></remarks>
        public void CreateZipFileFromUploadedProject()
        {
            // Copies the zip archive embedded in UpldLadder.bin to the project's IEC zip, then
            // extracts it. The file holds a four-byte ladder length, the ladder section, some
            // skipped sections whose layout depends on the version, then a four-byte zip length
            // and the zip bytes.
            byte[] Data = null;
            int nBytesRead = 0;
            int nReadCount = 0;

            //Get Project Path
            string strProjectPath = CommonConstants.g_ProjectPath;
            // Cuts the project extension off the end of g_ProjectPath and adds \IEC. A project
            // path P plus its extension becomes P\IEC, so the archive is P\IEC.zip and is
            // extracted into folder P\IEC. Remove throws if the path is shorter than the
            // extension.
            strProjectPath = strProjectPath.Remove((strProjectPath.Length - CommonConstants.ProjectExtension.Length), CommonConstants.ProjectExtension.Length);
            strProjectPath += @"\IEC";

            //Upload
            //write Zip File First
            FileStream objReadStream;
            FileStream objWriteStream;

            try
            {
                // Always reads UpldLadder.bin from the working directory, whatever file name was
                // given to CreateLadderBlocks_FromUploadedData. FileMode.Create overwrites any
                // existing zip.
                objReadStream = new FileStream("UpldLadder.bin", FileMode.Open);
                objWriteStream = new FileStream(strProjectPath + ".zip", FileMode.Create);
                Data = new byte[4];

                //Ladder File size
                objReadStream.Read(Data, 0, Data.Length);
                // The seek to this length plus four, from the start, skips both the length prefix
                // and the ladder section. A length of 1000 leaves the stream at 1004.
                nBytesRead = CommonConstants.MAKEINT(Data);

                //seek to HMI File
                objReadStream.Seek(nBytesRead + Data.Length, SeekOrigin.Begin);
                //---------

                //Not Supported for Features Upload
                if (CommonConstants.ProjectReadVersion < 62)
                {
                    //IEC File Converted File
                    Data = new byte[4];
                    // Below ProjectReadVersion 62 there are four sections, each with a four-byte
                    // length prefix. Each one is skipped with a relative seek past its body.
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEINT(Data);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);

                    //IEC File Project File
                    Data = new byte[4];
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEINT(Data);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);

                    Data = new byte[4];
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEINT(Data);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);

                    //IEC File Project Settings
                    Data = new byte[4];
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEINT(Data);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);
                }
                else
                {
                    // From version 62 on there are only two sections to skip, each with a two-byte
                    // length prefix.
                    Data = new byte[2];
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEWORD(Data[0], Data[1]);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);

                    Data = new byte[2];
                    objReadStream.Read(Data, 0, Data.Length);
                    nBytesRead = CommonConstants.MAKEWORD(Data[0], Data[1]);

                    objReadStream.Seek(nBytesRead, SeekOrigin.Current);
                }

                Data = new byte[4];
                objReadStream.Read(Data, 0, Data.Length);
                // This four-byte value is the zip archive's length in bytes.
                nBytesRead = CommonConstants.MAKEINT(Data);

                // The copy length is limited to what is left in the stream. A header of 5000 with
                // 3000 bytes left copies 3000; a negative length copies nothing.
                long nBytesRemaining = objReadStream.Length - objReadStream.Position;
                if (nBytesRead > nBytesRemaining)
                    nBytesRead = (int)nBytesRemaining;

                while (nBytesRead > 0)
                {
                    // Bytes are copied one at a time. Because of the limit above, ReadByte does
                    // not reach end of stream inside this loop.
                    objWriteStream.WriteByte((byte)objReadStream.ReadByte());
                    nBytesRead--;
                }
                //---------

                objWriteStream.Close();
                // Both streams are closed before UnZipFiles opens the archive.
                objReadStream.Close();

                //Unzip the created file
                ZipUtil.UnZipFiles(strProjectPath + ".zip", strProjectPath, "REPL", false);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, including a missing UpldLadder.bin or a
                // failed extraction, so callers get no signal that the IEC files were not made.
                ExceptionLogger.Operationslog(ex);
            }
        }

        /// <summary>
        /// Change entries of .Zip file - eg. IEC - M1, WP0 etc
        /// </summary>
        /// <param name="zipFilePath">Zip File Path</param>
        /// <remarks></remarks>
        public void ChangeEntryNameofZipFile(string zipFilePath)
        {
        }

        /// <summary>
        /// Create Ladder Screen - Used for upload
        /// </summary>
        /// <remarks></remarks>
        public LadderScreen CreateLadderScreenForUploadedData(CommonConstants.ScreenInfo pScreenInfo, int BlockType, string strBlockName, int intRungs, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            // Builds a screen header from pScreenInfo and creates the LadderScreen with the given
            // block type, name and rung count. It then sets display and product properties,
            // appends the screen to _scrManagerScreens and finally sets up IO allocation.
            Screen.Prizm3ScreenHeader info;
            info = new Screen.Prizm3ScreenHeader();
            info._Reserved = new byte[21];
            Shape.EV3Shape v2;
            v2 = new Shape.EV3Shape();

            //screen properties

            info.usScreenNumber = pScreenInfo.usScrNumber;
            info._ScreenBgColorIndex = pScreenInfo.btBGColor;
            info._Password = pScreenInfo.sPassword;
            info._BasePopupType = pScreenInfo.btScrType;
            info._TopLeftX = pScreenInfo.sTopLeftX;
            info._TopLeftY = pScreenInfo.sTopLeftY;
            // The bottom-right corner is size plus top-left: width 320 at X 10 gives 330.
            // Convert.ToInt16 throws OverflowException above 32767.
            info._BottomRightX = Convert.ToInt16((pScreenInfo.sWidth + pScreenInfo.sTopLeftX));
            info._BottomRightY = Convert.ToInt16((pScreenInfo.sHeight + pScreenInfo.sTopLeftY));

            LadderScreen objLadderScreen = new LadderScreen(info, v2, BlockType, strBlockName, intRungs);


            //default value for LadderScreen...01/10/09
            objLadderScreen.ScreenType = pScreenInfo.btScrType.ToString();
            objLadderScreen.Prizm3ScreenStructure = info;


            //To support QT project which is having gradient and deep bg color.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Gradient and true-color background are copied only for products that
                // IsProductSupportQTProduct accepts; other products keep the values LadderScreen
                // starts with.
                objLadderScreen.Gradient = pScreenInfo.btGradient;
                objLadderScreen.GradientTrueColor = pScreenInfo.uiGradientTrueColor;
                objLadderScreen.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;
            }

            //To avoid popup and overwrite operation
            objLadderScreen.ProductID = (ProductID)ProductID;
            //For Upload with Max columns
            objLadderScreen.objRungManager.TotalColumns = 255;

            objLadderScreen.ScreenName = pScreenInfo.strScrName;
            objLadderScreen.ScreenDescription = pScreenInfo.strDescription;
            objLadderScreen.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;
            objLadderScreen.setTempData(30);

            // Appending here makes the new screen visible to every method below that scans
            // _scrManagerScreens, and to GetScreenIndex lookups.
            _scrManagerScreens.Add(objLadderScreen);

            //Input Output Allocation
            objLadderScreen.InitIOAllocationListInfo(objHeaderInfo, objListIOAllocation);

            return objLadderScreen;
        }

        /// <summary>
        /// Create Ladder Screen with HW Interrupt channel info - Used for upload
        /// </summary>
        /// <remarks></remarks>
        public LadderScreen CreateLadderScreenForUploadedData(CommonConstants.ScreenInfo pScreenInfo, int BlockType, string strBlockName, int intRungs, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation, int GrpNo, ArrayList objChannelInfoList)
        {
            // Same steps as the overload above, but it also records a group number and channel
            // list for hardware interrupt screens.
            Screen.Prizm3ScreenHeader info;
            info = new Screen.Prizm3ScreenHeader();
            info._Reserved = new byte[21];
            Shape.EV3Shape v2;
            v2 = new Shape.EV3Shape();

            //screen properties

            info.usScreenNumber = pScreenInfo.usScrNumber;
            info._ScreenBgColorIndex = pScreenInfo.btBGColor;
            info._Password = pScreenInfo.sPassword;
            info._BasePopupType = pScreenInfo.btScrType;
            info._TopLeftX = pScreenInfo.sTopLeftX;
            info._TopLeftY = pScreenInfo.sTopLeftY;
            info._BottomRightX = Convert.ToInt16((pScreenInfo.sWidth + pScreenInfo.sTopLeftX));
            info._BottomRightY = Convert.ToInt16((pScreenInfo.sHeight + pScreenInfo.sTopLeftY));

            LadderScreen objLadderScreen = new LadderScreen(info, v2, BlockType, strBlockName, intRungs);


            //default value for LadderScreen...01/10/09
            objLadderScreen.ScreenType = pScreenInfo.btScrType.ToString();
            objLadderScreen.Prizm3ScreenStructure = info;


            //To support QT project which is having gradient and deep bg color.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                objLadderScreen.Gradient = pScreenInfo.btGradient;
                objLadderScreen.GradientTrueColor = pScreenInfo.uiGradientTrueColor;
                objLadderScreen.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;
            }

            //To avoid popup and overwrite operation
            objLadderScreen.ProductID = (ProductID)ProductID;
            //For Upload with Max columns
            objLadderScreen.objRungManager.TotalColumns = 255;

            objLadderScreen.ScreenName = pScreenInfo.strScrName;
            objLadderScreen.ScreenDescription = pScreenInfo.strDescription;
            objLadderScreen.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;
            objLadderScreen.setTempData(30);

            _scrManagerScreens.Add(objLadderScreen);

            //Input Output Allocation
            objLadderScreen.InitIOAllocationListInfo(objHeaderInfo, objListIOAllocation);

            //For HW Interrupts
            objLadderScreen.m_GrpNumber = GrpNo;
            // Both are set after InitIOAllocationListInfo, so that call runs before the screen has
            // any group or channel data.
            objLadderScreen.m_ListChannelInfo = objChannelInfoList;

            return objLadderScreen;
        }

        /// <summary>
        /// Create Ladder File - Used for Upload
        /// </summary>
        /// <param name="f_Obj"></param>
        /// <param name="ProgramSize"></param>
        /// <param name="ProgramType"></param>
        /// <remarks></remarks>
        public void CreateLadderFile_Upload(FileStream f_Obj, int ProgramSize, int ProgramType, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            // Reads a main, fixed scan or high speed timer block in this order: six bytes skipped,
            // a two-byte page count, range checks, then per page a two-byte scan time, a four-byte
            // rung count and the rungs.
            byte[] Data = new byte[4];
            int byteread = 0;
            short nScanTime = 0;

            short nPageCount = 0;

            int ScreenCount = 0;
            int nRungCount = 0;
            LadderScreen objLadderScreen;

            // Both reads go into Data and are discarded; together they move the stream six bytes.
            f_Obj.Read(Data, 0, 2);
            f_Obj.Read(Data, 0, 4);
            //Skip Ladder Program Size

            f_Obj.Read(Data, 0, 2);
            nPageCount = CommonConstants.MAKEWORD(Data[0], Data[1]);

            // A page count of zero or less shows an error and returns without reading any pages.
            // This includes any word the short holds as negative.
            if (nPageCount <= 0 || nPageCount >= ushort.MaxValue)
            {
                MesgBox objMesgBox = new MesgBox();
                string sMsg = objMesgBox.MesgBoxResourceManager.GetString("strInvalidBlockCount_Upload");
                MessageBox.Show(sMsg, objMesgBox.MesgBoxResourceManager.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The file block code must lie between 0 and the Subroutine code; anything else shows
            // an error and returns.
            if (ProgramType < 0 || ProgramType > (int)CommonConstants.ProgramBlockType.Subroutine)
            {
                MesgBox objMesgBox = new MesgBox();
                string sMsg = objMesgBox.MesgBoxResourceManager.GetString("strInvalidProgramType_Upload");
                MessageBox.Show(sMsg, objMesgBox.MesgBoxResourceManager.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Convert type as probably different from what is in the file system
            int progType = GetLadderProgramType(ProgramType);

            // progType is mapped once by GetLadderProgramType and given to every page's screen,
            // while the log records the raw file code.
            for (int nLoop = 0; nLoop < nPageCount; nLoop++)
            {
                if (f_Obj.Position >= f_Obj.Length)
                    break;

                //Save Log File

                StreamWriter objLogFile;
                // Recreated for each page, so the file ends up holding only the last page's lines.
                objLogFile = new StreamWriter("Upload_Mnemonics.txt");

                objLogFile.WriteLine(ProgramType.ToString());

                //Scan Time
                f_Obj.Read(Data, 0, 2);
                // The scan time is read only to move the stream past its two bytes.
                nScanTime = CommonConstants.MAKEWORD(Data[0], Data[1]);

                //Read page that contains no. of rungs,
                f_Obj.Read(Data, 0, 4);
                nRungCount = CommonConstants.MAKEINT(Data);

                objLogFile.WriteLine((nRungCount - 1).ToString());

                CommonConstants.ScreenInfo ScrInfo;
                ScrInfo = new CommonConstants.ScreenInfo();
                ScrInfo.sHeight = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenHeight);
                ScrInfo.sWidth = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenWidth);

                int iScreenNumber = 0;

                ScrInfo.usScrNumber = (ushort)(GetDefaultScreenNumber() + 50000);
                iScreenNumber = GetDefaultScreenNumber() + 1;
                ScrInfo.strScrName = "Block " + iScreenNumber.ToString();

                ScrInfo.btNewlyCreatedScreen = Convert.ToByte(true);
                ScrInfo.sPassword = 0;
                ScrInfo.strDescription = "";
                ScrInfo.btScrType = Convert.ToByte((int)CommonConstants.ScreenType.Ladder << 6);
                ScrInfo.btScrProperties = Convert.ToByte(CommonConstants.ScreenProperties.DisplayScreen);

                // Same 50-rung floor as the other readers: 12 becomes 50, 80 stays 80.
                if (nRungCount < 50)
                    nRungCount = 50;

                objLadderScreen = CreateLadderScreenForUploadedData(ScrInfo, progType, ScrInfo.strScrName, nRungCount, objHeaderInfo, objListIOAllocation);

                //Call Add rungs - For IEC Ladder - to add rungs from Ladder File itself
                if (objLadderScreen != null)
                {
                    // The log is closed, and so flushed, before the mnemonics are turned into
                    // ladder elements.
                    objLadderScreen.CreateLadderBlock_FromUploadedData(f_Obj, objLogFile, ProgramSize, nRungCount);
                    objLogFile.Close();

                    //Convert Mnemonics to Radio Buttons - For IEC Ladder
                    objLadderScreen.CreateLadderBlock_FromMnemonics();
                }
            }
        }

        /// <summary>
        /// Checks PageEmpty by Screennumber And Rectangle
        /// </summary>
        /// <param name="ScreenNumber"></param>
        /// <param name="objRect"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsPageEmpty(int ScreenNumber, Rectangle objRect)
        {
            // GetScreenIndex gives -1 for an unknown number. False therefore means the screen was
            // not found, is not a ladder screen, or the ladder screen reports the area as not
            // empty.
            int index = GetScreenIndex(ScreenNumber);

            if (index != -1)
            {
                // ScreenType is stored as a decimal string. Convert.ToByte parses it and throws
                // for text that is not a number from 0 to 255.
                byte cScrType = Convert.ToByte(_scrManagerScreens[index].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    return ((LadderScreen)_scrManagerScreens[index]).IsPageEmpty(objRect);
                }
            }
            return false;
        }

        /// <summary>
        /// Add InterruptLadderProgram - Uploaded Version
        /// </summary>
        /// <param name="f_Obj"></param>
        /// <param name="ProgramSize"></param>
        /// <param name="ProgramType"></param>
        /// <param name="SubType"></param>
        /// <remarks></remarks>
        public void CreateLadderFile_Upload_Interrupt(FileStream f_Obj, int ProgramSize, int ProgramType, int SubType, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            // Reads one fast logic sub-program. A four-byte analogCount of zero means it is
            // absent; the method then returns after reading only those four bytes, so the next
            // call or block starts right after them.
            byte[] Data = new byte[4];
            int byteread = 0;
            short nScanTime = 0;

            short nPageCount = 0;
            int ScreenCount = 0;
            int nRungCount = 0;
            LadderScreen objLadderScreen;

            uint analogCount = 0;

            //Skip Loop - For New Native Ladder Programs
            f_Obj.Read(Data, 0, 4);
            analogCount = CommonConstants.MAKEUINT(Data);

            if (analogCount == 0)
                return;

            int progType = GetLadderProgramType(ProgramType);

            // Whatever GetLadderProgramType returned, sub type 1 gets the fixed code 4 and sub
            // type 2 gets 5. Any other sub type keeps the mapped value.
            if (SubType == 1)
                progType = 4; //Fast Logic 1
            else if (SubType == 2)
                progType = 5; //Fast Logic 2

            f_Obj.Read(Data, 0, 2);
            // Unlike CreateLadderFile_Upload, this page count is not range-checked. A zero or
            // negative value just creates no screens.
            nPageCount = CommonConstants.MAKEWORD(Data[0], Data[1]);

            for (int nLoop = 0; nLoop < nPageCount; nLoop++)
            {
                if (f_Obj.Position >= f_Obj.Length)
                    break;

                //Save Log File

                StreamWriter objLogFile;
                objLogFile = new StreamWriter("Upload_Mnemonics.txt");

                objLogFile.WriteLine(ProgramType.ToString());

                //Scan Time
                f_Obj.Read(Data, 0, 2);
                // Read only to move the stream past the two-byte scan time.
                nScanTime = CommonConstants.MAKEWORD(Data[0], Data[1]);

                //Read page that contains no. of rungs,
                f_Obj.Read(Data, 0, 4);
                nRungCount = CommonConstants.MAKEINT(Data);

                objLogFile.WriteLine((nRungCount - 1).ToString());

                CommonConstants.ScreenInfo ScrInfo;
                ScrInfo = new CommonConstants.ScreenInfo();
                ScrInfo.sHeight = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenHeight);
                ScrInfo.sWidth = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenWidth);

                int iScreenNumber = 0;

                ScrInfo.usScrNumber = (ushort)(GetDefaultScreenNumber() + 50000);
                iScreenNumber = GetDefaultScreenNumber() + 1;
                ScrInfo.strScrName = "Block " + iScreenNumber.ToString();

                ScrInfo.btNewlyCreatedScreen = Convert.ToByte(true);
                ScrInfo.sPassword = 0;
                ScrInfo.strDescription = "";
                ScrInfo.btScrType = Convert.ToByte((int)CommonConstants.ScreenType.Ladder << 6);
                ScrInfo.btScrProperties = Convert.ToByte(CommonConstants.ScreenProperties.DisplayScreen);

                // Same 50-rung floor; the log already holds the unfloored count minus one.
                if (nRungCount < 50)
                    nRungCount = 50;

                objLadderScreen = CreateLadderScreenForUploadedData(ScrInfo, progType, ScrInfo.strScrName, nRungCount, objHeaderInfo, objListIOAllocation);

                //Call Add rungs - For IEC Ladder - to add rungs from Ladder File itself
                if (objLadderScreen != null)
                {
                    objLadderScreen.CreateLadderBlock_FromUploadedData(f_Obj, objLogFile, ProgramSize, nRungCount);
                    objLogFile.Close();

                    //Convert Mnemonics to Radio Buttons - For IEC Ladder
                    objLadderScreen.CreateLadderBlock_FromMnemonics();
                }
            }
        }

        /// <summary>
        /// Add Subroutine Programs - Upload
        /// </summary>
        /// <param name="f_Obj"></param>
        /// <param name="ProgramSize"></param>
        /// <param name="ProgramType"></param>
        /// <remarks></remarks>
        public void CreateLadderFile_Upload_Subroutine(FileStream f_Obj, int ProgramSize, int ProgramType, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListIOAllocation)
        {
            byte[] Data = new byte[4];
            int byteread = 0;
            short nScanTime = 0;

            short nPageCount = 0;
            int ScreenCount = 0;
            int nRungCount = 0;
            LadderScreen objLadderScreen;

            // The page count comes straight after the size, with no range check. Zero or a
            // negative short makes the loop below create nothing.
            f_Obj.Read(Data, 0, 2);
            nPageCount = CommonConstants.MAKEWORD(Data[0], Data[1]);

            int progType = GetLadderProgramType(ProgramType);

            for (int nLoop = 0; nLoop < nPageCount; nLoop++)
            {
                if (f_Obj.Position >= f_Obj.Length)
                    break;

                //Save Log File
                StreamWriter objLogFile;
                objLogFile = new StreamWriter("Upload_Mnemonics.txt");

                objLogFile.WriteLine(ProgramType.ToString());

                //Skip Scan Time & Skip Program Size
                f_Obj.Read(Data, 0, 4);

                //Scan Time
                f_Obj.Read(Data, 0, 2);
                // With the four bytes skipped just above, each subroutine page header is ten bytes
                // before its rungs: four skipped, two of scan time, four of rung count.
                nScanTime = CommonConstants.MAKEWORD(Data[0], Data[1]);

                //Read page that contains no. of rungs,
                f_Obj.Read(Data, 0, 4);
                nRungCount = CommonConstants.MAKEINT(Data);

                objLogFile.WriteLine((nRungCount - 1).ToString());

                CommonConstants.ScreenInfo ScrInfo;
                ScrInfo = new CommonConstants.ScreenInfo();
                ScrInfo.sHeight = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenHeight);
                ScrInfo.sWidth = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenWidth);

                int iScreenNumber = 0;

                ScrInfo.usScrNumber = (ushort)(GetDefaultScreenNumber() + 50000);
                iScreenNumber = GetDefaultScreenNumber() + 1;
                ScrInfo.strScrName = "Block " + iScreenNumber.ToString();

                ScrInfo.btNewlyCreatedScreen = Convert.ToByte(true);
                ScrInfo.sPassword = 0;
                ScrInfo.strDescription = "";
                ScrInfo.btScrType = Convert.ToByte((int)CommonConstants.ScreenType.Ladder << 6);
                ScrInfo.btScrProperties = Convert.ToByte(CommonConstants.ScreenProperties.DisplayScreen);

                if (nRungCount < 50)
                    nRungCount = 50;

                // The screen type is LadderScreen.enumProgramType.Subroutine, which
                // GetSubroutineBlockNamesList later uses to find subroutine screens.
                objLadderScreen = CreateLadderScreenForUploadedData(ScrInfo, (int)LadderScreen.enumProgramType.Subroutine, ScrInfo.strScrName, nRungCount, objHeaderInfo, objListIOAllocation);

                //Call Add rungs - For IEC Ladder - to add rungs from Ladder File itself
                if (objLadderScreen != null)
                {
                    objLadderScreen.CreateLadderBlock_FromUploadedData(f_Obj, objLogFile, ProgramSize, nRungCount);
                    objLogFile.Close();

                    //Convert Mnemonics to Radio Buttons - For IEC Ladder
                    objLadderScreen.CreateLadderBlock_FromMnemonics();
                }
            }
        }

        /// <summary>
        /// Return Ladder program Type for Ladder Window
        /// </summary>
        /// <param name="programType"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int GetLadderProgramType(int programType)
        {
            // Turns a file block code into the ladder window program type. A code that matches
            // none of the five, such as the hardware interrupt code, is returned unchanged.
            if (programType == (int)CommonConstants.ProgramBlockType.MainProg)
                programType = (int)LadderScreen.enumProgramType.MainProgram;
            else if (programType == (int)CommonConstants.ProgramBlockType.FixedScanInt)
                programType = (int)LadderScreen.enumProgramType.InterruptProgram;
            else if (programType == (int)CommonConstants.ProgramBlockType.HighSpeedTimerInt)
                programType = (int)LadderScreen.enumProgramType.HSTimer;
            else if (programType == (int)CommonConstants.ProgramBlockType.FastLogicInterrupt)
                programType = (int)LadderScreen.enumProgramType.FastLogicInterrupt;
            else if (programType == (int)CommonConstants.ProgramBlockType.Subroutine)
                programType = (int)LadderScreen.enumProgramType.Subroutine;

            return programType;
        }

        /// <summary>
        /// Check whether tag used in all the Ladder instructions
        /// </summary>
        /// <param name="strTagAddress"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsTagUsedInLadderInstructions(string strTagAddress)
        {

            // The first ladder screen that reports the address ends the search with true.
            // Non-ladder screens are never asked.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    if (((LadderScreen)_scrManagerScreens[i]).IsTagUsedInLadderInstructions(strTagAddress))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// To check whether tag is used in the IEC Ladder instructions
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool IsTagUsedInLadderInstructions_IECLadder(string strName)
        {
            // Same scan as above but matches IEC ladder names through the screen's own IEC check;
            // the first match returns true.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    if (((LadderScreen)_scrManagerScreens[i]).IsTagUsedInLadderInstructions_IECLadder(strName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// To get Blockname for used tag to display in IEC Operands warning matching
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public void GetLadderBlockName_ForUsedTag(string strAddress, ref string strBlockName)
        {

            // strBlockName gets the BlockName of the first ladder screen in list order that uses
            // the address. If no screen matches, the caller's value is left as it was.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    if (((LadderScreen)_scrManagerScreens[i]).IsTagUsedInLadderInstructions(strAddress))
                    {
                        strBlockName = ((LadderScreen)_scrManagerScreens[i]).BlockName;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// To update new Tag Values to Ladder instructions, while modifying tag name/address
        /// </summary>
        /// <param name="strOldAddress"></param>
        /// <param name="strNewAddress"></param>
        /// <param name="strNewName"></param>
        /// <remarks></remarks>
        public void UpdateTagInfo_LadderInstructions(string strOldAddress, string strNewAddress, string strNewName)
        {
            // Only screens that report the old address are updated, and each one gets the same old
            // address, new address and new name.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    //As instance of ladder screen and hsc screen is created in other function we should not make if cScreentype equal(byte)CommonConstants.ScreenType.HighSpeedTimerInterrupt.
                    if (((LadderScreen)_scrManagerScreens[i]).IsTagUsedInLadderInstructions(strOldAddress))
                    {
                        ((LadderScreen)_scrManagerScreens[i]).UpdateTagInfo_LadderInstructions(strOldAddress, strNewAddress, strNewName);
                    }
                }
            }
        }
        #region "Functions for operand matching"
        /// <summary>
        /// method used for creating the list of Element name and address, shows the details in the operands list box while clicks on the operands button
        /// </summary>
        /// <param name="objList"></param>
        /// <remarks></remarks>
        public void GetOperandAddressList(ref System.Collections.ArrayList objList)
        {
            // Each ladder screen appends to the same objList in list order; the list is not
            // cleared first.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    ((LadderScreen)_scrManagerScreens[i]).GetOperandAddressList(ref objList);
                }
            }
        }

        /// <summary>
        /// For operand only for one ladder window at the time monitor
        /// </summary>
        /// <param name="objList"></param>
        /// <param name="pScreenNumber"></param>
        /// <remarks></remarks>
        public void GetOperandAddressList(ref System.Collections.ArrayList objList, int pScreenNumber)
        {
            int pScrPos = -1;

            // An unknown screen number does nothing. A known number must belong to a LadderScreen,
            // or the cast throws InvalidCastException.
            pScrPos = GetScreenIndex(pScreenNumber);

            if (pScrPos != -1)
            {
                ((LadderScreen)_scrManagerScreens[pScrPos]).GetOperandAddressList(ref objList);
            }
        }

        /// <summary>
        /// method used for creating the list of Element name, shows the details in the operands list box while clicks on the operands button
        /// </summary>
        /// <param name="objList"></param>
        /// <remarks></remarks>
        public void GetOperandNameList(ref System.Collections.ArrayList objList)
        {
            // Same walk as GetOperandAddressList, collecting element names into the caller's list.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    ((LadderScreen)_scrManagerScreens[i]).GetOperandNameList(ref objList);
                }
            }
        }

        /// <summary>
        /// Set Tag ID for the Ladder Element in the Screens
        /// </summary>
        /// <param name="strAddress"></param>
        /// <param name="TagID"></param>
        /// <remarks></remarks>
        public void SetTagIDForOperandAddress(string strAddress, int TagID, int NoOfBytes)
        {
            // Every ladder screen gets the same address, tag id and byte count; each screen
            // decides which of its elements match.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    ((LadderScreen)_scrManagerScreens[i]).SetTagIDForOperandAddress(strAddress, TagID, NoOfBytes);
                }
            }
        }

        /// <summary>
        /// Set Tag ID for the Ladder Element in the Screens for undefined tags is added to obtain values for operands
        /// </summary>
        /// <param name="strAddress"></param>
        /// <param name="TagID"></param>
        /// <remarks></remarks>
        public void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            // Passed on to every ladder screen in the same way, keyed by both address and name.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    ((LadderScreen)_scrManagerScreens[i]).SetTagIDFromName_ForUndefinedTag(strAddress, strName, TagID);
                }
            }
        }

        //Cut, Copy and Paste Operation - Multiple Rungs and Objects Selection

        /// <summary>
        /// Getting object or collection of objs those present in the selected rect area
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <param name="objRectArea"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public ArrayList GetObjectList_InRectangle(int pScreenNumber, Rectangle objRectArea)
        {
            int pScrPos = -1;

            // An unknown screen number returns a new empty ArrayList rather than null, so callers
            // can always loop over the result.
            pScrPos = GetScreenIndex(pScreenNumber);

            if (pScrPos != -1)
            {
                return ((LadderScreen)_scrManagerScreens[pScrPos]).GetObjectList_InRectangle(objRectArea);
            }
            else
            {
                return new ArrayList();
            }
        }

        /// <summary>
        /// Getting the selected Rung Line Rectangle
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <param name="which"></param>
        /// <param name="objRect"></param>
        /// <remarks></remarks>
        public void GetRightClickedPt_LineRungRectArea(int pScreenNumber, int which, ref Rectangle objRect)
        {
            int pScrPos = -1;

            // objRect is left as passed when the screen number is unknown.
            pScrPos = GetScreenIndex(pScreenNumber);

            if (pScrPos != -1)
            {
                ((LadderScreen)_scrManagerScreens[pScrPos]).GetRightClickedPt_LineRungRectArea(which, ref objRect);
            }
        }
        #endregion

        #region Functions for Nested Call Instructions

        /// <summary>
        /// Create the subroutine blocks list
        /// </summary>
        /// <param name="prizmMDIBlockNameList"></param>
        /// <remarks></remarks>
        public void GetSubroutineBlockNamesList(ref ArrayList prizmMDIBlockNameList)
        {
            // Adds the ScreenName of each ladder screen whose BlockType is Subroutine, in list
            // order, to the caller's list without clearing it.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    if (((LadderScreen)_scrManagerScreens[i]).BlockType == (int)LadderScreen.enumProgramType.Subroutine)
                    {
                        prizmMDIBlockNameList.Add(_scrManagerScreens[i].ScreenName);
                    }
                }
            }
        }

        /// <summary>
        /// Set the blocknames for the call instructions
        /// </summary>
        /// <remarks></remarks>
        public void SetBlockNames_ForCallInstructions()
        {
            // The list is rebuilt on each call, so call instructions see the current subroutine
            // names. ImportListOfBlockSelected calls this after sorting in imported blocks.
            ArrayList prizmMDIBlockNameList = new ArrayList();
            GetSubroutineBlockNamesList(ref prizmMDIBlockNameList);

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    ((LadderScreen)_scrManagerScreens[i]).SetBlockNames_ForCallInstructions(prizmMDIBlockNameList);
                }
            }
        }

        /// <summary>
        /// Verify if Block name is already defined
        /// </summary>
        /// <param name="strBlockname"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsBlockNameDefined(string strBlockname)
        {
            // With IEC ladder support on, "Main" counts as taken in any letter case, so "MAIN"
            // returns true.
            string strMain = "Main";
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                if (strBlockname.ToLower() == strMain.ToLower())
                    return true;
            }

            // Ladder screens are matched on BlockName and other screens on ScreenName, both
            // ignoring case.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                byte cScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);

                cScrType >>= 6;
                if (cScrType == (byte)CommonConstants.ScreenType.Ladder)
                {
                    if (((LadderScreen)_scrManagerScreens[i]).BlockName.ToLower() == strBlockname.ToLower() ||
                        ((LadderScreen)_scrManagerScreens[i]).BlockName.ToUpper() == strBlockname.ToUpper())
                        return true;
                }
                else
                {
                    if (_scrManagerScreens[i].ScreenName.ToLower() == strBlockname.ToLower() ||
                        _scrManagerScreens[i].ScreenName.ToUpper() == strBlockname.ToUpper())
                        return true;
                }
            }

            return false;
        }

        #endregion

        #region "Find & Replace - OperandInfo"

        /// <summary>
        /// Get matching Operands for one ladderwindow
        /// Used in Ladder find dialog to search the operands
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="str"></param>
        /// <param name="objList"></param>
        /// <remarks></remarks>
        public void GetMatching_OperandInfoList(int ScreenNumber, int Type, string str, ref ArrayList objList)
        {
            int pScrPos = -1;

            // The search runs only on the screen with this number; an unknown number leaves
            // objList unchanged.
            pScrPos = GetScreenIndex(ScreenNumber);

            if (pScrPos != -1)
            {
                ((LadderScreen)_scrManagerScreens[pScrPos]).GetMatching_OperandInfoList(Type, str, ref objList);
            }
        }

        /// <summary>
        /// Replace String in the Operands
        /// </summary>
        /// <param name="ScreenNumber"></param>
        /// <param name="Type"></param>
        /// <param name="str"></param>
        /// <param name="strReplace"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool ReplaceString(int ScreenNumber, int Type, string str, string strReplace, int pos)
        {
            int pScrPos = -1;

            // Returns false when the screen is not found; otherwise returns the ladder screen's
            // own result.
            pScrPos = GetScreenIndex(ScreenNumber);

            if (pScrPos != -1)
            {
                return ((LadderScreen)_scrManagerScreens[pScrPos]).ReplaceString(Type, str, strReplace, pos);
            }

            return false;
        }
        #endregion
        #region "Import Blocks"

        /// <summary>
        /// Get the Details Of Ladder Block List(Name & Type) before importing ladder blocks from another project
        /// </summary>
        /// <param name="ArrBlockList"></param>
        /// <remarks></remarks>
        public void GetDetailsOfBlockListToImport(Int32 Version, FileStream pFileStream, Int32 pTotalBlocks, short pProductID, NodeManager objNodeManager, TagManager objTagManager, ref System.Collections.ArrayList ArrBlockList)
        {
            // Reads each of the pTotalBlocks blocks in order with a fresh LadderScreen and lists
            // the names of blocks whose read succeeds. Nothing is added to the project here.
            for (int k = 0; k < pTotalBlocks; k++)
            {
                LadderScreen objLadderScreen;
                objLadderScreen = new LadderScreen();

                // The product id is set before ReadLadderScreenInfo, so the read runs against this
                // manager's product.
                objLadderScreen.ProductID = (ProductID)_screenManagerProductID;

                if (objLadderScreen.ReadLadderScreenInfo(Version, pFileStream, k, pProductID, objNodeManager, objTagManager) == true)
                {
                    //Add Details
                    ArrBlockList.Add(objLadderScreen.BlockName);
                }
            }
        }

        /// <summary>
        /// Import Ladder Blocks from another project - available from Select Blocks Form
        /// </summary>
        /// <param name="SelectedBlockNames"></param>
        /// <remarks></remarks>
        public void ImportListOfBlockSelected(Int32 Version, FileStream pFileStream, Int32 pTotalBlocks, short pProductID, NodeManager objNodeManager, TagManager objTagManager, ArrayList SelectedBlockNames)
        {
            for (int k = 0; k < pTotalBlocks; k++)
            {
                LadderScreen objLadderScreen;
                objLadderScreen = new LadderScreen();

                objLadderScreen.ProductID = (ProductID)_screenManagerProductID;

                if (objLadderScreen.ReadLadderScreenInfo(Version, pFileStream, k, pProductID, objNodeManager, objTagManager) == true)
                {
                    // An empty selection imports nothing, though every block is still read.
                    if (SelectedBlockNames.Count > 0)
                    {
                        if (AddBlockToProject(objLadderScreen.BlockName, SelectedBlockNames) == true)
                        {
                            //Check if the current block name is already present, if yes add _i
                            //eg: block & Block_1
                            if (IsBlockNamePresent(objLadderScreen.BlockName) == true)
                            {
                                // A clashing name gets a numbered suffix: if "Pump" exists, the
                                // block becomes "Pump ( 1 )". ScreenName and BlockName are both
                                // set to the new name so later lookups agree.
                                objLadderScreen.ScreenName = GetNewBlockName((objLadderScreen.BlockName));
                                objLadderScreen.BlockName = objLadderScreen.ScreenName;
                            }
                            else
                                objLadderScreen.ScreenName = objLadderScreen.BlockName;

                            // The block is renumbered through ChangeScreenNumber and its type
                            // reset to the ladder code shifted by six, so the scans in this class
                            // treat it as ladder.
                            objLadderScreen.ScreenNumber = (ushort)ChangeScreenNumber(objLadderScreen.ScreenNumber);
                            objLadderScreen.ScreenType = ((int)CommonConstants.ScreenType.Ladder << 6).ToString();
                            // The block is appended at the end; the sort that follows reorders the
                            // whole list by CompareScreenNumber.
                            _scrManagerScreens.Add(objLadderScreen);
                        }
                    }
                }
            }

            //Sort the Screen Manager list with interger screennumber for accurate blockname execution order
            _scrManagerScreens.Sort(CompareScreenNumber);

            //Set Blocknames to Call Instructions
            SetBlockNames_ForCallInstructions();
        }

        /// <summary>
        /// Check if block name is present
        /// </summary>
        /// <param name="strBlockName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsBlockNamePresent(string strBlockName)
        {
            // Compares exactly, case included, against the ScreenName of every screen, ladder or
            // not. Here "pump" and "Pump" differ, unlike in IsBlockNameDefined.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (strBlockName == _scrManagerScreens[i].ScreenName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prepare new block name
        /// </summary>
        /// <param name="strBlockName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetNewBlockName(string strBlockName)
        {
            int i = 1;
            string strNewBlockName = "";

            // Tries suffixes 1, 2, 3 and so on until one is free: if "Pump ( 1 )" is taken, the
            // result is "Pump ( 2 )".
            strNewBlockName = strBlockName + " ( " + i.ToString() + " )";

            //Search if the BlockName is present in the list, if yes get new BlockName
            while (IsBlockNamePresent(strNewBlockName))
            {
                i++;
                strNewBlockName = strBlockName + " ( " + i.ToString() + " )";
            }

            return strNewBlockName;
        }

        #endregion
    }
}
