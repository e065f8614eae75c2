/*
 * Works over the screen list _scrManagerScreens and has two jobs: finding tag data across screens
 * and writing the web server's HTML pages. Most tag lookups skip ladder screens. Each one either
 * stops at the first screen holding a shape or passes one accumulating ArrayList from screen to
 * screen. The full page generation resets the counters and maps kept in CommonConstants, empties
 * the HTML folder, then writes the header, link and index pages, copies template files and writes
 * one page per web screen. The single-screen overload falls back to the full generation whenever
 * that shared state or the link page is missing.
 */
#region NameSpaces.

using System;
using System.Collections.Generic;
using System.Collections;

#endregion NameSpaces.

namespace ClassList
{
    public partial class ScreenManager
    {
        #region Methods.
        #region CommonMethods.

        /// <summary>
        /// Scans screens in list order and returns the flash animation tag bytes of the first
        /// non-ladder screen that contains the shape; later screens are never consulted.
        /// </summary>
        public byte[] GetFlashTagBytes(int piShapeID)
        {
            // Returned as-is, six zero bytes, when no non-ladder screen contains the shape, so
            // callers always get a non-null array.
            byte[] tagBytes = new byte[6];
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                // Ladder screens are excluded, so a shape ID found only on a ladder screen yields
                // the zero default.
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (_scrManagerScreens[scrCnt].IsScreenContainsShape(piShapeID))
                    {
                        tagBytes = _scrManagerScreens[scrCnt].GetFlashAnimationTagBytes(piShapeID);
                        break;
                    }
                }
            }
            return tagBytes;
        }

        /// <summary>
        /// Same first-match search as GetFlashTagBytes, but returns the show/hide touch action tag
        /// bytes; six zero bytes when no non-ladder screen holds the shape.
        /// </summary>
        public byte[] GetShowHideTouchActionTagBytes(int piShapeID)
        {
            byte[] tagBytes = new byte[6];
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (_scrManagerScreens[scrCnt].IsScreenContainsShape(piShapeID))
                    {
                        tagBytes = _scrManagerScreens[scrCnt].GetShowHideTouchActionTagBytes(piShapeID);
                        break;
                    }
                }
            }
            return tagBytes;
        }

        /// <summary>
        /// Writes the flash animation tag ID onto the first non-ladder screen containing the shape
        /// and returns at once; if no screen matches, nothing changes and no error is raised.
        /// </summary>
        public void SetFlashTagID(int piTagID, int piShapeID)
        {
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (_scrManagerScreens[scrCnt].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[scrCnt].SetFlashAnimationTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Seta Show Hide Touch Key tag ID
        /// </summary>
        /// <param name="piTagID">TagId</param>
        /// <param name="piShapeID">Shape ID </param>
        public void SetShowHideTouchKeyTagID(int piTagID, int piShapeID)
        {
            // Same first-match rule as SetFlashTagID: only the first non-ladder screen holding the
            // shape is updated.
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (_scrManagerScreens[scrCnt].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[scrCnt].SetShowHideTouchKeyTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// To get Tag Usage information of the tag in all screens. 
        /// </summary>
        /// <returns>Tag Usage information in ArrayList Format.</returns>
        public ArrayList GetTagUsageInformation(ArrayList parrTagUsageInfo, int piTagID)
        {
            int screenCount;

            // Every screen takes part here, ladder and factory screens included; each screen's
            // returned list becomes the input to the next, so the caller's list gathers usage from
            // all screens in list order.
            for (screenCount = 0; screenCount < _scrManagerScreens.Count; screenCount++)
            {
                parrTagUsageInfo = _scrManagerScreens[screenCount].GetTagUsageInformation(parrTagUsageInfo, piTagID);                
            }
            return parrTagUsageInfo;
        }


        /// <summary>
        /// To get Tag Usage information of the tag in all ladder screens. 
        /// </summary>
        /// <returns>Tag Usage information in ArrayList Format.</returns>
        public ArrayList GetTagUsageInformation_Ladder(ArrayList parrTagUsageInfo, int piTagID)
        {
            int screenCount;
            int nScreenType;

            for (screenCount = 0; screenCount < _scrManagerScreens.Count; screenCount++)
            {

                // ScreenType is held as a numeric string; Convert.ToInt32 throws FormatException
                // if it is not numeric, which ends the whole loop.
                nScreenType = Convert.ToInt32(_scrManagerScreens[screenCount].ScreenType);
                // Only the bits above the low six are kept, e.g. a type of 130 gives 130 >> 6 = 2,
                // while 64 gives 1.
                nScreenType = (nScreenType >> 6);

                // A shifted value of 2 selects the screens this method treats as ladder screens;
                // all others add nothing to the list.
                if (nScreenType == 2)
	                parrTagUsageInfo = _scrManagerScreens[screenCount].GetTagUsageInformation(parrTagUsageInfo, piTagID);                
            }

            return parrTagUsageInfo;
        }

        /// <summary>
        /// For screens whose type shifted right by six equals 2, finds those whose name equals the
        /// part of BlockName before the first colon, and lets each such screen add usage for the
        /// full BlockName to the caller's list.
        /// </summary>
        public void GetTagUsageInfoStraton(string BlockName, ref ArrayList parrTagUsageList)
        {
            int iScreenCnt;
            for (iScreenCnt = 0; iScreenCnt < _scrManagerScreens.Count; iScreenCnt++)
            {
                int scrntype;

                scrntype = Convert.ToInt32(_scrManagerScreens[iScreenCnt].ScreenType);
                scrntype = (scrntype >> 6);
                if (scrntype == 2)
                {
                    string blockname;
                    // BlockName must contain a colon: with none, IndexOf returns -1 and
                    // Substring(0, -1) throws ArgumentOutOfRangeException. For example
                    // "Main:Rung1" gives "Main".
                    blockname = BlockName.Substring(0, BlockName.IndexOf(":", 0));
                    // More than one screen with the same name would each be queried, since the
                    // loop does not stop at a match.
                    if (blockname == _scrManagerScreens[iScreenCnt].ScreenName)
                        _scrManagerScreens[iScreenCnt].GetTagUsageInfoStraton(BlockName, ref parrTagUsageList);
                }
            }
          
        }

        /// <summary>
        /// Returns true as soon as any non-factory screen reports the tag; unlike most lookups
        /// here, ladder screens are searched too. Returns false for an empty screen list.
        /// </summary>
        public bool IsTagUsedInScreen(int piTagID)
        {
            bool bfound = false;
            for (int screenCount = 0; screenCount < _scrManagerScreens.Count; screenCount++)
            {
                // The factory test compares strings: the enum's integer value is turned into text
                // and must equal ScreenType exactly.
                if (_scrManagerScreens[screenCount].ScreenType != Convert.ToInt32(ScreenType.Factory).ToString())
                {
                    bfound = _scrManagerScreens[screenCount].IsTagUsedInScreen(piTagID);
                    if (bfound)
                    {
                        break;
                    }
                }
            }

            return bfound;
        }

        /// <summary>
        /// To Get the list of indirect address tag(s) present in the screens.
        /// </summary>
        /// <returns>Tag Usage information in Arraylist Format</returns>
        public ArrayList GetIndirectAddressTagID()
        {
            // Builds one flat list of indirect address tag IDs from all non-ladder screens without
            // recording which screen each came from; this method removes no duplicates, so a tag
            // used on two screens may appear twice.
            ArrayList arrIndAddTagList = new ArrayList();

            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    // The same list is threaded through every screen, so each screen's result
                    // becomes the input for the next.
                    arrIndAddTagList = _scrManagerScreens[scrCnt].GetIndirectTagIDList(arrIndAddTagList); 
                }
            }

            // Drops spare capacity; the contents and order are unchanged.
            arrIndAddTagList.TrimToSize();
            return (arrIndAddTagList);
        }

        /// <summary>
        /// To Get the list of indirect address tag(s) present in the screens.
        /// </summary>
        /// <returns>Tag Usage information in Arraylist Format</returns>
        public ArrayList GetIndirectAddressTagIDList()
        {
            // Like GetIndirectAddressTagID, but pairs each tag ID with the screen number it came
            // from, so the same tag on two screens gives two ScreenTagIDList entries.
            ArrayList arrIndAddTagList = new ArrayList();

            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                // A fresh list per screen is needed so that only this screen's IDs are stamped
                // with this screen's number below.
                ArrayList arrIndAddsTagList = new ArrayList();
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    arrIndAddsTagList = _scrManagerScreens[scrCnt].GetIndirectTagIDList(arrIndAddsTagList);
                    for (int i = 0; i < arrIndAddsTagList.Count; i++)
                    {
                        CommonConstants.ScreenTagIDList list;
                        list = new CommonConstants.ScreenTagIDList();
                        list.screenNumber = _scrManagerScreens[scrCnt].ScreenNumber;
                        // The cast requires each element the screen returned to be a boxed int;
                        // any other type throws InvalidCastException.
                        list.TagID = (int)arrIndAddsTagList[i];
                        arrIndAddTagList.Add(list);
                    }
                    
                }
            }

            arrIndAddTagList.TrimToSize();
            return (arrIndAddTagList);
        }

        /// <summary>
        /// To Get the list of indirect address tag(s) present in the screens.
        /// </summary>
        /// <returns>Tag Usage information in Arraylist Format</returns>
        public ArrayList GetIndirectAddressTagIDListForWebScreens()
        {
            // Restricted to non-ladder screens that IsWebScreen accepts by number. Animation tag
            // IDs are added after the indirect ones, and every entry carries its screen number.
            ArrayList arrIndAddTagList = new ArrayList();

            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                ArrayList arrIndAddsTagList = new ArrayList();
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (CommonConstants.IsWebScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                    {
                        arrIndAddsTagList = _scrManagerScreens[scrCnt].GetIndirectTagIDList(arrIndAddsTagList);
                        // Animation tag IDs are appended to the same per-screen list, so both
                        // kinds come out as ScreenTagIDList entries without being told apart.
                        arrIndAddsTagList = _scrManagerScreens[scrCnt].GetAnimationTagIDList(arrIndAddsTagList);
                        for (int i = 0; i < arrIndAddsTagList.Count; i++)
                        {
                            CommonConstants.ScreenTagIDList list;
                            list = new CommonConstants.ScreenTagIDList();
                            list.screenNumber = _scrManagerScreens[scrCnt].ScreenNumber;
                            list.TagID = (int)arrIndAddsTagList[i];
                            arrIndAddTagList.Add(list);
                        }
                    }
                }
            }

            arrIndAddTagList.TrimToSize();
            return (arrIndAddTagList);
        }

        /// <summary>
        /// To Get the list of indirect address tag(s) present in the screens.
        /// </summary>
        /// <returns>Tag Usage information in Arraylist Format</returns>
        public ArrayList GetUpdatedIndirectAddressTagIDList()
        {
            // Same screen-stamped list as GetIndirectAddressTagIDList, but only for non-ladder
            // screens whose ScreenFlag is set.
            ArrayList arrIndAddTagList = new ArrayList();

            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                ArrayList arrIndAddsTagList = new ArrayList();
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (_scrManagerScreens[scrCnt].ScreenFlag)
                    {
                        arrIndAddsTagList = _scrManagerScreens[scrCnt].GetIndirectTagIDList(arrIndAddsTagList);
                        for (int i = 0; i < arrIndAddsTagList.Count; i++)
                        {
                            CommonConstants.ScreenTagIDList list;
                            list = new CommonConstants.ScreenTagIDList();
                            list.screenNumber = _scrManagerScreens[scrCnt].ScreenNumber;
                            list.TagID = (int)arrIndAddsTagList[i];
                            arrIndAddTagList.Add(list);
                        }
                    }
                }
            }

            arrIndAddTagList.TrimToSize();
            return (arrIndAddTagList);
        }

        /// <summary>
        /// To Get the list of indirect address tag(s) present in a screen.
        /// </summary>
        /// <returns>Indirect TagID List in Arraylist Format</returns>
        public ArrayList GetIndirectAddressTagIDList(int pScrnIndex)
        {
            // Same as GetIndirectAddressTagIDList but for the one screen at pScrnIndex, which must
            // be a valid position in the list; a ladder screen gives an empty list.
            ArrayList arrIndAddTagList = new ArrayList();
            ArrayList arrIndAddsTagList = new ArrayList();

            if (!CommonConstants.IsLadderScreen(_scrManagerScreens[pScrnIndex].ScreenNumber))
            {
                arrIndAddsTagList = _scrManagerScreens[pScrnIndex].GetIndirectTagIDList(arrIndAddsTagList);
                for (int i = 0; i < arrIndAddsTagList.Count; i++)
                {
                    CommonConstants.ScreenTagIDList list;
                    list = new CommonConstants.ScreenTagIDList();
                    list.screenNumber = _scrManagerScreens[pScrnIndex].ScreenNumber;
                    list.TagID = (int)arrIndAddsTagList[i];
                    arrIndAddTagList.Add(list);
                }                
            }

            arrIndAddTagList.TrimToSize();
            return (arrIndAddTagList);
        }

        /// <summary>
        /// Assigns Tag Indirect Address bytes for a screen.
        /// </summary>
        /// <param name="piTagID">Tag ID.</param>
        /// <param name="pbtTagIndirectAddBytes">Indirect Address Bytes.</param>
        public void AssignIndirectTagAddressBytesForWebScreens(int piTagID, byte[] pbtTagIndirectAddBytes, int screenNumber,int x)
        {
            // Hands the indirect address bytes to every non-ladder screen whose number equals
            // screenNumber; the loop does not stop at a match, so duplicate numbers all receive
            // the bytes.
            for (int scrnCnt = 0; scrnCnt < _scrManagerScreens.Count; scrnCnt++)
            {
                if (_scrManagerScreens[scrnCnt].ScreenNumber == screenNumber)
                {
                    if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrnCnt].ScreenNumber))
                        _scrManagerScreens[scrnCnt].AssignIndirectTagAddressBytesForWebSreens(piTagID, pbtTagIndirectAddBytes);
                }
            }
        }

        /// <summary>
        /// To Get the list of Direct address tag(s) present in the screens.
        /// </summary>
        /// <returns>Tag Usage information in Arraylist Format</returns>
        public ArrayList GetDirectAddressTagIDListForWebScreens()
        {
            // Collects direct address tag IDs from non-ladder web screens into one flat list
            // threaded through each screen; no screen numbers are attached.
            ArrayList arrDirectAddTagList = new ArrayList();

            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                {
                    if (CommonConstants.IsWebScreen(_scrManagerScreens[scrCnt].ScreenNumber))
                    {
                        arrDirectAddTagList = _scrManagerScreens[scrCnt].GetDirectAddTagIDList(arrDirectAddTagList);
                    }
                }
            }

            arrDirectAddTagList.TrimToSize();
            return (arrDirectAddTagList);
        }

        /// <summary>
        /// Gets Total web screens.
        /// </summary>
        /// <returns>Total no web screens.</returns>
        public int GetTotalWebScreens()
        {
            // Counts screens whose full, unshifted type value equals nWEBSCR. This is a different
            // test from IsWebScreen, which is used elsewhere and judges by screen number.
            int nTotalWebScreens = 0;
            for (int iScrCount = 0; iScrCount < _scrManagerScreens.Count; iScrCount++)
            {
                int nScreenType = Convert.ToInt32(_scrManagerScreens[iScrCount].ScreenType);
                if (nScreenType == FlashParameters.nWEBSCR)
                {
                    nTotalWebScreens++;
                }
            }
            return nTotalWebScreens;
        }

        /// <summary>
        /// Gets Web Screen Index.
        /// </summary>
        /// <param name="piScreenNumber">Screen Number.</param>
        /// <returns>Index if present else -1.</returns>
        public int GetWebScreenIndex(ushort piScreenNumber)
        {
            // Returns the list position of the first screen with this number, or -1 if there is
            // none. The screen's type is not checked, so a non-web screen with that number is also
            // found.
            int nWebScreenIndex = -1;
            for (int iScrCount = 0; iScrCount < _scrManagerScreens.Count; iScrCount++)
            {
                if (_scrManagerScreens[iScrCount].ScreenNumber == piScreenNumber)
                {
                    nWebScreenIndex = iScrCount;
                    break;
                }
            }
            return nWebScreenIndex;
        }

        /// <summary>
        /// Gets List of web screen number.
        /// </summary>
        /// <returns>List of web screens number.</returns>
        public List<int> GetWebScreenNumbersList()
        {
            // Screen numbers come out in list order, one for each screen that IsWebScreen accepts;
            // the list is empty when there are none.
            List<int> iWebScreens = new List<int>();

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (CommonConstants.IsWebScreen(_scrManagerScreens[i].ScreenNumber))
                    iWebScreens.Add(_scrManagerScreens[i].ScreenNumber);
            }
            return iWebScreens;
        }


        /// <summary>
        /// Assigns Direct Tag Address bytes for a screen.
        /// </summary>
        /// <param name="piTagID">Tag ID.</param>
        /// <param name="pbtTagDirectAddBytes">Direct Address Bytes.</param>
        public void AssignDirectTagAddressBytesForWebScreens(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            // Applies the same direct address bytes to every non-ladder web screen, not to one
            // chosen screen.
            for (int scrnCnt = 0; scrnCnt < _scrManagerScreens.Count; scrnCnt++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[scrnCnt].ScreenNumber))
                {
                    if (CommonConstants.IsWebScreen(_scrManagerScreens[scrnCnt].ScreenNumber))
                    {
                        _scrManagerScreens[scrnCnt].AssignDirectTagAddressByteForWebScreens(piTagID, pbtTagDirectAddBytes);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the screen name for the screen.
        /// </summary>
        /// <param name="scrNumber">Screen number.</param>
        /// <returns>Screen name</returns>
        public string GetScreenName(int scrNumber)
        {
            // Returns the name of the first non-ladder screen with this number, ladder meaning a
            // type shifted right by six equal to nLADDERSCR; returns an empty string when none
            // matches.
            string scrName = string.Empty;
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                int nScreenType = Convert.ToInt32(_scrManagerScreens[scrCnt].ScreenType);
                nScreenType = (nScreenType >> 6);
                if (nScreenType != FlashParameters.nLADDERSCR)
                {
                    if (_scrManagerScreens[scrCnt].ScreenNumber == scrNumber)
                    {
                        scrName = _scrManagerScreens[scrCnt].ScreenName;
                        break;
                    }
                }
            }
            return scrName;
        }

        /// <summary>
        /// Generate HTML Pages.
        /// </summary>
        /// <param name="strProjectPath">Project Path.</param>
        /// <param name="scrNumber">Selected Screen Number.</param>
        public void GenerateHTMLPages(string strProjectPath,ushort scrNumber)
        {
            // A screen page is named from its number on the link page; until the site has been
            // written here (link page, header, index), the whole site is written, this page with it.
            if (!CommonConstants._sequencialScreenMap.ContainsKey(scrNumber) || !System.IO.File.Exists(strProjectPath + @"\HTML\h10.html"))
            {
                // Regenerates the whole site, and this screen's page with it, then stops so the
                // page is not written a second time.
                GenerateHTMLPages(strProjectPath);
                return;
            }
            // Drops this screen's entry before its page is written again, so its tag count is not
            // carried over from the last generation; the other screens' entries are kept.
            CommonConstants._noOfTagsPerScreen.Remove(scrNumber);
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                int nScreenType = Convert.ToInt32(_scrManagerScreens[scrCnt].ScreenType);
                // Only a screen whose unshifted type equals nWEBSCR and whose number matches gets
                // a page; any other number writes nothing.
                if (nScreenType == FlashParameters.nWEBSCR)
                {
                    if (_scrManagerScreens[scrCnt].ScreenNumber == scrNumber)
                    {
                        // Products that support QT get pages from GenerateHTMLPages_FP4; all
                        // others use GenerateHTMLPages.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            _scrManagerScreens[scrCnt].GenerateHTMLPages_FP4(strProjectPath);
                        else
                            _scrManagerScreens[scrCnt].GenerateHTMLPages(strProjectPath);
                    }
                }
            }
        }
        /// <summary>
        /// Generates HTML Pages.
        /// </summary>
        /// <param name="strProjectPath">Project Path.</param>
        public void GenerateHTMLPages(string strProjectPath)
        {
            // Counters restart at their base values for a fresh generation. _htmlWebscreenCnt
            // starts at 11, the page number GenerateIndexPage falls back to, after the header page
            // h9 and link page h10.
            CommonConstants._totalImageCnt = 2;
            CommonConstants._totalXMLCnt = 3;
            CommonConstants._htmlWebscreenCnt = 11;
            // The shared maps are cleared so no screen numbers or tag counts survive from an
            // earlier generation or another project.
            CommonConstants._noOfTagsPerScreen.Clear();
            CommonConstants._sequencialScreenMap.Clear();
            CommonConstants._noOfTagsPerXML.Clear();
            string htmlPath = strProjectPath + @"\HTML";

            // Creates the HTML folder, or deletes every file directly inside an existing one;
            // subfolders are left alone. A file that cannot be deleted throws and aborts the
            // generation before any page is written.
            if (!System.IO.Directory.Exists(htmlPath))
                System.IO.Directory.CreateDirectory(htmlPath);
            else
            {

                string[] files = System.IO.Directory.GetFiles(htmlPath);

                foreach (string s in files)
                {
                    System.IO.File.Delete(s);
                }
            }


            // Generating header page.

            GenerateHeaderPage(strProjectPath);

            // Generating Link page.
            GenerateLinkPage(strProjectPath);

            // Generating index page.
            GenerateIndexPage(strProjectPath);

            // Copying contents from template directory to project directory.
            CopyFilesFromTemp(strProjectPath);

            // Writes one page per screen whose unshifted type equals nWEBSCR, in list order, with
            // the same QT split as the single-screen overload.
            for (int scrCnt = 0; scrCnt < _scrManagerScreens.Count; scrCnt++)
            {
                int nScreenType = Convert.ToInt32(_scrManagerScreens[scrCnt].ScreenType);
                if (nScreenType == FlashParameters.nWEBSCR)
                {
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        _scrManagerScreens[scrCnt].GenerateHTMLPages_FP4(strProjectPath);
                    else
                        _scrManagerScreens[scrCnt].GenerateHTMLPages(strProjectPath);
                }
            }
        }

        /// <summary>
        /// Generates Header Page.
        /// </summary>
        /// <param name="strProjectPath">Project Path</param>
        public void GenerateHeaderPage(string strProjectPath)
        {
            // Writes h9.html, a 1024 by 45 pixel blue bar showing CommonConstants.strHeaderText.
            // The writer is created before the try block, so failing to open the file, for example
            // a missing HTML folder, throws to the caller, while errors during writing are
            // swallowed.
            string strHTML = strProjectPath + @"\HTML";
            System.IO.TextWriter Writestr = null;
            string strPageName = strHTML + "\\h9.html";

            Writestr = new System.IO.StreamWriter(strPageName);
            try
            {

                // HTML 4.01 Frameset doctype, matching the index page that loads this page into
                // its header frame.
                Writestr.WriteLine("<!DOCTYPE HTML PUBLIC " + '"' + "-//W3C//DTD HTML 4.01 Frameset//EN" + '"' + " " + '"' + "http://www.w3.org/TR/html4/frameset.dtd" + '"' + ">");
                Writestr.WriteLine("<html>");
                Writestr.WriteLine("<head>");

                Writestr.WriteLine("<meta http-equiv=" + '"' + "Content-Type" + '"' + " content=" + '"' + "text/html; charset=UTF-8" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "X-UA-Compatible" + '"' + " content=" + '"' + "IE=edge,chrome=1" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "Cache-control" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "pragma" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                Writestr.WriteLine("<meta name=" + '"' + "viewport" + '"' + " content=" + '"' + "width=device-width, initial-scale=1.0" + '"' + "/>");

                Writestr.WriteLine("<title>Header Page</title>");
                Writestr.WriteLine("</head>");

                Writestr.WriteLine("<body style=" + '"' + "background-color:#0033CC; width:1024px; height:45px; margin-top:0px; margin-left:0px;" + '"' + ">");
                Writestr.WriteLine("<div style=" + '"' + "margin-top:0px; margin-left:0px;" + '"' + ">");

                // The id "header" lets scripts find the title text element.
                Writestr.WriteLine("<font id=" + '"' + "header" + '"' + " style=" + '"' +"color:#FFFFFF;font-family:Verdana;font-size:24px;" + '"' + ">");
                Writestr.WriteLine(CommonConstants.strHeaderText);
                Writestr.WriteLine("</font>");
                Writestr.WriteLine("</div>");
                Writestr.WriteLine("</body>");
                Writestr.WriteLine("</html>");
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing flushes the buffered text to disk; the finally block runs even after a
                // swallowed write error, so the file handle is always released.
                if (Writestr != null)
                {
                    Writestr.Close();
                    Writestr = null;
                }
            }
        }

        /// <summary>
        /// Generates default index page.
        /// </summary>
        /// <param name="strProjectPath">Project Path.</param>
        public void GenerateIndexPage(string strProjectPath)
        {
            // Writes Default.html, a frameset page with header, left and content frames whose
            // sources are filled in by a LoadPages script when the frameset loads. Like the header
            // page, opening the file can throw to the caller, while write errors are swallowed.
            string strHTML = strProjectPath + @"\HTML";
            System.IO.TextWriter Writestr = null;
            string strPageName = strHTML + "\\Default.html";

            Writestr = new System.IO.StreamWriter(strPageName);

            try
            {
                Writestr.WriteLine("<!DOCTYPE HTML PUBLIC " + '"' + "-//W3C//DTD HTML 4.01 Frameset//EN" + '"' + " " + '"' + "http://www.w3.org/TR/html4/frameset.dtd" + '"' + ">");
                Writestr.WriteLine("<html>");
                Writestr.WriteLine("<head>");

                Writestr.WriteLine("<meta http-equiv=" + '"' + "Content-Type" + '"' + " content=" + '"' + "text/html; charset=UTF-8" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "X-UA-Compatible" + '"' + " content=" + '"' + "IE=edge,chrome=1" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "Cache-control" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                Writestr.WriteLine("<meta http-equiv=" + '"' + "pragma" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                Writestr.WriteLine("<meta name=" + '"' + "viewport" + '"' + " content=" + '"' + "width=device-width, initial-scale=1.0" + '"' + "/>");

                Writestr.WriteLine("<title>Default Page</title>");

                Writestr.WriteLine("<script>");
                // location.search includes the leading "?", so substring(5) strips "?SID=":
                // "?SID=ab12" gives "ab12", which is then passed on to every frame URL.
                Writestr.WriteLine("var GSID = window.location.search.substring(5);");
                // Setup XMLHttpRequest objects.
                Writestr.WriteLine("var GObjReq=null;");
                Writestr.WriteLine("var GEventListner=null;");
                Writestr.WriteLine("function LoadPages(){");

                // Load header page.
                if (CommonConstants.bEnableWebserverHeader)
                {
                    // With the header enabled, the header frame loads h9.html with the session ID
                    // appended.
                    Writestr.Write("document.getElementById(" + '"' + "header" + '"' + ").src =");
                    Writestr.WriteLine('"' + "h9.html?SID="+ '"'+ "+GSID;");
                }

                // Load frameset rows.
                if (CommonConstants.bEnableWebserverNavigation)
                {
                    // Local Navigation head.
                    Writestr.Write("document.getElementById(" + '"' + "header" + '"' + ").src =");
                    // Navigation also sets the header frame, so with both options on the header
                    // source is assigned twice with the same value.
                    Writestr.WriteLine('"' + "h9.html?SID=" + '"' + "+GSID;");

                    // Left navigation
                    Writestr.Write("document.getElementById(" + '"' + "left" + '"' + ").src =");
                    // The left frame loads the link page h10.html only when navigation is enabled;
                    // otherwise it keeps the placeholder "#".
                    Writestr.WriteLine('"' + "h10.html?SID=" + '"' + "+GSID;");
                    
                }
                // Falls back to page h11 when the default web screen has no entry in the
                // sequential map. GenerateHTMLPages writes this page after GenerateLinkPage has
                // filled the map.
                int nScreenNumber = CommonConstants._htmlWebscreenCnt;
                // If the map holds the default web screen, its sequential page number is used,
                // e.g. a map entry of 5 to 12 makes the content frame load "h12.html?SID=" plus
                // the session ID.
                if (CommonConstants._sequencialScreenMap.ContainsKey(CommonConstants.DefaultWebscreenNumber))
                {
                    nScreenNumber = (int)CommonConstants._sequencialScreenMap[CommonConstants.DefaultWebscreenNumber];
                }
                // The content frame is always given a page, whatever the header and navigation
                // settings.
                Writestr.Write("document.getElementById(" + '"' + "content" + '"' + ").src =");
                Writestr.WriteLine('"' + "h" + nScreenNumber + ".html?SID=" + '"' + "+GSID;");
                
                Writestr.WriteLine("}");
                Writestr.WriteLine("</script>");
                Writestr.WriteLine("</head>");

                // A header row height of 0 hides the header frame, but the frame still exists, so
                // LoadPages can find it by id.
                if (! CommonConstants.bEnableWebserverHeader)
                {
                    Writestr.WriteLine("<frameset rows=" + '"' + "0,*" + '"' + " frameborder=" + '"' +"0"+ '"' + " framespacing=" + '"' + "0"+ '"' + " onLoad=" + '"' + "LoadPages();" + '"' + ">");
                    Writestr.WriteLine("<frame id=" + '"' + "header" + '"' + " name=" + '"' + "header" + '"' + " src=" + '"' + "#" + '"' + " scrolling=" + '"' + "no" + '"' + ">");
                }
                else
                {
                    // With the header enabled the top row is 32 pixels high.
                    Writestr.WriteLine("<frameset rows=" + '"' + "32,*" + '"' + " frameborder=" + '"' + "0" + '"' + " framespacing=" + '"'+ "0" + '"' + " onLoad=" + '"' + "LoadPages();" + '"' + ">");
                    Writestr.WriteLine("<frame id=" + '"' + "header" + '"' + " name=" + '"' + "header" + '"' + " src=" + '"' + "#" + '"' + " scrolling=" + '"' + "no" + '"' + ">");    
                }
                // Load frameset cols.
                if (!CommonConstants.bEnableWebserverNavigation)
                {
                    Writestr.WriteLine("<frameset cols=" + '"' + "0,*" + '"' + " frameborder=" + '"' +"0" + '"' + " framespacing=" + '"' + "0" + '"'+ ">");
                    Writestr.WriteLine("<frame id=" + '"' + "left" + '"' + " name=" + '"' + "left" + '"' + " src=" + '"' + "#" + '"' + " marginheight=" + '"' +"0" + '"' + " marginwidth=" + '"' + "0" + '"'+ " scrolling=" + '"' +"auto" + '"' + " style=" + '"' + "border-style:groove;" + '"' + ">");
                    Writestr.WriteLine("<frame id=" + '"' + "content" + '"' + " name=" + '"' + "content" + '"' + " src=" + '"' + "#" + '"' + " marginheight=" + '"' +"0" + '"' + " marginwidth=" + '"' +"0" + '"' + " scrolling=" + '"' + "auto" + '"' + ">");
                }
                else
                {
                    Writestr.WriteLine("<frameset cols=" + '"' + "200,*" + '"' + " frameborder=" + '"' + "0" + '"' + " framespacing=" + '"' + "0" + '"' + ">");
                    Writestr.WriteLine("<frame id=" + '"' + "left" + '"' + " name=" + '"' + "left" + '"' + " src=" + '"' + "#" + '"' + " marginheight=" + '"' + "0" + '"' + " marginwidth=" + '"' + "0" + '"' + " scrolling=" + '"' + "auto" + '"' + " style=" + '"' + "border-style:groove;" + '"' + ">");
                    Writestr.WriteLine("<frame id=" + '"' + "content" + '"' + " name=" + '"' + "content" + '"' + " src=" + '"' + "#" + '"' + " marginheight=" + '"' + "0" + '"' + " marginwidth=" + '"' + "0" + '"' + " scrolling=" + '"' + "auto" + '"'  + " style=" + '"' + "border-style:groove;" + '"' + ">");
                }

                // Two closing tags because the column frameset is nested inside the row frameset.
                Writestr.WriteLine("</frameset>");
                Writestr.WriteLine("</frameset>");
                Writestr.WriteLine("</html>");
            }
            catch (Exception)
            {
            }
            finally
            {
                // The writer is closed in finally, even after a swallowed write error, so the file
                // is released for later regeneration, which deletes every file in the HTML folder.
                if (Writestr != null)
                {
                    Writestr.Close();
                    Writestr = null;
                }
            }
        }

        #endregion CommonMethods.
        #endregion Methods.
    }
}
