/*
 * Handles mouse editing on a screen of shapes: on mouse down it decides what is selected or about
 * to move, on mouse move it drives the chosen shape, and on mouse up it closes the operation. The
 * handlers share the _screenShapes list, the _screenSelectedShapes list of indexes into it, and
 * static fields on CommonConstants such as DRAWOPERATION, DRAWOBJECT and isGroupCreated, which
 * each handler both reads and rewrites. Several shapes moved together are taken out of
 * _screenShapes and placed in a temporary Group appended at the end, and MouseUpForOperation later
 * hands such groups to BreakGroup. Undo entries go onto _screenUndoActionStack on selection
 * changes and on the first step of a move or resize, gated by _screenUndoMoving and
 * _screenUndoResize. Mouse coordinates are shifted by the screen structure's top-left offset
 * before shapes see them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassList {
    public partial class Screen {
        //================================================================================
        //  Handles mouse movement for the selected shape at the given index.
        private void isMovingInsideScreen(object sender, MouseEventArgs e, Form f, int i) {
            // i is a position in _screenSelectedShapes, not an index into _screenShapes, so every
            // shape lookup below goes through (int)_screenSelectedShapes[i].
            bool isModified = true;

            // When a move starts with more than one shape selected and no temporary group exists
            // yet, the selected shapes are folded into one temporary Group, so the rest of this
            // method deals with a single selected shape.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                if (CommonConstants.isGroupCreated == false && this._screenSelectedShapes.Count > 1) {
                    Group _group = new Group();
                    _group.IsTempGroup = true;
                    // RemoveAt shifts every later element down by one, so the order from this sort
                    // decides which shapes the removal loop takes out: with selection {2, 5},
                    // removing 5 then 2 takes out both selected shapes, while removing 2 first
                    // would move the shape at 5 to index 4.
                    IComparer myComparer = new myDescendingClass();
                    this._screenSelectedShapes.Sort(0, this._screenSelectedShapes.Count, myComparer);
                    // The group is filled before the removal loop, while the selected indexes
                    // still point at the selected shapes.
                    _group.AddShapeInGroup(this._screenShapes, this._screenSelectedShapes);
                    // The z-level is the list count before the members are removed, e.g. 6 shapes
                    // with 2 selected gives the group z-level 6, while the group ends at index 4
                    // of a 5-element list.
                    _group._shapeZLevel = this._screenShapes.Count;

                    for (int j = 0; j < this._screenSelectedShapes.Count; j++) {
                        // Indexes outside the current list are skipped instead of removed.
                        if ((int)this._screenSelectedShapes[j] >= 0 && (int)this._screenSelectedShapes[j] < this._screenShapes.Count)
                            this._screenShapes.RemoveAt((int)this._screenSelectedShapes[j]);
                    }
                    // The selection becomes the single index of the group, which is appended last,
                    // so position 0 of the selection now refers to the group.
                    this._screenSelectedShapes.Clear();

                    this._screenShapes.Add(_group);
                    this._screenSelectedShapes.Add(this._screenShapes.Count - 1);

                    // This flag keeps later mouse-move events from building a second group;
                    // MouseUpForOperation resets it after breaking the group up.
                    CommonConstants.isGroupCreated = true;
                }
            }

            // While a polygon or polyline is being drawn, a selected LINE at position i empties
            // the selection, and the count check below then ends the method.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING) {
                if (CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON || CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE) {
                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.LINE) {
                        this._screenSelectedShapes.Clear();
                    }
                }
            }

            // i must still be a valid position in the selection; after the clearing above, or with
            // too short a selection, no shape is touched.
            if (!(this._screenSelectedShapes.Count > i))
                return;

            // A move continues only while the left button is held; any other button state ends it
            // by setting the operation to NONE.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                if (e.Button != MouseButtons.Left)
                    CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
            }

            // With one shape selected and the left button down, a press turns into a move once the
            // pointer has travelled more than 2 pixels on either axis from m_pt_Clicked.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                if (e.Button == MouseButtons.Left) {
                    if (this._screenSelectedShapes.Count == 1) {
                        int isMovedX = 0;
                        int isMovedY = 0;

                        // The distances are absolute values: a click at (100, 50) and a pointer at
                        // (97, 53) give 3 and 3, so the operation becomes MOVING; a pointer at
                        // (102, 51) gives 2 and 1 and leaves it unchanged.
                        if (e.X > this.m_pt_Clicked.X)
                            isMovedX = e.X - this.m_pt_Clicked.X;
                        else if (e.X < this.m_pt_Clicked.X)
                            isMovedX = this.m_pt_Clicked.X - e.X;

                        if (e.Y > this.m_pt_Clicked.Y)
                            isMovedY = e.Y - this.m_pt_Clicked.Y;
                        else if (e.Y < this.m_pt_Clicked.Y)
                            isMovedY = this.m_pt_Clicked.Y - e.Y;

                        // The test is strictly greater than 2, so a drift of exactly 2 pixels
                        // still counts as a click.
                        if (isMovedX > 2 || isMovedY > 2) {
                            CommonConstants.DRAWOPERATION = DrawingOperations.MOVING;
                        }
                    }
                }
            }
            // me carries the pointer relative to the screen's top-left corner, e.g. e.X 150 with
            // _TopLeftX 20 gives 130; the shape receives this shifted event, not e.
            MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X - this.Prizm3ScreenStructure._TopLeftX, e.Y - this.Prizm3ScreenStructure._TopLeftY, e.Delta);

            // The undo snapshot is taken once per move or resize: mouse down arms the flags and
            // the end of this block clears them, so later mouse-move events skip it. It runs
            // before OnMouseMove below, so it holds the positions before the change.
            if ((this._screenUndoResize == true || this._screenUndoMoving == true) && (CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING || CommonConstants.DRAWOPERATION == DrawingOperations.MOVING)) {
                ArrayList l = new ArrayList();
                // A temporary group built for moving several shapes records each member as a
                // triple of z-level, ShapeTL and ShapeBR under MultiChange; polygon and polyline
                // groups and other groups take the single-shape path.
                if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.GROUP) {
                    if (((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).IsTempGroup && !((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).IsPolyGonGroup && !((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).IsPolyLineGroup) {
                        for (int j = 0; j < ((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapesInGroup.Count; j++) {
                            l.Add(((Shape)((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapesInGroup[j])._shapeZLevel);
                            l.Add(((Shape)((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapesInGroup[j]).ShapeTL);
                            l.Add(((Shape)((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapesInGroup[j]).ShapeBR);
                        }
                        this._screenUndoActionStack.PushAction(ActionID.MultiChange, l);
                    }
                    else {
                        // For other groups the entry is the index into _screenShapes followed by
                        // the bounds, read through a Rectangular cast.
                        l.Add(this._screenSelectedShapes[i]);
                        l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeTL);
                        l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeBR);

                        this._screenUndoActionStack.PushAction(ActionID.Change, l);
                    }
                }
                else {
                    // Single shapes store their index first, then data by kind: both line
                    // endpoints, a new PolyLine or Polygon built from the current one, or the
                    // rectangle bounds.
                    l.Add(this._screenSelectedShapes[i]);
                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.LINE) {
                        l.Add(((Line)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeTL);
                        l.Add(((Line)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeBR);
                    }
                    else if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.POLYLINE)
                        l.Add(new PolyLine((PolyLine)this._screenShapes[(int)this._screenSelectedShapes[i]]));
                    else if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.POLYGON)
                        l.Add(new Polygon((Polygon)this._screenShapes[(int)this._screenSelectedShapes[i]]));
                    else {
                        l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeTL);
                        l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[i]]).ShapeBR);
                    }

                    this.ScreenFlag = true;
                    this._screenUndoActionStack.PushAction(ActionID.Change, l);
                }

                // Clearing both flags here is what limits the snapshot to the first mouse-move
                // event of the operation.
                this._screenUndoResize = false;
                this._screenUndoMoving = false;
            }

            // DRAWOPERATION is passed by ref, so the shape's OnMouseMove can change the current
            // operation seen by every handler that runs afterwards.
            if (this._screenSelectedShapes.Count > i)
                ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]]).OnMouseMove(ref CommonConstants.DRAWOPERATION, me, CommonConstants.DRAWOBJECT);

            // The cursor is only changed while it is still the default one: first the tracker hit
            // test, skipped for DATE and TIME shapes, then, if nothing matched and the pointer is
            // inside the shape, the move cursor. Both tests use the same top-left shift as me.
            if (Cursor.Current == Cursors.Default) {
                if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID != DrawingObjects.DATE &&
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID != DrawingObjects.TIME)
                    Cursor.Current = this.setCursor(((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]]).IsPointOnTracker(-Prizm3ScreenStructure._TopLeftX + e.X, -Prizm3ScreenStructure._TopLeftY + e.Y), CommonConstants.DRAWOPERATION);

                if (Cursor.Current == Cursors.Default) {
                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]]).IsPointInShape(e.X - Prizm3ScreenStructure._TopLeftX, e.Y - Prizm3ScreenStructure._TopLeftY))
                        Cursor.Current = this.setCursor(0, DrawingOperations.MOVING);
                }
            }
        }

        //================================================================
        //  Finish the shape drawing in case finishing is not initiated
        //  from Mouse down or mousemove event
        private void FinishShapeDrawing(object sender, MouseEventArgs e) {
            ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).OnMouseUp(CommonConstants.DRAWOPERATION, e);
            // Choosing a bitmap
            if (CommonConstants.DRAWOBJECT == DrawingObjects.BITMAP) {
                // Only a picture shape still carrying the image name "_T.bmp" asks for a file; any
                // other picture keeps its image.
                if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeID == DrawingObjects.BITMAP) {
                    if (((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ImageName == "_T.bmp") {
                        OpenFileDialog openFile = new OpenFileDialog();

                        // The filter offers BMP, JPG and GIF files; RestoreDirectory makes the
                        // dialog put back the working directory it changed while browsing.
                        openFile.Filter = "Images (*.bmp;*.jpg;*.gif)|*.BMP;*.JPG;*.GIF";
                        openFile.RestoreDirectory = true;
                        openFile.ShowDialog();

                        // If the dialog is cancelled, FileName stays at its default and the
                        // placeholder branch is the one taken.
                        if (openFile.FileName == null || !System.IO.File.Exists(openFile.FileName)) {
                            // The bounds are read before RemoveAt so the replacement picture
                            // covers the same rectangle; it is appended at the end of the list,
                            // not put back at the old index.
                            int prevTop = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.Y;
                            int prevLeft = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.X;
                            int prevBottom = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.Y;
                            int prevRight = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.X;

                            this._screenShapes.RemoveAt((int)this._screenSelectedShapes[0]);
                            this._screenShapes.Add(new Picture(prevLeft, prevTop, prevRight, prevBottom, "NoImage.bmp"));
                        }
                        else {
                            // BitmapPictureType is saved before the old picture is removed and
                            // copied onto the new one, whose constructor only takes bounds and a
                            // file name.
                            int tempPictureType = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).BitmapPictureType;

                            int prevTop = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.Y;
                            int prevLeft = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.X;
                            int prevBottom = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.Y;
                            int prevRight = ((Picture)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.X;

                            // The selection is cleared and then set to Count - 1, the index of the
                            // newly appended picture.
                            this._screenShapes.RemoveAt((int)this._screenSelectedShapes[0]);
                            this._screenSelectedShapes.Clear();

                            this._screenShapes.Add(new Picture(prevLeft, prevTop, prevRight, prevBottom, openFile.FileName));
                            ((Picture)this._screenShapes[this._screenShapes.Count - 1]).BitmapPictureType = tempPictureType;

                            this._screenSelectedShapes.Add(this._screenShapes.Count - 1);
                        }
                    }
                }
            }

            if (CommonConstants.DRAWOBJECT == DrawingObjects.LINE) {
                // A line whose ShapeTL lies right of and below ShapeBR has its endpoints swapped:
                // TL (80, 60) and BR (20, 10) become TL (20, 10) and BR (80, 60). If only one axis
                // is reversed, e.g. TL (80, 10) and BR (20, 60), nothing changes.
                if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.X > ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.X &&
                                ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.Y > ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.Y) {
                    // replacePoint holds the old ShapeTL because ShapeTL is overwritten before
                    // ShapeBR is assigned.
                    Point replacePoint = new Point(((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.X, ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL.Y);
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeTL = new Point(((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.X, ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR.Y);
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]]).ShapeBR = replacePoint;
                }
            }

            // Polylines and polygons keep the drawing state because they take further points;
            // every other object ends here with DRAWOBJECT and DRAWOPERATION reset.
            if (CommonConstants.DRAWOBJECT != DrawingObjects.POLYLINE &&
                CommonConstants.DRAWOBJECT != DrawingObjects.POLYGON) {
                CommonConstants.DRAWOBJECT = DrawingObjects.NOOBJECT;

                // The finished shape's z-level is set to the list count, e.g. 7 with seven shapes
                // in the list.
                if (this._screenSelectedShapes.Count > 0)
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeZLevel = this._screenShapes.Count;

                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
            }
        }

        //=======================================================
        //  Finish the operation when mouse is up
        private void MouseUpForOperation(object sender, MouseEventArgs e) {
            // i is reused by three loops below: over all shapes, over the selection, and over all
            // shapes again for rectangle selection.
            int i;
            // Temporary groups are only broken up when the operation is one of these five; any
            // other operation leaves them in place.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.NONE ||
                CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.MOVING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING) {
                for (i = 0; i < this._screenShapes.Count; i++) {
                    // BreakGroup works on the current selection, so each temporary group that is
                    // not a polygon or polyline group is first made the only selected entry.
                    if (((Shape)this._screenShapes[i])._shapeID == DrawingObjects.GROUP) {
                        if (((Group)this._screenShapes[i]).IsTempGroup && !((Group)this._screenShapes[i]).IsPolyLineGroup && !((Group)this._screenShapes[i]).IsPolyGonGroup) {
                            this._screenSelectedShapes.Clear();
                            this._screenSelectedShapes.Add(i);
                            this.BreakGroup();
                            CommonConstants.isMoveOutSide = false;
                        }
                    }
                }
                // Resetting the flag lets the next multi-shape move build a new temporary group.
                CommonConstants.isGroupCreated = false;

                if ((CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING ||
                     CommonConstants.DRAWOPERATION == DrawingOperations.MOVING ||
                     CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING)) {
                    // DirtyFlag is raised for drawing, moving and resizing, but not for a plain
                    // selection.
                    this.DirtyFlag = true;
                }

            }
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.MOVING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING ||
                CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING) {
                this.ScreenFlag = true;
            }

            // The selection is walked from its last position to its first, and only shapes of the
            // listed kinds receive OnMouseUp here.
            i = this._screenSelectedShapes.Count - 1;

            for (; i >= 0; i--) {
                // KEYPAD appears both in the resize-only test and in the unconditional list, so a
                // keypad receives OnMouseUp whatever the operation.
                if (this.IsAddButtonIndex((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]]) ||
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.TEXTWIZARD ||
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.BITMAP ||
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.ADVANCEDPICTURE ||
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.CURSOR ||
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.ANALOGMETER ||
                    (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.KEYPAD &&
                      CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING) ||
                    (
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.MULTIPLEBARGRAPH ||
                      ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.GROUP ||
                      ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.KEYPAD ||
                      ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.KEYPADWITHTAG ||
                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.ADVANGMETER
                     ) || ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.CUSTOMKEYPAD) {
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]]).OnMouseUp(CommonConstants.DRAWOPERATION, e);

                    // A group that was resized gets AlignShapes after its own OnMouseUp has run.
                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[i]])._shapeID == DrawingObjects.GROUP && CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING)
                        ((Group)this._screenShapes[(int)this._screenSelectedShapes[i]]).AlignShapes();
                }
            }

            // With the operation NONE the release ends a rubber-band drag, and x1, y1, x2, y2 hold
            // the rectangle's corners.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.NONE) {
                // The screen type shifted right by six bits is compared with Ladder; on such a
                // screen a single selected shape is kept and rectangle selection is skipped.
                int temptype = (int)_screenType;
                temptype >>= 6;

                if (temptype == Convert.ToByte(ClassList.ScreenType.Ladder)) {
                    if (this._screenSelectedShapes.Count == 1)
                        return;
                }

                this._screenSelectedShapes.Clear();
                i = this._screenShapes.Count - 1;

                // The corners are stored in raw mouse coordinates and shifted here to match the
                // shapes, e.g. x1 30, x2 130 and _TopLeftX 20 give 10 and 110, a width of 100.
                x1 -= this.Prizm3ScreenStructure._TopLeftX;
                x2 -= this.Prizm3ScreenStructure._TopLeftX;

                y1 -= this.Prizm3ScreenStructure._TopLeftY;
                y2 -= this.Prizm3ScreenStructure._TopLeftY;

                // Scanning from the last shape to the first adds the hit indexes in descending
                // order.
                for (; i >= 0; i--) {
                    // The rectangle starts at (x1, y1) with size x2 - x1 by y2 - y1, so a drag up
                    // or left gives a negative width or height.
                    if (((Shape)this._screenShapes[i]).IsShapeInRect(new Rectangle(x1, y1,
                                                                                    x2 - x1,
                                                                                    y2 - y1))) {
                        // Any hit switches the operation to SELECTING; with no hit it stays NONE.
                        CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
                        this._screenSelectedShapes.Add(i);
                    }
                }

                // The corners are zeroed so the next press starts a new rectangle;
                // isMovingOrSelecting sets them again when nothing is selected.
                x1 = x2 = 0;
                y1 = y2 = 0;

                // The undo entry lists the new selection's indexes: SelectMulti for several,
                // Select for one, and no entry when nothing was hit.
                ArrayList undoStack = new ArrayList();
                for (int j = 0; j < this._screenSelectedShapes.Count; j++) {
                    undoStack.Add(this._screenSelectedShapes[j]);
                }

                if (this._screenSelectedShapes.Count > 1)
                    this._screenUndoActionStack.PushAction(ActionID.SelectMulti, undoStack);
                else if (this._screenSelectedShapes.Count == 1)
                    this._screenUndoActionStack.PushAction(ActionID.Select, undoStack);
            }

        }

        //================================================================================
        //  Handles the left mouse down event when the user is selecting or
        //  currently moving a shape (may be multiple shapes).
        protected void isMovingOrSelecting(object sender, MouseEventArgs e, Form pForm) {
            // shapeIndex is the topmost shape under the pointer in _screenShapes;
            // selectedShapeIndex is that shape's position in _screenSelectedShapes, or -1 if it is
            // not selected.
            int shapeIndex = -1;
            int selectedShapeIndex = -1;
            ArrayList undoStack = new ArrayList();
            // The scan runs from the last shape to the first and stops at the first hit, so the
            // shape added last wins where shapes overlap.
            for (int i = this._screenShapes.Count - 1; i >= 0; i--) {
                if (((Shape)this._screenShapes[i]).IsPointInShape(e.X - this.Prizm3ScreenStructure._TopLeftX, e.Y - this.Prizm3ScreenStructure._TopLeftY)) {
                    shapeIndex = i;

                    for (int j = 0; j < this._screenSelectedShapes.Count; j++) {
                        if ((int)this._screenSelectedShapes[j] == i)
                            selectedShapeIndex = j;
                    }
                    break;
                }
            }

            // Three cases follow: the hit shape is already selected, the hit shape is not
            // selected, or nothing was hit.
            if (shapeIndex >= 0)
            {
                if (selectedShapeIndex >= 0)
                {
                    if (this._screenSelectedShapes.Count > 0)
                    {
                        // Arming _screenUndoMoving makes the first following mouse move in
                        // isMovingInsideScreen record an undo snapshot.
                        this._screenUndoMoving = true;

                        // Ctrl-click on a selected shape takes it out of the selection and stays
                        // in SELECTING; a plain click on it starts MOVING.
                        if (this._screenIsControlPressed)
                        {
                            this._screenSelectedShapes.RemoveAt(selectedShapeIndex);
                            CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
                        }
                        else
                            CommonConstants.DRAWOPERATION = DrawingOperations.MOVING;

                        this.ScreenFlag = true;
                    }
                }
                else
                {
                    // Ctrl-click on an unselected shape pushes the previous selection as UnSelect,
                    // then adds the shape and records SelectMulti through AddActionIDInUndoStack.
                    if (this._screenIsControlPressed)
                    {
                        if (this._screenSelectedShapes.Count > 0)
                        {
                            ArrayList unSelectUndoStack = new ArrayList();
                            for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                            {
                                unSelectUndoStack.Add(this._screenSelectedShapes[j]);
                            }
                            this._screenUndoActionStack.PushAction(ActionID.UnSelect, unSelectUndoStack);
                            this.ScreenFlag = true;
                        }

                        this._screenSelectedShapes.Add(shapeIndex);
                        AddActionIDInUndoStack(ActionID.SelectMulti);
                    }
                    else
                    {
                        if (this._screenSelectedShapes.Count > 0)
                        {
                            // A plain click on another shape while a polygon or polyline is first
                            // in the selection calls Screen_DoubleClick and returns before
                            // selecting anything.
                            if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYGON ||
                                ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYLINE)
                            {
                                Screen_DoubleClick();
                                return;
                            }
                        }

                        // Otherwise the previous selection is pushed as UnSelect, replaced by the
                        // hit shape, and the new one-shape selection is pushed as Select.
                        if (this._screenSelectedShapes.Count > 0)
                        {
                            for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                            {
                                undoStack.Add(this._screenSelectedShapes[j]);
                            }
                            this._screenUndoActionStack.PushAction(ActionID.UnSelect, undoStack);
                            this.ScreenFlag = true;
                        }
                        this._screenSelectedShapes.Clear();
                        this._screenSelectedShapes.Add(shapeIndex);
                        ((Shape)this._screenShapes[shapeIndex]).ShapeSelected = true;

                        ArrayList selectUndoStack = new ArrayList();
                        for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                        {
                            selectUndoStack.Add(this._screenSelectedShapes[j]);
                        }
                        this._screenUndoActionStack.PushAction(ActionID.Select, selectUndoStack);
                    }

                    // Both paths for an unselected hit end in SELECTING with the move undo armed.
                    CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
                    this._screenUndoMoving = true;
                }
            }
            else
            {
                if (this._screenSelectedShapes.Count > 0)
                {
                    // A click on empty space with a polygon or polyline first in the selection
                    // also goes to Screen_DoubleClick and returns.
                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYGON ||
                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYLINE)
                    {
                        Screen_DoubleClick();
                        return;
                    }
                }
                // Otherwise every selected shape is marked unselected, the old selection is pushed
                // as UnSelect if it had entries, and the list is emptied.
                for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                {
                    ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]]).ShapeSelected = false;
                    undoStack.Add(this._screenSelectedShapes[j]);
                }

                if (this._screenSelectedShapes.Count > 0)
                {
                    this._screenUndoActionStack.PushAction(ActionID.UnSelect, undoStack);
                    this.ScreenFlag = true;
                }

                this._screenSelectedShapes.Clear();
            }

            // With an empty selection the press point starts a rubber-band rectangle of zero size
            // in raw coordinates; this also happens after Ctrl-click removes the last selected
            // shape.
            if (this._screenSelectedShapes.Count <= 0)
                x1 = x2 = e.X;

            if (this._screenSelectedShapes.Count <= 0)
                y1 = y2 = e.Y;
        }

        //================================================================================
        //  Handles the left mouse down event when the user is reselecting a shape
        private void isReSelecting(object sender, MouseEventArgs e) {
            // Unlike isMovingOrSelecting, selectedShapeIndex here holds the index into
            // _screenShapes, not the position in the selection.
            int shapeIndex = -1;
            int selectedShapeIndex = -1;
            ArrayList undoStack = new ArrayList();

            // The topmost shape under the pointer is found the same way, scanning from the last
            // shape and stopping at the first hit.
            for (int i = this._screenShapes.Count - 1; i >= 0; i--) {
                if (((Shape)this._screenShapes[i]).IsPointInShape(e.X - this.Prizm3ScreenStructure._TopLeftX, e.Y - this.Prizm3ScreenStructure._TopLeftY)) {
                    shapeIndex = i;

                    for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                        if ((int)this._screenSelectedShapes[j] == i)
                            selectedShapeIndex = (int)this._screenSelectedShapes[j];
                    break;
                }
            }

            // A plain click on an already selected shape, while no temporary group exists, narrows
            // the selection to that shape: selection {3, 7} with a click on shape 7 becomes {7}.
            if (shapeIndex >= 0 && CommonConstants.isGroupCreated == false)
            {
                if (selectedShapeIndex >= 0 && this._screenIsControlPressed == false)
                {
                    this._screenSelectedShapes.Clear();
                    this._screenSelectedShapes.Add(selectedShapeIndex);
                }
            }

            // A click on empty space ends a SELECTING or MOVING operation by setting it to NONE.
            if (shapeIndex == -1 && (CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING || CommonConstants.DRAWOPERATION == DrawingOperations.MOVING))
                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
        }

        //================================================================================
        //  Handles mouse movement over the selected shapes, resizing several shapes
        //  together or building a temporary group for moving them.
        private void makeBreakTempGroup(object sender, MouseEventArgs e, Form f, DrawingOperations oldDrawOp) {
            // The group and comparer are declared before the try because only the block after the
            // catch uses them.
            Group _group;
            IComparer myComparer;
            // The try covers only the multi-shape resize; any exception inside is caught and
            // ignored, and execution continues with the general handling after the catch.
            try {
                // Multi-shape resizing runs only for products that IsProductIsTextAndGraphicsBased
                // does not report as text-and-graphics based.
                if (!CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (this._screenSelectedShapes.Count > 1)
                    {
                        // The first resize step with several shapes selected pushes one Layout
                        // entry of index, ShapeTL and ShapeBR per selected shape, then clears the
                        // flag so later steps skip it.
                        if (this._screenUndoResize == true &&
                                CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING)
                        {
                            ArrayList l = new ArrayList();
                            for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                            {
                                l.Add(this._screenSelectedShapes[j]);
                                l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[j]]).ShapeTL);
                                l.Add(((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[j]]).ShapeBR);
                            }
                            this.ScreenFlag = true;
                            this._screenUndoActionStack.PushAction(ActionID.Layout, l);
                            this._screenUndoResize = false;
                        }

                        // g_Resize_ObjectInfo is zeroed first, so Side is zero afterwards unless
                        // something during the isMovingInsideScreen call below sets it.
                        if (CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING)
                        {
                            CommonConstants.g_Resize_ObjectInfo.Side = 0;
                            CommonConstants.g_Resize_ObjectInfo.dx = 0;
                            CommonConstants.g_Resize_ObjectInfo.dy = 0;
                            CommonConstants.g_Resize_ObjectInfo.ObjectID = 0;

                            int i = 0;
                            bool gotIndex = false;
                            // The driving shape is the first selected one, skipping LINE,
                            // ANALOGMETER and GROUP, whose tracker or body lies under the raw
                            // pointer; with a line and two rectangles selected and the pointer on
                            // the second rectangle, i becomes 2.
                            for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                            {
                                if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.LINE ||
                                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.ANALOGMETER ||
                                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.GROUP)
                                { }
                                else if (((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[j]]).M_Resize_IsPoint_OnTracker(e.X, e.Y) > 0 ||
                                            ((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[j]]).M_Resize_IsPoint_InShape(e.X, e.Y))
                                {
                                    i = j;
                                    gotIndex = true;
                                    break;
                                }
                            }

                            // g_Multiple_Resizing is true only for the duration of the resize call
                            // on the driving shape.
                            if (gotIndex) {
                                CommonConstants.g_Multiple_Resizing = true;

                                isMovingInsideScreen(sender, e, f, i);

                                CommonConstants.g_Multiple_Resizing = false;
                            }

                            // When a side was recorded, every other eligible selected shape gets
                            // Update_ResizePoints, the driving shape i is skipped, and the shared
                            // resize info is zeroed again.
                            if (CommonConstants.g_Resize_ObjectInfo.Side > 0)
                            {
                                for (int j = 0; j < this._screenSelectedShapes.Count; j++)
                                {
                                    if (((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.LINE ||
                                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.ANALOGMETER ||
                                        ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]])._shapeID == DrawingObjects.GROUP)
                                    { }
                                    else
                                    {
                                        if (i != j)
                                            ((Shape)this._screenShapes[(int)this._screenSelectedShapes[j]]).Update_ResizePoints();
                                    }
                                }

                                CommonConstants.g_Resize_ObjectInfo.Side = 0;
                                CommonConstants.g_Resize_ObjectInfo.dx = 0;
                                CommonConstants.g_Resize_ObjectInfo.dy = 0;
                                CommonConstants.g_Resize_ObjectInfo.ObjectID = 0;
                            }
                            // A resize with several shapes selected returns here, so the general
                            // handling below runs only for other operations, a single selection or
                            // after an exception.
                            return;
                        }
                    }
                }
            }
            catch (Exception) { }

            // For each selected position isMovingInsideScreen is called, but only while the
            // operation still equals oldDrawOp; once a call changes DRAWOPERATION, the remaining
            // selected shapes are skipped.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING ||
                    CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING ||
                    CommonConstants.DRAWOPERATION == DrawingOperations.MOVING ||
                    CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING ||
                    (CommonConstants.DRAWOPERATION == DrawingOperations.NONE &&
                    this._screenSelectedShapes.Count > 0)) {
                for (int j = 0; j < this._screenSelectedShapes.Count; j++) {
                    if (oldDrawOp == CommonConstants.DRAWOPERATION)
                    {
                        float zoomFactor = CommonConstants.ZoomFactor;
                        if (CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                            // The pointer must lie inside the form's scrolled area scaled by the
                            // zoom: with zoom 2, HorizontalScroll 100 and width 800, e.X must be
                            // between 50 and 450; outside it isMovingOutOfScreen takes over and
                            // the loop stops.
                            if (e.X >= 0 && e.Y >= 0 && e.X - f.HorizontalScroll.Value / zoomFactor >= 0
                                && e.Y - f.VerticalScroll.Value / zoomFactor >= 0
                                && e.X <= (f.Size.Width + f.HorizontalScroll.Value) / zoomFactor
                                && e.Y <= (f.Size.Height + f.VerticalScroll.Value) / zoomFactor
                                && (e.Y + f.VerticalScroll.Value) / zoomFactor >= 0)
                            { } else {
                                isMovingOutOfScreen(sender, e, f);
                                break;
                            }
                        }

                        // While Ctrl is held, the selected shapes are not moved one by one here.
                        if (!this._screenIsControlPressed)
                            isMovingInsideScreen(sender, e, f, j);
                    }
                }
            }

            // Ctrl with the left or right button during a move builds a temporary group as in
            // isMovingInsideScreen, but the z-level is set after the group is appended: 6 shapes
            // with 2 selected give z-level 5 here, against 6 there.
            if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) &&
                this._screenIsControlPressed && CommonConstants.isGroupCreated == false &&
                CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                _group = new Group();
                _group.IsTempGroup = true;
                myComparer = new myDescendingClass();
                this._screenSelectedShapes.Sort(0, this._screenSelectedShapes.Count, myComparer);
                _group.AddShapeInGroup(this._screenShapes, this._screenSelectedShapes);

                for (int j = 0; j < this._screenSelectedShapes.Count; j++) {
                    // Only negative indexes are skipped here; there is no upper bound check as in
                    // isMovingInsideScreen.
                    if ((int)this._screenSelectedShapes[j] >= 0)
                        this._screenShapes.RemoveAt((int)this._screenSelectedShapes[j]);
                }
                this._screenSelectedShapes.Clear();

                this._screenShapes.Add(_group);
                this._screenSelectedShapes.Add(this._screenShapes.Count - 1);
                _group._shapeZLevel = this._screenShapes.Count;
                CommonConstants.isGroupCreated = true;
            }

            // A Ctrl-left drag during a move with the pointer within 0..MAX_WINDOW_SIZE_X and
            // 0..MAX_WINDOW_SIZE_Y also goes to isMovingOutOfScreen.
            if (e.Button == MouseButtons.Left && this._screenIsControlPressed && e.X <= Shape.MAX_WINDOW_SIZE_X && e.Y <= Shape.MAX_WINDOW_SIZE_Y && e.X >= 0 && e.Y >= 0 &&
                CommonConstants.DRAWOPERATION == DrawingOperations.MOVING) {
                isMovingOutOfScreen(sender, e, f);
            }
        }

        /// <summary>
        /// Returns true as soon as a HISTORICALTRENDS shape is found at the top level or among a
        /// group's direct members; groups inside groups are not searched.
        /// </summary>
        private bool IsScreenContainsHistoricalTrend() {
            for (int i = 0; i < this._screenShapes.Count; i++) {
                if (((Shape)this._screenShapes[i])._shapeID == DrawingObjects.HISTORICALTRENDS) {
                    return true;
                } else if (((Shape)this._screenShapes[i])._shapeID == DrawingObjects.GROUP) {
                    for (int j = 0; j < ((Group)this._screenShapes[i]).ShapesInGroup.Count; j++) {
                        if (((Shape)((Group)this._screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.HISTORICALTRENDS) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each selected shape is cast to Rectangular, so a selected shape of another type throws
        /// InvalidCastException.
        /// </summary>
        public void SetTextColor(Color pColor) {
            if (this._screenSelectedShapes.Count > 0) {
                for (int i = 0; i < this._screenSelectedShapes.Count; i++) {
                    ((Rectangular)this._screenShapes[(int)this._screenSelectedShapes[i]]).SetTextColor(pColor);
                }
            }
        }

        /// <summary>
        /// A top-level group counts as its number of direct members instead of one: 3 plain shapes
        /// and a group of 4 give 7.
        /// </summary>
        public int noOfShapesInScreen() {
            int count = 0;

            for (int i = 0; i < this._screenShapes.Count; i++)
            {
                if (((Shape)this._screenShapes[i])._shapeID == DrawingObjects.GROUP)
                    count += ((Group)this._screenShapes[i]).ShapesInGroup.Count;
                else
                    count++;
            }

            return count;
        }
    }
}
