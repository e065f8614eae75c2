/*
 * Converts a screen's shapes between the 2-colour and 256-colour modes, snaps them to a fixed
 * grid, checks which shape types the current product supports, builds touch buttons for local
 * function keys, replaces tag IDs, and copies style settings between shapes of the same type.
 * Every method works on the shared _screenShapes list. ConvertColorValues and
 * CreateTouchKeysForLocalKeys change that list itself: the first replaces picture shapes with new
 * objects appended at the end, and the second appends new buttons. The rest edit shapes where they
 * already sit in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class Screen
    {
        #region "Methods"      
        /// <summary>
        /// Recolours every shape from Source to Dest. If Dest is 2 or 256, it then rebuilds
        /// image-bearing shapes for that mode. If Dest is 2, advanced pictures and cursors become
        /// monochrome Picture objects, and lamp images are reloaded as monochrome. If Dest is 256,
        /// plain bitmaps become AdvancedPicture objects, and lamp images are reloaded without
        /// conversion. For any other Dest value, only the colour replacement is done.
        /// </summary>
        public void ConvertColorValues(int Source, int Dest)
        {
            // The one counter is shared by the recolour loop and both conversion loops, and each
            // loop resets it to 0.
            int i = 0;     
            // Colours are replaced on every shape before any shape is swapped out. The pictures
            // built later come from files, so ReplaceColor is never applied to them.
            for (i = 0; i < _screenShapes.Count; i++)
            {
                ((Shape)(_screenShapes[i])).ReplaceColor(Source, Dest);
            }
             // This block and the Dest == 256 block are separate ifs on one value, so at most one
             // of them runs in a call.
             if (Dest == 2)
             {
                int imageIndex = 0;
                string PictureName = "";
                for (i = 0; i < _screenShapes.Count; i++)
                {
                    // An advanced picture becomes a plain Picture with the same bounds and screen
                    // object, built from the same image file.
                    if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.ADVANCEDPICTURE)
                    {

                        Picture pic;
                        imageIndex = i;

                        // The stored image name serves both as the file to load and as the new
                        // picture's name. A relative name resolves against the process's current
                        // directory.
                        PictureName = (((AdvancedPicture)(_screenShapes[i])).ImageName);
                        pic = new Picture();
                        pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                        // Object type 0 is given to every Picture made here. The 256-colour branch
                        // gives 96 to its AdvancedPicture replacements.
                        pic.SeObjectType(Convert.ToByte(0));
                        pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                        pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                        // Loading the file happens before the list is touched. If the image can't
                        // be opened, the constructor throws and the shape stays where it was.
                        Bitmap bmp = new Bitmap(PictureName);

                        // The converted bitmap is handed over together with the file name and the
                        // value 2u, which matches the Dest value of this branch.
                        pic.convertBmpToMonoChrome(bmp, PictureName, 2u);
                        pic.ImageName = PictureName;
                        // OldImageName is set to the same path as ImageName, so the new picture
                        // starts with the two names equal.
                        pic.OldImageName = PictureName;
                        // The replacement Picture is appended at the end of the list rather than
                        // put back at index i. This changes the drawing order, and after RemoveAt,
                        // index i refers to the shape that followed the removed one. The checks
                        // below are skipped and the index is stepped back, so the next pass reads that next shape.
                        _screenShapes.RemoveAt(i);
                        // Count stays the same after a swap, so the loop reaches the appended
                        // picture last. It then ends only because that new Picture no longer
                        // matches the ADVANCEDPICTURE or CURSOR checks.
                        _screenShapes.Add(pic);
                        i--;
                        continue;
                    }

                    // This is a separate if, not an else-if. It is reached only when the picture
                    // branch above did not convert the shape at index i.
                    if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.CURSOR)
                    {

                        Picture pic;
                        imageIndex = i;

                        // A cursor is turned into the same kind of Picture as an advanced picture.
                        // The only difference is that its image name is read through the
                        // AdvancedCursor cast.
                        PictureName = (((AdvancedCursor)(_screenShapes[i])).ImageName);
                        pic = new Picture();
                        pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                        pic.SeObjectType(Convert.ToByte(0));
                        pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                        pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                        Bitmap bmp = new Bitmap(PictureName);

                        pic.convertBmpToMonoChrome(bmp, PictureName, 2u);
                        pic.ImageName = PictureName;
                        pic.OldImageName = PictureName;
                        _screenShapes.RemoveAt(i);
                        _screenShapes.Add(pic);
                        // There is no continue here. Control falls past the following else-if
                        // branches to the loop increment, which returns i to the same slot, now
                        // holding the next shape.
                        i--;
                    }

                    else if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.BITLAMP)
                    {

                        // Only button styles 5, 6 and 7 have their on and off images rebuilt. A
                        // lamp with any other style keeps its pictures unchanged.
                        if (((BitWizard)(_screenShapes[i])).ButtonStyle == 6 || ((BitWizard)(_screenShapes[i])).ButtonStyle == 5 || ((BitWizard)(_screenShapes[i])).ButtonStyle == 7)
                        {
                            string PictureName1;
                            PictureName1 = ((BitWizard)(_screenShapes[i])).FileName;
                            string ImageName;
                            // The file name after the last backslash is joined under a "Picture"
                            // folder in the file's own directory. "C:\proj\lamp.bmp" gives
                            // ImageName "lamp.bmp", PathName "C:\proj" and
                            // "C:\proj\Picture\lamp.bmp". A file already at
                            // "C:\proj\Picture\lamp.bmp" gets "C:\proj\Picture\Picture\lamp.bmp"
                            // in this direction.
                            ImageName = PictureName1.Substring(PictureName1.LastIndexOf("\\") + 1);
                            FileInfo pthInfo = new FileInfo(PictureName1);
                            string PathName = pthInfo.Directory.ToString();
                            PictureName1 = PathName + "\\Picture\\" + ImageName;
                            // Split keeps the text before the first dot, so "lamp.v2.bmp" gives
                            // "lamp", and the extension is dropped for the suffix step below.
                            ImageName = ImageName.Split('.')[0];
                            // The test is case-sensitive and covers the whole path, directories
                            // included. A folder name holding "_T" therefore keeps the plain file
                            // name. Otherwise "C:\proj\Picture\lamp.bmp" becomes
                            // "C:\proj\Picture\lamp" plus CommonConstants.UnderscoreTBmp.
                            if (!PictureName1.Contains("_T")) // Converting Non-Trasparent Normal bitmap to Transparent bitmap during 16 point conversion.
                                PictureName1 = PathName + "\\Picture\\" + ImageName + CommonConstants.UnderscoreTBmp;

                            Picture pic;
                            pic = new Picture();
                            pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                            pic.SeObjectType(Convert.ToByte(0));
                            pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                            pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                            // The rebuilt path must exist as a loadable image, or the constructor
                            // throws. The lamp itself is never removed from the list; only its
                            // picture properties change.
                            Bitmap bmp = new Bitmap(PictureName1);
                            pic.convertBmpToMonoChrome(bmp, PictureName1, 2u);
                            pic.ImageName = PictureName1;
                            pic.OldImageName = PictureName1;

                            ((BitWizard)(_screenShapes[i])).Pict = new Picture(pic);

                            // The off-state image goes through the same path and "_T" derivation,
                            // starting from FileNameOff. ImageName, pthInfo and PathName are
                            // reused and recomputed from scratch.
                            PictureName1 = ((BitWizard)(_screenShapes[i])).FileNameOff;
                            ImageName = PictureName1.Substring(PictureName1.LastIndexOf("\\") + 1);
                            pthInfo = new FileInfo(PictureName1);
                            PathName = pthInfo.Directory.ToString();
                            PictureName1 = PathName + "\\Picture\\" + ImageName;
                            ImageName = ImageName.Split('.')[0];
                            if (!PictureName1.Contains("_T")) // Converting Non-Trasparent Normal bitmap to Transparent bitmap during 16 point conversion.
                                PictureName1 = PathName + "\\Picture\\" + ImageName + CommonConstants.UnderscoreTBmp;

                            // A fresh Picture is created so that the off image does not share the
                            // object that was just passed to the on-image Picture constructor.
                            pic = new Picture();
                            pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                            pic.SeObjectType(Convert.ToByte(0));
                            pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                            pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                            bmp = new Bitmap(PictureName1);
                            pic.convertBmpToMonoChrome(bmp, PictureName1, 2u);
                            pic.ImageName = PictureName1;
                            pic.OldImageName = PictureName1;

                            ((BitWizard)(_screenShapes[i])).PictOff = new Picture(pic);

                        }
                    }

                    else if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.WORDLAMP)
                    {

                            // Word lamps are handled state by state, up to btNoOfStates.
                            // ButtonStyle and TextFileName must each have at least that many
                            // entries.
                            int no_of_states = 0;
                            no_of_states = ((WordWizard)(_screenShapes[i])).ComProp.btNoOfStates;
                          
                            for (int j = 0; j < no_of_states; j++)
                            {
                                // A state gets a picture only if its own style is 5, 6 or 7. The
                                // other states of the same lamp are skipped.
                                if (((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 6 || ((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 5 || ((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 7)
                                {

                                    // A null entry and an empty entry are both skipped, so a state
                                    // with no file never reaches the Bitmap constructor.
                                    if (((WordWizard)(_screenShapes[i])).TextFileName[j] != null)
                                    {
                                        if (((WordWizard)(_screenShapes[i])).TextFileName[j] != "")
                                        {
                                            string PictureName1;
                                            // Unlike the bit lamp paths, the state's file name is
                                            // used exactly as stored, with no "Picture" folder or
                                            // "_T" rewrite.
                                            PictureName1 = ((WordWizard)(_screenShapes[i])).TextFileName[j];
                                            
                                            Picture pic;
                                            pic = new Picture();
                                            pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                                            pic.SeObjectType(Convert.ToByte(0));
                                            pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                                            pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                                            Bitmap bmp = new Bitmap(PictureName1);
                                            // FilePict is a single property, so each qualifying
                                            // state replaces the previous one. With states 0 and 2
                                            // both qualifying, state 2's picture is what remains.
                                            pic.convertBmpToMonoChrome(bmp, PictureName1, 2u);
                                            pic.ImageName = PictureName1;
                                            pic.OldImageName = PictureName1;

                                            ((WordWizard)(_screenShapes[i])).FilePict = new Picture(pic);
                                        }
                                    }
                                }
                            }

                    }
                }
            }
            // Going to 256 colours is the reverse path: plain bitmaps become advanced pictures,
            // and lamp images are reloaded without monochrome conversion.
            if (Dest == 256)
            {
                int imageIndex = 0;
                string PictureName = "";
                for (i = 0; i < _screenShapes.Count; i++)
                {
                   
                    // Only shapes whose ID is BITMAP are replaced here. The Picture objects made
                    // by the 2-colour branch are read back through this Picture cast.
                    if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.BITMAP)
                    {
                       
                        AdvancedPicture ad_pic;
                        imageIndex = i;
                        
                        PictureName = (((Picture)(_screenShapes[i])).ImageName);
                        ad_pic = new AdvancedPicture();
                        ad_pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                        // Replacement advanced pictures get object type 96, while the lamp images
                        // built further down get 0.
                        ad_pic.SeObjectType(Convert.ToByte(96));
                        ad_pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                        ad_pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                        // The bitmap is opened only to make sure the file loads. The new shape
                        // keeps the original path as its image name, with no colour conversion.
                        Bitmap bmp = new Bitmap(PictureName);
                       
                        ad_pic.ImageName = PictureName;
                        ad_pic.OldImageName = PictureName;
                        _screenShapes.RemoveAt(i);
                        // As in the other direction, the replacement goes to the end of the list
                        // and i is stepped back. The loop ends because an AdvancedPicture does not
                        // match the BITMAP check.
                        _screenShapes.Add(ad_pic);
                        i--;
                    }

                    else if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.BITLAMP)
                    {
                        // The same style filter of 5, 6 and 7 decides which lamps get new advanced
                        // pictures.
                        if (((BitWizard)(_screenShapes[i])).ButtonStyle == 6 || ((BitWizard)(_screenShapes[i])).ButtonStyle == 5 || ((BitWizard)(_screenShapes[i])).ButtonStyle == 7)
                        {
                            string PictureName1;
                            PictureName1 = ((BitWizard)(_screenShapes[i])).FileName;
                            string ImageName;
                            ImageName = PictureName1.Substring(PictureName1.LastIndexOf("\\") + 1);
                            FileInfo pthInfo = new FileInfo(PictureName1);
                            string PathName ;
                            // If the file sits directly in a "Picture" folder, everything from that
                            // "\Picture" onward is cut, and the name is re-added under "\Picture\". So
                            // "C:\proj\Picture\lamp.bmp" stays the same, while "C:\proj\lamp.bmp"
                            // becomes "C:\proj\Picture\lamp.bmp". No "_T" renaming is done in this
                            // direction.
                            if (PictureName1.EndsWith("\\Picture\\" + ImageName)) PathName = PictureName1.Remove(PictureName1.LastIndexOf("\\Picture\\"));
                            else PathName = PictureName1.Remove(PictureName1.LastIndexOf("\\"));
                            PictureName1 = PathName + "\\Picture\\" + ImageName;

                            AdvancedPicture ad_pic;
                            ad_pic = new AdvancedPicture();
                            ad_pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                            // These lamp images get object type 0, unlike the 96 given to the
                            // standalone picture replacements above.
                            ad_pic.SeObjectType(Convert.ToByte(0));
                            ad_pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                            ad_pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                            // If the derived "Picture" path doesn't exist, loading throws here,
                            // before AdPict is assigned.
                            Bitmap bmp = new Bitmap(PictureName1);
                            ad_pic.ImageName = PictureName1;
                            ad_pic.OldImageName = PictureName1;

                            ((BitWizard)(_screenShapes[i])).AdPict = new AdvancedPicture(ad_pic);

                            // The off image uses the same path normalisation, starting from
                            // FileNameOff. PathName is cleared first and then always set by one of
                            // the two branches below.
                            PictureName1 = ((BitWizard)(_screenShapes[i])).FileNameOff;
                            PathName = "";
                            ImageName = PictureName1.Substring(PictureName1.LastIndexOf("\\") + 1);
                            pthInfo = new FileInfo(PictureName1);
                            if (PictureName1.EndsWith("\\Picture\\" + ImageName)) PathName = PictureName1.Remove(PictureName1.LastIndexOf("\\Picture\\"));
                            else PathName = PictureName1.Remove(PictureName1.LastIndexOf("\\"));
                            PictureName1 = PathName + "\\Picture\\" + ImageName;

                            ad_pic = new AdvancedPicture();
                            ad_pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                            ad_pic.SeObjectType(Convert.ToByte(0));
                            ad_pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                            ad_pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);

                            bmp = new Bitmap(PictureName1);
                            ad_pic.ImageName = PictureName1;
                            ad_pic.OldImageName = PictureName1;

                            ((BitWizard)(_screenShapes[i])).AdPictOff = new AdvancedPicture(ad_pic);

                        }
                    }

                    else if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.WORDLAMP)
                    {

                        // Each state of a word lamp is checked, up to btNoOfStates, just as in the
                        // 2-colour branch.
                        int no_of_states = 0;
                        no_of_states = ((WordWizard)(_screenShapes[i])).ComProp.btNoOfStates;

                        for (int j = 0; j < no_of_states; j++)
                        {
                            if (((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 6 || ((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 5 || ((WordWizard)(_screenShapes[i])).ButtonStyle[j] == 7)
                            {

                                if (((WordWizard)(_screenShapes[i])).TextFileName[j] != null)
                                {
                                    if (((WordWizard)(_screenShapes[i])).TextFileName[j] != "")
                                    {
                                        string PictureName1;
                                        // The state file name is used unchanged. No "Picture"
                                        // folder or "_T" rewrite is applied in either direction.
                                        PictureName1 = ((WordWizard)(_screenShapes[i])).TextFileName[j];

                                        AdvancedPicture ad_pic;
                                        ad_pic = new AdvancedPicture();
                                        ad_pic.ev3ScreenObject = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                                        ad_pic.SeObjectType(Convert.ToByte(0));
                                        ad_pic.SetTopLeft(((Shape)(_screenShapes[i])).ShapeTL.X, ((Shape)(_screenShapes[i])).ShapeTL.Y);
                                        ad_pic.SetBottomRight(((Shape)(_screenShapes[i])).ShapeBR.X, ((Shape)(_screenShapes[i])).ShapeBR.Y);


                                        // AddPict is overwritten for each qualifying state, so the
                                        // last state with style 5, 6 or 7 and a non-empty file
                                        // name decides the final value.
                                        Bitmap bmp = new Bitmap(PictureName1);
                                        ad_pic.ImageName = PictureName1;
                                        ad_pic.OldImageName = PictureName1;

                                        ((WordWizard)(_screenShapes[i])).AddPict = new AdvancedPicture(ad_pic);
                                    }
                                }
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Snaps each shape's position and size down to multiples of the fixed grid cell. The
        /// bottom-right corner is then rebuilt from the snapped top-left and the snapped size, so
        /// both corners end up aligned to the grid.
        /// </summary>
        public void AdjustObjectForFixedGrid()
        {

            int tempWidth = 0, tempHeight = 0;

            Point ShapeTopLeft = new System.Drawing.Point();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Width and height are taken from the original corners before either setter runs,
                // so the size reflects the shape as it was.
                tempWidth = ((Shape)(_screenShapes[i])).ShapeBR.X - ((Shape)(_screenShapes[i])).ShapeTL.X;
                tempHeight = ((Shape)(_screenShapes[i])).ShapeBR.Y - ((Shape)(_screenShapes[i])).ShapeTL.Y;
                
                ShapeTopLeft.X =((Shape)(_screenShapes[i])).ShapeTL.X;
                ShapeTopLeft.Y =((Shape)(_screenShapes[i])).ShapeTL.Y;

                // Integer division truncates toward zero. With a grid width of 8, X = 13 becomes
                // 8, X = 16 stays 16, and X = -5 becomes 0 instead of -8.
                ShapeTopLeft.X = ( ShapeTopLeft.X/ CommonConstants.FixedGridWidth) * CommonConstants.FixedGridWidth;
                ShapeTopLeft.Y = (ShapeTopLeft.Y / CommonConstants.FixedGridHeight) *CommonConstants.FixedGridHeight;
                
                ((Shape)(_screenShapes[i])).SetTopLeft(ShapeTopLeft.X,ShapeTopLeft.Y);

                // The size is floored the same way. A width of 21 with grid width 8 becomes 16,
                // and a shape narrower than one cell ends up zero wide.
                tempWidth = ( tempWidth/ CommonConstants.FixedGridWidth) * CommonConstants.FixedGridWidth;
                tempHeight = ( tempHeight/ CommonConstants.FixedGridHeight) * CommonConstants.FixedGridHeight;

                // With X 13 and width 21 on a grid of 8, the new corners are 8 and 24. Both edges
                // land on the grid, and the right edge moves from 34 to 24.
                ShapeTopLeft.X = ShapeTopLeft.X + tempWidth;
                ShapeTopLeft.Y = ShapeTopLeft.Y + tempHeight;
                ((Shape)(_screenShapes[i])).SetBottomRight(ShapeTopLeft.X,ShapeTopLeft.Y); 
                                
                // Text objects recompute their width and height after the new bounds are set, so
                // their final size can differ from the snapped one.
                if (((Shape)(_screenShapes[i]))._shapeID ==DrawingObjects.TEXTOBJECT)
                    ((TextObject)(_screenShapes[i])).SetObjectWidthHeight();
            }

        }

        /// <summary>
        /// Decides whether a shape type can be used on the current product, based on the product ID
        /// in CommonConstants.ProductDataInfo. A product that matches neither compatibility check
        /// supports no shape at all.
        /// </summary>
        public bool IsObjectSupported(Shape objShape)
        {

            // The 4030 check comes before the 4020 check. A product ID that passes both gets the
            // 4030 rules.
            if(CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID))
            {
                if(CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                {
                    // On 4030 MT-compatible products everything is allowed except groups and the
                    // keypad types listed here, so a new shape type is supported by default.
                    if (objShape._shapeID == DrawingObjects.GROUP ||
                        objShape._shapeID == DrawingObjects.KEYPAD ||                      
                        objShape._shapeID == DrawingObjects.ASCIIKEYPAD ||
                        objShape._shapeID == DrawingObjects.CUSTOMKEYPAD ||
                        objShape._shapeID == DrawingObjects.KEYPADWITHTAG ||
                        objShape._shapeID == DrawingObjects.KEYPADPASSWORD
                        )
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
                else
                {
                    // On other 4030-compatible products only the listed types are allowed. Any
                    // other type drops out of this branch and returns false at the end.
                    if (objShape._shapeID == DrawingObjects.TEXTOBJECT ||
                      objShape._shapeID == DrawingObjects.TEXTWIZARD ||
                      objShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                      objShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                      objShape._shapeID == DrawingObjects.DISPLAYDATACOIL ||
                      objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER ||
                      objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT ||
                      objShape._shapeID == DrawingObjects.DATE ||
                      objShape._shapeID == DrawingObjects.TIME ||
                      objShape._shapeID == DrawingObjects.ALARM ||
                      objShape._shapeID == DrawingObjects.RECTANGLE ||
                      objShape._shapeID == DrawingObjects.ELLIPSE ||
                      objShape._shapeID == DrawingObjects.ADVANGMETER ||
                      objShape._shapeID == DrawingObjects.ADVBARGRAPH ||
                      objShape._shapeID == DrawingObjects.SCALE ||
                      objShape._shapeID == DrawingObjects.ANALOGMETER ||
                      objShape._shapeID == DrawingObjects.MULTIPLEBARGRAPH ||
                      objShape._shapeID == DrawingObjects.ADVANCEDPICTURE ||
                      objShape._shapeID == DrawingObjects.CURSOR ||
                      objShape._shapeID == DrawingObjects.WORDLAMP ||
                      objShape._shapeID == DrawingObjects.BITLAMP ||
                      objShape._shapeID == DrawingObjects.SINGLEBARGRAPH
                      )
                    {
                        return true; ;
                    }
                }
            }
            else if(CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
            {
                // The 4020 list is shorter than the 4030 one and leaves out shapes such as
                // rectangles, ellipses, meters, pictures and lamps.
                if (objShape._shapeID == DrawingObjects.TEXTOBJECT ||             
                    objShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                    objShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                    objShape._shapeID == DrawingObjects.DISPLAYDATACOIL ||
                    objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER ||
                    objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT ||
                    objShape._shapeID == DrawingObjects.DATE ||
                    objShape._shapeID == DrawingObjects.TIME ||
                    objShape._shapeID == DrawingObjects.ALARM ||
                    objShape._shapeID == DrawingObjects.ADVBARGRAPH ||
                    objShape._shapeID == DrawingObjects.SCALE ||
                    objShape._shapeID == DrawingObjects.SINGLEBARGRAPH
                    )
                {
                    return true; ;
                }
            }

            // This is reached by unlisted types on the 4030 non-MT and 4020 paths, and by every
            // type on any other product.
            return false;
        }

        /// <summary>
        /// Adds one drawn touch button per local function key along the bottom of the screen. Each
        /// button is labelled "F" plus the key's first key number and takes that key's press,
        /// pressed and released task lists.
        /// </summary>
        public void CreateTouchKeysForLocalKeys(int screenWidth,int screenHeight,Graphics g)
        { 

            int screenWidthSplitValue = 0;
            int shapeXPos = 0;
            string touchLabel = "F1";
            string blankLabel = "";
            int localFunctionKeyValue = 0;
            
            // With no local keys it returns early. This also keeps the width division below from
            // dividing by zero.
            if (_screenPrizm3._NoOfLocalFunctionKeys == 0)
                return;

            // The screen width is split evenly. A width of 320 with 4 keys gives 80, so buttons
            // start at X 0, 80, 160 and 240.
            screenWidthSplitValue = screenWidth / _screenPrizm3._NoOfLocalFunctionKeys;

            for (int srNo = 0; srNo < _screenPrizm3._NoOfLocalFunctionKeys; srNo++)
            {
                touchLabel = "F";
                // _screenScreenKeys is read by the same index as the key count, so it needs at
                // least _NoOfLocalFunctionKeys entries. A first key number of 3 gives the label
                // "F3".
                localFunctionKeyValue = _screenScreenKeys[srNo].FirstKeyNumber;
                touchLabel += localFunctionKeyValue.ToString(); ;

                BitWizard BitObject = new BitWizard();
                shapeXPos = srNo * screenWidthSplitValue;
                // Each button covers 40 pixels across, whatever the split value, and runs from 25
                // pixels above the bottom to the last row. With a screen height of 240 it covers
                // rows 215 to 239.
                BitObject.SetTopLeft(shapeXPos, screenHeight-25);
                BitObject.SetBottomRight((shapeXPos+40),screenHeight-1);
                // The button goes into the list before its defaults are set. Later changes made
                // through BitObject still apply to the object in the list.
                _screenShapes.Add(BitObject);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                BitObject.SetDefaultProperties();
                BitObject.ShapeName = touchLabel;
                // The ID is set again after SetDefaultProperties, so BITBUTTON is the final value
                // whatever that call assigns.
                BitObject._shapeID = DrawingObjects.BITBUTTON;
                BitObject.OnTextBorderStyle = RectBorderStyle.Raised;
                BitObject.ButtonStyle = 0;
                BitObject.LblPosition = 0;
                BitObject.LanguageIndex = 0;
                // All 9 language slots get an empty label of length 0, so no label text is shown
                // in any language.
                for (int langIndex = 0; langIndex < 9; langIndex++)
                {

                    // Convert.ToByte throws if a length is above 255. The arrays are sized from
                    // the stored byte length, so the copy fills exactly that many entries.
                    BitObject.LblTextLength[langIndex] = Convert.ToByte(blankLabel.Length);
                    BitObject.LblTextChar[langIndex] = new ushort[BitObject.LblTextLength[langIndex]];
                    // The same font settings are assigned on every pass, so the last one created
                    // is the font that stays.
                    BitObject.LabelTextMappedFont = new Font("Arial", 9, FontStyle.Regular);

                    CommonConstants.StringToUShortArray(blankLabel, BitObject.LblTextChar[langIndex]);
                }
                for (int langIndex = 0; langIndex < 9; langIndex++)
                {
                    
                    // The "F" label is stored as the on-text for all 9 languages, so it shows no
                    // matter which language is active.
                    BitObject.OnTextLength[langIndex] = Convert.ToByte(touchLabel.Length);
                    BitObject.OnTextChar[langIndex] = new ushort[BitObject.OnTextLength[langIndex]];
                    BitObject.OnTextMappedFont = new Font("Arial", 9, FontStyle.Regular);

                    CommonConstants.StringToUShortArray(touchLabel, BitObject.OnTextChar[langIndex]);
                }

                // The button is drawn before its task lists are copied, so drawing does not depend
                // on them.
                BitObject.Draw(g);
                        // Slots 0, 1 and 2 take the press, pressed and released task lists. A list
                        // is copied only when its count is above zero, so empty slots stay as
                        // SetDefaultProperties left them.
                        if (_screenScreenKeys[srNo].NoOfPressTasks > 0)
                        {
                            BitObject.CopyTaskIDList(0, _screenScreenKeys[srNo].PressTaskIDList);
                        }
                        if (_screenScreenKeys[srNo].NoOfPressedTasks > 0)
                        {
                            BitObject.CopyTaskIDList(1, _screenScreenKeys[srNo].PressedTaskIDList);
                        }
                        if (_screenScreenKeys[srNo].NoOfReleasedTasks > 0)
                        {
                            BitObject.CopyTaskIDList(2, _screenScreenKeys[srNo].ReleasedTaskIDList);
                        }
                    }
        }

        /// <summary>
        /// Forwards the tag ID replacement to every shape, letting each one update its own tag
        /// references.
        /// </summary>
        public void RepalceTagID(int OldID, int NewID)
        {
            for (int j = 0; j < _screenShapes.Count; j++)
            {
                ((Shape)(_screenShapes[j])).ReplaceTagID(OldID, NewID);
            }
        }

        /// <summary>
        /// Copies the on-text style of the previous shape with ID pShapeID to the most recent one.
        /// This covers colours, pattern, brush, button style, the text in the IndexSimLang
        /// language, font and border. With fewer than two matching shapes nothing changes.
        /// </summary>
        private void SetDefualtPropertiesofSimpleAndNavButtons(byte pShapeID)
        {
            int i;

            int wl1_km_cnt = 0, wl1_km_index = 0;

            if (_screenShapes.Count != 0)
            {

                // The scan runs from the end, so the first match is the last matching shape in the
                // list and the second match is the one before it.
                for (i = (_screenShapes.Count - 1); i >= 0; i--)
                {
                    if (Convert.ToByte(((Shape)(_screenShapes[i]))._shapeID) == pShapeID)
                    {
                        // The last matching shape's index is stored once. It is the target every
                        // copy below writes to.
                        if (wl1_km_cnt < 1)
                            wl1_km_index = i;
                        wl1_km_cnt++;
                        // The copy runs only when the count reaches exactly 2. Earlier matches of
                        // the same type never act as a source.
                        if (wl1_km_cnt == 2)
                        {
                            // A new TextInfo is filled field by field from the source's four
                            // colour and pattern indexes, so the target does not get the source's
                            // own TextInfo object. The target's OnTextLength and OnTextChar arrays
                            // are then replaced with arrays sized to the source's NoOfLanguage, so
                            // only the IndexSimLang slot holds text afterwards. A length above 255
                            // makes Convert.ToByte throw.
                            BitWizard.TextInfo txtinf = new BitWizard.TextInfo();

                            txtinf._txtinfoLblTxtBgColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtBgColIndex;
                            txtinf._txtinfoLblTxtPatternColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtPatternColIndex;
                            txtinf._txtinfoTxtColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoTxtColIndex;
                            txtinf._txtinfoLblTxtPatternIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtPatternIndex;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextInfo = txtinf;

                            ((BitWizard)(_screenShapes[wl1_km_index])).ShapeBrushType = ((BitWizard)(_screenShapes[i])).ShapeBrushType;

                            ((BitWizard)(_screenShapes[wl1_km_index])).ButtonStyle = ((BitWizard)(_screenShapes[i])).ButtonStyle;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength = new byte[((BitWizard)(_screenShapes[i])).NoOfLanguage];
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] =
                                Convert.ToByte(((BitWizard)(_screenShapes[i])).OnTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].Length);
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar = new ushort[((BitWizard)(_screenShapes[i])).NoOfLanguage][];
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] = new ushort[((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang]];
                            ((BitWizard)(_screenShapes[i])).OnTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].CopyTo(((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang], 0);

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextMappedFont = ((BitWizard)(_screenShapes[i])).OnTextMappedFont;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextBorderStyle = ((BitWizard)(_screenShapes[i])).OnTextBorderStyle;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Copies the style of the previous shape with ID pShapeID to the most recent one. This
        /// includes on-text settings, off-text when the source has FBTag set, label settings when
        /// the source's label flag is set, and finally the source's FBTag and ObjProp. With fewer
        /// than two matching shapes nothing changes.
        /// </summary>
        private void SetDefualtPropertiesofBitWizard(byte pShapeID)
        {
            int i;

            int wl1_km_cnt = 0, wl1_km_index = 0;

            if (_screenShapes.Count != 0)
            {

                // As in the simple-button version, the scan runs backward, so the target is the
                // last matching shape and the source is the one before it.
                for (i = (_screenShapes.Count - 1); i >= 0; i--)
                {
                    if (Convert.ToByte(((Shape)(_screenShapes[i]))._shapeID) == pShapeID)
                    {
                        if (wl1_km_cnt < 1)
                            wl1_km_index = i;
                        wl1_km_cnt++;
                        // All copying happens in this one block, which runs at most once per call
                        // because the counter keeps going up.
                        if (wl1_km_cnt == 2)
                        {

                            // The on-text part matches the simple-button method. After it, only
                            // the IndexSimLang slot of the target's on-text arrays holds text, and
                            // OnTextMappedFont points at the source's Font object.
                            BitWizard.TextInfo txtinf = new BitWizard.TextInfo();

                            txtinf._txtinfoLblTxtBgColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtBgColIndex;
                            txtinf._txtinfoLblTxtPatternColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtPatternColIndex;
                            txtinf._txtinfoTxtColIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoTxtColIndex;
                            txtinf._txtinfoLblTxtPatternIndex = ((BitWizard)(_screenShapes[i])).OnTextInfo._txtinfoLblTxtPatternIndex;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextInfo = txtinf;

                            ((BitWizard)(_screenShapes[wl1_km_index])).ShapeBrushType = ((BitWizard)(_screenShapes[i])).ShapeBrushType;

                            ((BitWizard)(_screenShapes[wl1_km_index])).ButtonStyle = ((BitWizard)(_screenShapes[i])).ButtonStyle;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength = new byte[((BitWizard)(_screenShapes[i])).NoOfLanguage];
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] =
                                Convert.ToByte(((BitWizard)(_screenShapes[i])).OnTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].Length);
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar = new ushort[((BitWizard)(_screenShapes[i])).NoOfLanguage][];
                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] = new ushort[((BitWizard)(_screenShapes[wl1_km_index])).OnTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang]];
                            ((BitWizard)(_screenShapes[i])).OnTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].CopyTo(((BitWizard)(_screenShapes[wl1_km_index])).OnTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang], 0);

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextMappedFont = ((BitWizard)(_screenShapes[i])).OnTextMappedFont;

                            ((BitWizard)(_screenShapes[wl1_km_index])).OnTextBorderStyle = ((BitWizard)(_screenShapes[i])).OnTextBorderStyle;

                            // Off-text is copied only if the source has FBTag set. Otherwise the
                            // target keeps its own off-text until FBTag is overwritten further
                            // down.
                            if (((BitWizard)(_screenShapes[i])).FBTag == true)
                            {

                                // The off-text arrays are rebuilt like the on-text ones, but the
                                // character array is sized from the source's stored off-text
                                // length, not from the length just written to the target.
                                txtinf = new BitWizard.TextInfo();
                                txtinf._txtinfoLblTxtBgColIndex = ((BitWizard)(_screenShapes[i])).OffTextInfo._txtinfoLblTxtBgColIndex;
                                txtinf._txtinfoLblTxtPatternColIndex = ((BitWizard)(_screenShapes[i])).OffTextInfo._txtinfoLblTxtPatternColIndex;
                                txtinf._txtinfoTxtColIndex = ((BitWizard)(_screenShapes[i])).OffTextInfo._txtinfoTxtColIndex;
                                txtinf._txtinfoLblTxtPatternIndex = ((BitWizard)(_screenShapes[i])).OffTextInfo._txtinfoLblTxtPatternIndex;

                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextInfo = txtinf;

                                ((BitWizard)(_screenShapes[wl1_km_index])).ShapeBrushType = ((BitWizard)(_screenShapes[i])).ShapeBrushType;

                                ((BitWizard)(_screenShapes[wl1_km_index])).ButtonStyle = ((BitWizard)(_screenShapes[i])).ButtonStyle;

                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextLength = new byte[((BitWizard)(_screenShapes[i])).NoOfLanguage];
                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] =
                                    Convert.ToByte(((BitWizard)(_screenShapes[i])).OffTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].Length);
                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextChar = new ushort[((BitWizard)(_screenShapes[i])).NoOfLanguage][];
                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] = new ushort[((BitWizard)(_screenShapes[i])).OffTextLength[((BitWizard)(_screenShapes[i])).IndexSimLang]];
                                ((BitWizard)(_screenShapes[i])).OffTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].CopyTo(((BitWizard)(_screenShapes[wl1_km_index])).OffTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang], 0);

                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextMappedFont = ((BitWizard)(_screenShapes[i])).OffTextMappedFont;

                                ((BitWizard)(_screenShapes[wl1_km_index])).OffTextBorderStyle = ((BitWizard)(_screenShapes[i])).OffTextBorderStyle;

                            }

                            // Label settings are copied only when the source's _opObjLabel flag
                            // converts to true. They include text info, brush, button style, the
                            // label text in the IndexSimLang language, label font and label
                            // position.
                            if (Convert.ToBoolean(((BitWizard)(_screenShapes[i])).ObjProp._opObjLabel))
                            {
                                // As with on-text, the target's label arrays are reallocated to
                                // the source's language count. Texts in every other language slot
                                // are lost.
                                txtinf = new BitWizard.TextInfo();
                                txtinf._txtinfoLblTxtBgColIndex = ((BitWizard)(_screenShapes[i])).LblTextInfo._txtinfoLblTxtBgColIndex;
                                txtinf._txtinfoLblTxtPatternColIndex = ((BitWizard)(_screenShapes[i])).LblTextInfo._txtinfoLblTxtPatternColIndex;
                                txtinf._txtinfoTxtColIndex = ((BitWizard)(_screenShapes[i])).LblTextInfo._txtinfoTxtColIndex;
                                txtinf._txtinfoLblTxtPatternIndex = ((BitWizard)(_screenShapes[i])).LblTextInfo._txtinfoLblTxtPatternIndex;

                                ((BitWizard)(_screenShapes[wl1_km_index])).LblTextInfo = txtinf;

                                ((BitWizard)(_screenShapes[wl1_km_index])).ShapeBrushType = ((BitWizard)(_screenShapes[i])).ShapeBrushType;

                                ((BitWizard)(_screenShapes[wl1_km_index])).ButtonStyle = ((BitWizard)(_screenShapes[i])).ButtonStyle;

                                ((BitWizard)(_screenShapes[wl1_km_index])).LblTextLength = new byte[((BitWizard)(_screenShapes[i])).NoOfLanguage];
                                ((BitWizard)(_screenShapes[wl1_km_index])).LblTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] =
                                    Convert.ToByte(((BitWizard)(_screenShapes[i])).LblTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].Length);
                                ((BitWizard)(_screenShapes[wl1_km_index])).LblTextChar = new ushort[((BitWizard)(_screenShapes[i])).NoOfLanguage][];
                                ((BitWizard)(_screenShapes[wl1_km_index])).LblTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang] = new ushort[((BitWizard)(_screenShapes[wl1_km_index])).LblTextLength[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang]];
                                ((BitWizard)(_screenShapes[i])).LblTextChar[((BitWizard)(_screenShapes[i])).IndexSimLang].CopyTo(((BitWizard)(_screenShapes[wl1_km_index])).LblTextChar[((BitWizard)(_screenShapes[wl1_km_index])).IndexSimLang], 0);

                                ((BitWizard)(_screenShapes[wl1_km_index])).LabelTextMappedFont = ((BitWizard)(_screenShapes[i])).LabelTextMappedFont;

                                ((BitWizard)(_screenShapes[wl1_km_index])).LblPosition = ((BitWizard)(_screenShapes[i])).LblPosition;

                            }

                            ((BitWizard)(_screenShapes[wl1_km_index])).FBTag = ((BitWizard)(_screenShapes[i])).FBTag;

                            ((BitWizard)(_screenShapes[wl1_km_index])).ObjProp = ((BitWizard)(_screenShapes[i])).ObjProp;

                        }
                    }
                }

            }
        }
        #endregion
    }
}
