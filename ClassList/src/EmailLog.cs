/*
 * Draws a rectangular table placeholder on a design surface and stores its grid settings in an XML
 * file shared by all objects of this kind. The constructors set up corners, colours and the byte
 * sizes of the screen-object record, either from defaults, from another instance or from explicit
 * coordinates. Draw normalises the corners, paints the box, adds a header row of five fixed-width
 * columns clipped to the box, adds optional row lines, then copies the corners into the screen
 * record. WriteXML and ReadXML share one file per folder with a row per object keyed by ObjID; the
 * grid flag and grid colour are the state they persist and Draw reads.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ClassList
{	
	#region EmailLog
	[Serializable()]
	public class EmailLog: Rectangular
	{
        /// <summary>
        /// Grid flag read by Draw through ShowGrid: 1 draws a line under every 30-pixel row, any
        /// other value draws only the header underline.
        /// </summary>
        protected byte _emaillogGrid;
        /// <summary>
        /// Grid line colour as an ARGB value stored unsigned; Draw casts it back to int for
        /// Color.FromArgb.
        /// </summary>
        protected UInt32 _logGridTrueCol;
		/// <summary>
		/// Instance field starting at 0, so each constructor leaves it at 1 for the new object.
		/// </summary>
		private	UInt32 _ObjectCount = 0;
		private int m_BackColorIndex = 0x00;

        public EmailLog(Form objForm)
        {
            //On a new object
            _shapeTL.X = 0; _shapeTL.Y = 0; _shapeBR.X = 10; _shapeBR.Y = 10;
            _shapeID = DrawingObjects.EMAILLOG; _shapeLineWidth = 1; 
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
                _shapeFillColor = Color.FromArgb(240, 0, 0);
            _shapeLineColor = Color.Black;
            _rectangleFillPattern = 0;

            _shapeEV3Shape._FGColor = 0x00;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeEV3Shape._BGColor = 0x00;
            else
                _shapeEV3Shape._BGColor = 0x39;

            _shapeEV3Shape._ObjectType = Convert.ToByte(6 + 100);
            // Convert.ToByte throws OverflowException if the summed size exceeds 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            // Object size is the record size plus the tag length plus 4 bytes.
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            _ObjectCount++;

            m_BackColorIndex = Color.Gray.ToArgb();
            _shapeBgTrueCol = (UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _logGridTrueCol = (UInt32)Color.FromArgb(255, 0, 0, 0).ToArgb();
        }
		
        public EmailLog(EmailLog pR)
        {
            //On a new object
            ev3ScreenObject = pR.ev3ScreenObject;
            _shapeTL.X = pR._shapeTL.X; _shapeTL.Y = pR._shapeTL.Y; _shapeBR.X = pR._shapeBR.X; _shapeBR.Y = pR._shapeBR.Y;
            _shapeID = DrawingObjects.EMAILLOG; _shapeLineWidth = 1; ShapeName = CommonConstants.StrRoundRectangle;
            _shapeBrushType = pR._shapeBrushType; _shapeBrushValue = pR._shapeBrushValue; _shapeFillColor = pR._shapeFillColor;
            _shapeLineColor = pR._shapeLineColor; _shapeLineStyle = pR._shapeLineStyle; _shapePatternColor = pR._shapePatternColor;

            // Corner fields are overwritten again by Draw, so only the other record members from
            // the source matter here.
            _shapeEV3Shape = pR._shapeEV3Shape;
            _shapeEV3Shape._ObjectType = Convert.ToByte(6 + 100);
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            _ObjectCount++;

            SetAnimation(pR);
            m_BackColorIndex = pR.m_BackColorIndex;

            // On other products the true-colour fields are not copied and keep their default of
            // zero.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeBgTrueCol = pR._shapeBgTrueCol;
                _logGridTrueCol = pR._logGridTrueCol;
            }
            // The grid flag is copied on every product, unlike the colours above.
            _emaillogGrid = pR._emaillogGrid;
        }
		
        public EmailLog(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            //For Customized Screen(ie., Painted outside the MenuScreen)
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            // Width and height are set directly here; Draw recomputes them from the corners
            // anyway.
            _shapeHeight = pEndY - pStartY;
            _shapeWidth = pEndX - pStartX;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.EMAILLOG;
            ShapeName = CommonConstants.StrRoundRectangle;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
                _shapeFillColor = Color.FromArgb(240, 0, 0);
            // _logGridTrueCol is not set by this constructor, so it stays zero, which Draw turns
            // into a fully transparent grid colour.
            _shapeBgTrueCol = (UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb();

            _shapeEV3Shape._ObjectType = Convert.ToByte(6 + 100);
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
            _ObjectCount++;
        }

        public override void Draw(Graphics pGraphics)
		{
                      
            // On products where this check is true, the stored background colour replaces the fill
            // colour on every draw.
            CheckForMinObjectSize();
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFillColor = Color.FromArgb((int)_shapeBgTrueCol);
            }
            Brush BackBrush = new SolidBrush(_shapeFillColor);
            Pen LinePen = new Pen(Color.Black, 1);

			int objX1 = _shapeTL.X; int objY1 = _shapeTL.Y;
			int objX2 = _shapeBR.X; int objY2 = _shapeBR.Y;
			int Temp;
			
			// Swapping lets the box be dragged in any direction: TL (50,80) and BR (10,20) give x
			// 10..50 and y 20..80, so width 40 and height 60.
			if (objX1 > objX2) { Temp = objX1; objX1 = objX2; objX2 = Temp;	}
			if (objY1 > objY2) { Temp = objY1; objY1 = objY2; objY2 = Temp;	}
			
			//Reactangle.
			_shapeHeight = objY2 - objY1;
			_shapeWidth = objX2 - objX1;

            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            Rectangle Node = new Rectangle(objX1, objY1, _shapeWidth, _shapeHeight);
            pGraphics.FillRectangle(BackBrush, Node);
            pGraphics.DrawRectangle(LinePen, Node);

            BackBrush.Dispose();
            LinePen.Dispose();

            #region "Header"
            // Builds the column list on every draw; both branches give each column width 70 and
            // opaque black, so the five columns span 350 pixels.
            List<EmailLogInfoQT> EmailLogInfoList = new List<EmailLogInfoQT>();
            string[] HeaderText = { "Email No", "Trigger Mode", "Status", "Date", "Time" };
            for (int i = 0; i < HeaderText.Length; i++)
            {
                EmailLogInfoQT d = new EmailLogInfoQT();
                if (i == 0)
                {
                    d._ColumnWidth = 70;
                    d._HeaderName = HeaderText[i];
                    d._Color = Convert.ToUInt32(0xFF000000);
                    EmailLogInfoList.Add(d);
                }
                else
                {
                    d._ColumnWidth = 70;
                    d._HeaderName = HeaderText[i];
                    d._Color = Convert.ToUInt32(0xFF000000);
                    EmailLogInfoList.Add(d);
                }
            }
            int colCount = EmailLogInfoList.Count;
            int[] colwidth = new int[colCount];
            string[] ColText = new string[colCount];
            int defaultX = objX1;
            // colwidth holds each column's left edge, not its width: with objX1 = 100 the edges
            // are 100, 170, 240, 310 and 380.
            for (int ct = 0; ct < colCount; ct++)
            {
                colwidth[ct] = defaultX;
                defaultX += (int)EmailLogInfoList[ct]._ColumnWidth;
            }
            Brush gridbrush = new SolidBrush(Color.FromArgb((int)_logGridTrueCol));
            Brush txtbrush = new SolidBrush(Color.Black);
            StringFormat textformat = new StringFormat(StringFormatFlags.NoWrap);
            textformat.Alignment = StringAlignment.Center;
            textformat.LineAlignment = StringAlignment.Center;
            Font HeaderFont = new Font("Arial", 12);
            Font HeaderFont1 = new Font(HeaderFont.FontFamily, 9 * pGraphics.PageScale);
            string colHeaderName = "";

            // The measured size is not read later in this method.
            SizeF s = pGraphics.MeasureString("xyz", HeaderFont1);
            int recordHeight = 30;
            // Header text and separators appear only when the box is taller than 40 pixels,
            // leaving room for the 30-pixel header row.
            if (_shapeHeight > 40)
            {
                for (int i = 0; i < colwidth.Length; i++)
                {
                    // Columns whose left edge is at or past the box's right side are skipped
                    // entirely, so a narrow box shows fewer headers.
                    if (colwidth[i] < objX1 + _shapeWidth)
                    {
                        // The first column uses the box's own left border, so no separator is
                        // drawn for it.
                        if (i > 0)
                            pGraphics.DrawLine(new Pen(gridbrush), colwidth[i], objY1, colwidth[i], objY2);

                        colHeaderName = EmailLogInfoList[i]._HeaderName;
                        Brush headertxtbrush = new SolidBrush(Color.Black);
                        Rectangle node1;
                        if (i == colwidth.Length - 1)
                        {
                            // The last column has no following edge, so its right edge is computed
                            // from its own width.
                            if ((colwidth[i] + (int)EmailLogInfoList[i]._ColumnWidth) <= _shapeBR.X)
                            {
                                node1 = new Rectangle(colwidth[i], objY1, colwidth[i] + (int)EmailLogInfoList[i]._ColumnWidth - colwidth[i], recordHeight);
                                pGraphics.DrawString(colHeaderName, HeaderFont1, headertxtbrush, node1, textformat);
                            }
                            else
                            {
                                // This reduces to _shapeBR.X minus the column's left edge,
                                // trimming the text box to the right border.
                                int i2 = colwidth[i] + (int)EmailLogInfoList[i]._ColumnWidth - colwidth[i] - ((colwidth[i] + (int)EmailLogInfoList[i]._ColumnWidth) - _shapeBR.X);
                                node1 = new Rectangle(colwidth[i], objY1, i2, recordHeight);
                                pGraphics.DrawString(colHeaderName, HeaderFont1, headertxtbrush, node1, textformat);
                            }
                        }
                        else
                        {
                            // Clipping compares against _shapeBR.X, the stored corner, not the
                            // swapped objX2.
                            if (colwidth[i + 1] <= _shapeBR.X)
                            {
                                node1 = new Rectangle(colwidth[i], objY1, colwidth[i + 1] - colwidth[i], recordHeight);
                                pGraphics.DrawString(colHeaderName, HeaderFont1, headertxtbrush, node1, textformat);
                            }
                            else
                            {
                                // Example: box from x 100 to 300; column 2 starts at 240 and the
                                // next edge 310 passes 300, so the header width is 300 - 240 = 60
                                // and column 3 is skipped.
                                int i2 = colwidth[i + 1] - colwidth[i] - (colwidth[i + 1] - _shapeBR.X);
                                node1 = new Rectangle(colwidth[i], objY1, i2, recordHeight);
                                pGraphics.DrawString(colHeaderName, HeaderFont1, headertxtbrush, node1, textformat);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "Grids"
            if (ShowGrid == 1)
            {
                // Example: height 100 gives rows = 3, so lines are drawn at objY1 + 30 and objY1 +
                // 60; the bottom border closes the last row.
                int rows = _shapeHeight / recordHeight;
                int rScaleHeight = objY1 + recordHeight;
                for (int i = 0; i < rows - 1; i++)
                {
                    pGraphics.DrawLine(new Pen(gridbrush), objX1, rScaleHeight, objX1 + _shapeWidth, rScaleHeight);
                    rScaleHeight += recordHeight;
                }
            }
            else
            {
                // Without the full grid, a single underline separates the header when there is
                // room for it.
                if (_shapeHeight > 40)
                    pGraphics.DrawLine(new Pen(gridbrush), objX1, objY1 + 30, objX1 + _shapeWidth, objY1 + 30);
            }
            #endregion

            // The stored, possibly unswapped corners go into the record; Convert.ToInt16 throws if
            // a coordinate falls outside -32768..32767.
            _shapeEV3Shape._TopLeftX  = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        #region Function for Save n Export
        public override void WriteXML(FileStream pfilestream, String SavePath)
        {
            DataSet ds = new DataSet();
            // Template path under the current working directory, used only when no saved file
            // exists yet.
            String strXMLFileFullPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((6 + 100)) + CommonConstants.objectXMLFileExtension;
            SavePath = SavePath + "\\" + Convert.ToString((6 + 100)) + CommonConstants.objectXMLFileExtension;
            DataTable table = new DataTable();

            // An existing file gets this object's row appended, so every object of this type saved
            // to the same folder ends up in one table.
            if (File.Exists(SavePath))
            {
                ds.ReadXml(SavePath);
                table = ds.Tables["ObjInfo"];
            }
            else
            {
                ds.ReadXml(strXMLFileFullPath);
                table = ds.Tables["ObjInfo"];
                // Template rows are cleared so a new file starts with only the objects written in
                // this save.
                table.Rows.Clear();
            }
            DataRow dr;
            dr = table.NewRow();
            dr["ObjID"] = ObjectID;
            dr["Grid"] = _emaillogGrid;
            dr["GridColr"] = _logGridTrueCol;

            // Saving the same ObjID twice adds a second row; ReadXML then uses only the first
            // match.
            table.Rows.Add(dr);
            table.AcceptChanges();
            // The whole data set is rewritten each call, so objects saved earlier in the same
            // folder are kept.
            ds.WriteXml(SavePath);
            table.Dispose();
        }

        public override void ReadXML(FileStream pfilestream, String pFilePath, Int32 pObjID)
        {
            DataSet ds = new DataSet();
            // Builds the same file name as WriteXML, so both must use the same folder.
            pFilePath = pFilePath + "\\" + Convert.ToString(6 + 100) + CommonConstants.objectXMLFileExtension;
            // If the file is missing, nothing changes, not even ObjectID.
            if (File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);
                ds.ReadXml(pFilePath);
                DataTable dt = ds.Tables["ObjInfo"];
                // Rows are matched by ObjID, and only the first match is used.
                DataRow[] result = dt.Select("ObjID = '" + ObjectID + "'");
                if (result.Length > 0)
                {
                    ObjectID = Convert.ToUInt32(result[0]["ObjID"]);
                    // A file lacking the Grid or GridColr column leaves that field as it was.
                    if (ds.Tables["ObjInfo"].Columns.Contains("Grid"))
                    {
                        _emaillogGrid = Convert.ToByte(result[0]["Grid"]);
                    }
                    if (ds.Tables["ObjInfo"].Columns.Contains("GridColr"))
                    {
                        _logGridTrueCol = Convert.ToUInt32(result[0]["GridColr"]);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Describes one header column: its caption, colour and pixel width; Draw reads the caption
        /// and width.
        /// </summary>
        public struct EmailLogInfoQT
        {
            public string _HeaderName;
            public uint _Color;
            public uint _ColumnWidth;
        }

        public UInt32 ObjectCount
        {
           get { return _ObjectCount; }
		}

        /// <summary>
        /// Exposes the grid flag that Draw tests for the value 1 and the XML methods persist.
        /// </summary>
        public Byte ShowGrid
        {
            get
            {
                return _emaillogGrid;
            }
            set
            {
                _emaillogGrid = value;
            }
        }

        /// <summary>
        /// Grid colour Draw uses for separators and row lines, persisted as GridColr.
        /// </summary>
        public UInt32 LogEmailGridTrueCol
        {
            get { return _logGridTrueCol; }
            set
            {
                _logGridTrueCol = value;
            }
        }
    }
	#endregion
}
