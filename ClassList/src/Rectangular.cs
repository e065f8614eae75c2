/*
 * Handles the mouse geometry of box-shaped drawing objects while they are drawn, moved and
 * resized. SetResizePoint takes a mouse delta and a handle code and moves the top-left or
 * bottom-right corner, either snapping to the alphanumeric grid or keeping square-style bargraphs
 * and scales square. It then rolls back sizes that fall to the minimum, caps the bottom-right at
 * the form size and clamps the corners to zero. Along the way it calls ResizingGroup and
 * ResizingArcPie so group members and arc or pie control points follow the new bounds. It records
 * the pointer in x1 and y1, and when multiple resizing is on it publishes the handle move to
 * CommonConstants.g_Resize_ObjectInfo. OnMouseDown places the corners when drawing starts, and
 * PictureFormat picks the bitmap format once by probing GDI+.
 */
using System;
using System.Drawing;

namespace ClassList
{
	//*************************************
	//Definition of the Rectangular Class
	//*************************************
	public abstract partial class Rectangular : Shape
	{
		/// <summary>
		/// Format of the pictures kept in the unit's RGB555 colours. GDI+ on Mono cannot draw into a
		/// 16-bit bitmap; there the pictures are 32-bit (the download still takes 5 bits a colour).
		/// </summary>
		protected static readonly System.Drawing.Imaging.PixelFormat PictureFormat = CanDrawRgb555() ? System.Drawing.Imaging.PixelFormat.Format16bppRgb555 : System.Drawing.Imaging.PixelFormat.Format32bppRgb;

		/// <summary>
		/// Answers whether a Graphics can be created over a 1x1 RGB555 bitmap; any exception while
		/// creating either object counts as no, so PictureFormat falls back to 32-bit RGB.
		/// </summary>
		private static bool CanDrawRgb555()
		{
			// Both using blocks dispose the bitmap and the Graphics before the method returns,
			// even though the return sits inside them.
			try { using (Bitmap b = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format16bppRgb555)) using (Graphics.FromImage(b)) return true; }
			catch (Exception) { return false; }
		}


		/// <summary>
		/// Set the resizing point based on the side.
		/// </summary>
		/// <param name="dx">delta x</param>
		/// <param name="dy">delta y</param>
		/// <param name="side">which side should be resized</param>
		/// <param name="e">mouse event args</param>
		protected void SetResizePoint(ref int dx, ref int dy, int side, System.Windows.Forms.MouseEventArgs e)
		{
			Point tempTL;
			Point tempBR;
			int snappedX, snappedY;
			// Point is a struct, so these are independent copies of the corners, kept so the whole
			// resize can be undone if the result gets too small.
			tempTL = _shapeTL;
			tempBR = _shapeBR;

			// dsq is the single step applied to both axes for square styles, so width and height
			// change by the same amount.
			int dsq;

			if (side == 1)
			{
				//Resize from J (UL)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					// Snapping uses integer division plus one, so it lands on the next grid
					// multiple above the pointer: with a grid width of 8, e.X = 13 gives (1 + 1) *
					// 8 = 16 and e.X = 16 gives 24. A grid size of zero throws
					// DivideByZeroException.
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					// In snap mode the corner gets the absolute snapped position and the dx and dy
					// deltas play no part.
					_shapeTL.X = snappedX;
					_shapeTL.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// The larger-magnitude delta wins, and dy is taken on ties or when dx is
						// zero: dx = 5, dy = -2 gives dsq = 5, moving both X and Y of the corner
						// by 5; dx = 3, dy = 3 gives dsq = dy = 3.
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						// Same square rule for the advanced bargraph whenever its Style is
						// non-zero.
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else
					{
						// Other shapes, and bargraphs or scales whose Style is 0, follow the mouse
						// freely on both axes.
						_shapeTL.X += dx;
						_shapeTL.Y += dy;
					}
				}
				// For side 1 the pointer is recorded in snapped and free mode alike.
				x1 = e.X;
				y1 = e.Y;
			}
			else if (side == 2)
			{
				//Resize from L (BR)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					_shapeBR.X = snappedX;
					_shapeBR.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// Side 2 moves the bottom-right corner, and the same dsq on both
						// coordinates keeps a square a square.
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
						x1 = e.X;
						y1 = e.Y;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
						x1 = e.X;
						y1 = e.Y;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? dx : dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
						x1 = e.X;
						y1 = e.Y;
					}
					else
					{
						_shapeBR.X += dx;
						_shapeBR.Y += dy;
						x1 = e.X;
						y1 = e.Y;
					}
				}
			}
			else if (side == 3)
			{
				//Resize from E (UR)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					_shapeBR.X = snappedX;
					_shapeTL.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// Side 3 changes the right X and the top Y, which grow the box in opposite
						// directions, so the step is negated for X: dx = 6, dy = -1 gives dsq =
						// -6, BR.X rises by 6 and TL.Y drops by 6, adding 6 to both width and
						// height.
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeBR.X -= dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeBR.X -= dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeBR.X -= dsq;
						_shapeTL.Y += dsq;
					}
					else
					{
						// Free mode applies dx to the right edge and dy to the top edge directly.
						_shapeBR.X += dx;
						_shapeTL.Y += dy;
					}
					// For sides 3 to 8 the pointer is recorded only in this non-snapped branch.
					x1 = e.X;
					y1 = e.Y;
				}
			}
			else if (side == 4)
			{
				//Resize from K (BL)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					_shapeTL.X = snappedX;
					_shapeBR.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// Side 4 changes the left X and the bottom Y: a dominant dy = 5 gives dsq
						// = 5, TL.X moves left by 5 and BR.Y down by 5, so both sides grow by 5.
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeTL.X -= dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeTL.X -= dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = (System.Math.Abs(dx) > System.Math.Abs(dy) && dx != 0) ? -dx : dy;
						_shapeTL.X -= dsq;
						_shapeBR.Y += dsq;
					}
					else
					{
						_shapeTL.X += dx;
						_shapeBR.Y += dy;
					}
					x1 = e.X;
					y1 = e.Y;
				}
			}
			else if (side == 5)
			{
				//Resize from R (Right)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					// Snapping for side 5 touches only the X coordinate.
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					_shapeBR.X = snappedX;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// For square styles the bottom-right Y also moves by dx, so the height
						// follows the width.
						dsq = dx;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = dx;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = dx;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else
						_shapeBR.X += dx;
					// Only x1 is recorded, since this handle ignores vertical motion.
					x1 = e.X;
				}
			}
			else if (side == 6)
			{
				//Resize from H (Left)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					snappedX = (e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
					_shapeTL.X = snappedX;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// For square styles on side 6 the top-left corner moves diagonally by dx,
						// shifting both its X and its Y.
						dsq = dx;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = dx;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = dx;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else
						_shapeTL.X += dx;
					x1 = e.X;
				}
			}
			else if (side == 7)
			{
				//Resize from F (Bottom)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					// Side 7 snaps the top-left Y.
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					_shapeTL.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// For square styles dy moves both top-left coordinates; other shapes
						// change only the top-left Y.
						dsq = dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = dy;
						_shapeTL.X += dsq;
						_shapeTL.Y += dsq;
					}
					else
						_shapeTL.Y += dy;
					// Only y1 is recorded for this purely vertical handle.
					y1 = e.Y;
				}
			}
			else if (side == 8)
			{
				//Resize from C (Top)First
				if (CommonConstants.ProductDataInfo.BlSnapToGrid == true)
				{
					snappedY = (e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
					// Side 8 snaps the bottom-right Y.
					_shapeBR.Y = snappedY;
				}
				else
				{
					// Keep all bargraphs square
					if (_shapeID == DrawingObjects.SINGLEBARGRAPH && ((SingleBargraph)this).Style != 0)
					{
						// For square styles dy moves both bottom-right coordinates; other shapes
						// change only the bottom-right Y.
						dsq = dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.ADVBARGRAPH && ((AdvancedSingleBargraph)this).Style != 0)
					{
						dsq = dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else if (_shapeID == DrawingObjects.SCALE && ((Scale)this).Style != 0)
					{
						dsq = dy;
						_shapeBR.X += dsq;
						_shapeBR.Y += dsq;
					}
					else
						_shapeBR.Y += dy;
					y1 = e.Y;
				}
			}
			else if (side == 100)
			{
				//Moving of objects...
				x1 = e.X;
				// Moving changes no corner here; the size checks and clamps below still run
				// against the corners as they stand.
				y1 = e.Y;
			}
			else if (side == 12)
			{
				//Resize control point 12 of Arc
				if (e.X < _shapeBR.X && e.X > _shapeTL.X)
					((Arc)this).ControlX2 = e.X;
				// Each axis is tested on its own: a pointer inside the box horizontally but above
				// it still moves ControlX2, while ControlY2 keeps its value.
				if (e.Y < _shapeBR.Y && e.Y > _shapeTL.Y)
					((Arc)this).ControlY2 = e.Y;
				// The pointer is recorded even when neither control coordinate moved.
				x1 = e.X;
				y1 = e.Y;
			}
			else if (side == 13)
			{
				//Resize control point 13 of Arc
				if (e.X < _shapeBR.X && e.X > _shapeTL.X)
					((Arc)this).ControlX1 = e.X;
				if (e.Y < _shapeBR.Y && e.Y > _shapeTL.Y)
					((Arc)this).ControlY1 = e.Y;
				x1 = e.X;
				y1 = e.Y;
			}
			else if (side == 14)
			{
				//Resize control point 12 of Pie
				if (e.X < _shapeBR.X && e.X > _shapeTL.X)
					((Pie)this).ControlX2 = e.X;
				// Pie handles 14 and 15 use the same per-axis strict bounds test as arc handles 12
				// and 13.
				if (e.Y < _shapeBR.Y && e.Y > _shapeTL.Y)
					((Pie)this).ControlY2 = e.Y;
				x1 = e.X;
				y1 = e.Y;
			}
			else if (side == 15)
			{
				//Resize control point 13 of Pie
				if (e.X < _shapeBR.X && e.X > _shapeTL.X)
					((Pie)this).ControlX1 = e.X;
				if (e.Y < _shapeBR.Y && e.Y > _shapeTL.Y)
					((Pie)this).ControlY1 = e.Y;
				x1 = e.X;
				y1 = e.Y;
			}

			//Make sure the shape doesn't go backwards during resizing
			if (_shapeBR.Y - _shapeTL.Y <= _shapeMinimumHeight || _shapeBR.X - _shapeTL.X <= _shapeMinimumWidth)
			{
				// Width or height at or below its minimum restores both corners. Example: TL.X =
				// 100, BR.X = 140, minimum width 10, and side 5 with dx = -35 gives width 5, so
				// the drag is discarded.
				_shapeTL = tempTL;
				_shapeBR = tempBR;
				// A non-group shape stops here, skipping the clamps, control-point updates and
				// multiple-resize record. A group goes on so its members are laid out against the
				// restored bounds.
				if (!(_shapeID == DrawingObjects.GROUP))
					return;
			}
			
			// Only the bottom-right is capped at MaximumFormSize; the top-left is limited only by
			// the zero clamps below.
			if (_shapeBR.X > CommonConstants.MaximumFormSize)
			{
				// tempBR is reused, since the snapshot is no longer needed after the rollback
				// test.
				tempBR = new Point(CommonConstants.MaximumFormSize, _shapeBR.Y);
				_shapeBR = tempBR;
			}

			if (_shapeBR.Y > CommonConstants.MaximumFormSize)
			{
				tempBR = new Point(_shapeBR.X,CommonConstants.MaximumFormSize);
				_shapeBR = tempBR;
			}

			//Make sure all the shapes inside a group move with the group
			ResizingGroup(ref dx, ref dy, side, e);

			//Make sure that the arc control points do not go outside of the shape boundary
			ResizingArcPie(ref dx, ref dy, side, e);

			//set the values of  coordinates if shape goes negative
			if (_shapeTL.X < 0)
				_shapeTL.X = 0;
			// These zero clamps run after the group members and control points were placed, so
			// those were computed from the unclamped corners.
			if (_shapeTL.Y < 0)
				_shapeTL.Y = 0;
			if (_shapeBR.X < 0)
				_shapeBR.X = 0;
			if (_shapeBR.Y < 0)
				_shapeBR.Y = 0;

			// side > 0 includes the move code 100, so a plain move also marks the picture or
			// cursor as changed.
			if (side > 0 && _shapeID == DrawingObjects.ADVANCEDPICTURE)
			{
				((AdvancedPicture)this).PictureChanged = true;	//force it to redo the colors due to the scaling
			}
			if (side > 0 && _shapeID == DrawingObjects.CURSOR)
			{
				((AdvancedCursor)this).CursorChanged = true;
			}

			//Make sure that the arc control points do not go outside of the shape boundary
			if (side < 11 && _shapeID == DrawingObjects.ARC)
			{
				// Only handle codes below 11 clamp the arc's control points into the new bounds
				// after ResizingArcPie shifted them. Handles 12 and 13 are already held inside by
				// their own strict tests.
				if (((Arc)this).ControlX1 < _shapeTL.X)
					((Arc)this).ControlX1 = _shapeTL.X;
				if (((Arc)this).ControlX1 > _shapeBR.X)
					((Arc)this).ControlX1 = _shapeBR.X;
				if (((Arc)this).ControlY1 < _shapeTL.Y)
					((Arc)this).ControlY1 = _shapeTL.Y;
				if (((Arc)this).ControlY1 > _shapeBR.Y)
					((Arc)this).ControlY1 = _shapeBR.Y;
				if (((Arc)this).ControlX2 < _shapeTL.X)
					((Arc)this).ControlX2 = _shapeTL.X;
				if (((Arc)this).ControlX2 > _shapeBR.X)
					((Arc)this).ControlX2 = _shapeBR.X;
				if (((Arc)this).ControlY2 < _shapeTL.Y)
					((Arc)this).ControlY2 = _shapeTL.Y;
				if (((Arc)this).ControlY2 > _shapeBR.Y)
					((Arc)this).ControlY2 = _shapeBR.Y;
			}
			
			//Make sure that the pie control points do not go outside of the shape boundary
			if (side < 13 && _shapeID == DrawingObjects.PIE)
			{
				// For the pie, every side code below 13 clamps both control points; its own
				// handles 14 and 15 skip this and rely on their bounds tests.
				if (((Pie)this).ControlX1 < _shapeTL.X)
					((Pie)this).ControlX1 = _shapeTL.X;
				if (((Pie)this).ControlX1 > _shapeBR.X)
					((Pie)this).ControlX1 = _shapeBR.X;
				if (((Pie)this).ControlY1 < _shapeTL.Y)
					((Pie)this).ControlY1 = _shapeTL.Y;
				if (((Pie)this).ControlY1 > _shapeBR.Y)
					((Pie)this).ControlY1 = _shapeBR.Y;
				if (((Pie)this).ControlX2 < _shapeTL.X)
					((Pie)this).ControlX2 = _shapeTL.X;
				if (((Pie)this).ControlX2 > _shapeBR.X)
					((Pie)this).ControlX2 = _shapeBR.X;
				if (((Pie)this).ControlY2 < _shapeTL.Y)
					((Pie)this).ControlY2 = _shapeTL.Y;
				if (((Pie)this).ControlY2 > _shapeBR.Y)
					((Pie)this).ControlY2 = _shapeBR.Y;
			}

			//Trends have to have a minimum height of 200 pixels to show all functionality
			if ((_shapeID == DrawingObjects.HISTORICALTRENDS || _shapeID == DrawingObjects.XYTREND || _shapeID == DrawingObjects.TREND) &&
				CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
			{
				// The minimum is raised only after this call's rollback test has passed, so a
				// trend of 199 px or less is first held at 200 on the next call.
				int height = _shapeBR.Y - _shapeTL.Y;

				if (height <= 199)
					_shapeMinimumHeight = 200;
			}

			//store the resize value only if multiple resizing exists
			if (CommonConstants.g_Multiple_Resizing == true)//if multiple resize exists
			{
				// Lines and groups are never recorded, and only handle codes 1 to 8 are recorded.
				// Each call overwrites the shared record with its own side, dx, dy and ObjectID.
				if (_shapeID != DrawingObjects.LINE && _shapeID != DrawingObjects.GROUP)
				{
					if (side >= 1 && side <= 8)
					{
						CommonConstants.g_Resize_ObjectInfo.Side = side;
						CommonConstants.g_Resize_ObjectInfo.dx = dx;
						CommonConstants.g_Resize_ObjectInfo.dy = dy;
						CommonConstants.g_Resize_ObjectInfo.ObjectID = this.ObjectID;
					}
				}
			}
		}

		/// <summary>
		/// Resizing arc and pie control points based on the side 
		/// </summary>
		/// <param name="dx">delta x</param>
		/// <param name="dy">delta y</param>
		/// <param name="side">which side should be resized</param>
		/// <param name="e">mouse event args</param>
		public void ResizingArcPie(ref int dx, ref int dy, int side, System.Windows.Forms.MouseEventArgs e)
		{
			//Make sure that the arc and pie control points do not go outside of the shape boundary
			if (side < 11 && (_shapeID == DrawingObjects.ARC || _shapeID == DrawingObjects.PIE))
			{
				// Control point 1 travels with the top-left coordinates and point 2 with the
				// bottom-right. For example, side 3 moves ControlX2 by dx and ControlY1 by dy. The
				// raw deltas are added even where the corner used a snapped or squared value, and
				// SetResizePoint then clamps the points into the bounds.
				if (side == 1)
				{
					if(_shapeID == DrawingObjects.ARC)
					{
						((Arc)this).ControlX1 += dx;
						((Arc)this).ControlY1 += dy;
					}
					if (_shapeID == DrawingObjects.PIE)
					{
						((Pie)this).ControlX1 += dx;
						((Pie)this).ControlY1 += dy;
					}
				}
				else if (side == 2)
				{
					if (_shapeID == DrawingObjects.ARC)
					{
						((Arc)this).ControlX2 += dx;
						((Arc)this).ControlY2 += dy;
					}
					if (_shapeID == DrawingObjects.PIE)
					{
						((Pie)this).ControlX2 += dx;
						((Pie)this).ControlY2 += dy;
					}
				}
				else if (side == 3)
				{
					if (_shapeID == DrawingObjects.ARC)
					{
						((Arc)this).ControlX2 += dx;
						((Arc)this).ControlY1 += dy;
					}
					if (_shapeID == DrawingObjects.PIE)
					{
						((Pie)this).ControlX2 += dx;
						((Pie)this).ControlY1 += dy;
					}
				}
				else if (side == 4)
				{
					if (_shapeID == DrawingObjects.ARC)
					{
						((Arc)this).ControlX1 += dx;
						((Arc)this).ControlY2 += dy;
					}
					if (_shapeID == DrawingObjects.PIE)
					{
						((Pie)this).ControlX1 += dx;
						((Pie)this).ControlY2 += dy;
					}
				}
				else if (side == 5)
				{
					// Edge handles move a single coordinate of a single control point.
					if (_shapeID == DrawingObjects.ARC)
						((Arc)this).ControlX2 += dx;
					if (_shapeID == DrawingObjects.PIE)
						((Pie)this).ControlX2 += dx;
				}
				else if (side == 6)
				{
					if (_shapeID == DrawingObjects.ARC)
						((Arc)this).ControlX1 += dx;
					if (_shapeID == DrawingObjects.PIE)
						((Pie)this).ControlX1 += dx;
				}
				else if (side == 7)
				{
					if (_shapeID == DrawingObjects.ARC)
						((Arc)this).ControlY1 += dy;
					if (_shapeID == DrawingObjects.PIE)
						((Pie)this).ControlY1 += dy;
				}
				else if (side == 8)
				{
					if (_shapeID == DrawingObjects.ARC)
						((Arc)this).ControlY2 += dy;
					if (_shapeID == DrawingObjects.PIE)
						((Pie)this).ControlY2 += dy;
				}
			}
		}

		/// <summary>
		/// Resizing group and its inner shapes
		/// </summary>
		/// <param name="dx">delta x</param>
		/// <param name="dy">delta y</param>
		/// <param name="side">which side should be resized</param>
		/// <param name="e">mouse event args</param>
		public void ResizingGroup(ref int dx, ref int dy, int side, System.Windows.Forms.MouseEventArgs e)
		{
			//Make sure all the shapes inside a group move with the group
			if (side < 11 && _shapeID == DrawingObjects.GROUP)
			{
				// Entry i of ShapesInGroup pairs with entry i of RelativeTopLeft and
				// RelativeBottomRight. Those entries are percentages of the group's width and
				// height, as the division by 100 shows.
				int newTLX, newTLY, newBRX, newBRY;
				int diffTLX = 0;
				int diffTLY = 0;

				for (int i = 0; i < ((Group)this).ShapesInGroup.Count; i++)
				{				
					// Example: a group with TL = (100, 50), BR = (300, 150) and a relative
					// top-left X of 25 gives floor(25 * 200 / 100 + 100) = 150.
					newTLX	= Convert.ToInt32 ( Math.Floor(Convert.ToDouble(((Point)((Group)this).RelativeTopLeft[i]).X * ((float)((Group)this).ShapeBR.X - (float)((Group)this).ShapeTL.X)/100 + ShapeTL.X) ));
					newTLY	= Convert.ToInt32 ( Math.Floor(Convert.ToDouble(((Point)((Group)this).RelativeTopLeft[i]).Y * ((float)((Group)this).ShapeBR.Y - (float)((Group)this).ShapeTL.Y)/100 + ShapeTL.Y) ));
					newBRX = Convert.ToInt32 ( Math.Floor(Convert.ToDouble(((Point)((Group)this).RelativeBottomRight[i]).X * ((float)((Group)this).ShapeBR.X - (float)((Group)this).ShapeTL.X)/100 - ShapeBR.X)   ));
					newBRY = Convert.ToInt32 ( Math.Floor(Convert.ToDouble(((Point)((Group)this).RelativeBottomRight[i]).Y * ((float)((Group)this).ShapeBR.Y - (float)((Group)this).ShapeTL.Y)/100 - ShapeBR.Y)   ));

					// A computed top-left of exactly zero is replaced by the group's own
					// coordinate; every other value is made non-negative with Math.Abs.
					newTLX = (newTLX == 0) ? _shapeTL.X :    System.Math.Abs(newTLX);
					newTLY = (newTLY == 0) ? _shapeTL.Y :    System.Math.Abs(newTLY);
					newBRX = System.Math.Abs(newBRX);
					newBRY = System.Math.Abs(newBRY);

					if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.GROUP)
					{
						// A nested group is resized through its own SetResizePoint, with its
						// current top-left minus the computed one as the delta, so its members are
						// laid out recursively under the same handle code. It then also reaches
						// the final else and gets its corners set directly.
						diffTLX = ((Rectangular)((Group)this).ShapesInGroup[i]).ShapeTL.X - newTLX;
						diffTLY = ((Rectangular)((Group)this).ShapesInGroup[i]).ShapeTL.Y - newTLY;
						// Nested Group items not resizing right/bottom & distorting left/top areas.
						((Group)((Group)this).ShapesInGroup[i]).SetResizePoint(ref diffTLX, ref diffTLY, side, e);
          			}
					if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.LINE)
					{
						// In polygon and polyline groups the members are held in reverse drawing
						// order, so the previous member starts where this one ends: its top-left
						// is set to this member's new bottom-right, and this segment then starts
						// at the new top-left.
						if ( ( ((Group)this).IsPolyGonGroup || ((Group)this).IsPolyLineGroup ) && i > 0 )//set end point of previous line to startpoint of current
						{
							((Line)((Group)this).ShapesInGroup[i-1]).SetTopLeft(newBRX, newBRY);
							((Line)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
						}
						else
							((Line)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
						((Line)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
					}
					else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.POLYLINE)
					{
						((PolyLine)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
						((PolyLine)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
					}
					else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.POLYGON)
					{
						((PolyLine)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
						((PolyLine)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
					}
					else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.SINGLEBARGRAPH)
					{
						// Only Style 1 is squared here, while SetResizePoint squares any non-zero
						// Style. The longer side is trimmed to the shorter: width 40 and height 60
						// lower newBRY by 20, leaving a 40 by 40 box anchored at the top-left.
						if (((SingleBargraph)((Group)this).ShapesInGroup[i]).Style == 1)
						{
							if (newBRX - newTLX < newBRY - newTLY)
								newBRY = newBRY - (newBRY - newTLY - (newBRX - newTLX)); 
							else
								if (newBRX - newTLX > newBRY - newTLY)
								newBRX = newBRX - (newBRX - newTLX - (newBRY - newTLY));
							((SingleBargraph)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((SingleBargraph)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
						else
						{
							((SingleBargraph)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((SingleBargraph)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
					}
					else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.ADVBARGRAPH)
					{
						// Same Style 1 trimming as for the single bargraph.
						if (((AdvancedSingleBargraph)((Group)this).ShapesInGroup[i]).Style == 1)
						{
							if (newBRX - newTLX < newBRY - newTLY)
								newBRY = newBRY - (newBRY - newTLY - (newBRX - newTLX)); 
							else
								if (newBRX - newTLX > newBRY - newTLY)
								newBRX = newBRX - (newBRX - newTLX - (newBRY - newTLY));
							((AdvancedSingleBargraph)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((AdvancedSingleBargraph)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
						else
						{
							((AdvancedSingleBargraph)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((AdvancedSingleBargraph)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
					}
					else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.SCALE)
					{
						// Same Style 1 trimming for the scale.
						if (((Scale)((Group)this).ShapesInGroup[i]).Style == 1)
						{
							if (newBRX - newTLX < newBRY - newTLY)
								newBRY = newBRY - (newBRY - newTLY - (newBRX - newTLX)); 
							else
								if (newBRX - newTLX > newBRY - newTLY)
								newBRX = newBRX - (newBRX - newTLX - (newBRY - newTLY));
							((Scale)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((Scale)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
						else
						{
							((Scale)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
							((Scale)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
						}
					}
					else
					{
						((Rectangular)((Group)this).ShapesInGroup[i]).SetTopLeft(newTLX, newTLY);
						((Rectangular)((Group)this).ShapesInGroup[i]).SetBottomRight(newBRX, newBRY);
					}
				}
			}
		}

		/// <summary>
		/// Check whether the shape has Add button index.
		/// </summary>
		private bool IsAddButtonIndex()
		{
			// A plain membership test on _shapeID; any type not listed, including bargraphs,
			// scales, trends and groups, yields false.
			if (_shapeID == DrawingObjects.WORDBUTTON
				|| _shapeID == DrawingObjects.WORDLAMP
				|| _shapeID == DrawingObjects.BITBUTTON
				|| _shapeID == DrawingObjects.GOTO
				|| _shapeID == DrawingObjects.NEXT
				|| _shapeID == DrawingObjects.PREV
				|| _shapeID == DrawingObjects.GOTOPOPUPSCREEN
				|| _shapeID == DrawingObjects.HIDEPOPUPSCREEN
				|| _shapeID == DrawingObjects.WRITEVALUETOTAG
				|| _shapeID == DrawingObjects.ADDVALUETOTAG
				|| _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
				|| _shapeID == DrawingObjects.ADDTAGS
				|| _shapeID == DrawingObjects.SUBTRACTTAGS
				|| _shapeID == DrawingObjects.PRINT
				|| _shapeID == DrawingObjects.SET
				|| _shapeID == DrawingObjects.RESET
				|| _shapeID == DrawingObjects.MOMENTARY
				|| _shapeID == DrawingObjects.TOGGLE
				|| _shapeID == DrawingObjects.HOLDON
				|| _shapeID == DrawingObjects.HOLDOFF
				|| _shapeID == DrawingObjects.TEXTWIZARD
				|| _shapeID == DrawingObjects.BITLAMP
				|| _shapeID == DrawingObjects.BITMAP
				|| _shapeID == DrawingObjects.ADVANCEDPICTURE
				|| _shapeID == DrawingObjects.CURSOR
				|| _shapeID == DrawingObjects.KEYPAD
				|| _shapeID == DrawingObjects.NEXT_ALARM
				|| _shapeID == DrawingObjects.PREV_ALARM
				|| _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM
				|| _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
				|| _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
				|| _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK
				)
				return true;

			return false;
		}

		/// <summary>
		/// override the event when mouse is down to trigger based on the operation
		/// </summary>
		/// <param name="sender">sending object</param>
		/// <param name="e">mouse event args</param>
		public override void OnMouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Check to see what operation we are dealing with
			if ((DrawingOperations)sender == DrawingOperations.DRAWING)
			{
				 
				//All the points must get set
				_shapeTL.X = e.X;
				_shapeTL.Y = e.Y;
				// Both corners start at the click, so the shape has zero width and height until it
				// is dragged. The pie and arc control points set next also begin there, since
				// ControlX1 and ControlY1 copy the top-left just set.
				_shapeBR.X = e.X;
				_shapeBR.Y = e.Y;

				//Set the control points for a pie object
				if (_shapeID == DrawingObjects.PIE)
				{
					((Pie)this).ControlX2 = e.X;
					((Pie)this).ControlY2 = e.Y;
					((Pie)this).ControlX1 = _shapeTL.X;
					((Pie)this).ControlY1 = _shapeTL.Y;
				}
				//Set the control points for an arc object
				if (_shapeID == DrawingObjects.ARC)
				{
					((Arc)this).ControlX2 = e.X;
					((Arc)this).ControlY2 = e.Y;
					((Arc)this).ControlX1 = _shapeTL.X;
					((Arc)this).ControlY1 = _shapeTL.Y;
				}				

			}
			// The sender carries a boxed DrawingOperations value rather than a control, so the
			// cast throws InvalidCastException for any other object.
			if ((DrawingOperations)sender == DrawingOperations.MOVING || (DrawingOperations)sender == DrawingOperations.SELECTING)
			{
				// Only groups and keypads run the hit test on move or select; other shapes do
				// nothing in this method for those operations.
				if (this._shapeID == DrawingObjects.GROUP || _shapeID == DrawingObjects.KEYPAD)
				{
					IsPointInShape(e.X, e.Y);
				}
			}

		}
	}
}
