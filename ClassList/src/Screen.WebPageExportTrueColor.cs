/*
 * Exports one designer screen as a static HTML page for a web server, plus JPEG copies of its
 * pictures. GenerateHTMLPages_FP4 opens h{n}.html in an HTML folder under the project and writes a
 * head that holds either an inline NavigateToPage script or the tag-XML variables. It then writes
 * a fixed-size container in which each shape of _screenShapes becomes an absolutely positioned
 * div, built by a switch on the shape kind. Element ids come from counters local to the call,
 * while CommonConstants._totalImageCnt and CommonConstants._noOfTagsPerXML keep their values
 * between calls, so exporting screen after screen keeps image file names apart and builds up the
 * tag counts. If anything fails after the file is opened, the partly written page is deleted and
 * the exception passes on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ExpansionConfiguration;

namespace ClassList
{
    public partial class Screen
    {
        #region Function GenerateHTMLPages_FP4
        /// <summary>
        /// Writes this screen's page into strProjectPath\HTML and returns nothing; the result is
        /// the file on disk plus any JPEGs it saves beside it. The project path is joined with a
        /// backslash, so a path P yields P\HTML\h{n}.html. Calling it again for the same screen
        /// rewrites the page, but its pictures are saved again under new numbers, because the image
        /// counter is shared by every call.
        /// </summary>
        public void GenerateHTMLPages_FP4(string strProjectPath)
        {
            // Holds the project path only long enough to build strLocalHTMLPath; nothing reads it
            // afterwards.
            string strFilepath = "";

            string strLocalHTMLPath = "";
            // Declared outside the try so that both the catch and the finally can reach it. It
            // stays null until the StreamWriter is opened, and the catch relies on that to tell
            // whether there is a page file to delete.
            TextWriter sw = null;
            // Numbers the img ids ("i2", "i3", ...) within this one page. It starts at 2 and
            // advances once per exported picture, apart from the global counter that names the
            // JPEG files, so an img id and its file number need not match.
            int currNextImageID = 2;
            // One counter shared by the interactive controls: tag buttons, coil fields and
            // register fields. The same number is written as a control's id and in its hidden
            // companions h{id} and b{id}, so each control advances it before writing them. The
            // two-tag buttons advance it a second time.
            int currListBtnID = 0;
            // Numbers the "v" ids of wrappers that carry show/hide animation. It is advanced
            // before it is written, so the first animated wrapper on a page is v1.
            int currVisibilityDivID = 0;
            // These class names tie the markup to the script at the end of the page. The ready
            // handler there hides ".Visibility" by a literal selector, so renaming
            // vvsVisibilityClassName without changing that selector would leave animated objects
            // visible when the page loads.
            string vvsVisibilityClassName = "Visibility";
            string vvsFlashClassName = "Flash";
            // Overwritten for every shape from FlashScrollSpeed before the switch runs, so each
            // case reads the value that belongs to the current shape.
            int currFlash = 0;
            // Numbers the "d" ids of plain wrappers. It advances after every drawn object,
            // including those that were given a "v" id instead, so d-numbers follow the object's
            // position among drawn objects and can skip. Example: a picture, then an animated
            // button, then a label give d1, v1 (counter moves on to 3), d3.
            int vvsDivID = 1;
            // Numbers GOTO buttons g1, g2, ... in the order they appear in _screenShapes; no other
            // kind touches it.
            int NextButtonID = 1;
            // Set once from GetTotalNoOfTags; its value alone chooses which script block goes into
            // the head.
            int currNumberOfTags = 0;
            // NEXT buttons draw from sequence1 and PREV buttons from sequence2. Both start at 1
            // and are post-incremented, so each kind is numbered on its own under the "np" prefix.
            int sequence1 = 1;
            int sequence2 = 1;

            strFilepath = strProjectPath;
            // The page and every file it refers to by relative name (its JPEGs and j4.js) live in
            // this one HTML subfolder of the project.
            strLocalHTMLPath = strFilepath + "\\HTML";

            try
            {
                // Directory.CreateDirectory also builds any missing parent folders and does
                // nothing if the folder is already there.
                if (!Directory.Exists(strLocalHTMLPath))
                {
                    Directory.CreateDirectory(strLocalHTMLPath);
                }

                // The file name uses the sequential number mapped to ScreenNumber, not
                // ScreenNumber itself. The navigation buttons build their '/h{n}.html' targets
                // from the same map, so a page's name and the links that point at it agree.
                // Example: if ScreenNumber maps to 3, the page is HTML\h3.html.
                string strPath = strLocalHTMLPath + "\\h" + CommonConstants._sequencialScreenMap[ScreenNumber] + ".html";

                // We want the stream to destroy any file it finds.
                sw = new StreamWriter(strPath);

                // Write a line to the file.
                sw.WriteLine("<!DOCTYPE HTML PUBLIC " + '"' + "-//W3C//DTD HTML 4.01 Frameset//EN" + '"' + " " + '"' + "http://www.w3.org/TR/html4/frameset.dtd" + '"' + ">");
                // The page is opened with a frameset doctype and runs inside a parent frame set:
                // the navigation script below reads parent.GSID and loads pages into
                // parent.frames[2].
                sw.WriteLine("<html>");
                sw.WriteLine("<head>");
                // The charset declared here matches the UTF-8 encoding that a StreamWriter opened
                // by path uses by default.
                sw.WriteLine("<meta http-equiv=" + '"' + "Content-Type" + '"' + " content=" + '"' + "text/html; charset=UTF-8" + '"' + "/>");
                // X-UA-Compatible asks older Internet Explorer for its newest rendering mode. The
                // two no-cache headers that follow tell the browser to fetch the page again rather
                // than reuse a stored copy.
                sw.WriteLine("<meta http-equiv=" + '"' + "X-UA-Compatible" + '"' + " content=" + '"' + "IE=edge,chrome=1" + '"' + "/>");
                sw.WriteLine("<meta http-equiv=" + '"' + "Cache-control" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                sw.WriteLine("<meta http-equiv=" + '"' + "pragma" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                // The viewport width follows the device, while the body below keeps its fixed
                // pixel size, so a smaller screen scrolls rather than shrinking the layout.
                sw.WriteLine("<meta name=" + '"' + "viewport" + '"' + " content=" + '"' + "width=device-width, initial-scale=1.0" + '"' + "/>");
                // ScreenName also becomes the body id below, so the same text appears in the tab
                // title and as the page's element id.
                sw.WriteLine("<title>" + ScreenName + "</title>");

                // GetTotalNoOfTags receives the HTML folder path. Its result picks between the two
                // head scripts below, and the same number is stored in _noOfTagsPerXML when this
                // screen is listed in _noOfTagsPerScreen.
                currNumberOfTags = GetTotalNoOfTags(strLocalHTMLPath);
                if (currNumberOfTags == 0)
                {
                    // With no tags, the page carries its own NavigateToPage. Given the clicked
                    // button, it clears parent.GObjReq, appends "?SID=" and the parent's GSID to
                    // the button's name, and loads that URL into the parent's third frame.
                    // Example: a button named '/h4.html' with GSID 17 loads '/h4.html?SID=17'. A
                    // null argument changes nothing, and the function returns true either way.
                    sw.WriteLine("<script>");
                    sw.WriteLine("function NavigateToPage(ObjLinkVar){");
                    sw.WriteLine("if(ObjLinkVar != null){");
                    sw.WriteLine("parent.GObjReq=null;");
                    // Write rather than WriteLine, so the "+parent.GSID;" written next finishes
                    // the same JavaScript statement on the same line.
                    sw.Write("var url=ObjLinkVar.name+" + '"' + "?SID=" + '"');
                    sw.WriteLine("+parent.GSID;");
                    sw.WriteLine("parent.frames[2].location.href=url;");
                    sw.WriteLine("}");
                    sw.WriteLine("return(true);");
                    sw.WriteLine("}");
                    sw.WriteLine("</script>");
                }


                // A non-zero count first has GenerateTagsXML_FP4 write to the same folder. Only if
                // this screen has an entry in _noOfTagsPerScreen does the head then get a script
                // that exposes that entry as xmlName and the screen number as SNmbr.
                if (currNumberOfTags != 0)
                {
                    GenerateTagsXML_FP4(strLocalHTMLPath);

                    if (CommonConstants._noOfTagsPerScreen.ContainsKey(ScreenNumber) == true)
                    {
                        sw.WriteLine("<script>");


                        // The count is stored under the string form of this screen's
                        // _noOfTagsPerScreen value, not under ScreenNumber; that same value is
                        // written as xmlName on the next line, so the key and the page variable
                        // agree.
                        CommonConstants._noOfTagsPerXML.Add(CommonConstants._noOfTagsPerScreen[ScreenNumber].ToString(), currNumberOfTags);
                        // Both values are wrapped in double quotes, so SNmbr is a JavaScript
                        // string even though ScreenNumber is numeric. Example: screen 5 writes var
                        // SNmbr="5".
                        sw.WriteLine("var xmlName=" + '"' + CommonConstants._noOfTagsPerScreen[ScreenNumber] + '"');
                        sw.WriteLine("var SNmbr=" + '"' + ScreenNumber + '"');
                        sw.WriteLine("</script>");
                    }
                }
                sw.WriteLine("</head>");
                // The body turns off the context menu by returning false from oncontextmenu. When
                // the browser restores the page from its back-forward cache (event.persisted is
                // true), it calls noBack(). The style attribute opened on the next line is closed
                // by the single quote character written after the margins.
                sw.Write("<body id=" + '"' + ScreenName + '"' + " oncontextmenu=" + '"' + "return false;" + '"' + " onpageshow=" + '"' + "if (event.persisted) noBack();" + '"');
                sw.Write(" style=" + '"');

                // Body and container both take the fixed WEB_SCREEN_WIDTH by WEB_SCREEN_HEIGHT.
                // Shape coordinates are written as pixels from the top-left corner, so they map
                // one to one onto the page.
                sw.Write("width:" + CommonConstants.WEB_SCREEN_WIDTH + "px; height:" + CommonConstants.WEB_SCREEN_HEIGHT + "px; ");

                // Zero margins put the body's corner at the viewport's corner, so a shape at
                // designer position (0,0) is drawn at the page's top-left.
                sw.Write(" margin-left:0px;margin-top:0px;");
                sw.Write('"');
                sw.WriteLine(">");
                /*** Draw the Screen Code Here. ***/
                sw.Write("<div id=" + '"' + "container" + '"');

                // uiScreenBgTrueColor is read as a packed ARGB value. ColorTranslator.ToHtml turns
                // a colour built this way into #RRGGBB and drops the alpha byte. Example:
                // 0xFF336699 becomes #336699.
                Color currWebScreenBgColor = Color.FromArgb((int)uiScreenBgTrueColor);

                sw.Write(" style=" + '"');
                // position:relative makes the container the reference box for every child's
                // position:absolute, so each shape's left and top are measured from the
                // container's corner rather than the page's.
                sw.Write("position:relative; ");
                
                sw.Write(" width:" + CommonConstants.WEB_SCREEN_WIDTH + "px; ");
                sw.Write(" height:" + CommonConstants.WEB_SCREEN_HEIGHT + "px; ");
               
                // With the web-server border flag off, the container gets a zero-width solid
                // border. Both branches write the same background colour.
                if (CommonConstants.bEnableWebserverBorder == false)
                    sw.Write(" border-style:solid;border-width:0px;background-color:" + System.Drawing.ColorTranslator.ToHtml(currWebScreenBgColor) + ";");
                else
                    sw.Write(" border-style:solid;border-width:" + "px;background-color:" + System.Drawing.ColorTranslator.ToHtml(currWebScreenBgColor) + ";");
                sw.Write(" margin-left:0px;margin-top:0px;");
                // The container's opening tag ends here; every shape div written by the loop is
                // its child until the container is closed after the loop.
                sw.WriteLine('"' + ">");
                // Declared outside the loop and overwritten for every shape; only the cases that
                // write an animated wrapper read them.
                string currShowHideAnimation;
                string currShowHideOnOff;
                string currShowHideLowLimit;
                string currShowHideHighLimit;
                string currShowHideWithinOutSide;
                // Shapes are written in list order. Absolutely positioned siblings with no z-index
                // are painted in document order, so where shapes overlap, a later shape in
                // _screenShapes covers an earlier one.
                for (int i = 0; i < _screenShapes.Count; i++)
                {
                    // currShape and _screenShapes[i] are the same object; the repeated casts in
                    // the cases below read the same properties through the list.
                    Shape currShape = (Shape)_screenShapes[i];
                    // A bool prints as "True" or "False". Animated wrappers are written only when
                    // this flag is true, so data-anim always carries "True" wherever it appears.
                    currShowHideAnimation = currShape.ShowHideAnimation.ToString();
                    // A non-zero IsTagRegOrBit result is labelled "Reg" and zero "Bit". In the
                    // cases below, "Bit" always goes with data-showBit and "Reg" with data-low and
                    // data-high, because both come from the same test.
                    currShowHideOnOff = ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) != 0 ? "Reg" : "Bit";
                    // Only the value 1 means Within; 0 or any other value is written as OutSide.
                    currShowHideWithinOutSide = currShape.ShowHideWithinOutSide != 1 ? "OutSide" : "Within";
                    // The limits are turned into text for every shape but are used only in the
                    // register branch of an animated wrapper.
                    currShowHideLowLimit = currShape.ShowHideLowLimit.ToString();
                    currShowHideHighLimit = currShape.ShowHideHighLimit.ToString();
                    // Only speeds 128, 129 and 130 become flash codes 1, 2 and 3. Every other
                    // value, including 0, gives 0. The code is written to data-flash on the
                    // wrappers that carry that attribute.
                    switch (currShape.FlashScrollSpeed)
                    {
                        case 128:
                            currFlash = 1;
                            break;
                        case 129:
                            currFlash = 2;
                            break;
                        case 130:
                            currFlash = 3;
                            break;
                        default:
                            currFlash = 0;
                            break;
                    }
                    // Each case writes one wrapper div. With ShowHideAnimation the wrapper gets a
                    // "v" id, the Visibility class and the data-* animation attributes; otherwise
                    // it gets a "d" id and, for most kinds, the Flash class. The case then writes
                    // the content and the closing div. Popup, hold and copy kinds, and any kind
                    // not listed, write nothing and advance no counter.
                    switch (currShape._shapeID)
                    {
                        // An empty slot writes nothing and leaves every counter unchanged.
                        case DrawingObjects.NOOBJECT:
                            {
                            }
                            break;
                        // An advanced picture is exported as a JPEG copy of its image file, shown
                        // by an img stretched to the shape's box.
                        case DrawingObjects.ADVANCEDPICTURE:
                            {
                                AdvancedPicture currPicObj = (AdvancedPicture)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    // The visibility counter advances before the id is written, so
                                    // ids start at v1 and never repeat within a page.
                                    currVisibilityDivID++;
                                    // This repeats the test behind currShowHideOnOff. A zero
                                    // result writes data-showBit with the raw ShowHideOnOff value
                                    // and leaves out the limits.
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');

                                    }
                                    else
                                    {
                                        // A non-zero result writes the low and high limits,
                                        // together with the Within/OutSide choice, in place of a
                                        // bit state.
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                         " data-flash=" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    // Without animation the wrapper still gets the Flash class and
                                    // data-flash, so a flash code applies even to a shape that
                                    // never hides.
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // Only left and top go on the wrapper; the size is set on the img
                                // inside it.
                                sw.Write("position:absolute; left: " + currPicObj.ShapeTL.X + "px; top: " + currPicObj.ShapeTL.Y + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                string currImgName = "";
                                // The file name comes from the global _totalImageCnt, not from
                                // currNextImageID, so names stay unique across every screen
                                // exported into the same folder while img ids restart on each
                                // page. Example: with _totalImageCnt at 7, this picture is saved
                                // as i7.jpg and the next one as i8.jpg.
                                currImgName = "i" + CommonConstants._totalImageCnt + ".jpg";
                                // The image is loaded from ImageName and re-encoded as JPEG
                                // whatever its original format. A missing or unreadable file
                                // throws here, and the catch then deletes the page; JPEGs already
                                // saved for earlier shapes stay in the folder.
                                Bitmap currImageBmp = new Bitmap(currPicObj.ImageName);
                                currImageBmp.Save(strLocalHTMLPath + "\\" + currImgName, ImageFormat.Jpeg);
                                // The img uses the JPEG name as both src and name, and takes its
                                // id from the page-local currNextImageID.
                                sw.Write("<img id=" + '"' + "i" + currNextImageID + '"' + " src=" + '"' + currImgName + '"' + " name=" + '"' + currImgName + '"');
                                sw.Write(" style=" + '"');
                                // Width and height are the differences between the bottom-right
                                // and top-left corners, so the picture is stretched to the
                                // designed box. Example: TL (10,20) and BR (110,70) give 100px by
                                // 50px.
                                sw.Write(" width:" + (currPicObj.ShapeBR.X - currPicObj.ShapeTL.X) + "px;");
                                sw.Write(" height:" + (currPicObj.ShapeBR.Y - currPicObj.ShapeTL.Y) + "px;");
                                sw.Write(('"'));
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                // Three counters advance together after every picture: the page's
                                // img id, the global file number and the div number. Leaving one
                                // out would reuse an id or overwrite a file.
                                currNextImageID++;
                                CommonConstants._totalImageCnt++;
                                vvsDivID++;
                            }
                            break;
                        // A cursor is exported exactly like an advanced picture: same wrapper,
                        // same JPEG copy and img sizing, and the same three counters advance.
                        case DrawingObjects.CURSOR:
                            {
                                AdvancedCursor currPicObj = (AdvancedCursor)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                         " data-flash=" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                sw.Write("position:absolute; left: " + currPicObj.ShapeTL.X + "px; top: " + currPicObj.ShapeTL.Y + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                string currImgName = "";
                                // Cursors share the global image counter with the other picture
                                // kinds, so a cursor and a picture never write to the same file.
                                currImgName = "i" + CommonConstants._totalImageCnt + ".jpg";
                                // As with pictures, a missing ImageName file throws here and sends
                                // control to the catch.
                                Bitmap currImageBmp = new Bitmap(currPicObj.ImageName);
                                currImageBmp.Save(strLocalHTMLPath + "\\" + currImgName, ImageFormat.Jpeg);
                                sw.Write("<img id=" + '"' + "i" + currNextImageID + '"' + " src=" + '"' + currImgName + '"' + " name=" + '"' + currImgName + '"');
                                sw.Write(" style=" + '"');
                                sw.Write(" width:" + (currPicObj.ShapeBR.X - currPicObj.ShapeTL.X) + "px;");
                                sw.Write(" height:" + (currPicObj.ShapeBR.Y - currPicObj.ShapeTL.Y) + "px;");
                                sw.Write(('"'));
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                currNextImageID++;
                                CommonConstants._totalImageCnt++;
                                vvsDivID++;
                            }
                            break;
                        // A GOTO becomes a button inside its wrapper. Clicking it calls
                        // NavigateToPage with the button, which reads the target path from the
                        // button's name attribute.
                        case DrawingObjects.GOTO:
                            {
                                BitWizard currGotoScreenObj = (BitWizard)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash=" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // Unlike the picture wrappers, this one is given the shape's
                                // width; the height is set on the button itself.
                                sw.Write("position:absolute; left: " + currGotoScreenObj.ShapeTL.X + "px; top: " + currGotoScreenObj.ShapeTL.Y + "px; width:" + (currGotoScreenObj.ShapeBR.X - currGotoScreenObj.ShapeTL.X) + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");

                                // If the target screen number is not in _sequencialScreenMap,
                                // nextScreenNo stays 0 and the button points at '/h0.html'.
                                // Example: a target mapped to 4 gives the name '/h4.html'.
                                int nextScreenNo = 0;
                                if (CommonConstants._sequencialScreenMap.ContainsKey(currGotoScreenObj.ScreenNumber))
                                {
                                    nextScreenNo = (int)CommonConstants._sequencialScreenMap[currGotoScreenObj.ScreenNumber];
                                }

                                // The caption is OnTextChar at index IndexSimLang, turned into a
                                // string. The target path sits in single quotes, which HTML
                                // accepts just as it does double quotes.
                                sw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(currGotoScreenObj.OnTextChar[currGotoScreenObj.IndexSimLang]) + '"' + " id=" + '"' + "g" + NextButtonID + '"' + " name='/h" + nextScreenNo + ".html' onClick=" + '"' + "return NavigateToPage(this);" + '"');

                                sw.Write(" style=" + '"');

                                // The button fills the shape's box exactly. Example: TL (5,5) and
                                // BR (85,35) give an 80px by 30px button.
                                sw.Write("height: " + (currGotoScreenObj.ShapeBR.Y - currGotoScreenObj.ShapeTL.Y) + "px; width: " + (currGotoScreenObj.ShapeBR.X - currGotoScreenObj.ShapeTL.X) + "px;");
                                // Every button gets a white outset border, whatever the shape's
                                // own border settings are.
                                sw.Write(" border:outset; border-color:#FFFFFF;");
                                // Text and background colours are packed ARGB values, converted to
                                // #RRGGBB as for the screen background.
                                sw.Write(" color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtTrueCol)) + ";");
                                sw.Write(" background-color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtBgTrueCol)) + ";");
                                // With Gradient equal to 1, the background shorthand written after
                                // background-color overrides it. "to top" puts OnTxtBgTrueCol at
                                // the bottom and ShapeGradientFillTrueColor at the top. Any other
                                // value keeps the flat colour.
                                if (currGotoScreenObj.Gradient == 1)
                                {
                                    sw.Write("background:linear-gradient(to top," + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtBgTrueCol)) + "," +
                                    (System.Drawing.ColorTranslator.ToHtml(currGotoScreenObj.ShapeGradientFillTrueColor)) + ");");
                                }

                                // The face name comes from a short array; the size uses the font's
                                // width field, written in px.
                                sw.Write(" font-family:" + CommonConstants.ShortArrayToString(currGotoScreenObj.OnTextCharOfFaceName) + ";");
                                sw.Write(" font-size:" + currGotoScreenObj.OnTextFontInfo._fFontWidth + "px;");


                                // Underline and strikeout combine into one text-decoration. When
                                // neither flag is 1, nothing is written and the browser's default
                                // for a button applies.
                                if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 1) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 0))
                                    // Button text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 0) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 1) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");


                                // Italic is written only when the flag is exactly 1.
                                if (currGotoScreenObj.OnTextFontInfo._fItalic == 1)
                                    // Button text is italic
                                    sw.Write(" font-style:italic;");

                                // _fWeight is written as a bare CSS number. Example: 700 renders
                                // bold and 400 normal.
                                sw.Write(" font-weight:" + currGotoScreenObj.OnTextFontInfo._fWeight + ";");
                                sw.Write('"');
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                // A GOTO advances the div counter and its own g counter, but not
                                // currListBtnID, so control ids are not affected by navigation
                                // buttons.
                                vvsDivID++;
                                NextButtonID++;
                            }
                            break;
                        // NEXT and PREV share this block; only the target screen and the counter
                        // feeding the "np" id differ.
                        case DrawingObjects.NEXT:
                        case DrawingObjects.PREV:
                            {
                                int nextTagID = 0;
                                BitWizard currGotoScreenObj = (BitWizard)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash=" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // The wrapper carries the position and width, as for GOTO; the
                                // button below sets its own height and width.
                                sw.Write("position:absolute; left: " + currGotoScreenObj.ShapeTL.X + "px; top: " + currGotoScreenObj.ShapeTL.Y + "px; width:" + (currGotoScreenObj.ShapeBR.X - currGotoScreenObj.ShapeTL.X) + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");


                                int nextScreenNo = 0;
                                // NEXT asks GetNextWebScreenNo, and PREV asks
                                // GetPreviousWebScreenNo, for a neighbour of this screen. That
                                // number is then translated through _sequencialScreenMap, and a
                                // missing entry leaves the link at '/h0.html'.
                                if (currShape._shapeID == DrawingObjects.NEXT)
                                {
                                    ushort siblingScreenNumber = GetNextWebScreenNo(ScreenNumber);

                                    if (CommonConstants._sequencialScreenMap.ContainsKey(siblingScreenNumber))
                                        nextScreenNo = (int)CommonConstants._sequencialScreenMap[siblingScreenNumber];
                                    // Post-increment: this button takes the current value and the
                                    // counter moves on for the next NEXT button.
                                    nextTagID = sequence1++;
                                }
                                else
                                {
                                    ushort previousScreenNumber = GetPreviousWebScreenNo(ScreenNumber);

                                    if (CommonConstants._sequencialScreenMap.ContainsKey(previousScreenNumber))
                                        nextScreenNo = (int)CommonConstants._sequencialScreenMap[previousScreenNumber];
                                    // PREV buttons count separately in sequence2, so adding a NEXT
                                    // button leaves the numbering of PREV buttons unchanged.
                                    nextTagID = sequence2++;
                                }
                                // Apart from the "np" id, the markup matches the GOTO button, and
                                // clicking goes through NavigateToPage in the same way.
                                sw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(currGotoScreenObj.OnTextChar[currGotoScreenObj.IndexSimLang]) + '"' + " id=" + '"' + "np" + nextTagID + '"' + " name='/h" + nextScreenNo + ".html' onClick=" + '"' + "return NavigateToPage(this);" + '"');

                                sw.Write(" style=" + '"');

                                sw.Write("height: " + (currGotoScreenObj.ShapeBR.Y - currGotoScreenObj.ShapeTL.Y) + "px; width: " + (currGotoScreenObj.ShapeBR.X - currGotoScreenObj.ShapeTL.X) + "px;");

                                // Styling from here to the closing tag repeats the GOTO button:
                                // white outset border, ARGB colours, optional gradient and the
                                // on-text font.
                                sw.Write(" border:outset; border-color:#FFFFFF;");
                                sw.Write(" color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtTrueCol)) + ";");
                                sw.Write(" background-color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtBgTrueCol)) + ";");
                                if (currGotoScreenObj.Gradient == 1)
                                {
                                    sw.Write("background:linear-gradient(to top," + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currGotoScreenObj.OnTxtBgTrueCol)) + "," +
                                    (System.Drawing.ColorTranslator.ToHtml(currGotoScreenObj.ShapeGradientFillTrueColor)) + ");");
                                }

                                sw.Write(" font-family:" + CommonConstants.ShortArrayToString(currGotoScreenObj.OnTextCharOfFaceName) + ";");
                                sw.Write(" font-size:" + currGotoScreenObj.OnTextFontInfo._fFontWidth + "px;");


                                if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 1) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 0))
                                    // Button text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 0) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currGotoScreenObj.OnTextFontInfo._fUnderline == 1) && (currGotoScreenObj.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");


                                if (currGotoScreenObj.OnTextFontInfo._fItalic == 1)
                                    // Button text is italic
                                    sw.Write(" font-style:italic;");

                                sw.Write(" font-weight:" + currGotoScreenObj.OnTextFontInfo._fWeight + ";");

                                sw.Write('"');
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                // Navigation buttons advance only the div counter and their own id
                                // counter; currListBtnID is left alone.
                                vvsDivID++;
                            }
                            break;
                        // Every tag-writing button kind shares this block. The kind is passed to
                        // the page as data-name, and the tags and constant come from the shape's
                        // first press task.
                        case DrawingObjects.SET:
                        case DrawingObjects.RESET:
                        case DrawingObjects.TOGGLE:
                        case DrawingObjects.WRITEVALUETOTAG:
                        case DrawingObjects.ADDVALUETOTAG:
                        case DrawingObjects.SUBTRACTVALUEFROMTAG:
                        case DrawingObjects.ADDTAGS:
                        case DrawingObjects.SUBTRACTTAGS:
                        case DrawingObjects.MOMENTARY:
                            {
                                //for both bit and word
                                BitWizard currBitWizard = (BitWizard)_screenShapes[i];
                                // The id advances before use, so the first control on a page has
                                // id 1. Coil and register fields draw from the same counter.
                                currListBtnID++;

                                // The wrapper logic matches the navigation buttons: an animated
                                // shape gets a "v" wrapper and any other shape a "d" wrapper with
                                // the Flash class.
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash=" + '"' + currFlash + '"');
                                    }
                                    
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                sw.Write("position:absolute; left: " + currBitWizard.ShapeTL.X + "px; top: " + currBitWizard.ShapeTL.Y + "px; width:" + (currBitWizard.ShapeBR.X - currBitWizard.ShapeTL.X) + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                // The caption uses OnTextChar at IndexSimLang. Every such button
                                // carries name "BitButton" and passes itself to OnSetButton when
                                // clicked.
                                sw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(currBitWizard.OnTextChar[currBitWizard.IndexSimLang]) + '"');
                                sw.Write(" name= " + '"' + "BitButton" + '"');
                                // The id is the bare number, with no prefix, so it shares a number
                                // space with the coil and register fields.
                                sw.Write(" id=" + '"' + currListBtnID + '"');
                                sw.Write(" onClick=" + '"' + "OnSetButton(this);" + '"');
                                // data-name holds the shape kind in its string form so the page
                                // can tell the kinds apart; data-val always starts at "0".
                                sw.Write(" data-name=" + '"' + currShape._shapeID + '"');
                                sw.Write(" data-val=" + '"' + "0" + '"');
                                // Only the first press task is read, so the shape must have at
                                // least one. An empty list throws at index 0 and the page is
                                // deleted by the catch. pressTaskIdx is the task's position in
                                // TaskManager.TaskManagerTasks and is used only for the constant
                                // below.
                                List<int> pressTaskIdList = ((Shape)_screenShapes[i]).GetPressTaskIDList();
                                int pressTaskID = pressTaskIdList[0];
                                int pressTaskIdx = TaskManager.GetTaskIDIndex(pressTaskID);
                                // data-IA is the numeric id of the task's first tag, written as
                                // decimal text.
                                int primaryPressTagID = TaskManager.GetTagID1(pressTaskID);//IndirectAddress
                                string primaryPressTagAddress = "";
                                primaryPressTagAddress = primaryPressTagID.ToString();
                                sw.Write(" data-IA=" + '"' + primaryPressTagAddress + '"');
                                // Tag-to-tag arithmetic also writes the second tag as data-src-IA
                                // and advances currListBtnID a second time, so the next control's
                                // id skips a number. Example: an ADDTAGS button with id 4 makes
                                // the following field id 6.
                                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADDTAGS || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.SUBTRACTTAGS)
                                {
                                    int sourceTagID = TaskManager.GetTagID2(pressTaskID);//SrcIA
                                    string sourceTagAddress = "";
                                    sourceTagAddress = sourceTagID.ToString();
                                    sw.Write(" data-src-IA=" + '"' + sourceTagAddress + '"');
                                    currListBtnID++;
                                }
                                // Buttons that write, add or subtract a value carry the constant
                                // that GetTaskValue reads from the task at pressTaskIdx. Every
                                // other kind writes data-Number "0".
                                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADDVALUETOTAG)
                                {
                                    sw.Write(" data-Number=" + '"' + GetTaskValue(TaskManager.TaskManagerTasks[pressTaskIdx]) + '"');
                                }
                                else
                                {
                                    sw.Write(" data-Number=" + '"' + "0" + '"');
                                }
                                
                                // The style that follows repeats the navigation buttons: the box
                                // size, a white outset border, ARGB colours, an optional gradient
                                // and the on-text font.
                                sw.Write(" style=" + '"');

                                sw.Write("height: " + (currBitWizard.ShapeBR.Y - currBitWizard.ShapeTL.Y) + "px; width: " + (currBitWizard.ShapeBR.X - currBitWizard.ShapeTL.X) + "px;");
                                sw.Write(" border:outset; border-color:#FFFFFF;");
                                sw.Write(" color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currBitWizard.OnTxtTrueCol)) + ";");
                                sw.Write(" background-color:" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currBitWizard.OnTxtBgTrueCol)) + ";");
                                // As on the navigation buttons, a Gradient of 1 writes a
                                // background shorthand that overrides the flat background-color
                                // written just before it.
                                if (currBitWizard.Gradient == 1)
                                {
                                    sw.Write("background:linear-gradient(to top," + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)currBitWizard.OnTxtBgTrueCol)) + "," +
                                    (System.Drawing.ColorTranslator.ToHtml(currBitWizard.ShapeGradientFillTrueColor)) + ");");
                                }

                                sw.Write(" font-family:" + CommonConstants.ShortArrayToString(currBitWizard.OnTextCharOfFaceName) + ";");
                                sw.Write(" font-size:" + currBitWizard.OnTextFontInfo._fFontWidth + "px;");


                                // With neither underline nor strikeout equal to 1, no
                                // text-decoration is written.
                                if ((currBitWizard.OnTextFontInfo._fUnderline == 1) && (currBitWizard.OnTextFontInfo._fStrikeOut == 0))
                                    // Button text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currBitWizard.OnTextFontInfo._fUnderline == 0) && (currBitWizard.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currBitWizard.OnTextFontInfo._fUnderline == 1) && (currBitWizard.OnTextFontInfo._fStrikeOut == 1))
                                    // Button text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");


                                if (currBitWizard.OnTextFontInfo._fItalic == 1)
                                    // Button text is italic
                                    sw.Write(" font-style:italic;");

                                sw.Write(" font-weight:" + currBitWizard.OnTextFontInfo._fWeight + ";");

                                sw.Write('"');
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                // Only the div counter advances here; currListBtnID was already
                                // advanced at the top of the case.
                                vvsDivID++;
                            }
                            break;
                        // Static text has no animation or flash wrapper. It always gets a "d" id,
                        // and the text sits in a font element whose id is "obj" plus ObjectID.
                        case DrawingObjects.TEXTOBJECT:
                            {
                                TextObject currTxtObj = (TextObject)_screenShapes[i];
                                sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"');
                                sw.Write(" style=" + '"');
                                // Only left and top are set; the box takes the size of its text.
                                sw.Write("position:absolute; left: " + currTxtObj.ShapeTL.X + "px; top: " + currTxtObj.ShapeTL.Y + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                sw.Write("<font id=" + '"' + "obj" + currTxtObj.ObjectID + '"');
                                sw.Write(" style=" + '"');

                                // ShapeBorder 1 gives a solid border, 2 a double one, and any
                                // other value none; the colour written next is always black.
                                if (currTxtObj.ShapeBorder == 1)
                                    sw.Write(" border-style:solid;");
                                else if (currTxtObj.ShapeBorder == 2)
                                    sw.Write(" border-style:double;");
                                else
                                    sw.Write(" border-style:none;");

                                sw.Write(" border-color:Black;");
                                // The text colour is written in rgb() form from the Color's red,
                                // green and blue parts, so alpha is dropped as with ToHtml.
                                sw.Write(" color:rgb(" + currTxtObj.ShapeTextColor.R + "," + currTxtObj.ShapeTextColor.G + "," + currTxtObj.ShapeTextColor.B + ")");
                                sw.Write('"');
                                sw.Write(">");
                                // TextObjectText is written as it stands, on its own line inside
                                // the font element.
                                sw.WriteLine(currTxtObj.TextObjectText);
                                sw.WriteLine("</font>");
                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // An animated label wizard gets both classes ("Visibility Flash"), so
                        // hiding and flashing act on the same wrapper.
                        case DrawingObjects.TEXTWIZARD:
                            {
                                TextWizard currLblObj = (TextWizard)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        // The bit-tag branch matches the other kinds except for
                                        // the extra Flash class.
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        "  data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        "  data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low =" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    // Without animation the label gets the usual "d" wrapper with
                                    // the Flash class.
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // With a border the outer box shrinks by 2 in each direction;
                                // without one it keeps the width and grows 1 in height. Example:
                                // TL (0,0) and BR (100,40) give 98 by 38 with a border, 100 by 41
                                // without. With a gradient the background goes on this outer div;
                                // the bordered branch writes background-color first, and the later
                                // shorthand overrides it.
                                if (currLblObj.ShapeGradient == 1)
                                {
                                    if (currLblObj.ComProp_Border == 1)
                                    {
                                        sw.Write("position:absolute; left: " + currLblObj.ShapeTL.X + "px; top: " + currLblObj.ShapeTL.Y + "px; width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X - 2) + "px; height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y - 2) + "px;" +
                                                 "background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTrueBgCol))) + ";" +
                                                 "background:linear-gradient(to top," + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTrueBgCol))) + "," +
                                                 (ColorTranslator.ToHtml(currLblObj.ShapeGradientFillTrueColor)) + ");");
                                    }
                                    else
                                    {
                                        sw.Write("position:absolute; left: " + currLblObj.ShapeTL.X + "px; top: " + currLblObj.ShapeTL.Y + "px; width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X) + "px; height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y + 1) + "px;" +
                                                 "background:linear-gradient(to top," + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTrueBgCol))) + "," +
                                                 (ColorTranslator.ToHtml(currLblObj.ShapeGradientFillTrueColor)) + ");");
                                    }
                                }
                                else
                                {
                                    if (currLblObj.ComProp_Border == 1)
                                    {
                                        sw.Write("position:absolute; left: " + currLblObj.ShapeTL.X + "px; top: " + currLblObj.ShapeTL.Y + "px; width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X - 2) + "px; height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y - 2) + "px;");
                                    }
                                    else
                                    {
                                        sw.Write("position:absolute; left: " + currLblObj.ShapeTL.X + "px; top: " + currLblObj.ShapeTL.Y + "px; width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X) + "px; height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y + 1) + "px;");
                                    }
                                }
                                sw.Write('"');
                                sw.WriteLine(">");
                                // display:table-cell with vertical-align:middle centres the
                                // label's text vertically inside its box.
                                sw.Write("<label id=" + '"' + "obj" + currLblObj.ObjectID + '"' + " wrap=" + '"' + "hard" + '"');
                                sw.Write(" style=" + '"');
                                sw.Write(" display:table-cell; " +
                                          " vertical-align:middle;");
                                // A bordered label gets a 1px solid border and shrinks by 2 in
                                // width and 3 in height. An unbordered label matches the outer div
                                // (full width, height plus 1). Example: a 100 by 40 shape gives 98
                                // by 37, or 100 by 41.
                                if (currLblObj.ComProp_Border == 1)
                                {
                                    sw.Write(" border-style:solid;");
                                    sw.Write(" border-width:1px;");
                                    sw.Write(" width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X - 2) + "px;");
                                    sw.Write(" height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y - 3) + "px;");
                                }
                                else
                                {
                                    sw.Write(" border-style:none;");
                                    sw.Write(" width:" + (currLblObj.ShapeBR.X - currLblObj.ShapeTL.X) + "px;");
                                    sw.Write(" height:" + (currLblObj.ShapeBR.Y - currLblObj.ShapeTL.Y + 1) + "px;");
                                }
                                // Border and text colours are packed ARGB values turned into
                                // #RRGGBB. The border colour is written even when the border style
                                // is none.
                                sw.Write(" border-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTrueBorderCol))) + ";");
                                sw.Write(" color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTextTrueCol))) + ";");


                                // The flat background goes on the label only when there is no
                                // gradient; with a gradient the colour lives on the outer div.
                                if (currLblObj.ShapeGradient == 0)
                                    sw.Write(" background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currLblObj.TxtWizardTrueBgCol))) + ";");
                                sw.Write(" font-family:" + CommonConstants.ShortArrayToString(currLblObj.CharOfFaceName) + ";");
                                // The label's size is written in pt, while the buttons use px, so
                                // the same number renders larger here. Example: 12 gives 12pt,
                                // which browsers draw as 16px.
                                sw.Write(" font-size:" + currLblObj.FontInformation._fFontWidth + "pt;");

                                // As on the buttons, when neither flag is 1 no text-decoration is
                                // written.
                                if ((currLblObj.FontInformation._fUnderline == 1) && (currLblObj.FontInformation._fStrikeOut == 0))
                                    // Label text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currLblObj.FontInformation._fUnderline == 0) && (currLblObj.FontInformation._fStrikeOut == 1))
                                    // Label text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currLblObj.FontInformation._fUnderline == 1) && (currLblObj.FontInformation._fStrikeOut == 1))
                                    // Label text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");


                                if (currLblObj.FontInformation._fItalic == 1)
                                    // Label text is italic
                                    sw.Write(" font-style:italic;");

                                sw.Write(" font-weight:" + currLblObj.FontInformation._fWeight + ";");
                                // The text is centred horizontally as well; the WriteLine that
                                // follows ends the style on a new line inside the attribute, which
                                // CSS ignores.
                                sw.Write(" text-align:center;");
                                // overflow:hidden clips text that does not fit the box, and
                                // white-space:normal lets it wrap at spaces.
                                sw.WriteLine(" resize:none; line-height:100%; overflow:hidden;white-space:normal;padding-top:0px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                // The text comes from TextChar at IndexSimLang, turned into a
                                // string and written on its own line inside the label.
                                sw.WriteLine(CommonConstants.IntArrayToString(currLblObj.TextChar[currLblObj.IndexSimLang]));
                                sw.WriteLine("</label>");
                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // A coil entry is a text input followed by two hidden inputs. Its animated
                        // wrapper carries neither data-flash nor the Flash class, and its plain
                        // wrapper carries no class at all.
                        case DrawingObjects.DATAENTRYCOIL:
                            {
                                CoilDataEntry currCoilDEObj = (CoilDataEntry)_screenShapes[i];
                                currListBtnID++;

                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low =" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"');
                                }
                                sw.Write(" style=" + '"');
                                // The outer box shrinks by 2 by 3 for a single border and 6 by 7
                                // for a double one, and keeps its full size with no border.
                                // Example: a 100 by 30 shape gives 98 by 27, 94 by 23, or 100 by
                                // 30.
                                if (currCoilDEObj.ShapeBorder == 1)
                                    // In STYLE, it is Single Line
                                    sw.Write("position:absolute; left: " + currCoilDEObj.ShapeTL.X + "px; top: " + currCoilDEObj.ShapeTL.Y + "px; width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X - 2) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y - 3) + "px;");
                                else if (currCoilDEObj.ShapeBorder == 2)
                                    // In STYLE, it is Double line
                                    sw.Write("position:absolute; left: " + currCoilDEObj.ShapeTL.X + "px; top: " + currCoilDEObj.ShapeTL.Y + "px; width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X - 6) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y - 7) + "px;");
                                else
                                    sw.Write("position:absolute; left: " + currCoilDEObj.ShapeTL.X + "px; top: " + currCoilDEObj.ShapeTL.Y + "px; width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y) + "px;");

                                sw.Write('"');
                                sw.WriteLine(">");

                                string currOffText = CommonConstants.IntArrayToString(currCoilDEObj.OnTextChar[currCoilDEObj.IndexSimLang]);
                                string currOnText = CommonConstants.IntArrayToString(currCoilDEObj.OffTextChar[currCoilDEObj.IndexSimLang]);
                                sw.Write("<input type=" + '"' + "text" + '"' + " align=" + '"' + "right" + '"' + " value=" + '"' + currOnText + '"'
                                + " id=" + '"' + currListBtnID + '"');
                                // The name is the id with "bit" added, so the field is found both
                                // by number and as a bit field.
                                sw.Write(" name=" + '"' + currListBtnID + "bit" + '"');
                                // OnFocusCntrl and OnChangeCntrl run on focus and blur, and
                                // CoilDataEntryValidate checks each key press; returning false
                                // from onKeyPress stops the key.
                                sw.Write(" onFocus=" + '"' + "OnFocusCntrl(this);" + '"' + " onBlur=" + '"' + "OnChangeCntrl(this);" + '"' +
                                " onKeyPress =" + '"' + "return CoilDataEntryValidate(this,event);" + '"');
                                // maxlength is the longer of the two texts; when they are equal
                                // the on-text size is used, which is the same number.
                                if (currCoilDEObj.SizeOfOffText > currCoilDEObj.SizeOfOnText)
                                {
                                    sw.Write(" maxlength=" + '"' + currCoilDEObj.SizeOfOffText + '"');
                                }
                                else
                                {
                                    sw.Write(" maxlength=" + '"' + currCoilDEObj.SizeOfOnText + '"');
                                }
                                sw.Write(" style=" + '"');
                                // The inner input mirrors the outer sizes for single and double
                                // borders. With no border it shrinks by 1 by 2 instead. Example: a
                                // 100 by 30 shape gives 99 by 28.
                                if (currCoilDEObj.ShapeBorder == 1)
                                {
                                    // In STYLE, it is Single Line
                                    sw.Write(" border-style:solid;");
                                    sw.Write(" border-width:1px;");
                                    sw.Write(" width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X - 2) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y - 3) + "px;");
                                }
                                else if (currCoilDEObj.ShapeBorder == 2)
                                {
                                    // In STYLE, it is Double line
                                    sw.Write(" border-style:double;");
                                    sw.Write(" border-width:3px;");
                                    sw.Write(" width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X - 6) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y - 7) + "px;");
                                }
                                else
                                {
                                    sw.Write(" border-style:none;");
                                    sw.Write(" width:" + (currCoilDEObj.ShapeBR.X - currCoilDEObj.ShapeTL.X - 1) + "px; height:" + (currCoilDEObj.ShapeBR.Y - currCoilDEObj.ShapeTL.Y - 2) + "px;");
                                }
                                sw.Write(" border-color:Black;");
                                // The text colour comes from a palette: _FGColor picks a row of
                                // ColorArray, and columns 0, 1 and 2 are used as red, green and
                                // blue. Example: a row (255, 0, 0) gives #FF0000. The background
                                // is the packed ARGB ShapeBgTrueCol.
                                sw.Write(" color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDEObj.ev3ScreenObject._FGColor, 0]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDEObj.ev3ScreenObject._FGColor, 1]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDEObj.ev3ScreenObject._FGColor, 2])))) + ";");
                                sw.Write(" background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currCoilDEObj.ShapeBgTrueCol))) + ";");
                                // Font settings here come from the .NET Font in MappedFont: its
                                // family name, its Size in px (a float, so it can print a
                                // fraction), and its style flags.
                                sw.Write(" font-family:" + currCoilDEObj.MappedFont.FontFamily.Name.ToString() + ";");
                                sw.Write(" font-size:" + currCoilDEObj.MappedFont.Size + "px;");
                                if ((currCoilDEObj.MappedFont.Underline == true) && (currCoilDEObj.MappedFont.Strikeout == false))
                                    // Data Area off text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currCoilDEObj.MappedFont.Underline == false) && (currCoilDEObj.MappedFont.Strikeout == true))
                                    // Data Area off text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currCoilDEObj.MappedFont.Underline == true) && (currCoilDEObj.MappedFont.Strikeout == true))
                                    // Data Area off text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");
                                if (currCoilDEObj.MappedFont.Italic == true)
                                    // Data Area off text is italic
                                    sw.Write(" font-style:italic;");
                                // Bold maps to weight 700, anything else to 400.
                                if (currCoilDEObj.MappedFont.Bold)
                                    // Data Area off text is bold
                                    sw.Write(" font-weight:700;");
                                else
                                    sw.Write(" font-weight:400;");
                                sw.Write(" text-align:center;");
                                sw.Write('"');
                                sw.WriteLine("/>");
                                string CoilIAn = "";
                                CoilIAn = (currCoilDEObj.ShapeIdirectAddressTagID).ToString();
                                // The hidden h{id} value is the tag id, a colon, then four
                                // comma-separated fields in the order of the trailing comment; for
                                // coils they are always 1, 0, 4 and 0. Example: tag 12 gives
                                // "12:1,0,4,0".
                                string IAStr = CoilIAn + ":1" + ',' + "0" + ',' + "4" + ',' + Convert.ToInt32(0);//IA length ,decpt,DataType,ByteOrder-DecptValue
                                sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + IAStr + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,decpt,DataType,ByteOrder-DecptValue
                                // b{id} holds currOnText and currOffText joined by a colon, in
                                // that order. Unlike the display coil, it carries no TagDisp
                                // class.
                                sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "b" + currListBtnID + '"' + " name=" + '"' + "b" + currListBtnID + '"' + " value=" + '"' + currOnText + ":" + currOffText + '"' + "/>");//OnText,OffText

                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // A display coil is the read-only counterpart of the coil entry: no key or
                        // focus handlers, and its wrappers carry the Flash class and data-flash.
                        case DrawingObjects.DISPLAYDATACOIL:
                            {
                                CoilDisplayData currCoilDDObj = (CoilDisplayData)_screenShapes[i];
                                currListBtnID++;
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low =" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // Outer sizes follow the same rule as the coil entry: 2 by 3 less
                                // for a single border, 6 by 7 less for a double one, full size
                                // with none.
                                if (currCoilDDObj.ShapeBorder == 1)
                                    // In style, single line
                                    sw.Write("position:absolute; left: " + currCoilDDObj.ShapeTL.X + "px; top: " + currCoilDDObj.ShapeTL.Y + "px; width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X - 2) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y - 3) + "px;");
                                else if (currCoilDDObj.ShapeBorder == 2)
                                    // In style, double line
                                    sw.Write("position:absolute; left: " + currCoilDDObj.ShapeTL.X + "px; top: " + currCoilDDObj.ShapeTL.Y + "px; width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X - 6) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y - 7) + "px;");
                                else
                                    sw.Write("position:absolute; left: " + currCoilDDObj.ShapeTL.X + "px; top: " + currCoilDDObj.ShapeTL.Y + "px; width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y) + "px;");


                                sw.Write('"');
                                sw.WriteLine(">");
                                string currOffText = CommonConstants.IntArrayToString(currCoilDDObj.OnTextChar[currCoilDDObj.IndexSimLang]);
                                string currOnText = CommonConstants.IntArrayToString(currCoilDDObj.OffTextChar[currCoilDDObj.IndexSimLang]);
                                // readonly keeps the field from being edited, but its value can
                                // still be set by script.
                                sw.Write("<input type=" + '"' + "text" + '"' + " readonly" + " align=" + '"' + "right" + '"' + " value=" + '"' + currOnText + '"' + " id=" + '"' + currListBtnID + '"');
                                sw.Write(" name=" + '"' + currListBtnID + "bit" + '"');
                                // maxlength is the longer of the two texts, as for the coil entry.
                                if (currCoilDDObj.SizeOfOffText > currCoilDDObj.SizeOfOnText)
                                    sw.Write(" maxlength=" + '"' + currCoilDDObj.SizeOfOffText + '"');
                                else
                                    sw.Write(" maxlength=" + '"' + currCoilDDObj.SizeOfOnText + '"');

                                sw.Write(" style=" + '"');
                                // The inner sizes match the coil entry: 2 by 3 less for a single
                                // border, 6 by 7 less for a double one, 1 by 2 less with none.
                                if (currCoilDDObj.ShapeBorder == 1)
                                {
                                    // In STYLE, it is Single Line
                                    sw.Write(" border-style:solid;");
                                    sw.Write(" border-width:1px;");
                                    sw.Write(" width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X - 2) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y - 3) + "px;");
                                }
                                else if (currCoilDDObj.ShapeBorder == 2)
                                {
                                    // In STYLE, it is Double line
                                    sw.Write(" border-style:double;");
                                    sw.Write(" border-width:3px;");
                                    sw.Write(" width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X - 6) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y - 7) + "px;");
                                }
                                else
                                {
                                    sw.Write("border-style:none;");
                                    sw.Write(" width:" + (currCoilDDObj.ShapeBR.X - currCoilDDObj.ShapeTL.X - 1) + "px; height:" + (currCoilDDObj.ShapeBR.Y - currCoilDDObj.ShapeTL.Y - 2) + "px;");
                                }
                                sw.Write(" border-color:#000000;");
                                // The text colour is taken from the ColorArray palette row chosen
                                // by _FGColor, as for the coil entry.
                                sw.Write(" color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDDObj.ev3ScreenObject._FGColor, 0]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDDObj.ev3ScreenObject._FGColor, 1]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currCoilDDObj.ev3ScreenObject._FGColor, 2])))) + ";");
                                sw.Write(" background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currCoilDDObj.ShapeBgTrueCol))) + ";");
                                sw.Write(" font-family:" + currCoilDDObj.MappedFont.FontFamily.Name.ToString() + ";");
                                sw.Write(" font-size:" + (currCoilDDObj.MappedFont.Size) + "px;");
                                if ((currCoilDDObj.MappedFont.Underline == true) && (currCoilDDObj.MappedFont.Strikeout == false))
                                    // Data Area off text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currCoilDDObj.MappedFont.Underline == false) && (currCoilDDObj.MappedFont.Strikeout == true))
                                    // Data Area off text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currCoilDDObj.MappedFont.Underline == true) && (currCoilDDObj.MappedFont.Strikeout == true))
                                    // Data Area off text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");
                                if (currCoilDDObj.MappedFont.Italic == true)
                                    // Data Area off text is italic
                                    sw.Write(" font-style:italic;");
                                if (currCoilDDObj.MappedFont.Bold)
                                    // Data Area off text is bold
                                    sw.Write(" font-weight:700;");
                                else
                                    sw.Write(" font-weight:400;");
                                sw.Write(" text-align:center;");

                                sw.Write('"');
                                // Write rather than WriteLine, so the hidden inputs follow on the
                                // same line; the markup means the same either way.
                                sw.Write("/>");
                                string CoilIAn = "";
                                CoilIAn = (currCoilDDObj.ShapeIdirectAddressTagID).ToString();
                                // Coils use the same fixed fields after the tag id as the coil
                                // entry.
                                string IAStr = CoilIAn + ":1" + ',' + "0" + ',' + "4" + ',' + Convert.ToInt32(0);//IA length ,decpt,DataType,ByteOrder-DecptValue
                                sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + IAStr + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,decpt,DataType,ByteOrder-DecptValue
                                // Here the b{id} field also carries the TagDisp class.
                                sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "b" + currListBtnID + '"' + " name=" + '"' + "b" + currListBtnID + '"' + " value=" + '"' + currOnText + ":" + currOffText + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//OnText,OffText
                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // A register entry starts with the value 0 and is named by
                        // GetDataTypeString. isNumberInRange runs on key-up, DataEntryValidate on
                        // key-press, OnFocusCntrl and OnChangeCntrl on focus and blur, and
                        // onTextSelected on select.
                        case DrawingObjects.DATAENTRYREGISTER:
                            {
                                RegisterDataEntry currRegDEObj = (RegisterDataEntry)_screenShapes[i];
                                currListBtnID++;
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low =" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"');
                                }
                                sw.Write(" style=" + '"');
                                // Outer sizes follow the coil rule: 2 by 3 less for a single
                                // border, 6 by 7 less for a double one, full size with none.
                                if (currRegDEObj.ShapeBorder == 1)
                                    sw.Write("position:absolute; left: " + currRegDEObj.ShapeTL.X + "px; top: " + currRegDEObj.ShapeTL.Y + "px; width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X - 2) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y - 3) + "px;");
                                else if (currRegDEObj.ShapeBorder == 2)
                                    sw.Write("position:absolute; left: " + currRegDEObj.ShapeTL.X + "px; top: " + currRegDEObj.ShapeTL.Y + "px; width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X - 6) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y - 7) + "px;");
                                else
                                    sw.Write("position:absolute; left: " + currRegDEObj.ShapeTL.X + "px; top: " + currRegDEObj.ShapeTL.Y + "px; width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y) + "px;");

                                sw.Write('"');
                                sw.WriteLine(">");
                                sw.Write("<input type=" + '"' + "text" + '"' + " align=" + '"' + "right" + '"' + " value=" + '"' + 0 + '"');
                                sw.Write(" id=" + '"' + currListBtnID + '"' + " onKeyUp=" + '"' + "return isNumberInRange(this,event);" + '"' + " onKeyPress=" + '"' + "return DataEntryValidate(this,event);" + '"' + " name=" + '"' + GetDataTypeString(currRegDEObj) + '"');
                                sw.Write(" onFocus=" + '"' + "OnFocusCntrl(this);" + '"' + " onBlur=" + '"' + "OnChangeCntrl(this);" + '"' + " onselect = " + '"' + "onTextSelected(this);" + '"');
                                // For floats maxlength is Length plus 2; for other types it is
                                // NumberOfDigits plus 2. Example: 5 digits allow 7 characters.
                                if (currRegDEObj.DataType == (int)DataTypes.eFLOAT)
                                {
                                    sw.Write(" maxlength=" + '"' + (currRegDEObj.Length + 2).ToString() + '"');
                                }
                                else
                                {
                                    sw.Write(" maxlength=" + '"' + (currRegDEObj.NumberOfDigits + 2).ToString() + '"');
                                }
                                sw.Write(" style=" + '"');
                                // Inner sizes follow the coil rule, with 1 by 2 less when there is
                                // no border.
                                if (currRegDEObj.ShapeBorder == 1)
                                {
                                    sw.Write("border-style:solid;");
                                    sw.Write(" border-width:1px;");
                                    sw.Write(" width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X - 2) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y - 3) + "px;");
                                }
                                else if (currRegDEObj.ShapeBorder == 2)
                                {
                                    sw.Write("border-style:double;");
                                    sw.Write(" border-width:3px;");
                                    sw.Write(" width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X - 6) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y - 7) + "px;");
                                }
                                else
                                {
                                    sw.Write("border-style:none;");
                                    sw.Write(" width:" + (currRegDEObj.ShapeBR.X - currRegDEObj.ShapeTL.X - 1) + "px; height:" + (currRegDEObj.ShapeBR.Y - currRegDEObj.ShapeTL.Y - 2) + "px;");
                                }
                                sw.Write(" border-color:Black;");
                                // The text colour comes from the palette row chosen by _FGColor;
                                // the background is the packed ARGB ShapeBgTrueCol.
                                sw.Write(" color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDEObj.ev3ScreenObject._FGColor, 0]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDEObj.ev3ScreenObject._FGColor, 1]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDEObj.ev3ScreenObject._FGColor, 2])))) + ";");
                                sw.Write(" background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currRegDEObj.ShapeBgTrueCol))) + ";");
                                sw.Write(" font-family:" + currRegDEObj.MappedFont.FontFamily.Name.ToString() + ";");
                                sw.Write(" font-size:" + (currRegDEObj.MappedFont.Size) + "px;");
                                if ((currRegDEObj.MappedFont.Underline == true) && (currRegDEObj.MappedFont.Strikeout == false))
                                    // Data Area off text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currRegDEObj.MappedFont.Underline == false) && (currRegDEObj.MappedFont.Strikeout == true))
                                    // Data Area off text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currRegDEObj.MappedFont.Underline == true) && (currRegDEObj.MappedFont.Strikeout == true))
                                    // Data Area off text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");
                                if (currRegDEObj.MappedFont.Italic == true)
                                    // Data Area off text is italic
                                    sw.Write(" font-style:italic;");
                                if (currRegDEObj.MappedFont.Bold)
                                    // Data Area off text is bold
                                    sw.Write(" font-weight:700;");
                                else
                                    sw.Write(" font-weight:400;");
                                sw.Write(" text-align:center;");

                                sw.Write('"');
                                sw.WriteLine("/>");
                                string currTagIA = "";
                                currTagIA = (currRegDEObj.ShapeIdirectAddressTagID).ToString();

                                string currIAString = "";
                                // The hidden value is the tag id, a colon, the length field
                                // (Length for floats, NumberOfDigits otherwise), DecimalPoint,
                                // DataType as a number and ByteOrder as an int. Example: tag 30, 5
                                // digits, decimal point 2, data type 3 and byte order 1 give
                                // "30:5,2,3,1".
                                if (currRegDEObj.DataType == (int)DataTypes.eFLOAT)
                                {
                                    currIAString = currTagIA + ":" + currRegDEObj.Length + ',' + currRegDEObj.DecimalPoint + ',' + currRegDEObj.DataType + ',' + Convert.ToInt32(currRegDEObj.ByteOrder);
                                    sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + currIAString + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,deCpt,DataType,ByteOrder-DecptValue
                                }
                                else
                                {
                                    currIAString = currTagIA + ":" + currRegDEObj.NumberOfDigits + ',' + currRegDEObj.DecimalPoint + ',' + currRegDEObj.DataType + ',' + Convert.ToInt32(currRegDEObj.ByteOrder);
                                    sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + currIAString + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,deCpt,DataType,ByteOrder-DecptValue
                                }
                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // A register display is read-only, with no name, handlers or b field.
                        // Unlike the entry field, its wrappers carry the Flash class and
                        // data-flash.
                        case DrawingObjects.DISPLAYDATAREGISTER:
                            {
                                RegisterDisplayData currRegDDObj = (RegisterDisplayData)_screenShapes[i];
                                currListBtnID++;
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + " " + vvsFlashClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low =" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                // The same outer sizing rule as the register entry.
                                if (currRegDDObj.ShapeBorder == 1)
                                    sw.Write("position:absolute; left: " + currRegDDObj.ShapeTL.X + "px; top: " + currRegDDObj.ShapeTL.Y + "px; width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X - 2) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y - 3) + "px;");
                                else if (currRegDDObj.ShapeBorder == 2)
                                    sw.Write("position:absolute; left: " + currRegDDObj.ShapeTL.X + "px; top: " + currRegDDObj.ShapeTL.Y + "px; width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X - 6) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y - 7) + "px;");
                                else
                                    sw.Write("position:absolute; left: " + currRegDDObj.ShapeTL.X + "px; top: " + currRegDDObj.ShapeTL.Y + "px; width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y) + "px;");

                                sw.Write('"');
                                sw.WriteLine(">");
                                sw.Write("<input type=" + '"' + "text" + '"' + " readonly" + " align=" + '"' + "right" + '"' + " value=" + '"' + 0 + '"');
                                sw.Write(" id=" + '"' + currListBtnID + '"');

                                // maxlength follows the register entry: Length plus 2 for floats,
                                // NumberOfDigits plus 2 otherwise.
                                if (currRegDDObj.DataType == (int)DataTypes.eFLOAT)
                                {
                                    sw.Write(" maxlength=" + '"' + (currRegDDObj.Length + 2).ToString() + '"');
                                }
                                else
                                {
                                    sw.Write(" maxlength=" + '"' + (currRegDDObj.NumberOfDigits + 2).ToString() + '"');
                                }
                                sw.Write(" style=" + '"');
                                // The inner sizing matches the entry field, with 1 by 2 less when
                                // there is no border.
                                if (currRegDDObj.ShapeBorder == 1)
                                {
                                    sw.Write("border-style:solid;");
                                    sw.Write("border-width:1px;");
                                    sw.Write(" width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X - 2) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y - 3) + "px;");
                                }
                                else if (currRegDDObj.ShapeBorder == 2)
                                {
                                    sw.Write("border-style:double;");
                                    sw.Write(" border-width:3px;");
                                    sw.Write(" width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X - 6) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y - 7) + "px;");
                                }
                                else
                                {
                                    sw.Write("border-style:none;");
                                    sw.Write(" width:" + (currRegDDObj.ShapeBR.X - currRegDDObj.ShapeTL.X - 1) + "px; height:" + (currRegDDObj.ShapeBR.Y - currRegDDObj.ShapeTL.Y - 2) + "px;");
                                }
                                sw.Write(" border-color:#000000;");
                                // The text colour is the palette row chosen by _FGColor; the
                                // background is the packed ARGB ShapeBgTrueCol.
                                sw.Write(" color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDDObj.ev3ScreenObject._FGColor, 0]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDDObj.ev3ScreenObject._FGColor, 1]), (int)(CommonConstants.ProductDataInfo.ColorArray[(int)currRegDDObj.ev3ScreenObject._FGColor, 2])))) + ";");
                                sw.Write(" background-color:" + (ColorTranslator.ToHtml(Color.FromArgb((int)currRegDDObj.ShapeBgTrueCol))) + ";");
                                sw.Write(" font-family:" + currRegDDObj.MappedFont.FontFamily.Name.ToString() + ";");
                                sw.Write(" font-size:" + (currRegDDObj.MappedFont.Size) + "px;");
                                if ((currRegDDObj.MappedFont.Underline == true) && (currRegDDObj.MappedFont.Strikeout == false))
                                    // Data Area off text is Underline
                                    sw.Write(" text-decoration:underline;");
                                else if ((currRegDDObj.MappedFont.Underline == false) && (currRegDDObj.MappedFont.Strikeout == true))
                                    // Data Area off text is Strikeout
                                    sw.Write(" text-decoration:line-through;");
                                else if ((currRegDDObj.MappedFont.Underline == true) && (currRegDDObj.MappedFont.Strikeout == true))
                                    // Data Area off text is UnderlineStrikeout
                                    sw.Write(" text-decoration:line-through underline;");
                                if (currRegDDObj.MappedFont.Italic == true)
                                    // Data Area off text is italic
                                    sw.Write(" font-style:italic;");
                                if (currRegDDObj.MappedFont.Bold)
                                    // Data Area off text is bold
                                    sw.Write(" font-weight:700;");
                                else
                                    sw.Write(" font-weight:400;");
                                sw.Write(" text-align:center;");

                                sw.Write('"');
                                sw.Write("/>");
                                string currTagIA = "";
                                currTagIA = (currRegDDObj.ShapeIdirectAddressTagID).ToString();
                                string currIAString = "";

                                // The hidden value is built exactly as for the register entry, so
                                // the page reads entry and display fields the same way.
                                if (currRegDDObj.DataType == (int)DataTypes.eFLOAT)
                                {
                                    currIAString = currTagIA + ":" + currRegDDObj.Length + ',' + currRegDDObj.DecimalPoint + ',' + currRegDDObj.DataType + ',' + Convert.ToInt32(currRegDDObj.ByteOrder);
                                    sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + currIAString + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,deCpt,DataType,ByteOrder-DecptValue
                                }
                                else
                                {
                                    currIAString = currTagIA + ":" + currRegDDObj.NumberOfDigits + ',' + currRegDDObj.DecimalPoint + ',' + currRegDDObj.DataType + ',' + Convert.ToInt32(currRegDDObj.ByteOrder);
                                    sw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + currListBtnID + '"' + " name=" + '"' + "h" + currListBtnID + '"' + " value=" + '"' + currIAString + '"' + " class=" + '"' + "TagDisp" + '"' + "/>");//tagIA:IA length ,deCpt,DataType,ByteOrder-DecptValue
                                }
                                sw.WriteLine("</div>");
                                vvsDivID++;
                            }
                            break;
                        // A bitmap picture is exported exactly like an advanced picture: a JPEG
                        // copy named from the global counter, an img stretched to the box, and the
                        // same three counters advance.
                        case DrawingObjects.BITMAP:
                            {
                                Picture currPicObj = (Picture)_screenShapes[i];
                                if (((Shape)_screenShapes[i]).ShowHideAnimation == true)
                                {
                                    // Bitmap picture
                                    currVisibilityDivID++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[i]).ShowHideAnimationTagID) == 0)
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-showBit=" + '"' + currShape.ShowHideOnOff + '"' +
                                        " data-flash =" + '"' + currFlash + '"');
                                    }
                                    else
                                    {
                                        sw.Write('<' + "div id=" + '"' + "v" + currVisibilityDivID + '"' +
                                        " class =" + '"' + vvsVisibilityClassName + '"' +
                                        " vTg = " + '"' + ((Shape)_screenShapes[i]).ShowHideAnimationTagID + '"' +
                                        " data-anim=" + '"' + currShowHideAnimation + '"' +
                                        " data-tag=" + '"' + currShowHideOnOff + '"' +
                                        " data-show=" + '"' + currShowHideWithinOutSide + '"' +
                                        " data-low=" + '"' + currShowHideLowLimit + '"' +
                                        " data-high=" + '"' + currShowHideHighLimit + '"' +
                                        " data-flash=" + '"' + currFlash + '"');
                                    }
                                }
                                else
                                {
                                    sw.Write('<' + "div id=" + '"' + "d" + vvsDivID + '"' + " class=" + '"' + vvsFlashClassName + '"' + " data-flash =" + '"' + currFlash + '"');
                                }
                                sw.Write(" style=" + '"');
                                sw.Write("position:absolute; left: " + currPicObj.ShapeTL.X + "px; top: " + currPicObj.ShapeTL.Y + "px;");
                                sw.Write('"');
                                sw.WriteLine(">");
                                string currImgName = "";
                                // It shares _totalImageCnt with the other picture kinds, so file
                                // names never collide within the folder.
                                currImgName = "i" + CommonConstants._totalImageCnt + ".jpg";
                                // As with the other pictures, an unreadable ImageName throws here
                                // and the catch deletes the page.
                                Bitmap currImageBmp = new Bitmap(currPicObj.ImageName);
                                currImageBmp.Save(strLocalHTMLPath + "\\" + currImgName, ImageFormat.Jpeg);

                                sw.Write("<img id=" + '"' + "i" + currNextImageID + '"' + " src=" + '"' + currImgName + '"' + " name=" + '"' + currImgName + '"');
                                sw.Write(" style=" + '"');
                                sw.Write(" width:" + (currPicObj.ShapeBR.X - currPicObj.ShapeTL.X) + "px;");
                                sw.Write(" height:" + (currPicObj.ShapeBR.Y - currPicObj.ShapeTL.Y) + "px;");
                                sw.Write(('"'));
                                sw.WriteLine("/>");
                                sw.WriteLine("</div>");
                                currNextImageID++;
                                CommonConstants._totalImageCnt++;
                                vvsDivID++;
                            }
                            break;
                        // These kinds, and any kind not listed, write nothing and advance no
                        // counter, so they leave no trace in the page.
                        case DrawingObjects.GOTOPOPUPSCREEN:
                        case DrawingObjects.HIDEPOPUPSCREEN:
                        case DrawingObjects.HOLDON:
                        case DrawingObjects.HOLDOFF:
                        case DrawingObjects.BLOCK_COPY:
                        default:
                            break;
                    }//end of switch statement
                }//end of for loop on screen objects
                // The container closes before the body, and the scripts are written after the
                // body, so every wrapper exists by the time they run.
                sw.WriteLine("</div>");//Container end
                sw.WriteLine("</body>");
                // jQuery is loaded first, ahead of j4.js and of the inline handler below that uses
                // $.
                sw.Write("<script " + "type=" + '"' + "text/javascript" + '"' + " language=" + '"' + "javascript" + '"' + " src=" + '"' + "http://ajax.googleapis.com/ajax/libs/jquery/1.10.2/jquery.js" + '"');
                sw.Write('>');
                sw.WriteLine("</script>");
                // j4.js is named relative to the page, so it has to sit in the same HTML folder.
                sw.Write("<script " + "type=" + '"' + "text/javascript" + '"' + " language=" + '"' + "javascript" + '"' + " src=" + '"' + "j4.js" + '"');
                sw.Write('>');
                sw.WriteLine("</script>");
                sw.WriteLine("<script type=" + '"' + "text/javascript" + '"' + ">");
                // On document ready every Visibility wrapper is hidden, so animated objects start
                // hidden whatever their tag's state is.
                sw.WriteLine("$(document).ready(function () {$(" + '"' + ".Visibility" + '"' + ").hide();});");
                sw.WriteLine("</script>");
                // The html element closes after the scripts, which browsers accept.
                sw.WriteLine("</html>");
            }
            catch (System.Exception)
            {
                // Only when the page file was opened: the writer is closed first so the file is
                // released before the delete, then the partly written page is removed.
                if (sw != null)
                {
                    sw.Close();
                    // Clearing the reference keeps the finally from closing the writer a second
                    // time.
                    sw = null;
                    // The path is rebuilt the same way as strPath, so the file removed is the one
                    // just being written.
                    File.Delete(strLocalHTMLPath + "\\h" + CommonConstants._sequencialScreenMap[ScreenNumber] + ".html");
                }
                // A bare throw passes the original exception on with its stack trace intact.
                throw;
            }
            finally
            {
                // Close the file, reset, and clear.
                if (sw != null)
                    sw.Close();
                // The writer is closed in finally; a partly written page is deleted by the catch
                // before the exception passes on.
                sw = null;
            }
        }//end of GenerateHTMLPages_FP4 function

        #endregion
    }//end of Screen class
}//end of namespace ClassList
