/*
 * Provides shared behaviour for rectangle-bounded screen shapes derived from Shape. It looks up
 * the indirect address tag in an APPLI.SYB symbol file next to the project, computes object sizes,
 * writes pixel data into a download stream, checks and applies drags of grouped ladder
 * instructions, and maintains tag, colour and language data. The two download writers branch on
 * _shapeID and cast this to the matching subclass, so _shapeID must agree with the runtime type.
 * They read pixels from _rectanglePixelArray or PrizmPixelArray, log each bitmap's stream position
 * in CommonConstants.BitMapAddressData, and write at the stream's current position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace ClassList
{
#region Base class Rectangular
    public abstract partial class Rectangular : Shape
    {

        /// <summary>
        /// Together with y1, this is the drag origin. GroupMovingForLadderInstructions subtracts it
        /// from the current mouse position to get the raw displacement, and also snaps it to the
        /// rung cell grid to get the applied shift.
        /// </summary>
        public int x1; // the x-coordinate of mouse down position
        public int y1; // the y-coordinate of mouse down position

        protected bool _rectangleTransparency = false;         // whether there is transparency
        protected byte  _rectanglePatternColor;          // fill pattern color
        /// <summary>
        /// Holds one byte per pixel. GetMonochromeDownloadable reads it after calling
        /// getMonochromPixelData, uses only bit 0 of each entry, and skips the first 64 entries
        /// when packing.
        /// </summary>
        public byte[] _rectanglePixelArray = null;        // the 16scale pixel array of Rectangular object
        protected byte _rectangleIsPercentFill = 0; // how rectangular is to be filled mop
        /// <summary>
        /// Has nine language slots. SetLanguageID fills the slots in use with language IDs and
        /// marks the remaining ones with -1.
        /// </summary>
        protected int[] _rectangleLangID = new int[9]; // To store language ID
        protected bool m_BitmapDraw = false; // For changing bitmaps of Adv picture
        /// <summary>
        /// Backing store for PrizmPixelArray. Get32BitDownloadable treats it as two bytes per
        /// pixel; when it is null, that method writes only four zero bytes for the shape.
        /// </summary>
        private byte[]  m_PrizmPixelArray = null;

        /// <summary>
        /// Stores and returns the array reference itself, so later changes the caller makes to the
        /// array show up here too.
        /// </summary>
        public byte[] PrizmPixelArray
        {
            get { return m_PrizmPixelArray; }
            set { m_PrizmPixelArray = value; }
        }

        
        /// <summary>
        /// Does nothing beyond the field initialisers, so both pixel arrays start out null and
        /// every language slot starts at zero.
        /// </summary>
        public Rectangular() 
        {
            
        }


        public void SetTagName_FromSymbolTable(FileStream pfilestream)
        {
            UInt32 varStringIndex = 0;
            string sline = "";
            string SymbolFileName = "";
            // Packs the tag bytes into one number; BREAKUINT at the end stores the result back
            // into the same array.
            varStringIndex = CommonConstants.MAKEUINT(ShapeIndirectAddressTag);
            int iExtensionLength = CommonConstants.ProjectExtension.Length;   // eg :- UDR 
            // String.Remove throws if g_ProjectPath is shorter than ProjectExtension. The path
            // left after cutting the extension is treated as a folder that holds APPLI.SYB.
            SymbolFileName = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - iExtensionLength, iExtensionLength);      // remove extension and add .syb for opening syb file
            SymbolFileName += "\\APPLI.SYB";
            string sScreenData = "";
            string sdata = "";
            bool bFound = false;

            sdata = varStringIndex.ToString();
            if (File.Exists(SymbolFileName))
            {
                StreamReader sr = new StreamReader(SymbolFileName);
                while ((sline = sr.ReadLine()) != null)
                {
                    sScreenData = sline;
                    // This is a plain substring test on the decimal digits, so the first line that
                    // contains them anywhere is taken.
                    if (sScreenData.Contains(sdata))
                    {
                        bFound = true;
                        break;
                    }
                }

              
                if (bFound)      // Display required tag name to valuetag block
                {
                    string tag = "";
                    // The matched line must be at least ten characters long; otherwise the next
                    // Remove gets a negative count and throws. After both removals the string
                    // holds the line's characters from index 2 through 9.
                    sScreenData = sScreenData.Remove(0, 2);
                    sScreenData = sScreenData.Remove(8, sScreenData.Length - 8);

                    if (sScreenData.Length == 8)
                    {
                        varStringIndex = Convert.ToUInt32(sScreenData, 16);
                    }
                }
                sr.Close();
            }


            // Runs whether or not a match was found, so the tag array is always rewritten; on a
            // miss or a missing file it receives its original value.
            CommonConstants.BREAKUINT(ShapeIndirectAddressTag, varStringIndex);
        }

        /// <summary>
        /// Returns the text after the first '=' on the first symbol-file line that contains the
        /// current address. The address is written as 0x followed by eight lowercase hex digits.
        /// Returns an empty string when the file is missing or no line matches.
        /// </summary>
        public string GetTagName_FromSymbolTable(FileStream pfilestream)        //get the TagName of the PLC Ram Address
        {
            UInt32 varStringIndex = 0;
            string sline = "";
            string SymbolFileName = "";
            varStringIndex = CommonConstants.MAKEUINT(ShapeIndirectAddressTag);
            int iExtensionLength = CommonConstants.ProjectExtension.Length;   // eg :- UDR 
            SymbolFileName = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - iExtensionLength, iExtensionLength);      // remove extension and add .syb for opening syb file
            SymbolFileName += "\\APPLI.SYB";
            string sScreenData = "";
            string sdata = "";
            bool bFound = false;

            int iPlaces = 0;
            // Conversion.Hex gives uppercase digits without leading zeros, at most eight for a
            // UInt32, so iPlaces is never negative. Example: 26 gives 1A, iPlaces is 6, and the
            // search text becomes 0x0000001a.
            string strhex = Conversion.Hex(varStringIndex);
            iPlaces = 8 - strhex.Length;

            string strAddress = "0x";
            for (int i = 0; i < iPlaces; i++)
            {
                strAddress += "0";
            }
            strAddress += strhex;
            // Contains is case-sensitive, so a match depends on the file writing its addresses
            // with lowercase hex digits.
            strhex = strAddress.ToLower();

            if (File.Exists(SymbolFileName))
            {
                StreamReader sr = new StreamReader(SymbolFileName);
                while ((sline = sr.ReadLine()) != null)
                {
                    sScreenData = sline;
                    if (sScreenData.Contains(strhex))
                    {
                        bFound = true;
                        break;
                    }
                }


                if (bFound)      // Display required tag name to valuetag block
                {
                    // If the line has no '=', IndexOf returns -1, the count becomes zero, and the
                    // whole line is returned unchanged.
                    sScreenData = sScreenData.Remove(0, (sScreenData.IndexOf("=") + 1));
                }
                else
                {
                    sScreenData = "";
                }
                sr.Close();
            }
            return sScreenData;
        }

        #region  Methods  of Rectangular

        //set total size of shape
        public override void SetTotalSize()
        {
            // The screen object size counts the structure, the indirect address tag and the
            // animation bytes; the minus four and plus four cancel out. Example: a 40-byte
            // structure, a 4-byte tag and 10 animation bytes give 54.
            int iAnimationBytes = GetShapeAnimationBytes();
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) - 4 + 4 + ShapeIndirectAddressTag.Length + iAnimationBytes); // + 4 bytes Screen Object Size + Animation bytes + Indirect Address tag
            // Always four more than _ScreenObjectSize, e.g. 58 for the numbers above.
            // Convert.ToByte throws OverflowException once either sum goes past 255.
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + 4 + ShapeIndirectAddressTag.Length + iAnimationBytes); // + 4 bytes Shape object size + Shape object data + Animation bytes + Indirect Address tag 
        }

        //Get whether the shape contain the specific tagid
        public override bool  IsShapeContainsTagID(int piTagID)
        {
 	     // True when either the animation settings or the direct/indirect address refer to the
 	     // given tag ID.
 	     if(IsAnimationContainsTagID(piTagID) || IsDirIndAddressContainsTagID(piTagID))
             return true;
            else
             return false;
        }


        /// <summary>
        /// Get Monochrome downloadable object
        /// </summary>
        /// <param name="pf"></param>
        public void GetMonochromeDownloadable(FileStream pf, int pLangIndex) 
        {
            int iLoop = 0;
            byte lastByte = 0;
            byte[] temp = new byte[2];

            temp[0] = 1;


            // Picture, advanced picture and cursor shapes extract their pixels and then let the
            // subclass write the whole record. They pass language index 0 rather than pLangIndex.
            if (this._shapeID == DrawingObjects.BITMAP)
            {
                // Extract Pixel data before downloading
                this.getMonochromPixelData();

                ((Picture)this).GetDownloadable(pf, 0);
                return;
            }
            else if (this._shapeID == DrawingObjects.ADVANCEDPICTURE)
            {
                // Extract Pixel data before downloading
                this.getMonochromPixelData();

                ((AdvancedPicture)this).GetDownloadable(pf, 0);
            }
            else if (this._shapeID == DrawingObjects.CURSOR)
            {
                this.getMonochromPixelData();

                ((AdvancedCursor)this).GetDownloadable(pf, 0);
            }
            else
            {
                // Button, lamp and action shapes first store pLangIndex and render with Simulation
                // set to Off. They keep a copy of that image as the off-text pixels, then set
                // Simulation back to On before continuing.
                if (this._shapeID == DrawingObjects.NEXT || this._shapeID == DrawingObjects.GOTO || this._shapeID == DrawingObjects.GOTOPOPUPSCREEN || this._shapeID == DrawingObjects.PREV || this._shapeID == DrawingObjects.WRITEVALUETOTAG || this._shapeID == DrawingObjects.ADDVALUETOTAG || this._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || this._shapeID == DrawingObjects.ADDTAGS || this._shapeID == DrawingObjects.SUBTRACTTAGS || this._shapeID == DrawingObjects.BITBUTTON || this._shapeID == DrawingObjects.SET || this._shapeID == DrawingObjects.RESET || this._shapeID == DrawingObjects.MOMENTARY || this._shapeID == DrawingObjects.TOGGLE || this._shapeID == DrawingObjects.HOLDON || this._shapeID == DrawingObjects.HOLDOFF || this._shapeID == DrawingObjects.BITLAMP || this._shapeID == DrawingObjects.NEXT_ALARM || this._shapeID == DrawingObjects.PREV_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || this._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || this._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    ((BitWizard)this).IndexSimLang = Convert.ToByte(pLangIndex);
                    ((BitWizard)this).BitWizardPicturByteFlag = true;

                    //ON
                    ((BitWizard)this).Simulation = "Off";
                    ((BitWizard)this).getMonochromPixelData();
                        
                    ((BitWizard)this).Simulation ="On";
                    // Copy off text
                    ((BitWizard)this)._bitWizardOffTextPixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (1 + ShapeBR.X - ShapeTL.X + 1)];
                    // The off-text buffer holds (height) times (width + 1) bytes of the shape
                    // bounds, e.g. 5 times 11 = 55 for corners (0,0) and (9,4). CopyTo throws if
                    // the extracted array is longer than that.
                    _rectanglePixelArray.CopyTo(((BitWizard)this)._bitWizardOffTextPixelArray, 0);
                    // Bitmap-style buttons are written entirely by BitWizard.GetDownloadable.
                    // Other styles fall through to the packing below.
                    if(((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.BITMAP))
                    {
                        ((BitWizard)this).GetDownloadable(pf, 0);
                        return;
                    }
                }

                // For the button shapes this second extraction runs with Simulation On. The packed
                // image is therefore the On render, while the Off render stays in
                // _bitWizardOffTextPixelArray.
                this.getMonochromPixelData(); // Extract Pixel data before downloading

                // The position is logged before the null check, so a shape without pixel data
                // still gets an address entry but no bytes.
                CommonConstants.BitMapAddressData.Add((object)(pf.Position));
                if (_rectanglePixelArray == null)
                {
                    // Shows a message box and stops; nothing is written to the stream for this
                    // shape.
                    MessageBox.Show(CommonConstants.strstring, CommonConstants.strError);
                    return;
                }
                long start = pf.Position;

                // Only these shape kinds get their bitmap packed. Any other kind ends here with
                // its address logged and no pixel bytes written.
                if (this._shapeID == DrawingObjects.BITBUTTON || this._shapeID == DrawingObjects.BITLAMP || this._shapeID == DrawingObjects.GOTO || this._shapeID == DrawingObjects.NEXT || this._shapeID == DrawingObjects.PREV || this._shapeID == DrawingObjects.GOTOPOPUPSCREEN || this._shapeID == DrawingObjects.HIDEPOPUPSCREEN || this._shapeID == DrawingObjects.SET || this._shapeID == DrawingObjects.RESET || this._shapeID == DrawingObjects.MOMENTARY || this._shapeID == DrawingObjects.TOGGLE || this._shapeID == DrawingObjects.HOLDON || this._shapeID == DrawingObjects.HOLDOFF || this._shapeID == DrawingObjects.WRITEVALUETOTAG || this._shapeID == DrawingObjects.ADDVALUETOTAG || this._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || this._shapeID == DrawingObjects.ADDTAGS || this._shapeID == DrawingObjects.SUBTRACTTAGS || this._shapeID == DrawingObjects.PRINT || this._shapeID == DrawingObjects.MULTIPLEBARGRAPH || this._shapeID == DrawingObjects.WORDBUTTON || this._shapeID == DrawingObjects.WORDLAMP || this._shapeID == DrawingObjects.ANALOGMETER || this._shapeID == DrawingObjects.ADVANGMETER || this._shapeID == DrawingObjects.KEYPAD || this._shapeID == DrawingObjects.ASCIIKEYPAD || this._shapeID == DrawingObjects.TEXTWIZARD || this._shapeID == DrawingObjects.TEXTOBJECT || this._shapeID == DrawingObjects.TREND || this._shapeID == DrawingObjects.NEXT_ALARM || this._shapeID == DrawingObjects.PREV_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || this._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || this._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    lastByte = _rectanglePixelArray[0];

                    // Skips the first 64 entries and packs eight pixels per byte, most significant
                    // bit first, using bit 0 of each entry. Example: 1,0,1,1,0,0,0,1 becomes 0xB1.
                    // A final group of fewer than eight pixels keeps its bits at the low end of
                    // the byte.
                    for (int loop = 64; loop < _rectanglePixelArray.Length; )
                    {
                        //writing the byte, 2 bytes write.....
                        iLoop = loop;
                        temp[0] = 0;
                        // The inner loop also advances loop, so each pass of the outer loop
                        // consumes exactly one group of up to eight entries.
                        for (int cnt = loop; cnt < iLoop + 8 && cnt < _rectanglePixelArray.Length; cnt++, loop++)
                        {
                            temp[0] = Convert.ToByte((temp[0] << 1) + (_rectanglePixelArray[cnt] & 1));
                        }
                        pf.Write(temp, 0, 1);
                    }
                }
           }

        }


        /// <summary>
        /// Writes the colour bitmap record: two zero words, a four-byte little-endian length, and
        /// then, for the listed shape kinds, run-length encoded two-byte pixels. Image path
        /// corrections for advanced pictures and cursors and the speedometer's own data follow.
        /// pLangIndex only reaches the AddPict writer and the speedometer check.
        /// </summary>
        public void Get32BitDownloadable(FileStream pf, int pLangIndex)
        {
            
            int iLoop = 0;
            byte lastByte = 0;
            byte lastByte1 = 0;
            byte[] temp = new byte[2];
            temp[0] = 1;

            if (this._shapeID == DrawingObjects.WORDBUTTON || this._shapeID == DrawingObjects.WORDLAMP)
            {
                // Word buttons and lamps whose current state uses style 5, 6 or 7, while colour
                // reversal is off, hand the whole record to their AddPict picture and write
                // nothing here.
                if ((((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 6 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 5 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 7) && (!CommonConstants.ProductDataInfo.IsColorReverse))
                {
                    ((WordWizard)this).AddPict.GetDownloadable(pf, pLangIndex);
                    return;
                }
            }
             temp[0] = 0;
                temp[1] = 0;
                
                // The position is logged before anything is written, so the address points at the
                // four zero bytes that open the record. Unlike the monochrome writer, it is stored
                // as an Int32.
                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pf.Position));
                pf.Write(temp, 0, 2);
                pf.Write(temp, 0, 2);
                
                // Returning here leaves only the four zero bytes; no length, pixel data, path
                // correction or speedometer data follows.
                if (this.PrizmPixelArray == null)
                    return;
                

                // Gives an initial length estimate of four bytes per array entry. Example: 100
                // entries give 400, written low byte first as 0x90 0x01 0x00 0x00.
                int BitPixel = 4;

                temp[0] = Convert.ToByte((this.PrizmPixelArray.Length * BitPixel) & 0x00FF);
                temp[1] = Convert.ToByte(((BitPixel * this.PrizmPixelArray.Length) >> 8) & 0x00FF);

                // Remembered so the length can be overwritten once the
                // run-length bytes are known.
                long positionFirst = pf.Position;
                pf.Write(temp, 0, 2);
                
                // These are the upper two bytes of the same little-endian 32-bit value.
                temp[0] = Convert.ToByte(((BitPixel * this.PrizmPixelArray.Length) >> 16) & 0x00FF);
                temp[1] = Convert.ToByte(((BitPixel * this.PrizmPixelArray.Length) >> 24) & 0x00FF);

                pf.Write(temp, 0, 2);



                // Only these shape kinds get run-length data and a corrected length. For other
                // kinds the four-byte estimate stays and no pixel bytes follow it.
                if (this._shapeID == DrawingObjects.BITBUTTON || this._shapeID == DrawingObjects.BITLAMP || this._shapeID == DrawingObjects.ADVANCEDPICTURE || this._shapeID == DrawingObjects.CURSOR || this._shapeID == DrawingObjects.GOTO || this._shapeID == DrawingObjects.NEXT || this._shapeID == DrawingObjects.PREV || this._shapeID == DrawingObjects.GOTOPOPUPSCREEN || this._shapeID == DrawingObjects.HIDEPOPUPSCREEN || this._shapeID == DrawingObjects.SET || this._shapeID == DrawingObjects.RESET || this._shapeID == DrawingObjects.MOMENTARY || this._shapeID == DrawingObjects.TOGGLE || this._shapeID == DrawingObjects.HOLDON || this._shapeID == DrawingObjects.HOLDOFF || this._shapeID == DrawingObjects.WRITEVALUETOTAG || this._shapeID == DrawingObjects.ADDVALUETOTAG || this._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || this._shapeID == DrawingObjects.ADDTAGS || this._shapeID == DrawingObjects.SUBTRACTTAGS || this._shapeID == DrawingObjects.PRINT || this._shapeID == DrawingObjects.MULTIPLEBARGRAPH || this._shapeID == DrawingObjects.WORDBUTTON || this._shapeID == DrawingObjects.WORDLAMP || this._shapeID == DrawingObjects.ANALOGMETER || this._shapeID == DrawingObjects.ADVANGMETER || this._shapeID == DrawingObjects.KEYPAD || this._shapeID == DrawingObjects.CUSTOMKEYPAD || this._shapeID == DrawingObjects.KEYPADWITHTAG || this._shapeID == DrawingObjects.ASCIIKEYPAD || this._shapeID == DrawingObjects.TEXTWIZARD || this._shapeID == DrawingObjects.TEXTOBJECT || this._shapeID == DrawingObjects.HISTORICALTRENDS || this._shapeID == DrawingObjects.TREND || this._shapeID == DrawingObjects.SPEEDOMETER || this._shapeID == DrawingObjects.XYTREND || this._shapeID == DrawingObjects.NEXT_ALARM || this._shapeID == DrawingObjects.PREV_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || this._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || this._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || this._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK || this._shapeID == DrawingObjects.RESETTAGTODEFAULTVALUES || this._shapeID == DrawingObjects.ALARM)
                {
                    // The array needs at least two bytes. Each pixel is the byte pair at loop and
                    // loop + 1, and iLoop counts how many equal pairs the current run holds.
                    lastByte = this.PrizmPixelArray[0];
                    lastByte1 = this.PrizmPixelArray[1];
                    iLoop = 1;
                    for (int loop = 2; loop < this.PrizmPixelArray.Length; )
                    {
                        // A run continues only while the next pair equals the current one, the
                        // byte index loop is not a multiple of the width BR.X - TL.X + 1, and the
                        // count is still below 255.
                        if (this.PrizmPixelArray[loop] == lastByte)
                            if (this.PrizmPixelArray[loop + 1] == lastByte1 && (loop % (_shapeBR.X - _shapeTL.X + 1)) != 0 && iLoop < 255)
                            {
                                loop += 2;
                                iLoop = iLoop + 1;
                                continue;
                            }

                        // Each record is four bytes: the two pixel bytes, the count's low byte,
                        // then zero. Example: bytes A B A B C D with a wide shape give A B 2 0
                        // here and C D 1 0 after the loop.
                        pf.WriteByte(lastByte);
                        pf.WriteByte(lastByte1);

                        temp[0] = Convert.ToByte(iLoop & 0xFF);
                        temp[1] = 0;

                        pf.Write(temp, 0, 1);
                        pf.Write(temp, 1, 1);

                        // Starts a new run with the pair that ended the previous one and moves
                        // loop past both of its bytes.
                        lastByte = this.PrizmPixelArray[loop++];
                        lastByte1 = this.PrizmPixelArray[loop];
                        iLoop = 1;
                        loop++;
                    }

                    // Writes the run still open when the array ends; the loop always leaves
                    // exactly one such run.
                    pf.WriteByte(lastByte);
                    pf.WriteByte(lastByte1);
                    temp[0] = Convert.ToByte(iLoop & 0xFF);
                    temp[1] = 0;
                    pf.Write(temp, 0, 2);

                    long end1 = pf.Position;
                    // Seeks back to the length field and replaces the estimate with the real count
                    // of record bytes. It then returns to the end, so anything written next lands
                    // after the records.
                    pf.Seek(positionFirst, System.IO.SeekOrigin.Begin);

                    // Overwrites the length with the number of run-record
                    // bytes after the 4-byte length field. E.g. 3 records give 12.
                    temp[0] = Convert.ToByte(((end1 - positionFirst - 4) & 0x00FF));
                    temp[1] = Convert.ToByte((((end1 - positionFirst - 4) >> 8) & 0x00FF));

                    pf.Write(temp, 0, 2);
                    // The high word is written from a separate array, so temp keeps the two low
                    // length bytes that are added to the counter below.
                    pf.Write(new byte[] { Convert.ToByte(((end1 - positionFirst - 4) >> 16) & 0x00FF), Convert.ToByte(((end1 - positionFirst - 4) >> 24) & 0x00FF) }, 0, 2);
                    pf.Seek(end1, System.IO.SeekOrigin.Begin);

                    // Adds temp[0] and temp[1], the two low bytes of the length just written, to
                    // the shared Shape._shapeObjectPictureBytes counter.
                    Shape._shapeObjectPictureBytes += Convert.ToInt32(temp[0]);
                    Shape._shapeObjectPictureBytes += Convert.ToInt32(temp[1]);
                }

                //Edit/View window: While copy/paste an advanced picture object, correct the image path

                if (this._shapeID == DrawingObjects.ADVANCEDPICTURE)
                {
                    {
                        // Moves an image path into the Picture folder under the download stream's
                        // project name. Example: for a stream at D:\Work\Plant.dat and image
                        // E:\Old\pump.bmp, the name becomes D:\Work\Plant\Picture\pump.bmp. Names
                        // without a backslash are left as they are.
                        string filepath = pf.Name;

                        if (((AdvancedPicture)this).ImageName.Contains(@"\"))
                        {
                            string DwlFile = filepath.Substring(filepath.LastIndexOf(@"\") + 1);
                            string img = ((AdvancedPicture)this).ImageName.Substring(((AdvancedPicture)this).ImageName.LastIndexOf(@"\") + 1);

                            FileInfo fileInfo = new FileInfo(filepath);

                            string Dir = fileInfo.Directory.ToString();
                            // A FileInfo built from the bare file name is used here only for its
                            // Name and Extension.
                            fileInfo = new FileInfo(DwlFile);

                            // Cuts the name at the last occurrence of its extension, leaving the
                            // project name, e.g. Plant from Plant.dat.
                            string projFile = DwlFile.Remove(DwlFile.LastIndexOf(fileInfo.Extension)); 

                            // Streams named Dwnl or ___Sim___ plus the project extension are
                            // excluded, so writing those files leaves ImageName unchanged.
                            if ((!fileInfo.Name.Equals("Dwnl" + CommonConstants.ProjectExtension)) && (!fileInfo.Name.Equals("___Sim___" + CommonConstants.ProjectExtension)))
                            {
                                if (((AdvancedPicture)this).ImageName != Dir + "\\" + projFile + "\\Picture\\" + img)
                                {
                                    ((AdvancedPicture)this).ImageName = Dir + "\\" + projFile + "\\Picture\\" + img;
                                }
                            }

                        }
                    }
                }
                else if (this._shapeID == DrawingObjects.CURSOR)
                {
                    {
                        // Applies the same path moving as for advanced pictures to the cursor's
                        // ImageName, with the same Dwnl and ___Sim___ exclusions.
                        string filepath = pf.Name;

                        if (((AdvancedCursor)this).ImageName.Contains(@"\"))
                        {
                            string DwlFile = filepath.Substring(filepath.LastIndexOf(@"\") + 1);
                            string img = ((AdvancedCursor)this).ImageName.Substring(((AdvancedCursor)this).ImageName.LastIndexOf(@"\") + 1);

                            FileInfo fileInfo = new FileInfo(filepath);

                            string Dir = fileInfo.Directory.ToString();
                            fileInfo = new FileInfo(DwlFile);

                            string projFile = DwlFile.Remove(DwlFile.LastIndexOf(fileInfo.Extension));

                            if ((!fileInfo.Name.Equals("Dwnl" + CommonConstants.ProjectExtension)) && (!fileInfo.Name.Equals("___Sim___" + CommonConstants.ProjectExtension)))
                            {
                                if (((AdvancedCursor)this).ImageName != Dir + "\\" + projFile + "\\Picture\\" + img)
                                {
                                    ((AdvancedCursor)this).ImageName = Dir + "\\" + projFile + "\\Picture\\" + img;
                                }
                            }

                        }
                    }
                }
                else if (this._shapeID == DrawingObjects.SPEEDOMETER) // Downloadable() is called for both languages. It should be called only once i.e while saving dwnl file.
                {
                    // The speedometer data is written after the pixel record of the same call, so
                    // it follows that record in the stream.
                    if (pLangIndex == 0)
                    {
                        ((SpeedoMeter)this).GetDownloadable(pf);
                    }
                }
            
        }
        /// <summary>
        /// The base version only stores the colour in ShapeTextColor; because it is virtual,
        /// subclasses may replace it.
        /// </summary>
        public virtual void SetTextColor(Color pColor)
        {
            ShapeTextColor = pColor;
        }


        /// <summary>
        /// Find if the move operation is legal
        /// </summary>
        /// <param name="e"></param>
        public void GroupMovingForLadderInstructions(MouseEventArgs e)
        {

            // Moves every member of this group, which must be a Group of LadderInstruction items,
            // by whole rung cells in two passes. The first pass checks each member and stops at
            // the first one whose probe point leaves the rung area or whose shifted bounds hit an
            // object. The second pass runs only when no member was refused, and shifts each
            // member's bounds.
            int xDisplacement = 0, yDisplacement = 0;
            // Dead zone in pixels: on each axis a drag must exceed this before that axis is
            // checked or moved.
            int errLimitX = 2, errLimitY = 2;
            Point movingPoint = new Point();
            Point focusInputPoint = new Point();
            Point focusOutPutPoint = new Point();
            bool bCommon = false;
            bool aCommon = false;

            int cellWidth = 0, cellhight = 0;
            for (int loop = 0; loop < ((Group)this).ShapesInGroup.Count; loop++)
            {

                xDisplacement = e.X - this.x1;
                yDisplacement = e.Y - this.y1;
                bCommon = false;
                aCommon = false;

                // Each member is cast to LadderInstruction, and later to Rectangular, so any other
                // member type throws InvalidCastException.
                LadderInstruction linst = (LadderInstruction)((Group)this).ShapesInGroup[loop];
                InstructionType lInstType = linst.InstType;

                // Cell sizes come from the shared rung manager and are used as divisors
                // throughout, so both must be non-zero.
                cellWidth = CommonConstants.objRungManager.CellWidth;
                cellhight = CommonConstants.objRungManager.CellHeight;

                // A drag of exactly one cell is trimmed by one pixel toward zero. This changes
                // only the probe point movingPoint; the actual shift comes from the snapped cell
                // formula.
                if (xDisplacement == cellWidth)
                    xDisplacement--;
                if (xDisplacement == -cellWidth)
                    xDisplacement++;

                if (yDisplacement == cellhight)
                    yDisplacement--;
                if (yDisplacement == -cellhight)
                    yDisplacement++;

                if (xDisplacement != 0)
                {

                    // Moving left probes the left edge after the raw displacement. For vertical
                    // lines, that probe is snapped down to a cell boundary.
                    if (xDisplacement < -errLimitX)
                    {
                        movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + xDisplacement;
                        movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;

                        if (lInstType == InstructionType.VLine)
                        {
                            movingPoint.X = (movingPoint.X / cellWidth) * cellWidth;

                        }

                        // The shift is the difference between the cell indexes of the mouse and
                        // the drag origin, times the cell width. Example: with width 40 and x1 50,
                        // e.X 95 gives 80 - 40 = 40, one cell; e.X 75 gives 40 - 40 = 0.
                        focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                        focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                        focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                        focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;


                        // A probe outside the rung area, or a collision of the shifted bounds,
                        // refuses the whole group move and ends the first pass.
                        if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || CommonConstants.objRungManager.IsPointInObject((Shape)linst, lInstType, focusInputPoint, focusOutPutPoint))
                        {
                            bCommon = true;
                            break;
                        }
                    }

                    else if (xDisplacement > errLimitX)
                    {
                        // Moving right probes the right edge after the raw displacement instead of
                        // the left one.
                        movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + xDisplacement;
                        movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;

                        if (lInstType == InstructionType.VLine)
                        {

                        }
                        focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                        focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                        focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                        focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;

                        if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || CommonConstants.objRungManager.IsPointInObject((Shape)linst, lInstType, focusInputPoint, focusOutPutPoint))
                        {
                            bCommon = true;
                            break;
                        }



                    }
                }



                if (yDisplacement != 0)
                {
                    // The vertical checks mirror the horizontal ones. For vertical lines, the
                    // probe uses the snapped shift rather than the raw displacement.
                    if (yDisplacement < -errLimitY)
                    {
                        movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + yDisplacement;
                        movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                        focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                        focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                        focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                        focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X;

                        if (lInstType == InstructionType.VLine)
                        {
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;

                        }
                        if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || CommonConstants.objRungManager.IsPointInObject((Shape)linst, lInstType, focusInputPoint, focusOutPutPoint))
                        {
                            aCommon = true;
                            break;
                        }



                    }
                    else if (yDisplacement > errLimitY)
                    {
                        movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + yDisplacement;
                        movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                        focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                        focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                        focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                        focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X;
                        if (lInstType == InstructionType.VLine)
                        {
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                        }
                        if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || CommonConstants.objRungManager.IsPointInObject((Shape)linst, lInstType, focusInputPoint, focusOutPutPoint))
                        {
                            aCommon = true;
                            break;
                        }



                    }
                }

            }

            // Second pass: reached only when no member was refused. It recomputes the displacement
            // and applies the snapped shift to each member whose condition holds.
            if (!aCommon && !bCommon)
            {
                bool bIsRefresh = false;
                for (int loop = 0; loop < ((Group)this).ShapesInGroup.Count; loop++)
                {
                    xDisplacement = e.X - this.x1;
                    yDisplacement = e.Y - this.y1;
                    bCommon = false;
                    aCommon = false;

                    if (xDisplacement == cellWidth)
                        xDisplacement--;
                    if (xDisplacement == -cellWidth)
                        xDisplacement++;

                    if (yDisplacement == cellhight)
                        yDisplacement--;
                    if (yDisplacement == -cellhight)
                        yDisplacement++;

                    LadderInstruction linst1 = (LadderInstruction)((Group)this).ShapesInGroup[loop];
                    InstructionType lInstType1 = linst1.InstType;
                    if (xDisplacement != 0)
                    {

                        if (xDisplacement < -errLimitX)
                        {
                            movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + xDisplacement;
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                            focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                            focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;



                            // The shift is applied when the probe lies outside the rung area or
                            // the shifted bounds hit nothing; both corners move by the same amount
                            // so the width is kept.
                            if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || !CommonConstants.objRungManager.IsPointInObject((Shape)linst1, lInstType1, focusInputPoint, focusOutPutPoint))
                            {
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X += (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X += (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            }
                        }

                        else if (xDisplacement > errLimitX)
                        {
                            movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + xDisplacement;
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                            focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X + (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y;
                            focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;

                            if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || !CommonConstants.objRungManager.IsPointInObject((Shape)linst1, lInstType1, focusInputPoint, focusOutPutPoint))
                            {
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X += (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X += (e.X / cellWidth) * cellWidth - (x1 / cellWidth) * cellWidth;
                            }

                        }

                    }

                    // Runs after the horizontal move for the same member, so the vertical probe
                    // and focus points already use the new X.
                    if (yDisplacement != 0)
                    {
                        if (yDisplacement < -errLimitY)
                        {
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + yDisplacement;
                            movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                            focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                            focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X;

                            if (lInstType1 == InstructionType.VLine)
                            {
                                movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            }
                            if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || !CommonConstants.objRungManager.IsPointInObject((Shape)linst1, lInstType1, focusInputPoint, focusOutPutPoint))
                            {
                                // The focused rung is cleared only when the bottom edge actually
                                // changed; a snapped shift of zero leaves the focus unchanged.
                                int prevPoint = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y += (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y += (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                                if (prevPoint != ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y)
                                    CommonConstants.objRungManager.FocusRungNo = -1;
                            }


                        }
                        else if (yDisplacement > errLimitY)
                        {
                            movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + yDisplacement;
                            movingPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                            focusInputPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            focusOutPutPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            focusInputPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.X;
                            focusOutPutPoint.X = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.X;
                            if (lInstType1 == InstructionType.VLine)
                            {
                                movingPoint.Y = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y + (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                            }
                            if ((!CommonConstants.objRungManager.IsPtInRungArea(movingPoint)) || !CommonConstants.objRungManager.IsPointInObject((Shape)linst1, lInstType1, focusInputPoint, focusOutPutPoint))
                            {
                                // Same as the upward case: the focused rung is reset to -1 only
                                // when the snapped shift moved the member.
                                int prevPoint = ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y += (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                                ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeTL.Y += (e.Y / cellhight) * cellhight - (y1 / cellhight) * cellhight;
                                if (prevPoint != ((Rectangular)(((Group)this).ShapesInGroup[loop]))._shapeBR.Y)
                                    CommonConstants.objRungManager.FocusRungNo = -1;
                            }



                        }
                    }

                }



            }

        }

        //find if object size is too small
        public void CheckForMinObjectSize()
        {
            // Enforces a minimum of six pixels between the corners on each axis by moving the
            // bottom-right corner only. Example: TL.X 10 and BR.X 13 give BR.X 16; a BR.X left of
            // TL.X is also pulled to TL.X + 6.
            int xLength = 0;
            int yLength = 0;

            int xLimit = 6;
            int yLimit = 6;

            xLength = _shapeBR.X - _shapeTL.X;
            yLength = _shapeBR.Y - _shapeTL.Y;

            if (xLength < xLimit)
            {
                _shapeBR.X = _shapeTL.X + xLimit;
            }
            if (yLength < yLimit)
            {
                _shapeBR.Y = _shapeTL.Y + yLimit;
            }
        }

        /// <summary>
        /// Replace tag id in the shape
        /// </summary>
        /// <param name="OldTagID">TagID to be replaced</param>
        /// <param name="newTagID">New Tag ID</param>
        public override void ReplaceTagID(int OldTagID, int newTagID)
        {
            // Replaces the tag in the animation settings first, then in the direct/indirect
            // address.
            ReplaceAnimationTagID(OldTagID, newTagID);
            ReplaceDirectIndirect_AddressTagID(OldTagID, newTagID);
        }

        /// <summary>
        /// Replace color in the shape
        /// </summary>
        /// <param name="colorSource">source color</param>
        /// <param name="colorDest">color to be replaced</param>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            // Each colour index is mapped from the source colour to the destination colour.
            ShapeFgColor = CommonConstants.GetConversionIndex(ShapeFgColor, colorSource, colorDest);
            ShapeBgColor = CommonConstants.GetConversionIndex(ShapeBgColor, colorSource, colorDest);
            // For products compatible with 4020, the mapped values are overridden with fixed
            // indexes 0 and 1. For 4030-compatible products, the pattern colour is reset to index
            // 0 and to black, while the mapped foreground and background stay.
            if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
            {
                ShapeFgColor = 0; // saving in byte
                ShapeBgColor = 1;
            }
            else if (CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID))
            {
                this._rectanglePatternColor = 0;
                _shapePatternColor = Color.Black;
            }

        }

        /// <summary>
        /// Set language string for each language
        /// </summary>
        /// <returns></returns>
        public virtual Boolean SetlangaugeText()
        {
            // Base shapes have no per-language text and report false; subclasses that hold text
            // may override this.
            return false;
        }

        /// <summary>
        /// Set language id for the shape files
        /// </summary>
        /// <param name="pLanguageInfoList">Language Information List</param>
        public void SetLanguageID(List<CommonConstants.LanguageInformation> pLanguageInfoList)
        {
            try
            {
                // A fresh array is allocated on each call, so earlier IDs are dropped. Example:
                // three languages put their IDs in slots 0 to 2 and -1 in slots 3 to 8.
                _rectangleLangID = new int[9];
                int i;
                for (i = 0; i < pLanguageInfoList.Count; i++)
                {
                    _rectangleLangID[i] = pLanguageInfoList[i].LanguageId;
                }

                for (i = pLanguageInfoList.Count; i < 9; i++)
                {
                    _rectangleLangID[i] = -1;
                }
            }
            catch (Exception errmsg)
            {
                // With more than nine languages, the first loop throws after filling slot 8, so
                // the array keeps the first nine IDs and the exception is logged. A null list is
                // also logged and leaves all nine slots at zero.
                ExceptionLogger.Operationslog(errmsg);
            }
            

        }

        /// <summary>
        /// Check if the new language has been added/old language is deleted
        /// </summary>
        /// <param name="pLangID"></param>
        /// <returns></returns>
        public Boolean IslanguageChanged(int[] pLangID)
        {
            // Returns true at the first position where pLangID differs from the global language
            // list. pLangID needs at least as many entries as that list; entries beyond it are not
            // compared.
            Boolean iLanguageChanged = false;
            int i;
            for (i = 0; i < CommonConstants.LanguageIdList.Count; i++)
            {
                if( pLangID[i] !=  CommonConstants.LanguageIdList[i].LanguageId)
                {
                    iLanguageChanged = true;
                    break;
                }
            }
            for (int j = 0; j < pLangID.Length; j++)
            {
                if (j > CommonConstants.LanguageIdList.Count)
                {
                    _rectangleLangID[i] = -1;
                }

            }

            return iLanguageChanged;
        }
#endregion
        }    
#endregion
}
