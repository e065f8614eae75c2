using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassList
{
    /// <summary>
    /// Static text in the panel font (object type 1). The font index sits in the Thickness byte of
    /// the screen object header, the border in Border and the colours in FGColor/BGColor, as for
    /// the other panel-font objects (Date, Time, RegisterTextDisplayData). The stored screen
    /// rectangle lies inside the border; the editor rectangle includes it (TempBorderDiff).
    /// </summary>
    [Serializable]
    public class TextObject : Rectangular
    {
        #region Member Variables

        /// <summary>
        /// Object type byte of a text object in the screen object header.
        /// </summary>
        private const byte TEXTOBJECT_TYPE = 1;

        private string _textObjectText = "Sample Text";

        /// <summary>
        /// Transparent background; Screen keeps it in bit 7 of the stored z level.
        /// </summary>
        public bool m_b_Transperent = false;

        #endregion

        #region Constructors

        /// <summary>
        /// A 10 x 10 text at the origin in the 5x7 font, black on the default background.
        /// </summary>
        public TextObject()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            SetDefaultProperties();
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// Text with the given corners (used when screens are read).
        /// </summary>
        public TextObject(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            SetDefaultProperties();
        }

        /// <summary>
        /// Copy constructor for paste, duplication, grouping and import. The copy gets a new
        /// object count.
        /// </summary>
        public TextObject(TextObject pTextObject)
        {
            _shapeTL = pTextObject.ShapeTL;
            _shapeBR = pTextObject.ShapeBR;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.TEXTOBJECT;
            ev3ScreenObject = pTextObject.ev3ScreenObject;
            _shapeEV3Shape._ObjectType = TEXTOBJECT_TYPE;
            _shapeTextColor = pTextObject._shapeTextColor;
            _shapeLineColor = pTextObject._shapeLineColor;
            _shapeFillColor = pTextObject._shapeFillColor;
            _shapeFgTrueCol = pTextObject._shapeFgTrueCol;
            _shapeBgTrueCol = pTextObject._shapeBgTrueCol;
            _shapetempborderdiff = pTextObject._shapetempborderdiff;
            _textObjectText = pTextObject._textObjectText;
            m_b_Transperent = pTextObject.m_b_Transperent;
            SetAnimation(pTextObject);
            ShapeIndirectAddressTag = pTextObject.ShapeIndirectAddressTag;
            ShapeDirectAddressTagID = pTextObject.ShapeDirectAddressTagID;
            ShapeIdirectAddressTagID = pTextObject.ShapeIdirectAddressTagID;
        }

        private void SetDefaultProperties()
        {
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.TEXTOBJECT;
            _shapeEV3Shape._ObjectType = TEXTOBJECT_TYPE;
            ShapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            ShapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            ShapeBorder = Convert.ToByte(BorderType.NONE);
            _shapeEV3Shape._Thickness = Convert.ToByte(PrizmFont.FIVExSEVEN);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text shown.
        /// </summary>
        public string TextObjectText
        {
            get { return _textObjectText; }
            set { _textObjectText = value; }
        }

        /// <summary>
        /// Border of the text: 0 none, 1 single, 2 double (the header's Border byte).
        /// </summary>
        public byte BorderStyle
        {
            get { return ShapeBorder; }
            set { ShapeBorder = value; }
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// Character cell of a panel font, as DisplayPrizmFontText lays them out (Date): 0 is
        /// 6x8, 1 is 12x16, 2 is 24x32, 3 is 8x16; any other font index uses 12x16.
        /// </summary>
        private Size GetCharacterCell()
        {
            switch (_shapeEV3Shape._Thickness)
            {
                case 0:
                    return new Size(6, 8);
                case 2:
                    return new Size(24, 32);
                case 3:
                    return new Size(8, 16);
                default:
                    return new Size(12, 16);
            }
        }

        /// <summary>
        /// Border width inside the editor rectangle: 2 for a single and 4 for a double border.
        /// </summary>
        private void SetBorderDiff()
        {
            if (ShapeBorder == Convert.ToByte(BorderType.SINGLE))
                _shapetempborderdiff = 2;
            else if (ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
                _shapetempborderdiff = 4;
            else
                _shapetempborderdiff = 0;
        }

        /// <summary>
        /// After the corners were moved from outside (fixed-grid snapping), the width, height and
        /// size are taken again from the corners.
        /// </summary>
        public void SetObjectWidthHeight()
        {
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeSize.Width = _shapeWidth;
            _shapeSize.Height = _shapeHeight;
        }

        /// <summary>
        /// Draws the background (unless transparent), the border and the text laid out in the
        /// character cells of its panel font, row by row, and stores the inner rectangle in the
        /// screen object header.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            CheckForMinObjectSize();
            int x1 = Math.Min(_shapeTL.X, _shapeBR.X);
            int y1 = Math.Min(_shapeTL.Y, _shapeBR.Y);
            int x2 = Math.Max(_shapeTL.X, _shapeBR.X);
            int y2 = Math.Max(_shapeTL.Y, _shapeBR.Y);
            _shapeWidth = x2 - x1;
            _shapeHeight = y2 - y1;
            _shapeSize.Width = _shapeWidth;
            _shapeSize.Height = _shapeHeight;
            SetBorderDiff();

            Color textColor;
            Color backColor;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                textColor = Color.FromArgb((int)_shapeFgTrueCol);
                backColor = Color.FromArgb((int)_shapeBgTrueCol);
            }
            else
            {
                textColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
                backColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
            }

            Rectangle outerRect = new Rectangle(x1, y1, _shapeWidth, _shapeHeight);
            if (!m_b_Transperent)
            {
                using (SolidBrush backBrush = new SolidBrush(backColor))
                    pG.FillRectangle(backBrush, outerRect);
            }
            if (ShapeBorder == Convert.ToByte(BorderType.SINGLE) || ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
                pG.DrawRectangle(Pens.Black, outerRect);
            if (ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
                pG.DrawRectangle(Pens.Black, x1 + 2, y1 + 2, _shapeWidth - 4, _shapeHeight - 4);

            // The text fills the cells of the inner rectangle row by row; what does not fit is
            // not shown, as on the panel.
            Size cell = GetCharacterCell();
            int innerX = x1 + _shapetempborderdiff;
            int innerY = y1 + _shapetempborderdiff;
            int columns = (_shapeWidth - 2 * _shapetempborderdiff) / cell.Width;
            int rows = (_shapeHeight - 2 * _shapetempborderdiff) / cell.Height;
            if (columns < 1)
                columns = 1;
            if (rows < 1)
                rows = 1;
            string text = _textObjectText ?? string.Empty;
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.NoWrap;
            using (Font cellFont = new Font("Courier New", cell.Height * 0.8f, GraphicsUnit.Pixel))
            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                for (int row = 0; row < rows && row * columns < text.Length; row++)
                {
                    string line = text.Substring(row * columns, Math.Min(columns, text.Length - row * columns));
                    for (int col = 0; col < line.Length; col++)
                    {
                        RectangleF cellRect = new RectangleF(innerX + col * cell.Width, innerY + row * cell.Height, cell.Width, cell.Height);
                        pG.DrawString(line[col].ToString(), cellFont, textBrush, cellRect, format);
                    }
                }
            }

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(x1 + _shapetempborderdiff);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(y1 + _shapetempborderdiff);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(x2 - _shapetempborderdiff);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(y2 - _shapetempborderdiff);
        }

        /// <summary>
        /// The text as the record stores it, one ASCII byte a character.
        /// </summary>
        private byte[] GetTextBytes()
        {
            return Encoding.ASCII.GetBytes(_textObjectText ?? string.Empty);
        }

        /// <summary>
        /// Record size: header, indirect address tag, animation bytes and the text bytes that
        /// Write writes.
        /// </summary>
        public override void SetTotalSize()
        {
            int textLength = GetTextBytes().Length;
            int totalLength = 2 + textLength + (textLength % 2);
            int animationBytes = GetShapeAnimationBytes();
            _shapeEV3Shape._ScreenObjectSize = Convert.ToInt32(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + animationBytes + totalLength);
            _shapeObjectSize = Convert.ToInt32(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + animationBytes + totalLength);
        }

        /// <summary>
        /// Writes animation, indirect address tag and text, in the order Read reads them. The
        /// text is a length byte, a zero pad byte, the ASCII text and one more zero byte when the
        /// length is odd, so the record stays word aligned (the layout of the texts of
        /// RegisterTextDisplayData; the record of this object is not in the tree, so the layout is
        /// a guess).
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] textBytes = GetTextBytes();
            WriteAnimation(pFileStream);
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            pFileStream.WriteByte(Convert.ToByte(textBytes.Length));
            pFileStream.WriteByte(0);
            pFileStream.Write(textBytes, 0, textBytes.Length);
            if (textBytes.Length % 2 != 0)
                pFileStream.WriteByte(0);
        }

        /// <summary>
        /// Reads the record Write writes and puts the border back around the stored rectangle.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            ReadAnimation(pFileStream);
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            int textLength = pFileStream.ReadByte();
            pFileStream.ReadByte();
            byte[] textBytes = new byte[textLength];
            pFileStream.Read(textBytes, 0, textLength);
            if (textLength % 2 != 0)
                pFileStream.ReadByte();
            _textObjectText = Encoding.ASCII.GetString(textBytes);
            SetCornersFromHeader();
        }

        /// <summary>
        /// Reads the object from a file of the older panel series; its text record is taken as
        /// the same as Write's.
        /// </summary>
        public void Read_Prizm(FileStream pFileStream)
        {
            Read(pFileStream);
        }

        /// <summary>
        /// The stored rectangle lies inside the border; the editor rectangle includes it.
        /// </summary>
        private void SetCornersFromHeader()
        {
            SetBorderDiff();
            _shapeTL.X = _shapeEV3Shape._TopLeftX - _shapetempborderdiff;
            _shapeTL.Y = _shapeEV3Shape._TopLeftY - _shapetempborderdiff;
            _shapeBR.X = _shapeEV3Shape._BottomRightX + _shapetempborderdiff;
            _shapeBR.Y = _shapeEV3Shape._BottomRightY + _shapetempborderdiff;
        }

        /// <summary>
        /// Matches if the tag appears in the animation settings or in the direct or indirect
        /// address.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            bool retVal = IsAnimationContainsTagID(piTagID);
            if (!retVal)
                retVal = IsDirIndAddressContainsTagID(piTagID);
            return retVal;
        }

        /// <summary>
        /// Text colour of the factory screens on colour panels: palette entry 0x39, the colour the
        /// other factory texts take (Screen.ModeSelectionMenu, RegisterTextDisplayData). pText names the text to
        /// colour; the object has one text colour, so it is applied when pText is part of the
        /// text shown.
        /// </summary>
        public void SetColorOfText(string pText)
        {
            if (_textObjectText != null && _textObjectText.Contains(pText))
                ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0x39));
        }

        /// <summary>
        /// Text colour of the factory screens on panels with a grey scale, where the text stands
        /// on background 0: the last palette entry, taken as the brightest (a guess).
        /// </summary>
        public void SetMonoColorOfText(string pText)
        {
            if (_textObjectText != null && _textObjectText.Contains(pText))
                ShapeFgColor = Convert.ToByte(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) - 1);
        }

        /// <summary>
        /// The "IP Address" label of the Ethernet test screen takes the factory text colour of
        /// SetColorOfText.
        /// </summary>
        public void SetColorOfIPAddrText_FHWTEthernet(string pText)
        {
            SetColorOfText(pText);
        }

        /// <summary>
        /// Applied to text read from a factory screen: the factory default font id 1 is kept in
        /// the panel's external fonts, whose id there is 104 (the note at Screen.PrizmObjectRead.cs:163).
        /// </summary>
        public void SetDefaultValuesofTextobject(ref short pProductID)
        {
            if (_shapeEV3Shape._Thickness == 1)
                _shapeEV3Shape._Thickness = 104;
        }

        #endregion

        #region XML

        /// <summary>
        /// Adds this object's rows to the per-type XML file (type 1) in the save folder, created
        /// from the template on first use.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {
            DataSet dstemplate = new DataSet();
            DataSet dsAnimation = new DataSet();
            string resName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(TEXTOBJECT_TYPE) + CommonConstants.objectXMLFileExtension;
            string resAnimationName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString(TEXTOBJECT_TYPE) + CommonConstants.objectXMLFileExtension;
            DataTable tblAnimation;
            DataTable tblObjInfo;
            if (File.Exists(SavePath))
            {
                dstemplate.ReadXml(SavePath);
                tblAnimation = dstemplate.Tables["Animation"];
                tblObjInfo = dstemplate.Tables["ObjInfo"];
                if (tblAnimation == null)
                {
                    if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH || _shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION)
                    {
                        dsAnimation.ReadXml(resAnimationName);
                        tblAnimation = dsAnimation.Tables["Animation"].Copy();
                        tblAnimation.Rows.Clear();
                        dstemplate.Tables.Add(tblAnimation);
                    }
                }
            }
            else
            {
                dstemplate.ReadXml(resName);
                dsAnimation.ReadXml(resAnimationName);
                tblAnimation = dsAnimation.Tables["Animation"].Copy();
                tblObjInfo = dstemplate.Tables["ObjInfo"];
                tblAnimation.Rows.Clear();
                tblObjInfo.Rows.Clear();
                dstemplate.Tables.Add(tblAnimation);
            }

            if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH || _shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION)
                WriteAnimationXML(pFileStream, tblAnimation);

            DataRow drObjInfo = tblObjInfo.NewRow();
            drObjInfo["ObjID"] = ObjectID;
            drObjInfo["DTgID"] = ShapeDirectAddressTagID;
            drObjInfo["IDTgID"] = ShapeIdirectAddressTagID;
            drObjInfo["Txt"] = _textObjectText;
            drObjInfo["Trans"] = m_b_Transperent;
            tblObjInfo.Rows.Add(drObjInfo);
            tblObjInfo.AcceptChanges();
            dstemplate.WriteXml(SavePath);
        }

        /// <summary>
        /// Loads the row whose ObjID equals pObjID from the type 1 file. If the file or the row is
        /// missing, the fields keep their values.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            DataSet dsTemplate = new DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString(TEXTOBJECT_TYPE) + CommonConstants.objectXMLFileExtension;
            if (File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);
                dsTemplate.ReadXml(pFilePath);
                if (dsTemplate.Tables.Contains("Animation"))
                {
                    DataRow[] drAnimation = dsTemplate.Tables["Animation"].Select("ObjID = '" + ObjectID + "'");
                    if (drAnimation.Length > 0)
                        ReadAnimationXML(pFileStream, drAnimation[0]);
                }
                if (dsTemplate.Tables.Contains("ObjInfo"))
                {
                    DataRow[] drObjInfo = dsTemplate.Tables["ObjInfo"].Select("ObjID = '" + ObjectID + "'");
                    if (drObjInfo.Length > 0)
                    {
                        ShapeDirectAddressTagID = Convert.ToInt32(drObjInfo[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(drObjInfo[0]["IDTgID"]);
                        _textObjectText = drObjInfo[0]["Txt"].ToString();
                        if (dsTemplate.Tables["ObjInfo"].Columns.Contains("Trans"))
                            m_b_Transperent = Convert.ToBoolean(drObjInfo[0]["Trans"]);
                    }
                }
            }
            SetCornersFromHeader();
        }

        #endregion
    }
}
