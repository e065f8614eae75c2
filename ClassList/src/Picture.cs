using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// The plain bitmap screen object (DrawingObjects.BITMAP, object type byte 0), used where the
    /// product shows pictures in two colours or reversed colours and in the converted screens of
    /// such products. Its record, drawing, XML row and download data are those of the advanced
    /// picture; only its identity differs.
    /// </summary>
    [Serializable]
    public class Picture : AdvancedPicture
    {
        /// <summary>
        /// Object type byte of a bitmap object in the screen object header (Screen.ColorConversion sets it with
        /// SeObjectType(0), and the XML screen reader builds a Picture for type 0).
        /// </summary>
        private const byte PICTURE_OBJECT_TYPE = 0;

        /// <summary>
        /// Constructor
        /// Default: an empty picture that shows NoImage.bmp.
        /// </summary>
        public Picture()
            : base()
        {
            SetPictureIdentity();
        }

        /// <summary>
        /// Constructor
        /// Called when an image file is placed: the image is copied into the project's Picture
        /// folder and the shape takes the size of the image.
        /// </summary>
        /// <param name="pStartX">Top left x</param>
        /// <param name="pStartY">Top left y</param>
        /// <param name="pEndX">Bottom right x</param>
        /// <param name="pEndY">Bottom right y</param>
        /// <param name="pFileName">Complete file name with extension</param>
        public Picture(int pStartX, int pStartY, int pEndX, int pEndY, string pFileName)
            : base(pStartX, pStartY, pEndX, pEndY, pFileName)
        {
            SetPictureIdentity();
        }

        /// <summary>
        /// Constructor
        /// Called when a screen file is read: pFileName is the picture the read will fill.
        /// </summary>
        /// <param name="pStartX">Top left x</param>
        /// <param name="pStartY">Top left y</param>
        /// <param name="pEndX">Bottom right x</param>
        /// <param name="pEndY">Bottom right y</param>
        /// <param name="pFileName">Complete file name with extension</param>
        /// <param name="pObjectNo">Object number in the screen</param>
        public Picture(int pStartX, int pStartY, int pEndX, int pEndY, string pFileName, int pObjectNo)
            : base(pStartX, pStartY, pEndX, pEndY, pFileName, pObjectNo)
        {
            SetPictureIdentity();
        }

        /// <summary>
        /// Copy constructor, used for copy/paste, grouping and import.
        /// </summary>
        /// <param name="pPicture">Picture to copy</param>
        public Picture(Picture pPicture)
            : base(pPicture)
        {
            SetPictureIdentity();
        }

        private void SetPictureIdentity()
        {
            _shapeID = DrawingObjects.BITMAP;
            _shapeEV3Shape._ObjectType = PICTURE_OBJECT_TYPE;
        }

        /// <summary>
        /// Redraws pBitmap with pColourCount grey levels (2 gives black and white, by brightness)
        /// and saves the result as a bitmap under pFileName. pBitmap is released first, because
        /// it usually holds that same file open.
        /// </summary>
        /// <param name="pBitmap">Source image</param>
        /// <param name="pFileName">File the converted image is saved to</param>
        /// <param name="pColourCount">Number of colours of the destination product</param>
        public void convertBmpToMonoChrome(Bitmap pBitmap, string pFileName, uint pColourCount)
        {
            int levels = (int)Math.Max(pColourCount, 2u) - 1;
            Bitmap monoBitmap = new Bitmap(pBitmap.Width, pBitmap.Height, PixelFormat.Format24bppRgb);
            for (int y = 0; y < pBitmap.Height; y++)
            {
                for (int x = 0; x < pBitmap.Width; x++)
                {
                    int level = (int)Math.Round(pBitmap.GetPixel(x, y).GetBrightness() * levels);
                    int grey = level * 255 / levels;
                    monoBitmap.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                }
            }
            pBitmap.Dispose();
            monoBitmap.Save(pFileName, ImageFormat.Bmp);
            monoBitmap.Dispose();
        }

        /// <summary>
        /// Before the picture is written for download, its image paths are moved from the old
        /// project folder to the folder named after the file being written (its path without
        /// extension), as AdvancedPicture.WriteXML does when a project is saved elsewhere.
        /// </summary>
        /// <param name="pFileStream">The file being written</param>
        public void SetFileNamePathForBitmapObject(FileStream pFileStream)
        {
            string strNewFileFolderpath = CommonConstants._bitmapFileFolderPathNewProj;
            string strOldFileFolderpath = CommonConstants._bitmapFileFolderPathOldProj;
            if (strNewFileFolderpath == strOldFileFolderpath || string.IsNullOrEmpty(strOldFileFolderpath))
                return;

            FileInfo finfo = new FileInfo(pFileStream.Name);
            string fileNamewithoutExt = finfo.FullName.Substring(0, finfo.FullName.LastIndexOf("."));
            if (strOldFileFolderpath.Contains(@"\\"))
                strOldFileFolderpath = strOldFileFolderpath.Replace(@"\\", "\\");

            if (ImageName != null)
                ImageName = ImageName.Replace(strOldFileFolderpath, fileNamewithoutExt);
            if (ImageNameXML != null)
                ImageNameXML = ImageNameXML.Replace(strOldFileFolderpath, fileNamewithoutExt);
            if (OldImageName != null)
                OldImageName = OldImageName.Replace(strOldFileFolderpath, fileNamewithoutExt);
        }
    }
}
