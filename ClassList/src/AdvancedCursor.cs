/*
 * Represents a screen object that shows a bitmap inside the rectangle it inherits from
 * Rectangular, and keeps that image in step with files on disk. The constructors take an image
 * path, copy the picture as a "_T" bitmap into a picture folder next to the source, and either
 * size the rectangle to the image or keep the rectangle on screen import. Draw paints from
 * ImageName, or falls back to ImageNameXML. After a mouse-up on a changed image it also writes a
 * copy scaled to the rectangle as a ".pzp" file. Write/Read and WriteXML/ReadXML must mirror each
 * other: a binary record with a 4-byte picture pointer, and one XML row per object keyed by ObjID.
 * ReadPictureBytes and the three Get...Downloadable methods decode and encode run-length pixel
 * data, where each run is a 2-byte colour and a 2-byte count.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;



namespace ClassList
{
  /// <summary>
  /// Serializable screen object that pairs a rectangle with one image file and several derived
  /// paths. The constructors, Draw, Read and the downloadable writers all rewrite these path
  /// fields, so the order in which they run decides which file a later step opens.
  /// </summary>
  [Serializable()]
  public class AdvancedCursor: Rectangular
  {
    /// <summary>
    /// Written raw into the stream by Write, right after the indirect address tag, and carried over
    /// by the copy constructor.
    /// </summary>
    private int _advancedCursorAddress;
    /// <summary>
    /// Backing field of ImageName. The downloadable writers temporarily hold it without an
    /// extension and then restore it with OnlyDotBmp appended.
    /// </summary>
    private string _advancedCursorFileName;//Path+Name [Path: Path of the File with out Filename, Name: Filename with extension ]
    /// <summary>
    /// Backing field of ImageNameXML. It is the path Draw falls back to, the file whose name
    /// WriteXML stores, and the file ReadPictureBytes writes the decoded image to.
    /// </summary>
    private string _advancedCursorFileNameXML;
    /// <summary>
    /// Backing field of OldImageName. When pasting into another instance, the copy constructor
    /// copies every .bmp from this file's folder, and the file itself.
    /// </summary>
    private string _advancedCursorOldFileName;
    /// <summary>
    /// Array reference copied as-is by the copy constructor, so both objects share one palette
    /// array.
    /// </summary>
    private Color[] _advancedCursorPalette;
    /// <summary>
    /// Backing field of BitmapCursorType. Read loads it from the byte just before the picture data,
    /// and the downloadable writers reduce it to a 0/1 flag.
    /// </summary>
    private int _advancedCursorCursorType;

    /// <summary>
    /// The next group of path fields is derived from the stream or source names. The downloaders
    /// fill the plain name, the save path and the save folder. ReadPictureBytes fills the stem and
    /// the save folder. The AdvancedCursorOriganl... setters split a full path into its name and
    /// stem.
    /// </summary>
    private string _advancedCursorOriganlFilename;
    private string _advancedCursorFilename;
    private string _advancedCursorOriganlFilenameWithPath;
    private string _advancedCursorOriganlFilenameWithOutExtension;
    /// <summary>
    /// Set through AdvancedCursorOriganlCopyFilenameWithPath. WriteXML rebases it when the
    /// project's bitmap folder changes.
    /// </summary>
    private string _advancedCursorOriganlCopyFilenameWithPath;
    /// <summary>
    /// Folder of the imported source image. The import constructor combines it with PictureFolder
    /// to place the converted "_T" bitmap.
    /// </summary>
    private string _advancedCursorOriganlCopyFilePathWithOutfileName;
    private string _advancedCursorOriganlSaveFilenameWithPath;
    private string _advancedCursorOriganlSaveFilepathWithoutFileName;

   
    /// <summary>
    /// Starts true. Draw writes the scaled .pzp copy only while this and _advancedCursorChanged are
    /// both true, and then clears it. OnMouseUp sets it again.
    /// </summary>
    private bool _advancedCursorMouseUpFlag = true;    
    /// <summary>
    /// Set to true by every ImageName assignment. Within this class, only the CursorChanged setter
    /// can reset it.
    /// </summary>
    private bool _advancedCursorChanged = false;
    /// <summary>
    /// Per-instance sequence number taken from the static counter below.
    /// </summary>
    private uint _advancedCursorObjectCount = 0;
    /// <summary>
    /// Shared by all instances and pre-incremented, so the first object created gets 1.
    /// ReadPictureBytes uses this static value, not the instance number, in its temporary name.
    /// </summary>
    private static uint _advancedCursorObjectID=0;
    private bool _advancedCursorReadFromBin = false;

    tagBITMAPFILEHEADER BITMAPFILEHEADER = new tagBITMAPFILEHEADER();
    tagBITMAPINFOHEADER BITMAPINFOHEADER = new tagBITMAPINFOHEADER();

    /// <summary>
    /// Parameterless constructor, used before Read or ReadXML fill in the real geometry. It starts
    /// as a 10x10 rectangle at the origin that shows the placeholder image.
    /// </summary>
    public AdvancedCursor()
    {
      _shapeTL.X = 0;
      _shapeTL.Y = 0;
      _shapeBR.X = 10;
      _shapeBR.Y = 10;
      _shapeZLevel = 0;
      // The same object type code is set by every constructor. WriteXML and ReadXML also use it as
      // the XML file name stem.
      _shapeEV3Shape._ObjectType = Convert.ToByte(101);
      _shapeID = DrawingObjects.CURSOR;
      // Each construction advances the shared counter. Three objects built in a row get 1, 2 and
      // 3.
      _advancedCursorObjectCount = ++_advancedCursorObjectID;
      _shapeEV3Shape._Thickness = 0;
      ShapeName = CommonConstants.StrBitmap;
      ImageName = CommonConstants.NoImageDotBmp;
      OldImageName = ImageName;
      ShapeBorder = 0;
      // The animation tag is defaulted only outside the factory screen. Otherwise it keeps
      // whatever the base class holds.
      if (!CommonConstants.blIsFactoryScreen )
      {
        ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
      }
    }

    /// <summary>
    /// Rectangle-only constructor. It allocates the pixel array and keeps the placeholder image
    /// with no border.
    /// </summary>
    public AdvancedCursor(int pStartX, int pStartY, int pEndX, int pEndY)
    {
      string strFileName = "";
      string strImgFileExt = CommonConstants.UnderscoreTBmp;
      string strPzpFileExt = CommonConstants.UnderscoreTPzp;
      System.Drawing.Imaging.ImageFormat imgfrmt = System.Drawing.Imaging.ImageFormat.Bmp;
      _shapeTL.X = pStartX;
      _shapeTL.Y = pStartY;
      _shapeBR.X = pEndX;
      _shapeBR.Y = pEndY;
      _shapeZLevel =0;
      int DotLocation = -1;
      _shapeEV3Shape._ObjectType = Convert.ToByte(101);
      _shapeID = DrawingObjects.CURSOR;
      ShapeName = CommonConstants.StrBitmap;
      _advancedCursorObjectCount = ++_advancedCursorObjectID;
      // One byte per pixel, counting both edges. Corners (0,0) and (9,4) give (4+1)*(9+1) = 50
      // bytes.
      _rectanglePixelArray = new Byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];

      // With an empty file name, the object keeps the placeholder image and no border, and
      // construction ends here.
      if (strFileName == "")
      {
        ImageName = CommonConstants.NoImageDotBmp;
        OldImageName = ImageName;
        ShapeBorder = 0;
        return;
      }

      _advancedCursorOriganlCopyFilePathWithOutfileName = strFileName;
      _advancedCursorOriganlCopyFilePathWithOutfileName = GetFilePathOnlyFolderpath(_advancedCursorOriganlCopyFilePathWithOutfileName);
      _advancedCursorFilename = GetOnlyFileName(strFileName);

      //To Check ImageValidity while Saving to XML we are using the following private variables.
      this.ImageName = Path.Combine(_advancedCursorOriganlCopyFilePathWithOutfileName, _advancedCursorFilename);
      this.OldImageName = strFileName;

      DotLocation = ImageName.Length - ImageName.LastIndexOf(".");
      Bitmap b1;
      string strOldFileExt = ImageName.Substring(ImageName.Length - DotLocation);
      ImageName = ImageName.Substring(0, ImageName.Length - DotLocation);
      Bitmap bitmap;
      if (File.Exists(strFileName) && CommonConstants.ProductDataInfo.IsColorReverse)
      {
        if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);

        if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);

        bitmap = new Bitmap(ImageName + strOldFileExt);
        bitmap.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);
        bitmap.Dispose();
      }

      if (File.Exists(strFileName) && CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
      {
        if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);

        if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);
        bitmap = new Bitmap(ImageName + strOldFileExt);
        bitmap.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);
        bitmap.Dispose();
      }
      else if (File.Exists(strFileName) && !CommonConstants.ProductDataInfo.IsColorReverse)
      {
        try
        {
          if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);

          if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);

        }
        catch (Exception ex)
        {
          ExceptionLogger.Operationslog(ex, CoreConstStrings.ExGlobalError + " " + this.GetType().Name, CoreConstStrings.ExGlobalErrorHdr);
        }
        bitmap = new Bitmap(strFileName);

        if (!CommonConstants.IsValidExtensionForBitmap(strOldFileExt))
          bitmap.Save(ImageName + CommonConstants.OnlyDotBmp, imgfrmt);

        bitmap.Dispose();
     
        b1 = new Bitmap(strFileName);
        int width = b1.Width;
        int height = b1.Height;

        _shapeBR.X = _shapeTL.X + width;
        _shapeBR.Y = _shapeTL.Y + height;

        Bitmap bmp1 = new Bitmap(width, height, PictureFormat);
        Graphics g = Graphics.FromImage(bmp1);
        g.DrawImage(b1, 0, 0, width, height);
        g.Dispose();

        ImageName = Path.Combine(_advancedCursorOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder, _advancedCursorFilename);

        DotLocation = ImageName.Length - ImageName.LastIndexOf(".");
        string sx = ImageName.Substring(ImageName.Length - DotLocation);
        ImageName = ImageName.Substring(0, ImageName.Length - DotLocation);

        bmp1.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);

        ImageName += strImgFileExt;

        bmp1.Dispose();
        MouseUpFlag = false;
      }
      ShapeBorder = 0;
    }

    /// <summary>
    /// Imports fileName as the displayed image. ImageName, ImageNameXML and OldImageName start from
    /// the source path. Older derived "_T" files are deleted, and a converted bitmap is written
    /// into PictureFolder under the source folder. Which branch runs depends on the product colour
    /// settings. Reversed colour with a palette size other than 2 runs only the first block.
    /// Non-reversed colour with a 2-entry palette runs only the second. Reversed colour with a
    /// 2-entry palette runs both. Every other combination runs the resizing branch.
    /// </summary>
    public AdvancedCursor(int pStartX, int pStartY, int pEndX, int pEndY, string fileName)
    {
      string strImgFileExt = CommonConstants.UnderscoreTBmp;
      string strPzpFileExt = CommonConstants.UnderscoreTPzp;
      System.Drawing.Imaging.ImageFormat imgfrmt = System.Drawing.Imaging.ImageFormat.Bmp;
      _shapeTL.X = pStartX;
      _shapeTL.Y = pStartY;
      _shapeBR.X = pEndX;
      _shapeBR.Y = pEndY;
      _shapeZLevel =0;
      int DotLocation = -1;
      _shapeEV3Shape._ObjectType = Convert.ToByte(101);
      _shapeID = DrawingObjects.CURSOR;
      ShapeName = CommonConstants.StrBitmap;
      _advancedCursorObjectCount = ++_advancedCursorObjectID;
      // Sized from the caller's corners before any resizing below. The array keeps that size even
      // if the rectangle is later grown to match the image.
      _rectanglePixelArray = new Byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];

      _advancedCursorOriganlCopyFilePathWithOutfileName = fileName;
      _advancedCursorOriganlCopyFilePathWithOutfileName = GetFilePathOnlyFolderpath(_advancedCursorOriganlCopyFilePathWithOutfileName);
      _advancedCursorFilename = GetOnlyFileName(fileName);

      //To Check ImageValidity while Saving to XML we are using the following private variables.
      this.ImageName = Path.Combine(_advancedCursorOriganlCopyFilePathWithOutfileName, _advancedCursorFilename);
      this.ImageNameXML = ImageName;
      this.OldImageName = fileName;

      // DotLocation is the extension length including the dot. For "D:\p\logo.png" (length 13,
      // last dot at index 8) it is 5, giving extension ".png" and stem "D:\p\logo". A path with no
      // dot makes the start index -1, and Substring then throws.
      DotLocation = ImageName.Length - ImageName.LastIndexOf(".");
      Bitmap b1;
      string strOldFileExt = ImageName.Substring(ImageName.Length - DotLocation);
      ImageName = ImageName.Substring(0, ImageName.Length - DotLocation);

      // Reversed-colour products: the source is re-saved as a BMP under the "_T" name beside the
      // original, with no resizing.
      if (File.Exists(fileName) && CommonConstants.ProductDataInfo.IsColorReverse)
      {
        if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);
        if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);

        // After Saving the converting Filename
        b1 = new Bitmap(ImageName + strOldFileExt);
        b1.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);
        b1.Dispose();
      }

      // A 2-entry palette gets the same plain BMP re-save. The else-if below is skipped in that
      // case.
      if (File.Exists(fileName) && CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
      {
        if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);

        if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);
       
        // After Saving the converting Filename
        b1 = new Bitmap(ImageName + strOldFileExt);
        b1.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);
        b1.Dispose();
      }
      else if (File.Exists(fileName) && !CommonConstants.ProductDataInfo.IsColorReverse)
      {
        // Deletion failures are only logged, so the import still goes on to open the source
        // bitmap.
        try
        {
          if (File.Exists(ImageName + strPzpFileExt)) File.Delete(ImageName + strPzpFileExt);

          if (File.Exists(ImageName + strImgFileExt)) File.Delete(ImageName + strImgFileExt);

        }
        catch (Exception ex)
        {
          ExceptionLogger.Operationslog(ex, CoreConstStrings.ExGlobalError + " " + this.GetType().Name, CoreConstStrings.ExGlobalErrorHdr);
        }
        b1 = new Bitmap(fileName);

        //If the existing file is not proper enough to write, settings newer file extension.
        if (!CommonConstants.IsValidExtensionForBitmap(strOldFileExt))
          b1.Save(ImageName + CommonConstants.OnlyDotBmp, imgfrmt);

        b1.Dispose();

        // The source is reopened, because the first instance was disposed after the optional copy.
        b1 = new Bitmap(fileName);
        int width = b1.Width;
        int height = b1.Height;
        //if already Image Edit has Done. Due to adding Eight variation data we have missed that variations.
        if (CommonConstants._IsImageEdited == false)
        {
          // On screen import, the existing rectangle size wins and the image is stretched to it.
          // Otherwise the bottom-right corner moves to fit the image: TL (10,20) and a 32x16 image
          // give BR (42,36).
          if (CommonConstants.ImportScreenFlag)
          {
            width = ShapeBR.X - ShapeTL.X;
            height = ShapeBR.Y - ShapeTL.Y;
          }
          _shapeBR.X = _shapeTL.X + width;
          _shapeBR.Y = _shapeTL.Y + height;
          
          Bitmap bmp1;
          if (CommonConstants.ImportScreenFlag)
          {
            bmp1 = new Bitmap(width, height);
          }
          else
          {
            // Outside import, the copy uses the base class's PictureFormat pixel format. The
            // import path and the edited path use the Bitmap default.
            bmp1 = new Bitmap(width, height, PictureFormat);
          }

          Graphics g = Graphics.FromImage(bmp1);
          g.DrawImage(b1, 0, 0, width, height);
          g.Dispose();

          // The target is "<source folder>\<PictureFolder>\<name>". The extension is then cut with
          // the same DotLocation arithmetic and replaced by UnderscoreTBmp.
          ImageName = Path.Combine(_advancedCursorOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder, _advancedCursorFilename);

          DotLocation = ImageName.Length - ImageName.LastIndexOf(".");

          string sx = ImageName.Substring(ImageName.Length - DotLocation);

          ImageName = ImageName.Substring(0, ImageName.Length - DotLocation);

          bmp1.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);

          // ImageName now points at the converted file inside PictureFolder. ImageNameXML still
          // holds the original source path.
          ImageName += strImgFileExt;

          bmp1.Dispose();
          // Cleared so the first Draw after import does not immediately write a .pzp, even though
          // the ImageName setter marked the cursor as changed.
          MouseUpFlag = false;

        }
        else
        {

          // Consumes the one-shot edit flag before using it, so the next import takes the normal
          // resizing branch.
          CommonConstants._IsImageEdited = false;
          Bitmap bmp1 = new Bitmap(width, height);
          Graphics g = Graphics.FromImage(bmp1);
          g.DrawImage(b1, 0, 0, width, height);
          g.Dispose();

          ImageName = Path.Combine(_advancedCursorOriganlCopyFilePathWithOutfileName, CommonConstants.PictureFolder, _advancedCursorFilename);

          DotLocation = ImageName.Length - ImageName.LastIndexOf(".");

          string sx = ImageName.Substring(ImageName.Length - DotLocation);

          ImageName = ImageName.Substring(0, ImageName.Length - DotLocation);

          bmp1.Save(ImageName + strImgFileExt, System.Drawing.Imaging.ImageFormat.Bmp);

          ImageName +=strImgFileExt;

          bmp1.Dispose();
          MouseUpFlag = false;
          }
      }
      ShapeBorder = 0;

      // Any attribute set other than exactly Normal is replaced by Normal. This also clears
      // read-only and archive bits on the source file.
      if (File.Exists(fileName))
      {
        if (File.GetAttributes(fileName) != FileAttributes.Normal)
        {
          File.SetAttributes(fileName, FileAttributes.Normal);
        }
      }
    }

    /// <summary>
    /// Rebuilds a cursor around a file that is already converted. ImageName and OldImageName keep
    /// the given path. ImageNameXML is mapped back to the source-folder name, so
    /// "D:\p\Picture\logo_T.bmp" becomes "D:\p\logo.bmp". The Contains and Replace checks are
    /// case-sensitive.
    /// </summary>
    public AdvancedCursor(int pStartX, int pStartY, int pEndX, int pEndY, string pFileName, int pObjectNo)
    {
      _shapeTL.X = pStartX;
      _shapeTL.Y = pStartY;
      _shapeBR.X = pEndX;
      _shapeBR.Y = pEndY;
      _shapeZLevel =0;
      _shapeEV3Shape._ObjectType = Convert.ToByte(101);
      _shapeID = DrawingObjects.CURSOR;
      ShapeName = CommonConstants.StrBitmap;
      _advancedCursorObjectCount = ++_advancedCursorObjectID;
      _rectanglePixelArray = new Byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];

      System.IO.FileInfo file = new System.IO.FileInfo(pFileName);
      string fileFolderPath = file.Directory.ToString();
      string filename = file.Name;

      // Only folder paths containing "Picture" are rewritten. Any other path is stored in
      // ImageNameXML as folder plus file name, unchanged.
      if (fileFolderPath.Contains("Picture"))
      {
        fileFolderPath = fileFolderPath.Replace("\\Picture","");
        filename = filename.Replace("_T.bmp",".bmp");
      } 

      this.ImageName = pFileName;
      this.OldImageName = pFileName;
      this.ImageNameXML = fileFolderPath + "\\" + filename;
      // Both the property and the backing field are set to false, so Draw will not write a .pzp
      // until the next mouse-up.
      MouseUpFlag = false; 
      ShapeBorder = 0;
      _advancedCursorMouseUpFlag = false;
    }


    /// <summary>
    /// Copy constructor. It duplicates corners, paths, cursor type and animation, but takes a fresh
    /// ObjectCount. The file name is assigned straight to the field, so the ImageName setter does
    /// not run and _advancedCursorChanged stays false in the copy.
    /// </summary>
    public AdvancedCursor(AdvancedCursor pAdCursor)
    {
      _shapeTL.X = pAdCursor.ShapeTL.X;
      _shapeTL.Y = pAdCursor.ShapeTL.Y;
      _shapeBR.X = pAdCursor.ShapeBR.X;
      _shapeBR.Y = pAdCursor.ShapeBR.Y;

      _advancedCursorObjectCount = ++_advancedCursorObjectID;

      ShapeName = CommonConstants.StrBitmap;
      _shapeEV3Shape._ObjectType = Convert.ToByte(101);
      _shapeID = DrawingObjects.CURSOR;

      _advancedCursorAddress = pAdCursor._advancedCursorAddress;
      _advancedCursorFileName = pAdCursor._advancedCursorFileName;
      _advancedCursorPalette = pAdCursor._advancedCursorPalette;
      // The copy's screen object size is taken from the source's total object size field.
      _shapeEV3Shape._ScreenObjectSize = pAdCursor._shapeObjectSize;
      _advancedCursorOldFileName = pAdCursor._advancedCursorOldFileName;
      _advancedCursorCursorType = pAdCursor._advancedCursorCursorType;
      
      // Animation settings come from the source through the base-class SetAnimation.
      SetAnimation(pAdCursor);
      ShapeBorder = 0;
      ImageNameXML = pAdCursor.ImageNameXML;

      // Pasting into another application instance also copies image files into ApplicationPath,
      // overwriting existing files of the same name.
      if (Convert.ToBoolean(CommonConstants._isCopyPasteAnotherInstance) == true)
      {

        string oldfilepath;
        string newfilepathpath;
        string fileName;
        string destPath;


        oldfilepath =""; newfilepathpath=""; fileName="";destPath="";


        oldfilepath = pAdCursor._advancedCursorOldFileName.ToString();

        // Path.GetDirectoryName returns null for a root path, which skips the folder copy below.
        oldfilepath = System.IO.Path.GetDirectoryName(oldfilepath);// To get the folder path Name from the file path name

        if (oldfilepath != null)
        {
          DirectoryInfo diInfo = new DirectoryInfo(oldfilepath);
          // Get the subdirectories for the specified directory.
          DirectoryInfo[] dirArray =   diInfo.GetDirectories();

          newfilepathpath = CommonConstants.ApplicationPath;

          // Every .bmp in the old image's folder is copied flat into ApplicationPath, overwriting
          // existing files.
          FileInfo[] Files = diInfo.GetFiles("*.bmp");
          foreach (FileInfo file in Files)
          {
            string tempPath = Path.Combine(newfilepathpath, file.Name);
            file.CopyTo(tempPath, true);
          }
        }

        /// copy the pdt file from old path to current path
        oldfilepath = pAdCursor._advancedCursorOldFileName.ToString();
        newfilepathpath = CommonConstants.ApplicationPath;

        fileName = System.IO.Path.GetFileName(oldfilepath);
        destPath = System.IO.Path.Combine(newfilepathpath, fileName);
        // Skipped when source and destination are the same ordinal string, since File.Copy onto
        // the same path would fail.
        if (oldfilepath != destPath)
          System.IO.File.Copy(oldfilepath, destPath, true);

        // The current image file is copied the same way as the old one, so both names resolve
        // under ApplicationPath.
        oldfilepath = pAdCursor._advancedCursorFileName.ToString();
        newfilepathpath = CommonConstants.ApplicationPath;

        fileName = System.IO.Path.GetFileName(oldfilepath);
        destPath = System.IO.Path.Combine(newfilepathpath, fileName);
        if (oldfilepath != destPath)
          System.IO.File.Copy(oldfilepath, destPath, true);
      }
    }

    /// <summary>
    /// Paints the image stretched to the rectangle. It tries ImageName first and then ImageNameXML.
    /// If neither exists, it draws a Control-coloured box with a white outline. The loaded image's
    /// size is stored into _shapeWidth and _shapeHeight. The corners are copied into the EV3 shape
    /// at the end of every call.
    /// </summary>
    public override void Draw(Graphics pG)
    {
      CheckForMinObjectSize();
      // The rectangle is built after CheckForMinObjectSize, so it reflects any corner adjustment
      // made there.
      Rectangle r = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
      if (File.Exists(ImageName))
      {
        string strImgFileExt = ".bmp";
        string strPzpFileExt = ".pzp";
        int DotLocation = -1;

        // Only 3- or 4-letter extensions are recognised: "logo.bmp" gives 4 and "logo.jpeg" gives
        // 5. Any other length leaves -1, and the Substring calls below then throw.
        if (ImageName.Substring(ImageName.Length - 4, 1) == ".")
          DotLocation = 4;
        else if (ImageName.Substring(ImageName.Length - 5, 1) == ".")
          DotLocation = 5;

        string strOldFileExt = ImageName.Substring(ImageName.Length - DotLocation);
        string sx = ImageName.Substring(0, ImageName.Length - DotLocation);


        Bitmap b1 = new Bitmap(ImageName);
        int width = _shapeWidth = b1.Width;
        int height = _shapeHeight = b1.Height;
        Bitmap bmp1 = new Bitmap(width, height, PictureFormat);
        Graphics g = Graphics.FromImage(bmp1);
        // bmp1 is a PictureFormat copy at the image's own size. It is used only as the source for
        // the scaled .pzp.
        g.DrawImage(b1, 0, 0, width, height);
        

        if (MouseUpFlag && _advancedCursorChanged == true)
        {

           // The .pzp needs a non-empty image and a non-empty rectangle. A 32x16 image in a 64x32
           // rectangle is saved as a 64x32 "<stem>.pzp", and the cached PrizmPixelArray is
           // dropped.
           if (_shapeHeight > 0 && _shapeWidth > 0 && r.Width > 0 && r.Height > 0)
         {  
           MouseUpFlag = false;
           Bitmap bmp2 = new Bitmap(bmp1, new Size(r.Width, r.Height));
           bmp2.Save(sx + strPzpFileExt);
           bmp2.Dispose();
           PrizmPixelArray = null;
         }

        // Cleared whether or not the size check passed, so one mouse-up leads to at most one .pzp
        // write.
        MouseUpFlag = false;
        }
        g.Dispose();
        // The original image, not the PictureFormat copy, is stretched into the rectangle. The
        // corner differences give the target width and height.
        pG.DrawImage(b1, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));
        bmp1.Dispose();
        b1.Dispose();
      }
      else if (File.Exists(ImageNameXML))
      {
        string strImgFileExt = ".bmp";
        string strPzpFileExt = ".pzp";
        int DotLocation = -1;

        if (ImageNameXML.Substring(ImageNameXML.Length - 4, 1) == ".")
          DotLocation = 4;
        else if (ImageNameXML.Substring(ImageNameXML.Length - 5, 1) == ".")
          DotLocation = 5;

        string strOldFileExt = ImageNameXML.Substring(ImageNameXML.Length - DotLocation);
        string sx = ImageNameXML.Substring(0, ImageNameXML.Length - DotLocation);


        Bitmap b1 = new Bitmap(ImageNameXML);
        int width = _shapeWidth = b1.Width;
        int height = _shapeHeight = b1.Height;
        Bitmap bmp1 = new Bitmap(width, height, PictureFormat);
        Graphics g = Graphics.FromImage(bmp1);
        g.DrawImage(b1, 0, 0, width, height);


        if (MouseUpFlag && _advancedCursorChanged == true)
        {

          if (_shapeHeight > 0 && _shapeWidth > 0 && r.Width > 0 && r.Height > 0)
          {
            MouseUpFlag = false;
            Bitmap bmp2 = new Bitmap(bmp1, new Size(r.Width, r.Height));
            bmp2.Save(sx + strPzpFileExt);
            bmp2.Dispose();
            PrizmPixelArray = null;
          }
         

          MouseUpFlag = false;
        }
        g.Dispose();
        pG.DrawImage(b1, _shapeTL.X, _shapeTL.Y, (_shapeBR.X - _shapeTL.X), (_shapeBR.Y - _shapeTL.Y));
        bmp1.Dispose();
        b1.Dispose();
        // Later draws take the first branch. Because this goes through the setter, the cursor is
        // also marked as changed.
        ImageName = ImageNameXML;
      }
      else
      {
        // No image file found, so an empty placeholder box is drawn.
        SolidBrush sb = new SolidBrush(SystemColors.Control);
        pG.FillRectangle(sb, r);
        pG.DrawRectangle(Pens.White, r);
        sb.Dispose();
      }

      // Convert.ToInt16 throws OverflowException for coordinates outside -32768..32767.
      _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
      _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
      _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
      _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
    }

    /// <summary>
    /// The binary record is animation data, then the indirect address tag, then a 4-byte picture
    /// address. Read consumes these in the same order.
    /// </summary>
    public override void Write(FileStream pfilestream)
    {
      WriteAnimation(pfilestream);
      pfilestream.Write(this.ShapeIndirectAddressTag, 0, this.ShapeIndirectAddressTag.Length);

      // The offset of the address slot is recorded in CommonConstants.BitMapObjectAddress before
      // the slot is written.
      CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
      pfilestream.Write(CommonConstants.RawSerialize(_advancedCursorAddress), 0, CommonConstants.RawSerialize(_advancedCursorAddress).Length);
    }

    /// <summary>
    /// Adds this object's row (ObjID, DTgID, IDTgID, ImgNm) to
    /// "&lt;SavePath&gt;\101&lt;objectXMLFileExtension&gt;". It reads that file if it exists, or
    /// else the template from the working directory with its rows cleared, and writes the whole
    /// table back. Repeated calls therefore accumulate one row per object. The stream is used only
    /// for its name.
    /// </summary>
    public override void WriteXML(FileStream pfilestream, string SavePath)
    {

      DataSet ds = new DataSet();
      DataSet ds1 = new DataSet();

      // The template is resolved from Directory.GetCurrentDirectory(), not from the application
      // path.
      string sAppPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(101) + CommonConstants.objectXMLFileExtension;
      SavePath = SavePath + "\\" + Convert.ToString(101) + CommonConstants.objectXMLFileExtension;
      DataTable dtblObject = new DataTable();
      // The FileInfo is taken before the folder rewrite below. Only its Name is stored, so the
      // stored name does not depend on that rewrite.
      FileInfo imginfo = new FileInfo(ImageNameXML);
      FileInfo _filestreaminfo = new FileInfo(pfilestream.Name);

      // The saved file path without its extension: "D:\proj\screen1.xyz" gives "D:\proj\screen1".
      // A name with no dot makes LastIndexOf return -1, and Substring then throws.
      string filepathWithoutExt = _filestreaminfo.FullName.Substring(0, _filestreaminfo.FullName.LastIndexOf("."));

      string _bitmapFileFolderPathNewProj = CommonConstants._bitmapFileFolderPathNewProj;
      string _bitmapFileFolderPathOldProj = CommonConstants._bitmapFileFolderPathOldProj;

      // When the project's bitmap folder has moved, every stored path has the old folder prefix
      // replaced by the new save path. String.Replace is ordinal and case-sensitive.
      if (_bitmapFileFolderPathNewProj != _bitmapFileFolderPathOldProj)
      {
        if (null != AdvancedCursorOriganlCopyFilenameWithPath)
        {
          // Doubled backslashes are collapsed first so the old folder text can match
          // single-separator paths.
          if (_bitmapFileFolderPathOldProj.Contains(@"\\"))
          {
            string replacedStr = _bitmapFileFolderPathOldProj.Replace(@"\\", @"\");
            _bitmapFileFolderPathOldProj = replacedStr;
          }
          AdvancedCursorOriganlCopyFilenameWithPath = AdvancedCursorOriganlCopyFilenameWithPath.Replace(_bitmapFileFolderPathOldProj, filepathWithoutExt);
        }
        ImageName = ImageName.Replace(_bitmapFileFolderPathOldProj, filepathWithoutExt);
        ImageNameXML = ImageNameXML.Replace(_bitmapFileFolderPathOldProj, filepathWithoutExt);
        OldImageName = OldImageName.Replace(_bitmapFileFolderPathOldProj, filepathWithoutExt);
      }

      // An existing file is appended to. A fresh one starts from the template's ObjInfo schema
      // with no rows.
      if (File.Exists(SavePath))
      {
        ds.ReadXml(SavePath);
        dtblObject = ds.Tables["ObjInfo"];
      }
      else
      {
        ds.ReadXml(sAppPath);
        dtblObject = ds.Tables["ObjInfo"];
        dtblObject.Rows.Clear();
      }

      DataRow Row = dtblObject.NewRow();
      Row["ObjID"] = ObjectID;
      Row["DTgID"] = ShapeDirectAddressTagID;
      Row["IDTgID"] = ShapeIdirectAddressTagID;
      Row["ImgNm"] = imginfo.Name;
      dtblObject.Rows.Add(Row);

      // Commits the new row before the DataSet is written back over SavePath.
      dtblObject.AcceptChanges();
      ds.WriteXml(SavePath);
      dtblObject.Dispose();
    }

    /// <summary>
    /// Reads back what Write produced. The 4-byte pointer is little-endian, and 4 is added so that
    /// the cursor type byte sits at address-4 and pixel data starts at address. For pointer bytes
    /// 10 00 00 00, the address is 20, plus CurrenmtScreenStartPosition for ProjectReadVersion 101
    /// and later.
    /// </summary>
    public override void Read(FileStream pfilestream)
    {
      ReadAnimation(pfilestream);
      pfilestream.Read(this.ShapeIndirectAddressTag, 0, this.ShapeIndirectAddressTag.Length); //read object indirect addres
      byte[] AddressPointer = new Byte[4];
      pfilestream.Read(AddressPointer, 0, 4); //read picture data address 
      long addressofpointer = pfilestream.Position;

      long address = (System.Convert.ToUInt32(AddressPointer[0]) + 4) + (System.Convert.ToUInt32(AddressPointer[1]) * 256) + (System.Convert.ToUInt32(AddressPointer[2]) * 65536) + (System.Convert.ToUInt32(AddressPointer[3]) * 16777216);

      if (CommonConstants.ProjectReadVersion >= 101)
        address += CommonConstants.CurrenmtScreenStartPosition;

      pfilestream.Seek((address - 4), SeekOrigin.Begin);
      // The byte before the picture data holds the cursor type that the downloaders later reduce
      // to 0 or 1.
      BitmapCursorType = pfilestream.ReadByte();
      pfilestream.Seek(address, SeekOrigin.Begin);

      // Read Picture Bytes
      ReadPictureBytes(pfilestream);
      // Returns to just after the pointer so the next object's fields line up.
      pfilestream.Seek(addressofpointer, SeekOrigin.Begin);
      // When ReadingPrizm4File is 0, a further 4-byte length follows and that many bytes are
      // skipped from the current position.
      if (CommonConstants.ReadingPrizm4File == 0)
      {
        pfilestream.Read(AddressPointer, 0, 4);
        address = (System.Convert.ToUInt32(AddressPointer[0]) + (System.Convert.ToUInt32(AddressPointer[1]) * 256) + (System.Convert.ToUInt32(AddressPointer[2]) * 65536) + (System.Convert.ToUInt32(AddressPointer[3]) * 16777216));
        pfilestream.Seek(address, SeekOrigin.Current);
      }
      ShapeBorder = 0;
    }

    /// <summary>
    /// Loads this object's row from "&lt;pFilePath&gt;\101&lt;objectXMLFileExtension&gt;". It sets
    /// the tag IDs and points the image at the folder named after the project file. It then sets
    /// the corners from the EV3 shape fields, so those must already have been filled by a binary
    /// read. If no .bmp of the same stem exists there, it writes one.
    /// </summary>
    public override void ReadXML(FileStream pfilestream, string pFilePath,int pObjID)
    {

      DataSet ds = new DataSet();
      pFilePath = pFilePath + "\\" + Convert.ToString(101) + CommonConstants.objectXMLFileExtension;
      DataTable data_ObjDetails = new DataTable();
      DataTable dtblAnimation = new DataTable();

      // The picture folder is the project file path without its extension: "D:\p\scr1.ext" gives
      // "D:\p\scr1".
      string PicFilepath = pfilestream.Name.Remove(pfilestream.Name.LastIndexOf("."));
      if (File.Exists(pFilePath))
      {
        ObjectID = Convert.ToUInt32(pObjID);
        ds.ReadXml(pFilePath);

        if (ds.Tables.Contains("Animation"))
        {
          dtblAnimation = ds.Tables["Animation"];
          // Rows are matched on ObjID. Only the first matching animation row is applied.
          DataRow[] drAnimation = dtblAnimation.Select("ObjID = '" + ObjectID + "'");
          if (drAnimation.Length > 0)
            ReadAnimationXML(pfilestream, drAnimation[0]);
        }

        if (ds.Tables.Contains("ObjInfo"))
        {
          data_ObjDetails = ds.Tables["ObjInfo"];
          DataRow[] rowdatailsArr = data_ObjDetails.Select("ObjID = '" + ObjectID + "'");
          if (rowdatailsArr.Length > 0)
          {
            ShapeDirectAddressTagID = Convert.ToInt32(rowdatailsArr[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(rowdatailsArr[0]["IDTgID"]);
            // Tag IDs listed in _intOldArrayTagID are replaced by DefaultRegTagId.
            if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID)) ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
            if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID)) ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
            // Only the stored file name is kept. It is re-rooted in the picture folder.
            ImageNameXML = System.IO.Path.GetFileName(rowdatailsArr[0]["ImgNm"].ToString());
            ImageNameXML = System.IO.Path.Combine(PicFilepath, ImageNameXML);
          }
        }
      }
      // When the XML file or the row is missing, ImageNameXML keeps its previous value, and the
      // Bitmap below is opened from that path.
      ImageName = ImageNameXML;
      OldImageName = ImageNameXML;
      _shapeTL.X = (int)_shapeEV3Shape._TopLeftX;
      _shapeTL.Y = (int)_shapeEV3Shape._TopLeftY;
      _shapeBR.X = (int)_shapeEV3Shape._BottomRightX;
      _shapeBR.Y = (int)_shapeEV3Shape._BottomRightY;
      _shapeZLevel = 0;
      MouseUpFlag = false;
      ShapeBorder = 0;

      string picturefilename = System.IO.Path.GetFileNameWithoutExtension(ImageName);
      string convertedpictureFilename = System.IO.Path.Combine(PicFilepath, picturefilename);

      
      // For ImageName "D:\p\scr1\logo.png", this checks "D:\p\scr1\logo" plus OnlyDotBmp. Only
      // when that file is missing does the image get converted and saved there.
      if (!File.Exists(convertedpictureFilename + CommonConstants.OnlyDotBmp))
      {
        Bitmap bitmap = new Bitmap(ImageName);
        bitmap.Save(convertedpictureFilename + CommonConstants.OnlyDotBmp, System.Drawing.Imaging.ImageFormat.Bmp);
        bitmap.Dispose();
      }
    }

    /// <summary>
    /// Same layout as Read, but pixel data is decoded through ReadPictureBytes_Prizm. The trailing
    /// 4-byte length is always read, and that many bytes are skipped.
    /// </summary>
    public void Read_Prizm(FileStream pfilestream)
    {
      ReadAnimation(pfilestream);
      pfilestream.Read(this.ShapeIndirectAddressTag, 0, this.ShapeIndirectAddressTag.Length); //read object indirect addres
      byte[] AddressPointer = new Byte[4];
      pfilestream.Read(AddressPointer, 0, 4); //read picture data address 
      long addressofpointer = pfilestream.Position;

      long address = (System.Convert.ToUInt32(AddressPointer[0]) + 4) + (System.Convert.ToUInt32(AddressPointer[1]) * 256) + (System.Convert.ToUInt32(AddressPointer[2]) * 65536) + (System.Convert.ToUInt32(AddressPointer[3]) * 16777216);

      if (CommonConstants.ProjectReadVersion >= 101)
        address += CommonConstants.CurrenmtScreenStartPosition;

      pfilestream.Seek((address - 4), SeekOrigin.Begin);
      BitmapCursorType = pfilestream.ReadByte();
      pfilestream.Seek(address, SeekOrigin.Begin);

      // Read Picture Bytes
      ReadPictureBytes_Prizm(pfilestream);
      pfilestream.Seek(addressofpointer, SeekOrigin.Begin);

      byte[] AddressPointer1 = new Byte[4];
      pfilestream.Read(AddressPointer1, 0, 4);
      // Converted by CommonConstants.MAKEUINT.
      uint NotUsedLength = CommonConstants.MAKEUINT(AddressPointer1);

      // Skips byte by byte. ReadByte returns -1 at end of stream instead of throwing, so an
      // oversized length stops silently at the end.
      for (int i = 0; i < NotUsedLength ; i++)
      {
        pfilestream.ReadByte();
      }

      ShapeBorder = 0;
    }

    /// <summary>
    /// Decodes palette-indexed runs into a bitmap. Each run is a 2-byte index into
    /// ProductDataInfo.ColorArray (R,G,B per row) and a 2-byte repeat count. A row ends once its
    /// column count reaches rectWidth. The result is saved to ImageNameXML, and copies go to
    /// ImageName and to "&lt;project stem&gt;\&lt;PictureFolder&gt;\&lt;project name&gt;.pzp".
    /// </summary>
    public void ReadPictureBytes_Prizm(FileStream pfilestream)
    {
      long cns;

      int column = 0;
      int row = 0;
      int i = 0;

      int rectleft = _shapeTL.X;
      int recttop = _shapeTL.Y;
      int rectRight = _shapeBR.X;
      int rectbtm = _shapeBR.Y;
      string filename = "temp";
      string ImageFileExt = ".bmp";
      string PixelFileExt = ".pzp";

      byte[] Temp = new Byte[4];

      // The 4-byte little-endian total length of the pixel data, assembled from single ReadByte
      // calls.
      cns = pfilestream.ReadByte();
      cns += pfilestream.ReadByte() * 256;
      cns += pfilestream.ReadByte() * 65536;
      cns += pfilestream.ReadByte() * 16777216;

      int ii = 0;
      int jj = 0;

      // Width and height count both edges: corners (0,0) and (9,4) give 10 by 5.
      int rectWidth = _shapeBR.X - _shapeTL.X+1;
      int rectHeight = _shapeBR.Y - _shapeTL.Y+1;

      // create bitmap
      Bitmap bmp = new Bitmap(rectWidth+1, rectHeight);
      // fill pixel array
      for (int r = 0; r < rectHeight; r++)
      {
        ii = 0;

        for (int c = 0; c < rectWidth; )
        {
          pfilestream.Read(Temp, 0, 2);
          uint uiPixelValue = System.Convert.ToUInt32(Temp[0] + Temp[1] * 256);


          int repeat = pfilestream.ReadByte();
          repeat += pfilestream.ReadByte() * 256;

          for (int i1 = 0; i1 < repeat; i1++, c++)
          {                
            // A palette index outside ColorArray's rows throws IndexOutOfRangeException.
            Color currColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[uiPixelValue,0], CommonConstants.ProductDataInfo.ColorArray[uiPixelValue, 1], CommonConstants.ProductDataInfo.ColorArray[uiPixelValue, 2]);
            bmp.SetPixel(ii, jj, currColor == Color.FromArgb(240, 240, 240) ? currColor :currColor);
            ii++;
          }
        }

        jj++;
      }
      // For stream "D:\p\scr1.ext" these give "D:\p\scr1" and "scr1", so the copy goes to
      // "D:\p\scr1\<PictureFolder>\scr1.pzp".
      _advancedCursorOriganlSaveFilepathWithoutFileName =GetFilePathWithoutExtension (pfilestream.Name);
      _advancedCursorOriganlFilenameWithOutExtension = GetOnlyFileNameWithoutExtension(pfilestream.Name);

      string filepathWithName =_advancedCursorOriganlSaveFilepathWithoutFileName+ "\\" + filename + _advancedCursorObjectID.ToString();
      string newFilepathWithNameTPzp = _advancedCursorOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder +"\\"+  _advancedCursorOriganlFilenameWithOutExtension + PixelFileExt;

      // ImageNameXML must already hold a writable path. ReadXML sets it, and so do the path-taking
      // constructors.
      bmp.Save(ImageNameXML, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp.Dispose();

      // The saved file is reopened and written again to ImageName and to the picture-folder .pzp
      // path, both in BMP format.
      Bitmap bmp1 = new Bitmap(ImageNameXML);
      bmp1.Save(_advancedCursorFileName, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp1.Save(newFilepathWithNameTPzp, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp1.Dispose();

    }

    /// <summary>
    /// Recomputes both size fields from the EV3 structure size, the indirect tag, 4 picture bytes
    /// and the animation bytes. With a 40-byte structure, a 4-byte tag and no animation, the screen
    /// size is 44 and the object size is 48.
    /// </summary>
    public override void SetTotalSize()
    {
      _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + this.ShapeIndirectAddressTag.Length - 4 + 4 + GetShapeAnimationBytes(); //4 -bytes for pic,copied at the end
      _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + this.ShapeIndirectAddressTag.Length + 4 + GetShapeAnimationBytes(); // 2 bytes for pic shape tye, 2 bytes for pic size (to which pic is writted at the end.)

    }

    /// <summary>
    /// Sets the flag before the base handler runs. The next Draw then writes the scaled .pzp if the
    /// image has changed.
    /// </summary>
    public override void OnMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
      MouseUpFlag = true;   
      base.OnMouseUp(sender, e);
    }

    
    /// <summary>
    /// Decodes 15-bit colour runs. Each 4-byte run is a colour word (byte-reversed on
    /// reversed-colour products) and a repeat count. Every pixel is stored as two little-endian
    /// bytes in _rectanglePixelArray and also painted into a bitmap. The bitmap is saved like the
    /// palette variant.
    /// </summary>
    public void ReadPictureBytes(FileStream pfilestream)
    {
      long cns;

      int column = 0;
      int row = 0;
      int i = 0;
      
      int rectleft = _shapeTL.X;
      int recttop = _shapeTL.Y;
      int rectRight = _shapeBR.X;
      int rectbtm = _shapeBR.Y;
      string filename="temp";
      string ImageFileExt = ".bmp";
      string PixelFileExt=".pzp";
      byte[] Temp = new Byte[4];

      cns = pfilestream.ReadByte();
      cns += pfilestream.ReadByte() * 256;
      cns += pfilestream.ReadByte() * 65536;
      cns += pfilestream.ReadByte() * 16777216;

        // The bitmap uses the corner differences without +1, so (0,0) and (9,4) give 9 by 4.
        Bitmap bmp = new Bitmap(_shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
      // The increments change only the local copies. (0,0) and (9,4) give (4-0+1)*(10-0+1)*2 = 110
      // bytes.
      _rectanglePixelArray = new Byte[((rectbtm++ - recttop + 1) * (++rectRight - rectleft + 1) * 2)]; 

      // One run per 4 bytes while bytesread is no greater than cns. For cns 8, runs are read at 0,
      // 4 and 8, three in all.
      for (long bytesread = 0; bytesread <= cns; bytesread += 4)
      {
        pfilestream.Read(Temp, 0, 2);
        if (CommonConstants.ProductDataInfo.IsColorReverse)
        {
          Temp[0] = CommonConstants.ReverseByte(Temp[0]);
          Temp[1] = CommonConstants.ReverseByte(Temp[1]);
        }
        uint uiPixelValue = Convert.ToUInt32(Temp[0] + Temp[1] * 256);

        int repeat = pfilestream.ReadByte();
        repeat += pfilestream.ReadByte() * 256;


        // A run stops early when fewer than two free bytes remain in the pixel array.
        for (int i1 = 0; i1 < repeat && _rectanglePixelArray.Length > i + 1; i1++)
        {
          _rectanglePixelArray[i++] = Convert.ToByte(uiPixelValue & (0x00FF));
          _rectanglePixelArray[i++] = Convert.ToByte((uiPixelValue & (0xFF00)) >> 8);

          // Moves to the next row once the column passes the width. Past the last row, bytesread
          // is set to cns and the loop breaks. The outer step then adds 4, which ends both loops.
          if (column > (_shapeBR.X - _shapeTL.X))
          {
            row++;
            column = 0;
            if (row > (_shapeBR.Y - _shapeTL.Y))
            {
              row = 0;
              bytesread = cns;
              break;
            }
          }

          // decoding
          int blue = Convert.ToInt32((uiPixelValue & 0xF800) >> 10);
          int green = Convert.ToInt32((uiPixelValue & 0x3E0) >> 5);
          int red = Convert.ToInt32((uiPixelValue & 0x1F));

          blue = ((blue << 3) > 255) ? 255 : blue << 3;

          Color setColor = Color.FromArgb(red << 3, green << 3, blue);

          // Pixels past the bitmap width only advance the column. The last row is stored in the
          // array but not painted.
          if (bmp.Size.Width <= column)
          {
            column++;
          }
          else
          {
            if (row < _shapeBR.Y - _shapeTL.Y)
              bmp.SetPixel(column++, row, setColor);
          }
        }
      }
      
      _advancedCursorOriganlSaveFilepathWithoutFileName =GetFilePathWithoutExtension (pfilestream.Name);
      _advancedCursorOriganlFilenameWithOutExtension = GetOnlyFileNameWithoutExtension(pfilestream.Name);

      string filepathWithName =_advancedCursorOriganlSaveFilepathWithoutFileName+ "\\" + filename + _advancedCursorObjectID.ToString();
      string newFilepathWithNameTPzp = _advancedCursorOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder +"\\"+  _advancedCursorOriganlFilenameWithOutExtension + PixelFileExt;

      bmp.Save(ImageNameXML, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp.Dispose();

      Bitmap bmp1 = new Bitmap(ImageNameXML);
      bmp1.Save(_advancedCursorFileName, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp1.Save(newFilepathWithNameTPzp, System.Drawing.Imaging.ImageFormat.Bmp);
      bmp1.Dispose();
    }

    /// <summary>
    /// Writes the image as a download record. The 8-byte header is a 2-byte cursor-type flag, 2
    /// zero bytes and a 4-byte length patched at the end. Next come (colour, count) runs covering
    /// (W+1)*(H+1) pixels, where W and H are the corner differences, then a (last colour, 0)
    /// terminator. The run bytes after the header are added to the static picture byte total.
    /// </summary>
    public void GetDownloadable(FileStream WtPct,int kk)
    {
      bool blIsFirstInDirectory = false;
      long LengthOfBytes;
      uint numColors = 8;
      byte[] data = new Byte[700];
      byte[] data2 = new Byte[700];

      byte[] DownloadablePointer = new Byte[4];
      uint DotStatSize = 0, rowLength, pixelRows;
      int packetSize = 0, k = 0, extraBits;
      int row = 0, col = 0;

      long Start = WtPct.Position;
      long TotalLen = 0;

      string ImageFilename = GetOnlyFileName(WtPct.Name);
      _advancedCursorOriganlSaveFilenameWithPath = WtPct.Name;
      _advancedCursorOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedCursorOriganlSaveFilenameWithPath);
      // The plain stem is taken before _advancedCursorFileName is cut to a path without extension
      // on the next line.
      _advancedCursorOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedCursorFileName);

      _advancedCursorFileName = GetFilePathWithoutExtension(_advancedCursorFileName);
      string sPzp = CommonConstants.OnlyDotPzp;
      // The placeholder name is swapped for the UnderscoreTNoImage bitmap while encoding and
      // restored after the record is written.
      if (_advancedCursorFileName == CommonConstants.NoImageDotBmp)
      {
        blIsFirstInDirectory = true;
        _advancedCursorFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
      }

      // The record's start offset is added to CommonConstants.BitMapAddressData.
      CommonConstants.BitMapAddressData.Add(WtPct.Position);
      Bitmap b1;

      string sFileName = _advancedCursorFileName;
      // "_T" is appended when no .pzp exists for the plain stem, unless the output stream is the
      // Dwnl or ___Sim___ project file.
      if (!File.Exists(sFileName + sPzp) && (ImageFilename != "Dwnl" + CommonConstants.ProjectExtension && ImageFilename != "___Sim___" + CommonConstants.ProjectExtension))
      {
        if (!sFileName.EndsWith("_T")) sFileName += "_T";
      }

      // A .pzp beside the stem takes priority over the .bmp.
      if (File.Exists(sFileName + sPzp))
        b1 = new Bitmap(sFileName + sPzp);
      else
        b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);

      // When the image height or width differs from the rectangle, get32BitPixelData runs with
      // ImageName pointing at the .bmp, and the image is reloaded.
      if (!((ShapeBR.Y - ShapeTL.Y) == b1.Height))
      {
        b1.Dispose();
        ImageName = sFileName + CommonConstants.OnlyDotBmp;
        get32BitPixelData();
        if (File.Exists(sFileName + sPzp))
          b1 = new Bitmap(sFileName + sPzp);
        else
          b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);
      }

      if (!((ShapeBR.X - ShapeTL.X) == b1.Width))
      {
        b1.Dispose();
        ImageName = sFileName + CommonConstants.OnlyDotBmp;
        get32BitPixelData();
        if (File.Exists(sFileName + sPzp))
          b1 = new Bitmap(sFileName + sPzp);
        else
          b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);
      }

      // Both names end with the OnlyDotBmp name of the chosen stem after this method, even when
      // the .pzp was used.
      _advancedCursorFileName = sFileName + CommonConstants.OnlyDotBmp;
      ImageName = sFileName + CommonConstants.OnlyDotBmp;

      rowLength = System.Convert.ToUInt32((b1.Width / 8 + (b1.Width % 8 > 0 ? 1 : 0)) * b1.Height + 4);
      pixelRows = System.Convert.ToUInt32(b1.Width * numColors);
      extraBits = System.Convert.ToInt32(Math.Ceiling((Decimal)(b1.Width / 8.0)));

      tagBITMAPFILEHEADER bif = new tagBITMAPFILEHEADER();

      tagRGBQUAD[] quad = new tagRGBQUAD[256];
      tagRGBQUAD rgbTemp = new tagRGBQUAD();
      byte[] structData = new Byte[Marshal.SizeOf(bif)];

      // Header word: 1 when BitmapCursorType is positive, otherwise 0. data[1] is still 0, so the
      // high byte is 0.
      data[0] = Convert.ToByte(BitmapCursorType > 0 ? 1 : 0);
      WtPct.Write(data, 0, 2);
      data[0] = 0;
      WtPct.Write(data, 0, 2);

      // Four zero bytes reserve the length slot at Start+4, which is patched after the runs.
      WtPct.Write(data, 0, 2);
      WtPct.Write(data, 0, 2);

      Color pix = new Color();

      UInt16 tempData = 0;
      uint tempDotCount = 1;
      Color curPix = b1.GetPixel(0, 0);
      // Packs the top 5 bits of each channel with blue high and red low. (R200,G100,B50) gives
      // 48<<7 + 96<<2 + 200>>3 = 6144+384+25 = 6553. White packs to 0x7FFF, which is stored as
      // 0xFFFF.
      int red = Convert.ToInt32((curPix.B & 0xF8) << 7);
      int green = Convert.ToInt32(curPix.G & 0xF8) << 2;
      int blue = Convert.ToInt32((curPix.R & 0xF8) >> 3);

      tempData = Convert.ToUInt16(red + green + blue);
      if (tempData == 0x7FFF)
        tempData = 0xFFFF;
      int tmpHour = DateTime.Now.Hour;
      int tmpMinute = DateTime.Now.Minute;
      int tmpSecond = DateTime.Now.Second;
      int tmpMsecond = DateTime.Now.Millisecond;
      // Rows and columns both run through H and W inclusive. The extra last column and row reuse
      // the neighbouring pixel at jj-1 or kk1-1, so W=3 reads columns 0,1,2,2.
      for (int kk1 = 0; kk1 <= (ShapeBR.Y - ShapeTL.Y); kk1++)
      {
        // A row index equal to Height is still encoded, from row kk1-1. Only indices beyond it
        // stop the loop.
        if (kk1 > b1.Height)
          break;

        for (int jj = 0; jj <= (ShapeBR.X - ShapeTL.X); jj++)
        {
          if (jj == (ShapeBR.X - ShapeTL.X) && kk1 == (ShapeBR.Y - ShapeTL.Y))
            pix = b1.GetPixel(jj - 1, kk1 - 1);
          else if (jj == (ShapeBR.X - ShapeTL.X))
            pix = b1.GetPixel(jj - 1, kk1);
          else if (kk1 == (ShapeBR.Y - ShapeTL.Y) || kk1 == b1.Height)
            pix = b1.GetPixel(jj, kk1 - 1);
          else
            pix = b1.GetPixel(jj, kk1);

          red = Convert.ToInt32((pix.B & 0xF8) << 7);
          green = Convert.ToInt32(pix.G & 0xF8) << 2;
          blue = Convert.ToInt32((pix.R & 0xF8) >> 3);

          UInt16 eighColorValue = Convert.ToUInt16(red + green + blue);
          if (eighColorValue == 0x7FFF)
            eighColorValue = 0xFFFF;

          // Each row starts a fresh run at its first pixel, so runs never span rows.
          if (jj == 0)
            tempData = eighColorValue;

          // While the colour stays the same, the count grows. At column 0 it is not incremented,
          // because the count was already reset to 1 for that pixel.
          if (eighColorValue == tempData && jj != (ShapeBR.X - ShapeTL.X))
          {
            if (jj != 0)
              tempDotCount++;
          }
          else
          {
            // The last column always flushes. A uniform row with W=2 counts 1, 2, 3 and writes
            // (colour, 3), then resets the count to 1.
            if (jj == (ShapeBR.X - ShapeTL.X))
              tempDotCount++;

            // Each word is written as the two bytes produced by CommonConstants.BREAKWORD.
            CommonConstants.BREAKWORD(data, tempData);
            WtPct.Write(data, 0, 2);

            tempData = eighColorValue;

            CommonConstants.BREAKWORD(data, tempDotCount);
            WtPct.Write(data, 0, 2);
            curPix = pix;
            tempDotCount = 1;
          }
        }
      }

      int cs1 = DateTime.Now.Second - tmpSecond;
      int ccm = DateTime.Now.Millisecond - tmpMsecond;

      // Terminator: the last colour with a zero count.
      CommonConstants.BREAKWORD(data, tempData);
      WtPct.Write(data, 0, 2);
      CommonConstants.BREAKWORD(data, (Int16)0);
      WtPct.Write(data, 0, 2);

      // The length excludes the 8-byte header.
      TotalLen = WtPct.Position - 8 - Start;

      // Patched little-endian at Start+4. A length of 0x00012345 is written as 45 23 01 00.
      WtPct.Seek(Start + 4, SeekOrigin.Begin);
      DownloadablePointer[0] = LOBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[1] = HIBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[2] = LOBYTE((uint)HIWORD((int)TotalLen));
      DownloadablePointer[3] = HIBYTE((uint)HIWORD((int)TotalLen));
      WtPct.Write(DownloadablePointer, 0, 4);
      // Returns to the end so the next record is appended.
      WtPct.Seek(0, SeekOrigin.End);
      b1.Dispose();
      if (blIsFirstInDirectory)
        _advancedCursorFileName = CommonConstants.NoImageDotBmp;

      // Adds to the static picture byte total shared through Shape.
      Shape._shapeObjectPictureBytes += Convert.ToInt32(TotalLen);
    }

    /// <summary>
    /// Same header, length patch and terminator as GetDownloadable, with four differences. For
    /// regular project files, the source is redirected to "&lt;save path
    /// stem&gt;\&lt;PictureFolder&gt;\&lt;original stem&gt;". Only the height is checked against
    /// the rectangle. Columns stop before W. The run logic flushes at the last column.
    /// </summary>
    public void GetBitWizardDownloadable(FileStream WtPct,int kk)
    {
      bool blIsFirstInDirectory = false;
      long LengthOfBytes;
      uint numColors = 8;
      byte[] data = new Byte[700];
      byte[] data2 = new Byte[700];

      byte[] DownloadablePointer = new Byte[4];
      uint DotStatSize = 0, rowLength, pixelRows;
      int packetSize = 0, k = 0, extraBits;
      int row = 0, col = 0;

      long Start = WtPct.Position;
      long TotalLen = 0;

      string ImageFilename = GetOnlyFileName(WtPct.Name);
      _advancedCursorOriganlSaveFilenameWithPath = WtPct.Name;
      _advancedCursorOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedCursorOriganlSaveFilenameWithPath);
      _advancedCursorOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedCursorFileName);

      // Only the Dwnl and ___Sim___ outputs keep the image's own folder. Every other output reads
      // from the save file's picture folder.
      if (ImageFilename != "Dwnl" + CommonConstants.ProjectExtension && ImageFilename != "___Sim___" + CommonConstants.ProjectExtension)
      {
        _advancedCursorFileName = _advancedCursorOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedCursorOriganlFilename;
      }
      else
      {
        _advancedCursorFileName = GetFilePathWithoutExtension(_advancedCursorFileName);
      }
      string sPzp = CommonConstants.OnlyDotPzp;
      if (_advancedCursorFileName == CommonConstants.NoImageDotBmp)
      {
        blIsFirstInDirectory = true;
        _advancedCursorFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
      }

      CommonConstants.BitMapAddressData.Add(WtPct.Position);
      Bitmap b1;

      string sFileName = _advancedCursorFileName;
      if (!File.Exists(sFileName + sPzp) && (ImageFilename != "Dwnl" + CommonConstants.ProjectExtension && ImageFilename != "___Sim___" + CommonConstants.ProjectExtension))
      {
        if (!sFileName.EndsWith("_T")) sFileName += "_T";
      }

      if (File.Exists(sFileName + sPzp))
        b1 = new Bitmap(sFileName + sPzp);
      else
        b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);

      // Only the height is compared here, so a width mismatch is encoded from the image as loaded.
      if (!((ShapeBR.Y - ShapeTL.Y) == b1.Height))
      {
        b1.Dispose();
        ImageName = sFileName + CommonConstants.OnlyDotBmp;
        get32BitPixelData();
        if (File.Exists(sFileName + sPzp))
          b1 = new Bitmap(sFileName + sPzp);
        else
          b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);    
      }
      _advancedCursorFileName = sFileName + CommonConstants.OnlyDotBmp;
      ImageName = sFileName + CommonConstants.OnlyDotBmp;

      rowLength = System.Convert.ToUInt32((b1.Width / 8 + (b1.Width % 8 > 0 ? 1 : 0)) * b1.Height + 4);
      pixelRows = System.Convert.ToUInt32(b1.Width * numColors);
      extraBits = System.Convert.ToInt32(Math.Ceiling((Decimal)(b1.Width / 8.0)));

      tagBITMAPFILEHEADER bif = new tagBITMAPFILEHEADER();
      tagRGBQUAD[] quad = new tagRGBQUAD[256];
      tagRGBQUAD rgbTemp = new tagRGBQUAD();
        
      byte[] structData = new Byte[Marshal.SizeOf(bif)];

      data[0] = Convert.ToByte(BitmapCursorType > 0 ? 1 : 0);
      WtPct.Write(data, 0, 2);
      data[0] = 0;
      WtPct.Write(data, 0, 2);
      WtPct.Write(data, 0, 2);
      WtPct.Write(data, 0, 2);
      Color pix = new Color();
      UInt16 tempImgData = 0;
      // The count starts at 0 because the first pixel of row 0 goes through the same-colour branch
      // and brings it to 1.
      uint tempDotCount = 0;
         
      if (tempImgData == 0x7FFF)
        tempImgData = 0xFFFF;
      for (int kk1 = 0; kk1 <= (ShapeBR.Y - ShapeTL.Y); kk1++)
      {
        if (kk1 > b1.Height)
          break;
        // Columns run 0 to W-1.
        for (int jj = 0; jj < (ShapeBR.X - ShapeTL.X); jj++)
        {
          Color curPix;
          // On the last row, or a row equal to the image height, the pixel of the last written run
          // is reused. Before any run, that is the default Color, which packs to 0.
          if (jj != (ShapeBR.X - ShapeTL.X) && kk1 != (ShapeBR.Y - ShapeTL.Y) && kk1 != b1.Height)
            curPix = b1.GetPixel(jj, kk1);
          else
            curPix = pix;

          int red = Convert.ToInt32((curPix.B & 0xF8) << 7);
          int green = Convert.ToInt32(curPix.G & 0xF8) << 2;
          int blue = Convert.ToInt32((curPix.R & 0xF8) >> 3);

          UInt16 eighColorValue = Convert.ToUInt16(red + green + blue);
          if (eighColorValue == 0x7FFF)
            eighColorValue = 0xFFFF;
          if (jj == 0)
            tempImgData = eighColorValue;

          bool writeRun;
          // Row AAB with W=3: column 0 sets A with count 1, column 1 gives count 2. At column 2, B
          // differs, so (A,2) is written, then (B,1) is written by the final flush.
          if (jj != (ShapeBR.X - ShapeTL.X) - 1)
          {
            // Later rows start with the count left at 1 by the previous row's flush, so the first
            // pixel is counted without incrementing.
            if (jj == 0 && kk1 != 0)
            {
              writeRun = false;
            }
            else if (eighColorValue == tempImgData)
            {
              tempDotCount++;
              writeRun = false;
            }
            else
            {
              writeRun = true;
            }
          }
          else
          {
            // The last column always ends with writeRun set, so every row's final run is written
            // before the next row starts.
            if (eighColorValue == tempImgData)
            {
              tempDotCount++;
            }
            else
            {
              CommonConstants.BREAKWORD(data, tempImgData);
              WtPct.Write(data, 0, 2);
              tempImgData = eighColorValue;
              CommonConstants.BREAKWORD(data, tempDotCount);
              WtPct.Write(data, 0, 2);
              pix = curPix;
              tempDotCount = 1;
            }
            writeRun = true;
          }

          if (writeRun)
          {
            CommonConstants.BREAKWORD(data, tempImgData);
            WtPct.Write(data, 0, 2);

            tempImgData = eighColorValue;
            CommonConstants.BREAKWORD(data, tempDotCount);
            WtPct.Write(data, 0, 2);
            pix = curPix;
            tempDotCount = 1;
          }
        }
      }
      CommonConstants.BREAKWORD(data, tempImgData);
      WtPct.Write(data, 0, 2);
      CommonConstants.BREAKWORD(data, (Int16)0);
      WtPct.Write(data, 0, 2);

      // As in GetDownloadable, the length is everything after the 8-byte header, patched
      // little-endian at Start+4.
      TotalLen = WtPct.Position - 8 - Start;

      WtPct.Seek(Start + 4, SeekOrigin.Begin);
      DownloadablePointer[0] = LOBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[1] = HIBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[2] = LOBYTE((uint)HIWORD((int)TotalLen));
      DownloadablePointer[3] = HIBYTE((uint)HIWORD((int)TotalLen));
      WtPct.Write(DownloadablePointer, 0, 4);
      WtPct.Seek(0, SeekOrigin.End);
      b1.Dispose();
      if (blIsFirstInDirectory)
        _advancedCursorFileName = CommonConstants.NoImageDotBmp;

      // Adds this record's run bytes to the shared static total.
      Shape._shapeObjectPictureBytes += Convert.ToInt32(TotalLen);

      
    }
    /// <summary>
    /// Carries out the same steps as GetBitWizardDownloadable. This covers the path redirection,
    /// the height-only size check, column and row limits, run flushing, the terminator and the
    /// length patch.
    /// </summary>
    public void GetWordWizardDownloadable(FileStream WtPct,int kk)
    {

      bool blIsFirstInDirectory = false;
      long LengthOfBytes;
      uint numColors = 8;
      byte[] data = new Byte[700];
      byte[] data2 = new Byte[700];

      byte[] DownloadablePointer = new Byte[4];
      uint DotStatSize = 0, rowLength, pixelRows;
      int packetSize = 0, k = 0, extraBits;
      int row = 0, col = 0;

      long Start = WtPct.Position;
      long TotalLen = 0;

      string ImageFilename = GetOnlyFileName(WtPct.Name);
      _advancedCursorOriganlSaveFilenameWithPath = WtPct.Name;
      _advancedCursorOriganlSaveFilepathWithoutFileName = GetFilePathWithoutExtension(_advancedCursorOriganlSaveFilenameWithPath);
      _advancedCursorOriganlFilename = GetOnlyFileNameWithoutExtension(_advancedCursorFileName);

      // Outputs other than Dwnl and ___Sim___ read the image from the save file's picture folder.
      if (ImageFilename != "Dwnl" + CommonConstants.ProjectExtension && ImageFilename != "___Sim___" + CommonConstants.ProjectExtension)
      {
        _advancedCursorFileName = _advancedCursorOriganlSaveFilepathWithoutFileName + "\\" + CommonConstants.PictureFolder + "\\" + _advancedCursorOriganlFilename;
      }
      else
      {
        _advancedCursorFileName = GetFilePathWithoutExtension(_advancedCursorFileName);
      }
      string sPzp = CommonConstants.OnlyDotPzp;
      if (_advancedCursorFileName == CommonConstants.NoImageDotBmp)
      {
        blIsFirstInDirectory = true;
        _advancedCursorFileName = CommonConstants.UnderscoreTNoImage + CommonConstants.OnlyDotBmp;
      }

      CommonConstants.BitMapAddressData.Add(WtPct.Position);
      Bitmap b1;

      string sFileName = _advancedCursorFileName;
      if (!File.Exists(sFileName + sPzp) && (ImageFilename != "Dwnl" + CommonConstants.ProjectExtension && ImageFilename != "___Sim___" + CommonConstants.ProjectExtension))
      {
        if (!sFileName.EndsWith("_T")) sFileName += "_T";
      }

      if (File.Exists(sFileName + sPzp))
        b1 = new Bitmap(sFileName + sPzp);
      else
        b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);

      // As in the bit variant, only the height triggers get32BitPixelData and a reload.
      if (!((ShapeBR.Y - ShapeTL.Y) == b1.Height))
      {
        b1.Dispose();
        ImageName = sFileName + CommonConstants.OnlyDotBmp;
        get32BitPixelData();
        if (File.Exists(sFileName + sPzp))
          b1 = new Bitmap(sFileName + sPzp);
        else
          b1 = new Bitmap(sFileName + CommonConstants.OnlyDotBmp);          
      }

      _advancedCursorFileName = sFileName + CommonConstants.OnlyDotBmp;
      ImageName = sFileName + CommonConstants.OnlyDotBmp;

      rowLength = System.Convert.ToUInt32((b1.Width / 8 + (b1.Width % 8 > 0 ? 1 : 0)) * b1.Height + 4);
      pixelRows = System.Convert.ToUInt32(b1.Width * numColors);
      extraBits = System.Convert.ToInt32(Math.Ceiling((Decimal)(b1.Width / 8.0)));

      tagBITMAPFILEHEADER bif = new tagBITMAPFILEHEADER();

      tagRGBQUAD[] quad = new tagRGBQUAD[256];
      tagRGBQUAD rgbTemp = new tagRGBQUAD();
        
      byte[] structData = new Byte[Marshal.SizeOf(bif)];

      data[0] = Convert.ToByte(BitmapCursorType > 0 ? 1 : 0);
      WtPct.Write(data, 0, 2);
      data[0] = 0;
      WtPct.Write(data, 0, 2);
      WtPct.Write(data, 0, 2);
      WtPct.Write(data, 0, 2);
      Color pix = new Color();
      UInt16 tempImgData = 0;
      uint tempDotCount = 0;
         
      if (tempImgData == 0x7FFF)
        tempImgData = 0xFFFF;
      // Rows include H. Pixels beyond the image reuse the last run's pixel.
      for (int kk1 = 0; kk1 <= (ShapeBR.Y - ShapeTL.Y); kk1++)
      {
        if (kk1 > b1.Height)
          break;
        for (int jj = 0; jj < (ShapeBR.X - ShapeTL.X); jj++)
        {
          Color curPix;
          if (jj != (ShapeBR.X - ShapeTL.X) && kk1 != (ShapeBR.Y - ShapeTL.Y) && kk1 != b1.Height)
            curPix = b1.GetPixel(jj, kk1);
          else
            curPix = pix;

          int red = Convert.ToInt32((curPix.B & 0xF8) << 7);
          int green = Convert.ToInt32(curPix.G & 0xF8) << 2;
          int blue = Convert.ToInt32((curPix.R & 0xF8) >> 3);

          UInt16 eighColorValue = Convert.ToUInt16(red + green + blue);
          if (eighColorValue == 0x7FFF)
            eighColorValue = 0xFFFF;
          if (jj == 0)
            tempImgData = eighColorValue;

          bool writeRun;
          // Runs are flushed on colour changes and always at column W-1, so no run crosses a row.
          if (jj != (ShapeBR.X - ShapeTL.X) - 1)
          {
            if (jj == 0 && kk1 != 0)
            {
              writeRun = false;
            }
            else if (eighColorValue == tempImgData)
            {
              tempDotCount++;
              writeRun = false;
            }
            else
            {
              writeRun = true;
            }
          }
          else
          {
            if (eighColorValue == tempImgData)
            {
              tempDotCount++;
            }
            else
            {
              CommonConstants.BREAKWORD(data, tempImgData);
              WtPct.Write(data, 0, 2);
              tempImgData = eighColorValue;
              CommonConstants.BREAKWORD(data, tempDotCount);
              WtPct.Write(data, 0, 2);
              pix = curPix;
              tempDotCount = 1;
            }
            writeRun = true;
          }

          if (writeRun)
          {
            CommonConstants.BREAKWORD(data, tempImgData);
            WtPct.Write(data, 0, 2);

            tempImgData = eighColorValue;
            CommonConstants.BREAKWORD(data, tempDotCount);
            WtPct.Write(data, 0, 2);
            pix = curPix;
            tempDotCount = 1;
          }
        }
      }
      
      CommonConstants.BREAKWORD(data, tempImgData);
      WtPct.Write(data, 0, 2);
      CommonConstants.BREAKWORD(data, (Int16)0);
      WtPct.Write(data, 0, 2);

      // The length excludes the 8-byte header and is written at Start+4.
      TotalLen = WtPct.Position - 8 - Start;

      WtPct.Seek(Start + 4, SeekOrigin.Begin);
      DownloadablePointer[0] = LOBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[1] = HIBYTE((uint)LOWORD((int)TotalLen));
      DownloadablePointer[2] = LOBYTE((uint)HIWORD((int)TotalLen));
      DownloadablePointer[3] = HIBYTE((uint)HIWORD((int)TotalLen));
      WtPct.Write(DownloadablePointer, 0, 4);
      WtPct.Seek(0, SeekOrigin.End);
      b1.Dispose();
      if (blIsFirstInDirectory)
        _advancedCursorFileName = CommonConstants.NoImageDotBmp;

      Shape._shapeObjectPictureBytes += Convert.ToInt32(TotalLen);

    }


     /// <summary>
     /// Cuts the path at the last occurrence of its extension: "D:\p\a.bmp" gives "D:\p\a".
     /// FileInfo throws for an empty path.
     /// </summary>
     private string GetFilePathWithoutExtension(string strFilePath)
    {
      string strfile = "";
      System.IO.FileInfo file = new System.IO.FileInfo(strFilePath);
      strfile = strFilePath.Remove(strFilePath.LastIndexOf(file.Extension));
      return strfile;
    }

    /// <summary>
    /// FileInfo resolves relative paths against the current directory, so the folder returned is
    /// always absolute.
    /// </summary>
    private string GetFilePathOnlyFolderpath(string strFilePath)
    {
      string strFolderpath = "";
      System.IO.FileInfo file = new System.IO.FileInfo(strFilePath);
      strFolderpath = file.Directory.ToString();
      return strFolderpath;
    }

    private string GetOnlyFileName(string strFilePath)
    {
      // Takes the text after the last "\" or "/". With no separator, LastIndexOfAny gives -1, so
      // the whole string is returned.
      return strFilePath.Substring(strFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
    }

    /// <summary>
    /// "D:\p\logo.old.png" gives "logo.old". A name with no extension is returned unchanged.
    /// </summary>
    private string GetOnlyFileNameWithoutExtension(string strFilePath)
    {
      string strFilename = strFilePath.Substring(strFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

      System.IO.FileInfo file = new System.IO.FileInfo(strFilename);

      string strFilenamewithoutext = strFilename;

      if (file.Extension != "")
        strFilenamewithoutext = strFilename.Remove(strFilename.LastIndexOf(file.Extension));

      return strFilenamewithoutext;
    }
    /// <summary>
    /// Clamps each channel to 240 and sets flag to 1 when any channel has nonzero low 4 bits,
    /// otherwise 0. For (17,16,32), red's low nibble is 1, so flag becomes 1. For (255,16,32), red
    /// clamps to 240 and flag stays 0.
    /// </summary>
    private void getColor(int red, int green, int blue, ref int flag)
    {
      int k, arrayCount = 0;
      int differRedB2 = 0;

      int differGreenB2 = 0;

      int differBlueB2 = 0;

      if (red > 240) red = 240;

      if (green > 240) green = 240;     

      if (blue > 240) blue = 240;

      flag = 0;

      if ((red & 0xF) != 0)
        flag = 1;
      if ((green & 0xF) != 0)
        flag = 1;
      if ((blue & 0xF) != 0)
        flag = 1;

      int cl = Color.FromArgb(red, green, blue).ToArgb();

      if (flag == -1)
      {
        differRedB2 = (red / 16) * 16;
        if ((red - differRedB2) >= 8)
          differRedB2 += 16;

        differGreenB2 = (green / 16) * 16;
        if ((green - differGreenB2) >= 8)
          differGreenB2 += 16;

        differBlueB2 = (blue / 16) * 16;
        if ((blue - differBlueB2) >= 8)
          differBlueB2 += 16;

        cl = Color.FromArgb(differRedB2, differGreenB2, differBlueB2).ToArgb();
        flag =        Color.FromArgb(red, green, blue).ToArgb();
        if (flag == -1)
        {
          k = 0;
          int j = 1;
          while (k == 0)
          {
            if (j == 15)
            {
              flag = 1;
              break;
            }
              int q= CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
              for ( arrayCount = 0; arrayCount < CommonConstants.ProductDataInfo.ColorArray.GetLength(0); arrayCount++)
              {
                int differR = CommonConstants.ProductDataInfo.ColorArray[arrayCount,0];
                differR = differRedB2 - differR;
                if (differR == 0) differR = (16 * j);
                if (differR == -(16 * j) || differR == (16 * j))
                {
                  int differG =CommonConstants.ProductDataInfo.ColorArray[arrayCount,1];
                  differG = differGreenB2 -differG;
                  if (differG == 0) differG = (16 * j);
                  if (differG == -(16 * j) || differG == (16 *j))
                  {
                    int differB =  CommonConstants.ProductDataInfo.ColorArray[arrayCount,2];                  
                    differB = differBlueB2 - differB;
                    if (differB == 0) differB = (16 *j);
                    if (differB == -(16 * j) || differB == (16 *j)) k = 1;
                  }
                }
                if (k == 1) break;
              }
            j++;
          }
          flag =arrayCount;
        }
      }
    }

    /// <summary>
    /// Low byte: 0x2345 gives 0x45.
    /// </summary>
    public byte LOBYTE(uint b)
    {
      return (Convert.ToByte(b & 0xFF));
    }

    /// <summary>
    /// Second byte: 0x2345 gives 0x23.
    /// </summary>
    public byte HIBYTE(uint b)
    {
      return (Convert.ToByte((b >> 8) & 0xFF));
    }

    /// <summary>
    /// Upper 16 bits of a length: 0x00012345 gives 0x0001.
    /// </summary>
    private int HIWORD(int SizeOfBitmap)
    {
      return (Convert.ToUInt16((SizeOfBitmap >> 16) & 0xFFFF));
    }

    /// <summary>
    /// Lower 16 bits: 0x00012345 gives 0x2345.
    /// </summary>
    private int LOWORD(int SizeOfBitmap)
    {
      return (Convert.ToUInt16(SizeOfBitmap & 0xFFFF));
    }

    /// <summary>
    /// Instance sequence number from the shared counter, fixed at construction.
    /// </summary>
    public uint ObjectCount
    {
      get
      {
        return _advancedCursorObjectCount;
      }
    }
    /// <summary>
    /// Every assignment drops PrizmPixelArray and marks the cursor as changed, even when the same
    /// path is set again. That flag is what lets Draw write the .pzp after the next mouse-up.
    /// </summary>
    public string ImageName
    {
      get
      {        
        return _advancedCursorFileName;
      }
      set
      {
        PrizmPixelArray = null;
     
        _advancedCursorChanged = true;

        _advancedCursorFileName = value;
      }
    }
    /// <summary>
    /// Plain path storage with no side effects. It holds the path recorded in XML and used by
    /// Draw's fallback.
    /// </summary>
    public string ImageNameXML
    {
      get
      {
        return _advancedCursorFileNameXML;
      }
      set
      {
        _advancedCursorFileNameXML = value;
      }
    }

    /// <summary>
    /// Splits the path at the last backslash, then cuts the name at the first occurrence of its
    /// extension: "D:\p\logo.png" gives "logo.png" and "logo". A name without an extension yields
    /// an empty stem, since IndexOf of an empty string is 0.
    /// </summary>
    public string AdvancedCursorOriganlFilenameWithPath
    {
      set
      {
        _advancedCursorOriganlFilenameWithPath = value;
        _advancedCursorOriganlFilename = _advancedCursorOriganlFilenameWithPath.Substring(_advancedCursorOriganlFilenameWithPath.LastIndexOf("\\") + 1);
        System.IO.FileInfo file = new System.IO.FileInfo(_advancedCursorOriganlFilename);
        _advancedCursorOriganlFilenameWithOutExtension = _advancedCursorOriganlFilename.Remove(_advancedCursorOriganlFilename.IndexOf(file.Extension));

      }
      get
      {
        return _advancedCursorOriganlFilenameWithPath;
      }
    }
    public string AdvancedCursorOriganlFilename
    {      
      get
      {
        return _advancedCursorOriganlFilename;
      }
    }

    /// <summary>
    /// The setter also stores the folder through FileInfo.Directory.
    /// </summary>
    public string AdvancedCursorOriganlCopyFilenameWithPath
    {
      get
      {
        return _advancedCursorOriganlCopyFilenameWithPath;
      }
      set
      {
        _advancedCursorOriganlCopyFilenameWithPath = value;
        System.IO.FileInfo file = new System.IO.FileInfo(_advancedCursorOriganlCopyFilenameWithPath);
        _advancedCursorOriganlCopyFilePathWithOutfileName = file.Directory.ToString();
      }
    }

    /// <summary>
    /// Read-only here. It is filled by the copy-path setter and the import constructors.
    /// </summary>
    public string AdvancedCursorOriganlCopyFilePathWithOutfileName
    {
      get
      {
        return _advancedCursorOriganlCopyFilePathWithOutfileName;
      }

    }   


    /// <summary>
    /// Set by the downloadable writers to the output stream's name.
    /// </summary>
    public string AdvancedCursorOriganlSaveFilenameWithPath
    {     
      get
      {        
        return _advancedCursorOriganlSaveFilenameWithPath;
      }
    }   

    /// <summary>
    /// Filled by the original-path setter and by ReadPictureBytes.
    /// </summary>
    public string AdvancedCursorOriganlFilenameWithOutExtension
    {
      get
      {
        return _advancedCursorOriganlFilenameWithOutExtension;
      }
    }
    /// <summary>
    /// Plain storage. The copy constructor reads the folder from it when pasting into another
    /// instance.
    /// </summary>
    public string OldImageName
    {
      get
      {
        return _advancedCursorOldFileName;
      }
      set
      {
        _advancedCursorOldFileName = value;
      }
    }
    /// <summary>
    /// Read by Draw together with CursorChanged to decide whether to write the scaled .pzp.
    /// </summary>
    public bool MouseUpFlag
    {

      get
      {
        return _advancedCursorMouseUpFlag;
      }
      set
      {
        _advancedCursorMouseUpFlag = value;
      }
    }

    /// <summary>
    /// Public access to the flag the ImageName setter raises. Setting it false stops Draw from
    /// writing the .pzp until ImageName is assigned again.
    /// </summary>
    public bool CursorChanged
    {
      get
      {
        return _advancedCursorChanged;
      }
      set
      {
        _advancedCursorChanged = value;
      }
    }

    /// <summary>
    /// Any positive value becomes 1 in download headers. Zero or negative becomes 0.
    /// </summary>
    public int BitmapCursorType
    {
      get 
      {  
        return _advancedCursorCursorType; 
      }
      set 
      {  
        _advancedCursorCursorType = value; 
      }
    }
    /// <summary>
    /// Plain flag with no behaviour attached in this class.
    /// </summary>
    public bool ReadFromBin
    {
      get
      {
        return _advancedCursorReadFromBin;
      }
      set
      {
        _advancedCursorReadFromBin = value;
      }
    }
  }
}
