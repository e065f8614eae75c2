/*
 * Writes one screen of the project as a standalone HTML page in an HTML subfolder of the project
 * path, and saves a JPEG copy of each picture, cursor and bitmap shape on the screen beside it.
 * GenerateHTMLPages walks the screen's shape list in order and turns each supported shape into an
 * absolutely placed div inside a fixed-size container. While doing so it keeps several per-page
 * counters for element ids and advances one image counter that is shared with every other screen's
 * page. Page file names and navigation targets both come from the shared sequential screen map.
 * The tag count for the screen decides whether a tag XML is generated and named in the page head.
 * If any step fails, the partly written page is deleted and the exception passes to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Builds the page for this screen under strProjectPath\HTML and creates that folder if it
        /// is absent. It expects CommonConstants._sequencialScreenMap to hold this screen's number,
        /// because both the file name and its deletion on failure look it up. It reads and advances
        /// CommonConstants._totalImageCnt, and it registers the screen's XML name in
        /// CommonConstants._noOfTagsPerXML. Nothing is returned: success means a finished page file
        /// on disk, and any failure reaches the caller as the original exception.
        /// </summary>
        public void GenerateHTMLPages(string strProjectPath)
        {
            string strFolder = strProjectPath;
            // Every page and image path below is formed by appending to this folder with a
            // backslash separator, so all pages and images of a run end up together in one folder.
            string screenPath = strFolder + "\\HTML";
            // Declared outside the try so that the catch and finally blocks can tell whether the
            // page file was ever opened. While it is null, no file has been created yet.
            TextWriter tw = null;
            // k numbers the img elements on this page and starts at 2, so the first picture,
            // cursor or bitmap gets id i2 and the next gets i3. It is reset for every page because
            // it is a local.
            int k = 2;
            // g is the object id shared by tag-bound buttons and data fields. Each of those shapes
            // raises it before use, so the first one gets id 1. ADDTAGS and SUBTRACTTAGS raise it
            // a second time.
            int g = 0;
            // p is raised only for shapes with show-hide animation, so their divs are numbered v1,
            // v2 and so on in shape order, however many other shapes lie between them.
            int p = 0;

            // These are the class names written into div tags. The closing script hides every
            // element of class Visibility once the document is ready, so show-hide shapes start
            // out hidden.
            string strVisibility = "Visibility";
            string strFlash = "Flash";
            // Holds the flash code of the current shape. It is recomputed for every shape at the
            // top of the loop, before any case writes it, so no value carries over from the
            // previous shape.
            int flash= 0;

            //Variable used for ID
            int i = 1;
            // GotoID numbers Goto buttons as g1, g2 and so on, separately from the bare numeric
            // ids taken from g.
            int GotoID = 1;
            int PrevID = 1;
            // Set from GetTotalNoOfTags before either head script is chosen. It is also the count
            // stored against the XML name.
            int NoOfTags = 0;
            // Next buttons and Prev buttons take their ids from these two counters, each counting
            // from 1 on its own. The first Next button and the first Prev button are therefore
            // both numbered 1 in their own sequence.
            int CursorNextID = 1;
            int CursorPrevID = 1;

            // Any exception raised inside goes to the catch below. The catch closes and deletes
            // the page file if it was opened, then rethrows.
            try
            {
                // Only the first call creates the folder. Later calls for other screens find it
                // already there and write their pages and images into it as well.
                if (!Directory.Exists(screenPath))
                {
                    Directory.CreateDirectory(screenPath);
                }

                // Filled below from the palette row chosen by the screen's background colour
                // index.
                Color screenColor;
                // Reused across shapes. Each button or data shape sets IndirectAddress afresh
                // before writing it, so no address carries from one shape into another shape's
                // attributes.
                string IndirectAddress = string.Empty;
                List<int> lstPressTaskIDs;
                int tskID = 0;
                int index = 0;
                         
                    // The file is named from the sequential number of this screen, not its own
                    // number, so navigation buttons on other pages must use the same map. If
                    // ScreenNumber is not in the map, the lookup throws before the writer exists,
                    // the exception passes to the caller and no page is written.
                    tw = new StreamWriter(screenPath + @"\h" +CommonConstants._sequencialScreenMap[ScreenNumber] +".html");
                    // Uses a Frameset DTD doctype. The navigation function written below loads
                    // pages into parent.frames[2], so it works only when this page sits inside a
                    // frame of a parent that has at least three frames and a GSID variable.
                    tw.WriteLine("<!DOCTYPE HTML PUBLIC " + '"' + "-//W3C//DTD HTML 4.01 Frameset//EN" + '"'+ " " + '"' + "http://www.w3.org/TR/html4/frameset.dtd" + '"' + ">");
                    tw.WriteLine("<html>");
                    tw.WriteLine("<head>");
                    // The page declares UTF-8, and a StreamWriter opened with only a path writes
                    // UTF-8 by default, so the declaration matches the bytes on disk.
                    tw.WriteLine("<meta http-equiv=" + '"' + "Content-Type" + '"' + " content=" + '"' + "text/html; charset=UTF-8" + '"' + "/>");
                    // IE=edge asks the browser for its newest document mode. The two no-cache
                    // headers that follow ask the browser to fetch the page again instead of
                    // reusing a stored copy, so values shown on the page are not served stale from
                    // cache.
                    tw.WriteLine("<meta http-equiv=" + '"' + "X-UA-Compatible" + '"' + " content=" + '"' + "IE=edge,chrome=1" + '"' + "/>");
                    tw.WriteLine("<meta http-equiv=" + '"' + "Cache-control" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                    tw.WriteLine("<meta http-equiv=" + '"' + "pragma" + '"' + " content=" + '"' + "no-cache" + '"' + "/>");
                    // Fixes the layout width to the device width at scale 1. Every element below
                    // is placed in absolute pixels, so zooming would shift all of them together.
                    tw.WriteLine("<meta name=" + '"' + "viewport" + '"' + " content=" + '"'+ "width=device-width, initial-scale=1.0" + '"' + "/>");
                    // ScreenName is written as it is, both into the title here and into the body
                    // id further down.
                    tw.WriteLine("<title>" + ScreenName + "</title>");

                    // The value GetTotalNoOfTags returns for the HTML folder decides which of the
                    // two head scripts is written. Zero gives the page its own NavigateToPage
                    // function and no tag XML. Any other value generates the XML and, for mapped
                    // screens, names it in the page.
                    NoOfTags = GetTotalNoOfTags(screenPath);
                    if (NoOfTags == 0)
                    {
                        tw.WriteLine("<script>");
                        // NavigateToPage clears parent.GObjReq, then loads the clicked element's
                        // name with the session id appended into the parent's third frame. For
                        // example, a Goto button named /h3.html with parent.GSID equal to 42 loads
                        // /h3.html?SID=42. A null argument does nothing, and the function still
                        // returns true.
                        tw.WriteLine("function NavigateToPage(ObjLinkVar){");
                        tw.WriteLine("if(ObjLinkVar != null){");
                        tw.WriteLine("parent.GObjReq=null;");
                        // Write is used here rather than WriteLine so that the next line continues
                        // the same JavaScript statement. Together the two writes emit
                        // url=ObjLinkVar.name+"?SID="+parent.GSID.
                        tw.Write("var url=ObjLinkVar.name+"+'"'+"?SID="+'"');
                        tw.WriteLine("+parent.GSID;");
                        tw.WriteLine("parent.frames[2].location.href=url;");
                        tw.WriteLine("}");
                        tw.WriteLine("return(true);");
                        tw.WriteLine("}");
                        tw.WriteLine("</script>");
                    }

                    //Generate All Tags XML
                    //This function is called for every screen
                    if (NoOfTags != 0)
                    {
                        // Called only when NoOfTags is non-zero, and before the head script below
                        // refers to the XML by name.
                        GenerateTagsXML(screenPath);
                        // A screen with tags but no entry in _noOfTagsPerScreen still gets its XML
                        // generated, but no xmlName variable and no entry in _noOfTagsPerXML.
                        if (CommonConstants._noOfTagsPerScreen.ContainsKey(ScreenNumber))
                        {
                            tw.WriteLine("<script>");
                            // Dictionary.Add throws if this XML name is already registered. The
                            // catch below then removes the page and passes the exception on, so
                            // each name may be added only once per run.
                            CommonConstants._noOfTagsPerXML.Add(CommonConstants._noOfTagsPerScreen[ScreenNumber].ToString(), NoOfTags);
                            // Emits a page-level JavaScript variable without a trailing semicolon.
                            // The script element closes right after it, so the statement is still
                            // complete.
                            tw.WriteLine("var xmlName=" + '"' + CommonConstants._noOfTagsPerScreen[ScreenNumber] + '"');
                            tw.WriteLine("</script>");
                        }
                    }

                    // Closes the head. From here on every write belongs to the body, so anything
                    // that must run in the head has to be written above this point.
                    tw.WriteLine("</head>");
                    // The body id repeats ScreenName. oncontextmenu returning false suppresses the
                    // browser's right-click menu. onpageshow calls noBack only when
                    // event.persisted is true, which is when the page comes back from the
                    // back-forward cache rather than a fresh load.
                    tw.Write("<body id=" + '"' + ScreenName + '"');
                    tw.Write(" oncontextmenu=" + '"' + "return false;" + '"');
                    tw.Write(" onpageshow=" + '"' + "if (event.persisted) noBack();" + '"');
                    tw.Write(" style=" + '"');
                    // The body and the container share the same WEB_SCREEN_WIDTH by
                    // WEB_SCREEN_HEIGHT pixel box with zero margins. Shape coordinates written
                    // below therefore map one to one onto page pixels from the top-left corner.
                    tw.Write("width:" + CommonConstants.WEB_SCREEN_WIDTH + "px; height:" + CommonConstants.WEB_SCREEN_HEIGHT + "px; ");
                    tw.Write(" margin-left:0px;margin-top:0px;");
                    tw.Write('"');
                    tw.WriteLine(">");
                    tw.Write("<div id=" + '"' + "container" + '"');
                    // ColorArray holds one colour per row, with red, green and blue in columns 0,
                    // 1 and 2; here the row is the screen's background index.
                    // ColorTranslator.ToHtml turns the colour into a #RRGGBB string. A component
                    // outside 0 to 255 makes Color.FromArgb throw, which ends in the catch.
                    screenColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
                    // position:relative makes this div the reference box for every child's
                    // absolute left and top. ShapeTL coordinates therefore count from the
                    // container's corner, not from the window's.
                    tw.Write(" style=" + '"' + "position:relative; ");
                    tw.Write(" width:" + CommonConstants.WEB_SCREEN_WIDTH + "px; ");
                    tw.Write(" height:" + CommonConstants.WEB_SCREEN_HEIGHT + "px; ");
                    // The flag only chooses between the two border strings. Both strings carry the
                    // same solid style and the same background colour.
                    if (!CommonConstants.bEnableWebserverBorder)
                        tw.Write(" border-style:solid;border-width:0px;background-color:" + ColorTranslator.ToHtml(screenColor) + ";");
                    else
                        tw.Write(" border-style:solid;border-width:px;background-color:" + ColorTranslator.ToHtml(screenColor) + ";");
                    tw.Write(" margin-left:0px;margin-top:0px;");
                    tw.WriteLine('"' + ">");

                    // Shapes are written in list order, and that order is also their order in the
                    // HTML. Where boxes overlap without a z-index, later shapes paint over earlier
                    // ones, and every id counter advances in this same order.
                    for (int m = 0; m < _screenShapes.Count; m++)
                    {
                        Shape shp = (Shape)_screenShapes[m];
                        // ShowHideAnimation is a bool, since it is tested directly in the if
                        // statements below, so data-anim is written as True or False. These
                        // show-hide strings are built for every shape, but only animated shapes
                        // write them.
                        string showHideAnimation = ((Shape)_screenShapes[m]).ShowHideAnimation.ToString();
                        // A non-zero result from IsTagRegOrBit labels the tag Reg, and zero labels
                        // it Bit. The branches below repeat the same test to choose between
                        // data-showBit and the data-low/data-high pair.
                        string showHideTagType = ((ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) != 0) ? "Reg" : "Bit"); //Bit or Reg
                        // A ShowHideWithinOutSide value of 1 gives Within, and any other value
                        // gives OutSide.
                        string showHideWithinOutside = ((((Shape)_screenShapes[m]).ShowHideWithinOutSide == 1) ? "Within" : "OutSide"); //Within or OutSide
                        // The limits are written as their ToString text, and only into
                        // register-tag divs.
                        string showHideLower = ((Shape)_screenShapes[m]).ShowHideLowLimit.ToString(); // showh hide low limit.
                        string showHideHigher = ((Shape)_screenShapes[m]).ShowHideHighLimit.ToString();// showh hide high limit.
                        // Maps FlashScrollSpeed to the data-flash code: 0x80 gives 1, 0x81 gives
                        // 2, 0x82 gives 3, and every other value gives 0.
                        switch (((Shape)_screenShapes[m]).FlashScrollSpeed)
                        {
                            case 0x80:
                                flash = 1;
                                break;
                            case 0x81:
                                flash = 2;
                                break;
                            case 0x82:
                              flash = 3;
                                break;
                            default:
                                flash = 0;
                                break;
                        }

                        // Each writing case opens one absolutely placed div and closes it before
                        // its break. Cases that write nothing leave i untouched, so the next shape
                        // takes the same d number.
                        switch (shp._shapeID)
                        {
                            // For a picture, the div id depends on animation. Animated shapes take
                            // v plus p and class Visibility, and the rest take d plus i and class
                            // Flash. i is raised at the end in both branches, so d numbers skip
                            // the values used by animated shapes: an animated picture followed by
                            // a plain one gives v1 and then d2.
                            case DrawingObjects.ADVANCEDPICTURE:
                                AdvancedPicture grp = (AdvancedPicture)_screenShapes[m];
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    // Bit tags get data-showBit carrying the shape's on/off
                                    // choice. Register tags get data-low and data-high instead.
                                    // Every show-hide case below uses this same split.
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"'+ " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"' + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                   tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                    
                                }
                                // No width or height is set on the div, so its size follows the
                                // img inside it.
                                tw.Write(" style="+'"');
                                tw.Write("position:absolute; left: " + grp.ShapeTL.X + "px; top: " + grp.ShapeTL.Y + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                // The copy is named from the global _totalImageCnt, so images from
                                // all screens share one folder without name clashes. With the
                                // counter at 5, this shape saves i5.jpg, and the next picture on
                                // any page gets i6.jpg.
                                string imageName = string.Empty;
                                imageName = "i" + CommonConstants._totalImageCnt + ".jpg"; //i=Image
                                // Loads the file named in ImageName and re-encodes it as JPEG,
                                // whatever its original format. A missing or unreadable file makes
                                // the Bitmap constructor throw, and the catch then deletes the
                                // page.
                                Bitmap b1 = new Bitmap(grp.ImageName);
                                b1.Save(screenPath + "\\" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                // The img id uses the per-page k, while src and name use the
                                // global file number, so the two numbers usually differ. On the
                                // first page, for example, i2 shows i0.jpg if the counter started
                                // at 0.
                                tw.Write("<img id=" + '"' + "i" + k + '"' + " src=" + '"' + imageName + '"' + " name=" + '"' + imageName + '"');
                                tw.Write(" style=" + '"');
                                
                                // The size comes from the shape's corners: TL (10,20) and BR
                                // (110,70) give 100 by 50 pixels. The saved image is stretched or
                                // shrunk to that box.
                                tw.Write(" width:" + (grp.ShapeBR.X - grp.ShapeTL.X) + "px;");
                                tw.Write(" height:" + (grp.ShapeBR.Y - grp.ShapeTL.Y) + "px;");
                                tw.Write('"');
                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                // All three counters advance only after the image and its markup
                                // have been written. If a step above throws, they stay unchanged.
                                k++;
                                CommonConstants._totalImageCnt++;
                                i++;
                                break;
                            // A cursor is written exactly like a picture: the same id choice, the
                            // same JPEG copy under the global counter, and the same three counters
                            // advanced.
                            case DrawingObjects.CURSOR:
                                AdvancedCursor cr = (AdvancedCursor)_screenShapes[m];
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        // Same Bit-tag attributes as the picture case, including
                                        // data-flash.
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');
                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');

                                    }
                                }
                                else
                                {

                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                tw.Write("position:absolute; left: " + cr.ShapeTL.X + "px; top: " + cr.ShapeTL.Y + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                string curName = string.Empty;
                                curName = "i" + CommonConstants._totalImageCnt + ".jpg"; //i=Image
                                Bitmap b2 = new Bitmap(cr.ImageName);
                                b2.Save(screenPath + "\\" + curName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                tw.Write("<img id=" + '"' + "i" + k + '"' + " src=" + '"' + curName + '"' + " name=" + '"' + curName + '"');
                                tw.Write(" style=" + '"');
                                tw.Write(" width:" + (cr.ShapeBR.X - cr.ShapeTL.X) + "px;");
                                tw.Write(" height:" + (cr.ShapeBR.Y - cr.ShapeTL.Y) + "px;");
                                tw.Write('"');
                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                k++;
                                CommonConstants._totalImageCnt++;
                                i++;
                                break;
                            // A Goto button becomes an input of type button whose name holds the
                            // target page path. NavigateToPage reads that name when the button is
                            // clicked.
                            case DrawingObjects.GOTO:
                                BitWizard bw = (BitWizard)_screenShapes[m];
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        // The show-hide markup is identical to the picture case;
                                        // only the content inside the div differs.
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                        + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                        + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                // Only the div's width is set. Its height follows the button
                                // inside it.
                                tw.Write("position:absolute; left: " + bw.ShapeTL.X + "px; top: " + bw.ShapeTL.Y + "px; width:" + (bw.ShapeBR.X - bw.ShapeTL.X) + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                // Looks up the target page number. A ScreenNumber missing from the
                                // map leaves sm at 0, so the button points at /h0.html; a target
                                // screen mapped to 3 gives /h3.html. Unlike the lookup that names
                                // this page, a miss here does not throw.
                                int sm = 0;
                                if (CommonConstants._sequencialScreenMap.ContainsKey(bw.ScreenNumber))
                                {
                                    sm = (int)CommonConstants._sequencialScreenMap[bw.ScreenNumber];
                                }
                                // The caption is the OnText entry for IndexSimLang, converted from
                                // ushort characters, and goes into the value attribute as it is.
                                // The id is the letter g followed by GotoID.
                                tw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(bw.OnTextChar[bw.IndexSimLang]) + '"'
                                    + " id=" + '"' + "g" + GotoID + '"' + " name='/h"+sm+".html' onClick=" + '"' + "return NavigateToPage(this);" + '"');
                                // The button fills the whole shape box: TL (0,0) and BR (80,30)
                                // give 30px high and 80px wide.
                                tw.Write(" style=" + '"' + "height: " + (bw.ShapeBR.Y - bw.ShapeTL.Y) + "px; width: " + (bw.ShapeBR.X - bw.ShapeTL.X) + "px;");
                                tw.Write(" border:outset; border-color:#FFFFFF;");
                                // The text and background colours come from the palette rows named
                                // by the OnTextInfo colour fields, using the same three-column
                                // layout as the screen background.
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 0],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 1],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 0],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 1],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 2])) + ";");
                                // The font family comes from the face-name array, and the size
                                // uses the font width field as pixels.
                                tw.Write(" font-family:" + CommonConstants.ShortArrayToString(bw.OnTextCharOfFaceName) + ";");
                                tw.Write(" font-size:" + bw.OnTextFontInfo._fFontWidth + "px;");
                                // The underline and strike-out flags pick one of three
                                // decorations. When both are zero, or hold any value other than 0
                                // and 1, no text-decoration is written and the browser default
                                // applies.
                                if ((bw.OnTextFontInfo._fUnderline == 1) && (bw.OnTextFontInfo._fStrikeOut == 0))
                                    tw.Write(" text-decoration:underline;");
                                else if ((bw.OnTextFontInfo._fUnderline == 0) && (bw.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through;");
                                else if ((bw.OnTextFontInfo._fUnderline == 1) && (bw.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through underline;");
                                // Italic is written only when the flag is exactly 1. The weight
                                // field is copied straight into font-weight, so it has to be a CSS
                                // weight number such as 400 or 700.
                                if (bw.OnTextFontInfo._fItalic == 1)
                                    tw.Write(" font-style:italic;");
                                tw.Write(" font-weight:" + bw.OnTextFontInfo._fWeight + ";");

                                tw.Write('"');

                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                i++;
                                // Only GotoID advances here and g is untouched, so Goto buttons
                                // take no numeric object id.
                                GotoID++;
                                break;
                            // Next and Prev share one body. Only the target screen and the id
                            // counter differ between them.
                            case DrawingObjects.NEXT:
                            case DrawingObjects.PREV:
                                int tempID = 0;
                                // bw and sm were declared in the Goto case. Switch sections share
                                // one scope, so they are reused here, and sm has to be assigned
                                // before it is read.
                                bw = (BitWizard)_screenShapes[m];
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        // Show-hide markup is the same as in the other button
                                        // cases.
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');
                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                tw.Write("position:absolute; left: " + bw.ShapeTL.X + "px; top: " + bw.ShapeTL.Y + "px; width:" + (bw.ShapeBR.X - bw.ShapeTL.X) + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                sm = 0;
                                if (((Shape)_screenShapes[m])._shapeID == DrawingObjects.NEXT)
                                {
                                    // The neighbour is found from the button's own ScreenNumber,
                                    // not from this page's ScreenNumber. A neighbour missing from
                                    // the map leaves sm at 0.
                                    ushort nextscrn = GetNextWebScreenNo(bw.ScreenNumber);

                                    if (CommonConstants._sequencialScreenMap.ContainsKey(nextscrn))
                                        sm = (int)CommonConstants._sequencialScreenMap[nextscrn];
                                    // Post-increment: the first Next button gets np1 and leaves
                                    // CursorNextID at 2.
                                    tempID = CursorNextID++;
                                }
                                else
                                {
                                    ushort prevscrn = GetPreviousWebScreenNo(bw.ScreenNumber);
                                    if (CommonConstants._sequencialScreenMap.ContainsKey(prevscrn))
                                        sm = (int)CommonConstants._sequencialScreenMap[prevscrn];
                                    // Prev buttons count on their own, so their ids start again at
                                    // np1.
                                    tempID = CursorPrevID++;
                                }
                                // Apart from the np id and the computed target, the button is
                                // built like a Goto button.
                                tw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(bw.OnTextChar[bw.IndexSimLang]) + '"'
                                    + " id=" + '"' + "np" + tempID + '"' + " name='/h" + sm + ".html' onClick=" + '"' + "return NavigateToPage(this);" + '"');
                                tw.Write(" style=" + '"' + "height: " + (bw.ShapeBR.Y - bw.ShapeTL.Y) + "px; width: " + (bw.ShapeBR.X - bw.ShapeTL.X) + "px;");

                                tw.Write(" border:outset; border-color:#FFFFFF;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 0],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 1],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoTxtColIndex, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 0],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 1],
                                CommonConstants.ProductDataInfo.ColorArray[bw.OnTextInfo._txtinfoLblTxtBgColIndex, 2])) + ";");
                                tw.Write(" font-family:" + CommonConstants.ShortArrayToString(bw.OnTextCharOfFaceName) + ";");
                                tw.Write(" font-size:" + bw.OnTextFontInfo._fFontWidth + "px;");
                                if ((bw.OnTextFontInfo._fUnderline == 1) && (bw.OnTextFontInfo._fStrikeOut == 0))
                                    tw.Write(" text-decoration:underline;");
                                else if ((bw.OnTextFontInfo._fUnderline == 0) && (bw.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through;");
                                else if ((bw.OnTextFontInfo._fUnderline == 1) && (bw.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through underline;");
                                if (bw.OnTextFontInfo._fItalic == 1)
                                    tw.Write(" font-style:italic;");
                                tw.Write(" font-weight:" + bw.OnTextFontInfo._fWeight + ";");

                                tw.Write('"');

                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // Every tag-writing button type shares this body. It exposes the first
                            // press task's tag addresses and value as data attributes on the
                            // button.
                            case DrawingObjects.SET:
                            case DrawingObjects.RESET:
                            case DrawingObjects.TOGGLE:
                            case DrawingObjects.WRITEVALUETOTAG:
                            case DrawingObjects.ADDVALUETOTAG:
                            case DrawingObjects.SUBTRACTVALUEFROMTAG:
                            case DrawingObjects.ADDTAGS:
                            case DrawingObjects.SUBTRACTTAGS:
                            case DrawingObjects.MOMENTARY:
                                BitWizard bWiz = (BitWizard)_screenShapes[m];
                                g++; // Corresponds to Object ID
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');
                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    // Non-animated buttons get class Flash with their flash code.
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                tw.Write("position:absolute; left: " + bWiz.ShapeTL.X + "px; top: " + bWiz.ShapeTL.Y + "px; width:" + (bWiz.ShapeBR.X - bWiz.ShapeTL.X) + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                // Every such button has the name BitButton and, as its id, the
                                // bare number g. onClick passes the element itself to OnSetButton.
                                tw.Write("<input type=" + '"' + "button" + '"' + " value=" + '"' + CommonConstants.UShortArrayToString(bWiz.OnTextChar[bWiz.IndexSimLang]) +
                                    '"' + " name= " + '"' + "BitButton" + '"' + " id=" + '"' + g + '"' + " onClick=" + '"' + "OnSetButton(this);" + '"');
                                // data-name carries the shape's type id, so the same click handler
                                // can see which operation the button stands for.
                                tw.Write(" data-name=" + '"' + ((Shape)_screenShapes[m])._shapeID + '"');
                                // data-val always starts at 0.
                                tw.Write(" data-val=" + '"' + "0" + '"');
                                lstPressTaskIDs = ((Shape)_screenShapes[m]).GetPressTaskIDList();
                                // Only the first press task is read, and the list must hold at
                                // least one. An empty list throws, and the catch removes the page
                                // and passes the exception on.
                                tskID = lstPressTaskIDs[0];
                                // Finds the task's position in TaskManagerTasks from its id.
                                // TagA's indirect address bytes then become data-IA through
                                // GetAddressString.
                                index = TaskManager.GetTaskIDIndex(tskID);
                                IndirectAddress = GetAddressString(TaskManager.TaskManagerTasks[index].TagAIndirectAddBytes);
                                tw.Write(" data-IA=" + '"' + IndirectAddress + '"');
                                // Two-tag operations also expose TagB as data-src-IA and take a
                                // second object id. With g at 0, an ADDTAGS button gets id 1, g
                                // ends at 2, and the next tag-bound shape gets id 3.
                                if (((Shape)_screenShapes[m])._shapeID == DrawingObjects.ADDTAGS || ((Shape)_screenShapes[m])._shapeID == DrawingObjects.SUBTRACTTAGS)
                                {
                                    IndirectAddress = GetAddressString(TaskManager.TaskManagerTasks[index].TagBIndirectAddBytes);
                                    tw.Write(" data-src-IA=" + '"' + IndirectAddress + '"');
                                    g++;
                                }
                                // Only the three value operations write the task's value through
                                // GetTaskValue. Every other button type writes 0.
                                if (((Shape)_screenShapes[m])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)_screenShapes[m])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || ((Shape)_screenShapes[m])._shapeID == DrawingObjects.ADDVALUETOTAG)
                                {
                                    tw.Write(" data-Number=" + '"' + GetTaskValue(TaskManager.TaskManagerTasks[index]) + '"');
                                }
                                else
                                {
                                    tw.Write(" data-Number=" + '"' + "0" + '"');

                                }
                                // From here the styling matches the Goto button: full shape box,
                                // outset white border, palette colours and font flags.
                                tw.Write(" style=" + '"' + "height: " + (bWiz.ShapeBR.Y - bWiz.ShapeTL.Y) + "px; width: " + (bWiz.ShapeBR.X - bWiz.ShapeTL.X) + "px;");
                                tw.Write(" border:outset; border-color:#FFFFFF;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoTxtColIndex, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoTxtColIndex, 1],CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoTxtColIndex, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoLblTxtBgColIndex, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoLblTxtBgColIndex, 1],CommonConstants.ProductDataInfo.ColorArray[bWiz.OnTextInfo._txtinfoLblTxtBgColIndex, 2])) + ";");
                                tw.Write(" font-family:" + CommonConstants.ShortArrayToString(bWiz.OnTextCharOfFaceName) + ";");
                                tw.Write(" font-size:" + bWiz.OnTextFontInfo._fFontWidth + "px;");
                                if ((bWiz.OnTextFontInfo._fUnderline == 1) && (bWiz.OnTextFontInfo._fStrikeOut == 0))
                                    tw.Write(" text-decoration:underline;");
                                else if ((bWiz.OnTextFontInfo._fUnderline == 0) && (bWiz.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through;");
                                else if ((bWiz.OnTextFontInfo._fUnderline == 1) && (bWiz.OnTextFontInfo._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through underline;");
                                if (bWiz.OnTextFontInfo._fItalic == 1)
                                    tw.Write(" font-style:italic;");
                                tw.Write(" font-weight:" + bWiz.OnTextFontInfo._fWeight + ";");

                                tw.Write('"');

                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // These shape types write no markup and advance no counter.
                            case DrawingObjects.GOTOPOPUPSCREEN:
                                break;
                            case DrawingObjects.HIDEPOPUPSCREEN:
                                break;
                            case DrawingObjects.HOLDON:
                                break;
                            case DrawingObjects.HOLDOFF:
                                break;
                            case DrawingObjects.BLOCK_COPY:
                                break;
                            case  DrawingObjects.NOOBJECT:
                                break;
                            // Static text has no show-hide or flash support and always gets a d
                            // div. The inner font element's id is obj plus the shape's ObjectID,
                            // not a page counter.
                            case DrawingObjects.TEXTOBJECT:
                                TextObject to = (TextObject)_screenShapes[m];
                                tw.Write("<div id=" + '"' + "d" + i + '"');
                                tw.Write(" style=" + '"');
                                tw.Write("position:absolute; left: " + to.ShapeTL.X + "px; top: " + to.ShapeTL.Y + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");

                                tw.Write("<font id=" + '"' + "obj" + ((Shape)_screenShapes[m]).ObjectID + '"');
                                tw.Write(" style=" + '"');
                                // A ShapeBorder of 1 draws solid, 2 draws double, and any other
                                // value draws none; the border colour is always black.
                                if (to.ShapeBorder == 1)
                                    tw.Write(" border-style:solid;");
                                else if (to.ShapeBorder == 2)
                                    tw.Write(" border-style:double;");
                                else
                                    tw.Write(" border-style:none;");
                                tw.Write(" border-color:Black;");
                                // The colour is written as rgb() straight from ShapeTextColor
                                // rather than from the palette. The style value ends without a
                                // semicolon, which CSS accepts for the last declaration.
                                tw.Write(" color:rgb("+to.ShapeTextColor.R.ToString()+","+to.ShapeTextColor.G.ToString()+","+to.ShapeTextColor.B.ToString()+")");
                                tw.Write('"');
                                tw.Write(">");
                                // The text goes between the tags as it is, followed by the line
                                // break that WriteLine adds.
                                tw.WriteLine(to.TextObjectText);
                                tw.WriteLine("</font>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // Animated text wizards carry both the Visibility and Flash classes,
                            // so they start hidden and still carry a flash code. Non-animated ones
                            // get Flash only.
                            case DrawingObjects.TEXTWIZARD:
                                TextWizard tWiz = (TextWizard)_screenShapes[m];

                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                         + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                         + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low =" + '"' + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                // With a border, the div shrinks by 2 px in each direction;
                                // without one, the height grows by 1. A 100 by 40 box gives 98 by
                                // 38 with a border, or 100 by 41 without.
                                if (tWiz.ComProp_Border == 1) //Has border
                                {
                                    tw.Write("position:absolute; left: " + tWiz.ShapeTL.X + "px; top: " + tWiz.ShapeTL.Y + "px; width:" + ((tWiz.ShapeBR.X - tWiz.ShapeTL.X)-2) + "px; height:" + ((tWiz.ShapeBR.Y - tWiz.ShapeTL.Y)-2) + "px;");
                                }
                                else
                                {
                                    tw.Write("position:absolute; left: " + tWiz.ShapeTL.X + "px; top: " + tWiz.ShapeTL.Y + "px; width:" + (tWiz.ShapeBR.X - tWiz.ShapeTL.X) + "px; height:" + (tWiz.ShapeBR.Y - tWiz.ShapeTL.Y + 1) + "px;");
                                }  
                               tw.Write('"');
                                tw.WriteLine(">");
                                // The label's id is obj plus ObjectID, the same form the text
                                // object uses.
                                tw.Write("<label id=" + '"' + "obj" + ((Shape)_screenShapes[m]).ObjectID + '"' + " wrap=" + '"'+"hard"+'"');
                                tw.Write(" style=" + '"');
                                // Displaying the label as a table cell lets vertical-align:middle
                                // centre the text within the height set below.
                                tw.Write(" display:table-cell;  vertical-align:middle;");
                                if (tWiz.ComProp_Border == 1) //Has border
                                {
                                    tw.Write(" border-style:solid;");
                                    tw.Write(" border-width:1px;");
                                    // With a border, the label is 1 px shorter than its div
                                    // (height minus 3 against minus 2); without one, the two
                                    // match.
                                    tw.Write(" width:"+((tWiz.ShapeBR.X - tWiz.ShapeTL.X)-2)+"px;");
                                    tw.Write(" height:" + ((tWiz.ShapeBR.Y - tWiz.ShapeTL.Y)-3) + "px;");
                                }
                                else
                                {
                                    tw.Write(" border-style:none;");
                                    tw.Write(" width:" + (tWiz.ShapeBR.X - tWiz.ShapeTL.X) + "px;");
                                    tw.Write(" height:" + (tWiz.ShapeBR.Y - tWiz.ShapeTL.Y+1) + "px;");
                                }
                                // The border, text and background colours all come from the
                                // palette through the CommonProperty indices.
                                tw.Write(" border-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBorderCol, 0], 
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBorderCol, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBorderCol, 2])) + ";");

                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yTextCol, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yTextCol, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yTextCol, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBgCol, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBgCol, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[tWiz.CommonProperty._yBgCol, 2])) + ";");
                                tw.Write(" font-family:" + CommonConstants.ShortArrayToString(tWiz.CharOfFaceName) + ";");
                                // The font size is written in points here, while the buttons write
                                // theirs in pixels.
                                tw.Write(" font-size:" + tWiz.FontInformation._fFontWidth + "pt;");
                                if ((tWiz.FontInformation._fUnderline == 1) && (tWiz.FontInformation._fStrikeOut == 0))
                                    tw.Write(" text-decoration:underline;");
                                else if ((tWiz.FontInformation._fUnderline == 0) && (tWiz.FontInformation._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through;");
                                else if ((tWiz.FontInformation._fUnderline == 1) && (tWiz.FontInformation._fStrikeOut == 1))
                                    tw.Write(" text-decoration:line-through underline;");
                                if (tWiz.FontInformation._fItalic == 1)
                                    tw.Write(" font-style:italic;");
                                tw.Write(" font-weight:" + tWiz.FontInformation._fWeight + ";");

                                tw.Write(" text-align:center;");
                                // overflow:hidden clips text that does not fit the box instead of
                                // letting the label grow, and white-space:normal lets it wrap.
                                tw.WriteLine(" resize:none; line-height:100%; overflow:hidden;white-space:normal;padding-top:0px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                // The text is the IndexSimLang entry of TextChar, converted from
                                // ints and written as it is.
                                tw.WriteLine(CommonConstants.IntArrayToString(tWiz.TextChar[(int)tWiz.IndexSimLang]));
                                tw.WriteLine("</label>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // A coil entry field takes the next object id. Its div carries no
                            // Flash class or data-flash, even when animated, so the flash code
                            // computed above is not written for it.
                            case DrawingObjects.DATAENTRYCOIL:
                                CoilDataEntry cde = (CoilDataEntry)_screenShapes[m];
                                g++;
                                

                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low =" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"');
                                }
                                tw.Write(" style=" + '"');
                                // The div shrinks according to the border: style 1 takes 2 px off
                                // the width and 3 off the height, style 2 takes 6 and 7, and any
                                // other style keeps the full box. A 60 by 20 shape gives 58 by 17,
                                // 54 by 13 or 60 by 20.
                                if (cde.ShapeBorder == 1)
                                {
                                    tw.Write("position:absolute; left: " + cde.ShapeTL.X + "px; top: " + cde.ShapeTL.Y + "px; width:" + ((cde.ShapeBR.X - cde.ShapeTL.X)-2) + "px; height:" + ((cde.ShapeBR.Y - cde.ShapeTL.Y)-3) + "px;");
                                }
                                else if (cde.ShapeBorder == 2)
                                {
                                    tw.Write("position:absolute; left: " + cde.ShapeTL.X + "px; top: " + cde.ShapeTL.Y + "px; width:" + ((cde.ShapeBR.X - cde.ShapeTL.X)-6) + "px; height:" + ((cde.ShapeBR.Y - cde.ShapeTL.Y)-7) + "px;");
                                }
                                else
                                {
                                    tw.Write("position:absolute; left: " + cde.ShapeTL.X + "px; top: " + cde.ShapeTL.Y + "px; width:" + (cde.ShapeBR.X - cde.ShapeTL.X) + "px; height:" + (cde.ShapeBR.Y - cde.ShapeTL.Y) + "px;");
                                }
                                tw.Write('"');
                                tw.WriteLine(">");
                                // The field starts out showing the OffText bytes decoded as ASCII.
                                // Its id is g, and its name is g followed by bit, for example
                                // 4bit.
                                tw.Write("<input type=" + '"' + "text" + '"' + " align=" + '"' + "right" + '"' + " value=" + '"' + new ASCIIEncoding().GetString(cde.OffText) + '"' + " id=" + '"' + g + '"' + " name=" + '"' + g + "bit" + '"');
                                // The three handlers are called by name. Because onKeyPress
                                // returns the handler's result, a false result cancels the key.
                                tw.Write(" onFocus=" + '"' + "OnFocusCntrl(this);" +
                                                '"' + " onBlur=" + '"' + "OnChangeCntrl(this);" + '"' + " onKeyPress =" + '"' + "return CoilDataEntryValidate(this,event);" + '"');
                                // maxlength is the longer of the off and on text sizes: sizes 3
                                // and 2 give 3, and equal sizes give that size.
                                if (cde.SizeOfOffText > cde.SizeOfOnText)
                                {
                                    tw.Write(" maxlength=" + '"' + cde.SizeOfOffText + '"');
                                }
                                else
                                {
                                    tw.Write(" maxlength=" + '"' + cde.SizeOfOnText + '"');
                                }
                                tw.Write(" style=" + '"');
                                // For border styles 1 and 2 the input matches the div. With no
                                // border, it is 1 px narrower and 2 px shorter than the div.
                                if (cde.ShapeBorder == 1)
                                {
                                    tw.Write(" border-style:solid;");
                                    tw.Write(" border-width:1px;");
                                    tw.Write(" width:" + ((cde.ShapeBR.X - cde.ShapeTL.X) - 2) + "px; height:" + ((cde.ShapeBR.Y - cde.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (cde.ShapeBorder == 2)
                                {
                                    tw.Write(" border-style:double;");
                                    tw.Write(" border-width:3px;");
                                    tw.Write(" width:" + ((cde.ShapeBR.X - cde.ShapeTL.X) - 6) + "px; height:" + ((cde.ShapeBR.Y - cde.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write(" border-style:none;");
                                    tw.Write(" width:" + ((cde.ShapeBR.X - cde.ShapeTL.X)-1) + "px; height:" + ((cde.ShapeBR.Y - cde.ShapeTL.Y)-2) + "px;");
                                }
                                tw.Write(" border-color:Black;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._FGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._FGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._FGColor, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._BGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._BGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[cde.ev3ScreenObject._BGColor, 2])) + ";");
                                // The font family is the one project-wide name. The size is
                                // GetTrueTypeFontSize applied to the object's thickness field.
                                tw.Write(" font-family:" + CommonConstants.strFontName + ";");
                                tw.Write(" font-size:" + GetTrueTypeFontSize(cde.ev3ScreenObject._Thickness) + "px;");

                                tw.Write(" text-align:center;");
                                tw.Write('"');
                                tw.WriteLine("/>");
                                // The hidden h input packs the shape's indirect address with fixed
                                // settings: the address, a colon, then 1,0,4,0. An address string
                                // A becomes A:1,0,4,0.
                                IndirectAddress = GetAddressString(((Shape)_screenShapes[m]).ShapeIndirectAddressTag);
                                string s1 = IndirectAddress + ":1" + ',' + "0" + ',' + "4" + ',' + Convert.ToInt32(0);
                                tw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + g + '"' + " name=" + '"' + "h" + g + '"'+" value="+'"'+s1+'"'+"/>");
                                // The hidden b input keeps both texts joined by a colon, off text
                                // first, for example OFF:ON.
                                tw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "b" + g + '"' + " name=" + '"' + "b" + g + '"' +
                                    " value=" + '"' + new ASCIIEncoding().GetString(cde.OffText) + ":" + new ASCIIEncoding().GetString(cde.OnText) + '"' + "/>");

                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // A register entry field takes the next object id and, like the coil
                            // entry, writes no flash data.
                            case DrawingObjects.DATAENTRYREGISTER:
                                RegisterDataEntry rde = (RegisterDataEntry)_screenShapes[m];
                                g++;
                               
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low =" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"');
                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"');
                                }
                                tw.Write(" style=" + '"');
                                // The div uses the same border shrink as the coil entry: minus 2
                                // and 3 for style 1, minus 6 and 7 for style 2.
                                if (rde.ShapeBorder == 1)
                                {
                                    tw.Write("position:absolute; left: " + rde.ShapeTL.X + "px; top: " + rde.ShapeTL.Y + "px; width:" + ((rde.ShapeBR.X - rde.ShapeTL.X) - 2) + "px; height:" + ((rde.ShapeBR.Y - rde.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (rde.ShapeBorder == 2)
                                {
                                    tw.Write("position:absolute; left: " + rde.ShapeTL.X + "px; top: " + rde.ShapeTL.Y + "px; width:" + ((rde.ShapeBR.X - rde.ShapeTL.X) - 6) + "px; height:" + ((rde.ShapeBR.Y - rde.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("position:absolute; left: " + rde.ShapeTL.X + "px; top: " + rde.ShapeTL.Y + "px; width:" + (rde.ShapeBR.X - rde.ShapeTL.X) + "px; height:" + (rde.ShapeBR.Y - rde.ShapeTL.Y) + "px;");
                                }
                                tw.Write('"');
                                tw.WriteLine(">");
                                // The field starts at 0. Its name, set below, is the data-type
                                // string from GetDataTypeString, unlike coil fields whose names
                                // end in bit.
                                tw.Write("<input type=" + '"' + "text" + '"' + " align=" + '"' + "right" + '"' + " value=" + '"' + 0 + '"' + " id=" + '"' + g + '"');
                                // onKeyUp and onKeyPress return the results of isNumberInRange and
                                // DataEntryValidate, so a false result cancels the key event.
                                tw.Write(" onKeyUp=" + '"' + "return isNumberInRange(this,event);" + '"' );
                                tw.Write(" onKeyPress=" + '"' + "return DataEntryValidate(this,event);" + '"' );
                                tw.Write(" name=" + '"' + GetDataTypeString(rde)+'"');
                                tw.Write(" onFocus=" + '"' + "OnFocusCntrl(this);" +'"' + " onBlur=" + '"' + "OnChangeCntrl(this);" 
                                    + '"' + " onselect = " + '"' + "onTextSelected(this);" + '"');
                                // DataType 6 sizes the field by Length and every other type by
                                // NumberOfDigits, each plus 2. Five digits, for example, allow 7
                                // characters.
                                if (rde.DataType == 6) //Floating Point Data
                                {
                                    tw.Write(" maxlength=" + '"' + (rde.Length + 2) + '"');
                                }
                                else
                                {
                                    tw.Write(" maxlength=" + '"' + (rde.NumberOfDigits + 2) + '"');
                                }
                                tw.Write(" style=" + '"');
                                if (rde.ShapeBorder == 1)
                                {
                                    tw.Write("border-style:solid;");
                                    tw.Write(" border-width:1px;");
                                    tw.Write(" width:" + ((rde.ShapeBR.X - rde.ShapeTL.X) - 2) + "px; height:" + ((rde.ShapeBR.Y - rde.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (rde.ShapeBorder == 2)
                                {
                                    tw.Write("border-style:double;");
                                    tw.Write(" border-width:3px;");
                                    tw.Write(" width:" + ((rde.ShapeBR.X - rde.ShapeTL.X) - 6) + "px; height:" + ((rde.ShapeBR.Y - rde.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("border-style:none;");
                                    tw.Write(" width:" + ((rde.ShapeBR.X - rde.ShapeTL.X) - 1) + "px; height:" + ((rde.ShapeBR.Y - rde.ShapeTL.Y) - 2) + "px;");
                                }
                                tw.Write(" border-color:Black;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._FGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._FGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._FGColor, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._BGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._BGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[rde.ev3ScreenObject._BGColor, 2])) + ";");
                                tw.Write(" font-family:" + CommonConstants.strFontName + ";");
                                tw.Write(" font-size:" + GetTrueTypeFontSize(rde.ev3ScreenObject._Thickness) + "px;");

                                tw.Write(" text-align:center;");
                                tw.Write('"');

                                tw.WriteLine("/>");
                                IndirectAddress = GetAddressString(((Shape)_screenShapes[m]).ShapeIndirectAddressTag);
                                // The hidden h input packs the address, size, decimal point, data
                                // type and byte order. NumberOfDigits 5, DecimalPoint 2, DataType
                                // 3 and ByteOrder 0 give address:5,2,3,0. For DataType 6, Length
                                // takes the size position.
                                if (rde.DataType == 6)
                                {
                                    s1 = IndirectAddress + ":" + rde.Length + ',' + rde.DecimalPoint + ',' + rde.DataType + ',' + Convert.ToInt32(rde.ByteOrder);
                                }
                                else
                                {
                                    s1 = IndirectAddress + ":" + rde.NumberOfDigits + ',' + rde.DecimalPoint + ',' + rde.DataType + ',' + Convert.ToInt32(rde.ByteOrder);
                                }
                                tw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "h" + g + '"' + " name=" + '"' + "h" + g + '"' + " value=" + '"'
                                    + s1 + '"' + "/>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // A display coil is a readonly text field showing OffText, with the
                            // same id, bit name and hidden b pair as the entry field, but no
                            // hidden h address input. Unlike the entry field, its div does carry
                            // the flash code.
                            case DrawingObjects.DISPLAYDATACOIL:
                                CoilDisplayData cdd = (CoilDisplayData)_screenShapes[m];
                                g++;
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                                  + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                                  + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low =" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' +" class="+'"'+strFlash+ '"' +" data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                if (cdd.ShapeBorder == 1)
                                {
                                    tw.Write("position:absolute; left: " + cdd.ShapeTL.X + "px; top: " + cdd.ShapeTL.Y + "px; width:" + ((cdd.ShapeBR.X - cdd.ShapeTL.X) - 2) + "px; height:" + ((cdd.ShapeBR.Y - cdd.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (cdd.ShapeBorder == 2)
                                {
                                    tw.Write("position:absolute; left: " + cdd.ShapeTL.X + "px; top: " + cdd.ShapeTL.Y + "px; width:" + ((cdd.ShapeBR.X - cdd.ShapeTL.X) - 6) + "px; height:" + ((cdd.ShapeBR.Y - cdd.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("position:absolute; left: " + cdd.ShapeTL.X + "px; top: " + cdd.ShapeTL.Y + "px; width:" + (cdd.ShapeBR.X - cdd.ShapeTL.X) + "px; height:" + (cdd.ShapeBR.Y - cdd.ShapeTL.Y) + "px;");
                                }
                                tw.Write('"');
                                tw.WriteLine(">");
                                // readonly stops typing, yet the field still has its id and name,
                                // so the value can be set through them.
                                tw.Write("<input type=" + '"' + "text" + '"' + " readonly align=" + '"' + "right" + '"' + " value=" + '"' + new ASCIIEncoding().GetString(cdd.OffText) + '"'
                                    + " id=" + '"' + g + '"' + " name=" + '"' + g + "bit" + '"');
                                if (cdd.SizeOfOffText > cdd.SizeOfOnText)
                                {
                                    tw.Write(" maxlength="+'"'+cdd.SizeOfOffText+'"');
                                }
                                else
                                {
                                    tw.Write(" maxlength=" + '"' + cdd.SizeOfOnText + '"');
                                }
                                tw.Write(" style=" + '"');
                                if (cdd.ShapeBorder == 1)
                                {
                                    tw.Write(" border-style:solid;");
                                    tw.Write(" border-width:1px;");
                                    tw.Write(" width:" + ((cdd.ShapeBR.X - cdd.ShapeTL.X) - 2) + "px; height:" + ((cdd.ShapeBR.Y - cdd.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (cdd.ShapeBorder == 2)
                                {
                                    tw.Write(" border-style:double;");
                                    tw.Write(" border-width:3px;");
                                    tw.Write(" width:" + ((cdd.ShapeBR.X - cdd.ShapeTL.X) - 6) + "px; height:" + ((cdd.ShapeBR.Y - cdd.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("border-style:none;");
                                    tw.Write(" width:" + ((cdd.ShapeBR.X - cdd.ShapeTL.X) - 1) + "px; height:" + ((cdd.ShapeBR.Y - cdd.ShapeTL.Y) - 2) + "px;");
                                }
                                tw.Write(" border-color:#000000;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._FGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._FGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._FGColor, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._BGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._BGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[cdd.ev3ScreenObject._BGColor, 2])) + ";");
                                tw.Write(" font-family:" + CommonConstants.strFontName + ";");
                                tw.Write(" font-size:" + GetTrueTypeFontSize(cdd.ev3ScreenObject._Thickness) + "px;");

                                tw.Write(" text-align:center;");
                                tw.Write('"');
                                // Write rather than WriteLine, so the hidden input follows on the
                                // same output line.
                                tw.Write("/>");
                                tw.WriteLine("<input type=" + '"' + "hidden" + '"' + " id=" + '"' + "b" + g + '"' + " name=" + '"' + "b" + g + '"' +
                                          " value=" + '"' + new ASCIIEncoding().GetString(cdd.OffText) + ":" + new ASCIIEncoding().GetString(cdd.OnText) + '"' + "/>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // A display register is a readonly field starting at 0 with only its
                            // numeric id. Unlike the entry version, it writes no name and no
                            // hidden address input.
                            case DrawingObjects.DISPLAYDATAREGISTER:
                                RegisterDisplayData rdd = (RegisterDisplayData)_screenShapes[m];
                                g++;
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                                  + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                                  + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + " " + strFlash + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low =" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash =" + '"' + flash + '"');

                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                if (rdd.ShapeBorder == 1)
                                {
                                    tw.Write("position:absolute; left: " + rdd.ShapeTL.X + "px; top: " + rdd.ShapeTL.Y + "px; width:" + ((rdd.ShapeBR.X - rdd.ShapeTL.X) - 2) + "px; height:" + ((rdd.ShapeBR.Y - rdd.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (rdd.ShapeBorder == 2)
                                {
                                    tw.Write("position:absolute; left: " + rdd.ShapeTL.X + "px; top: " + rdd.ShapeTL.Y + "px; width:" + ((rdd.ShapeBR.X - rdd.ShapeTL.X) - 6) + "px; height:" + ((rdd.ShapeBR.Y - rdd.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("position:absolute; left: " + rdd.ShapeTL.X + "px; top: " + rdd.ShapeTL.Y + "px; width:" + (rdd.ShapeBR.X - rdd.ShapeTL.X) + "px; height:" + (rdd.ShapeBR.Y - rdd.ShapeTL.Y) + "px;");
                                }
                                tw.Write('"');
                                tw.WriteLine(">");
                                tw.Write("<input type=" + '"' + "text" + '"' + " readonly align=" + '"' + "right" + '"' + " value=" + '"' + 0 + '"' + " id=" + '"' + g + '"');
                                // maxlength follows the same rule as the entry field: Length plus
                                // 2 for DataType 6, NumberOfDigits plus 2 otherwise.
                                if (rdd.DataType == 6) //Float Data
                                {
                                    tw.Write(" maxlength=" + '"' + (rdd.Length + 2) + '"');
                                }
                                else
                                {
                                    tw.Write(" maxlength=" + '"' + (rdd.NumberOfDigits + 2) + '"');
                                }
                                tw.Write(" style=" + '"');
                                if (rdd.ShapeBorder == 1)
                                {
                                    tw.Write("border-style:solid;");
                                    tw.Write("border-width:1px;");
                                    tw.Write(" width:" + ((rdd.ShapeBR.X - rdd.ShapeTL.X) - 2) + "px; height:" + ((rdd.ShapeBR.Y - rdd.ShapeTL.Y) - 3) + "px;");
                                }
                                else if (rdd.ShapeBorder == 2)
                                {
                                    tw.Write("border-style:double;");
                                    tw.Write(" border-width:3px;");
                                    tw.Write(" width:" + ((rdd.ShapeBR.X - rdd.ShapeTL.X) - 6) + "px; height:" + ((rdd.ShapeBR.Y - rdd.ShapeTL.Y) - 7) + "px;");
                                }
                                else
                                {
                                    tw.Write("border-style:none;");
                                    tw.Write(" width:" + ((rdd.ShapeBR.X - rdd.ShapeTL.X) - 1) + "px; height:" + ((rdd.ShapeBR.Y - rdd.ShapeTL.Y) - 2) + "px;");
                                }
                                tw.Write(" border-color:#000000;");
                                tw.Write(" color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._FGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._FGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._FGColor, 2])) + ";");

                                tw.Write(" background-color:" + ColorTranslator.ToHtml(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._BGColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._BGColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[rdd.ev3ScreenObject._BGColor, 2])) + ";");

                                tw.Write(" font-family:" + CommonConstants.strFontName + ";");
                                tw.Write(" font-size:" + GetTrueTypeFontSize(rdd.ev3ScreenObject._Thickness) + "px;");

                                tw.Write(" text-align:center;");
                                tw.Write('"');

                                tw.Write("/>");
                                tw.WriteLine("</div>");
                                i++;
                                break;
                            // A bitmap is written like a picture: the same id choice, the same
                            // JPEG copy and the same counters.
                            case DrawingObjects.BITMAP:
                                Picture pic = (Picture)_screenShapes[m];
                                if (((Shape)_screenShapes[m]).ShowHideAnimation)
                                {
                                    p++;
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID, ((Shape)_screenShapes[m]).ShowHideAnimationTagID) == 0)
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-showBit=" + '"'
                                            + shp.ShowHideOnOff + '"' + " data-flash =" + '"' + flash + '"');
                                    }
                                    else
                                    {
                                        tw.Write("<div id=" + '"' + "v" + p + '"' + " class =" + '"' + strVisibility + '"' + " data-anim=" + '"' + showHideAnimation + '"' + " data-tag="
                                            + '"' + showHideTagType + '"' + " data-show=" + '"' + showHideWithinOutside + '"' + " data-low=" + '"'
                                            + showHideLower + '"' + " data-high=" + '"' + showHideHigher + '"' + " data-flash=" + '"' + flash + '"');
                                    }
                                }
                                else
                                {
                                    tw.Write("<div id=" + '"' + "d" + i + '"' + " class=" + '"' + strFlash + '"' + " data-flash =" + '"' + flash + '"');
                                }
                                tw.Write(" style=" + '"');
                                tw.Write("position:absolute; left: " + pic.ShapeTL.X + "px; top: " + pic.ShapeTL.Y + "px;");
                                tw.Write('"');
                                tw.WriteLine(">");
                                // The name comes from the global counter, as for pictures and
                                // cursors, so bitmaps and pictures share one numbering.
                                string picName = "i" + CommonConstants._totalImageCnt + ".jpg"; //i=Image
                                Bitmap b3 = new Bitmap(pic.ImageName);
                                b3.Save(screenPath + "\\" + picName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                tw.Write("<img id=" + '"' + "i" + k + '"' + " src=" + '"' + picName + '"' + " name=" + '"' + picName + '"');
                                tw.Write(" style=" + '"');
                                tw.Write(" width:" + (pic.ShapeBR.X - pic.ShapeTL.X) + "px;");
                                tw.Write(" height:" + (pic.ShapeBR.Y - pic.ShapeTL.Y) + "px;");
                                tw.Write('"');
                                tw.WriteLine("/>");
                                tw.WriteLine("</div>");
                                k++;
                                CommonConstants._totalImageCnt++;
                                i++;
                                break;
                            // Any other shape type is skipped, with no markup and no counter
                            // changes.
                            default:
                                break;
                        }
                    }

                    // Closes the container, then the body. The scripts come after the elements, so
                    // those elements already exist when the scripts run.
                    tw.WriteLine("</div>");
                    tw.WriteLine("</body>");
                    tw.Write("<script ");
                    tw.Write("type=" + '"' + "text/javascript" + '"');
                    tw.Write(" language=" + '"' + "javascript" +'"');
                    // jQuery is loaded first from a public CDN, because the inline ready handler
                    // below calls $. The page therefore needs network access to that CDN for the
                    // hiding step to work.
                    tw.Write(" src=" + '"' + "http://ajax.googleapis.com/ajax/libs/jquery/1.10.2/jquery.js" +'"');
                    tw.Write(">");
                    tw.WriteLine("</script>");
                    tw.Write("<script ");
                    tw.Write("type=" + '"' + "text/javascript" + '"');
                    tw.Write(" language=" + '"' + "javascript" +'"');
                    // j3.js is referenced by a relative name, so it has to sit in the same HTML
                    // folder as the pages.
                    tw.Write(" src=" + '"' + "j3.js" + '"');
                    tw.Write(">");
                    tw.WriteLine("</script>");
                    tw.WriteLine("<script type=" + '"' + "text/javascript" + '"' + ">");
                    // Once the document is ready, every element of class Visibility is hidden,
                    // which covers all the show-hide divs.
                    tw.WriteLine("$(document).ready(function () {$(" + '"' + ".Visibility" + '"' + ").hide();});");
                    tw.WriteLine("</script>");
                    tw.WriteLine("</html>");
            }
            catch (Exception)
            {
                // tw is null only when the failure came before the page file was opened, so there
                // is then nothing to delete. Otherwise the writer is closed first, because the
                // file cannot be deleted while it is still open.
                if (tw != null)
                {
                    tw.Close();
                    // Setting tw to null makes the finally block skip a second Close.
                    tw = null;
                    // The path is rebuilt from the same map lookup that opened the file, so it
                    // names the same page.
                    File.Delete(screenPath + @"\h" + CommonConstants._sequencialScreenMap[ScreenNumber] + ".html");
                }
                // A throw with no operand rethrows the original exception with its stack trace
                // intact.
                throw;
            }
            finally
            {
                // The writer is closed even when a step above throws; a page stopped partway is
                // deleted by the catch before the exception passes on.
                if (tw != null)
                    tw.Close();
                tw = null;                
            }
        }

    }
}
