/*
 * Places an image on an editor screen as a rectangular shape and moves it between source files,
 * on-screen drawing, the binary screen file, the per-type screen XML and the download stream. The
 * import constructors copy the chosen file, rescaled, as a BMP into a PictureFolder subfolder and
 * point ImageName at that copy, while ImageNameXML keeps the original path. Draw paints ImageName,
 * falling back to ImageNameXML, and after OnMouseUp writes a .pzp copy sized to the shape.
 * GetDownloadable and its two variants encode pixels as run-length pairs of a 15-bit colour word
 * and a repeat count behind an 8-byte header whose length is patched in afterwards, and Read with
 * ReadPictureBytes decodes that layout back into image files. WriteXML and ReadXML keep one row
 * per object, keyed by ObjID, in a shared XML file per object type, while much of the behaviour is
 * steered by global state in CommonConstants.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

//--------------------------------------------------------------------------
//Creation Date: 17/04/2012
//This file is the source code for Advanced Picture FP3 Class,will do
//all the draw operation and writing/reading of file in byte format
//--------------------------------------------------------------------------

namespace ClassList
{
    /// <summary>
    /// Keeps two image paths side by side: ImageName, the working copy that Draw paints and the
    /// download writers encode, and ImageNameXML, the path recorded in the screen XML and used by
    /// Draw when the working copy is missing.
    /// </summary>
    [Serializable]
    public class AdvancedPicture : Rectangular
    {
        /// <summary>
        /// Static counter shared by every instance; each constructor pre-increments it and copies
        /// the result into _advancedPictureObjectCount, so the first picture created in the process
        /// gets 1 and the second gets 2. Nothing in this class resets it.
        /// </summary>
        private static uint _advancedPictureObjectID = 0;
        /// <summary>
        /// Picture-data address that Write emits as a 4-byte raw value; the copy constructor
        /// carries it over from the source picture.
        /// </summary>
        private int _advancedPictureAddress; //For writing. In Bim,for file upload its address will be found
        private string _advancedPictureFileName;
        private string _advancedPictureFileNameXML;
        private string _advancedPictureOldFileName;
        /// <summary>
        /// The copy constructor assigns the source's array to this field directly, so both pictures
        /// share one palette array rather than separate copies.
        /// </summary>
        private Color[] _advancedPicturePalette;
        /// <summary>
        /// Backs BitmapPictureType. Read and Read_Prizm fill it from the byte four positions before
        /// the picture length, and the download writers put 1 in the header when it is above zero
        /// and 0 otherwise.
        /// </summary>
        private int _advancedPicturePictureType;
        private string _advancedPictureOriganlFilename = default(string);
        private string _advancedPictureFilename = default(string);
        private string _advancedPictureOriganlFilenameWithPath = default(string);
        private string _advancedPictureOriganlFilenameWithOutExtension = default(string);
        private string _advancedPictureOriganlCopyFilenameWithPath = default(string);
        private string _advancedPictureOriganlCopyFilePathWithOutfileName = default(string);
        private string _advancedPictureOriganlSaveFilenameWithPath = default(string);
        private string _advancedPictureOriganlSaveFilepathWithoutFileName = default(string);
        /// <summary>
        /// Starts true, so a default-constructed picture can write its .pzp on the first Draw after
        /// ImageName is assigned. OnMouseUp sets it again, Draw clears it after each .pzp attempt,
        /// and the import constructors clear it.
        /// </summary>
        private bool _advancedPictureMouseUpFlag = true;
        /// <summary>
        /// Set by every ImageName assignment and read by Draw together with MouseUpFlag; within
        /// this class only the PictureChanged setter can clear it.
        /// </summary>
        private bool _advancedPictureChanged = false;

        /// <summary>
        /// Per-instance creation number exposed through ObjectCount; it is 1-based because the
        /// constructors pre-increment the shared counter before copying it.
        /// </summary>
        private uint _advancedPictureObjectCount = 0;
        private bool _advancedPictureReadFromBin = false;

        //Bitmap variable to check whether image name has changed. When user
        //edits image in MapEditor, image name is the same. This way, we know
        //that the new image has been generated and needs to be bitmapped.
        Bitmap m_bitmapBitmap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format16bppRgb555);
        /// <summary>
        /// Path that m_bitmapBitmap was decoded from. Starting empty means the first Draw on the
        /// caching branch always loads the file, and later Draws decode again only when ImageName
        /// differs from this string.
        /// </summary>
        String m_ImageName = "";


        tagBITMAPFILEHEADER BITMAPFILEHEADER;
        tagBITMAPINFOHEADER BITMAPINFOHEADER;

        /// <summary>
        /// Constructor
        /// Default
        /// </summary>
        public AdvancedPicture()
        {
            // A default picture covers 10 by 10 pixels at the origin, has a border of 0 and
            // carries the no-image placeholder as both its current and old image name.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            BITMAPFILEHEADER = new tagBITMAPFILEHEADER();
            BITMAPINFOHEADER = new tagBITMAPINFOHEADER();
            // Every constructor tags the record with the same object-type byte. WriteXML and
            // ReadXML turn that byte into its decimal text to name the per-type XML file, so a
            // type byte of 12 would give the name 12 followed by objectXMLFileExtension.
            _shapeEV3Shape._ObjectType = Convert.ToByte(OBJECTTYPE.BITMAP_TYPE_NEW);
            _shapeID = DrawingObjects.ADVANCEDPICTURE;
            _advancedPictureObjectCount = ++_advancedPictureObjectID;
            _shapeEV3Shape._Thickness = 0;
            ShapeName = CommonConstants.StrBitmap;
            // Going through the ImageName property rather than the field also clears
            // PrizmPixelArray and sets the changed flag that Draw checks before writing a .pzp.
            ImageName = CommonConstants.NoImageDotBmp;
            OldImageName = ImageName;
            ShapeBorder = 0;
            // On a factory screen the show/hide animation tag keeps whatever the base class holds;
            // on any other screen it starts at the default register tag.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// Constructor
        /// Called when image is not used actually just like construction of rectangle class
        /// This constructor is used when user drags touch area during drawing operation
        /// </summary>
        /// <param name="pStartX">Top left x</param>
        /// <param name="pStartY">Top left y</param>
        /// <param name="pEndX">Bottom right x</param>
        /// <param name="pEndY">Bottom right y</param>
        public AdvancedPicture(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            string fileName = "";
            string strTempPicTImageName = CommonConstants.UnderscoreTBmp;
            string strTempPicPImageName = CommonConstants.UnderscoreTPzp;
            ImageFormat SaveExtPart = ImageFormat.Bmp;
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            BITMAPFILEHEADER = new tagBITMAPFILEHEADER();
            BITMAPINFOHEADER = new tagBITMAPINFOHEADER();
            int len = -1;
            _shapeEV3Shape._ObjectType = Convert.ToByte(OBJECTTYPE.BITMAP_TYPE_NEW);
            _shapeID = DrawingObjects.ADVANCEDPICTURE;
            ShapeName = CommonConstants.StrBitmap;
            _advancedPictureObjectCount = ++_advancedPictureObjectID;
            // One byte per pixel of the inclusive rectangle: start (0,0) and end (9,9) give 10 ×
            // 10 = 100 bytes. ReadPictureBytes later replaces this array with a
            // two-bytes-per-pixel one.
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * ((ShapeBR.X - ShapeTL.X + 1))];

            if (fileName == "")
            {
                // With an empty file name the picture becomes the no-image placeholder with no
                // border, and construction ends here.
                ImageName = CommonConstants.NoImageDotBmp;
                OldImageName = ImageName;
                ShapeBorder = 0;
                return;
            }

            _advancedPictureOriganlCopyFilePathWithOutfileName = fileName;

            _advancedPictureOriganlCopyFilePathWithOutfileName = GetFilePathOnlyFolderpath(_advancedPictureOriganlCopyFilePathWithOutfileName);
            _advancedPictureFilename = GetOnlyFileName(fileName);

            ImageName = Path.Combine(_advancedPictureOriganlCopyFilePathWithOutfileName, _advancedPictureFilename);
            OldImageName = fileName;

            len = ImageName.Length - ImageName.LastIndexOf(".");
            Bitmap bitmap;
            string ImageExtSYmbol = ImageName.Substring(ImageName.Length - len, len);
            ImageName = ImageName.Substring(0, ImageName.Length - len);

            Bitmap bitmap1;
            if (File.Exists(fileName) && CommonConstants.ProductDataInfo.IsColorReverse)
            {
                if (File.Exists(ImageName + strTempPicPImageName))
                    File.Delete(ImageName + strTempPicPImageName);

                if (File.Exists(ImageName + strTempPicTImageName))
                    File.Delete(ImageName + strTempPicTImageName);
                bitmap1 = new Bitmap(ImageName + ImageExtSYmbol);
                bitmap1.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                bitmap1.Dispose();
            }
            if (File.Exists(fileName) && CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (File.Exists(ImageName + strTempPicPImageName))
                    File.Delete(ImageName + strTempPicPImageName);
                if (File.Exists(ImageName + strTempPicTImageName))
                    File.Delete(ImageName + strTempPicTImageName);

                bitmap1 = new Bitmap(ImageName + ImageExtSYmbol);
                bitmap1.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                bitmap1.Dispose();
            }
            else if (File.Exists(fileName) && !CommonConstants.ProductDataInfo.IsColorReverse)
            {
                try
                {
                    if (File.Exists(ImageName + strTempPicPImageName))
                        File.Delete(ImageName + strTempPicPImageName);
                    if (File.Exists(ImageName + strTempPicTImageName))
                        File.Delete(ImageName + strTempPicTImageName);
                }
                catch (Exception e)
                {
                    ExceptionLogger.Operationslog(e, CoreConstStrings.ExGlobalError + " " + this.GetType().Name, CoreConstStrings.ExGlobalErrorHdr);
                }
                bitmap = new Bitmap(fileName);

                if (!(CommonConstants.IsValidExtensionForBitmap(ImageExtSYmbol)))
                    bitmap.Save((ImageName + CommonConstants.OnlyDotBmp), SaveExtPart);

                bitmap.Dispose();
                Bitmap InBitmap = new Bitmap(fileName);
                int width = InBitmap.Width;
                int Height = InBitmap.Height;

                _shapeBR.X = _shapeTL.X + width;
                _shapeBR.Y = _shapeTL.Y + Height;
                Bitmap tempBmp = new Bitmap(width, Height, PictureFormat);

                Graphics g = Graphics.FromImage(tempBmp);
                g.DrawImage(InBitmap, 0, 0, width, Height);
                g.Dispose();
                ImageName = Path.Combine(_advancedPictureOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder, _advancedPictureFilename);

                len = ImageName.Length - ImageName.LastIndexOf(".");
                string outtemp = ImageName.Substring(ImageName.Length - len, len);
                ImageName = ImageName.Substring(0, ImageName.Length - len);
                tempBmp.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                ImageName = ImageName + strTempPicTImageName;
                tempBmp.Dispose();
                MouseUpFlag = false;
            }
            ShapeBorder = 0;
        }

        /// <summary>
        /// Constructor
        /// Called when image is added through browser dialog, width and height of the
        /// picture is supplied by _image as its size is defined when drawn using mouse
        /// 1)This constructor is used when user drag image file from browser and left mouse button is pressed.
        /// 2)If user use drag and drop mechanism & image size is not on the screen than image area on the disk is
        /// less than the screen (full part) image is painted and remaining part is truncated..
        /// </summary>
        /// <param name="pStartX">Top left x</param>
        /// <param name="pStartY">Top left y</param>
        /// <param name="pEndX">Bottom right x</param>
        /// <param name="pEndY">Bottom right y</param>
        /// <param name="fileName">Complete file name with extension</param>
        public AdvancedPicture(int pStartX, int pStartY, int pEndX, int pEndY, string fileName)
        {
            string strTempPicTImageName = CommonConstants.UnderscoreTBmp;
            string strTempPicPImageName = CommonConstants.UnderscoreTPzp;
            ImageFormat SaveExtPart = ImageFormat.Bmp;
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            BITMAPFILEHEADER = new tagBITMAPFILEHEADER();
            BITMAPINFOHEADER = new tagBITMAPINFOHEADER();
            int len = -1;
            _shapeEV3Shape._ObjectType = Convert.ToByte(OBJECTTYPE.BITMAP_TYPE_NEW);
            _shapeID = DrawingObjects.ADVANCEDPICTURE;
            ShapeName = CommonConstants.StrBitmap;
            _advancedPictureObjectCount = ++_advancedPictureObjectID;
            // Sized from the rectangle as passed in, before the import below may move the
            // bottom-right corner to match the image.
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * ((ShapeBR.X - ShapeTL.X + 1))];

            // Splits the incoming path into folder and bare name: "C:\proj\logo.png" gives folder
            // "C:\proj" and name "logo.png". The folder decides where the PictureFolder subfolder
            // copy is written further down.
            _advancedPictureOriganlCopyFilePathWithOutfileName = fileName;

            _advancedPictureOriganlCopyFilePathWithOutfileName = GetFilePathOnlyFolderpath(_advancedPictureOriganlCopyFilePathWithOutfileName);
            _advancedPictureFilename = GetOnlyFileName(fileName);


            ImageName = Path.Combine(_advancedPictureOriganlCopyFilePathWithOutfileName, _advancedPictureFilename);
            // ImageNameXML keeps the source path with its extension. ImageName is rewritten below
            // to the converted copy, so after an import through the third branch the two paths
            // differ.
            ImageNameXML = ImageName;
            OldImageName = fileName;
            // len is the length of the extension including the dot. For "C:\proj\logo.png" (16
            // characters, last dot at index 12) len is 4, ImageExtSYmbol becomes ".png" and
            // ImageName becomes the base "C:\proj\logo".
            len = ImageName.Length - ImageName.LastIndexOf(".");

            Bitmap bitmap;
            string ImageExtSYmbol = ImageName.Substring(ImageName.Length - len, len);
            ImageName = ImageName.Substring(0, ImageName.Length - len);


            Bitmap bitmap1;
            // The three blocks are not exclusive. A colour-reverse product whose ColorArray has
            // two rows runs both of the first two; a colour-reverse product otherwise runs only
            // the first; the third runs only when the product is not colour-reverse and ColorArray
            // does not have exactly two rows. Only that third block resizes the shape, writes into
            // the PictureFolder subfolder and clears MouseUpFlag.
            if (File.Exists(fileName) && CommonConstants.ProductDataInfo.IsColorReverse)
            {
                // Outputs left by an earlier import with the same base name are deleted before the
                // source is saved again as a BMP at the base name plus UnderscoreTBmp.
                if (File.Exists(ImageName + strTempPicPImageName))
                    File.Delete(ImageName + strTempPicPImageName);

                if (File.Exists(ImageName + strTempPicTImageName))
                    File.Delete(ImageName + strTempPicTImageName);
                // ImageName + ImageExtSYmbol rebuilds the source path, so this re-encodes the file
                // the user picked, and the BMP lands in the source folder rather than in the
                // PictureFolder subfolder.
                bitmap1 = new Bitmap(ImageName + ImageExtSYmbol);
                bitmap1.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                bitmap1.Dispose();
            }
            if (File.Exists(fileName) && CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (File.Exists(ImageName + strTempPicPImageName))
                    File.Delete(ImageName + strTempPicPImageName);

                if (File.Exists(ImageName + strTempPicTImageName))
                    File.Delete(ImageName + strTempPicTImageName);
                bitmap1 = new Bitmap(ImageName + ImageExtSYmbol);
                bitmap1.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                bitmap1.Dispose();
            }
            else if (File.Exists(fileName) && !CommonConstants.ProductDataInfo.IsColorReverse)
            {
                // Failures while deleting the old outputs are logged and construction carries on
                // with the conversion below.
                try
                {
                    if (File.Exists(ImageName + strTempPicPImageName))
                        File.Delete(ImageName + strTempPicPImageName);
                    if (File.Exists(ImageName + strTempPicTImageName))
                        File.Delete(ImageName + strTempPicTImageName);
                }
                catch (Exception e)
                {
                    ExceptionLogger.Operationslog(e, CoreConstStrings.ExGlobalError + " " + this.GetType().Name, CoreConstStrings.ExGlobalErrorHdr);
                }
                
                // Sources whose extension fails IsValidExtensionForBitmap get an extra BMP copy at
                // the base name plus OnlyDotBmp in the source folder. For products accepted by
                // IsProductSupportQTProduct, this copy and the later save into the subfolder are
                // skipped while g_Picture_Read is set.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if (!CommonConstants.g_Picture_Read)
                    {
                        bitmap = new Bitmap(fileName);
                        if (!(CommonConstants.IsValidExtensionForBitmap(ImageExtSYmbol)))
                            bitmap.Save((ImageName + CommonConstants.OnlyDotBmp), SaveExtPart);
                        bitmap.Dispose();
                    }
                }
                else
                {
                    bitmap = new Bitmap(fileName);
                    if (!(CommonConstants.IsValidExtensionForBitmap(ImageExtSYmbol)))
                        bitmap.Save((ImageName + CommonConstants.OnlyDotBmp), SaveExtPart);
                    bitmap.Dispose();
                }

                


                // The source is decoded a second time here to measure it and to draw it into the
                // copy that is saved below.
                Bitmap InBitmap = new Bitmap(fileName);
                Bitmap tempBmp;

                int width = InBitmap.Width;
                int Height = InBitmap.Height;

                // _IsImageEdited acts as a one-shot global: when set, it is cleared here and the
                // image is copied at its own size in the default 32-bit ARGB format without moving
                // the bottom-right corner. Otherwise the bottom-right corner is moved so the shape
                // matches the size being copied.
                if (!CommonConstants._IsImageEdited)
                {
                    // While importing a screen the shape keeps the size it was given and the image
                    // is scaled into it: a 200×100 file placed at (10,10)-(60,35) is copied at
                    // 50×25. In a normal import the shape grows to the file instead, so top-left
                    // (10,10) with a 200×100 file gives bottom-right (210,110).
                    if (CommonConstants.ImportScreenFlag)
                    {
                        width = ShapeBR.X - ShapeTL.X;
                        Height = ShapeBR.Y - ShapeTL.Y;
                    }

                    _shapeBR.X = _shapeTL.X + width;
                    _shapeBR.Y = _shapeTL.Y + Height;

                    // Imported screens use the default pixel format; normal imports use the
                    // PictureFormat property so the copy matches the format the shape draws with.
                    if (CommonConstants.ImportScreenFlag)
                    {
                        tempBmp = new Bitmap(width, Height);
                    }
                    else
                    {
                        tempBmp = new Bitmap(width, Height, PictureFormat);
                    }
                }
                else
                {
                    CommonConstants._IsImageEdited = false;
                    tempBmp = new Bitmap(width, Height);
                }
                // DrawImage with an explicit width and height scales the source into tempBmp, so
                // the saved copy has exactly the size chosen above.
                Graphics g = Graphics.FromImage(tempBmp);
                g.DrawImage(InBitmap, 0, 0, width, Height);
                g.Dispose();
                // The working copy moves into the PictureFolder subfolder of the source folder:
                // "C:\proj\logo.png" gives the base "C:\proj\<PictureFolder>\logo", and the file
                // saved is that base plus UnderscoreTBmp, which ImageName then points at.
                ImageName = Path.Combine(_advancedPictureOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder, _advancedPictureFilename);

                len = ImageName.Length - ImageName.LastIndexOf(".");
                string outtemp = ImageName.Substring(ImageName.Length - len, len);
                ImageName = ImageName.Substring(0, ImageName.Length - len);

                // The subfolder is created on demand because Bitmap.Save does not create missing
                // directories.
                string folderPath1 = Convert.ToString(Path.Combine(_advancedPictureOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder));
                if (!Directory.Exists(folderPath1))
                {
                    Directory.CreateDirectory(folderPath1);
                }
               

                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if (!CommonConstants.g_Picture_Read)
                    {
                        tempBmp.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                        ImageName = ImageName + strTempPicTImageName;
                    }
                }
                else
                {
                    tempBmp.Save(ImageName + strTempPicTImageName, ImageFormat.Bmp);
                    ImageName = ImageName + strTempPicTImageName;
                }
                
                tempBmp.Dispose();
                // Clearing MouseUpFlag keeps the next Draw from writing a .pzp until the user
                // releases the mouse on the shape.
                MouseUpFlag = false;
            }
            ShapeBorder = 0;
            
            // The comparison is against the whole attribute value, so a source with any attribute
            // set, such as read-only or archive, is reset to Normal.
            if(File.Exists(fileName))
            {
                if (!(File.GetAttributes(fileName) == FileAttributes.Normal))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }
            }
        }


        /// <summary>
        /// Constructor
        /// Called when image is added through browser dialog, width and height of the
        /// picture is supplied by _image as its size is defined when drawn using mouse
        /// 1)This constructor is called when we are copying .prj from one proj to another proj
        /// It can be also called if we want to give new name for existing pic n save it at other place
        /// 2)This constructor is used when write.prj is called and multiple instances are there (dwld/sim/prj)
        /// if original one is chnged again from old location..
        /// </summary>
        /// <param name="pStartX">Top left x</param>
        /// <param name="pStartY">Top left y</param>
        /// <param name="pEndX">Bottom right x</param>
        /// <param name="pEndY">Bottom right y</param>
        /// <param name="pFileName">Complete file name with extension</param>
        /// <param name="pObjectNo">Object No for checking</param>
        public AdvancedPicture(int pStartX, int pStartY, int pEndX, int pEndY, string pFileName, int pObjectNo)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(OBJECTTYPE.BITMAP_TYPE_NEW);
            _shapeID = DrawingObjects.ADVANCEDPICTURE;
            ShapeName = CommonConstants.StrBitmap;
            _advancedPictureObjectCount = ++_advancedPictureObjectID;
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * ((ShapeBR.X - ShapeTL.X + 1))];

            //handling for pzp files during the openening problem (coz if we directly opening the pzp reference then
            //we unable to get proj folder, so taking the entire path and grabbing the .bmp from that path)
            FileInfo fileInfo = new FileInfo(pFileName);
            // Maps a converted copy back to its source: for "C:\proj\Screen1\Picture\logo_T.bmp"
            // the folder becomes "C:\proj\Screen1" and the name "logo.bmp", so ImageNameXML points
            // at the original while ImageName keeps the path as given.
            string fileFolder = fileInfo.Directory.ToString();
            string fileName = fileInfo.Name;
            if (fileFolder.Contains("Picture"))
            {
                fileFolder = fileFolder.Replace("\\Picture", "");
                fileName = fileName.Replace("_T.bmp", ".bmp");
            }



            // No image is read or converted here; the file is taken as ready, and both MouseUpFlag
            // and its backing field are cleared so Draw does not write a .pzp for it.
            ImageName = pFileName;
            OldImageName = pFileName;

            ImageNameXML = fileFolder + "\\" + fileName;
            MouseUpFlag = false;
            ShapeBorder = 0;
            _advancedPictureMouseUpFlag = false;
        }

        /// <summary>
        /// Copies geometry, picture address, image paths, palette, picture type and animation from
        /// another picture, while the new picture takes its own creation number from the shared
        /// counter.
        /// </summary>
        public AdvancedPicture(AdvancedPicture pAdPicture)
        {
            _shapeTL.X = pAdPicture.ShapeTL.X;
            _shapeTL.Y = pAdPicture.ShapeTL.Y;
            _shapeBR.X = pAdPicture.ShapeBR.X;
            _shapeBR.Y = pAdPicture.ShapeBR.Y;
            _advancedPictureObjectCount = ++_advancedPictureObjectID;
            ShapeName = CommonConstants.StrBitmap;
            _shapeEV3Shape._ObjectType = Convert.ToByte(OBJECTTYPE.BITMAP_TYPE_NEW);
            _shapeID = DrawingObjects.ADVANCEDPICTURE;
            _advancedPictureAddress = pAdPicture._advancedPictureAddress;
            _advancedPictureFileName = pAdPicture._advancedPictureFileName;
            _advancedPicturePalette = pAdPicture._advancedPicturePalette;
            _shapeEV3Shape._ScreenObjectSize = pAdPicture._shapeObjectSize;
            _advancedPictureOldFileName = pAdPicture._advancedPictureOldFileName;
            _advancedPicturePictureType = pAdPicture._advancedPicturePictureType;
            SetAnimation(pAdPicture);
            ShapeBorder = 0;
            ImageNameXML = pAdPicture.ImageNameXML;
            // When pasting into another instance, the image is copied into the current project's
            // folder, found by stripping ProjectExtension from g_ProjectPath. For
            // "C:\work\Plant.prj" with extension ".prj", "D:\other\logo_T.bmp" is copied to
            // "C:\work\Plant\logo_T.bmp", replacing any file of that name, and the current, old
            // and copy-folder names are all pointed there.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                string prjPath;
                string prjDrnm;
                string imagename;
                string chngfilenames;
                prjPath = "";
                prjDrnm = "";
                imagename = "";
                chngfilenames = "";
                // Nothing is copied when the source image is missing, and the picture keeps the
                // paths taken from the source object.
                if (File.Exists(_advancedPictureFileName))
                {

                    int prjExtLn = CommonConstants.ProjectExtension.Length;
                    string prjNm = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - prjExtLn, prjExtLn);

                    prjDrnm = prjNm+"\\";


                    prjPath = _advancedPictureFileName.ToString();
                    imagename = Path.GetFileName(prjPath);

                    chngfilenames = Path.Combine(prjDrnm,imagename);

                    File.Copy(_advancedPictureFileName, chngfilenames, true);

                    _advancedPictureFileName = chngfilenames;
                    _advancedPictureOldFileName = chngfilenames;
                    ImageName = _advancedPictureOriganlCopyFilePathWithOutfileName = chngfilenames;
                }
            }
        }

        /// <summary>
        /// Draw operation for Bitmap Class
        /// </summary>
        /// <param name="pG">Graphics object</param>
        public override void Draw(Graphics pG)
        {
            // CheckForMinObjectSize runs before the rectangle is taken, so any change it makes to
            // the corners shows in drawRect, in the .pzp size and in the corners stored at the
            // end.
            CheckForMinObjectSize();
            var drawRect = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);

            Bitmap prizmImg;
            Bitmap TempPrizmImg;
            // Order of sources: the working copy named by ImageName, then ImageNameXML, then a
            // placeholder filled with the Control colour and outlined in white.
            if (File.Exists(ImageName))
            {
                var destName = ".bmp";
                var destFormat = ".pzp";

                int len = -1;
                // The extension length is found by looking for a dot four or five characters from
                // the end: "logo_T.bmp" gives 4 and "photo.jpeg" gives 5. ImageExtSYmbolFile is
                // the path without its extension, used to name the .pzp.
                if (ImageName.Substring(ImageName.Length - 4, 1) == ".")
                    len = 4;
                else if (ImageName.Substring(ImageName.Length - 5, 1) == ".")
                    len = 5;

                var ImageExtSYmbol = ImageName.Substring(ImageName.Length - len, len);
                var ImageExtSYmbolFile = ImageName.Substring(0, ImageName.Length - len);

                // Products not accepted by IsProductSupportQTProduct decode the file on every
                // Draw. The other branch keeps one decoded bitmap in m_bitmapBitmap and decodes
                // again only when ImageName changes.
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    prizmImg = new Bitmap(ImageName);
                    // The stored shape width and height follow the file, not the on-screen
                    // rectangle: a 200×100 file drawn into a 50×25 shape records 200 and 100.
                    _shapeWidth = prizmImg.Width;
                    var clckWIDTH = _shapeWidth;
                    _shapeHeight = prizmImg.Height;
                    var clockHEIGHT = _shapeHeight;
                    TempPrizmImg = new Bitmap(clckWIDTH, clockHEIGHT, PictureFormat);
            var finalg = Graphics.FromImage(TempPrizmImg);
            finalg.DrawImage(prizmImg, 0, 0, clckWIDTH, clockHEIGHT);
            // The .pzp is written only after a mouse-up and an ImageName assignment. It holds the
            // picture rescaled to the current rectangle, so the 200×100 file in a 50×25 shape
            // gives a 50×25 .pzp next to the working copy. PrizmPixelArray is cleared as the
            // ImageName setter does.
            if (MouseUpFlag && _advancedPictureChanged)
            {
                if (_shapeHeight > 0 && _shapeWidth > 0 && drawRect.Width > 0 && drawRect.Height > 0)
                {
                    MouseUpFlag = false;
                    var thumbnail = new Bitmap(TempPrizmImg, new Size(drawRect.Width, drawRect.Height));
                    thumbnail.Save(ImageExtSYmbolFile + destFormat);

                    thumbnail.Dispose();
                    PrizmPixelArray = null;
                }
                // MouseUpFlag is cleared even when a size is zero and nothing was saved, so
                // another mouse-up is needed before the next .pzp attempt.
                MouseUpFlag = false;
            }
            finalg.Dispose();
                    // The screen shows the full file scaled into the shape's rectangle, not the
                    // .pzp written above.
                    pG.DrawImage(prizmImg, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    TempPrizmImg.Dispose();
                    prizmImg.Dispose();
                }
                else
                {
                    // The cached bitmap is replaced only when the path text changes, so repeated
                    // Draws of the same picture decode it once.
                    if (m_ImageName != ImageName)
                    {
                        m_bitmapBitmap = new Bitmap(ImageName);
                        m_ImageName = ImageName;
                    }

                    pG.DrawImage(m_bitmapBitmap, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                }

            }
            
            else if (File.Exists(ImageNameXML))
            {
                // The ImageNameXML fallback has no product split and decodes the file on every
                // Draw, writing the .pzp next to ImageNameXML under the same mouse-up and changed
                // conditions.
                var destName = ".bmp";
                var destFormat = ".pzp";

                int len = -1;
                if (ImageNameXML.Substring(ImageNameXML.Length - 4, 1) == ".")
                    len = 4;
                else if (ImageNameXML.Substring(ImageNameXML.Length - 5, 1) == ".")
                    len = 5;

                var ImageExtSYmbol = ImageNameXML.Substring(ImageNameXML.Length - len, len);
                var ImageExtSYmbolFile = ImageNameXML.Substring(0, ImageNameXML.Length - len);

                prizmImg = new Bitmap(ImageNameXML);
                _shapeWidth = prizmImg.Width;
                var clckWIDTH = _shapeWidth;
                _shapeHeight = prizmImg.Height;
                var clockHEIGHT = _shapeHeight;
                TempPrizmImg = new Bitmap(clckWIDTH, clockHEIGHT, PictureFormat);
    var finalg = Graphics.FromImage(TempPrizmImg);
    finalg.DrawImage(prizmImg, 0, 0, clckWIDTH, clockHEIGHT);
    if (MouseUpFlag && _advancedPictureChanged)
    {
        if (_shapeHeight > 0 && _shapeWidth > 0 && drawRect.Width > 0 && drawRect.Height > 0)
        {
            MouseUpFlag = false;
            var thumbnail = new Bitmap(TempPrizmImg, new Size(drawRect.Width, drawRect.Height));
            thumbnail.Save(ImageExtSYmbolFile + destFormat);

            thumbnail.Dispose();
            PrizmPixelArray = null;
        }
        MouseUpFlag = false;
    }
    finalg.Dispose();
                pG.DrawImage(prizmImg, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    TempPrizmImg.Dispose();
                    prizmImg.Dispose();
                
                // Copying ImageNameXML into ImageName makes later Draws take the first branch,
                // and, being a property assignment, it also sets the changed flag for the next
                // mouse-up.
                ImageName = ImageNameXML;
            }
            else
            {
                // The placeholder keeps an empty or missing image visible and selectable at the
                // shape's size.
                var br = new SolidBrush(SystemColors.Control);
                pG.FillRectangle(br, drawRect);
                pG.DrawRectangle(Pens.White, drawRect);
                br.Dispose();
            }
            
            // Corners are mirrored into the exported record as 16-bit values; Convert.ToInt16
            // throws OverflowException for coordinates outside -32768..32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

        }

        /// <summary>
        /// Write Byte information for screen binary file.
        /// Refer Screen File API Excel for details
        /// </summary>
        /// <param name="pfilestream">File handle</param>
        public override void Write(FileStream pfilestream)
        {
            // Record layout: animation data, the indirect address tag bytes, then the 4-byte
            // picture-data address; Read consumes the same three parts in the same order. The
            // stream position is added to BitMapObjectAddress just before the address, so the
            // offset of that slot is kept.
            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            //To store the bitmap addresses
            CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
            // RawSerialize is called twice only to get the bytes and their length; this slot is
            // the 4 bytes that Read takes after the tag and that SetTotalSize counts.
            pfilestream.Write(CommonConstants.RawSerialize(_advancedPictureAddress), 0, CommonConstants.RawSerialize(_advancedPictureAddress).Length); //Address to picture data
        }

        /// <summary>
        /// Write object information to the screen XML file.
        /// </summary>
        /// <param name="pfilestream">File handle</param>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {

            // Rows build up in one XML file per object type inside SavePath. If the file exists it
            // is loaded and a row appended; otherwise its structure comes from template files in
            // XMLTemplateFolder under the process's current directory, with the template rows
            // cleared.
            DataSet objInfoDataSet = new DataSet();
            DataSet dsAnimation = new DataSet();
            string tempFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((byte)OBJECTTYPE.BITMAP_TYPE_NEW) + CommonConstants.objectXMLFileExtension;
            string tempAnimationXMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((byte)OBJECTTYPE.BITMAP_TYPE_NEW) + CommonConstants.objectXMLFileExtension;
            DataTable animationTable = new DataTable();
            DataTable objInfoTable = new DataTable();
            // FileInfo does not require the image to exist; only its Name is used, so the XML
            // stores the bare file name and ReadXML rebuilds the full path.
            FileInfo imageFile = new FileInfo(ImageNameXML);
            FileInfo finfo = new FileInfo(pfilestream.Name);
            // fileNamewithoutExt is the stream's path minus its extension, for example
            // "C:\work\Plant.prj" gives "C:\work\Plant"; it replaces the old project folder in the
            // image paths below.
            string fileNamewithoutExt = finfo.FullName.Substring(0, finfo.FullName.LastIndexOf("."));

            string strNewFileFolderpath = CommonConstants._bitmapFileFolderPathNewProj;
            string strOldFileFolderpath = CommonConstants._bitmapFileFolderPathOldProj;
            // When the project is saved to a different folder, the old folder text is replaced by
            // the new one in each stored image path. A doubled backslash in the old folder is
            // reduced to one first so the text can match.
            if (strNewFileFolderpath !=  strOldFileFolderpath)
            {
                if(AdvancedPictureOriganlCopyFilenameWithPath != null)
                {
                    if (strOldFileFolderpath.Contains(@"\\"))
                    {
                        strOldFileFolderpath = strOldFileFolderpath.Replace(@"\\", "\\");
                    }
                    // Assigning through the property also resets the copy folder to the directory
                    // of the rewritten path.
                    AdvancedPictureOriganlCopyFilenameWithPath = AdvancedPictureOriganlCopyFilenameWithPath.Replace(strOldFileFolderpath, fileNamewithoutExt);
                }
                ImageName = ImageName.Replace(strOldFileFolderpath, fileNamewithoutExt);
                ImageNameXML = ImageNameXML.Replace(strOldFileFolderpath, fileNamewithoutExt);
                OldImageName = OldImageName.Replace(strOldFileFolderpath, fileNamewithoutExt);
            }

            if (File.Exists(SavePath))
            {
                objInfoDataSet.ReadXml(SavePath);
                animationTable = objInfoDataSet.Tables["Animation"];
                objInfoTable = objInfoDataSet.Tables["ObjInfo"];

                // An existing file without an Animation table gets one, built from the template,
                // only when this object has visibility, flash, or combined visibility and flash
                // animation.
                if(animationTable == null)
                {
                    if(_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation
                        || _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation)
                    {
                        dsAnimation.ReadXml(tempAnimationXMLFile);
                        // Copy is needed because a DataTable that belongs to one DataSet cannot be
                        // added to another; the template rows are cleared so only this screen's
                        // objects are listed.
                        animationTable = dsAnimation.Tables["Animation"].Copy();
                        animationTable.Rows.Clear();
                        objInfoDataSet.Tables.Add(animationTable);
                    }
                }

            }
            else
            {             
                objInfoDataSet.ReadXml(tempFile);
                dsAnimation.ReadXml(tempAnimationXMLFile);
                animationTable = dsAnimation.Tables["Animation"].Copy();
                objInfoTable = objInfoDataSet.Tables["ObjInfo"];
                animationTable.Rows.Clear();
                objInfoTable.Rows.Clear();
               
                objInfoDataSet.Tables.Add(animationTable);
            }

            //Animation part
           
            if (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation || _shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation)
                WriteAnimationXML(pfilestream, animationTable);

            // ObjID is the key that ReadXML selects on; DTgID and IDTgID hold the direct and
            // indirect tag IDs, and ImgNm holds the bare image file name.
            DataRow dRow = objInfoTable.NewRow();
            dRow["ObjID"] = ObjectID;
            dRow["DTgID"] = ShapeDirectAddressTagID;
            dRow["IDTgID"] = ShapeIdirectAddressTagID;
            dRow["ImgNm"] = imageFile.Name;
            objInfoTable.Rows.Add(dRow);
            objInfoTable.AcceptChanges();
            // Each call adds one ObjInfo row and writes the whole set back over SavePath, so
            // earlier rows are kept.
            objInfoDataSet.WriteXml(SavePath);

            if (animationTable != null)
                animationTable.Dispose();
            objInfoTable.Dispose();
        }

        /// <summary>
        /// Read Byte information for screen binary file.
        /// Refer Screen File API Excel for details
        /// </summary>
        /// <param name="pfilestream">File handle</param>
        public override void Read(FileStream pfilestream)
        {
            // Mirror of Write: animation, indirect address tag, then the 4-byte little-endian
            // picture address. After decoding the picture data the stream returns to just after
            // the address.
            ReadAnimation(pfilestream);
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            byte[] Temparr = new byte[4];
             pfilestream.Read(Temparr, 0, 4);

           
            long CurrPos = pfilestream.Position;


            // The stored address is made absolute and pointed at the length field: bytes 10 02 00
            // 00 give 0x0210 + 4 = 532, plus CurrenmtScreenStartPosition for project versions 101
            // and above. The byte at pos - 4 is the picture-type flag and pos holds the data
            // length, the layout GetDownloadable writes with the flag at the header start and the
            // length four bytes in.
            long pos = Temparr[0] + 4 + Temparr[1] * 256 + Temparr[2] * 65536 + Temparr[3] * 16777216;

            
            if (CommonConstants.ProjectReadVersion >= 101) pos += CommonConstants.CurrenmtScreenStartPosition;
            pfilestream.Seek((pos - 4), SeekOrigin.Begin);
            BitmapPictureType = pfilestream.ReadByte();//Added to get the picturetype
            pfilestream.Seek(pos, SeekOrigin.Begin);
            ReadPictureBytes(pfilestream);
            pfilestream.Seek(CurrPos, SeekOrigin.Begin);
            // When ReadingPrizm4File is 0, another 4-byte little-endian count follows and that
            // many bytes are skipped from the current position; 06 00 00 00 skips 6 bytes.
            if (CommonConstants.ReadingPrizm4File == 0)
            {
                pfilestream.Read(Temparr, 0, 4);


                pos = Temparr[0] + Temparr[1] * 256 + Temparr[2] * 65536 + Temparr[3] * 16777216;
                pfilestream.Seek(pos, SeekOrigin.Current);
            }
            ShapeBorder = 0;
        }

        /// <summary>
        /// Read object information from the screen XML file.
        /// </summary>
        /// <param name="pfilestream">File handle</param>
        public override void ReadXML(FileStream pfilestream , string pFilePath,int pObjID)
        {
            // Fills the tag IDs and ImageNameXML from this object's rows in the per-type XML file;
            // when the file or a matching row is missing, ImageNameXML keeps its earlier value.
            DataSet dataSet = new DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString((byte)OBJECTTYPE.BITMAP_TYPE_NEW) + CommonConstants.objectXMLFileExtension;
            DataTable animationTable = new DataTable();
            DataTable objInfoTable = new DataTable();
            // filefolder is the screen stream's path without its extension, the same folder
            // WriteXML puts into image paths.
            string filefolder = pfilestream.Name.Remove(pfilestream.Name.LastIndexOf("."));
            DataRow[] drules;
            if (File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);
                dataSet.ReadXml(pFilePath);
                if (dataSet.Tables.Contains("Animation"))
                {
                    animationTable = dataSet.Tables["Animation"];
                    // Rows are matched on ObjID against the ID written as a quoted string, and
                    // only the first match is used.
                    drules = animationTable.Select("ObjID = '" + ObjectID + "'");
                    if (drules.Length > 0)
                        ReadAnimationXML(pfilestream, drules[0]);
                }
                if (dataSet.Tables.Contains("ObjInfo"))
                {
                    objInfoTable = dataSet.Tables["ObjInfo"];

                    drules = objInfoTable.Select("ObjID = '" + ObjectID + "'");


                    if (drules.Length > 0)
                    {
                        ShapeDirectAddressTagID = Convert.ToInt32(drules[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(drules[0]["IDTgID"]);

                        //This will workaround for the insert of new item in tagdictionary.
                        //Since prj opens the old file which will have old array regs.
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                            ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;

                        if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                            ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;

                        // WriteXML stores bare names, so a name without a backslash is placed
                        // inside filefolder: "logo.bmp" with a stream "C:\work\Screen1" plus any
                        // extension gives "C:\work\Screen1\logo.bmp".
                        ImageNameXML = drules[0]["ImgNm"].ToString();
                        if (!ImageNameXML.Contains("\\"))
                            ImageNameXML = System.IO.Path.Combine(filefolder, ImageNameXML);
                    }
                }
             }
            // Image paths are reset from ImageNameXML and corners from the exported record, so
            // _shapeEV3Shape must already hold this object's corners when this runs.
            ImageName = ImageNameXML;
            OldImageName = ImageNameXML;
            _shapeTL.X = _shapeEV3Shape._TopLeftX;
            _shapeTL.Y = _shapeEV3Shape._TopLeftY;
            _shapeBR.X = _shapeEV3Shape._BottomRightX;
            _shapeBR.Y = _shapeEV3Shape._BottomRightY;
            _shapeZLevel = 0;
            MouseUpFlag = false;
            ShapeBorder = 0;


            // A BMP with the image's base name is created in filefolder when absent by decoding
            // ImageName: "...\Screen1\logo.jpg" produces "...\Screen1\logo" plus OnlyDotBmp. The
            // Bitmap constructor throws when ImageName does not exist.
            string tempFileNameWithoutExt = Path.GetFileNameWithoutExtension(ImageName);
            string tempFileName = filefolder + "\\" + tempFileNameWithoutExt;
            if(!File.Exists(tempFileName + CommonConstants.OnlyDotBmp))
            {
                Bitmap InBitmap = new Bitmap(ImageName);
                InBitmap.Save((tempFileName + CommonConstants.OnlyDotBmp), ImageFormat.Bmp);
                InBitmap.Dispose();
            }
        }

        /// <summary>
        /// Walks the record as Read does but decodes with ReadPictureBytes_Prizm, then reads a
        /// 4-byte count through MAKEUINT and steps over that many bytes one ReadByte at a time; it
        /// has no ReadingPrizm4File check.
        /// </summary>
        public void Read_Prizm(FileStream pfilestream)
        {
            ReadAnimation(pfilestream);
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            byte[] Temparr = new byte[4];
            pfilestream.Read(Temparr, 0, 4);

            long CurrPos = pfilestream.Position;


            // Same address arithmetic as Read: the stored value plus 4, plus
            // CurrenmtScreenStartPosition for version 101 and above, with the type byte four
            // positions before it.
            long pos = Temparr[0] + 4 + Temparr[1] * 256 + Temparr[2] * 65536 + Temparr[3] * 16777216;
            if (CommonConstants.ProjectReadVersion >= 101) pos += CommonConstants.CurrenmtScreenStartPosition;
            pfilestream.Seek((pos - 4), SeekOrigin.Begin);
            BitmapPictureType = pfilestream.ReadByte();//Added to get the picturetype
            pfilestream.Seek(pos, SeekOrigin.Begin);
            ReadPictureBytes_Prizm(pfilestream);
            pfilestream.Seek(CurrPos, SeekOrigin.Begin);

            byte[] TempArray = new byte[4];
            pfilestream.Read(TempArray, 0, 4);
            uint nosIndirectTag = CommonConstants.MAKEUINT(TempArray);

            for (int i = 0; i < nosIndirectTag; i++)
            {
                pfilestream.ReadByte();
            }

            ShapeBorder = 0;
        }

        /// <summary>
        /// Decodes palette-indexed run-length data row by row: each run is a 2-byte little-endian
        /// index into ColorArray followed by a 2-byte repeat count. ImageNameXML and the ImageName
        /// backing field must already hold destination paths, because the result is saved into
        /// both.
        /// </summary>
        public void ReadPictureBytes_Prizm(FileStream pfilestream)
        {
            long k;
            int t = 0;
            int q = 0;
            int q1 = 0;
            int X_ = _shapeTL.X;
            int Y_ = _shapeTL.Y;
            int X1_ = _shapeBR.X;
            int Y1_ = _shapeBR.Y;
            string SavingFileName1 = "temp";
            string SavingFileExt = ".bmp";
            string SavingFileExtPrizmCode = ".pzp";
           
            byte[] temparray = new byte[4];
            // k is the 4-byte data length; this decoder reads it only to move past it and is
            // driven by the row and column counts instead.
            k = pfilestream.ReadByte();
            k += pfilestream.ReadByte() * 256;
            k += pfilestream.ReadByte() * 65536;
            k += pfilestream.ReadByte() * 16777216;
            int xValue = 0, yValue = 0;
            // Inclusive bounds: top-left (0,0) and bottom-right (9,4) give rows of 10 pixels and 5
            // rows, and the bitmap is made one column wider than a row.
            int imageWidth = ((_shapeBR.X - _shapeTL.X) + 1);
            int ImageHeight = ((_shapeBR.Y - _shapeTL.Y) + 1);
            Bitmap bitmap1 = new Bitmap((imageWidth + 1), ImageHeight);
            for (int i1 = 0; i1 < ImageHeight; i1++)
            {
                xValue = 0;
                int j = 0;
                // j counts pixels placed in the current row, and runs are read until it reaches
                // imageWidth; xValue restarts at 0 for each row.
                while (j < imageWidth)
                {
                    pfilestream.Read(temparray, 0, 2);
                    int colorValue = (ushort)((temparray[0]) + (temparray[1]) * 256);
                    int iRepeatCnt = pfilestream.ReadByte();
                    iRepeatCnt += pfilestream.ReadByte() * 256;
                    for (int cnt = 0; cnt < iRepeatCnt; cnt++, j++)
                    {
                        // The run's value indexes a row of ColorArray whose columns 0, 1 and 2
                        // give red, green and blue: index 3 takes ColorArray[3,0], [3,1] and
                        // [3,2].
                        Color c1 = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorValue, 0], CommonConstants.ProductDataInfo.ColorArray[colorValue, 1], CommonConstants.ProductDataInfo.ColorArray[colorValue, 2]);
                        bitmap1.SetPixel(xValue, yValue, (c1 == Color.FromArgb(240, 240, 240)) ? c1 : c1);
                        xValue++;
                    }
                }
                yValue++;
            }

                // The decoded image is saved three times in BMP format: to ImageNameXML, to the
                // ImageName backing field set directly so the changed flag is untouched, and to
                // the PictureFolder subfolder under the screen file's name with a .pzp extension.
                _advancedPictureOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(pfilestream.Name);
                _advancedPictureOriganlFilenameWithOutExtension = GetOnlyFileNameWithoutExtension(pfilestream.Name);
                string saveName = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + SavingFileName1 + _advancedPictureObjectID.ToString();
                string saveNamePzpFile = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedPictureOriganlFilenameWithOutExtension + SavingFileExtPrizmCode;

                bitmap1.Save((ImageNameXML), ImageFormat.Bmp);
                bitmap1.Dispose();
                // Decoding the saved file again means the other two copies come from what was
                // written to ImageNameXML.
                Bitmap saveBitmap = new Bitmap(ImageNameXML);
                saveBitmap.Save(_advancedPictureFileName, ImageFormat.Bmp);
                saveBitmap.Save(saveNamePzpFile, ImageFormat.Bmp);
                saveBitmap.Dispose();
        }

        /// <summary>
        /// Calculates the Object size of Bitmap object in Export screen file format
        /// </summary>
        public override void SetTotalSize()
        {
            // _ScreenObjectSize counts the exported record, the tag bytes and the animation bytes,
            // since the -4 and +4 cancel. _shapeObjectSize also counts the 4-byte picture address
            // that Write emits. A 40-byte record with 4 tag bytes and no animation gives 44 and
            // 48.
            _shapeEV3Shape._ScreenObjectSize = (Marshal.SizeOf(_shapeEV3Shape)
           + ShapeIndirectAddressTag.Length - 4 + 4 + GetShapeAnimationBytes());

            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape)
            + ShapeIndirectAddressTag.Length + 4 + GetShapeAnimationBytes();
        }

        /// <summary>
        /// Called when mouse is released in mapEditor.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Mouse event argment</param>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Enables .pzp writing in Draw; it happens on the next Draw only if ImageName has also
            // been assigned since the last attempt.
            MouseUpFlag = true;
            base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Read Bytes for Picture. Read pixels from _image to Bitmap68k format.
        /// </summary>
        /// <param name="pfilestream">File stream object</param>
        public void ReadPictureBytes(FileStream pfilestream)
        {
             // Two stored formats: for products passing IsProduct_FP2_STM32H750_based with project
             // versions 157 or 158, an embedded JPEG; otherwise the 15-bit colour run-length pairs
             // that GetDownloadable writes.
             if (CommonConstants.IsProduct_FP2_STM32H750_based(CommonConstants.ProductIdentifier) && (CommonConstants.ProjectReadVersion == 157 || CommonConstants.ProjectReadVersion == 158))
            {
                uint lenthOfUpload = 0;
                String FileExtSymb = "";
                byte TempByte = 0;
                // Steps back to the header start, since the caller leaves the stream at the length
                // field, and reads 8 bytes: the first three are compared with "JPG" and bytes 4 to
                // 7 give the data length through MAKEUINT.
                pfilestream.Seek(-4, SeekOrigin.Current);
                byte[] tempByteArray = new byte[8];
                pfilestream.Read(tempByteArray, 0, tempByteArray.Length);
                FileExtSymb += (char)tempByteArray[0];
                FileExtSymb += (char)tempByteArray[1];
                FileExtSymb += (char)tempByteArray[2];
                if (FileExtSymb == "JPG")
                {
                    // The JPEG bytes are staged in UPld_ImageData.bin in the current directory,
                    // recreated on each call, and decoded from that stream.
                    FileStream TempFile1 = new FileStream("UPld_ImageData.bin", FileMode.Create);

                    byte[] tempSizeArray = new byte[4];
                    int j = 4;

                    for (; j < tempByteArray.Length; j++)
                    {
                        tempSizeArray[j - 4] = tempByteArray[j];
                    }
                    string generateStringdir = "";
                    string generateStringfilepath = "";
                    lenthOfUpload = 0;
                    lenthOfUpload = CommonConstants.MAKEUINT(tempSizeArray);


                    // Exactly lenthOfUpload bytes are copied one at a time, so the screen stream
                    // ends up just past the embedded image.
                    for (int i = 0; i < lenthOfUpload; i++)
                    {
                        TempByte = (byte)pfilestream.ReadByte();
                        TempFile1.WriteByte(TempByte);
                    }

                    int tmpWidth = 0;
                    int tmpHeight = 0;

                    tmpWidth = this.Rectangle().Width;
                    tmpHeight = this.Rectangle().Height;

                    generateStringdir = GetFilePathWithoutExtension(pfilestream.Name);
                    // Only when the screen's folder, the stream path minus its extension, exists
                    // is the image saved there as Image<n>.jpg after the global counter is raised:
                    // a counter of 2 becomes 3 and gives Image3.jpg. ImageNameXML gets the bare
                    // name and the ImageName backing field the full path.
                    if (Directory.Exists(generateStringdir))
                    {

                        CommonConstants.g_Count_Upld_Picture = CommonConstants.g_Count_Upld_Picture + 1;
                        ImageNameXML = "Image" + (CommonConstants.g_Count_Upld_Picture) + ".jpg";
                        generateStringfilepath = generateStringdir + "\\" + ImageNameXML;

                        Bitmap tempbmp = new Bitmap(tmpWidth, tmpHeight);

                        TempFile1.Seek(0, SeekOrigin.Begin);
                        // Rewinding puts the staging stream back on the first JPEG byte before it
                        // is decoded.
                        Image i2 = Image.FromStream(TempFile1);
                        i2.Save(generateStringfilepath, ImageFormat.Jpeg);
                        _advancedPictureFileName = generateStringfilepath;
                        i2.Dispose();
                    }
                    TempFile1.Close();
                }
            }
            else
            {
                long k;
                int j, green, temp1, temp;
                uint colorValue = 0;
                int left = _shapeTL.X;
                int top = _shapeTL.Y;
                int width = _shapeBR.X;
                int Height = _shapeBR.Y;
                string SavingFileName1 = "temp";
                string SavingFileExt = ".bmp";
                string SavingFileExtPrizmCode = ".pzp";
                byte[] temparray = new byte[4];


                // k is the byte count of run pairs after the 8-byte header, the value
                // GetDownloadable patches in at header offset 4.
                k = pfilestream.ReadByte();
                k += pfilestream.ReadByte() * 256;
                k += pfilestream.ReadByte() * 65536;
                k += pfilestream.ReadByte() * 16777216;
                //After this the file pointer points to the starting of Width x Height Data
                int pixelByteIndex = 0;
                int xValue = 0, yValue = 0;
                // The bitmap is W by H with W and H being bottom-right minus top-left, while rows
                // in the data carry W+1 pixels; the extra column and the extra row reach
                // _rectanglePixelArray but are not drawn.
                Bitmap bitmap1 = new Bitmap(((_shapeBR.X - _shapeTL.X))
                    , ((_shapeBR.Y - _shapeTL.Y)));
                // Two bytes per pixel, with room for W+2 columns and H+1 rows: top-left (0,0) and
                // bottom-right (9,4) give 5 × 11 × 2 = 110 bytes.
                _rectanglePixelArray = new Byte[(_shapeBR.Y + 1 - _shapeTL.Y) * (_shapeBR.X + 2 - _shapeTL.X) * 2];
                // Each pass consumes one 4-byte pair, a colour word then a repeat count, so i
                // steps by 4 and k bounds the number of pairs read.
                for (long i = 0; i <= k; i += 4)
                {
                    pfilestream.Read(temparray, 0, 2);
                    // On colour-reverse products each colour byte goes through ReverseByte before
                    // the two are combined into the colour word.
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        temparray[0] = CommonConstants.ReverseByte(temparray[0]);
                        temparray[1] = CommonConstants.ReverseByte(temparray[1]);
                    }

                    colorValue = Convert.ToUInt32(temparray[0] + temparray[1] * 256);
                    temp = pfilestream.ReadByte();
                    temp += pfilestream.ReadByte() * 256;
                    int cnt = 0;
                    // A run stops once fewer than two bytes of the pixel array are free, so the
                    // array is never indexed past its end.
                    while (cnt < temp && _rectanglePixelArray.Length > pixelByteIndex + 1)
                    {
                        _rectanglePixelArray[pixelByteIndex++] = Convert.ToByte(colorValue & 0xff);
                        _rectanglePixelArray[pixelByteIndex++] = Convert.ToByte((colorValue >> 8) & 0xff);
                        // Rows wrap after column W, giving W+1 pixels per row. Once the row
                        // counter passes H, i and cnt are set to their limits and the break ends
                        // both loops.
                        if (xValue > (_shapeBR.X - _shapeTL.X))
                        {
                            yValue++;
                            xValue = 0;
                            if (yValue > (_shapeBR.Y - _shapeTL.Y))
                            {
                                yValue = 0;
                                i = k;
                                cnt = temp;
                                break;
                            }
                        }
                        // Colour word to RGB: bits 0-4 become red, bits 5-9 green and the high
                        // bits blue, each shifted left by 3, with blue capped at 255. For 0xFFFF
                        // red is 31<<3 = 248, green 248, and blue is (0xF800 >> 10) = 62, 62<<3 =
                        // 496, capped to 255.
                        temp1 = Convert.ToInt32((colorValue & 0xF800) >> 10);
                        green = Convert.ToInt32((colorValue & 0x3E0) >> 5);
                        j = Convert.ToInt32(colorValue & 0x1F);
                        temp1 = ((temp1 << 3) > 0xFF) ? 0xFF : (temp1 << 3);
                        Color c1 = Color.FromArgb(j << 3, green << 3, temp1);

                        // Pixels past the bitmap width only advance xValue, and pixels in row H
                        // are not drawn.
                        if (bitmap1.Size.Width <= xValue)
                        {
                            xValue++;
                        }
                        else if (yValue < (_shapeBR.Y - _shapeTL.Y))
                            bitmap1.SetPixel(xValue++, yValue, c1);
                        cnt++;
                    }
                }

                // As in ReadPictureBytes_Prizm, the result is saved to ImageNameXML, decoded again
                // and saved to the ImageName backing field and to the screen-named .pzp in the
                // PictureFolder subfolder, all in BMP format.
                _advancedPictureOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(pfilestream.Name);
                _advancedPictureOriganlFilenameWithOutExtension = GetOnlyFileNameWithoutExtension(pfilestream.Name);
                string saveName = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + SavingFileName1 + _advancedPictureObjectID.ToString();
                string saveNamePzpFile = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedPictureOriganlFilenameWithOutExtension + SavingFileExtPrizmCode;
                bitmap1.Save(ImageNameXML, ImageFormat.Bmp);
                bitmap1.Dispose();
                Bitmap saveBitmap = new Bitmap(ImageNameXML);
                saveBitmap.Save(_advancedPictureFileName, ImageFormat.Bmp);
                saveBitmap.Save(saveNamePzpFile, ImageFormat.Bmp);
                saveBitmap.Dispose();
            }
        }

        /// <summary>
        /// 1-based creation number taken from the shared static counter when the object was
        /// constructed.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _advancedPictureObjectCount;
            }
        }

        /// <summary>
        /// Property to get/set the image name
        /// </summary>
        public string ImageName
        {
            get
            {
                return _advancedPictureFileName;
            }
            // Every assignment, even of the same path, clears PrizmPixelArray and sets the changed
            // flag that, together with MouseUpFlag, lets Draw write the .pzp. Code that assigns
            // _advancedPictureFileName directly skips both.
            set
            {
                PrizmPixelArray = null;
                _advancedPictureChanged = true;
                _advancedPictureFileName = value;
            }
        }

        public string ImageNameXML
        {
            get
            {
                return _advancedPictureFileNameXML;
            }
            set
            {
                _advancedPictureFileNameXML = value;
            }
        }
        public string AdvancedPictureOriganlFilenameWithPath
        {
            get
            {
                return _advancedPictureOriganlFilenameWithPath;
            }
            // Also derives the bare name and the name without extension: "C:\img\logo.bmp" gives
            // "logo.bmp" and "logo". The extension is removed at its first occurrence in the name,
            // and a value without an extension yields an empty name because IndexOf of an empty
            // string returns 0.
            set
            {
                _advancedPictureOriganlFilenameWithPath = value;
                _advancedPictureOriganlFilename = _advancedPictureOriganlFilenameWithPath.Substring(_advancedPictureOriganlFilenameWithPath.LastIndexOf("\\") + 1);
                FileInfo finfo = new FileInfo(_advancedPictureOriganlFilename);
                _advancedPictureOriganlFilenameWithOutExtension = _advancedPictureOriganlFilename.Remove(_advancedPictureOriganlFilename.IndexOf(finfo.Extension));
            }
        }

        public string AdvancedPictureOriganlFilename
        {
            get
            {
                return _advancedPictureOriganlFilename;
            }
        }

        public string AdvancedPictureOriganlCopyFilenameWithPath
        {
            get
            {
                return _advancedPictureOriganlCopyFilenameWithPath;
            }
            // Setting the copy path also sets the copy folder to its directory, so
            // "C:\work\Plant\logo.bmp" gives "C:\work\Plant".
            set
            {
                _advancedPictureOriganlCopyFilenameWithPath = value;
                FileInfo finfo = new FileInfo(_advancedPictureOriganlCopyFilenameWithPath);
                _advancedPictureOriganlCopyFilePathWithOutfileName = finfo.Directory.ToString();
            }
        }
        public string AdvancedPictureOriganlCopyFilePathWithOutfileName
        {
            get
            {
                return _advancedPictureOriganlCopyFilePathWithOutfileName;
            }
        }

        public string AdvancedPictureOriganlSaveFilenameWithPath
        {
            get
            {
                return _advancedPictureOriganlSaveFilenameWithPath;
            }
        }
        public string AdvancedPictureOriganlFilenameWithOutExtension
        {
            get
            {
                return _advancedPictureOriganlFilenameWithOutExtension;
            }
        }

        /// <summary>
        /// Property to get/set the old image name
        /// </summary>
        public string OldImageName
        {
            get
            {
                return _advancedPictureOldFileName;
            }
            set
            {
                _advancedPictureOldFileName = value;
            }
        }

        /// <summary>
        /// Set by OnMouseUp and cleared by Draw after each .pzp attempt and by the import
        /// constructors.
        /// </summary>
        public bool MouseUpFlag
        {
            get
            {
                return _advancedPictureMouseUpFlag;
            }
            set
            {
                _advancedPictureMouseUpFlag = value;
            }
        }

        public bool PictureChanged
        {
            get
            {
                return _advancedPictureChanged;
            }
            set
            {
                _advancedPictureChanged = value;
            }
        }

        /// <summary>
        /// Read and Read_Prizm store the raw type byte here, 0 to 255; the download writers only
        /// distinguish zero from above zero.
        /// </summary>
        public int BitmapPictureType
        {
            get
            {
                return _advancedPicturePictureType;
            }
            set
            {
                _advancedPicturePictureType = value;
            }
        }

        public bool ReadFromBin
        {
            get
            {
                return _advancedPictureReadFromBin;
            }
            set
            {
                _advancedPictureReadFromBin = value;
            }
        }

        #region Downloadable

        /// <summary>
        /// Added to Read Downloadable Objects From screen files
        /// </summary>
        /// <param name="WtPct">FileStream</param>
        /// <param name="kk">Int</param>
        public void GetDownloadable(FileStream WtPct, int kk)
        {
            bool selectNoImage = false;
            long templen;
            uint colrs = 8;
            byte[] cArr = new byte[700];
            byte[] Writting = new byte[700];
            byte[] ArrayToStoreTheRepetitionCount = new byte[4];
            uint temp1 = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            // PreviousFileLoc marks the start of the 8-byte header; the data length is patched in
            // at PreviousFileLoc + 4 once all pairs are written.
            long PreviousFileLoc = WtPct.Position;
            long Difference = 0;
            string ScreenFileName = GetOnlyFileName(WtPct.Name);
            _advancedPictureOriganlSaveFilenameWithPath = WtPct.Name;
            _advancedPictureOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedPictureOriganlSaveFilenameWithPath);

			// The backing field is cut to its path without extension, so
			// "C:\work\Plant\Picture\logo_T.bmp" becomes "...\logo_T". The NoImageDotBmp
			// placeholder is swapped for UnderscoreTNoImage plus OnlyDotBmp and restored at the
			// end.
			_advancedPictureOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedPictureFileName);
            _advancedPictureFileName = GetFilePathWithoutExtension(_advancedPictureFileName);
            string destExt = CommonConstants.OnlyDotPzp;
            if (_advancedPictureFileName == CommonConstants.NoImageDotBmp)
            {
                selectNoImage = true;
                _advancedPictureFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
            }
            // The header position is added to BitMapAddressData before anything is written.
            CommonConstants.BitMapAddressData.Add(WtPct.Position);	

            string SavingFileName = _advancedPictureFileName;
            // Source choice: a .pzp next to the name wins. Without one, and unless the stream's
            // file is named Dwnl or ___Sim___ plus ProjectExtension, "_T" is appended once and
            // that name's .pzp or .bmp is read; "...\logo" without "logo.pzp" becomes
            // "...\logo_T".
            if (!File.Exists(SavingFileName + destExt)
                    && (ScreenFileName != "Dwnl" + CommonConstants.ProjectExtension) && (ScreenFileName != "___Sim___" + CommonConstants.ProjectExtension))
            {
                if (!SavingFileName.EndsWith("_T")) SavingFileName += "_T";
            }

            Bitmap backupImage;

            if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
            else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);

            // When the source does not match the shape's size, the BMP is assigned to ImageName,
            // the base-class get32BitPixelData runs, and the source is opened again. The width
            // check follows and uses the image as reopened after the height check.
            if (ShapeBR.Y - ShapeTL.Y != backupImage.Height)
            {
                backupImage.Dispose();
                ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
                get32BitPixelData();
                if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
                else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);
            }
            if (ShapeBR.X - ShapeTL.X != backupImage.Width)
            {
                backupImage.Dispose();
                ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
                get32BitPixelData();
                if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
                else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);
            }

            _advancedPictureFileName = SavingFileName + CommonConstants.OnlyDotBmp;
            ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
            templen = (Convert.ToInt32(backupImage.Width / 8 + ((backupImage.Width % 8) > 0 ? 1 : 0)) * backupImage.Height + 4);
            temp1 = Convert.ToUInt32(backupImage.Width * colrs);
            j = Convert.ToInt32(backupImage.Width / 8 + ((backupImage.Width % 8) > 0 ? 1 : 0));
            tagBITMAPFILEHEADER FILEHDR = new tagBITMAPFILEHEADER();
            tagRGBQUAD[] Palette = new tagRGBQUAD[256];
            tagRGBQUAD palentry1 = new tagRGBQUAD();
            byte[] ByteArray = new byte[Marshal.SizeOf(FILEHDR)];

            // Header: 2 bytes of picture-type flag, 1 when BitmapPictureType is above 0, then 2
            // zero bytes and 4 zero bytes that later become the data length. The 4-byte array is
            // written two bytes at a time, so its upper bytes must stay 0.
            ArrayToStoreTheRepetitionCount[0] = Convert.ToByte((BitmapPictureType > 0) ? 1 : 0);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            ArrayToStoreTheRepetitionCount[0] = 0;
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            Color color = new Color();
            ushort oldcolor = 0;
            uint counter = 1;
            // Colour packing to 15 bits: blue's top five bits go to bits 10-14, green's to 5-9 and
            // red's to 0-4. Pure red (255,0,0) gives 0x001F, pure blue 0x7C00, and white gives
            // 0x7FFF, which is replaced by 0xFFFF.
            Color truncatedColor = backupImage.GetPixel(0, 0);
            int Rtemp = Convert.ToInt32((truncatedColor.B & 248) << 7);
            int Gtemp = Convert.ToInt32(truncatedColor.G & 248) << 2;
            int Btemp = Convert.ToInt32((truncatedColor.R & 248) >> 3);
            oldcolor = Convert.ToUInt16(Rtemp + Gtemp + Btemp);
            if (oldcolor == 0x7FFF) //32767
                oldcolor = 0xFFFF; //65535

            int hour1 = DateTime.Now.Hour;
            int minute1 = DateTime.Now.Minute;
            int second1 = DateTime.Now.Second;
            int millsec1 = DateTime.Now.Millisecond;
            // Rows run 0..H and columns 0..W inclusive, with H and W being bottom-right minus
            // top-left, giving W+1 pixels per row to match the wrap in ReadPictureBytes; rows also
            // stop once rg passes the image height. The last column and last row have no source
            // pixel and repeat the pixel at column W-1 or row rg-1.
            for (int rg = 0; rg <= ShapeBR.Y - ShapeTL.Y && rg <= backupImage.Height; rg++)
            {
                for (int itr_width = 0; itr_width <= (ShapeBR.X - ShapeTL.X); itr_width++)
                {
                    if (itr_width == (ShapeBR.X - ShapeTL.X) && rg == (ShapeBR.Y - ShapeTL.Y))
                        truncatedColor = backupImage.GetPixel(itr_width - 1, rg - 1);
                    else if (itr_width == (ShapeBR.X - ShapeTL.X))
                        truncatedColor = backupImage.GetPixel(itr_width - 1, rg);
                    else if (rg == (ShapeBR.Y - ShapeTL.Y) || rg == backupImage.Height)
                        truncatedColor = backupImage.GetPixel(itr_width, rg - 1);
                    else truncatedColor = backupImage.GetPixel(itr_width, rg);

                    Rtemp = Convert.ToInt32((truncatedColor.B & 248) << 7);
                    Gtemp = Convert.ToInt32(truncatedColor.G & 248) << 2;
                    Btemp = Convert.ToInt32((truncatedColor.R & 248) >> 3);
                    ushort newcolor = Convert.ToUInt16(Rtemp + Gtemp + Btemp);
                    if (newcolor == 0x7FFF) newcolor = 0xFFFF;

                    // Each row starts a new run, because the previous row's last run has been
                    // written and counter is 1. For W = 3 and pixels A A B: column 0 sets old to
                    // A, column 1 makes counter 2, column 2 writes (A,2) and restarts with B, and
                    // column 3, the repeated B, always takes the else branch, counts itself and
                    // writes (B,2), so the row emits 4 pixels.
                    if (itr_width == 0)
                        oldcolor = newcolor;

                    //If its not the last pixel and current pixel and last pixel are the same color then increase the count
                    if (newcolor == oldcolor && itr_width != (ShapeBR.X - ShapeTL.X))
                    {
                        if (itr_width != 0)
                            counter++;
                    }
                    else
                    {
                        if (itr_width == (ShapeBR.X - ShapeTL.X)) counter++;
                        // Each run goes out as two 2-byte words from ByteArray: the colour first,
                        // then the count.
                        CommonConstants.BREAKWORD(ByteArray, oldcolor);
                        WtPct.Write(ByteArray, 0, 2);
                        oldcolor = newcolor;
                        CommonConstants.BREAKWORD(ByteArray, counter);
                        WtPct.Write(ByteArray, 0, 2);
                        color = truncatedColor;
                        counter = 1;
                    }
                }
            }
            int hour2 = DateTime.Now.Second - second1;
            int millsec2 = DateTime.Now.Millisecond - millsec1;
            // After the last row a closing pair is written: the last colour with a count of 0.
            CommonConstants.BREAKWORD(ByteArray, oldcolor);
            WtPct.Write(ByteArray, 0, 2);

            CommonConstants.BREAKWORD(ByteArray, (short)0);
            WtPct.Write(ByteArray, 0, 2);
            // Difference is the number of bytes after the 8-byte header. It is written low byte
            // first at header offset 4 and the stream is returned to its end: a header at 1000
            // with the stream at 1128 gives 120 = 0x78, written 78 00 00 00.
            Difference = WtPct.Position - 8 - PreviousFileLoc;
            WtPct.Seek(PreviousFileLoc + 4, SeekOrigin.Begin);
            cArr[0] = LOBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[1] = HIBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[2] = LOBYTE((uint)HIWORD(unchecked((int)(Difference))));
            cArr[3] = HIBYTE((uint)HIWORD(unchecked((int)(Difference))));
            WtPct.Write(cArr, 0, 4);
            WtPct.Seek(0, SeekOrigin.End);
            backupImage.Dispose();
            if (selectNoImage)
                _advancedPictureFileName = CommonConstants.NoImageDotBmp;
            // The byte count is added to the shared total in Shape._shapeObjectPictureBytes, so
            // each call makes it larger.
            Shape._shapeObjectPictureBytes += Convert.ToInt32(Difference);

        }

        /// <summary>
        /// Uses the same header, colour packing, closing pair and length patching as
        /// GetDownloadable, but looks for the source in the screen's PictureFolder subfolder,
        /// compares only the height with the shape, and emits W pixels per row instead of W+1.
        /// </summary>
        public void GetBitWizardDownloadable(FileStream WtPct, int kk)
        {
            bool selectNoImage = false;
            long templen;
            uint colrs = 8;
            byte[] cArr = new byte[700];
            byte[] Writting = new byte[700];
            byte[] ArrayToStoreTheRepetitionCount = new byte[4];
            uint temp1 = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            long PreviousFileLoc = WtPct.Position;
            long Difference = 0;
            string ScreenFileName = GetOnlyFileName(WtPct.Name);
            _advancedPictureOriganlSaveFilenameWithPath = WtPct.Name;
            _advancedPictureOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedPictureOriganlSaveFilenameWithPath);
			_advancedPictureOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedPictureFileName);
            // Except for the Dwnl and ___Sim___ streams, the source is looked for in the screen's
            // PictureFolder subfolder under the image's bare name without extension: a stream
            // "C:\work\Screen1" plus its extension and an image "logo_T.bmp" give
            // "C:\work\Screen1\<PictureFolder>\logo_T".
            if (ScreenFileName != "Dwnl" + CommonConstants.ProjectExtension && ScreenFileName != "___Sim___" + CommonConstants.ProjectExtension)
            {
                _advancedPictureFileName = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedPictureOriganlFilename;
            }
            else
            {
                _advancedPictureFileName = GetFilePathWithoutExtension(_advancedPictureFileName);
            }
            string destExt = CommonConstants.OnlyDotPzp;
            if (_advancedPictureFileName == CommonConstants.NoImageDotBmp)
            {
                selectNoImage = true;
                _advancedPictureFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
            }
            CommonConstants.BitMapAddressData.Add(WtPct.Position);

            string SavingFileName = _advancedPictureFileName;
            if (!File.Exists(SavingFileName + destExt)
                    && (ScreenFileName != "Dwnl" + CommonConstants.ProjectExtension) && (ScreenFileName != "___Sim___" + CommonConstants.ProjectExtension))
            {
                if (!SavingFileName.EndsWith("_T")) SavingFileName += "_T";
            }

            Bitmap backupImage;

            if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
            else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);
            // Only the height is compared with the shape before encoding; on a mismatch
            // get32BitPixelData runs and the source is opened again.
            if (ShapeBR.Y - ShapeTL.Y != backupImage.Height)
            {
                backupImage.Dispose();
                ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
                get32BitPixelData();
                if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
                else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);

            }
            _advancedPictureFileName = SavingFileName + CommonConstants.OnlyDotBmp;
            ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
            templen = (Convert.ToInt32(backupImage.Width / 8 + ((backupImage.Width % 8) > 0 ? 1 : 0)) * backupImage.Height + 4);
            temp1 = Convert.ToUInt32(backupImage.Width * colrs);

            tagBITMAPFILEHEADER FILEHDR = new tagBITMAPFILEHEADER();
            tagRGBQUAD[] Palette = new tagRGBQUAD[256];
            tagRGBQUAD palentry1 = new tagRGBQUAD();
            byte[] ByteArray = new byte[Marshal.SizeOf(FILEHDR)];

            ArrayToStoreTheRepetitionCount[0] = Convert.ToByte((BitmapPictureType > 0) ? 1 : 0);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            ArrayToStoreTheRepetitionCount[0] = 0;
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            Color color = new Color();
            ushort oldcolor = 0;
            // counter starts at 0 because column 0 of the first row is counted by the equal-colour
            // branch; in later rows column 0 is skipped and counted by the counter of 1 left by
            // the previous row's final write.
            uint counter = 0;
            if (oldcolor == 0x7FFF) //32767
                oldcolor = 0xFFFF; //65535

            // Columns run 0..W-1 and rows 0..H; row H, and any row at the image height, has no
            // source pixel and repeats the colour of the last written run.
            for (int rg = 0; rg <= (ShapeBR.Y - ShapeTL.Y) && rg <= backupImage.Height; rg ++)
            {
                for (int cl = 0; cl < (ShapeBR.X - ShapeTL.X); cl ++)
                {                    
                        Color truncatedColor;
                        if (cl == (ShapeBR.X - ShapeTL.X) || rg == (ShapeBR.Y - ShapeTL.Y) || rg == backupImage.Height)
                        {
                            truncatedColor = color;
                        }
                        else
                        {                            
                            truncatedColor = backupImage.GetPixel(cl, rg);
                        }

                        ushort newcolor;                    
                        int Rtemp = Convert.ToInt32((truncatedColor.B & 248) << 7);
                        int Gtemp = Convert.ToInt32(truncatedColor.G & 248) << 2;
                        int Btemp = Convert.ToInt32((truncatedColor.R & 248) >> 3);
                        newcolor = Convert.ToUInt16(Rtemp + Gtemp + Btemp);
                        if (newcolor == 0x7FFF) newcolor = 0xFFFF;
                        
                        if (cl == 0)
                        {
                            oldcolor = newcolor;
                        }
                        
                        // At the last column any pending change is written first, then the current
                        // run is written and counter reset to 1. For W = 3 with a first row A A B:
                        // counter goes 1, 2, then (A,2) and (B,1) are written; a following row A A
                        // A is counted 1, 2, 3 and writes (A,3), so each row emits W pixels.
                        if (cl == (ShapeBR.X - ShapeTL.X) - 1)
                        {
                            if (oldcolor == newcolor)
                            {
                                counter++;
                            }
                            else
                            {
                                CommonConstants.BREAKWORD(ByteArray, oldcolor);
                                WtPct.Write(ByteArray, 0, 2);
                                oldcolor = newcolor;
                                CommonConstants.BREAKWORD(ByteArray, counter);
                                WtPct.Write(ByteArray, 0, 2);
                                color = truncatedColor;
                                counter = 1;
                            }

                            CommonConstants.BREAKWORD(ByteArray, oldcolor);
                            WtPct.Write(ByteArray, 0, 2);
                            oldcolor = newcolor;
                            CommonConstants.BREAKWORD(ByteArray, counter);
                            WtPct.Write(ByteArray, 0, 2);
                            color = truncatedColor;
                            counter = 1;
                        }
                        //Do not write for the first pixel of the row except first row
                        else if (cl == 0 && rg != 0)
                        {
                            //do nothing
                        }
                        else if (oldcolor == newcolor)
                        {
                            counter++;
                        }
                        else
                        {
                            CommonConstants.BREAKWORD(ByteArray, oldcolor);
                            WtPct.Write(ByteArray, 0, 2);
                            oldcolor = newcolor;
                            CommonConstants.BREAKWORD(ByteArray, counter);
                            WtPct.Write(ByteArray, 0, 2);
                            color = truncatedColor;
                            counter = 1;
                        }
                }
            }

            // Closing pair: the last colour with a count of 0, as GetDownloadable writes.
            CommonConstants.BREAKWORD(ByteArray, oldcolor);
            WtPct.Write(ByteArray, 0, 2);

            CommonConstants.BREAKWORD(ByteArray, (short)0);
            WtPct.Write(ByteArray, 0, 2);
            // Same length patch as GetDownloadable: bytes after the 8-byte header, written low
            // byte first at header offset 4.
            Difference = WtPct.Position - 8 - PreviousFileLoc;
            WtPct.Seek(PreviousFileLoc + 4, SeekOrigin.Begin);
            cArr[0] = LOBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[1] = HIBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[2] = LOBYTE((uint)HIWORD(unchecked((int)(Difference))));
            cArr[3] = HIBYTE((uint)HIWORD(unchecked((int)(Difference))));
            WtPct.Write(cArr, 0, 4);
            WtPct.Seek(0, SeekOrigin.End);
            backupImage.Dispose();
            if (selectNoImage)
                _advancedPictureFileName = CommonConstants.NoImageDotBmp;
            Shape._shapeObjectPictureBytes += Convert.ToInt32(Difference);
        }

        /// <summary>
        /// Performs the same steps as GetBitWizardDownloadable: PictureFolder subfolder name
        /// resolution, a height-only size check, W pixels per row and a closing pair with a count
        /// of 0.
        /// </summary>
        public void GetWordWizardDownloadable(FileStream WtPct, int kk)
        {
            bool selectNoImage = false;
            long templen;
            uint colrs = 8;
            byte[] cArr = new byte[700];
            byte[] Writting = new byte[700];
            byte[] ArrayToStoreTheRepetitionCount = new byte[4];
            uint temp1 = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            long PreviousFileLoc = WtPct.Position;
            long Difference = 0;
            string ScreenFileName = GetOnlyFileName(WtPct.Name);
            _advancedPictureOriganlSaveFilenameWithPath = WtPct.Name;
            _advancedPictureOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedPictureOriganlSaveFilenameWithPath);
			_advancedPictureOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedPictureFileName);
            // Streams named Dwnl or ___Sim___ plus ProjectExtension keep the image's own folder;
            // all others read from the screen's PictureFolder subfolder.
            if (ScreenFileName != "Dwnl" + CommonConstants.ProjectExtension && ScreenFileName != "___Sim___" + CommonConstants.ProjectExtension)
            {
                _advancedPictureFileName = _advancedPictureOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedPictureOriganlFilename;
            }
            else
            {
                _advancedPictureFileName = GetFilePathWithoutExtension(_advancedPictureFileName);
            }
            string destExt = CommonConstants.OnlyDotPzp;
            if (_advancedPictureFileName == CommonConstants.NoImageDotBmp)
            {
                selectNoImage = true;
                _advancedPictureFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
            }
            CommonConstants.BitMapAddressData.Add(WtPct.Position);

            string SavingFileName = _advancedPictureFileName;
            if (!File.Exists(SavingFileName + destExt)
                    && (ScreenFileName != "Dwnl" + CommonConstants.ProjectExtension) && (ScreenFileName != "___Sim___" + CommonConstants.ProjectExtension))
            {
                if (!SavingFileName.EndsWith("_T")) SavingFileName += "_T";
            }

            Bitmap backupImage;

            if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
            else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);
            if (ShapeBR.Y - ShapeTL.Y != backupImage.Height)
            {
                backupImage.Dispose();
                ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
                get32BitPixelData();
                if (File.Exists(SavingFileName + destExt)) backupImage = new Bitmap(SavingFileName + destExt);
                else backupImage = new Bitmap(SavingFileName + CommonConstants.OnlyDotBmp);

            }
            _advancedPictureFileName = SavingFileName + CommonConstants.OnlyDotBmp;
            ImageName = SavingFileName + CommonConstants.OnlyDotBmp;
            templen = (Convert.ToInt32(backupImage.Width / 8 + ((backupImage.Width % 8) > 0 ? 1 : 0)) * backupImage.Height + 4);
            temp1 = Convert.ToUInt32(backupImage.Width * colrs);

            tagBITMAPFILEHEADER FILEHDR = new tagBITMAPFILEHEADER();
            tagRGBQUAD[] Palette = new tagRGBQUAD[256];
            tagRGBQUAD palentry1 = new tagRGBQUAD();
            byte[] ByteArray = new byte[Marshal.SizeOf(FILEHDR)];

            ArrayToStoreTheRepetitionCount[0] = Convert.ToByte((BitmapPictureType > 0) ? 1 : 0);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            ArrayToStoreTheRepetitionCount[0] = 0;
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            WtPct.Write(ArrayToStoreTheRepetitionCount, 0, 2);
            Color color = new Color();
            ushort oldcolor = 0;
            uint counter = 0;
            if (oldcolor == 0x7FFF) //32767
                oldcolor = 0xFFFF; //65535

            // Rows run 0..H and columns 0..W-1, with the last row taking the colour of the last
            // written run.
            for (int rg = 0; rg <= (ShapeBR.Y - ShapeTL.Y) && rg <= backupImage.Height; rg ++)
            {
                for (int cl = 0; cl < (ShapeBR.X - ShapeTL.X); cl ++)
                {                    
                        Color truncatedColor;
                        if (cl == (ShapeBR.X - ShapeTL.X) || rg == (ShapeBR.Y - ShapeTL.Y) || rg == backupImage.Height)
                        {
                            truncatedColor = color;
                        }
                        else
                        {                            
                            truncatedColor = backupImage.GetPixel(cl, rg);
                        }

                        ushort newcolor;

                        int Rtemp = Convert.ToInt32((truncatedColor.B & 248) << 7);
                        int Gtemp = Convert.ToInt32(truncatedColor.G & 248) << 2;
                        int Btemp = Convert.ToInt32((truncatedColor.R & 248) >> 3);
                        newcolor = Convert.ToUInt16(Rtemp + Gtemp + Btemp);
                        if (newcolor == 0x7FFF) newcolor = 0xFFFF;
                        
                        if (cl == 0)
                        {
                            oldcolor = newcolor;
                        }
                        
                        // The last column writes any pending run and then the current one, leaving
                        // counter at 1 so that column 0 of the next row, which is skipped, is
                        // already counted.
                        if (cl == (ShapeBR.X - ShapeTL.X) - 1)
                        {
                            if (oldcolor == newcolor)
                            {
                                counter++;
                            }
                            else
                            {
                                CommonConstants.BREAKWORD(ByteArray, oldcolor);
                                WtPct.Write(ByteArray, 0, 2);
                                oldcolor = newcolor;
                                CommonConstants.BREAKWORD(ByteArray, counter);
                                WtPct.Write(ByteArray, 0, 2);
                                color = truncatedColor;
                                counter = 1;
                            }

                            CommonConstants.BREAKWORD(ByteArray, oldcolor);
                            WtPct.Write(ByteArray, 0, 2);
                            oldcolor = newcolor;
                            CommonConstants.BREAKWORD(ByteArray, counter);
                            WtPct.Write(ByteArray, 0, 2);
                            color = truncatedColor;
                            counter = 1;
                        }
                        //Do not write for the first pixel of the row except first row
                        else if (cl == 0 && rg != 0)
                        {
                            //do nothing
                        }
                        else if (oldcolor == newcolor)
                        {
                            counter++;
                        }
                        else
                        {
                            CommonConstants.BREAKWORD(ByteArray, oldcolor);
                            WtPct.Write(ByteArray, 0, 2);
                            oldcolor = newcolor;
                            CommonConstants.BREAKWORD(ByteArray, counter);
                            WtPct.Write(ByteArray, 0, 2);
                            color = truncatedColor;
                            counter = 1;
                        }
                }
            }

            CommonConstants.BREAKWORD(ByteArray, oldcolor);
            WtPct.Write(ByteArray, 0, 2);
            CommonConstants.BREAKWORD(ByteArray, (short)0);
            WtPct.Write(ByteArray, 0, 2);
            Difference = WtPct.Position - 8 - PreviousFileLoc;
            WtPct.Seek(PreviousFileLoc + 4, SeekOrigin.Begin);
            cArr[0] = LOBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[1] = HIBYTE((uint)LOWORD(unchecked((int)(Difference))));
            cArr[2] = LOBYTE((uint)HIWORD(unchecked((int)(Difference))));
            cArr[3] = HIBYTE((uint)HIWORD(unchecked((int)(Difference))));
            WtPct.Write(cArr, 0, 4);
            WtPct.Seek(0, SeekOrigin.End);
            backupImage.Dispose();
            if (selectNoImage)
                _advancedPictureFileName = CommonConstants.NoImageDotBmp;
            Shape._shapeObjectPictureBytes += Convert.ToInt32(Difference);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Cuts at the last occurrence of the extension and keeps the folder: "C:\work\Plant.prj"
        /// gives "C:\work\Plant".
        /// </summary>
        private string GetFilePathWithoutExtension(string strFilePath)
        {                          
                FileInfo finfo = new FileInfo(strFilePath);
                return strFilePath.Remove(strFilePath.LastIndexOf(finfo.Extension));
        }

        /// <summary>
        /// Returns the directory part through FileInfo; a bare name is resolved against the
        /// process's current directory.
        /// </summary>
        private string GetFilePathOnlyFolderpath(string strFilePath)
        {
            FileInfo finfo = new FileInfo(strFilePath);
            return finfo.Directory.ToString();
        }

        /// <summary>
        /// Returns the text after the last backslash or forward slash; a string with neither is
        /// returned whole because LastIndexOfAny gives -1.
        /// </summary>
        private string GetOnlyFileName(string strFilePath)
        {
            return strFilePath.Substring(strFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// Returns the bare name without its extension: "a/b/logo.bmp" gives "logo", and a name
        /// without an extension, such as "logo", comes back unchanged.
        /// </summary>
        private string GetOnlyFileNameWithoutExtension(string strFilePath)
        {
            string strFileName = strFilePath.Substring(strFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            FileInfo finfo1 = new FileInfo(strFileName);
            string NewFilename = strFileName;
            if (finfo1.Extension != "")
                NewFilename = strFileName.Remove(strFileName.LastIndexOf(finfo1.Extension));

            return NewFilename;
        }

        /// <summary>
        /// Clamps each channel to 240 and sets flag to 1 when any channel has non-zero low four
        /// bits, 0 otherwise: (255, 32, 17) becomes (240, 32, 17) and flags 1 because 17 &amp; 0x0F
        /// is 1.
        /// </summary>
        private void getColor(int red, int green, int blue, ref int flag)
        {
            int i;
            int count = 0;
            if (red > 240) red = 240;
            if (green > 240) green = 240;
            if (blue > 240) blue = 240;
            flag = 0;
            if ((red & 0x0f) != 0) flag = 1;
            if ((green & 0x0f) != 0) flag = 1;
            if ((blue & 0x0f) != 0) flag = 1;
            Color c1 = Color.FromArgb(red, green, blue);
            int count1, temp, temp1, temp2, red6, green6, blue6, flag1;
            if (flag == -1)
            {
                red6 = (red / 16) * 16;
                if ((red - red6) >= 8) red6 += 16;
                green6 = (green / 16) * 16;
                if ((green - green6) >= 8) green6 += 16;
                blue6 = (blue / 16) * 16;
                if ((blue - blue6) >= 8) blue6 += 16;
                c1 = Color.FromArgb(red6, green6, blue6);
                flag = Color.FromArgb(red, green, blue).ToArgb();
                if (flag == -1)
                {
                    flag1 = 0;
                    i = 1;
                    while (flag1 == 0)
                    {
                        if (i == 15)
                        {
                            flag = 1;
                            break;
                        }
                        count1 = CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
                        for (count = 0; count < count1; count++)
                        {
                            temp = CommonConstants.ProductDataInfo.ColorArray[count, 0];
                            temp = red6 - temp;
                            if (temp == 0) temp = 16 * i;
                            if ((temp == -16 * i) || (temp == 16 * i))
                            {
                                temp1 = CommonConstants.ProductDataInfo.ColorArray[count, 1];
                                temp1 = green6 - temp1;
                                if (temp1 == 0) temp1 = 16 * i;
                                if ((temp1 == -16 * i) || (temp1 == 16 * i))
                                {
                                    temp2 = CommonConstants.ProductDataInfo.ColorArray[count, 2];
                                    temp2 = blue6 - temp2;
                                    if (temp2 == 0) temp2 = 16 * i;
                                    if ((temp2 == -16 * i) || (temp2 == 16 * i)) flag1 = 1;
                                }
                            }
                            if (flag1 == 1) break;
                        }
                        i++;
                    }
                    flag = count;
                }
            }
        }

        /// <summary>
        /// LOBYTE and HIBYTE take bits 0-7 and 8-15 of the value: 0x2345 gives 0x45 and 0x23.
        /// </summary>
        public byte LOBYTE(uint b)
        {
            return Convert.ToByte(b & 0xff);
        }

        public byte HIBYTE(uint b)
        {
            return Convert.ToByte((b >> 8) & 0xff);
        }

        /// <summary>
        /// HIWORD and LOWORD split an int into its upper and lower 16 bits: 0x00012345 gives 0x0001
        /// and 0x2345. With LOBYTE and HIBYTE, the download writers use them to emit the length low
        /// byte first.
        /// </summary>
        private int HIWORD(int SizeOfBitmap)
        {
            return Convert.ToUInt16((SizeOfBitmap >> 16) & 0xffff);
        }

        //to get the word of th given dword
        private int LOWORD(int SizeOfBitmap)
        {
            return Convert.ToUInt16(SizeOfBitmap & 0xffff);
        }

        #endregion
    }
}
