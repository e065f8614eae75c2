/*
 * Handles pointer motion for box-shaped drawing items. Each event either stretches the
 * bottom-right corner while a shape is first drawn, moves the shape and any grouped children while
 * it is dragged, or passes an offset to SetResizePoint while a tracker is pulled. The caller's
 * DrawingOperations value, passed by ref, acts as a small state machine: hovering with no button
 * held arms RESIZING or resets to NONE, and a release ends a resize by normalizing the corners.
 * Fields x1/y1 hold the reference pointer position, and every offset is the pointer minus that
 * point. During a snapped drag, x1/y1 advance only by the step actually applied, so motion smaller
 * than a grid cell builds up over several events.
 */
using System;
using System.Windows.Forms;

namespace ClassList
{
    public abstract partial class Rectangular : Shape
    {
        #region Mouse event

        /// <summary>
        /// Routes one pointer event by button state and by the caller's current operation, and may
        /// change that operation through the ref parameter.
        /// </summary>
        public override void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            // The snap flag is read from product data again on every event and then forced off for
            // ladder-instruction groups. Those groups therefore always take the unsnapped paths
            // below and in MovingObjects.
            CommonConstants.bScreenSnapToGrid = CommonConstants.ProductDataInfo.BlSnapToGrid;
            if (_shapeID == DrawingObjects.GROUP)
            {
                
                if (((Group)this).IsLadderInstructionGroup())
                {
                    CommonConstants.bScreenSnapToGrid = false;
                }
            }
            var iX = 0;
            var iY = 0;
            int tx = 0, ty = 0;
            int  tempSwap , resizeSide;

            // Left and right buttons drive exactly the same drag behaviour.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                if (sender == DrawingOperations.DRAWING)
                {
                    if (CommonConstants.bScreenSnapToGrid)
                    {
                        // Snapping rounds up to the next grid line beyond the pointer. With a
                        // width of 8, e.X=13 gives 16, and e.X=16 gives 24, so a point exactly on
                        // a line still moves one cell further.
                        iX = ((e.X / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                        iY = ((e.Y / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) + 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                        _shapeBR.X = iX;
                        _shapeBR.Y = iY;
                    }
                    else
                    {
                        _shapeBR.X = e.X;
                        _shapeBR.Y = e.Y;
                    }

                    // The top-left corner is only kept at zero or above. The bottom-right corner
                    // is kept within 0..MAX on each axis, so it can still end up left of or above
                    // the top-left corner while drawing.
                    if (_shapeTL.X < 0) _shapeTL.X = 0;
                    if (_shapeTL.Y < 0) _shapeTL.Y = 0;
                    if (_shapeBR.X > MAX_WINDOW_SIZE_X) _shapeBR.X = MAX_WINDOW_SIZE_X;
                    if (_shapeBR.Y > MAX_WINDOW_SIZE_Y) _shapeBR.Y = MAX_WINDOW_SIZE_Y;

                    if (_shapeBR.X < 0) _shapeBR.X = 0;
                    if (_shapeBR.Y < 0) _shapeBR.Y = 0;
                    // The second control point follows the raw pointer, neither snapped nor
                    // clamped, while the first control point sits on the top-left corner.
                    if (_shapeID == DrawingObjects.PIE)
                    {
                        ((Pie)this).ControlX2 = e.X;
                        ((Pie)this).ControlY2 = e.Y;
                        ((Pie)this).ControlX1 = _shapeTL.X;
                        ((Pie)this).ControlY1 = _shapeTL.Y;
                    }
                    if (_shapeID == DrawingObjects.ARC)
                    {
                        ((Arc)this).ControlX2 = e.X;
                        ((Arc)this).ControlY2 = e.Y;
                        ((Arc)this).ControlX1 = _shapeTL.X;
                        ((Arc)this).ControlY1 = _shapeTL.Y;
                    }
                }
                if (sender == DrawingOperations.SELECTING || sender == DrawingOperations.MOVING)
                {
                    // For these product IDs the shape always moves, even from SELECTING, because
                    // MovingObjects switches sender to MOVING. Afterwards the box is pushed back
                    // so that no edge is negative, keeping its size. Example: TL.X=-5 and BR.X=35
                    // give a width of 40, which becomes TL.X=0 and BR.X=40.
                    if (CommonConstants.ProductDataInfo.iProductID == 1259 || CommonConstants.ProductDataInfo.iProductID == 1265 || CommonConstants.ProductDataInfo.iProductID == 1260)
                    {
                        MovingObjects(ref sender, e, pdrawObject);
                        var tempWidth = (_shapeBR.X - _shapeTL.X);
                        var tempHeight = (_shapeBR.Y - _shapeTL.Y);
                        if (!(_shapeTL.X > 0))
                        {
                            _shapeTL.X = 0;
                            _shapeBR.X = _shapeTL.X + tempWidth;
                        }
                        if (!(_shapeTL.Y > 0))
                        {
                            _shapeTL.Y = 0;
                            _shapeBR.Y = _shapeTL.Y + tempHeight;
                        }
                    }
                    else
                    {
                        // For other products a move happens only if the sender is already MOVING
                        // and the moved box stays within 0..2×MAX on both axes. Otherwise the box
                        // stays where it is.
                        if (_shapeBR.X + e.X - x1 <= MAX_WINDOW_SIZE_X * 2 && _shapeTL.X + e.X - x1 >= 0 && _shapeBR.Y + e.Y - y1 <= MAX_WINDOW_SIZE_Y * 2 && _shapeTL.Y + e.Y - y1 >= 0)
                        {
                            if (sender == DrawingOperations.MOVING)
                            {
                                MovingObjects(ref sender, e, pdrawObject);
                            }
                        }
                    }

                    // Without snapping, the reference point follows the pointer on every event, so
                    // each event moves the shape by only the latest step. With snapping,
                    // MovingObjects advances x1/y1 itself by the step it applied.
                    if (!CommonConstants.bScreenSnapToGrid)
                    {
                        x1 = e.X;
                        y1 = e.Y;
                    }
                }
                else if (sender == DrawingOperations.RESIZING)
                {

                    // Offsets default to zero, so under snapping any motion that fails the
                    // thresholds below leaves the size unchanged.
                    tx = 0;
                    ty = 0;
                    if (CommonConstants.bScreenSnapToGrid)
                    {
                        // When growing, the drag passes through only if it exceeds half a cell and
                        // the new edge lies past the middle of a cell. Example with width 8,
                        // TL.X=16 and a drag of 6: (16+6)%8=6>4 and 6>4, so tx=6; a drag of 3
                        // gives 0.
                        if ((_shapeTL.X + e.X - x1) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width >
                            CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2 &&
                            e.X - x1 > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2 &&
                            ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width + 1) *
                            CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width > 0)
                        {
                            tx = e.X - x1;
                        }
                        else if ((e.X - x1 < 0) && ((x1 - e.X) > (CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / 2)) && (((_shapeTL.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width - 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width >= 0))
                        {
                            // When shrinking, the pointer must move more than half a cell back and
                            // TL.X must leave at least one cell. Example: TL.X=16 and a drag of -5
                            // give 5>4 and (2-1)*8=8>=0, so tx=-5.
                            tx = e.X - x1;
                        }

                        // The vertical offset uses the same two threshold rules with the grid
                        // height.
                        if ((_shapeTL.Y + e.Y - y1) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height >
                            CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height / 2 &&
                            e.Y - y1 > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height / 2 &&
                            ((_shapeTL.Y + e.Y - y1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height + 1) *
                            CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height > 0)
                        {
                            ty = e.Y - y1;
                        }
                        else if ((e.Y - y1 < 0) && ((y1 - e.Y) > (CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height / 2)) && (((_shapeTL.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height - 1) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height >= 0))
                        {
                            ty = e.Y - y1;
                        }
                    }
                    else
                    {
                        // Without snapping, the raw pointer offset is used on both axes.
                        tx = e.X - x1;
                        ty = e.Y - y1;
                        
                    }

                    
                    // The side is the one stored when the tracker was hovered, not tested again
                    // here. A drag therefore keeps resizing the same side even after the pointer
                    // leaves the tracker.
                    resizeSide = _ShapeSnapToGridResizeSide;
                    SetResizePoint(ref tx, ref ty, resizeSide, e);
                    
                }
            }

            else if (sender == DrawingOperations.RESIZING)
            {
                // Releasing while still over a tracker keeps RESIZING armed for the next press.
                resizeSide = IsPointOnTracker(e.X, e.Y);
                if (resizeSide > 0) return;
                // Puts the corners back in order after a resize that crossed over. Example:
                // TL.X=50 and BR.X=20 become TL.X=20 and BR.X=50, and Y is handled the same way.
                if (_shapeBR.X < _shapeTL.X)
                {
                    tempSwap = _shapeTL.X;
                    _shapeTL.X = _shapeBR.X;
                    _shapeBR.X = tempSwap;
                }

                if (_shapeBR.Y < _shapeTL.Y)
                {
                    tempSwap = _shapeTL.Y;
                    _shapeTL.Y = _shapeBR.Y;
                    _shapeBR.Y = tempSwap;
                }

                    // The resize is finished, so the caller returns to the idle state.
                    sender = DrawingOperations.NONE;
            }
            else if (sender == DrawingOperations.NONE || sender == DrawingOperations.SELECTING || sender == DrawingOperations.MOVING)
            {
                // Hovering over a tracker arms a resize and records its side for the following
                // drag. Leaving the shape with no button held clears the operation. The pointer's
                // last place before the press is where the drag's deltas start (x1, y1).
                x1 = e.X;
                y1 = e.Y;
                if (IsPointOnTracker(e.X, e.Y) > 0)
                {
                    // Remembers which tracker was hovered so that the following button-held events
                    // resize that side.
                    _ShapeSnapToGridResizeSide = IsPointOnTracker(e.X, e.Y);
                    sender = DrawingOperations.RESIZING;
                }
                else if (!IsPointInShape(e.X, e.Y))
                {
                    if (!CommonConstants.bScreenSnapToGrid || sender != DrawingOperations.RESIZING) sender = DrawingOperations.NONE;
                }
            }
        }

        /// <summary>
        /// Moves this shape, and for a group its children, by the pointer offset from x1/y1 on each
        /// axis. Under snapping, x1/y1 are advanced by the step applied so the unused remainder
        /// carries forward. Delta is compared here as a marker (0, 1, greater than 0) rather than
        /// as a wheel amount.
        /// </summary>
        public virtual void MovingObjects(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            bool temp = false;
            // The sender is set before any early return, so every call leaves the caller in
            // MOVING.
            sender = DrawingOperations.MOVING;
          
            // A zero x1 or y1 is taken as having no reference point. Without snapping, a Delta of
            // 0 returns with nothing moved. With snapping, the reference is set to the pointer, so
            // this event's offset is zero.
            if (x1 == 0 || y1 == 0)
            {
                    if (!CommonConstants.bScreenSnapToGrid && e.Delta == 0) return;
                    if (CommonConstants.bScreenSnapToGrid && e.Delta == 0)
                    {
                        x1 = e.X;
                        y1 = e.Y;
                    }
            }

            if (_shapeID == DrawingObjects.GROUP)
            {
                // Polygon and polyline groups are not shifted here: a global simulation flag is
                // set and AlignShapes lays the group out instead.
                if (((Group) this).IsPolyGonGroup || ((Group) this).IsPolyLineGroup)
                {
                    CommonConstants.blSimulation = true;
                    ((Group) this).AlignShapes();
                }
                else if (((Group) this).IsLadderInstructionGroup())
                {
                    GroupMovingForLadderInstructions(e);
                }
                else
                {
                    // For an ordinary group, each child is shifted by the group's own offset,
                    // using the method that fits its kind.
                    for (int i = 0; i < ((Group)this).ShapesInGroup.Count; i++)
                    {
                        if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.PIE)
                        {
                            ((Pie)((Group)this).ShapesInGroup[i]).ControlX2 += e.X - x1;
                            ((Pie)((Group)this).ShapesInGroup[i]).ControlX1 += e.X - x1;
                            ((Pie)((Group)this).ShapesInGroup[i]).ControlY2 += e.Y - y1;
                            ((Pie)((Group)this).ShapesInGroup[i]).ControlY1 += e.Y - y1;
                        }
                        if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.ARC)
                        {
                            ((Arc)((Group)this).ShapesInGroup[i]).ControlX2 += e.X - x1;
                            ((Arc)((Group)this).ShapesInGroup[i]).ControlX1 += e.X - x1;
                            ((Arc)((Group)this).ShapesInGroup[i]).ControlY2 += e.Y - y1;
                            ((Arc)((Group)this).ShapesInGroup[i]).ControlY1 += e.Y - y1;
                        }
                        // Each endpoint is moved one axis at a time through four setter calls,
                        // with X applied to both ends before Y.
                        if (((Shape) ((Group) this).ShapesInGroup[i])._shapeID == DrawingObjects.LINE)
                        {
                            ((Line) ((Group) this).ShapesInGroup[i]).SetBottomRight(((Line)((Group)this).ShapesInGroup[i]).ShapeBR.X + e.X - x1, ((Line) ((Group) this).ShapesInGroup[i]).ShapeBR.Y);
                            ((Line) ((Group) this).ShapesInGroup[i]).SetTopLeft(((Line)((Group)this).ShapesInGroup[i]).ShapeTL.X + e.X - x1, ((Line) ((Group) this).ShapesInGroup[i]).ShapeTL.Y);
                            ((Line)((Group)this).ShapesInGroup[i]).SetBottomRight(((Line)((Group)this).ShapesInGroup[i]).ShapeBR.X, ((Line)((Group)this).ShapesInGroup[i]).ShapeBR.Y + e.Y - y1);
                            ((Line) ((Group) this).ShapesInGroup[i]).SetTopLeft(((Line) ((Group) this).ShapesInGroup[i]).ShapeTL.X,((Line) ((Group) this).ShapesInGroup[i]).ShapeTL.Y + e.Y - y1);
                        }
                        else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.POLYLINE)
                        {
                            // Polyline children receive a synthetic event at the pointer plus the
                            // offset and move through their own OnMouseMove, sharing the same
                            // sender.
                            var m = new MouseEventArgs(e.Button, e.Clicks, e.X + e.X - x1,
                                e.Y + e.Y - y1, e.Delta);
                            ((PolyLine)((Group)this).ShapesInGroup[i]).OnMouseMove(ref sender, m, DrawingObjects.POLYLINE);
                            var mm = new MouseEventArgs(e.Button, e.Clicks, e.X + e.X - x1, e.Y + e.Y - y1, e.Delta);
                            ((PolyLine)((Group)this).ShapesInGroup[i]).OnMouseMove(ref sender, mm, DrawingObjects.POLYLINE);
                        }
                        else if (((Shape)((Group) this).ShapesInGroup[i])._shapeID == DrawingObjects.POLYGON)
                        {
                            ((Polygon)((Group)this).ShapesInGroup[i]).OnMouseMove(ref sender, e, DrawingObjects.POLYGON);
                        }
                        else if (((Shape)((Group)this).ShapesInGroup[i])._shapeID == DrawingObjects.GROUP)
                        {
                            // A nested group is given this group's reference point so that it
                            // computes the same offset, and it then moves through OnMouseMove
                            // recursively. The temp flag records that something moved, for the
                            // AlignShapes call at the end.
                            temp = true;
                            ((Rectangular)((Group)this).ShapesInGroup[i]).x1 = x1;
                            ((Rectangular)((Group)this).ShapesInGroup[i]).y1 = y1;
                            ((Rectangular)((Group)this).ShapesInGroup[i]).OnMouseMove(ref sender, e, DrawingObjects.GROUP);
                        }
                        else
                        {
                            // Plain box children are moved here only without snapping, or when
                            // Delta is 1.
                            if (!CommonConstants.bScreenSnapToGrid || e.Delta == 1)
                            {
                                temp = true;
                                ((Rectangular)((Group)this).ShapesInGroup[i])._shapeBR.X += e.X - x1;
                                ((Rectangular)((Group)this).ShapesInGroup[i])._shapeTL.X += e.X - x1;
                                ((Rectangular)((Group)this).ShapesInGroup[i])._shapeBR.Y += e.Y - y1;
                                ((Rectangular)((Group)this).ShapesInGroup[i])._shapeTL.Y += e.Y - y1;
                            }
                        }
                    }

                }
            }
            // Snapped horizontal movement lines the left edge up on a grid multiple, using
            // truncating integer division, and moves the right edge by the same step.
            if (CommonConstants.bScreenSnapToGrid)
            {
                // A Delta above zero with an offset of exactly one cell moves immediately. Example
                // with width 8: TL.X=13 and an offset of 8 give (21/8)*8=16, so stepX=3 and 5
                // stays pending. An offset of -8 gives (5/8)*8=0, so stepX=-13.
                if (e.Delta > 0 && Math.Abs(e.X - x1) == CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width)
                {
                    if (e.X - x1 > 0)
                    {
                        temp = true;
                        var stepX = -_shapeTL.X + ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                        _shapeBR.X += stepX;
                        _shapeTL.X += stepX;
                        x1 += stepX;
                    }
                    else if (e.X - x1 < 0)
                    {
                        temp = true;
                        var stepX = -_shapeTL.X + ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                        _shapeBR.X += stepX;
                        _shapeTL.X += stepX;
                        x1 += stepX;
                    }
                }
                else if ((_shapeTL.X + e.X - x1) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width >= CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width && e.X - x1 > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width && ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width > 0)
                {
                    // The condition requires a remainder of at least 1 (width/width), an offset
                    // larger than one cell and a positive target. Example: TL.X=16 and an offset
                    // of 10 give 26%8=2 and (26/8)*8=24, so stepX=8 and 2 carries over.
                    temp = true;
                    var stepX = -_shapeTL.X + ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                    _shapeBR.X += stepX;
                    _shapeTL.X += stepX;
                    x1 += stepX;
                }
                else if ((e.X - x1 < 0) && (x1 - e.X > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) && ((_shapeTL.X) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width >= 0)
                {
                    // Example moving left: TL.X=24 and an offset of -10 give a target of 14, and
                    // (14/8)*8=8, so stepX=-16. The left edge lands on the grid multiple at or
                    // below the target.
                    temp = true;
                    var stepX = -_shapeTL.X + ((_shapeTL.X + e.X - x1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                    _shapeBR.X += stepX;
                    _shapeTL.X += stepX;
                    x1 += stepX;
                }
            }
            else
            {
                // Without snapping, both edges move by the raw offset, and the caller then resets
                // x1.
                _shapeBR.X += e.X - x1;
                _shapeTL.X += e.X - x1;
            }

            if (CommonConstants.bScreenSnapToGrid)
            {
                // Vertical snapping mirrors the horizontal rules, except that the offset in the
                // next branch only needs to be at least one cell and the target is not checked to
                // be positive.
                if (e.Delta > 0 && Math.Abs(e.Y - y1) == CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height)
                {
                    if (e.Y - y1 > 0)
                    {
                        temp = true;
                        var stepY = -_shapeTL.Y + ((_shapeTL.Y + e.Y - y1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                        _shapeBR.Y += stepY;
                        _shapeTL.Y += stepY;
                        y1 += stepY;
                    }
                    else if (e.Y - y1 < 0)
                    {
                        temp = true;
                        var stepY = -_shapeTL.Y + ((_shapeTL.Y + e.Y - y1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                        _shapeBR.Y += stepY;
                        _shapeTL.Y += stepY;
                        y1 += stepY;
                    }
                }
                else if ((_shapeTL.Y + e.Y - y1) % CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height >= CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height && e.Y - y1 >= CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height)
                {
                    // Example with height 8: TL.Y=16 and an offset of 8 give 24%8=0, which fails
                    // the remainder test. An offset of 9 gives 25%8=1, so stepY=8.
                    temp = true;
                    var stepY = -_shapeTL.Y + ((_shapeTL.Y + e.Y - y1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                    _shapeBR.Y += stepY;
                    _shapeTL.Y += stepY;
                    y1 += stepY;
                }
                else if ((e.Y - y1 < 0) && (y1 - e.Y > CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) && ((_shapeTL.Y) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height >= 0)
                {
                    temp = true;
                    var stepY = -_shapeTL.Y + ((_shapeTL.Y + e.Y - y1) / CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height) * CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
                    _shapeBR.Y += stepY;
                    _shapeTL.Y += stepY;
                    y1 += stepY;
                }
            }
            else
            {
                _shapeBR.Y += e.Y - y1;
                _shapeTL.Y += e.Y - y1;
            }

            // After a snapped move in which something shifted, the group is laid out again, except
            // when Delta is 1.
            if (CommonConstants.bScreenSnapToGrid && e.Delta != 1 && _shapeID == DrawingObjects.GROUP && temp)
            {
                ((Group)this).AlignShapes();
            }
            // Arc and pie control points move by the pointer's offset from x1/y1 as they stand
            // now. Without snapping, this equals the corner shift.
            if (_shapeID == DrawingObjects.ARC)
            {
                ((Arc)this).ControlX2 += e.X - x1;
                ((Arc)this).ControlX1 += e.X - x1;
                ((Arc)this).ControlY2 += e.Y - y1;
                ((Arc)this).ControlY1 += e.Y - y1;
            }
            if (_shapeID == DrawingObjects.PIE)
            {
                ((Pie)this).ControlX2 += e.X - x1;
                ((Pie)this).ControlX1 += e.X - x1;
                ((Pie)this).ControlY2 += e.Y - y1;
                ((Pie)this).ControlY1 += e.Y - y1;
            }
        }
        #endregion
    }
}
