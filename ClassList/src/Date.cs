/*
 * Defines a screen object that shows the current date in one of six day/month/year layouts. It can
 * prefix the text with a fixed four-character tag. It saves its format and day flag as two bytes
 * after the animation data and indirect-address tag, and also as a row in a shared XML file. Draw
 * builds the date string and sizes the object to fit the text. It renders with a mapped font on QT
 * products, with a GDI font sized to the fixed pixel fonts on most others, and for 4020-compatible
 * products with a bitmap glyph table via DrawForResizing, DisplayPrizmFontText and
 * displayPrizmchar. Draw also updates the _shapeEV3Shape corner coordinates. A static counter
 * shared by all instances numbers each object as it is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Drawing;




namespace ClassList
{
	/// <summary>
	/// Marked [Serializable] so instances can go through .NET binary serialization along with their
	/// inherited shape state.
	/// </summary>
	[Serializable()]
	public class Date : Rectangular
	{
		/// <summary>
		/// Layout selector read by Draw: 0 to 5 pick the six layouts, and any other value leaves
		/// the date text empty.
		/// </summary>
		private byte _dateFormat;
		/// <summary>
		/// Per-instance sequence number taken from the static _dateObjectID counter when a
		/// constructor runs.
		/// </summary>
		private uint _dateObjectCount = 0;
		/// <summary>
		/// Draw rebuilds _shapeBR from _dateWidth and _dateHeight before laying out the text; the
		/// 4020-compatible branch overwrites both with 12 pixels per character and 16.
		/// </summary>
		private int _dateHeight;
		private int _dateWidth;
		private int _fontheight;
		/// <summary>
		/// Point size chosen in Draw from ShapeFont (7.2, 9.7, 14.3 or 27.0) and used with
		/// _dateFont to imitate the fixed pixel fonts.
		/// </summary>
		private float _datefontsize;
		private byte _dateBorderStyle;
		/// <summary>
		/// Read and written as one byte; when it equals 1, Draw puts the fixed prefix in front of
		/// the date.
		/// </summary>
		private byte _dateDay;
		private string _dateFont = "Courier New";
		private uint _dateTextTrueCol;
		private uint _dateTrueBgCol;
		/// <summary>
		/// When true, the background brush uses _Transparency_Key as alpha, and with 0 the fill is
		/// fully transparent.
		/// </summary>
		private bool _dateTransparency = false;
		private int _Transparency_Key = 0;
		/// <summary>
		/// Font used only on QT products for drawing, sizing and XML; convertApplication rescales
		/// it.
		/// </summary>
		private Font _dateMappedFont = new Font("Arial", 10, FontStyle.Regular);
		/// <summary>
		/// Shared by every instance; constructors pre-increment it, so the first object gets count
		/// 1. SetDateValues sets it back to 1.
		/// </summary>
		private static UInt32 _dateObjectID = 0;

		/// <summary>
		/// Default object: a 10x10 box at the origin, format 0, white background, black text, no
		/// border, 5x7 font.
		/// </summary>
		public Date()
		{
			_shapeTL.X = 0;
			_shapeTL.Y = 0;
			_shapeBR.X = 10;
			_shapeBR.Y = 10;
			_shapeID = DrawingObjects.DATE;
			_dateFormat = 0;
			_dateObjectCount = ++_dateObjectID;
			_shapeEV3Shape._ObjectType = Convert.ToByte(8);
			// The sizes are the marshalled struct size plus the tag bytes plus 2 for the format
			// and day bytes Write appends. The screen-object size leaves out 4 of those bytes.
			// Convert.ToByte throws OverflowException if a total passes 255.
			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 2);
			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 2);
			_dateHeight = 30;
			_dateWidth = 95;
			_dateDay = 0;
			_shapeLineWidth = 1;
			ShapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			ShapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
			// Palette indexes 26 (background) and 0 (text) are passed through
			// GetInitializationColorIndex with the palette's row count.
			ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
			ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
			ShapeBorder = Convert.ToByte(BorderType.NONE);
			ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
			// Animation tags get the default register tag only outside factory screens.
			if (!CommonConstants.blIsFactoryScreen)
			{
				ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
				FlashAnimationTagID = CommonConstants.DefaultRegTagId;
			}
		}
		/// <summary>
		/// Copy constructor: takes geometry, format, colours, font, transparency, animation and day
		/// from pB. It sets its own Z level to 0 and line width to 1. _dateMappedFont is a
		/// reference type, so both objects share the same Font instance.
		/// </summary>
		public Date(Date pB)
		{
			_shapeTL.X = pB._shapeTL.X;
			_shapeTL.Y = pB._shapeTL.Y;
			_shapeBR.X = pB._shapeBR.X;
			_shapeBR.Y = pB._shapeBR.Y;
			_shapeZLevel = 0;
			_shapeLineWidth = 1;
			_shapeID = DrawingObjects.DATE;
			ShapeName = CommonConstants.StrDate;
			// The copy gets a fresh sequence number rather than pB's.
			_dateObjectCount = ++_dateObjectID;
			_shapeEV3Shape._ObjectType = Convert.ToByte(8);
			_dateFormat = pB._dateFormat;
            //number color
			ShapeFgTrueCol = pB.ShapeFgTrueCol;
            //background color
			ShapeBgTrueCol = pB.ShapeBgTrueCol;
			ShapeFgColor = pB.ShapeFgColor;
			ShapeBgColor = pB.ShapeBgColor;
			_dateHeight = pB._dateHeight;
			_dateWidth = pB._dateWidth;
			ShapeFont = pB.ShapeFont;
			ev3ScreenObject = pB.ev3ScreenObject;
			_dateMappedFont = pB._dateMappedFont;
			_dateTransparency = pB._dateTransparency;
			SetAnimation(pB);
			_dateDay = pB.Day;
		}
		/// <summary>
		/// The end corner given here only lasts until the first Draw, which rebuilds _shapeBR from
		/// _dateWidth and _dateHeight.
		/// </summary>
		public Date(int startX, int startY, int endX, int endY)
		{
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			_shapeZLevel = 0;
			_shapeID = DrawingObjects.DATE;
			ShapeName = CommonConstants.StrDate;
			_shapeEV3Shape._ObjectType = Convert.ToByte(8);
			_dateObjectCount = ++_dateObjectID;
			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 2);
			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 2);
			_dateFormat = 0;
			ShapeBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			ShapeFgTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
			ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
			ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
			_dateHeight = 30;
			_dateWidth = 95;
		}

		/// <summary>
		/// The read order must match Write: animation block, indirect tag bytes, format byte, day
		/// byte. ReadByte returns -1 at end of stream, and Convert.ToByte(-1) then throws
		/// OverflowException.
		/// </summary>
		public override void Read(FileStream pfilestream)
		{
			ReadAnimation(pfilestream);
			pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
			_dateFormat = Convert.ToByte(pfilestream.ReadByte());
			_dateDay = Convert.ToByte(pfilestream.ReadByte());
			// Moves the top-left back by 2 for a single border or 4 for a double border. This
			// matches the inset that Draw adds when it stores _TopLeftX and _TopLeftY.
			if (ShapeBorder == Convert.ToByte(BorderType.SINGLE))
			{
				_shapeTL.X -= 2;
				_shapeTL.Y -= 2;
			}
			else if (ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
			{
				_shapeTL.X -= 4;
				_shapeTL.Y -= 4;
			}
			// Thickness is used as the glyph-table index 0 to 3 in DisplayPrizmFontText, so larger
			// values are reset to 0.
			if (_shapeEV3Shape._Thickness > 3)
			{
				_shapeEV3Shape._Thickness = 0;
			}
		}

		/// <summary>
		/// The two trailing bytes are the ones counted as the "+2" in the constructors and as
		/// totSize in SetTotalSize.
		/// </summary>
		public override void Write(FileStream pfilestream)
		{
			WriteAnimation(pfilestream);
			pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
			pfilestream.WriteByte(_dateFormat);
			pfilestream.WriteByte(_dateDay);
		}

		public override void Draw(Graphics pG)
		{
			StringFormat objformat = new StringFormat();
			int iWidth = 0;
			// The box always starts from the stored width and height; later steps replace it with
			// the measured text rectangle.
			_shapeBR.X = _shapeTL.X + _dateWidth;
			_shapeBR.Y = _shapeTL.Y + _dateHeight;
			int x1 = _shapeTL.X;
			int y1 = _shapeTL.Y;
			int x2 = _shapeBR.X;
			int y2 = _shapeBR.Y;
			int temp;
			if (x1 > x2)
			{
				temp = x1;
				x1 = x2;
				x2 = temp;
			}
			if (y1 > y2)
			{
				temp = y1;
				y1 = y2;
				y2 = temp;
			}
			// Fixed-grid products are forced to the 10x14 font before the point size is chosen.
			if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				if (ShapeFont != Convert.ToByte(PrizmFont.TENxFOURTEEN))
					ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);
			}
			// Any ShapeFont value not listed leaves _datefontsize at its previous value.
			if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
				_datefontsize = 7.2F;
			else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
				_datefontsize = 9.7F;
			else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
				_datefontsize = 14.3F;
			else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
				_datefontsize = 27.0F;
			string strdate = "";
			string dod = "";
			string moy = "";
			string ydd = "";
			string yydd = "";
			// ydd drops the first two characters of the year string, so a four-digit year gives
			// its last two digits; yydd keeps all four.
			dod = Convert.ToString(System.DateTime.Now.Day);
			moy = Convert.ToString(System.DateTime.Now.Month);
			ydd = System.DateTime.Now.Year.ToString().Substring(2);
			yydd = System.DateTime.Now.Year.ToString();
			if (System.DateTime.Now.Day < 10)
			{
				// Adding the int 0 to a string concatenates, so day 7 becomes "07"; the month is
				// padded the same way.
				dod = 0 + dod;
			}
			if (System.DateTime.Now.Month < 10)
			{
				moy = 0 + moy;
			}

			// Layouts: 0 dd/mm/yy, 1 mm/dd/yy, 2 yy/mm/dd, 3 dd/mm/yyyy, 4 mm/dd/yyyy, 5
			// yyyy/mm/dd. For example, day 5 and month 11 in format 1 give "11/05/yy".
			if (_dateFormat == 0)
			{
				strdate = dod + "/" + moy + "/" + ydd;

			}
			else if (_dateFormat == 1)
			{

				strdate = moy + "/" + dod + "/" + ydd;
			}
			else if (_dateFormat == 2)
			{
				strdate = ydd + "/" + moy + "/" + dod;

			}
			else if (_dateFormat == 3)
			{

				strdate = dod + "/" + moy + "/" + yydd;
			}
			else if (_dateFormat == 4)
			{

				strdate = moy + "/" + dod + "/" + yydd;
			}
			else if (_dateFormat == 5)
			{
				strdate = yydd + "/" + moy + "/" + dod;
			}
			// The prefix adds four characters, so an 8-character date becomes 12. Every width
			// computed from strdate.Length below grows to match.
			if (Day == 1)
			{
				strdate = strdate.Insert(0, "XXX:");
			}

			// On 4020-compatible products each character takes a 12x16 cell, so 8 characters give
			// a 96x16 box. Drawing goes to the glyph renderer and returns here, skipping all GDI
			// font sizing.
			if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
			{
				_dateWidth = strdate.Length * 12;
				_dateHeight = 16;
				_shapeBR.X = _shapeTL.X + _dateWidth;
				_shapeBR.Y = _shapeTL.Y + _dateHeight;
				DrawForResizing(strdate, pG);
				return;
			}
			// The box is the measured text plus 3 pixels of width and 8 of height.
			SizeF strsize = pG.MeasureString(strdate, new Font(_dateFont, _datefontsize * pG.PageScale));
			Rectangle datedotmatrixrectangle = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(strsize.Width) + 3, Convert.ToInt32(strsize.Height) + 8);
			// Text-based products use the truncated point size plus 1 as the height, so 14.3 gives
			// 15.
			if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
				datedotmatrixrectangle = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(strsize.Width) + 3, (int)_datefontsize + 1);
			// On QT products with a mapped font, the box is re-measured with that font and widened
			// by one eighth; a measured width of 80 gives 90.
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				if (_dateMappedFont.Size > 0)
				{
					int iFontSize = Convert.ToInt32(_dateMappedFont.Size);
					SizeF stringSize1 = pG.MeasureString(strdate, new Font(_dateMappedFont.FontFamily.Name, iFontSize * pG.PageScale, _dateMappedFont.Style));
					datedotmatrixrectangle = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(stringSize1.Width + (stringSize1.Width / 8)), Convert.ToInt32(stringSize1.Height) + 8);
				}
				System.Drawing.SolidBrush bgbrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb((int)_shapeBgTrueCol));
				// The transparent brush keeps the palette RGB of the ev3 background and changes
				// only the alpha.
				if (this.Transparency)
				{
					bgbrush = new SolidBrush(Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 2]));
				}
				pG.FillRectangle(bgbrush, datedotmatrixrectangle);
			}
			else
			{
				// Palette rows hold red, green and blue in columns 0 to 2 and are indexed by the
				// ev3 background colour.
				System.Drawing.SolidBrush bgbrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 2]));
				if (this.Transparency)
				{
					bgbrush = new SolidBrush(Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._BGColor, 2]));
				}
				pG.FillRectangle(bgbrush, datedotmatrixrectangle);
			}
			// Text is centred both ways inside whichever rectangle was chosen.
			objformat.LineAlignment = StringAlignment.Center;
			objformat.Alignment = StringAlignment.Center;
			int fsize = 0;
			// On QT products the text is drawn only when the mapped font's rounded size is above
			// 0; otherwise just the background is filled.
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				string fname = _dateMappedFont.Name;
				fsize = Convert.ToInt32(_dateMappedFont.Size);
				FontStyle fstyle = _dateMappedFont.Style;
				if (fsize > 0)
				{
					int tempfsize = fsize;
					Font objFont1 = new Font(fname, fsize * pG.PageScale, fstyle);
					int width = 0;
					if (fname == "Arial")
					{
						if (fsize > 60)
						{
							width = fsize / 20;
						}
					}
					objFont1 = new Font(fname, fsize * pG.PageScale, fstyle);
					pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					SizeF stringSize = pG.MeasureString(strdate, objFont1);
					datedotmatrixrectangle = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(stringSize.Width + (stringSize.Width / 8)), Convert.ToInt32(stringSize.Height) + 8);
					// Fonts above 48 points get 14 extra pixels of height instead of 8, so tall
					// glyphs fit in the box.
					if (fsize <= 48)
					{
						pG.DrawString(strdate, objFont1, new SolidBrush(System.Drawing.Color.FromArgb((int)_shapeFgTrueCol)), datedotmatrixrectangle, objformat);
					}
					else
					{
						datedotmatrixrectangle = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(stringSize.Width + (stringSize.Width / 8)), Convert.ToInt32(stringSize.Height) + 14);
						pG.DrawString(strdate, objFont1, new SolidBrush(System.Drawing.Color.FromArgb((int)_shapeFgTrueCol)), datedotmatrixrectangle, objformat);
					}
				}
			}
			else
			{
				// Other products draw in the palette text colour with the GDI font sized above.
				System.Drawing.SolidBrush forebrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)this.ev3ScreenObject._FGColor, 2]));
				pG.DrawString(strdate, new Font(_dateFont, _datefontsize * pG.PageScale), forebrush, datedotmatrixrectangle, objformat);
			}
			// The shape adopts the drawn rectangle, so each Draw resizes the object to fit the
			// current text.
			_shapeTL.X = datedotmatrixrectangle.Left;
			_shapeTL.Y = datedotmatrixrectangle.Top;
			_shapeBR.X = datedotmatrixrectangle.Right;
			_shapeBR.Y = datedotmatrixrectangle.Bottom;
			x1 = _shapeTL.X;
			y1 = _shapeTL.Y;
			x2 = _shapeBR.X;
			y2 = _shapeBR.Y;

			// A single border draws one rectangle and sets the inset to 2. A double border adds a
			// second rectangle 2 pixels outside and sets the inset to 4; its width comes from the
			// GDI-measured strsize plus 7.
			if (ShapeBorder == (byte)BorderType.SINGLE)
			{
				iWidth = 2;
				pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), datedotmatrixrectangle);
			}
			else if (ShapeBorder == (byte)BorderType.DOUBLE)
			{
				iWidth = 4;
				pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), datedotmatrixrectangle);
				Rectangle tempRectangle = new Rectangle(_shapeTL.X - 2, _shapeTL.Y - 2, Convert.ToInt32(strsize.Width) + 7, datedotmatrixrectangle.Height + 4);
				pG.DrawRectangle(new Pen(System.Drawing.Color.Black, _shapeLineWidth), tempRectangle);
			}
			// On QT products the ev3 bottom-right is the shape corner pushed out by the border
			// inset.
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + iWidth);
				_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + iWidth);
			}
			else
			{
				// Other products compute the ev3 extent from the character cell: 6, 8, 12 or 24
				// pixels wide per character. For example, 8 characters in 5x7 at x 10 with no
				// border give 10+48-1 = 57, and the bottom is the top plus 8.
				if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
				{
					_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (6 * strdate.Length) - 1 + iWidth);
					_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 8 + iWidth);
				}
				else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
				{
					_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (8 * strdate.Length) - 1 + iWidth);
					_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 16 + iWidth);
				}
				else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
				{
					_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (12 * strdate.Length) - 1 + iWidth);
					_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 16 + iWidth);
				}
				else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
				{
					_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + (24 * strdate.Length) - 1 + iWidth);
					_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeTL.Y + 32 + iWidth);
				}
			}
			// The ev3 top-left is offset by the border inset; Convert.ToInt16 throws if a
			// coordinate leaves the Int16 range.
			_shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + iWidth);
			_shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + iWidth);

		}
		/// <summary>
		/// Renders the preview through the bitmap glyph path. It normalises the corners, stores the
		/// shape size, picks true or palette colours, passes ev3 Thickness and Border to
		/// DisplayPrizmFontText, then stores the ev3 corners inset by the border width.
		/// </summary>
		private void DrawForResizing(string str, Graphics pG)
		{
			StringFormat objformat = new StringFormat();
			string strdata = String.Empty;

			int x1 = _shapeTL.X;
			int y1 = _shapeTL.Y;
			int x2 = _shapeBR.X;
			int y2 = _shapeBR.Y;
			float scale = pG.PageScale;
			int iWidth = 0;
			int temp;
			if (x1 > x2)
			{
				temp = x1;
				x1 = x2;
				x2 = temp;
			}
			if (y1 > y2)
			{
				temp = y1;
				y1 = y2;
				y2 = temp;
			}
			// Width and height come from the normalised corners, so they are never negative here.
			_shapeHeight = y2 - y1;
			_shapeWidth = x2 - x1;
			_shapeSize.Height = _shapeHeight;
			_shapeSize.Width = _shapeWidth;
			// Text-based products are forced to the 10x14 font.
			if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
				ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);
			System.Drawing.Color bgcolor = new System.Drawing.Color();
			System.Drawing.Color fgcolor = new System.Drawing.Color();
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				bgcolor = System.Drawing.Color.FromArgb((int)_shapeBgTrueCol);
				fgcolor = System.Drawing.Color.FromArgb((int)_shapeFgTrueCol);
			}
			else
			{
				bgcolor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]);
				fgcolor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);
			}
			Rectangle theRect = new Rectangle(x1, y1, _shapeSize.Width, _shapeSize.Height);
			// The border width here comes from ev3ScreenObject._Border, which is also what
			// DisplayPrizmFontText uses for drawing.
			if (ev3ScreenObject._Border == (byte)BorderType.SINGLE)
			{
				iWidth = 2;
			}
			else if (ev3ScreenObject._Border == (byte)BorderType.DOUBLE)
			{
				iWidth = 4;
			}
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
				_shapeTextColor = Color.FromArgb((int)_shapeFgTrueCol);
			else
				_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]);
			Brush textBrush = new System.Drawing.SolidBrush(_shapeTextColor);
			objformat.LineAlignment = StringAlignment.Near;
			objformat.Alignment = StringAlignment.Near;
			_shapeWidth = _shapeBR.X - _shapeTL.X;
			_shapeHeight = _shapeBR.Y - _shapeTL.Y;
			theRect = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeWidth, _shapeHeight);
			if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
				theRect = new Rectangle(x1, y1, _shapeSize.Width, _shapeSize.Height + 3);
			// ev3 Thickness is passed as the font argument, so it selects which glyph table and
			// cell size are used.
			this.DisplayPrizmFontText(str, ev3ScreenObject._Thickness, ev3ScreenObject._Border, fgcolor, bgcolor, pG);

			// The ev3 corners are inset on both sides. For example, (10,10)-(106,26) with a single
			// border becomes (12,12)-(104,24).
			_shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + iWidth);
			_shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + iWidth);
			_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - iWidth);
			_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - iWidth);
		}

		/// <summary>
		/// Draws text as a grid of fixed-size bitmap glyphs inside the shape. Font 0 uses 6x8
		/// cells, 1 uses 12x16, 2 uses 24x32 and 3 uses 9x16; any other value keeps the 12x16
		/// default. Border 1 or 2 draws one or two black frames before the cells are laid out.
		/// </summary>
		public void DisplayPrizmFontText(string TextObjectText, int font, int border, System.Drawing.Color FG, System.Drawing.Color BG, System.Drawing.Graphics pG)
		{
			int x_index = 0;
			int y_index = 0;
			int clsWidth = 0;
			int clsHeight = 0;
			int charwidth = 0;
			int charHeight = 0;
			int k = 0;
			int startIndex = 0;
			charwidth = 12;
			charHeight = 16;

            switch (font)
            {
                case 0:
                    charwidth = 6;
                    charHeight = 8;
                    break;

                case 1:
                    charwidth = 12;
                    charHeight = 16;
                    break;

                case 2:
                    charwidth = 24;
                    charHeight = 32;
                    break;

                case 3:
                    charwidth = 9;
                    charHeight = 16;
                    break;
            }

			Point p1 = new Point();
			Point p2 = new Point();
			Rectangle rectangle = new Rectangle();
			Pen p = new Pen(System.Drawing.Color.Black, 1);
			// Each frame sits 2 pixels inside the previous one, so p1 and p2 end at the innermost
			// frame's corners.
			if (border == 1)
			{
				p1 = _shapeTL;
				p2 = _shapeBR;
				p1.X += 2;
				p1.Y += 2;
				p2.X -= 2;
				p2.Y -= 2;
				rectangle.X = p1.X;
				rectangle.Y = p1.Y;
				rectangle.Width = p2.X - p1.X;
				rectangle.Height = p2.Y - p1.Y;
				pG.DrawRectangle(p, rectangle);
			}
			else if (border == 2)
			{
				p1 = _shapeTL;
				p2 = _shapeBR;
				p1.X += 2;
				p1.Y += 2;
				p2.X -= 2;
				p2.Y -= 2;
				rectangle.X = p1.X;
				rectangle.Y = p1.Y;
				rectangle.Width = p2.X - p1.X;
				rectangle.Height = p2.Y - p1.Y;
				pG.DrawRectangle(p, rectangle);
				p1.X += 2;
				p1.Y += 2;
				p2.X -= 2;
				p2.Y -= 2;
				rectangle.X = p1.X;
				rectangle.Y = p1.Y;
				rectangle.Width = p2.X - p1.X;
				rectangle.Height = p2.Y - p1.Y;
				pG.DrawRectangle(p, rectangle);
			}
			else
			{
				p1 = _shapeTL;
				p2 = _shapeBR;
			}

			// Cell counts use integer division, so partial cells are dropped. A 96x16 area with
			// font 1 holds 8 columns and 1 row.
			clsWidth = p2.X - p1.X;
			clsHeight = p2.Y - p1.Y;

			x_index = clsWidth / charwidth;
			y_index = clsHeight / charHeight;

			// The text origin moves 2 more pixels inward when a border is drawn.
			if (border == 1)  // single line display border
			{
				p1.X += 2;
				p1.Y += 2;
			}
			else if (border == 2)   // double line display border
			{
				p1.X += 2;
				p1.Y += 2;
			}



			Rectangle rect1 = new Rectangle();
			// With a border, the background fill starts 1 pixel up and left and is 2 pixels
			// smaller than the cell area.
			if (border > 0)
			{
				rect1.X = p1.X - 1;
				rect1.Y = p1.Y - 1;
				rect1.Width = clsWidth - 2;
				rect1.Height = clsHeight - 2;
			}
			else
			{
				rect1.X = p1.X;
				rect1.Y = p1.Y;
				rect1.Width = clsWidth;
				rect1.Height = clsHeight;
			}
			SolidBrush brush1 = new SolidBrush(BG);
			pG.FillRectangle(brush1, rect1);

			int temp = 0;
			k = 0;
			// Cells fill row by row until the text runs out, and characters beyond the grid's
			// capacity are not drawn. An empty string still draws one space glyph (code 32) before
			// both loops stop.
			for (int y = 0; y < y_index; y++)
			{
				for (int x = 0; x < x_index; x++)
				{
					if (k > TextObjectText.Length - 1)
						temp = 32;
					else
						temp = TextObjectText[k];
					// The four glyph tables are packed back to back with 256 glyphs each (6, 24,
					// 96 and 16 bytes per glyph), which gives the bases 0, 1536, 7680 and 32256.
					// For example, code 65 in font 1 starts at 1536+24*65 = 3096.
					switch (font)
					{
						case 0:
							startIndex = 6 * temp;
							break;
						case 1:
							startIndex = 1536 + 24 * temp;
							break;
						case 2:
							startIndex = 7680 + 96 * temp;
							break;
						case 3:
							startIndex = 32256 + 16 * temp;
							break;
					}
					displayPrizmchar(p1.X + (x * charwidth), p1.Y + (y * charHeight), charwidth, charHeight, FG, BG, startIndex, pG);
					k = k + 1;
					if (k >= TextObjectText.Length)
						break;
				}
				if (k >= TextObjectText.Length)
					break;
			}
		}
		/// <summary>
		/// Draws one glyph. Its bytes are vertical 8-pixel strips, charHeight/8 per column, read
		/// column by column from FontDataBuff; a 12x16 glyph reads 24 bytes. Bit l1 of each strip's
		/// 8-character binary string lands on row 7-l1 of that strip.
		/// </summary>
		public void displayPrizmchar(int startX, int startY, int charWidth, int charHeight, System.Drawing.Color FG, System.Drawing.Color BG, int startIndex, Graphics g)
		{
			int x1 = 0;
			int y1 = 0;
			byte[,] data = new byte[charHeight, charWidth];
			for (y1 = 0; y1 < charWidth; y1++)
			{
				for (x1 = 0; x1 < charHeight; x1++)
				{
					data[x1, y1] = 0;
				}
			}
			int xmax = charWidth;
			int ymax = charHeight / 8;
			int iIndex = 0;
			string sBit = "";
			ushort ch = 0;
			int l1 = 0;
			for (y1 = 0; y1 < xmax; y1++)
			{
				for (x1 = 0; x1 < ymax; x1++)
				{
					sBit = "";
					ch = 0;
					ch = CommonConstants.FontDataBuff[startIndex + iIndex];
					sBit = CommonConstants.FormatedDecimalToBinary(ch);
					iIndex++;
					int k = sBit.Length;
					for (l1 = 0; l1 < 8; l1++)
						data[7 - l1 + (8 * x1), y1] = (byte)sBit[l1];
				}
			}

			//  draw in a bmp
			Bitmap img = new Bitmap(charWidth, charHeight);
			// Only pixels whose bit character is '1' (0x31) are painted in the text colour. The
			// rest of the new bitmap stays transparent, so the background filled earlier shows
			// through.
			for (y1 = 0; y1 < charWidth; y1++)
			{
				for (x1 = 0; x1 < charHeight; x1++)
				{
					if (data[x1, y1] == 0x31)	//Font color
						img.SetPixel(y1, x1, FG);
				}
			}
			Rectangle rect1 = new Rectangle(startX, startY, charWidth, charHeight);
			g.DrawImage(img, rect1);
		}


		/// <summary>
		/// The two counted bytes are the format and day bytes Write appends. Adding animation bytes
		/// means the totals must be recomputed whenever animation changes, and Convert.ToByte
		/// throws if either total exceeds 255.
		/// </summary>
		public override void SetTotalSize()
		{
			int totSize = 0;
			int AnimationBytes = GetShapeAnimationBytes();
			totSize++;
			totSize++;
			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + AnimationBytes + totSize);
			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + AnimationBytes + totSize);
		}

		/// <summary>
		/// Checks animation tags first and falls back to the direct and indirect address tags only
		/// when no animation tag matches.
		/// </summary>
		public override bool IsShapeContainsTagID(int piTagID)
		{
			bool retVal = false;
			retVal = IsAnimationContainsTagID(piTagID);
			if (!retVal)
				retVal = IsDirIndAddressContainsTagID(piTagID);
			return retVal;
		}

		/// <summary>
		/// After the base conversion, QT products scale the mapped font by the smaller of the two
		/// resolution ratios, so the text shrinks enough for both axes, then refresh draw data. It
		/// always returns 0.
		/// </summary>
		public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
		{
			base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);

			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				float scaleX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
				float scaleY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
				float fontScale;
				fontScale = scaleX > scaleY ? scaleY : scaleX;
				if (this.MappedFont != null)
					this.MappedFont = new Font(MappedFont.Name, MappedFont.Size * fontScale, MappedFont.Style);
				this.getDrawData();
			}
			return 0;
		}

		/// <summary>
		/// Loads fixed defaults into the ev3 struct for a product id. Listed ids set background
		/// index 26 or 15 and thickness 2 or 1; other ids leave those two fields as they were. It
		/// also sets Day to 1, which turns the prefix on, and resets the shared counter for every
		/// instance.
		/// </summary>
		public void SetDateValues(int piProductId)
		{
			_shapeEV3Shape._AdjustingByte = 0;
			_shapeEV3Shape._Animation = 0;
			if ((piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230) || CommonConstants.IsProductCompatibleWith4043(piProductId))
			{
				_shapeEV3Shape._BGColor = 26;
			}
			else if ((piProductId == 5706 || piProductId == 3801) || piProductId == 5710)
			{
				_shapeEV3Shape._BGColor = 15;
			}
			if (piProductId == 3503 || piProductId == 5708 || piProductId == 5706 || piProductId == 3801 || piProductId == 1250 || piProductId == 1230 || CommonConstants.IsProductCompatibleWith4043(piProductId) || CommonConstants.IsProductCompatibleWith4070(piProductId))
			{
				_shapeEV3Shape._Thickness = 2;
				_datefontsize = 2;
			}
			else if (piProductId == 5712 || piProductId == 5710)
			{
				_shapeEV3Shape._Thickness = 1;
			}
			_shapeEV3Shape._Border = 0;
			_shapeEV3Shape._ColorAnimation = 0;
			_shapeEV3Shape._FGColor = 0;
			_shapeEV3Shape._FlashScrollSpeed = 0;
			_shapeEV3Shape._NumberOfAnotherChainedObject = 0;
			_shapeEV3Shape._ObjectNumber = 1;
			_shapeEV3Shape._ObjectType = 8;
			_shapeEV3Shape._ScreenObjectSize = 28;
			_shapeEV3Shape._ZLevel = 0;
			_dateBorderStyle = 0;
			_dateDay = 1;
			_dateFormat = 0;
			_dateObjectCount = 1;
			_dateObjectID = 1;
		}

		public UInt32 ObjectCount
		{
			get
			{
				return _dateObjectCount;
			}
		}

		/// <summary>
		/// Only 0 to 5 produce text in Draw.
		/// </summary>
		public Byte DateFormat
		{
			get { return _dateFormat; }
			set { _dateFormat = value; }
		}

		public Byte BorderStyle
		{
			get { return _dateBorderStyle; }
			set { _dateBorderStyle = value; }
		}


		public Boolean Transparency
		{
			get { return _dateTransparency; }
			set { _dateTransparency = value; }
		}
		/// <summary>
		/// A value of 1 makes Draw prefix the date; Read, Write and the XML methods all persist it.
		/// </summary>
		public Byte Day
		{
			get { return _dateDay; }
			set { _dateDay = value; }
		}

		public uint DateTextTrueCol
		{
			get
			{
				return _dateTextTrueCol;
			}
			set
			{
				_dateTextTrueCol = value;
			}
		}

		public uint DateTrueBgCol
		{
			get
			{
				return _dateTrueBgCol;
			}
			set
			{
				_dateTrueBgCol = value;
			}
		}

		/// <summary>
		/// Used by the QT drawing path, convertApplication and the XML font columns.
		/// </summary>
		public System.Drawing.Font MappedFont
		{
			get
			{
				return _dateMappedFont;
			}
			set
			{
				_dateMappedFont = value;
			}
		}
		/// <summary>
		/// Adds this object as a row to the per-type XML file named with type code 8 under
		/// SavePath. A missing file is started from the installed template, with its rows cleared
		/// and an empty Animation table copied from the shared animation template. The whole data
		/// set is then written back, so one file gathers rows for every date object.
		/// </summary>
		public override void WriteXML(FileStream pFileStream, String SavePath)
		{
			DataSet dstemplate = new DataSet();
			DataSet dsIndTag = new DataSet();
			string resName = System.IO.Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + Convert.ToString((byte)8) + CommonConstants.objectXMLFileExtension;
			string resIndTagName = System.IO.Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.ObjectAnimationXMLFile;
			SavePath = SavePath + @"\" + Convert.ToString((byte)8) + CommonConstants.objectXMLFileExtension;
			DataTable tblAnimation = new DataTable();
			DataTable tblObjInfo = new DataTable();
			if (System.IO.File.Exists(SavePath))
			{
				dstemplate.ReadXml(SavePath);
				tblAnimation = dstemplate.Tables["Animation"];
				tblObjInfo = dstemplate.Tables["ObjInfo"];
				// If an existing file has no Animation table, an empty one is added only when this
				// object actually uses animation.
				if (tblAnimation == null)
				{
					if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH || _shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION)
					{
						dsIndTag.ReadXml(resIndTagName);
						tblAnimation = dsIndTag.Tables["Animation"].Copy();
						tblAnimation.Rows.Clear();
						dstemplate.Tables.Add(tblAnimation);
					}
				}
			}
			else
			{
				dstemplate.ReadXml(resName);
				dsIndTag.ReadXml(resIndTagName);
				tblAnimation = dsIndTag.Tables["Animation"].Copy();
				tblObjInfo = dstemplate.Tables["ObjInfo"];
				tblAnimation.Rows.Clear();
				tblObjInfo.Rows.Clear();
				dstemplate.Tables.Add(tblAnimation);
			}

			// Animation rows are written only for show/hide, flash, both, or colour animation.
			if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH || _shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION)
				this.WriteAnimationXML(pFileStream, tblAnimation);

			// Font data is stored as family name, size and the integer value of the FontStyle
			// flags.
			DataRow drtemplate = tblObjInfo.NewRow();
			drtemplate["ObjID"] = ObjectID;
			drtemplate["DTgID"] = ShapeDirectAddressTagID;
			drtemplate["IDTgID"] = ShapeIdirectAddressTagID;
			drtemplate["DtFrmt"] = _dateFormat;
			drtemplate["DtDay"] = _dateDay;
			drtemplate["Trans"] = Transparency;
			drtemplate["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
			if (MappedFont == null)
				getDrawData();
			drtemplate["FntSz"] = MappedFont.Size;
			drtemplate["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString();

			tblObjInfo.Rows.Add(drtemplate);
			tblObjInfo.AcceptChanges();
			dstemplate.WriteXml(SavePath);
			if (tblAnimation != null)
				tblAnimation.Dispose();
			tblObjInfo.Dispose();
		}
		/// <summary>
		/// Loads this object's row, matched by ObjID compared as a string, from the per-type XML
		/// file. If the file is missing nothing changes, not even ObjectID. The Trans and font
		/// columns are optional, and an empty font name keeps the current mapped font.
		/// </summary>
		public override void ReadXML(FileStream pfilestream, String pFilePath, Int32 pObjID)
		{
			DataSet dsTemplate = new DataSet();
			pFilePath = pFilePath + @"\" + Convert.ToString((byte)8) + CommonConstants.objectXMLFileExtension;
			DataTable tblAnimation = new DataTable();
			DataTable tblObjInfo = new DataTable();
			if (System.IO.File.Exists(pFilePath))
			{
				ObjectID = Convert.ToUInt32(pObjID);
				dsTemplate.ReadXml(pFilePath);

				if (dsTemplate.Tables.Contains("Animation"))
				{
					tblAnimation = dsTemplate.Tables["Animation"];
					DataRow[] dr = tblAnimation.Select("ObjID = '" + ObjectID + "'");
					if (dr.Length > 0)
						ReadAnimationXML(pfilestream, dr[0]);
				}
				if (dsTemplate.Tables.Contains("ObjInfo"))
				{
					tblObjInfo = dsTemplate.Tables["ObjInfo"];
					DataRow[] dr = tblObjInfo.Select("ObjID = '" + ObjectID + "'");
					if (dr.Length > 0)
					{
						ObjectID = Convert.ToUInt32(dr[0]["ObjID"]);
						ShapeDirectAddressTagID = Convert.ToInt32(dr[0]["DTgID"]);
						ShapeIdirectAddressTagID = Convert.ToInt32(dr[0]["IDTgID"]);
						_dateFormat = Convert.ToByte(dr[0]["DtFrmt"]);
						_dateDay = Convert.ToByte(dr[0]["DtDay"]);
						if (dsTemplate.Tables["ObjInfo"].Columns.Contains("Trans"))
							_dateTransparency = Convert.ToBoolean(dr[0]["Trans"]);

						#region Extracting MapedFont Properties
						String fntName = string.Empty;
						float fntSize = 0;
						int fntStyle = 0;
						if (dsTemplate.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm"))
							fntName = dr[0]["ChrOfFaceNm"].ToString();
						if (dsTemplate.Tables["ObjInfo"].Columns.Contains("FntSz"))
							fntSize = CommonConstants.ConvertStringToFloat(dr[0]["FntSz"].ToString());
						if (dsTemplate.Tables["ObjInfo"].Columns.Contains("FntStyle"))
							fntStyle = Convert.ToInt32(dr[0]["FntStyle"]);
						if (fntName != null && fntName != "")
							this.MappedFont = new Font(fntName, fntSize, (FontStyle)fntStyle);
						#endregion


						// Applies the same border-inset correction as the binary Read and the same
						// thickness range rule.
						if (ShapeBorder == Convert.ToByte(BorderType.SINGLE))
						{
							_shapeTL.X -= 2;
							_shapeTL.Y -= 2;
						}
						else if (ShapeBorder == Convert.ToByte(BorderType.DOUBLE))
						{
							_shapeTL.X -= 4;
							_shapeTL.Y -= 4;
						}
						if (_shapeEV3Shape._Thickness > 3)
						{
							_shapeEV3Shape._Thickness = 0;
						}
					}
				}

			}
		}

	}
}
