/*
 * Generates the web-screen output for a project and manages the web and email screens held in the
 * shared _scrManagerScreens list. GenerateLinkPage writes an HTML menu page that links each web
 * screen, and fills CommonConstants._sequencialScreenMap with screen-number-to-file-number pairs.
 * GenerateJSScript writes a login script, then copies support files from a Temp folder into the
 * project's HTML folder through CopyFilesFromTemp. New web screens take the first free number from
 * a per-type range, and the list is re-sorted after each addition. The remaining methods collect
 * web or email screen details, or forward tag address reads and writes to the non-ladder screen
 * that holds a given shape ID.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
namespace ClassList
{
    public partial class ScreenManager
    {
        #region "HTML support"
        /// <summary>
        /// Writes HTML\h10.html, a menu page with one positioned link per qualifying web screen,
        /// numbered from CommonConstants._htmlWebscreenCnt. For example, if that counter is 11 and
        /// two screens qualify, the links are h11.html at top 35px and h12.html at top 60px, and
        /// the map gets two entries pointing at 11 and 12.
        /// </summary>
        public void GenerateLinkPage(string strProjectPath)
        {
            string strHTMLPath = strProjectPath + "\\HTML";
            TextWriter sw = null;
            // Starts at 35 so the first entry sits just below the "Webscreens" header placed at
            // top 30px. Each written entry moves the next one down by 25px.
            int iTopPos = 35;
            int iFileCnt = CommonConstants._htmlWebscreenCnt;
            // The map is rebuilt on every call, so it only describes the page being written now.
            CommonConstants._sequencialScreenMap.Clear();//clear old sequencial data..            
            string outputFilePath = strHTMLPath + "\\h10.html";
            // The writer is opened before the try block, so an error here, such as a missing HTML
            // folder, leaves this method instead of being swallowed by the catch below.
            // GenerateJSScript is the method that creates that folder.
            sw = new StreamWriter(outputFilePath);
            try
            {
                sw.WriteLine("<!DOCTYPE HTML PUBLIC " + '"' + "-//W3C//DTD HTML 4.01 Frameset//EN" + '"' + " " + '"' +
                                "http://www.w3.org/TR/html4/frameset.dtd" + '"' + ">");
                sw.WriteLine("<html>");
                sw.WriteLine("<head>");
                sw.WriteLine("<meta http-equiv=" + '"' + "Content-Type" + '"' + " content=" + '"' + "text/html; charset=UTF-8" + '"' + "/>");
                sw.WriteLine("<meta http-equiv=" + '"' + "X-UA-Compatible" + '"' + " content=" + '"' + "IE=edge,chrome=1" + '"' + "/>");
                sw.WriteLine("<meta http-equiv=" + '"' + "Cache-control" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                sw.WriteLine("<meta http-equiv=" + '"' + "pragma" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                sw.WriteLine("<meta name=" + '"' + "viewport" + '"' + " content=" + '"' + "width=device-width, initial-scale=1.0" + '"' + "/>");
                sw.WriteLine("<title>Links Page</title>");
                sw.Write("<script ");
                sw.Write("type=" + '"' + "text/javascript" + '"');
                sw.Write(" language=" + '"' + "javascript" + '"');
                sw.Write(" src=" + '"' + "j1.js" + '"');
                sw.Write(">");
                sw.WriteLine("</script>");
                sw.WriteLine("<script>");
                // The self-invoking function starts a timer that calls CallBackSID every 480000 ms
                // (eight minutes) while the page stays open.
                sw.WriteLine("! function StartSIDAjax(){");
                sw.WriteLine("setInterval(CallBackSID, 480000);");
                sw.WriteLine("}();");
                sw.WriteLine("</script>");
                sw.WriteLine("</head>");


                // On load the body calls RequestForSID and blocks the context menu. When the page
                // is restored from the browser's back-forward cache (event.persisted), it calls
                // noBack.
                sw.WriteLine("<body background=" + '"' + "i1.gif" + '"' + " onLoad=" + '"' + "return RequestForSID();" + '"'
                              + " oncontextmenu=" + '"' + "return false;" + '"' + " onpageshow=" + '"' + "if (event.persisted) noBack();" + '"' + " "
                              + "style=" + '"' + "margin-top:0;margin-left:0;height:1024px;" + '"' + ">");

                sw.WriteLine("<div id=" + '"' + "dlogin" + '"' + " style=" + '"' + "position:absolute; left: 0px; top: 2px;" + '"' + ">");
                // The logout link loads login.html into the top window, unless the SessionExpired
                // handler returns false.
                sw.WriteLine("<a href=" + '"' + "login.html" + '"' + " " + "target=" + '"' + "_top" + '"' + " " + "onClick=" + '"' + "return SessionExpired(this);" + '"' + ">");
                sw.Write("<font id=" + '"' + "flogin" + '"' + " " + "style=" + '"' + "font-family:Arial;font-size:14px;color:#3333FF;" + '"' + ">");
                sw.WriteLine("Logout</font>");
                sw.WriteLine("</a>");
                sw.WriteLine("</div>");

                sw.WriteLine("<div id=" + '"' + "dscreens" + '"' + " " + "style=" + '"' + "position:absolute; left:0px; top: 30px;" + '"' + ">");
                sw.Write("<font id=" + '"' + "screens" + '"' + " " + "style=" + '"' + "font-family:Arial;font-size:14px;color:#3333FF;" + '"' + ">");
                sw.WriteLine("Webscreens</font>");
                sw.WriteLine("</div>");

                int iScreenCnt;
                string filePath;
                ushort usScrNumber;
                int iScreenType;
                // Walks the screens in list order, which AddNewProjectWebScreen keeps sorted. A
                // screen is listed only when its type is WebScreen and IsWebScreen also accepts
                // its number, so both checks must agree.
                for (iScreenCnt = 0; iScreenCnt < _scrManagerScreens.Count; iScreenCnt++)
                {
                    iScreenType = Convert.ToInt32(_scrManagerScreens[iScreenCnt].ScreenType);
                    if (iScreenType == (int)ScreenType.WebScreen)
                    {
                        if (CommonConstants.IsWebScreen(_scrManagerScreens[iScreenCnt].ScreenNumber))
                        {
                            //Create HTML page
                            filePath = "h" + iFileCnt + ".html";

                            // The div id "d", the font id "f" and the href all share the same file
                            // counter, so the element ids and page names stay in step. For
                            // example, counter 12 gives d12, f12 and h12.html.
                            sw.WriteLine("<div id=" + '"' + "d" + iFileCnt + '"' + " "
                                        + "style=" + '"' + "position:absolute; left: -20px; top:" + iTopPos + "px;" + '"' + ">");

                            sw.WriteLine("<ul>");
                            sw.WriteLine("<li>");
                            sw.Write("<a href=" + '"' + filePath + '"' + " " + "target=" + '"' + "content" + '"'
                                        + " " + "onClick=" + '"' + "return NavigateToPage(this);" + '"' + ">");


                            sw.Write("<font id=" + '"' + "f" + iFileCnt + '"' + " "
                                    + "style=" + '"' + "font-family:Arial;font-size:12px;color:#3333FF;" + '"' + ">");
                            sw.Write(_scrManagerScreens[iScreenCnt].ScreenName);
                            sw.WriteLine("</font>");
                            sw.WriteLine("</a>");
                            sw.WriteLine("</li>");
                            sw.WriteLine("</ul>");
                            sw.WriteLine("</div>");
                            usScrNumber = _scrManagerScreens[iScreenCnt].ScreenNumber;
                            // Records which generated file number belongs to this screen number,
                            // for use by the rest of the program once the page is written.
                            CommonConstants._sequencialScreenMap.Add(usScrNumber, iFileCnt);
                            iFileCnt = iFileCnt + 1;
                            iTopPos = iTopPos + 25;
                        }
                    }
                }
                sw.WriteLine("</body>");
                sw.WriteLine("</html>");
            }
            catch (Exception)
            {
            }
            finally
            {
                // The writer is closed in every case, including after an exception discarded by
                // the empty catch. In that case h10.html can be left holding only part of the
                // page.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }
        /// <summary>
        /// Writes HTML\Login.js, which defines OnSubmit for a form named aform with fields un and
        /// pw. The script stores SID and submits the form to the first qualifying web screen's
        /// page. It creates the HTML folder if needed, and once the writer has been opened it also
        /// copies the Temp files across.
        /// </summary>
        public void GenerateJSScript(string strProjectPath)
        {
            string strHTMLPath = strProjectPath + "\\HTML";
            TextWriter sw = null;
            try
            {
                string outputFilePath = strHTMLPath + "\\Login.js";
                if (!Directory.Exists(strHTMLPath))
                {
                    Directory.CreateDirectory(strHTMLPath);
                }
                sw = new StreamWriter(outputFilePath);
                sw.WriteLine("function OnSubmit()");
                sw.WriteLine("{");
                //code for checking user name and password
                sw.Write("if(document.aform.un.value==");
                sw.WriteLine("null)");
                sw.WriteLine("{");
                sw.Write("alert(");
                sw.WriteLine('"' + "Please enter the username" + '"' + ");");
                sw.WriteLine("return(false);");
                sw.WriteLine("}");
                sw.Write("else if(document.aform.pw.value==");
                sw.WriteLine("null)");
                sw.WriteLine("{");
                sw.Write("alert(");
                sw.WriteLine('"' + "Please enter the password" + '"' + ");");
                sw.WriteLine("return(false);");
                sw.WriteLine("}");

                //Get the default Screen number....start
                int iScreenCnt;
                int iScreenType;
                // Only the first web screen that passes both checks is used, and the break stops
                // the loop after it. The second closing brace written in this branch ends
                // OnSubmit. When no screen qualifies, the file ends after the password check.
                for (iScreenCnt = 0; iScreenCnt < _scrManagerScreens.Count; iScreenCnt++)
                {
                    iScreenType = Convert.ToInt32(_scrManagerScreens[iScreenCnt].ScreenType);
                    if (iScreenType == (int)ScreenType.WebScreen)
                    {
                        // IsWebScreen screens out numbers such as the login screen's, so the login
                        // page never submits back to itself.
                        if (CommonConstants.IsWebScreen(_scrManagerScreens[iScreenCnt].ScreenNumber))//To avoid login screen number
                        {
                            sw.WriteLine("else");
                            sw.WriteLine("{");
                            sw.WriteLine("document.getElementById(" + '"' + "SID" + '"' + ").value=SID;");
                            sw.Write("document.aform.action=");
                            // The target page is named from the screen name, not the h-number used
                            // by GenerateLinkPage. A screen named Webscreen1 gives the action
                            // "Webscreen1.html?SID=" followed by the browser's SID value.
                            sw.WriteLine('"' + _scrManagerScreens[iScreenCnt].ScreenName + ".html?SID=" + '"' + "+ SID;");
                            sw.WriteLine("document.aform.submit();");
                            sw.WriteLine("return(true);");
                            sw.WriteLine("}");
                            sw.WriteLine("}");
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // The copy runs only when the writer was opened. If creating the folder or opening
                // Login.js threw, sw is still null and no files are copied. An exception thrown by
                // CopyFilesFromTemp here is not caught, so it leaves this method.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                    //copy files from temp directory to html directory
                    CopyFilesFromTemp(strProjectPath);
                }
            }
        }
        /// <summary>
        /// Copies the files in a Temp folder under the process's current working directory into the
        /// project's HTML folder, overwriting existing files of the same name. Only top-level files
        /// are copied, because Directory.GetFiles does not descend into subfolders. When the Temp
        /// folder is absent, nothing happens.
        /// </summary>
        public void CopyFilesFromTemp(string strProjectPath)
        {
            string strHTMLPath = strProjectPath + "\\HTML";
            string strFromCopyPath = Directory.GetCurrentDirectory() + "\\Temp";
            string[] files;
            if (Directory.Exists(strFromCopyPath))
            {
                files = Directory.GetFiles(strFromCopyPath);
            }
            else
            {
                return;
            }
            string strFilename;
            foreach (string _file in files)
            {
                strFilename = Path.GetFileName(_file);
                // j3.js and j4.js are deliberately left out of the copy. Every other file name is
                // copied as-is.
                if ((strFilename != "j3.js") && (strFilename != "j4.js"))
                    File.Copy(_file, strHTMLPath + "\\" + strFilename, true);
            }
        }
        #endregion
        #region WEB/EMAIL ONLY
        /// <summary>
        /// Builds a full-size web screen and adds it to the list. The screen number always comes
        /// from the WebScreen range, while the passed _scrType is stored only as the header's
        /// _BasePopupType. Bounds, background color and print settings come from the current
        /// product data.
        /// </summary>
        public void AddNewProjectWebScreen(ScreenType _scrType, short pProductID)
        {
            Screen.Prizm3ScreenHeader _scrHeader = new Screen.Prizm3ScreenHeader();
            // Allocates an array of 11 zero bytes, so the reserved field is never null when the
            // header is used.
            _scrHeader._Reserved = new byte[11];
            Shape.EV3Shape _shape = new Shape.EV3Shape();
            _scrHeader.usScreenNumber = GetDefaultNewScreenNumber(ScreenType.WebScreen);
            _scrHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(pProductID));
            _scrHeader._BasePopupType = Convert.ToByte(_scrType);
            _scrHeader._TopLeftX = 0;
            _scrHeader._TopLeftY = 0;
            _scrHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            _scrHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            _scrHeader._AllObjectSize = 0;
            _scrHeader._CharactersToPrint = Convert.ToUInt16(CommonConstants.ProductDataInfo.NoOfCharactersToPrint);
            _scrHeader._ScreenPrintColumns = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenColumns);

            Screen webScreen = new Screen(_scrHeader, _shape);
            webScreen.ProductID = (ProductID)this.ProductID;
            // Set after the Screen is constructed, and the header is then assigned to
            // Prizm3ScreenStructure below, so the stored header includes this value.
            _scrHeader._BytesForWaitForPLCData = 1;

            webScreen.Prizm3ScreenStructure = _scrHeader;
            // The name counts from 1 within the web range. Number 64000 gives Webscreen1 and 64005
            // gives Webscreen6. When the range is full, GetDefaultNewScreenNumber returns 64900,
            // which gives Webscreen901.
            webScreen.ScreenName = "Webscreen" + (_scrHeader.usScreenNumber - 64000 + 1);
            webScreen.NewlyCreatedScreen = Convert.ToByte(true);
            this._scrManagerScreens.Add(webScreen);
            // The progress event is raised before sorting, so a handler sees the new screen at the
            // end of the list.
            ExportObjProgressEvent(webScreen);
            // The list is re-sorted with CompareScreenNumber after every addition. The HTML and
            // script generators depend on this order to decide which web screen comes first.
            this._scrManagerScreens.Sort(CompareScreenNumber);
        }

        /// <summary>
        /// Returns the lowest number in [start, end) that no screen of any type uses yet. For
        /// example, with web screens 64000 and 64001 present it returns 64002. An empty list
        /// returns the range start without any scan. A type not listed below leaves both bounds at
        /// 0, so the result is 0.
        /// </summary>
        public ushort GetDefaultNewScreenNumber(ScreenType pScreenType)
        {
            ushort retScreenNumber = 0;
            ushort usStartScrNum = 0;
            ushort usEndScrNum = 0;

            if (pScreenType == ScreenType.Base)
            {
                // Base and GSM screens share the range starting at 1. When UnitType is above 0 the
                // end drops to 64990, which keeps them below the template range that starts at
                // 64991.
                if (CommonConstants.ProductDataInfo.UnitType > 0)
                {
                    usStartScrNum = 1;
                    usEndScrNum = 64990;
                }
                else
                {
                    usStartScrNum = 1;
                    usEndScrNum = 65534;
                }
            }
            else if (pScreenType == ScreenType.GSM)
            {
                if (CommonConstants.ProductDataInfo.UnitType > 0)
                {
                    usStartScrNum = 1;
                    usEndScrNum = 64990;
                }
                else
                {
                    usStartScrNum = 1;
                    usEndScrNum = 65534;
                }
            }
            else if (pScreenType == ScreenType.Ladder)
            {
                usStartScrNum = 50000;
                usEndScrNum = 60000;
            }
            else if (pScreenType == ScreenType.Popup)
            {
                usStartScrNum = 65001;
                usEndScrNum = 65534;
            }
            else if (pScreenType == ScreenType.Template)
            {
                usStartScrNum = 64991;
                usEndScrNum = 65000;
            }
            else if (pScreenType == ScreenType.EmailScreen)
            {
                usStartScrNum = 63950;
                usEndScrNum = 63965;
            }
            else if (pScreenType == ScreenType.WebScreen)
            {
                usStartScrNum = 64000;
                usEndScrNum = 64900;
            }
            if (this._scrManagerScreens.Count != 0)
            {
                int i;
                int j;

                // The end bound is exclusive here. Each candidate number is compared against every
                // screen, so the cost grows with the range size times the screen count.
                for (j = usStartScrNum; j < usEndScrNum; j++)
                {
                    for (i = 0; i < _scrManagerScreens.Count; i++)
                    {
                        if (j == _scrManagerScreens[i].ScreenNumber)
                        {
                            break;
                        }
                    }
                    // The inner loop reaches Count only when no screen matched j, which marks j as
                    // free.
                    if (i == _scrManagerScreens.Count)
                    {
                        retScreenNumber = Convert.ToUInt16(j);
                        break;
                    }
                }

                // When every number in the range is taken, the range end itself is returned,
                // without checking whether a screen already uses it.
                if (j == usEndScrNum)
                {
                    retScreenNumber = usEndScrNum;
                }
            }
            else
            {
                retScreenNumber = usStartScrNum;
            }
            return retScreenNumber;
        }
        /// <summary>
        /// Returns FillScreenInfo results for web screens in list order, skipping any screen whose
        /// number is 0.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetAllWebScreensInfoExceptFactory()
        {
            List<CommonConstants.ScreenInfo> pScreensInfo = new List<CommonConstants.ScreenInfo>();
            int iType;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                iType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                if (_scrManagerScreens[i].ScreenNumber != 0 && iType == Convert.ToInt32(ScreenType.WebScreen))
                    pScreensInfo.Add(FillScreenInfo(i));
            }
            return pScreensInfo;
        }
        /// <summary>
        /// Removes whichever screen has this number, whatever its type. DirtyFlag is set only when
        /// a screen was actually found and removed, and a -1 index means no match.
        /// </summary>
        public void DeleteWebScreenOnProductConversion(int ScreenNumber)
        {
            int index = GetScreenIndex(ScreenNumber);
            if (index != -1)
            {
                this._scrManagerScreens.RemoveAt(index);
                DirtyFlag = true;
            }
        }
        /// <summary>
        /// Same as the web version above, but filtered to email screens, still skipping screen
        /// number 0.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetAllEmailScreensInfoExceptFactory()
        {
            List<CommonConstants.ScreenInfo> pScreensInfo = new List<CommonConstants.ScreenInfo>();
            int iType;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                iType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                if (_scrManagerScreens[i].ScreenNumber != 0 && iType == Convert.ToInt32(ScreenType.EmailScreen))
                    pScreensInfo.Add(FillScreenInfo(i));
            }
            return pScreensInfo;
        }
        /// <summary>
        /// Counts every email screen, including one numbered 0, which the two list methods above
        /// leave out.
        /// </summary>
        public int GetTotalEmailScreens()
        {
            int screenscount = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                int screentype = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                if (screentype == (int)ScreenType.EmailScreen)
                {
                    screenscount++;
                }
            }
            return screenscount;
        }

        #region"Email Task"
        /// <summary>
        /// Returns true when deleting the group would affect a task. The answer comes entirely from
        /// IsEmailGroupUsedInTask.
        /// </summary>
        public bool EmailGroupDelete_Usage(string pgroupName)
        {
            // Is there any email task shape references email group

            return IsEmailGroupUsedInTask(pgroupName);
        }

        /// <summary>
        /// Asks each screen in turn and stops at the first one that reports the group in use. An
        /// empty list gives false.
        /// </summary>
        public bool IsEmailGroupUsedInTask(string groupname)
        {
            bool IsGroupUsed = false;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].IsEmailGroupUsedInTask_usage(groupname))
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Collects the numbers of email screens, except number 0, in list order.
        /// </summary>
        public List<int> GetEmailNumbersList()
        {
            List<int> emailNumbersList = new List<int>();

            int iType;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                iType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                if (_scrManagerScreens[i].ScreenNumber != 0 && iType == Convert.ToInt32(ScreenType.EmailScreen))
                    emailNumbersList.Add(_scrManagerScreens[i].ScreenNumber);
            }
            return emailNumbersList;
        }
        #endregion
        #region ITag for object addresses of all Product Format - 20/06/12
        /// <summary>
        /// Forwards the bytes to every screen whose number matches, skipping ladder screens. It
        /// also skips any matching screen whose DirtyFlag is not set, so only modified screens
        /// receive new indirect address bytes.
        /// </summary>
        public void AssignIndirectTagAddressBytes(int piTagID, byte[] pbtTagIndirectAddBytes, int screenNumber, int x)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber == screenNumber)
                {
                    if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                    {
                        if (_scrManagerScreens[i].DirtyFlag)
                            _scrManagerScreens[i].AssignIndirectTagAddressBytes(piTagID, pbtTagIndirectAddBytes);
                    }
                }
            }
        }
        /// <summary>
        /// The same list object is passed through each non-ladder screen, and each screen returns
        /// the list to carry on with, so IDs accumulate across screens in list order. TrimToSize
        /// then drops the spare capacity.
        /// </summary>
        public ArrayList GetIndirectAddressShapeIDList()
        {
            ArrayList indAddShItList = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                    indAddShItList = _scrManagerScreens[i].GetIndirectAddShapeIDList(indAddShItList);
            }
            indAddShItList.TrimToSize();

            return indAddShItList;
        }
        /// <summary>
        /// Builds the direct-address shape ID list the same way as the indirect list above, through
        /// each non-ladder screen in order.
        /// </summary>
        public ArrayList GetDirectAddShapeIDList()
        {
            ArrayList dirAddShItList = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                    dirAddShItList = _scrManagerScreens[i].GetDirectAddShapeIDList(dirAddShItList);
            }
            dirAddShItList.TrimToSize();

            return dirAddShItList;
        }
        /// <summary>
        /// Like the other setters below, this hands the update to the first non-ladder screen
        /// containing the shape ID and then stops. If no screen contains the shape, nothing changes
        /// and no error is raised.
        /// </summary>
        public void SetShapeIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetShapeIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Passes the main tag and the three dimension tag IDs and names to the first non-ladder
        /// screen containing the shape, for shapes addressed as arrays.
        /// </summary>
        public void SetShapeIndirectAddressTagIDForArray(int piTagID, int piShapeID, int piTagID1D, int piTagID2D, int piTagID3D, string piTagName1, string piTagName2, string piTagName3)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetShapeIndirectAddTagIDForArray(piTagID, piShapeID, piTagID1D, piTagID2D, piTagID3D, piTagName1, piTagName2, piTagName3);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Direct-address counterpart of the setter above, updating only the first matching
        /// non-ladder screen.
        /// </summary>
        public void SetShapeDirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetShapeDirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Overload for shapes with several bars. piBarNo tells the owning screen which bar's
        /// indirect tag to set.
        /// </summary>
        public void SetShapeIndirectAddressTagID(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetShapeIndirectAddTagID(piTagID, piShapeID, piBarNo);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// pimeterNo picks which meter of the speedometer shape receives the tag. Only the first
        /// matching non-ladder screen is updated.
        /// </summary>
        public void SetSpeedometerIndirectAddressTagID(int piTagID, int piShapeID, int pimeterNo)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetSpeedometerIndirectAddressTagID(piTagID, piShapeID, pimeterNo);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the indirect tag for a trend shape's span, on the first non-ladder screen holding
        /// the shape.
        /// </summary>
        public void SetTrendShapeSpanIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetTrendShapeSpanIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the trend shape's low-limit indirect tag. It follows the same first-match lookup as
        /// the span setter.
        /// </summary>
        public void SetTrendShapeLowLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetTrendShapeLowLimitIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the trend shape's high-limit indirect tag, on the first matching non-ladder screen
        /// only.
        /// </summary>
        public void SetTrendShapeHighLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetTrendShapeHighLimitIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Per-bar overload for trend shapes. piBarNo selects the trend line whose indirect tag is
        /// set.
        /// </summary>
        public void SetTrendShapeIndirectAddressTagID(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetTrendShapeIndirectAddTagID(piTagID, piShapeID, piBarNo);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// piStartEndNo selects the start or end entry of a historical trend shape whose indirect
        /// tag is set.
        /// </summary>
        public void SetHisTrendStartEndIndirectAddressTagID(int piTagID, int piShapeID, int piStartEndNo)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetHisTrendStartEndIndirectAddTagID(piTagID, piShapeID, piStartEndNo);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the list from the first non-ladder screen containing the shape, so later screens
        /// are never asked. When no screen holds the shape, the result is an empty list, not null.
        /// </summary>
        public List<byte[]> GetIndirectTagAddressBytes(int piShapeID)
        {
            List<byte[]> btIndirectTagTemp = new List<byte[]>();
            int j = 0;
            byte[] btsingleBar = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        return _scrManagerScreens[i].GetShapeIndirectAddBytes(piShapeID);
                    }
                }
            }
            return btIndirectTagTemp;
        }
        /// <summary>
        /// Unlike the setters, this scans every screen without stopping, so if several non-ladder
        /// screens report the shape, the last one wins. A new 6-byte zeroed array is returned when
        /// none does.
        /// </summary>
        public byte[] GetDirectTagAddressBytes(int piShapeID)
        {
            byte[] byDirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        byDirectTagTemp = _scrManagerScreens[i].GetShapeDirectAddBytes(piShapeID);
                    }
                }
            }
            return byDirectTagTemp;
        }
        /// <summary>
        /// Per-bar read. It follows the same last-match rule and 6-byte default as the direct read
        /// above.
        /// </summary>
        public byte[] GetIndirectTagAddressBytes(int piBarNo, int piShapeID)
        {
            byte[] btSingleTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        btSingleTagTemp = _scrManagerScreens[i].GetShapeIndirectAddBytes(piBarNo, piShapeID);
                    }
                }
            }
            return btSingleTagTemp;
        }
        /// <summary>
        /// Reads the trend span's indirect address bytes, with the same full scan and 6-byte
        /// default.
        /// </summary>
        public byte[] GetTrendSpanIndirectTagAddressBytes(int piShapeID)
        {
            byte[] bySpanIndirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        bySpanIndirectTagTemp = _scrManagerScreens[i].GetTrendShapeSpanIndirectAddBytes(piShapeID);
                    }
                }
            }
            return bySpanIndirectTagTemp;
        }
        /// <summary>
        /// Reads the indirect address bytes for one meter of a speedometer shape. The last matching
        /// non-ladder screen wins.
        /// </summary>
        public byte[] GetSpeedometerIndirectTagAddressBytes(int pMeterNo, int piShapeID)
        {
            byte[] bySpIndirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        bySpIndirectTagTemp = _scrManagerScreens[i].GetSpeedometerIndirectAddBytes(pMeterNo, piShapeID);
                    }
                }
            }
            return bySpIndirectTagTemp;
        }
        /// <summary>
        /// Collects xy-plot shape IDs by threading one list through every non-ladder screen, as the
        /// address ID lists above do.
        /// </summary>
        public ArrayList GetxyPlotShapeIDList()
        {
            ArrayList indAddShItList = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    indAddShItList = _scrManagerScreens[i].GetxyPlotShapeIDList(indAddShItList);
                }
            }
            indAddShItList.TrimToSize();

            return indAddShItList;
        }
        /// <summary>
        /// Reads the X-axis low-limit indirect bytes of an xy-plot shape, defaulting to six zero
        /// bytes when the shape is not found.
        /// </summary>
        public byte[] GetxyPlotLowLimitIndirectTagAddressBytesX(int piShapeID)
        {
            byte[] bySpIndirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        bySpIndirectTagTemp = _scrManagerScreens[i].GetxyPlotShapeLowLimitIndirectAddBytesX(piShapeID);
                    }
                }
            }
            return bySpIndirectTagTemp;
        }
        /// <summary>
        /// Sets the X-axis low-limit indirect tag on the first non-ladder screen that holds the
        /// xy-plot shape.
        /// </summary>
        public void SetxyPlotShapeLowLimitIndirectAddressTagIDX(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeLowLimitIndirectAddTagIDX(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// X-axis high-limit read, with the same full scan, last-match rule and 6-byte default.
        /// </summary>
        public byte[] GetxyPlotHighLimitIndirectTagAddressBytesX(int piShapeID)
        {
            byte[] bySpIndirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        bySpIndirectTagTemp = _scrManagerScreens[i].GetxyPlotShapeHighLimitIndirectAddBytesX(piShapeID);
                    }
                }
            }
            return bySpIndirectTagTemp;
        }
        /// <summary>
        /// X-axis high-limit setter. It stops after the first matching non-ladder screen.
        /// </summary>
        public void SetxyPlotShapeHighLimitIndirectAddressTagIDX(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeHighLimitIndirectAddTagIDX(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Y-axis low-limit read, following the same scan and default as the X-axis reads.
        /// </summary>
        public byte[] GetxyPlotLowLimitIndirectTagAddressBytesY(int piShapeID)
        {
            byte[] bySpIndirectTagTemp = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        bySpIndirectTagTemp = _scrManagerScreens[i].GetxyPlotShapeLowLimitIndirectAddBytesY(piShapeID);
                    }
                }
            }
            return bySpIndirectTagTemp;
        }

        #endregion
    }
}
