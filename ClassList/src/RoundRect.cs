/*
 * Models a rounded rectangle shape for the screen editor and paints it with GDI+. Three
 * constructors set up default, copied or given corner coordinates, fill in palette or true
 * colours, and size the device object record (_shapeEV3Shape). Each constructor also takes the
 * next number from a class-wide counter. Draw works out the colours for the product type and
 * transparency, puts the corners in order, and builds the outline path. It uses DrawRoundRect for
 * true-colour products or transparent fills, and corner arcs of half the shape's extent otherwise,
 * then writes the corners back into the device record. CheckTransparent must be set before Draw to
 * take effect.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace ClassList
{
	[System.Serializable]
	public class RoundRect: Rectangular
	{
		/// <summary>
		/// Declarations of gdi32 functions for round rectangles, solid brushes, pens and GDI object
		/// selection and deletion, plus a colour helper.
		/// </summary>
		public class GDI32
		{
			[DllImport("gdi32.dll")]
			public static extern bool RoundRect(Rectangle lpRect, Point point);
			[DllImport("gdi32.dll")]
			public static extern bool RoundRect(IntPtr hdc,   int nLeftRect,   int  nTopRect,   int  nRightRect, int  nBottomRect, int  nWidth, int  nHeight);
			[DllImport("gdi32.dll")]
			public static extern IntPtr CreateSolidBrush(uint crColor);
			[DllImport("gdi32.dll")]
			public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, uint crColor);
			[DllImport("gdi32.dll")]
			public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
			[DllImport("gdi32.dll")]
			public static extern bool DeleteObject(IntPtr hObject);
			/// <summary>
			/// Masks ToArgb's 0xAARRGGBB value to its low 24 bits, dropping alpha: opaque red
			/// (0xFFFF0000) gives 0xFF0000.
			/// </summary>
			public static int RGB(Color color)
			{
				return ((color.ToArgb()) & 0xFFFFFF);
			}
		}
	    /// <summary>
	    /// Class-wide counter; each constructor pre-increments it, so the first instance gets 1,
	    /// the second 2, and so on.
	    /// </summary>
	    static private uint _roundRectObjectID = 0;
		uint _roundRectObjectCount = 0;
		/// <summary>
		/// Set through CheckTransparent; on true-colour products Draw then paints the outline in
		/// Color.Transparent.
		/// </summary>
		bool _checkTransparency = false;
		/// <summary>
		/// Alpha that Draw gives the fill (and on true-colour products the gradient colour) when
		/// Transparency is on; nothing in this class assigns it after initialisation, so such fills
		/// get alpha 0, fully transparent.
		/// </summary>
		int _Transparency_Key = 0;
		/// <summary>
		/// Builds a 10x10 shape at the origin with palette entry 0 for line and pattern colours,
		/// entry 26 for fill, black/white/black true colours and a 13-pixel minimum each way.
		/// </summary>
		public RoundRect()
		{
			this._shapeTL.X = 0;
			this._shapeTL.Y = 0;
			this._shapeBR.X = 10;
			this._shapeBR.Y = 10;
			this._shapeID = DrawingObjects.ROUNDRECT;
			// Convert.ToByte throws OverflowException if the computed palette index falls outside
			// 0-255.
			uint colorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this._shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
            this._shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
		    this._shapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            this._shapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            this._rectangleTruePatternCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
			 colorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
			 this._shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
			this._shapeLineWidth = 1;
			this._shapeMinimumWidth = 13;
			this._shapeMinimumHeight = 13;
			this._rectangleFillPattern = 0;
			this._shapeEV3Shape._ObjectType = Convert.ToByte(12);
			// ScreenObjectSize is the record size plus the tag length (the -4 and +4 cancel), and
			// ObjectSize is 4 bytes more; Convert.ToByte throws once either exceeds 255.
			this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
			this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
			// Pre-increment, so numbering starts at 1 and each instance keeps the value it drew.
			this._roundRectObjectCount = ++_roundRectObjectID;
			// Outside factory screens both animation tags start at the default register tag.
			if (!CommonConstants.blIsFactoryScreen)
			{
				ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
				FlashAnimationTagID = CommonConstants.DefaultRegTagId;
			}
		}
		/// <summary>
		/// Copies geometry, brush, colours, gradient, line style, animation and transparency from
		/// pR but draws a fresh object number; _checkTransparency and _Transparency_Key are not
		/// copied, so they keep their initial values.
		/// </summary>
		public RoundRect(RoundRect pR)
		{
            // Runs before any field of pR is read, raising whatever minimum the base set up to at
            // least 13.
            if (this._shapeMinimumWidth < 13)
			{
                this._shapeMinimumWidth = 13;
			}
            if (this._shapeMinimumHeight < 13)
			{
                this._shapeMinimumHeight = 13;
			}
            this.ev3ScreenObject = pR.ev3ScreenObject;
            this._shapeTL.X = pR._shapeTL.X;
            this._shapeTL.Y = pR._shapeTL.Y;
            this._shapeBR.X = pR._shapeBR.X;
            this._shapeBR.Y = pR._shapeBR.Y;
			this._shapeID = DrawingObjects.ROUNDRECT;
			this._shapeLineWidth = 1;
			this.ShapeName = CommonConstants.StrRoundRectangle;
            this._shapeBrushType = pR._shapeBrushType;
            this._shapeBrushValue = pR._shapeBrushValue;
            this._shapeFillColor = pR._shapeFillColor;
            this._shapeLineColor = pR._shapeLineColor;
			// True-colour products copy the 32-bit colours; others store palette indexes derived
			// from the copied fill and line colours in the device record.
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
                this._shapeFgTrueCol = pR._shapeFgTrueCol;
                this._shapeBgTrueCol = pR._shapeBgTrueCol;
                this._rectangleTruePatternCol = pR._rectangleTruePatternCol;
			}
			else
			{
		        this._shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(this._shapeFillColor);
		        this._shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(this._shapeLineColor);
			}
		    this._shapeGradientFillTrueColor = pR._shapeGradientFillTrueColor;
		    this._shapegradient = pR._shapegradient;
            this._shapeLineStyle = pR._shapeLineStyle;
			this._shapePatternColor = pR._shapePatternColor;
			this._shapeEV3Shape._ObjectType = Convert.ToByte(12);
			this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
			this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
			this._roundRectObjectCount = ++_roundRectObjectID;
			this.SetAnimation(pR);
			this._rectangleTransparency = pR.Transparency;
		}
		/// <summary>
		/// Stores the corners as given; width and height come out negative when the end lies left
		/// of or above the start, and Draw later swaps the corners into order. No minimum size or
		/// animation defaults are set here.
		/// </summary>
		public RoundRect(int pStartX, int pStartY, int pEndX, int pEndY)
		{
			this._shapeTL.X = pStartX;
			this._shapeTL.Y = pStartY;
			this._shapeBR.X = pEndX;
			this._shapeBR.Y = pEndY;
			this._shapeHeight = pEndY - pStartY;
			this._shapeWidth = pEndX - pStartX;
			this._shapeZLevel = 0;
			this._shapeLineWidth = 1;
			this._shapeID = DrawingObjects.ROUNDRECT;
			this.ShapeName = CommonConstants.StrRoundRectangle;
			uint colorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this._shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
            this._shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
		    this._shapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            this._shapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            this._rectangleTruePatternCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
		    colorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
			this._shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex,0],CommonConstants.ProductDataInfo.ColorArray[colorIndex,1],CommonConstants.ProductDataInfo.ColorArray[colorIndex,2]);
			this._rectangleFillPattern = 0;
			this._shapeEV3Shape._ObjectType = Convert.ToByte(12);
			this._shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 4);
			this._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);
			this._roundRectObjectCount = ++_roundRectObjectID;
		}
		public override void Draw(Graphics pGraphics)
		{
			Color old_clr = Color.Empty;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
                // True-colour products rebuild the GDI+ colours from the stored ARGB values on
                // every call, so changes to the true colours show on the next draw.
                this._shapeLineColor = Color.FromArgb((int)this._shapeFgTrueCol);
                this._shapeFillColor = Color.FromArgb((int)this._shapeBgTrueCol);
				if (this._checkTransparency)
				{
                    this._shapeLineColor = Color.Transparent;
				}
				// Transparent fills take alpha _Transparency_Key; otherwise the gradient colour is
				// forced opaque with alpha 255.
				if (Transparency)
				{
                    this._shapeFillColor = Color.FromArgb(this._Transparency_Key, (int) this._shapeFillColor.R, (int) this._shapeFillColor.G, (int) this._shapeFillColor.B);
                    this._shapeGradientFillTrueColor = Color.FromArgb(this._Transparency_Key, (int)this._shapeGradientFillTrueColor.R, (int)this._shapeGradientFillTrueColor.G, (int)this._shapeGradientFillTrueColor.B);
				}
				else
				{
                    this._shapeGradientFillTrueColor = Color.FromArgb(255, (int)this._shapeGradientFillTrueColor.R, (int)this._shapeGradientFillTrueColor.G, (int)this._shapeGradientFillTrueColor.B);
				}
                this._shapePatternColor = Color.FromArgb((int) RectangleTruePatternCol);
			}
			else if (Transparency)
			{
                old_clr = this._shapeFillColor;
                this._shapeFillColor = Color.FromArgb(this._Transparency_Key, (int) this._shapeFillColor.R, (int) this._shapeFillColor.G, (int) this._shapeFillColor.B);
			}
			Pen p;
			Brush b;
		    // Saved because the borderless branch overwrites _shapeLineColor; it is restored near
		    // the end.
		    Color clr = _shapeLineColor;
            // width and height hold the right and bottom coordinates here, not extents. The swaps
            // make x2,y2 the top-left: TL (30,40), BR (10,20) gives x2=10, width=30, y2=20,
            // height=40, so a 20x20 shape.
            int x2 = this._shapeTL.X;
			int y2 = this._shapeTL.Y;
            int width = this._shapeBR.X;
            int height = this._shapeBR.Y;
			int temp;
			if (x2 > width)
			{
				temp = x2;
				x2 = width;
				width = temp;
			}
			if (y2 > height)
			{
				temp = y2;
				y2 = height;
				height = temp;
			}
			this._shapeHeight = height - y2;
			this._shapeWidth = width - x2;
			this._shapeSize.Height = this._shapeHeight;
			this._shapeSize.Width = this._shapeWidth;
			// _shapeSize keeps the raw extent, possibly 0, while the drawing size is clamped to 2;
			// this keeps boundingRect non-empty for LinearGradientBrush.
			if (this._shapeHeight <= 0)
				this._shapeHeight = 2;
			if (this._shapeWidth <= 0)
				this._shapeWidth = 2;
			b = new SolidBrush(this._shapeFillColor);

            // With no border the outline is drawn in the fill colour so it merges with the fill.
            if (this._shapeEV3Shape._Border == 1)
			{
                p = new Pen(this._shapeLineColor, this._shapeLineWidth);
			}
			else
			{
                this._shapeLineColor = this._shapeFillColor;
                p = new Pen(this._shapeFillColor, this._shapeLineWidth);
			}
			int gtX = 0;
			int gtY = 0;
			if (((pGraphics.ClipBounds.Y >= 0) | (pGraphics.ClipBounds.X >= 0)))
			{
				gtX = Convert.ToInt32(-pGraphics.ClipBounds.X * pGraphics.PageScale);
				gtY = Convert.ToInt32(-pGraphics.ClipBounds.Y * pGraphics.PageScale);
			}
			Rectangle boundingRect = new Rectangle(x2, y2, this._shapeWidth, this._shapeHeight);
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
			    // Corner radius is a quarter of the smaller side using integer division: 40x30
			    // gives 30/4 = 7.
			    float radius = this._shapeWidth > this._shapeHeight ? this._shapeHeight/4 : this._shapeWidth / 4;

				SolidBrush solidbrush = new SolidBrush(this._shapeFillColor);
                LinearGradientBrush lgrbrush = new LinearGradientBrush(boundingRect, this._shapeFillColor, this._shapeGradientFillTrueColor, 270, true);

			    // DrawRoundRect itself picks the solid or gradient brush from ShapeGradient.
			    if (this.ShapeGradient == 0) this.DrawRoundRect(pGraphics, p, x2, y2, this._shapeWidth, this._shapeHeight, radius, lgrbrush, solidbrush);
                else this.DrawRoundRect(pGraphics, p, x2, y2, this._shapeWidth, this._shapeHeight, radius, lgrbrush, solidbrush); 
			}
            else if (this.Transparency)
			{
                float radius = this._shapeWidth > this._shapeHeight ? this._shapeHeight / 4 : this._shapeWidth / 4;
                
				SolidBrush solidbrush = new SolidBrush(this._shapeFillColor);
                LinearGradientBrush lgrbrush = new LinearGradientBrush(boundingRect, this._shapeFillColor, this._shapeGradientFillTrueColor, 270, true);
                
                this.DrawRoundRect(pGraphics, p, x2, y2, this._shapeWidth, this._shapeHeight, radius, lgrbrush, solidbrush); 
                // Puts back the fill colour saved before the alpha change.
                this._shapeFillColor = old_clr;
			}
			else
			{
				float scale = pGraphics.PageScale;
				// Pen width is the page scale truncated to an integer.
				int _tempWidth = (int) pGraphics.PageScale;
                // The same round rectangle gdi32 RoundRect drew on the HDC (gdi32 has no
                // counterpart under Mono): corner ellipses of half the shape's extent, filled with
                // the fill colour and outlined with a pen of the line colour.
                using (GraphicsPath roundRectPath = new GraphicsPath())
                using (Pen roundRectPen = new Pen(this._shapeLineColor, _tempWidth))
                {
                    // Corner ellipses span half the extent, and the path joins consecutive arcs
                    // with straight edges: a 40x20 shape has 20x10 ellipses and a straight top
                    // edge from x2+10 to x2+30. Arcs run clockwise from the top-left.
                    float ellipseWidth = this._shapeWidth / 2f;
                    float ellipseHeight = this._shapeHeight / 2f;
                    roundRectPath.AddArc(x2, y2, ellipseWidth, ellipseHeight, 180, 90);
                    roundRectPath.AddArc(width - ellipseWidth, y2, ellipseWidth, ellipseHeight, 270, 90);
                    roundRectPath.AddArc(width - ellipseWidth, height - ellipseHeight, ellipseWidth, ellipseHeight, 0, 90);
                    roundRectPath.AddArc(x2, height - ellipseHeight, ellipseWidth, ellipseHeight, 90, 90);
                    roundRectPath.CloseFigure();
                    pGraphics.FillPath(b, roundRectPath);
                    pGraphics.DrawPath(roundRectPen, roundRectPath);
                }
			}
            // The device record gets the stored corners, not the swapped ones; Convert.ToInt16
            // throws OverflowException for values beyond the 16-bit range.
            this._shapeEV3Shape._TopLeftX = System.Convert.ToInt16(this._shapeTL.X);
            this._shapeEV3Shape._TopLeftY = System.Convert.ToInt16(this._shapeTL.Y);
            this._shapeEV3Shape._BottomRightX = System.Convert.ToInt16(this._shapeBR.X);
            this._shapeEV3Shape._BottomRightY = System.Convert.ToInt16(this._shapeBR.Y);
            // Undoes the borderless branch's change so the stored line colour survives the draw.
            this._shapeLineColor = clr;
            p.Dispose();
            b.Dispose();
		}
        /// <summary>
        /// Builds a closed path clockwise from the top edge, with a quarter-circle arc of diameter
        /// 2*radius at each corner. It fills the path with sbr when ShapeGradient is 0 and with lgb
        /// otherwise, then outlines it with p. The caller keeps the brushes and pen; only the path
        /// is disposed here.
        /// </summary>
        public void DrawRoundRect(Graphics g, Pen p, float x, float y, float width, float height, float radius, LinearGradientBrush lgb, SolidBrush sbr)
		{
            var gp = new GraphicsPath();
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();

            if (this.ShapeGradient == 0) g.FillPath(sbr, gp);
            else g.FillPath(lgb, gp);

            g.DrawPath(p, gp);
            gp.Dispose();
		}
		/// <summary>
		/// Sequence number drawn from the class counter at construction.
		/// </summary>
		public uint ObjectCount
		{
			get
			{
				return this._roundRectObjectCount;
			}
		}
		/// <summary>
		/// Write-only; Draw reads it only on true-colour products.
		/// </summary>
		public bool CheckTransparent
		{
			set
			{
				this._checkTransparency = value;
			}
		}
	}
}
