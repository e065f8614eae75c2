using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

namespace ClassList
{
	/// <summary>
	/// Manages operations on Screens object as a whole. Gives information
	/// across and perform operations over the list of screens as a whole.
	/// </summary>
	public partial class ScreenManager
	{
        /// <summary>
        /// Write the alarm parameter and alarm text bytes in the file.
        /// </summary>
        /// <param name="pFileStream">File stream file object, on which alarm bytes will be writtinin binary mode.</param>
        public void WritePictureBytesXML(FileStream pFileStream, List<Alarm> AlarmList)
        {
            TextWizard lcTextWizard;
            
            // Alarm parameters and alarm text bitmaps are written only for products that are
            // compatible with neither 4020 nor 4030. Those two product families fall through to
            // the single-font branch further down.
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) &&
                !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
            {

                // The parameter block is written only when there is at least one alarm, so an
                // empty list adds no parameter bytes to the file. It is written once, ahead of
                // every alarm text, so it sits before the text bitmaps in the file.
                if (AlarmList.Count > 0)
                {
                    List<CommonConstants.AlarmParameters> lcAlarmParameters = new List<CommonConstants.AlarmParameters>();
                    lcAlarmParameters = GetAlarmParameters();
                    lcTextWizard = new TextWizard();
                    // IsAlarmParameters is raised only for this one call and cleared again right
                    // after it. That way later use of the wizard does not take the parameter path.
                    lcTextWizard.IsAlarmParameters = true;
                    lcTextWizard.SetDownloadableAlarmParameters(pFileStream, lcAlarmParameters);
                    lcTextWizard.IsAlarmParameters = false;
                }
            }
            
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) &&
                !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
            {

                // Output order is alarm, then language, then font index. The bitmaps and the
                // entries in BitMapAddressData follow this same nesting, so reordering the loops
                // changes the file layout.
                for (int liAlarmIndex = 0; liAlarmIndex < AlarmList.Count; liAlarmIndex++)
                {
                    for (int liLanguageIndex = 0; liLanguageIndex < AlarmList[liAlarmIndex].NoOfLanguage; liLanguageIndex++)
                    {
                        // MX257-based products get six alarm font sizes (indexes 0 to 5). All
                        // other products get three (indexes 0 to 2).
                        if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                        {
                            for (int liFontIndex = 0; liFontIndex < 6; liFontIndex++)
                            {
                                // The shared font index is set before the wizard is built. The two
                                // switches below read that shared value rather than the loop
                                // variable.
                                CommonConstants.AlarmFontIndex = liFontIndex;
                                lcTextWizard = new TextWizard();
                                lcTextWizard.IsAlarmText = true;
                                lcTextWizard.SetDefaultProperties();
                                lcTextWizard.ComProp_Border = 0;
                                lcTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                lcTextWizard.ShapeTL = new Point(0, 0);

                                // The outer array has one slot per language, but only the slot for
                                // the current language is filled. Each wizard therefore carries
                                // text for a single language.
                                lcTextWizard.TextChar = new int[AlarmList[liAlarmIndex].NoOfLanguage][];

                                // The box width is a per-character pitch times the text length,
                                // plus one. The height is fixed per font. For example, 10
                                // characters in font 0 give 13*10+1 = 131 by 11, and in font 5
                                // give 48*10+1 = 481 by 42.
                                switch (CommonConstants.AlarmFontIndex)
                                {
                                    case 2:
                                        lcTextWizard.ShapeBR = new Point((24 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 21); //Font 10x14
                                        break;
                                    case 1:
                                        lcTextWizard.ShapeBR = new Point((18 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 16);//Font 7x14
                                        break;
                                    case 0:
                                        lcTextWizard.ShapeBR = new Point((13 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 11);//Font 5x7
                                        break;
                                    case 3:
                                        lcTextWizard.ShapeBR = new Point((31 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 26);
                                        break;
                                    case 4:
                                        lcTextWizard.ShapeBR = new Point((36 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 31);
                                        break;
                                    case 5:
                                        lcTextWizard.ShapeBR = new Point((48 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 42);
                                        break;
                                }
                                lcTextWizard.TextChar[liLanguageIndex] = new int[AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length];
                                CommonConstants.StringToIntArray(AlarmList[liAlarmIndex].AlarmText[liLanguageIndex], lcTextWizard.TextChar[liLanguageIndex]);
                                lcTextWizard._bwFlag = true;
                                lcTextWizard.LanguageIndex = liLanguageIndex;
                                lcTextWizard.PicturByteFlag = false;
                                // When a font size is enabled, its bitmap is written at the
                                // current position. When it is disabled, nothing is written and
                                // only the current stream position is recorded in
                                // BitMapAddressData. That position equals wherever the next item
                                // starts.
                                switch (CommonConstants.AlarmFontIndex)
                                {
                                    case 0:
                                        if (CommonConstants.blFiveBySeven)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 1:
                                        if (CommonConstants.blSevenByFourteen)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 2:
                                        if (CommonConstants.blTenByFourteen)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 3:
                                        if (CommonConstants.blXLarge)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 4:
                                        if (CommonConstants.blXXLarge)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 5:
                                        if (CommonConstants.blXXXLarge)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                }
                                // The flag is cleared only after GetDownloadable has run, because
                                // the bitmap is generated while the wizard is still marked as
                                // alarm text.
                                lcTextWizard.IsAlarmText = false;

                            }
                        }
                        else
                        {
                            // Same steps as the MX257 branch, limited to the three basic fonts.
                            // The pitches 13/18/24 and heights 11/16/21 match that branch, so both
                            // produce identical boxes for these fonts.
                            for (int liFontIndex = 0; liFontIndex < 3; liFontIndex++)
                            {
                                CommonConstants.AlarmFontIndex = liFontIndex;
                                lcTextWizard = new TextWizard();
                                lcTextWizard.IsAlarmText = true;
                                lcTextWizard.SetDefaultProperties();
                                lcTextWizard.ComProp_Border = 0;
                                lcTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                lcTextWizard.ShapeTL = new Point(0, 0);

                                lcTextWizard.TextChar = new int[AlarmList[liAlarmIndex].NoOfLanguage][];

                                switch (CommonConstants.AlarmFontIndex)
                                {
                                    case 2:
                                        lcTextWizard.ShapeBR = new Point((24 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 21); //Font 10x14
                                        break;
                                    case 1:
                                        lcTextWizard.ShapeBR = new Point((18 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 16);//Font 7x14
                                        break;
                                    case 0:
                                        lcTextWizard.ShapeBR = new Point((13 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length) + 1, 11);//Font 5x7
                                        break;
                                }
                                lcTextWizard.TextChar[liLanguageIndex] = new int[AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length];
                                CommonConstants.StringToIntArray(AlarmList[liAlarmIndex].AlarmText[liLanguageIndex], lcTextWizard.TextChar[liLanguageIndex]);
                                lcTextWizard._bwFlag = true;
                                lcTextWizard.LanguageIndex = liLanguageIndex;
                                lcTextWizard.PicturByteFlag = false;
                                switch (CommonConstants.AlarmFontIndex)
                                {
                                    case 0:
                                        if (CommonConstants.blFiveBySeven)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 1:
                                        if (CommonConstants.blSevenByFourteen)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                    case 2:
                                        if (CommonConstants.blTenByFourteen)
                                            lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                                        else
                                            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                        break;
                                }
                                lcTextWizard.IsAlarmText = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // 4020/4030-compatible products: one bitmap per alarm per language, always
                // written, with no font loop, no parameter block and no BitMapAddressData entries.
                for (int liAlarmIndex = 0; liAlarmIndex < AlarmList.Count; liAlarmIndex++)
                {
                    for (int liLanguageIndex = 0; liLanguageIndex < AlarmList[liAlarmIndex].NoOfLanguage; liLanguageIndex++)
                    {
                        lcTextWizard = new TextWizard();
                        lcTextWizard.SetDefaultProperties();
                        // A fixed 6.5 pt Arial is mapped here. The box is 6 pixels per character
                        // by 8 high, with no extra column; for example, 10 characters give 60 by
                        // 8.
                        lcTextWizard.MappedFont = new Font("Arial", 6.5f, FontStyle.Regular);
                        lcTextWizard.ComProp_Border = 0;
                        lcTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                        lcTextWizard.ShapeTL = new Point(0, 0);
                        lcTextWizard.TextChar = new int[AlarmList[liAlarmIndex].NoOfLanguage][];
                        lcTextWizard.ShapeBR = new Point((6 * AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length), 8);
                        lcTextWizard.TextChar[liLanguageIndex] = new int[AlarmList[liAlarmIndex].AlarmText[liLanguageIndex].Length];
                        CommonConstants.StringToIntArray(AlarmList[liAlarmIndex].AlarmText[liLanguageIndex], lcTextWizard.TextChar[liLanguageIndex]);
                        lcTextWizard._bwFlag = true;
                        lcTextWizard.LanguageIndex = liLanguageIndex;
                        lcTextWizard.PicturByteFlag = false;
                        lcTextWizard.GetDownloadable(pFileStream, liLanguageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Write the windows font bytes in the file.
        /// </summary>
        /// <param name="pFileStream">File stream file object, on which windows font bytes will be writtinin binary mode.</param>
        public void WriteWindowsFontBytes(FileStream pFileStream)
        {
            // Writes three font sections in this order: unsigned, hex, then ASCII. Each section is
            // a 40-byte table of ten 4-byte lengths followed by the font data for each used size.
            // The section's total length is patched into the file header at 208, 212 and 216
            // respectively.
            bool blNeedObjRegister = false; //set the bool value as false initially for multiple downloads
            // BytesToWrite[n] holds the byte count written for font size n. It stays 0 for sizes
            // the application does not use.
            int[] BytesToWrite = new int[10];
            long lostart;
            // The start of the section is remembered so the length table can be rewritten once the
            // data sizes are known.
            lostart = pFileStream.Position;
            // Cached font objects live in the project data folder as "<size index><font
            // name><suffix>.obj". The suffix is u for unsigned, h for hex and a for ASCII.
            string strFilePath = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\";
            // Unsigned Window Fonts
            for (int i = 0; i < 10; i++) //Allocate 10 fonts sizes
            {
                // Reserves the 10 x 4 = 40-byte length table with zeros. It is back-filled after
                // the data is written, because the sizes are not known yet.
                byte[] gbtWrite = new byte[4];
                pFileStream.Write(gbtWrite, 0, 4);
            }
            int ii;
            for (ii = 0; ii < 10; ii++)
            {
                // Only font sizes marked as used in the application are emitted. An unused size
                // gets no data and keeps a zero length in the table.
                if (CommonConstants.WindowsUnsignedFontsUsedInApplication[ii] > 0)
                {
                    if (File.Exists(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj"))
                    {
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj", FileMode.Open);
                        // A non-empty cache file is copied as is. A zero-length cache file is
                        // treated like a missing one and is regenerated below.
                        if (lcFStream.Length > 0)
                        {
                            byte[] lcdata = new byte[lcFStream.Length];
                            // The whole cache file is read into memory in one call. Its length is
                            // cast to int, so the file must stay under 2 GB.
                            lcFStream.Read(lcdata, 0, (int)lcFStream.Length);
                            pFileStream.Write(lcdata, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                        }
                        else
                        {
                            lcFStream.Close();

                            RegisterDataEntry lcRegisterDataEntry;
                            lcRegisterDataEntry = new RegisterDataEntry();
                            // DataType selects the font variant: 0 here for unsigned, 2 for hex, 6
                            // for ASCII in the later sections.
                            lcRegisterDataEntry.DataType = 0;
                            Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                            // The size index maps to a thickness of index plus 4: index 0 gives 4,
                            // index 9 gives 13.
                            lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                            lcEV3Shape._BGColor = Convert.ToByte(26);

                            lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                            lcRegisterDataEntry.getDrawData();
                            int liStart = (int)pFileStream.Position;
                            // FileMode.Create truncates the empty cache file, and the freshly
                            // generated object is written into it. The file is then reopened so
                            // the exact bytes on disk are what get copied into the download.
                            var lcDFStream1 = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj",
                                FileMode.Create);
                            lcRegisterDataEntry.GetDownloadable(lcDFStream1);
                            lcDFStream1.Close();
                            lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj",
                                FileMode.Open);
                            byte[] data = new byte[lcFStream.Length];
                            lcFStream.Read(data, 0, (int)lcFStream.Length);
                            pFileStream.Write(data, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                            blNeedObjRegister = true;
                        }
                    }
                    else
                    {
                        // Same generation path as for a zero-length cache file. Here the cache
                        // file does not exist yet and is created.
                        RegisterDataEntry lcRegisterDataEntry;
                        lcRegisterDataEntry = new RegisterDataEntry();
                        lcRegisterDataEntry.DataType = 0;
                        Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                        lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                        lcEV3Shape._BGColor = Convert.ToByte(26);

                        lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                        lcRegisterDataEntry.getDrawData();
                        int liStart = (int)pFileStream.Position;
                        var lcDFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj",
                            FileMode.Create);
                        lcRegisterDataEntry.GetDownloadable(lcDFStream);
                        lcDFStream.Close();
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "u.obj",
                            FileMode.Open);
                        byte[] data = new byte[lcFStream.Length];
                        lcFStream.Read(data, 0, (int)lcFStream.Length);
                        pFileStream.Write(data, 0, (int)lcFStream.Length);
                        BytesToWrite[ii] = (int)lcFStream.Length;
                        lcFStream.Close();
                        blNeedObjRegister = true;
                    }
                }
            }

            // Remembers the end of the section before seeking back. The total section length is
            // end minus start, and the final seek returns to the end of the file.
            int lipp = (int)pFileStream.Position;
            pFileStream.Seek(lostart, SeekOrigin.Begin);
            for (ii = 0; ii < 10; ii++)
            {
                byte[] gbtWrite = new byte[4];
                // Overwrites the 40-byte placeholder with the real sizes, in font-size order 0 to
                // 9.
                CommonConstants.BREAKINT(gbtWrite, BytesToWrite[ii]);
                pFileStream.Write(gbtWrite, 0, 4);
            }
            // The unsigned section length goes at absolute offset 208. It includes the 40-byte
            // table; for example, two fonts of 100 and 200 bytes give 40 + 300 = 340.
            pFileStream.Seek(208, SeekOrigin.Begin);
            int Temp1 = lipp - (int)lostart;
            byte[] gbtWrite1 = new byte[4];
            CommonConstants.BREAKINT(gbtWrite1, Temp1);
            pFileStream.Write(gbtWrite1, 0, 4);
            // Returns to the end of the file so the next section is appended after this one, not
            // over the header.
            pFileStream.Seek(0, SeekOrigin.End);
            //Window Hex Fonts
            blNeedObjRegister = false; //set the bool value as false initially for multiple downloads
            // A fresh length array is needed so sizes from the unsigned section do not leak into
            // the hex table.
            BytesToWrite = new int[10];
            lostart = pFileStream.Position;
            for (int i = 0; i < 10; i++) //Allocate 10 fonts sizes
            {
                byte[] gbtWrite = new byte[4];
                pFileStream.Write(gbtWrite, 0, 4);
            }
            for (ii = 0; ii < 10; ii++)
            {
                if (CommonConstants.WindowsHexFontsUsedInApplication[ii] > 0)
                {
                    if (File.Exists(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj"))
                    {
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj", FileMode.Open);
                        if (lcFStream.Length > 0)
                        {
                            byte[] lcdata = new byte[lcFStream.Length];
                            lcFStream.Read(lcdata, 0, (int)lcFStream.Length);
                            pFileStream.Write(lcdata, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                        }
                        else
                        {
                            lcFStream.Close();
                            RegisterDataEntry lcRegisterDataEntry;
                            lcRegisterDataEntry = new RegisterDataEntry();
                            lcRegisterDataEntry.DataType = 2;
                            Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                            lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                            lcEV3Shape._BGColor = Convert.ToByte(26);
                            lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                            lcRegisterDataEntry.getDrawData();
                            int liStart = (int)pFileStream.Position;
                            var lcDFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj",
                                FileMode.Create);
                            lcRegisterDataEntry.GetDownloadable(lcDFStream);
                            lcDFStream.Close();
                            lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj",
                                FileMode.Open);
                            byte[] data = new byte[lcFStream.Length];
                            lcFStream.Read(data, 0, (int)lcFStream.Length);
                            pFileStream.Write(data, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                            blNeedObjRegister = true;
                        }
                    }
                    else
                    {
                        RegisterDataEntry lcRegisterDataEntry;
                        lcRegisterDataEntry = new RegisterDataEntry();
                        lcRegisterDataEntry.DataType = 2;
                        Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                        lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                        lcEV3Shape._BGColor = Convert.ToByte(26);
                        lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                        lcRegisterDataEntry.getDrawData();
                        int liStart = (int)pFileStream.Position;
                        var lcDFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj",
                            FileMode.Create);
                        lcRegisterDataEntry.GetDownloadable(lcDFStream);
                        lcDFStream.Close();
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "h.obj",
                            FileMode.Open);
                        byte[] data = new byte[lcFStream.Length];
                        lcFStream.Read(data, 0, (int)lcFStream.Length);
                        pFileStream.Write(data, 0, (int)lcFStream.Length);
                        BytesToWrite[ii] = (int)lcFStream.Length;
                        lcFStream.Close();
                        blNeedObjRegister = true;
                    }
                }
            }

            lipp = (int)pFileStream.Position;
            pFileStream.Seek(lostart, SeekOrigin.Begin);
            for (ii = 0; ii < 10; ii++)
            {
                byte[] gbtWrite = new byte[4];
                CommonConstants.BREAKINT(gbtWrite, BytesToWrite[ii]);
                pFileStream.Write(gbtWrite, 0, 4);
            }
            // The hex section length goes at absolute offset 212, right after the unsigned entry.
            pFileStream.Seek(212, SeekOrigin.Begin);
            Temp1 = lipp - (int)lostart;
            gbtWrite1 = new byte[4];
            CommonConstants.BREAKINT(gbtWrite1, Temp1);
            pFileStream.Write(gbtWrite1, 0, 4);
            pFileStream.Seek(0, SeekOrigin.End);
            //Ascii Fonts
            blNeedObjRegister = false; //set the bool value as false initially for multiple downloads
            // A fresh length array again, so the ASCII table starts with all sizes at zero.
            BytesToWrite = new int[10];
            lostart = pFileStream.Position;
            for (int i = 0; i < 10; i++) //Allocate 10 fonts sizes
            {
                byte[] gbtWrite = new byte[4];
                pFileStream.Write(gbtWrite, 0, 4);
            }
            for (ii = 0; ii < 10; ii++)
            {
                if (CommonConstants.WindowsASCIIFontsUsedInApplication[ii] > 0)
                {
                    if (File.Exists(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj"))
                    {
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj", FileMode.Open);
                        if (lcFStream.Length > 0)
                        {
                            byte[] lcdata = new byte[lcFStream.Length];
                            lcFStream.Read(lcdata, 0, (int)lcFStream.Length);
                            pFileStream.Write(lcdata, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                        }
                        else
                        {
                            lcFStream.Close();
                            RegisterDataEntry lcRegisterDataEntry;
                            lcRegisterDataEntry = new RegisterDataEntry();
                            lcRegisterDataEntry.DataType = 6;
                            Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                            lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                            lcEV3Shape._BGColor = Convert.ToByte(26);
                            // Only the ASCII variant also sets the foreground colour to 0.
                            lcEV3Shape._FGColor = Convert.ToByte(0);
                            lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                            lcRegisterDataEntry.getDrawData();
                            int liStart = (int)pFileStream.Position;
                            var lcDFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj",
                                FileMode.Create);
                            lcRegisterDataEntry.GetDownloadable(lcDFStream);
                            lcDFStream.Close();
                            lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj",
                                FileMode.Open);
                            byte[] data = new byte[lcFStream.Length];
                            lcFStream.Read(data, 0, (int)lcFStream.Length);
                            pFileStream.Write(data, 0, (int)lcFStream.Length);
                            BytesToWrite[ii] = (int)lcFStream.Length;
                            lcFStream.Close();
                            blNeedObjRegister = true;
                        }
                    }
                    else
                    {
                        RegisterDataEntry lcRegisterDataEntry;
                        lcRegisterDataEntry = new RegisterDataEntry();
                        lcRegisterDataEntry.DataType = 6;
                        Shape.EV3Shape lcEV3Shape = lcRegisterDataEntry.ev3ScreenObject;
                        lcEV3Shape._Thickness = Convert.ToByte(ii + 4);
                        lcEV3Shape._BGColor = Convert.ToByte(26);
                        lcEV3Shape._FGColor = Convert.ToByte(0);
                        lcRegisterDataEntry.ev3ScreenObject = lcEV3Shape;
                        lcRegisterDataEntry.getDrawData();
                        int liStart = (int)pFileStream.Position;
                        var lcDFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj",
                            FileMode.Create);
                        lcRegisterDataEntry.GetDownloadable(lcDFStream);
                        lcDFStream.Close();
                        var lcFStream = new FileStream(strFilePath + ii.ToString() + CommonConstants.strFontName + "a.obj",
                            FileMode.Open);
                        byte[] data = new byte[lcFStream.Length];
                        lcFStream.Read(data, 0, (int)lcFStream.Length);
                        pFileStream.Write(data, 0, (int)lcFStream.Length);
                        BytesToWrite[ii] = (int)lcFStream.Length;
                        lcFStream.Close();
                        blNeedObjRegister = true;
                    }
                }
            }


            lipp = (int)pFileStream.Position;
            pFileStream.Seek(lostart, SeekOrigin.Begin);
            for (ii = 0; ii < 10; ii++)
            {
                byte[] gbtWrite = new byte[4];
                CommonConstants.BREAKINT(gbtWrite, BytesToWrite[ii]);
                pFileStream.Write(gbtWrite, 0, 4);
            }
            // The ASCII section length goes at absolute offset 216, the third consecutive 4-byte
            // header slot.
            pFileStream.Seek(216, SeekOrigin.Begin);
            Temp1 = lipp - (int)lostart;
            gbtWrite1 = new byte[4];
            CommonConstants.BREAKINT(gbtWrite1, Temp1);
            pFileStream.Write(gbtWrite1, 0, 4);
            pFileStream.Seek(0, SeekOrigin.End);
            blNeedObjRegister = false;
        }

        /// <summary>
        /// Gets total bytes of the screen residing in the list.
        /// </summary>
        /// <returns>Returns total bytes of screen.</returns>
        public int GetScreenTotalBytes()
        {
            // The sum is kept in a long while adding and cast to int on return.
            long liNoOfBytes = 0;

            for (int liLoop = 0; liLoop < _scrManagerScreens.Count; liLoop++)
            {
                // The screen type is shifted right by 6 so only its upper bits are compared.
                // Screens whose upper bits equal 2 are never counted.
                int Type = Convert.ToInt32(_scrManagerScreens[liLoop].ScreenType);
                Type = Type >> 6;
                if (Type != 2)

                    if (CommonConstants.PasswordScreenDisplay)
                    {
                        liNoOfBytes += _scrManagerScreens[liLoop].ScreenBytes;
                    }
                    else
                    {
                        if (_scrManagerScreens[liLoop].ScreenNumber != 0)
                            liNoOfBytes += _scrManagerScreens[liLoop].ScreenBytes;
                    }
            }
            return (int)liNoOfBytes;
        }
        //For V.9.20. commonconstant or context sensetive help
        public void AssignTagID(int piScreenNumber, int piTagID)
        {
            // An unknown screen number gives -1 and the call does nothing.
            int liIndex = GetScreenIndex(piScreenNumber);
            if (liIndex != -1)
                _scrManagerScreens[liIndex].AssignTagID(piTagID);
        }
        //For V.9.20. commonconstant or context sensetive help
        public void AssignTagID(int piScreenNumber, int piPrevTagID, int piNewTagID)
        {
            int liIndex = GetScreenIndex(piScreenNumber);
            if (liIndex != -1)
                _scrManagerScreens[liIndex].AssignTagID(piPrevTagID, piNewTagID);
        }

		/// <summary>
		/// Extract TagID list from the all screens object.
		/// Note: Do not check for whether this object is TagId associated or not.
		/// </summary>
		/// <returns>Returns list of all screen object TaskCodes associated with the.</returns>
		public List<int> GetShapeAssTaskID()
		{
			// The list is passed into each screen and replaced by that screen's return value, so
			// results accumulate across screens in list order. Ladder screens are skipped.
			List<int> lcShapeTaskID = new List<int>();
			for(int i=0;i<_scrManagerScreens.Count;i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcShapeTaskID = _scrManagerScreens[i].GetTaskID(lcShapeTaskID);
				}
			}
			return lcShapeTaskID;
		}

        /// <summary>
        /// Collects task IDs only from web screens. The ladder-screen test is not applied here.
        /// </summary>
        public List<int> GetShapeAssTaskID_WebScreens()
        {
            List<int> lcShapeTaskID = new List<int>();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (CommonConstants.IsWebScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    lcShapeTaskID = _scrManagerScreens[i].GetTaskID(lcShapeTaskID);
                }
            }
            return lcShapeTaskID;
        }

		/// <summary>
		/// Extract TagID list from the Updated screens object.
		/// Note: Do not check for whether this object is TagId associated or not.
		/// </summary>
		/// <returns>Returns list of all screen object TaskCodes associated with the.</returns>
		public List<int> GetUpdatedShapeAssTaskID()
		{
			List<int> lcShapeTaskID = new List<int>();
			for(int i=0;i<_scrManagerScreens.Count;i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					// Only screens whose ScreenFlag is set contribute, so the result covers just
					// the updated screens.
					if(_scrManagerScreens[i].ScreenFlag)
						lcShapeTaskID = _scrManagerScreens[i].GetTaskID(lcShapeTaskID);
				}
			}
			return lcShapeTaskID;
		}

		/// <summary>
		/// Extract TagID list from the screens object.
		/// Note: Do not check for whether this object is TagId associated or not.
		/// </summary>
		/// <param name="pScrnIndex">Checks for the all shapes in this particular screen by index.</param>
		/// <returns>Returns list of all screen object TaskCodes associated with the.</returns>
		public List<int> GetShapeAssTaskID(int pScrnIndex)
		{
			List<int> lcShapeTaskID = new List<int>();
			// pScrnIndex is a list index, not a screen number. For a ladder screen the result is
			// an empty list.
			if (!CommonConstants.IsLadderScreen(_scrManagerScreens[pScrnIndex].ScreenNumber))
			{
				lcShapeTaskID = _scrManagerScreens[pScrnIndex].GetTaskID(lcShapeTaskID);
			}
			return lcShapeTaskID;
		}

		/// <summary>
		/// Extract TagID list for the screen in which the keys reside in this screen.
		/// </summary>
		/// <param name="pScrnIndex">Index of the screen in which all screne key TaskIDs will be fetched.</param>
		/// <returns>Returns list of key TaskIDs in this particular screen.</returns>
		public List<int> GetScreenKeysTaskID(int pScrnIndex)
		{
			List<int> lcShapeTaskID = new List<int>();
			// Returns an empty list for a ladder screen. Otherwise the list holds that screen's
			// key task IDs only.
			if (!CommonConstants.IsLadderScreen(_scrManagerScreens[pScrnIndex].ScreenNumber))
			{
				lcShapeTaskID = _scrManagerScreens[pScrnIndex].GetScreenKeysTaskID(lcShapeTaskID);
			}
			return lcShapeTaskID;
		}

		/// <summary>
		/// Extract TagID list for the Updated screens in which the keys reside in this screen.
		/// </summary>
		/// <returns>Returns list of key TaskIDs in this particular screen.</returns>
		public List<int> GetUpdatedScreenKeysTaskID()
		{
			List<int> lcShapeTaskID = new List<int>();
			for(int i=0;i<_scrManagerScreens.Count;i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if(_scrManagerScreens[i].ScreenFlag)
						lcShapeTaskID = _scrManagerScreens[i].GetScreenKeysTaskID(lcShapeTaskID);
				}
			}
			return lcShapeTaskID;
		}

		/// <summary>
		/// Extract TagID list for the all screens in which the keys reside in this screen.
		/// </summary>
		/// <returns>Returns list of key TaskIDs in this particular screen.</returns>
		public List<int> GetScreenKeysTaskID()
		{
			List<int> lcShapeTaskID = new List<int>();
			for(int i=0;i<_scrManagerScreens.Count;i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcShapeTaskID = _scrManagerScreens[i].GetScreenKeysTaskID(lcShapeTaskID);
				}
			}
			return lcShapeTaskID;
		}

		/// <summary>
		/// Extract tagID list from the object list.
		/// </summary>
		/// <param name="piScreenNumber">Screen number from which the order selection press task will be extracted.</param>
		/// <returns>Returns list of key's task values whose action button is order selection press.</returns>
		public ArrayList GetSelectdObjectsPressedTask(int piScreenNumber)
		{
			ArrayList lcSelectdObjTaskIDs = new ArrayList();
			// Returns an empty list when no screen has this number.
			int liIndex = GetScreenIndex(piScreenNumber);
			//for out-of-bound
			if (liIndex!=-1)
				lcSelectdObjTaskIDs = _scrManagerScreens[liIndex].GetSelectdObjectTaskID();
			return lcSelectdObjTaskIDs;
		}

		/// <summary>
		/// Extract list of all the screens names in which the objects are touch enabled.
		/// </summary>
		/// <returns>Return list of screen names.</returns>
		public ArrayList GetTagAssociatedScreenNames()
		{
			// Ladder screens are not excluded here. Every screen that reports tag association
			// contributes its name.
			ArrayList lcScreenNames = new ArrayList();
			for(int i = 0; i < _scrManagerScreens.Count;i++)
				if (_scrManagerScreens[i].IsScreenTagAssociatedScreen())
					lcScreenNames.Add(_scrManagerScreens[i].ScreenName);
			return lcScreenNames;
		}

		/// <summary>
		/// Extract TagID list for the particular screen whose name is provided.
		/// </summary>
		/// <param name="pstrScreenName">Name of the screen in which the TagIDs are to be listed.</param>
		/// <returns>Returns list of tagIDs which were auto generated by the software.</returns>
		public ArrayList GetUniqueTagIDList(string pstrScreenName)
		{
			ArrayList lcTagIDs = new ArrayList();
			// The loop does not stop at the first match. If several screens share a name, the last
			// one's list is returned; with no match, an empty list is returned.
			for (int i=0;i<_scrManagerScreens.Count;i++)
				if (_scrManagerScreens[i].ScreenName == pstrScreenName)
					lcTagIDs = _scrManagerScreens[i].GetUniqueTagIDList(false);
			return lcTagIDs;
		}

		/// <summary>
		/// For screen mapping ASCII datatype
		/// </summary>
		/// <param name="objList"></param>
		/// <param name="ScreenNumber"></param>
		public void GetTagInfoList_ForASCIIDataType(ref ArrayList objList,int ScreenNumber)
		{
			// Every screen with this number appends into the same objList, which the caller owns
			// and passes by reference.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
				if (_scrManagerScreens[i].ScreenNumber == ScreenNumber)
				{
					_scrManagerScreens[i].GetTagInfoList_ForASCIIDataType(ref objList);
				}
		}
		/// <summary>
		/// Extract TagID list for the all screens.
		/// </summary>
		/// <returns>Returns list of tagIDs which were auto generated by the software.</returns>
		public ArrayList GetUniqueTagIDList()
		{
			ArrayList lcTagIDs = new ArrayList();
			// The list is threaded through every screen, ladder screens included, so IDs from all
			// screens end up in one list.
			for (int i=0;i<_scrManagerScreens.Count;i++)
				lcTagIDs = _scrManagerScreens[i].GetUniqueTagIDList(lcTagIDs);

			return lcTagIDs;
		}

		/// <summary>
		/// Extract list of all tag assosciated objects.
		/// </summary>
		/// <param name="pstrScreenName">Name of the screen to extract the list of objects.</param>
		/// <returns>Returns list of all tag assosciated objects.</returns>
		public ArrayList GetObjectList(string pstrScreenName)
		{
			ArrayList lcObjects = new ArrayList();
			// As with the name lookups above, the last screen with a matching name wins, and no
			// match gives an empty list.
			for (int i=0;i<_scrManagerScreens.Count;i++)
				if (_scrManagerScreens[i].ScreenName == pstrScreenName)
					lcObjects = _scrManagerScreens[i].GetTagAssObjectList();
			return lcObjects;
		}

		/// <summary>
		/// Extract TagID list for the provided screen name and object name.
		/// </summary>
		/// <param name="pstrScreenName">Name of the screen in which the TagIDs will be searched.</param>
		/// <param name="pstrObjectName">Name of the Object in which the TagIDs will be searched.</param>
		/// <returns>Returns list of tagIDs which were auto generated by the software.</returns>
		public ArrayList GetUniqueTagIDList(string pstrScreenName,string pstrObjectName)
		{
			ArrayList lcTagIDs = new ArrayList();
			// Both names must match. The last matching screen's result is returned.
			for (int i=0;i<_scrManagerScreens.Count;i++)
				if (_scrManagerScreens[i].ScreenName == pstrScreenName)
					lcTagIDs = _scrManagerScreens[i].GetUniqueTagIDList(pstrObjectName);
			return lcTagIDs;
		}

		/// <summary>
		/// Extract TagIDs information.
		/// </summary>
		/// <param name="piScreenNumber">Screen number from which the tag information to be fetched.</param>
		/// <param name="pblAssociatedScreen">Whether the appened screens list is needed in the return TagID list.</param>
		/// <returns>Returns object list containing the TagIDs information.</returns>
        public ArrayList GetObjectTagIDList(int piScreenNumber, bool pblAssociatedScreen)
		{
			ArrayList lcObjectTagID = new ArrayList();
			List<int> lcTags = new List<int>();
			// The screen number is passed straight to the index lookup, so the screen must exist.
			int liIndex = GetScreenIndex(piScreenNumber);
			lcObjectTagID = _scrManagerScreens[liIndex].GetObjectTagIDList(true);
			if (pblAssociatedScreen)
			{
			}
			// Drops spare capacity before the list is handed back.
			lcObjectTagID.TrimToSize();
            return lcObjectTagID;
		}

		/// <summary>
		/// Extract the dynaic array tag information.
		/// </summary>
		/// <param name="piScreenNumber">Screen nmber index from which the array tag information will be extracted.</param>
        /// <param name="pTagID">If you need tag value for any particular tag ID. else send 0.</param>
		/// <returns>Returns list containing the dynamic array tag index, object name, tag lable, task code.</returns>
        public List<CommonConstants.ObjectArrayTagIndex> GetObjectArrayTagIndex(int piScreenNumber, int pTagID)
		{
            List<CommonConstants.ObjectArrayTagIndex> lcObjArrayTags = new List<CommonConstants.ObjectArrayTagIndex>();
			// The screen number must exist. pTagID of 0 asks for every array tag on the screen.
			int liIndex = GetScreenIndex(piScreenNumber);
            lcObjArrayTags = _scrManagerScreens[liIndex].GetObjectArrayTagIndex(pTagID);
            return lcObjArrayTags;
		}


		/// <summary>
		/// Extract tag tasks screen wise.
		/// </summary>
		/// <param name="piScreenNumber">Screen number from which the shape iformation to be fetched.</param>
		/// <returns>List of task number attached with the shapes name, tag types of the screen.</returns>
        public List<int> ScreenTasks(int piScreenNumber)
		{
            List<int> lcShapeInformation = new List<int>();
			// The screen number must exist in the list.
			int liIndex = GetScreenIndex(piScreenNumber);
			lcShapeInformation = _scrManagerScreens[liIndex].Screen_TaskCodes();
			return lcShapeInformation;
		}

		/// <summary>
		/// Extract list of all Animation assosciated TagIDs.
		/// </summary>
		/// <returns>Returns list of all active shape screen pictures.</returns>
		public ArrayList GetAnimationTagIDList()
		{
			ArrayList lcAnimationActiveFileNames = new ArrayList();
			
				// Ladder screens are skipped. Each screen appends to the running list and returns
				// it.
				for(int i = 0; i < _scrManagerScreens.Count;i++)
				{
					if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
					{
						lcAnimationActiveFileNames = _scrManagerScreens[i].GetAnimationTagIDList(lcAnimationActiveFileNames);
					}
				}
			lcAnimationActiveFileNames.TrimToSize();
			return lcAnimationActiveFileNames;
		}

		/// <summary>
		/// Assign the Animation TagBytes to all shapes having the same TagID.
		/// </summary>
		/// <param name="piTagID">TagID for which the Animation tag bytes to be applied.</param>
		/// <param name="pbtAnimationTagBytes">Animation tag bytes to be assigned tag TagID.</param>
		public void AssignAnimationTagBytes(int piTagID, byte[] pbtAnimationTagBytes)
		{
			// Only screens with DirtyFlag set receive the new bytes. Clean screens keep their
			// existing animation tag bytes.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].DirtyFlag) _scrManagerScreens[i].AssignAnimationTagBytes(piTagID, pbtAnimationTagBytes);
				}
			}
		}

		/// <summary>
		/// Extract list of all Show Hide Animation assosciated shapeIDs.
		/// </summary>
		/// <returns>Returns list of all Show Hide animation shape IDs.</returns>
		public ArrayList GetShowHideAnimationShapeIDList()
		{
			ArrayList lcShowHideAnimShapeIDs = new ArrayList();
			// Ladder screens are skipped, and the IDs accumulate across screens in list order.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcShowHideAnimShapeIDs = _scrManagerScreens[i].GetShowHideAnimationShapeID(lcShowHideAnimShapeIDs);
				}
			}
			lcShowHideAnimShapeIDs.TrimToSize();
			return lcShowHideAnimShapeIDs;
		}

		/// <summary>
		/// Extract list of all color Animation assosciated shapeIDs.
		/// </summary>
		/// <returns>Returns list of all color animation shape IDs.</returns>
		public ArrayList GetColorAnimationShapeIDList()
		{
			ArrayList lcColorAnimShapeIDs = new ArrayList();
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcColorAnimShapeIDs = _scrManagerScreens[i].GetColorAnimationShapeIDList(lcColorAnimShapeIDs);
				}
			}
			lcColorAnimShapeIDs.TrimToSize();
			return lcColorAnimShapeIDs;
		}

		/// <summary>
		/// Extract list of all flash Animation assosciated shapeIDs.
		/// </summary>
		/// <returns>Returns list of all flash animation shape IDs.</returns>
		public ArrayList GetFlashAnimationShapeIDList()
		{
			ArrayList lcFlashAnimShapeIDs = new ArrayList();
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcFlashAnimShapeIDs = _scrManagerScreens[i].GetFlashAnimationShapeID(lcFlashAnimShapeIDs);
				}
			}
			lcFlashAnimShapeIDs.TrimToSize();
			return lcFlashAnimShapeIDs;
		}
		/// <summary>
		/// Extract list of all Show Hide touch key shapeIDs.
		/// </summary>
		/// <returns>Returns list of all Show Hide touch key shape IDs.</returns>
		public ArrayList GetShowHideTouchKeyShapeIDList()
		{
			ArrayList lcShowHideAnimShapeIDs = new ArrayList();
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					lcShowHideAnimShapeIDs = _scrManagerScreens[i].GetShowHideTouchKeyShapeIDList(lcShowHideAnimShapeIDs);
				}
			}
			lcShowHideAnimShapeIDs.TrimToSize();
			return lcShowHideAnimShapeIDs;
		}

		/// <summary>
		/// From the shapeID, corresponding tagBytes or method is searched and is provided.
		/// </summary>
		/// <param name="piShapeID">the shape ID for which the show hide anim properties has to be returned by this method.</param>
		/// <returns>Returns show hide anim properties for the provided shape ID.</returns>
		public byte[] GetShowHideTagBytes(int piShapeID)
		{
			// When no non-ladder screen contains the shape, six zero bytes are returned. The
			// search stops at the first screen that contains the shape.
			byte[] lcShowHideArray = new byte[6];
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						lcShowHideArray = _scrManagerScreens[i].GetShowHideAnimationTagBytes(piShapeID);
						break;
					}
				}
			}
			return lcShowHideArray;
		}

		/// <summary>
		/// From the shapeID, corresponding tagBytes or method is searched and is provided.
		/// </summary>
		/// <param name="piShapeID">the shape's ID for which the color Line anim properties has to be returned by this method.</param>
		/// <returns>Returns color line anim properties for the provided shape ID.</returns>
		public byte[] GetColorLineTagBytes(int piShapeID)
		{
			// Six zero bytes are returned when the shape is not found. Only the first screen
			// containing the shape is asked.
			byte[] lcColorLineArray = new byte[6];
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						lcColorLineArray = _scrManagerScreens[i].GetColorAnimationLineTagBytes(piShapeID);
						break;
					}
				}
			}
			return lcColorLineArray;
		}

		/// <summary>
		/// From the shapeID, corresponding tagBytes or method is searched and is provided.
		/// </summary>
		/// <param name="piShapeID">the shape's ID for which the color Fill anim properties has to be returned by this method.</param>
		/// <returns>Returns color Fill anim properties for the provided shape ID.</returns>
		public byte[] GetColorFillTagBytes(int piShapeID)
		{
			// Six zero bytes are returned when the shape is not found. Only the first screen
			// containing the shape is asked.
			byte[] lcColorFillArray = new byte[6];
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						lcColorFillArray = _scrManagerScreens[i].GetColorAnimationFillTagBytes(piShapeID);
						break;
					}
				}
			}
			return lcColorFillArray;
		}

		/// <summary>
		/// Assign the tagBytes for the provided shapes.
		/// </summary>
		/// <param name="piTagID">Tag to be set in the shape areay.</param>
		/// <param name="piShapeID">shape ID for which the tag to be set.</param>
		public void SetShowHideTagID(int piTagID, int piShapeID)
		{
			// Only the first non-ladder screen holding the shape is updated. If no screen holds
			// it, nothing changes.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						_scrManagerScreens[i].SetShowHideAnimationTagID(piTagID,piShapeID);
						return;
					}
				}
			}
		}
		/// <summary>
		/// Assign the tagBytes for the provided shapes.
		/// </summary>
		/// <param name="piTagID">Tag to be set in the shape areay.</param>
		/// <param name="piShapeID">shape ID for which the tag to be set.</param>
		public void SetColorLineTagID(int piTagID, int piShapeID)
		{
			// Stops after the first screen containing the shape. An unknown shape ID leaves every
			// screen unchanged.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						_scrManagerScreens[i].SetColorAnimationLineTagID(piTagID,piShapeID);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Assign the tagBytes for the provided shapes.
		/// </summary>
		/// <param name="piTagID">Tag to be set in the shape areay.</param>
		/// <param name="piShapeID">shape ID for which the tag to be set.</param>
		public void SetColorFillTagID(int piTagID, int piShapeID)
		{
			// Stops after the first screen containing the shape. An unknown shape ID leaves every
			// screen unchanged.
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
				{
					if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
					{
						_scrManagerScreens[i].SetColorAnimationFillTagID(piTagID,piShapeID);
						return;
					}
				}
			}
		}
	}
}
