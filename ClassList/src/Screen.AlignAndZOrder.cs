/*
 * Rearranges the selected shapes of a screen: edge and middle alignment, even spacing, equal
 * width, height or size, z-order changes, a scaled preview drawing, and pulling objects back
 * inside the screen area. The selection is kept in _screenSelectedShapes as boxed indexes into
 * _screenShapes, and the first selected index usually supplies the reference value. Most layout
 * methods record each touched shape as a triple of index, old ShapeTL and old ShapeBR in an
 * ArrayList, set DirtyFlag and push that list to the undo stack as one Layout action. After a
 * group is resized or moved, its AlignShapes is called so its members follow the new bounds, and
 * CommonConstants.blSimulation is set first for polygon or polyline groups. Z-order methods change
 * _shapeZLevel values and then call ArrangeZOrder, which reorders _screenShapes to match and
 * remaps the selection indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Data.OleDb;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Aligns the selected shapes to one edge of the first selected shape: its left or top edge
        /// (from ShapeTL) or its right or bottom edge (from ShapeBR). Polylines and polygons are
        /// skipped. Other shapes keep their size. Groups keep their bounds here and are only asked
        /// to realign their members. Reading index 0 throws if nothing is selected.
        /// </summary>
        public void AlignShapes_New(AlignTo pAlignType)
        {
            // If pAlignType matches none of the four cases, refCoordinate stays 0 and the second
            // switch moves nothing either.
            int refCoordinate = 0;
            // Collects undo triples (index, old TL, old BR), and only for shapes the loop actually
            // reaches.
            ArrayList temp = new ArrayList();
            int tempshapeWidth = 0;
            int tempShapeHeight = 0;
            // Convert.ToInt32 unboxes the first selected index; its edge is the target for every
            // other shape.
            int firstSelectedShapeIndex = Convert.ToInt32(this._screenSelectedShapes[0]);
            switch (pAlignType)
            {
                case AlignTo.Left:
                    refCoordinate = ((Shape)_screenShapes[firstSelectedShapeIndex]).ShapeTL.X;
                    break;
                case AlignTo.Top:
                    refCoordinate = ((Shape)_screenShapes[firstSelectedShapeIndex]).ShapeTL.Y;
                    break;
                case AlignTo.Right:
                    refCoordinate = ((Shape)_screenShapes[firstSelectedShapeIndex]).ShapeBR.X;
                    break;
                case AlignTo.Bottom:
                    refCoordinate = ((Shape)_screenShapes[firstSelectedShapeIndex]).ShapeBR.Y;
                    break;
            }
            // Point is a struct, so every assignment of temporaryPoint to ShapeTL or ShapeBR
            // stores a copy, and one variable can be reused for both corners.
            Point temporaryPoint = new Point(0, 0);
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // Polylines and polygons are skipped entirely and are not added to the undo list.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.POLYLINE
                    || ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.POLYGON) continue;
                if (!(((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.GROUP))
                {
                    // The triple is recorded before any corner changes, so undo gets the position
                    // from before the move.
                    temp.Add((int)_screenSelectedShapes[i]);
                    temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL);
                    temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR);
                    // Width and height are taken before either corner changes. They are negative
                    // when BR lies left of or above TL.
                    tempshapeWidth = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X - ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                    tempShapeHeight = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y - ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;

                    switch (pAlignType)
                    {
                        // Left sets TL.X to the reference and BR.X to reference + width, so the Y
                        // values stay as they were. Example: reference 50 and a shape spanning
                        // 120..200 gives 50..130.
                        case AlignTo.Left:
                            temporaryPoint.X = refCoordinate;
                            temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;
                            ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                            temporaryPoint.X = temporaryPoint.X + tempshapeWidth;
                            temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                            ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                            break;
                        // Top follows the same pattern on Y: TL.Y becomes the reference and BR.Y
                        // becomes reference + height.
                        case AlignTo.Top:
                            temporaryPoint.Y = refCoordinate;
                            temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                            ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                            temporaryPoint.Y = temporaryPoint.Y + tempShapeHeight;
                            temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X;
                            ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                            break;
                        // Right puts BR.X on the reference and TL.X one width to its left,
                        // provided that start is above 0. Example: reference 300 and width 80
                        // gives 220..300. Otherwise the shape is placed at 0..width. Example:
                        // reference 60 and width 80 gives 0..80.
                        case AlignTo.Right:
                            if (refCoordinate - tempshapeWidth > 0)
                            {
                                temporaryPoint.X = refCoordinate;
                                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                                temporaryPoint.X = refCoordinate - tempshapeWidth;
                                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                            }
                            else
                            {
                                // This is the fallback branch: the left edge is clamped to 0 and
                                // the width is kept.
                                temporaryPoint.X = 0;
                                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                                temporaryPoint.X = temporaryPoint.X + tempshapeWidth;
                                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                            }
                            break;
                        // Bottom works like Right, but on Y: BR.Y goes on the reference and TL.Y
                        // one height above it, or the shape is placed at 0..height when that start
                        // would not be above 0.
                        case AlignTo.Bottom:
                            if (refCoordinate - tempShapeHeight > 0)
                            {
                                temporaryPoint.Y = refCoordinate;
                                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                                temporaryPoint.Y = refCoordinate - tempShapeHeight;
                                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                            }
                            else
                            {
                                temporaryPoint.Y = 0;
                                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                                temporaryPoint.Y = temporaryPoint.Y + tempShapeHeight;
                                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X;
                                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                            }
                            break;
                    }
                }
                // This test is separate from the one above, so a group is never moved by the
                // switch. It only gets AlignShapes, and it is not added to the undo list.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.GROUP)
                {
                    // blSimulation is raised before AlignShapes for groups built from polygons or
                    // polylines.
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyGonGroup
                        || ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).AlignShapes();

                }
            }
            // A single Layout undo step is pushed for the whole batch, even when temp is empty.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        /// Returns the smaller of the two values when pLessThan is true, and the larger otherwise.
        /// On a tie, both values are the same. Example: (30, 50, true) gives 30 and (30, 50, false)
        /// gives 50. Feeding each result back in as pTempReferencePoint gives the running minimum
        /// or maximum over a set of shapes.
        /// </summary>
        private int GetRefValueToAlignShapes(int pPoint, int pTempReferencePoint, bool pLessThan)
        {
            if (pLessThan)
            {
                if (pPoint <= pTempReferencePoint) return pPoint;
            }
            else
            {
                if (pPoint >= pTempReferencePoint) return pPoint;
            }
            return pTempReferencePoint;
        }
        /// <summary>
        /// Moves each selected shape so that its edge meets pMinX (for Left and Top) or pMaxX (for
        /// Right and Bottom). GetNewCoorToAlignShapes only moves shapes that lie beyond that
        /// reference, and it keeps their size. Unlike AlignShapes_New, every selected shape is
        /// recorded and moved here, including polylines, polygons and groups. Each shape is also
        /// marked with AlignShape = true.
        /// </summary>
        private void UpdateCoordinatesToAlignShapes(int pMinX, int pMaxX, AlignTo pAlignType)
        {
            ArrayList temp = new ArrayList();
            int TLPoint = 0;
            int BRPoint = 0;
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                int shapeIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                DrawingObjects shapeID = ((Shape)_screenShapes[shapeIndex])._shapeID;
                temp.Add((int)_screenSelectedShapes[i]);
                temp.Add(((Shape)_screenShapes[shapeIndex]).ShapeTL);
                temp.Add(((Shape)_screenShapes[shapeIndex]).ShapeBR);
                // tempTL and tempBR are copies of the corners. Only one axis of them is edited,
                // and both are written back after the switch.
                Point tempTL = new Point();
                Point tempBR = new Point();
                tempTL = ((Shape)_screenShapes[shapeIndex]).ShapeTL;
                tempBR = ((Shape)_screenShapes[shapeIndex]).ShapeBR;

                switch (pAlignType)
                {
                    case AlignTo.Left:
                        TLPoint = tempTL.X;
                        BRPoint = tempBR.X;
                        // Left passes pLessThan false, so only shapes whose TL.X lies to the right
                        // of pMinX are shifted left onto it.
                        GetNewCoorToAlignShapes(shapeID, ref TLPoint, ref BRPoint, pMinX, false);
                        tempTL.X = TLPoint;
                        tempBR.X = BRPoint;
                        break;
                    case AlignTo.Right:
                        TLPoint = tempTL.X;
                        BRPoint = tempBR.X;
                        // Right passes pLessThan true, so only shapes whose BR.X lies left of
                        // pMaxX are shifted right onto it.
                        GetNewCoorToAlignShapes(shapeID, ref TLPoint, ref BRPoint, pMaxX, true);
                        tempTL.X = TLPoint;
                        tempBR.X = BRPoint;
                        break;
                    case AlignTo.Top:
                        TLPoint = tempTL.Y;
                        BRPoint = tempBR.Y;
                        // Top uses the same pMinX parameter as Left, but compares it against Y
                        // values.
                        GetNewCoorToAlignShapes(shapeID, ref TLPoint, ref BRPoint, pMinX, false);
                        tempTL.Y = TLPoint;
                        tempBR.Y = BRPoint;
                        break;
                    case AlignTo.Bottom:
                        TLPoint = tempTL.Y;
                        BRPoint = tempBR.Y;
                        // Bottom uses pMaxX against Y values, in the same way that Right uses it
                        // against X values.
                        GetNewCoorToAlignShapes(shapeID, ref TLPoint, ref BRPoint, pMaxX, true);
                        tempTL.Y = TLPoint;
                        tempBR.Y = BRPoint;
                        break;
                }
                ((Shape)_screenShapes[shapeIndex]).ShapeTL = tempTL;
                ((Shape)_screenShapes[shapeIndex]).ShapeBR = tempBR;
                ((Shape)_screenShapes[shapeIndex]).AlignShape = true;
                // A polygon or polyline group only raises blSimulation before it is realigned. For
                // any other group, its direct children that are polygon or polyline groups are
                // realigned first and raise the flag. After that, the outer group is realigned.
                if (shapeID == DrawingObjects.GROUP)
                {
                    if(((Group)_screenShapes[shapeIndex]).IsPolyGonGroup
                        || ((Group)_screenShapes[shapeIndex]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    else
                    {
                        // Only the group's direct children are checked. Groups nested deeper are
                        // left to the outer AlignShapes call.
                        for (int j = 0; j < ((Group)_screenShapes[shapeIndex]).ShapesInGroup.Count; j++)
                            if(((Shape)((Group)_screenShapes[shapeIndex]).ShapesInGroup[j])._shapeID==DrawingObjects.GROUP)
                                if(((Group)((Group)_screenShapes[shapeIndex]).ShapesInGroup[j]).IsPolyGonGroup
                                    || ((Group)((Group)_screenShapes[shapeIndex]).ShapesInGroup[j]).IsPolyLineGroup)
                                {
                                    ((Group)((Group)_screenShapes[shapeIndex]).ShapesInGroup[j]).AlignShapes();
                                    CommonConstants.blSimulation = true;
                                }
                    }
                    ((Group)_screenShapes[shapeIndex]).AlignShapes();
                }
            }
            // The whole selection is pushed as one Layout undo step.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        ///  Aligns the middle of the shapes horizontally to middle of the display area
        /// </summary>
        public void AlignMiddleHorizontally()
        {
            // Centres every selected shape horizontally on the display, keeping each shape's own Y
            // values.
            int tempshapeWidth = 0;
            // The display width is the Prizm3 right edge minus its left edge. The centre used
            // below is half of that width measured from 0, not from _TopLeftX.
            int displayWidth = Convert.ToInt32(_screenPrizm3._BottomRightX - _screenPrizm3._TopLeftX);
            ArrayList temp = new ArrayList();
            Point temporaryPoint = new Point(0, 0);
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {                
                temp.Add((int)_screenSelectedShapes[i]);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR);
                DrawingObjects shapeID = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID;
                // If a line's TL.X is greater than its BR.X, its two corners are swapped first, so
                // the width below is not negative.
                if (shapeID == DrawingObjects.LINE)
                    ExchangeLineTLBR(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X, ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X, (int)_screenSelectedShapes[i]);
                tempshapeWidth = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X - ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                // Integer halves are used. Example: display width 800 and shape width 101 give
                // 101/2 = 50, so the shape spans 350..450 and an odd width ends up one pixel
                // narrower.
                temporaryPoint.X = displayWidth / 2 - tempshapeWidth / 2;
                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;
                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                temporaryPoint.X = displayWidth / 2 + tempshapeWidth / 2;
                temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                // A group is moved like any shape, and then its members are realigned to the new
                // bounds.
                if (shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyGonGroup
                        || ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).AlignShapes();
                }
            }
            // One Layout undo step is pushed for the whole selection.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        /// Aligns the middle of the shapes vertically to middle of the display area
        /// </summary>
        public void AlignMiddleVertically()
        {
            int tempshapeHeight = 0;
            // The display height is the Prizm3 bottom edge minus its top edge. Shapes are centred
            // on half of that height measured from 0.
            int displayHeight = Convert.ToInt32(_screenPrizm3._BottomRightY - _screenPrizm3._TopLeftY);
            ArrayList temp = new ArrayList();
            Point temporaryPoint = new Point(0, 0);
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {                
                temp.Add((int)_screenSelectedShapes[i]);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR);
                DrawingObjects shapeID = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID;
                // As in the horizontal version, the swap test here compares the line's X
                // coordinates.
                if (shapeID == DrawingObjects.LINE)
                    ExchangeLineTLBR(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X, ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X, (int)_screenSelectedShapes[i]);
                tempshapeHeight = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y - ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y;
                // Example: display height 480 and shape height 60 give TL.Y = 210 and BR.Y = 270.
                // With an odd height, the shape loses one pixel through integer division.
                temporaryPoint.Y = displayHeight / 2 - tempshapeHeight / 2;
                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                temporaryPoint.Y = displayHeight / 2 + tempshapeHeight / 2;
                temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X;
                ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                // Groups are realigned after their bounds move, with blSimulation raised for
                // polygon or polyline groups.
                if (shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyGonGroup
                        || ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).AlignShapes();
                }
            }
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        /// Swaps the whole ShapeTL and ShapeBR points of the shape at pSelectedShape when pTLPoint
        /// is greater than pBRPoint. Callers pass the shape's X coordinates. Equal values leave the
        /// shape as it is.
        /// </summary>
        private void ExchangeLineTLBR(int pTLPoint, int pBRPoint, int pSelectedShape)
        {
            //this function is to insurence TL and BR of the polyline
            if (pTLPoint > pBRPoint)
            {
                // temp holds a copy of the old TL point, so TL can be overwritten before BR
                // receives that copy.
                Point temp = ((Shape)_screenShapes[pSelectedShape]).ShapeTL;
                ((Shape)_screenShapes[pSelectedShape]).ShapeTL = ((Shape)_screenShapes[pSelectedShape]).ShapeBR;
                ((Shape)_screenShapes[pSelectedShape]).ShapeBR = temp;
            }
        }
        /// <summary>
        /// Shifts a span [pTLNewPoint, pBRNewPoint] onto pReferencePoint without changing its
        /// length. With pLessThan true, a span ending before the reference is moved right until its
        /// end meets it. Example: 100..150 with reference 200 becomes 150..200. With pLessThan
        /// false, a span starting after the reference is moved left until its start meets it.
        /// Example: 80..120 with reference 50 becomes 50..90. Spans already at or beyond the
        /// reference are left unchanged.
        /// </summary>
        private void GetNewCoorToAlignShapes(DrawingObjects pShapeID, ref int pTLNewPoint, ref int pBRNewPoint, int pReferencePoint, bool pLessThan)
        {
            if (pLessThan)
            {
                if (pBRNewPoint < pReferencePoint)
                {
                    // This branch handles a line with no extent on this axis. Setting both ends to
                    // the reference gives the same result as the shift in the else branch.
                    if (pShapeID == DrawingObjects.LINE && pBRNewPoint == pTLNewPoint)
                    {
                        pTLNewPoint = pBRNewPoint = pReferencePoint;
                    }
                    else
                    {
                        // The shift is by the distance from the end to the reference, which keeps
                        // the length BR - TL the same.
                        pTLNewPoint -= (pBRNewPoint - pReferencePoint);
                        pBRNewPoint = pReferencePoint;
                    }
                }
            }
            else
            {
                if (pTLNewPoint > pReferencePoint)
                {
                    if (pShapeID == DrawingObjects.LINE && pBRNewPoint == pTLNewPoint)
                    {
                        pTLNewPoint = pBRNewPoint = pReferencePoint;
                    }
                    else
                    {
                        // This mirrors the right-hand case: BR moves by the same amount as TL, so
                        // the span keeps its length.
                        pBRNewPoint -= (pTLNewPoint - pReferencePoint);
                        pTLNewPoint = pReferencePoint;
                    }
                }
            }
        }
        /// <summary>
        /// This function space the selected shapes evenly horizontally 
        /// </summary>
        public void SpaceEvenHorizontally()
        {
            // Spreads the selected shapes so that the horizontal gaps between neighbours are
            // equal. The leftmost shape stays in place, and the others keep their widths and Y
            // values.
            int space = 0;
            ArrayList selectedShapesClone = new ArrayList();
            // A clone is sorted, so the order in _screenSelectedShapes itself does not change.
            selectedShapesClone = this._screenSelectedShapes.Clone() as ArrayList;
            ArrayList temp = new ArrayList();
            // The undo triples are taken before sorting and moving, in selection order.
            for (int i = 0; i < selectedShapesClone.Count; i++)
            {
                temp.Add((int)selectedShapesClone[i]);
                temp.Add(((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR);
            }
            // This is an in-place swap sort on ShapeTL.X. For each i, every later entry that lies
            // further left is swapped into position i. Example: left edges 300, 100, 200 become
            // 100, 300, 200 after i = 0, and 100, 200, 300 after i = 1.
            for (int i = 0; i < selectedShapesClone.Count; i++)
            {


                for (int j = i; j < selectedShapesClone.Count; j++)
                {
                    if (((Shape)_screenShapes[(int)selectedShapesClone[j]]).ShapeTL.X < ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeTL.X)
                    {
                        int temp1 = (int)selectedShapesClone[j];
                        int temp2 = (int)selectedShapesClone[i];
                        selectedShapesClone.RemoveAt(j);
                        selectedShapesClone.Insert(j, temp2);
                        selectedShapesClone.RemoveAt(i);
                        selectedShapesClone.Insert(i, temp1);
                    }
                }
            }
            // The gaps between each right edge and the next left edge are summed. Overlapping
            // neighbours add negative gaps.
            for (int i = 0; i < selectedShapesClone.Count - 1; i++)
                space += ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.X - ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.X;
            // The sum is divided by the number of gaps. With one or no shape, the divisor is
            // forced to 1 and the loops below do nothing. Example: shapes 0..50, 100..130 and
            // 300..350 have gaps 50 + 170 = 220, so space = 110.
            space /= ((selectedShapesClone.Count > 1) ? selectedShapesClone.Count : 2) - 1;
            // Each shape is placed after its already-moved left neighbour. Continuing the example:
            // the second shape becomes 160..190 and the third 300..350. The last right edge stays
            // where it was, apart from any remainder lost in integer division.
            for (int i = 0; i < selectedShapesClone.Count - 1; i++)
            {
                Point point = new Point(0, 0);
                // BR is set first, using the shape's old width (BR.X - TL.X). Setting TL first
                // would break that width calculation.
                point.X = ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.X + space +
                    ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR.X -
                    ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.X;
                // The Y values are carried over unchanged, and only X moves.
                point.Y = ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR.Y;
                ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR = point;
                point.X = ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.X + space;
                point.Y = ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.Y;
                ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL = point;

            }
            // One Layout undo step is pushed, holding the pre-move triples.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
                 /// <summary>
        /// This function spaces the shapes evenly Verticaly
        /// </summary>
        public void SpaceEvenVertically()
        {
            // This is the vertical counterpart of SpaceEvenHorizontally. The topmost shape stays
            // in place, and the others keep their heights and X values.
            int space = 0;
            ArrayList selectedShapesClone = new ArrayList();
            // The sort works on a clone, so the selection order is kept.
            selectedShapesClone = this._screenSelectedShapes.Clone() as ArrayList;
            ArrayList temp = new ArrayList();
            // The undo triples are recorded before anything moves.
            for (int i = 0; i < selectedShapesClone.Count; i++)
            {
                temp.Add((int)selectedShapesClone[i]);
                temp.Add(((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR);
            }
            for (int i = 0; i < selectedShapesClone.Count; i++)
            {
                // This is the same swap sort as the horizontal version, run on ShapeTL.Y, so the
                // clone runs from top to bottom.
                for (int j = i; j < selectedShapesClone.Count; j++)
                {
                    if (((Shape)_screenShapes[(int)selectedShapesClone[j]]).ShapeTL.Y < ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeTL.Y)
                    {
                        int temp1 = (int)selectedShapesClone[j];
                        int temp2 = (int)selectedShapesClone[i];
                        selectedShapesClone.RemoveAt(j);
                        selectedShapesClone.Insert(j, temp2);
                        selectedShapesClone.RemoveAt(i);
                        selectedShapesClone.Insert(i, temp1);
                    }
                }
            }
            // The vertical gaps between each bottom edge and the next top edge are summed, and
            // overlaps count as negative.
            for (int i = 0; i < selectedShapesClone.Count - 1; i++)
                space += ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.Y - ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.Y;
            // The divisor is the number of gaps, forced to 1 when fewer than two shapes are
            // selected.
            space /= ((selectedShapesClone.Count > 1) ? selectedShapesClone.Count : 2) - 1;
            for (int i = 0; i < selectedShapesClone.Count - 1; i++)
            {
                Point point = new Point(0, 0);
                // BR is computed first, from the old height, before TL is moved.
                point.X = ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR.X;
                point.Y = ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.Y + space +
                    ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR.Y - ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.Y;
                ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeBR = point;
                point.X = ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL.X;
                // The new TL.Y is one even gap below the previous shape's already-updated bottom
                // edge.
                point.Y = ((Shape)_screenShapes[(int)selectedShapesClone[i]]).ShapeBR.Y + space;
                ((Shape)_screenShapes[(int)selectedShapesClone[i + 1]]).ShapeTL = point;
            }
            // One Layout undo step is pushed for the whole spacing.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        /// Makes the shapes in same height
        /// </summary>
        public void MakeEqualHeight()
        {
            // The target height is the absolute height of the first selected shape, so the order
            // of its corners does not matter.
            int shapeHeight = 0;
            ArrayList temp = new ArrayList();
            shapeHeight = ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y -
                          ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y;
            if (shapeHeight < 0)
                shapeHeight *= -1;
            Point temporaryPoint = new Point(0, 0);
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // ANALOGMETER and ADVANGMETER shapes keep their size and are not added to the undo
                // list.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.ANALOGMETER ||  ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.ADVANGMETER)
                    continue;
                temp.Add((int)_screenSelectedShapes[i]);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR);
                DrawingObjects shapeID = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID;
                // flag is set only for a line whose TL lies below its BR. For such a line, TL is
                // moved instead of BR, so the line keeps its direction.
                int flag = 0;
                if (shapeID == DrawingObjects.LINE)
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y >
                        ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y)
                        flag = 1;
                int tempVar = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y -
                              ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                if (tempVar < 0)
                    tempVar *= -1;
                // A shape that already has the target height is not changed, but it is still
                // recorded, and a group is still realigned.
                if (shapeHeight != tempVar)
                {
                    if (flag == 1)
                    {
                        // Example: target height 40 and a line with TL.Y 200 and BR.Y 150 give
                        // TL.Y 190.
                        temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y + shapeHeight;
                        temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X;
                        ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL = temporaryPoint;
                    }
                    else
                    {
                        // Example: target height 40 and a shape with TL.Y 100 and BR.Y 130 give
                        // BR.Y 140. TL stays fixed.
                        temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.Y + shapeHeight;
                        temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X;
                        ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                    }
                }
                // Groups are realigned to their new bounds, with blSimulation raised for polygon
                // or polyline groups.
                if (shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyGonGroup
                        || ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).AlignShapes();
                }
            }
            // One Layout undo step is pushed for all the resized shapes.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }
        /// <summary>
        /// Makes the shapes in same width
        /// </summary>
        public void MakeEqualWidth()
        {
            // The width of the first selected shape is the target, taken as an absolute value
            // so the order of its corners does not matter.
            int shapeWidth = ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X - ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X;
            shapeWidth = Math.Abs(shapeWidth);
            ArrayList temp = new ArrayList();
            Point temporaryPoint = new Point(0, 0);
            // The left edge of each shape stays fixed, and only BR.X moves.
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // ANALOGMETER and ADVANGMETER shapes are skipped and not recorded.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.ANALOGMETER || ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.ADVANGMETER)
                    continue;
                temp.Add((int)_screenSelectedShapes[i]);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL);
                temp.Add(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR);
                DrawingObjects shapeID = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID;
                // Only the swap call below depends on this if. The three following lines run for
                // every shape and set BR.X to TL.X + width. Example: width 60 and TL.X 40 give
                // BR.X 100.
                if (shapeID == DrawingObjects.LINE)
                    ExchangeLineTLBR(((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X, ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.X, (int)_screenSelectedShapes[i]);
                    temporaryPoint.X = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeTL.X + shapeWidth;
                    temporaryPoint.Y = ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR.Y;
                    ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).ShapeBR = temporaryPoint;
                // Groups are realigned after their width changes.
                if (shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyGonGroup
                        || ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)_screenShapes[(int)_screenSelectedShapes[i]]).AlignShapes();
                }
            }
            // One Layout undo step is pushed for the batch.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }

        /// <summary>
        /// Orders the shapes by their z level
        /// </summary>
        public void ArrangeZOrder()
        {
            // Screens that CommonConstants.IsLadderScreen reports for this ScreenNumber are left
            // in their current order.
            if (CommonConstants.IsLadderScreen(this.ScreenNumber)) return;
            // During a DRAWING operation, range leaves out the last list entry as a swap target.
            // Because i also stops before the last index, that entry keeps its place.
            int range = 0;
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING)
                range = this._screenShapes.Count - 1;
            else
                range = this._screenShapes.Count;
            // This is an in-place swap sort by ascending _shapeZLevel, using RemoveAt/Insert, so
            // lower levels come first in the list. Example: levels 3, 1, 2 become 1, 3, 2 and then
            // 1, 2, 3.
            for (int i = 0; i < this._screenShapes.Count - 1; i++)
            {
                for (int j = i + 1; j < range; j++)
                {
                    if (((Shape)_screenShapes[j])._shapeZLevel < ((Shape)_screenShapes[i])._shapeZLevel)
                    {
                        Shape temp = (Shape)_screenShapes[j];
                        Shape temp1 = (Shape)_screenShapes[i];
                        this._screenShapes.RemoveAt(j);
                        this._screenShapes.Insert(j, temp1);
                        this._screenShapes.RemoveAt(i);
                        this._screenShapes.Insert(i, temp);
                        // After a swap, the shape that was at i is now at j, and the one that was
                        // at j is now at i. A selected index is therefore moved along with its
                        // shape.
                        if (this._screenSelectedShapes.Contains(i))
                        {
                            if (!IsIndexExists(j)) this._screenSelectedShapes.Add(j);
                            this._screenSelectedShapes.Remove(i);
                        }
                        else if (this._screenSelectedShapes.Contains(j))
                        {
                            if (!IsIndexExists(i)) this._screenSelectedShapes.Add(i);
                            this._screenSelectedShapes.Remove(j);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan that reports whether index is one of the selected indexes, unboxing each
        /// entry.
        /// </summary>
        public bool IsIndexExists(int index)
        {
            for (int i = 0; i < this._screenSelectedShapes.Count; i++)
            {
                if ((int)this._screenSelectedShapes[i] == index) return true;
            }
            return false;
        }

        /// <summary>
        /// Raises the shape one level
        /// </summary>
        public void MoveForword()
        {
            // Swaps the z level of the first selected shape with that of the next list entry, then
            // lets ArrangeZOrder reorder the list. Example: levels 3 and 4 at indexes 2 and 3
            // become 4 and 3, and the sort swaps the two entries. No undo step is pushed.
            if (this._screenSelectedShapes.Count > 0)
                if ((int)this._screenSelectedShapes[0] < _screenShapes.Count - 1)//1 for font image
                {
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel++;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0] + 1])._shapeZLevel--;
                    this.DirtyFlag = true;

                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Lowers the shape one level
        /// </summary>
        public void MoveBackword()
        {
            // This is the mirror of MoveForword. The shape at index 0 cannot go lower, and the
            // previous list entry gains the level the selected shape gives up.
            if (this._screenSelectedShapes.Count > 0)
                if ((int)this._screenSelectedShapes[0] > 0)                
                {
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel--;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0] - 1])._shapeZLevel++;
                    this.DirtyFlag = true;

                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Sends to back
        /// </summary>
        public void SendToBack()
        {
            // Acts only when exactly one shape is selected. Every shape before it in the list goes
            // up one level, and it takes level 1. Example: levels 1..5 with index 3 selected give
            // indexes 0..2 levels 2..4 and the selected shape level 1, so the sort moves it to the
            // front of the list.
            if (this._screenSelectedShapes.Count == 1)
                if ((int)this._screenSelectedShapes[0] < _screenShapes.Count)
                {
                    ArrayList temp = new ArrayList();
                    for (int i = 0; i < this._screenSelectedShapes.Count; i++)
                        temp.Add((int)this._screenSelectedShapes[i]);
                    // The undo entry holds only the selected index and is pushed before any level
                    // changes.
                    _screenUndoActionStack.PushAction(ActionID.SendToBack, temp);

                    //to increment zvalue of object before selected object
                    int findSelectedShapeforIfAbove = (int)this._screenSelectedShapes[0];
                    for (int i = 0; i < findSelectedShapeforIfAbove; i++)
                        ((Shape)_screenShapes[i])._shapeZLevel++;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = 1;

                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Raises the level of each shape from pLocation up to, but not including, the last list
        /// entry. The selected shape is then given level pLocation, and ArrangeZOrder reorders the
        /// list. Like the parameterless overload, it pushes no undo step.
        /// </summary>
        public void SendToBackFunction(int pLocation)
        {
            if (this._screenSelectedShapes.Count == 1)
                if (pLocation < _screenShapes.Count)
                {
                    int findSelectedShapeforIfAbove = pLocation;
                    for (int i = findSelectedShapeforIfAbove; i < _screenShapes.Count - 1; i++)
                        ((Shape)_screenShapes[i])._shapeZLevel++;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = findSelectedShapeforIfAbove;
                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Does the same level changes as SendToBack, but pushes no undo action.
        /// </summary>
        public void SendToBackFunction()
        {
            if (this._screenSelectedShapes.Count == 1)
                if ((int)this._screenSelectedShapes[0] < _screenShapes.Count)
                {
                    //to increment zvalue of object before selected object
                    int findSelectedShapeforIfAbove = (int)this._screenSelectedShapes[0];
                    for (int i = 0; i < findSelectedShapeforIfAbove; i++)
                        ((Shape)_screenShapes[i])._shapeZLevel++;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = 1;

                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Brings to front
        /// </summary>
        public void MoveToFront()
        {
            // Acts only when exactly one shape is selected and it is not already last. Every shape
            // from the selected index onward, including itself, drops one level, and then it takes
            // level Count. Example: levels 1..5 with index 1 selected end with the selected shape
            // at 5, so the sort moves it to the end.
            if (this._screenSelectedShapes.Count == 1)
                if ((int)this._screenSelectedShapes[0] < _screenShapes.Count - 1)
                {
                    ArrayList temp = new ArrayList();
                    for (int i = 0; i < this._screenSelectedShapes.Count; i++)
                        temp.Add((int)this._screenSelectedShapes[i]);

                    // The undo entry holds only the selected index and is pushed before the levels
                    // change.
                    _screenUndoActionStack.PushAction(ActionID.BringToFront, temp);
                    int FindSelectedShapeForIfBelow = (int)this._screenSelectedShapes[0];
                    for (int i = FindSelectedShapeForIfBelow; i < _screenShapes.Count; i++)
                        ((Shape)_screenShapes[i])._shapeZLevel--;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = _screenShapes.Count;
                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Lowers the level of each shape from pLocation down to index 1, leaving index 0 as it is.
        /// The selected shape is then set to level pLocation + 1, and the list is re-sorted. No
        /// undo step is pushed.
        /// </summary>
        public void MoveToFrontFunction(int pLocation)
        {
            if (this._screenSelectedShapes.Count == 1)
                if (pLocation <= _screenShapes.Count - 1)
                {
                    int FindSelectedShapeForIfBelow = pLocation;
                    for (int i = FindSelectedShapeForIfBelow; i > 0; i--)
                        ((Shape)_screenShapes[i])._shapeZLevel--;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = pLocation + 1;
                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }
        /// <summary>
        /// Does the same level changes as MoveToFront, without pushing an undo action.
        /// </summary>
        public void MoveToFrontFunction()
        {
            if (this._screenSelectedShapes.Count == 1)
                if ((int)this._screenSelectedShapes[0] < _screenShapes.Count - 1)
                {
                    int FindSelectedShapeForIfBelow = (int)this._screenSelectedShapes[0];
                    for (int i = FindSelectedShapeForIfBelow; i < _screenShapes.Count; i++)
                        ((Shape)_screenShapes[i])._shapeZLevel--;
                    ((Shape)_screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = _screenShapes.Count;
                    this.DirtyFlag = true;
                    this.ArrangeZOrder();
                }
        }

        /// <summary>
        /// Gives every selected shape the width and height of the first selected shape (one undo
        /// step). Analog meters keep their size. A line keeps its start point and direction.
        /// </summary>
        public void MakeEqualSize()
        {
            // An empty selection returns at once instead of failing on index 0.
            if (_screenSelectedShapes.Count == 0)
                return;
            Shape refShape = (Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[0])];
            // The target width and height are absolute values, so a reference shape with reversed
            // corners still gives a positive size.
            int iWidth = Math.Abs(refShape.ShapeBR.X - refShape.ShapeTL.X);
            int iHeight = Math.Abs(refShape.ShapeBR.Y - refShape.ShapeTL.Y);
            ArrayList temp = new ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                Shape shape = (Shape)_screenShapes[iIndex];
                // ANALOGMETER and ADVANGMETER shapes keep their size and are not recorded.
                if (shape._shapeID == DrawingObjects.ANALOGMETER || shape._shapeID == DrawingObjects.ADVANGMETER)
                    continue;
                temp.Add(iIndex);
                temp.Add(shape.ShapeTL);
                temp.Add(shape.ShapeBR);
                // The signs keep the direction from TL to BR while BR moves and TL stays fixed.
                // Example: a line with TL(100,100) and BR(60,140), given target size 50x20, gets
                // signs -1 and +1 and BR(50,120).
                int iSignX = shape.ShapeBR.X < shape.ShapeTL.X ? -1 : 1;
                int iSignY = shape.ShapeBR.Y < shape.ShapeTL.Y ? -1 : 1;
                shape.ShapeBR = new Point(shape.ShapeTL.X + iSignX * iWidth, shape.ShapeTL.Y + iSignY * iHeight);
                // Groups are realigned to their new bounds.
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)shape).IsPolyGonGroup || ((Group)shape).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)shape).AlignShapes();
                }
            }
            // One Layout undo step covers the whole resize.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }

        /// <summary>
        /// Moves the selected shapes sideways so that their horizontal middles line up with the
        /// middle of the first selected shape (AlignMiddleHorizontally does the same against the
        /// display). One undo step.
        /// </summary>
        public void AlignMiddleHorizontalwrtShape()
        {
            AlignMiddleWrtShape(true);
        }

        /// <summary>
        /// Moves the selected shapes up or down so that their vertical middles line up with the
        /// middle of the first selected shape. One undo step.
        /// </summary>
        public void AlignMiddleVerticalwrtShape()
        {
            AlignMiddleWrtShape(false);
        }

        /// <summary>
        /// Shifts each selected shape along one axis so its middle, (TL + BR) / 2 with integer
        /// division, matches the middle of the first selected shape. Both corners get the same
        /// shift, so sizes are kept. Example: a reference of 0..100 has middle 50, so a shape at
        /// 200..260 (middle 230) is shifted by -180 to 20..80. Meters are not skipped here.
        /// </summary>
        private void AlignMiddleWrtShape(bool pblHorizontal)
        {
            if (_screenSelectedShapes.Count == 0)
                return;
            // The reference middle is fixed before the loop. The first shape itself has a shift of
            // 0 and does not move.
            Shape refShape = (Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[0])];
            int iRefMiddle = pblHorizontal ? (refShape.ShapeTL.X + refShape.ShapeBR.X) / 2
                                           : (refShape.ShapeTL.Y + refShape.ShapeBR.Y) / 2;
            ArrayList temp = new ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                Shape shape = (Shape)_screenShapes[iIndex];
                temp.Add(iIndex);
                temp.Add(shape.ShapeTL);
                temp.Add(shape.ShapeBR);
                int iMiddle = pblHorizontal ? (shape.ShapeTL.X + shape.ShapeBR.X) / 2
                                            : (shape.ShapeTL.Y + shape.ShapeBR.Y) / 2;
                // iShift is signed: a positive shift moves right or down, a negative one left or
                // up.
                int iShift = iRefMiddle - iMiddle;
                // A shape already centred is left alone but stays in the undo list.
                if (iShift == 0)
                    continue;
                if (pblHorizontal)
                {
                    shape.ShapeTL = new Point(shape.ShapeTL.X + iShift, shape.ShapeTL.Y);
                    shape.ShapeBR = new Point(shape.ShapeBR.X + iShift, shape.ShapeBR.Y);
                }
                else
                {
                    shape.ShapeTL = new Point(shape.ShapeTL.X, shape.ShapeTL.Y + iShift);
                    shape.ShapeBR = new Point(shape.ShapeBR.X, shape.ShapeBR.Y + iShift);
                }
                // Groups are realigned after they move.
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    if (((Group)shape).IsPolyGonGroup || ((Group)shape).IsPolyLineGroup)
                        CommonConstants.blSimulation = true;
                    ((Group)shape).AlignShapes();
                }
            }
            // One Layout undo step covers all the moved shapes.
            this.DirtyFlag = true;
            this._screenUndoActionStack.PushAction(ActionID.Layout, temp);
        }

        /// <summary>
        /// Draws the screen's shapes scaled down by pDivide (2 gives half size), for the screen
        /// thumbnail. The shapes themselves are not changed. A pDivide below 1 draws at full size.
        /// </summary>
        public void DrawPreview(Graphics pG, int pDivide)
        {
            // Clamping pDivide to 1 keeps the scale factor finite and positive.
            if (pDivide < 1)
                pDivide = 1;
            // Saving and restoring the Graphics state stops the scale transform from affecting the
            // caller's later drawing.
            GraphicsState objState = pG.Save();
            pG.ScaleTransform(1f / pDivide, 1f / pDivide);
            // Shapes are drawn in list order, which ArrangeZOrder keeps sorted by z level, so
            // later entries are painted over earlier ones. Null entries are skipped.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (_screenShapes[i] != null)
                    ((Shape)_screenShapes[i]).Draw(pG);
            }
            pG.Restore(objState);
        }

        /// <summary>
        /// Keeps the objects of the password screen inside the screen area after they were
        /// placed for a product (Freescale 4030MT): an object that runs past the right or bottom
        /// edge, or starts left of/above the origin, is moved back in without changing its size.
        /// </summary>
        public void AdjustObjects_PassScreen()
        {
            // The screen size comes from the Prizm3 bounds. A zero or negative size leaves every
            // object untouched.
            int iScreenWidth = _screenPrizm3._BottomRightX - _screenPrizm3._TopLeftX;
            int iScreenHeight = _screenPrizm3._BottomRightY - _screenPrizm3._TopLeftY;
            if (iScreenWidth <= 0 || iScreenHeight <= 0)
                return;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                // Min and Max give the true bounds even when a shape's corners are reversed, for
                // example a line drawn from right to left.
                int iLeft = Math.Min(shape.ShapeTL.X, shape.ShapeBR.X);
                int iTop = Math.Min(shape.ShapeTL.Y, shape.ShapeBR.Y);
                int iRight = Math.Max(shape.ShapeTL.X, shape.ShapeBR.X);
                int iBottom = Math.Max(shape.ShapeTL.Y, shape.ShapeBR.Y);
                int iShiftX = 0, iShiftY = 0;
                // An object past the right edge is shifted left by its overhang. If that pushes
                // its left edge below 0, the left edge wins. Example: screen width 320 and an
                // object at 300..360 give a shift of -40, so it ends at 260..320. An object at
                // -10..400 ends at 0..410 and is still wider than the screen.
                if (iRight > iScreenWidth)
                    iShiftX = iScreenWidth - iRight;
                if (iLeft + iShiftX < 0)
                    iShiftX = -iLeft;
                // The same rule applies vertically: the bottom overhang is removed first, and the
                // top edge then takes priority.
                if (iBottom > iScreenHeight)
                    iShiftY = iScreenHeight - iBottom;
                if (iTop + iShiftY < 0)
                    iShiftY = -iTop;
                // Objects already inside the screen are skipped, so DirtyFlag is only set when
                // something moves.
                if (iShiftX == 0 && iShiftY == 0)
                    continue;
                // Both corners get the same shift, so the size and the corner order stay as they
                // were.
                shape.ShapeTL = new Point(shape.ShapeTL.X + iShiftX, shape.ShapeTL.Y + iShiftY);
                shape.ShapeBR = new Point(shape.ShapeBR.X + iShiftX, shape.ShapeBR.Y + iShiftY);
                // Groups are realigned after the move. No blSimulation flag is raised here, and no
                // undo step is pushed by this method.
                if (shape._shapeID == DrawingObjects.GROUP)
                    ((Group)shape).AlignShapes();
                DirtyFlag = true;
            }
        }
    }
}
