/*
 * Edits a screen's shape list and records the edits for undo: it explodes a group into its member
 * shapes or turns a polygon or polyline group back into one shape, builds a group from a
 * multi-selection, and pushes selection, font and property-change steps. All of this works on
 * shared state: _screenShapes is the z-ordered list of Shape objects, _screenSelectedShapes holds
 * indices into it, and the undo and redo stacks and DirtyFlag record changes. MakeGroupFunction
 * runs MakeGroup and then pushes the index of the new group, while BreakGroupFunction pushes its
 * undo step before the group is broken. The read methods fill the header, associated screens,
 * block list and objects from the stream in that fixed order. The editor preview methods walk the
 * top-level shapes with group members expanded to set states, on/off looks, languages, fonts and
 * captured images.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassList
{
    public partial class Screen //Prizm Specific
    {
        #region Public Methods

        /// <summary>
        /// Breaks the first selected Group Shape into its individual Shape(s) composite parts.
        /// </summary>
        public void BreakGroup()
        {
            // With an empty selection nothing is changed and control drops straight to
            // ArrangeZOrder at the end of the method.
            if (_screenSelectedShapes.Count > 0)
            {

                // Only the first selected index is examined; any other selected shapes are
                // ignored, and a non-group first entry returns at once without ArrangeZOrder.
                if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.GROUP)
                {
                    // A polyline group is not exploded: it is replaced in place by a single
                    // PolyLine built from its members, and this branch returns before
                    // ArrangeZOrder and without setting DirtyFlag.
                    if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsPolyLineGroup)
                    {
                        // Temporary groups, which MakeGroup creates around a single polygon or
                        // polyline, are left untouched here.
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                            return;
                        // The group's member list is handed to the PolyLine constructor, which
                        // supplies the starting property values that the copies below then
                        // overwrite.
                        PolyLine linePolylineShape = new PolyLine(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapesInGroup);
                        // Each animation block is copied only when that animation is enabled on
                        // the group; otherwise the new shape keeps whatever its constructor set.
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ColorAnimation == true)
                        {

                            linePolylineShape.ColorAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ColorAnimation;
                            linePolylineShape.TagAddressFillColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).TagAddressFillColor;
                            linePolylineShape.TagAddressPenColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).TagAddressPenColor;
                        }
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimation == true)
                        {
                            linePolylineShape.FlashAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimation;
                            linePolylineShape.FlashAnimationTagBytes = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimationTagBytes;
                            linePolylineShape.FlashAnimationTagID = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimationTagID;
                            linePolylineShape.FlashBitTag = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashBitTag;
                            linePolylineShape.FlashHighLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashHighLimit;
                            linePolylineShape.FlashLowLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashLowLimit;
                            linePolylineShape.FlashOnOff = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashOnOff;
                            linePolylineShape.FlashScrollSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashScrollSpeed;
                            linePolylineShape.FlashSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashSpeed;
                            linePolylineShape.FlashWithinOutside = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashWithinOutside;
                        }
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimation == true)
                        {
                            linePolylineShape.ShowHideAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimation;
                            linePolylineShape.ShowHideAnimationTagBytes = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimationTagBytes;
                            linePolylineShape.ShowHideAnimationTagID = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimationTagID;
                            linePolylineShape.ShowHideBitTag = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideBitTag;
                            linePolylineShape.ShowHideHighLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideHighLimit;
                            linePolylineShape.ShowHideLowLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideLowLimit;
                            linePolylineShape.ShowHideOnOff = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideOnOff;
                            linePolylineShape.ShowHideWithinOutSide = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideWithinOutSide;
                        }
                        // The two flash speeds are copied again outside the flash block, so they
                        // carry over even when flash animation is off.
                        linePolylineShape.FlashScrollSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashScrollSpeed;
                        linePolylineShape.FlashSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashSpeed;
                        linePolylineShape.ShapeBgColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBgColor;
                        linePolylineShape.ShapeFgColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeFgColor;
                        // The new shape takes the group's bounding corners, and OldTL/OldBR are
                        // then made equal to them so the previous and current bounds start out
                        // identical.
                        linePolylineShape.ShapeTL = new Point(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X, ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y);
                        linePolylineShape.ShapeBR = new Point(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X, ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y);
                        linePolylineShape.OldTL = linePolylineShape.ShapeTL;
                        linePolylineShape.OldBR = linePolylineShape.ShapeBR;
                        // A fresh record receives the group's four corner coordinates but keeps
                        // the object type the PolyLine constructor put in its own record; every
                        // other field starts from a new EV3Shape.
                        Shape.EV3Shape sTemp = new Shape.EV3Shape();
                        sTemp._BottomRightX = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._BottomRightX;
                        sTemp._BottomRightY = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._BottomRightY;
                        sTemp._TopLeftX = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._TopLeftX;
                        sTemp._TopLeftY = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._TopLeftY;
                        sTemp._ObjectType = linePolylineShape.ev3ScreenObject._ObjectType;
                        linePolylineShape.ev3ScreenObject = sTemp;
                        // Removing and reinserting at the same index keeps the z position; when
                        // the group was the last entry, e.g. index 4 of 5, the count after removal
                        // is 4, not greater than 4, so Add puts the shape back at index 4.
                        _screenShapes.RemoveAt((int)_screenSelectedShapes[0]);
                        if (_screenShapes.Count > (int)_screenSelectedShapes[0])
                            _screenShapes.Insert((int)_screenSelectedShapes[0], linePolylineShape);
                        else
                            _screenShapes.Add(linePolylineShape);
                        // Returning here skips ArrangeZOrder and DirtyFlag, unlike the plain-group
                        // branch.
                        return;
                    }

                    else if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsPolyGonGroup)
                    {
                        // Same temporary-group rule as the polyline branch: a temporary polygon
                        // group is left as it is.
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                            return;
                        // The polygon branch mirrors the polyline one, and additionally copies the
                        // fill colour, brush type, brush value and pattern colour further down.
                        Polygon polygonFillShape = new Polygon(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapesInGroup);
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ColorAnimation == true)
                        {

                            polygonFillShape.ColorAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ColorAnimation;
                            polygonFillShape.TagAddressFillColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).TagAddressFillColor;
                            polygonFillShape.TagAddressPenColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).TagAddressPenColor;
                        }
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimation == true)
                        {
                            polygonFillShape.FlashAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimation;
                            polygonFillShape.FlashAnimationTagBytes = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimationTagBytes;
                            polygonFillShape.FlashAnimationTagID = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashAnimationTagID;
                            polygonFillShape.FlashBitTag = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashBitTag;
                            polygonFillShape.FlashHighLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashHighLimit;
                            polygonFillShape.FlashLowLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashLowLimit;
                            polygonFillShape.FlashOnOff = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashOnOff;
                            polygonFillShape.FlashScrollSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashScrollSpeed;
                            polygonFillShape.FlashSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashSpeed;
                            polygonFillShape.FlashWithinOutside = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashWithinOutside;
                        }
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimation == true)
                        {
                            polygonFillShape.ShowHideAnimation = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimation;
                            polygonFillShape.ShowHideAnimationTagBytes = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimationTagBytes;
                            polygonFillShape.ShowHideAnimationTagID = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideAnimationTagID;
                            polygonFillShape.ShowHideBitTag = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideBitTag;
                            polygonFillShape.ShowHideHighLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideHighLimit;
                            polygonFillShape.ShowHideLowLimit = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideLowLimit;
                            polygonFillShape.ShowHideOnOff = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideOnOff;
                            polygonFillShape.ShowHideWithinOutSide = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShowHideWithinOutSide;
                        }
                        // As in the polyline branch, the flash speeds are copied even when flash
                        // animation is off.
                        polygonFillShape.FlashScrollSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashScrollSpeed;
                        polygonFillShape.FlashSpeed = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).FlashSpeed;
                        polygonFillShape.ShapeBgColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBgColor;
                        polygonFillShape.ShapeFgColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeFgColor;
                        polygonFillShape.ShapeFillColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeFillColor;
                        polygonFillShape.ShapeBrushType = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBrushType;
                        polygonFillShape.ShapeBrushValue = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBrushValue;
                        polygonFillShape.ShapePatternColor = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapePatternColor;
                        polygonFillShape.ShapeTL = new Point(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X, ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y);
                        polygonFillShape.ShapeBR = new Point(((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X, ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y);
                        Shape.EV3Shape sTemp = new Shape.EV3Shape();
                        // sTemp is replaced by the group's own record, so every record field not
                        // overwritten below keeps the group's value; the corner assignments that
                        // follow write back the values it already holds.
                        sTemp = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject;
                        sTemp._BottomRightX = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._BottomRightX;
                        sTemp._BottomRightY = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._BottomRightY;
                        sTemp._TopLeftX = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._TopLeftX;
                        sTemp._TopLeftY = ((Group)_screenShapes[(int)_screenSelectedShapes[0]]).ev3ScreenObject._TopLeftY;
                        // Background colour, border and object type come from the record the
                        // Polygon constructor produced, not from the group.
                        sTemp._BGColor=polygonFillShape.ev3ScreenObject._BGColor;
                        sTemp._Border=polygonFillShape.ev3ScreenObject._Border;
                        sTemp._Border=polygonFillShape.ev3ScreenObject._Border;
                        sTemp._ObjectType = polygonFillShape.ev3ScreenObject._ObjectType;
                        polygonFillShape.ev3ScreenObject = sTemp;
                        // Reinsertion at the group's old index (or Add when it was last) keeps the
                        // polygon at the group's z position.
                        _screenShapes.RemoveAt((int)_screenSelectedShapes[0]);
                        if (_screenShapes.Count > (int)_screenSelectedShapes[0])
                            _screenShapes.Insert((int)_screenSelectedShapes[0], polygonFillShape);
                        else
                            _screenShapes.Add(polygonFillShape);
                        return;
                    }
                    else
                    {
                        // Exploding a temporary group clears the global isGroupCreated flag; the
                        // members are still moved out below.
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                            CommonConstants.isGroupCreated = false;

                        // The group index is saved before the selection is cleared, because the
                        // selection is rebuilt with the members' indices.
                        int iGroupIndex = (int)_screenSelectedShapes[0];
                        _screenSelectedShapes.Clear();
                        // With a null member list nothing is appended, but the group is still
                        // removed afterwards.
                        if (((Group)_screenShapes[iGroupIndex]).ShapesInGroup != null)
                        {
                            // Each member is appended at the end of the list, so the members land
                            // on top of the z order, in member order, before the group itself is
                            // removed.
                            for (int i = 0; i < ((Group)_screenShapes[iGroupIndex]).ShapesInGroup.Count; i++)
                            {
                                _screenShapes.Add((Shape)((Group)_screenShapes[iGroupIndex]).ShapesInGroup[i]);

                                //Convert all shapes in a group as un-chained object when the group gets exploded
                                Shape.EV3Shape sTemp = ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject;
                                // The record is read into sTemp, changed and assigned back as a
                                // whole, the read-modify-write pattern used for ev3ScreenObject
                                // throughout this code.
                                sTemp._NumberOfAnotherChainedObject = 0;
                                ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject = sTemp;
                                // Count - 2 is the appended member's index once the group, which
                                // lies below it, is removed. Example: 6 shapes, group at 2; the
                                // first member goes to index 6 (Count 7) and 5 is recorded, which
                                // is where it sits after RemoveAt(2).
                                _screenSelectedShapes.Add(_screenShapes.Count - 2);

                                //Nested groups are exploded as well
                                if (((Group)_screenShapes[iGroupIndex]).ShapesInGroup[i] != null
                                    && ((Shape)((Group)_screenShapes[iGroupIndex]).ShapesInGroup[i])._shapeID == DrawingObjects.GROUP
                                    && (((Group)((Group)_screenShapes[iGroupIndex]).ShapesInGroup[i]).IsTempGroup || !((Group)_screenShapes[iGroupIndex]).IsTempGroup))
                                {
                                    // The recursive call clears and rebuilds
                                    // _screenSelectedShapes, so the current selection is cloned
                                    // first and restored afterwards for the outer loop.
                                    System.Collections.ArrayList cListSavedSelection = (System.Collections.ArrayList)_screenSelectedShapes.Clone();
                                    _screenSelectedShapes.Clear();
                                    // The nested group is the member just appended at Count - 1,
                                    // so the recursion targets that index.
                                    _screenSelectedShapes.Add(_screenShapes.Count - 1);
                                    // The recursive call takes whichever branch fits the nested
                                    // group; in the plain branch it removes that entry, appends
                                    // its members, sets DirtyFlag and runs ArrangeZOrder.
                                    BreakGroup();
                                    // Restoring the saved list drops any indices the recursive
                                    // call selected, so the nested group's members are not part of
                                    // the final selection.
                                    _screenSelectedShapes = cListSavedSelection;
                                }
                            }
                        }
                        // The group is removed only after all members are appended; entries above
                        // iGroupIndex shift down by one, which the Count - 2 indices already
                        // account for.
                        _screenShapes.RemoveAt(iGroupIndex);


                        // DirtyFlag is set only in this plain-group branch; the polygon and
                        // polyline branches return without it.
                        this.DirtyFlag = true;
                    }
                }
                else
                    return;
            }
            // ArrangeZOrder is reached only with an empty selection or after the plain-group
            // branch, since the other paths return earlier.
            ArrangeZOrder();
        }

        /// <summary>
        /// Breaks the Group Shape at the given index into its individual Shape(s) component parts.
        /// The component Shape(s) are placed back into the Screen Shape List and selected.
        /// Shapes are rearranged based on their Z-Order
        /// </summary>
        public void BreakGroup(int pShapeID, bool blMouseUpOperation, bool blUndoAction)
        {
            // Any exception, including an index outside the list, ends in the catch block, which
            // marks the screen dirty and empties both undo and redo stacks; changes already made
            // to the list stay.
            try
            {
                // A non-group shape at pShapeID leaves everything unchanged, including the
                // selection.
                if (((Shape)_screenShapes[pShapeID])._shapeID == DrawingObjects.GROUP)
                {
                    // iShapeID follows the group's current index, which moves up when members are
                    // inserted below it in the mouse-up path.
                    int iShapeID = pShapeID;
                    _screenSelectedShapes.Clear();
                    if (((Group)_screenShapes[iShapeID]).ShapesInGroup != null)
                    {
                        // Each member is inserted according to the flags; with both flags false no
                        // member is inserted or selected, yet the group is still removed after the
                        // loop.
                        for (int i = 0; i < ((Group)_screenShapes[iShapeID]).ShapesInGroup.Count; i++)
                        {
                            int iShapeZLevel;
                            // Undo path: member i is inserted at iShapeID + i + 1, directly above
                            // the group in member order. Example: group at 3 with 3 members gives
                            // inserts at 4, 5 and 6, and after RemoveAt(3) they sit at 3, 4 and 5,
                            // matching the selected iShapeID + i values.
                            if (blUndoAction)
                            {
                                iShapeZLevel = ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i])._shapeZLevel - 1;
                                _screenShapes.Insert(iShapeID + i + 1, (Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]);
                                // The inserted list entry and the group's member are the same
                                // object, so resetting the chained count through the member
                                // changes the shape now in the list.
                                Shape.EV3Shape sTemp = ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject;
                                sTemp._NumberOfAnotherChainedObject = 0;
                                ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject = sTemp;
                                _screenSelectedShapes.Add(iShapeID + i);
                                iShapeID = pShapeID;
                            }
                            else if (blMouseUpOperation)
                            {
                                // Mouse-up path: each member goes back to its stored z level,
                                // treated as 1-based by the - 1 below; a level beyond the list's
                                // count appends the member at the end instead.
                                if (((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i])._shapeZLevel > _screenShapes.Count)
                                {
                                    _screenShapes.Add((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]);
                                    Shape.EV3Shape sTemp = ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject;
                                    sTemp._NumberOfAnotherChainedObject = 0;
                                    ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject = sTemp;
                                    // As in the parameterless overload, Count - 2 is the appended
                                    // member's index once the group below it is removed.
                                    _screenSelectedShapes.Add(_screenShapes.Count - 2);
                                }
                                else
                                {
                                    // When the group sits at or above the member's target index,
                                    // the insert pushes the group up one place, so pShapeID is
                                    // raised and copied into iShapeID afterwards. Example: group
                                    // at 5, member level 3; the member goes to index 2 and the
                                    // group moves to 6.
                                    if (iShapeID >= ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i])._shapeZLevel - 1)
                                        pShapeID++;
                                    // The insertion index is kept so that the member's index can
                                    // be added to the selection.
                                    iShapeZLevel = ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i])._shapeZLevel - 1;
                                    _screenShapes.Insert(((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i])._shapeZLevel - 1, (Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]);
                                    Shape.EV3Shape sTemp = ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject;
                                    sTemp._NumberOfAnotherChainedObject = 0;
                                    ((Shape)((Group)_screenShapes[iShapeID]).ShapesInGroup[i]).ev3ScreenObject = sTemp;
                                    _screenSelectedShapes.Add(iShapeZLevel);
                                    iShapeID = pShapeID;
                                }
                            }

                        }
                    }
                    // iShapeID holds the group's index after all insertions, so the group itself
                    // is the entry removed.
                    _screenShapes.RemoveAt(iShapeID);
                    this.DirtyFlag = true;
                    // Z-order is rearranged and the screen marked dirty only when a group was
                    // actually broken.
                    ArrangeZOrder();
                }
            }
            catch
            {
                DirtyFlag = true;
                _screenRedoActionStack.Clear();
                _screenUndoActionStack.Clear();
            }
        }

        /// <summary>
        /// Pushes a BreakGroup action on the undo stack and then breaks the selected Group.
        /// On a popup screen the selected Group is only broken when it is not a bit wizard object.
        /// </summary>
        public void BreakGroupFunction()
        {
            // The undo step is pushed before anything else, so it is recorded even when the popup
            // check below keeps the group intact.
            _screenUndoActionStack.PushAction(ActionID.BreakGroup);
            // For screen type 1 the index overload is used in its undo mode, which puts members
            // directly above the group; this path expects at least one selected index.
            if (_screenType == 1)
            {
                // The first selected index is passed to IsBitWizardObjectIndex, and the group is
                // broken only when that returns false.
                if (!IsBitWizardObjectIndex(Convert.ToInt32(_screenSelectedShapes[0])))
                    BreakGroup(Convert.ToInt32(_screenSelectedShapes[0]), false, true);
            }
            else
                BreakGroup();
        }

        /// <summary>
        /// Makes a Group of the selection for a popup or a Base-Screen
        /// Pushes an undo
        /// Sets the Dirty Flag
        /// </summary>
        public void MakeGroupFunction()
        {
            // This list carries the index of the new group into the undo entry.
            System.Collections.ArrayList cListSelectedIndex = new System.Collections.ArrayList();
            // MakeGroup leaves the selection holding only the new group's index.
            MakeGroup();
            ScreenShapeSwapForPopUpScreen();
            // The index recorded for undo depends on the screen type: Count - 2 for type 1,
            // otherwise Count - 1; it is taken after ScreenShapeSwapForPopUpScreen has run.
            if (_screenType == 1)
                cListSelectedIndex.Add(_screenShapes.Count - 2);
            else
                cListSelectedIndex.Add(_screenShapes.Count - 1);
            // The undo step is pushed after grouping with the recorded index, and the screen is
            // marked dirty.
            _screenUndoActionStack.PushAction(ActionID.MakeGroup, cListSelectedIndex);
            DirtyFlag = true;
        }

        /// <summary>
        /// Makes a Group out of a Multi-Selection of Shapes.
        ///
        /// The selection is sorted in descending order with a comparer class; selected
        /// Groups that are not polygon or polyline groups are broken first using BreakGroup(),
        /// then duplicate indices are removed. The selected Shapes are removed from the
        /// Screen Shape List and the new Group is inserted at the last removal point.
        /// </summary>
        public void MakeGroup()
        {
            // On any exception both stacks are cleared; whatever was already removed or inserted
            // stays as it is.
            try
            {
                Group groupedShapes = new Group();
                // The selection is sorted with myDescendingClass; the removal loop further down
                // relies on descending order, because removing the highest index first keeps the
                // lower ones valid.
                System.Collections.IComparer myComparer1 = new myDescendingClass();
                _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer1);
                // The loop walks a clone, because BreakGroup rewrites _screenSelectedShapes while
                // the loop runs.
                System.Collections.ArrayList cListSavedSelection = (System.Collections.ArrayList)_screenSelectedShapes.Clone();
                System.Collections.ArrayList cListNewSelection = new System.Collections.ArrayList();
                for (int i = 0; i < cListSavedSelection.Count; i++)
                {
                    int iIndex = (int)cListSavedSelection[i];
                    // Only plain groups are broken before regrouping; polygon and polyline groups
                    // stay whole and become members themselves.
                    if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP
                        && !((Group)_screenShapes[iIndex]).IsPolyGonGroup && !((Group)_screenShapes[iIndex]).IsPolyLineGroup)
                    {
                        // The member count is taken before breaking, because the group entry is
                        // gone afterwards.
                        int iMembers = ((Group)_screenShapes[iIndex]).ShapesInGroup != null ? ((Group)_screenShapes[iIndex]).ShapesInGroup.Count : 0;
                        // In undo mode the members are placed directly above the group's index,
                        // and _screenSelectedShapes then holds their new indices. Example: group
                        // at 4 with 3 members gives members at 4, 5 and 6, and shapes formerly at
                        // 5 or above move up by 2.
                        BreakGroup(iIndex, false, true);
                        // Shapes above the broken group move by the number of added members less the removed group.
                        for (int j = 0; j < cListNewSelection.Count; j++)
                            if ((int)cListNewSelection[j] > iIndex)
                                cListNewSelection[j] = (int)cListNewSelection[j] + iMembers - 1;
                        // The members' indices, left in _screenSelectedShapes by BreakGroup, join
                        // the new selection.
                        cListNewSelection.AddRange(_screenSelectedShapes);
                    }
                    else
                        cListNewSelection.Add(iIndex);
                }
                _screenSelectedShapes = cListNewSelection;
                // Re-sorting puts equal indices next to each other, so the loop below removes
                // repeats by comparing neighbours.
                _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer1);
                for (int i = 0; i < _screenSelectedShapes.Count - 1; i++)
                {
                    if ((int)_screenSelectedShapes[i] == (int)_screenSelectedShapes[i + 1])
                        _screenSelectedShapes.RemoveAt(i + 1);
                }
                // The group receives the selected shapes before they are taken out of the screen
                // list, so AddShapeInGroup still reads them at their indices.
                groupedShapes.AddShapeInGroup(_screenShapes, _screenSelectedShapes);
                // A lone polygon or polyline is wrapped in a temporary group flagged with its
                // kind; BreakGroup leaves such temporary polygon and polyline groups unchanged.
                if (_screenSelectedShapes.Count == 1)
                {
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYGON)
                    {
                        groupedShapes.IsTempGroup = true;
                        groupedShapes.IsPolyGonGroup = true;
                    }
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.POLYLINE)
                    {
                        groupedShapes.IsTempGroup = true;
                        groupedShapes.IsPolyLineGroup = true;
                    }
                }
                // Removal runs highest index first; indices outside the list are skipped rather
                // than removed.
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                {
                    if ((int)_screenSelectedShapes[i] >= 0 && (int)_screenSelectedShapes[i] < _screenShapes.Count)
                        _screenShapes.RemoveAt((int)_screenSelectedShapes[i]);
                }
                // The last entry is the lowest selected index, so the group takes the z position
                // of the lowest selected shape. Example: selection 7, 4, 2; after the removals the
                // group is inserted at 2.
                int iShapeZLevel = (int)_screenSelectedShapes[_screenSelectedShapes.Count - 1];
                _screenShapes.Insert(iShapeZLevel, groupedShapes);
                _screenSelectedShapes.Clear();
                // The selection ends as just the new group's index, which MakeGroupFunction relies
                // on.
                _screenSelectedShapes.Add(iShapeZLevel);
            }
            catch
            {
                _screenUndoActionStack.Clear();
                _screenRedoActionStack.Clear();
            }
        }

        /// <summary>
        /// Pushes the given selection ActionID together with the indices
        /// of the selected Shapes onto the undo stack.
        /// </summary>
        public void AddActionIDInUndoStack(ActionID pActionID)
        {
            // The indices are copied into a new list so that later changes to the selection do not
            // alter the stored undo entry.
            System.Collections.ArrayList cListSelectedIndex = new System.Collections.ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
                cListSelectedIndex.Add((int)_screenSelectedShapes[i]);
            // For the three selection actions a step is pushed only when something is selected;
            // any other ActionID pushes ActionID.None with no indices.
            switch (pActionID)
            {
                case ActionID.SelectMulti:
                    if (cListSelectedIndex.Count > 0)
                        _screenUndoActionStack.PushAction(ActionID.SelectMulti, cListSelectedIndex);
                    break;
                case ActionID.UnSelect:
                    if (cListSelectedIndex.Count > 0)
                        _screenUndoActionStack.PushAction(ActionID.UnSelect, cListSelectedIndex);
                    break;
                case ActionID.Select:
                    if (cListSelectedIndex.Count > 0)
                        _screenUndoActionStack.PushAction(ActionID.Select, cListSelectedIndex);
                    break;
                default:
                    _screenUndoActionStack.PushAction(ActionID.None);
                    break;
            }
        }
        #endregion


        #region Managing JCCOverlapCheck
        /// <summary>
        /// Returns true when two members of the group at index i overlap in a disallowed way: both
        /// members of the restricted kind (IsShapeTypeisNotAllowedOverlappedobjects) with
        /// intersecting rectangles, or a restricted member with a lower z level than an
        /// unrestricted one it intersects. A shape that is not a group gives false.
        /// </summary>
        private bool IsWithinGroupOverlapping(int i)
        {
            if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
            {
                for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                {

                    // Every ordered pair of members is checked, so each mixed pair is met once in
                    // each order, and the two mixed branches below handle those two orders.
                    for (int k = 0; k < ((Group)_screenShapes[i]).ShapesInGroup.Count; k++)
                    {
                        // Members are compared by reference, so a member is never tested against
                        // itself.
                        if ((object)((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]) != (object)((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]))
                        {
                            if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).IsShapeTypeisNotAllowedOverlappedobjects() && ((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).IsShapeTypeisNotAllowedOverlappedobjects())
                            {
                                if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).Rectangle().IntersectsWith(((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).Rectangle()))
                                    return true;
                            }
                            else if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).IsShapeTypeisNotAllowedOverlappedobjects() && !((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).IsShapeTypeisNotAllowedOverlappedobjects())
                            {
                                // j is restricted and k is not: the pair counts only when j's z
                                // level is below k's.
                                if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeZLevel < ((Shape)((Group)_screenShapes[i]).ShapesInGroup[k])._shapeZLevel)
                                    if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).Rectangle().IntersectsWith(((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).Rectangle()))
                                        return true;
                            }
                            else if (!((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).IsShapeTypeisNotAllowedOverlappedobjects() && ((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).IsShapeTypeisNotAllowedOverlappedobjects())
                            {
                                // Mirror case with j unrestricted and k restricted: the pair
                                // counts only when k's z level is below j's.
                                if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeZLevel > ((Shape)((Group)_screenShapes[i]).ShapesInGroup[k])._shapeZLevel)
                                    if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).Rectangle().IntersectsWith(((Shape)((Group)_screenShapes[i]).ShapesInGroup[k]).Rectangle()))
                                        return true;
                            }
                        }
                    }
                }
            }
            // Reached when no pair matched or the shape is not a group.
            return false;
        }
        #endregion Managing JCCOverlapCheck

        #region Extract A Screen From The BackUp File
        /// <summary>
        /// Extract A Single Screen
        /// Reads the screen header, the associated screens, the screen blocks and the screen objects,
        /// then seeks to the end of the screen when the stated screen size differs from what was read.
        /// </summary>
        public void ReadScreenInfo(FileStream pFileStream, int iScreenCount, Int16 pProductID)
        {
            // The header and shape buffers are sized with Marshal.SizeOf, and the header bytes are
            // converted to the struct by RawDeserialize.
            Prizm3ScreenHeader screenHeaderInfo = new Prizm3ScreenHeader();
            Shape.EV3Shape cShape = new Shape.EV3Shape();
            // The start position is kept for the size check at the end and also stored in
            // CommonConstants.
            long iCurrentStreamPosition = pFileStream.Position;
            CommonConstants.CurrenmtScreenStartPosition = Convert.ToInt32(pFileStream.Position);
            byte[] btHeaderBytes = new byte[Marshal.SizeOf(screenHeaderInfo)];
            byte[] btShapeBytes = new byte[Marshal.SizeOf(cShape)];
            pFileStream.Read(btHeaderBytes, 0, btHeaderBytes.Length);
            screenHeaderInfo = (Prizm3ScreenHeader)CommonConstants.RawDeserialize(btHeaderBytes, screenHeaderInfo.GetType());

            _screenType = Convert.ToByte(screenHeaderInfo._BasePopupType);
            // The object count has 14 bits: the low byte plus the low 6 bits of the high byte
            // times 256. Example: low byte 0x10 and high byte 0x42 give (0x42 & 0x3f) * 256 + 16 =
            // 2 * 256 + 16 = 528.
            _screenTotalObjects = Convert.ToUInt16(screenHeaderInfo._LBNoOfObjects + ((screenHeaderInfo._HBNoOfObectAndScreenType & 0x3f) * 256));

            // The debug record stores only the low byte as NoOfObjects, not the full 14-bit count.
            DebugScreenStructure debugScreenElement = new DebugScreenStructure();
            debugScreenElement.ScreenName = "Screen" + screenHeaderInfo.usScreenNumber.ToString();
            debugScreenElement.TotalBytes = screenHeaderInfo._AllObjectSize;
            debugScreenElement.NoOfObjects = screenHeaderInfo._LBNoOfObjects;
            debugScreenElement.ScreenNo = iScreenCount;
            CommonConstants.debugObject.Write(debugScreenElement);

            //Color reverse required for certain products.

            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                // The background colour index is passed through ReverseByte only for products
                // whose IsColorReverse flag is set.
                screenHeaderInfo._ScreenBgColorIndex = CommonConstants.ReverseByte(screenHeaderInfo._ScreenBgColorIndex);
            }

            // With a two-entry colour array, background index 100 is replaced by 1.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (screenHeaderInfo._ScreenBgColorIndex == 100)
                    screenHeaderInfo._ScreenBgColorIndex = 1;
            }
            // _screenObject is set to a new, empty EV3Shape and _screenPrizm3 keeps the header as
            // adjusted above.
            _screenObject = cShape;
            _screenPrizm3 = screenHeaderInfo;

            // Each read continues from the current stream position, so the order associated
            // screens, block list, objects must not change.
            if (screenHeaderInfo._TotalAssociatedScreens > 0)
                ReadAssociatedScreenNumbers(pFileStream, Convert.ToInt32(screenHeaderInfo._TotalAssociatedScreens));
            if (screenHeaderInfo._ScreenBlocksSize > 0)
            {
                // The buffer is sized from the header before ReadScreenBlockList fills it.
                _screenBlockList = new byte[(int)screenHeaderInfo._ScreenBlocksSize];
                ReadScreenBlockList(pFileStream);
            }

            // The 14-bit object count computed above tells ReadScreenObjects how many objects to
            // read.
            ReadScreenObjects(pFileStream, _screenTotalObjects, pProductID);

            // The bookmark value comes from the last reserved byte of the header.
            _screenBookmarks = Convert.ToByte(screenHeaderInfo._Reserved[screenHeaderInfo._Reserved.Length - 1]);

            // Added as part of enhanced Re-coding.
            if (CommonConstants.IsAccessLvlsupported(pProductID))
            {
                // For products that support access levels, reserved bytes 2 and 3 are combined by
                // MAKEUSHORT into the screen's access level.
                _accessLevelScreen = Convert.ToUInt32(CommonConstants.MAKEUSHORT(screenHeaderInfo._Reserved[2], screenHeaderInfo._Reserved[3]));
            }
            SetTransparentProperty(screenHeaderInfo._ScreenBgColorIndex);
            btHeaderBytes = null;
            btShapeBytes = null;
            // A freshly read screen is marked dirty.
            this.DirtyFlag = true;

            // When the bytes consumed differ from _ScreenBytes, the stream is moved to start +
            // _ScreenBytes + 4 so the next read starts after this screen. Example: start 1000,
            // _ScreenBytes 500, stream at 1484 gives 480, which is not 500, so the seek goes to
            // 1504.
            if (screenHeaderInfo._ScreenBytes != (pFileStream.Position - iCurrentStreamPosition - 4))
            {
                long sizeDifference = screenHeaderInfo._ScreenBytes + iCurrentStreamPosition + 4;
                pFileStream.Seek(sizeDifference, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Reads a screen the same way as ReadScreenInfo but through ReadScreenObjects_Prizm,
        /// without storing the start position and without the final size check, so the stream stays
        /// wherever object reading stopped.
        /// </summary>
        public void ReadScreenInfo_Prizm(FileStream pFileStream, int iScreenCount, Int16 pProductID)
        {
            Prizm3ScreenHeader screenHeaderInfo = new Prizm3ScreenHeader();
            Shape.EV3Shape cShape = new Shape.EV3Shape();

            byte[] btHeaderBytes = new byte[Marshal.SizeOf(screenHeaderInfo)];
            byte[] btShapeBytes = new byte[Marshal.SizeOf(cShape)];
            pFileStream.Read(btHeaderBytes, 0, btHeaderBytes.Length);
            screenHeaderInfo = (Prizm3ScreenHeader)CommonConstants.RawDeserialize(btHeaderBytes, screenHeaderInfo.GetType());

            _screenType = Convert.ToByte(screenHeaderInfo._BasePopupType);
            // Same 14-bit object count as in ReadScreenInfo: the low byte plus the low 6 bits of
            // the high byte times 256.
            _screenTotalObjects = Convert.ToUInt16(screenHeaderInfo._LBNoOfObjects + ((screenHeaderInfo._HBNoOfObectAndScreenType & 0x3f) * 256));

            DebugScreenStructure debugScreenElement = new DebugScreenStructure();
            debugScreenElement.ScreenName = "Screen" + screenHeaderInfo.usScreenNumber.ToString();
            debugScreenElement.TotalBytes = screenHeaderInfo._AllObjectSize;
            debugScreenElement.NoOfObjects = screenHeaderInfo._LBNoOfObjects;
            debugScreenElement.ScreenNo = iScreenCount;
            CommonConstants.debugObject.Write(debugScreenElement);

            //Color reverse required for certain products.

            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                screenHeaderInfo._ScreenBgColorIndex = CommonConstants.ReverseByte(screenHeaderInfo._ScreenBgColorIndex);
            }

            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (screenHeaderInfo._ScreenBgColorIndex == 100)
                    screenHeaderInfo._ScreenBgColorIndex = 1;
            }
            _screenObject = cShape;
            _screenPrizm3 = screenHeaderInfo;

            // The same fixed read order applies here: associated screens, then block list, then
            // objects.
            if (screenHeaderInfo._TotalAssociatedScreens > 0)
                ReadAssociatedScreenNumbers(pFileStream, Convert.ToInt32(screenHeaderInfo._TotalAssociatedScreens));
            if (screenHeaderInfo._ScreenBlocksSize > 0)
            {
                _screenBlockList = new byte[(int)screenHeaderInfo._ScreenBlocksSize];
                ReadScreenBlockList(pFileStream);
            }

            ReadScreenObjects_Prizm(pFileStream, _screenTotalObjects, pProductID);

            _screenBookmarks = Convert.ToByte(screenHeaderInfo._Reserved[screenHeaderInfo._Reserved.Length - 1]);

            // Added as part of enhanced Re-coding.
            if (CommonConstants.IsAccessLvlsupported(pProductID))
            {
                // As in ReadScreenInfo, reserved bytes 2 and 3 hold the access level.
                _accessLevelScreen = Convert.ToUInt32(CommonConstants.MAKEUSHORT(screenHeaderInfo._Reserved[2], screenHeaderInfo._Reserved[3]));
            }
            SetTransparentProperty(screenHeaderInfo._ScreenBgColorIndex);
            btHeaderBytes = null;
            btShapeBytes = null;
            this.DirtyFlag = true;
        }
        #endregion Extract A Screen From The BackUp File


        #region Editing state of all objects

        /// <summary>
        /// Top-level shapes of the screen with the members of groups in place of the groups
        /// (one level, as the group walks elsewhere in the screen).
        /// </summary>
        private List<Shape> GetShapesWithGroupMembers()
        {
            // A group nested inside a group is added as the Group object itself, so the type tests
            // in the callers do not reach its members.
            List<Shape> lstShapes = new List<Shape>();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    // Members are added in their order within the group, at the place the group
                    // held in the screen list.
                    foreach (object member in ((Group)shape).ShapesInGroup)
                        lstShapes.Add((Shape)member);
                }
                else
                    lstShapes.Add(shape);
            }
            return lstShapes;
        }

        /// <summary>
        /// Selected shapes, with the members of a selected group in place of the group.
        /// </summary>
        private List<Shape> GetSelectedShapesWithGroupMembers()
        {
            List<Shape> lstShapes = new List<Shape>();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // Selected indices outside the shape list are skipped rather than raising an
                // error.
                int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                if (iIndex < 0 || iIndex >= _screenShapes.Count)
                    continue;
                Shape shape = (Shape)_screenShapes[iIndex];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    foreach (object member in ((Group)shape).ShapesInGroup)
                        lstShapes.Add((Shape)member);
                }
                else
                    lstShapes.Add(shape);
            }
            return lstShapes;
        }

        /// <summary>
        /// Shows another state on every multi-state object (word button/lamp) of the screen, for
        /// the editor's state preview. With pIncrDecr the current state moves by pState (negative
        /// goes back) and wraps around the object's state count; otherwise state pState is shown
        /// where the object has it.
        /// </summary>
        public void SetState(int pState, bool pIncrDecr)
        {
            // Only WordWizard shapes change; every other shape is passed over.
            foreach (Shape shape in GetShapesWithGroupMembers())
            {
                WordWizard wordWizard = shape as WordWizard;
                if (wordWizard == null)
                    continue;
                int iStates = wordWizard.ComProp.btNoOfStates;
                // Objects with no states are skipped, which also keeps the modulo below from
                // dividing by zero.
                if (iStates <= 0)
                    continue;
                int iNewState;
                // The modulo is applied twice because C# % keeps the sign of the dividend.
                // Example: 4 states, current 0, pState -1 gives -1 % 4 = -1, then (-1 + 4) % 4 =
                // 3; current 3, pState 2 gives 5 % 4 = 1.
                if (pIncrDecr)
                    iNewState = (((wordWizard.CurrState + pState) % iStates) + iStates) % iStates;
                else if (pState >= 0 && pState < iStates)
                    iNewState = pState;
                else
                    continue;
                // The new state is below the state count, a byte value, so Convert.ToByte cannot
                // overflow.
                wordWizard.CurrState = Convert.ToByte(iNewState);
            }
        }

        /// <summary>
        /// Shows every bit object (bit buttons and lamps) of the screen in its ON (pState true) or
        /// OFF look, as the editor's global on/off switch. Only BitWizard.Simulation changes.
        /// </summary>
        public void SetGlobalOnOff(bool pState)
        {
            // Only shapes that are BitWizard get the "On" or "Off" string; all others are left as
            // they are.
            foreach (Shape shape in GetShapesWithGroupMembers())
            {
                BitWizard bitWizard = shape as BitWizard;
                if (bitWizard != null)
                    bitWizard.Simulation = pState ? "On" : "Off";
            }
        }

        /// <summary>
        /// Shows the texts of language pLanguageIndex (index in CommonConstants.LanguageIdList) on
        /// every object of the screen. Each object kind keeps that index in its own property, the
        /// same ones Rectangular.GetDownloadable sets per language.
        /// </summary>
        public void SelectedLanguageChange(int pLanguageIndex)
        {
            // A negative index leaves every shape unchanged.
            if (pLanguageIndex < 0)
                return;
            // Keeping the low 8 bits stops Convert.ToByte from throwing for indices above 255,
            // e.g. 257 becomes 1; BitWizard and BarGraph receive the full int instead.
            byte btIndex = Convert.ToByte(pLanguageIndex & 0xFF);
            foreach (Shape shape in GetShapesWithGroupMembers())
            {
                // The first matching type test wins; a shape matching none of them gets the base
                // LanguageIndex.
                if (shape is BitWizard)
                    ((BitWizard)shape).LanguageIndex = pLanguageIndex;
                else if (shape is WordWizard)
                    ((WordWizard)shape).IndexSimLang = btIndex;
                else if (shape is TextWizard)
                    ((TextWizard)shape).IndexSimLang = btIndex;
                else if (shape is CoilDataEntry)
                    ((CoilDataEntry)shape).IndexSimLang = btIndex;
                else if (shape is CoilDisplayData)
                    ((CoilDisplayData)shape).IndexSimLang = btIndex;
                else if (shape is AnalogMeter)
                    ((AnalogMeter)shape).IndexOfSimulation = btIndex;
                else if (shape is AdvancedAnalogMeter)
                    ((AdvancedAnalogMeter)shape).IndexOfSimulation = btIndex;
                else if (shape is SpeedoMeter)
                    ((SpeedoMeter)shape).IndexOfSimulation = btIndex;
                else if (shape is BarGraph)
                    ((BarGraph)shape).SimulationIndex = pLanguageIndex;
                else if (shape is Trend)
                    ((Trend)shape).SimulationIndex = btIndex;
                else if (shape is XYTrend)
                    ((XYTrend)shape).SimulationIndex = btIndex;
                else if (shape is Keypad)
                    ((Keypad)shape).IndexOfSimulationLanguage = btIndex;
                else if (shape is AsciiKeypad)
                    ((AsciiKeypad)shape).IndexOfSimulationLanguage = btIndex;
                else
                    shape.LanguageIndex = pLanguageIndex;
            }
        }

        /// <summary>
        /// Called before the property grid changes the selected shapes: their present state is
        /// kept as one undo step (PropertyChange; UndoPropertyChange puts the copies back by
        /// ObjectID) and the redo history ends here.
        /// </summary>
        public void PropertyChange()
        {
            // With nothing selected no undo step is pushed and the dirty flag is left as it is.
            if (_screenSelectedShapes.Count == 0)
                return;
            ArrayList arrData = new ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[i])];
                // Each copy comes from createObject; shapes for which it returns null are left out
                // of the step.
                Shape copy = createObject(shape, false);
                if (copy == null)
                    continue;
                // The copy gets the original's ObjectID so that undo can find the shape to put
                // back.
                copy.ObjectID = shape.ObjectID;
                arrData.Add(copy);
            }
            // When no copy was made, nothing is pushed and the redo history is kept.
            if (arrData.Count == 0)
                return;
            _screenUndoActionStack.PushAction(ActionID.PropertyChange, arrData);
            // The redo history is cleared because a new change starts a new branch of history.
            _screenRedoActionStack.Clear();
            DirtyFlag = true;
        }

        /// <summary>
        /// Names of the Font properties that hold the main text font of an object, in the order
        /// they are looked for; OffTextMappedFont follows OnTextMappedFont on bit objects.
        /// </summary>
        private static readonly string[] FontPropertyNames = { "MappedFont", "OnTextMappedFont", "OffTextMappedFont", "ScaleFont", "LabelMappedFont" };

        /// <summary>
        /// The main text font of the shape (first property of FontPropertyNames it has), or null.
        /// </summary>
        private static Font GetShapeMappedFont(Shape pShape)
        {
            foreach (string strName in FontPropertyNames)
            {
                // GetProperty with typeof(Font) matches only a public property of that name whose
                // type is Font; a same-named property of another type is ignored.
                System.Reflection.PropertyInfo property = pShape.GetType().GetProperty(strName, typeof(Font));
                if (property != null && property.CanRead)
                    return (Font)property.GetValue(pShape, null);
            }
            return null;
        }

        /// <summary>
        /// Gives the shape the font: the first of FontPropertyNames it has, and on bit objects the
        /// OFF text as well. Returns false when the shape has no text font.
        /// </summary>
        private static bool SetShapeMappedFont(Shape pShape, Font pobjFont)
        {
            // blSet tells ChangeFont whether the shape took the font at all.
            bool blSet = false;
            foreach (string strName in FontPropertyNames)
            {
                System.Reflection.PropertyInfo property = pShape.GetType().GetProperty(strName, typeof(Font));
                if (property == null || !property.CanWrite)
                    continue;
                property.SetValue(pShape, pobjFont, null);
                blSet = true;
                // After OnTextMappedFont the loop goes on to the next writable name,
                // OffTextMappedFont when the shape has it; any other name ends the loop.
                if (strName != "OnTextMappedFont")
                    break;
            }
            return blSet;
        }

        /// <summary>
        /// Gives the selected objects (members of selected groups included) the Windows font
        /// pobjFont. With pblAddUndo the previous font of the first changed object is kept as a
        /// FontChange undo step; RedoFontChange calls this with false.
        /// </summary>
        public void ChangeFont(Font pobjFont, bool pblAddUndo)
        {
            // A null font changes nothing and pushes no undo step.
            if (pobjFont == null)
                return;
            Font objOldFont = null;
            bool blChanged = false;
            foreach (Shape shape in GetSelectedShapesWithGroupMembers())
            {
                // The current font is read before setting, so the old value is still available for
                // undo.
                Font objCurrent = GetShapeMappedFont(shape);
                if (SetShapeMappedFont(shape, pobjFont))
                {
                    // Only the old font of the first shape that actually changed is kept for undo.
                    if (!blChanged)
                        objOldFont = objCurrent;
                    blChanged = true;
                }
            }
            if (!blChanged)
                return;
            // The step holds the old font in slot 0 and null in slot 1; the byte overload fills
            // the opposite slots. When the first changed shape had a null font, no step is pushed
            // although fonts changed.
            if (pblAddUndo && objOldFont != null)
            {
                ArrayList arrData = new ArrayList();
                arrData.Add(objOldFont);
                arrData.Add(null);
                _screenUndoActionStack.PushAction(ActionID.FontChange, arrData);
            }
            DirtyFlag = true;
        }

        /// <summary>
        /// Gives the selected objects (members of selected groups included) the panel font
        /// pbtShapeFont (Shape.ShapeFont). With pblAddUndo the previous font of the first selected
        /// object is kept as a FontChange undo step.
        /// </summary>
        public void ChangeFont(byte pbtShapeFont, bool pblAddUndo)
        {
            List<Shape> lstShapes = GetSelectedShapesWithGroupMembers();
            if (lstShapes.Count == 0)
                return;
            // The undo value is the first shape's old ShapeFont; the other shapes' previous values
            // are not kept.
            byte btOldFont = lstShapes[0].ShapeFont;
            foreach (Shape shape in lstShapes)
                shape.ShapeFont = pbtShapeFont;
            if (pblAddUndo)
            {
                ArrayList arrData = new ArrayList();
                arrData.Add(null);
                arrData.Add(btOldFont);
                _screenUndoActionStack.PushAction(ActionID.FontChange, arrData);
            }
            DirtyFlag = true;
        }

        /// <summary>
        /// Refreshes the captured pixel images of the screen's bit and word objects: each is
        /// drawn once into a memory DC with its capture flag set, which makes it store its image
        /// (the bytes WritePictureBytes later writes).
        /// </summary>
        public void GetPictureBytes()
        {
            // Bit and word objects inside groups are included through the expanded shape list.
            List<Shape> lstShapes = GetShapesWithGroupMembers();
            Graphics objGraphics = null;
            try
            {
                foreach (Shape shape in lstShapes)
                {
                    // The capture flag is set on each BitWizard or WordWizard before it is drawn;
                    // other shapes are skipped and never drawn.
                    if (shape is BitWizard)
                        ((BitWizard)shape).BitWizardPicturByteFlag = true;
                    else if (shape is WordWizard)
                        ((WordWizard)shape).PicturByteFlag = true;
                    else
                        continue;
                    // The memory DC is created once, on the first bit or word object, from the
                    // screen's corner coordinates; with no such object none is created.
                    if (objGraphics == null)
                        objGraphics = CommonConstants.CreateMemoryDC(_screenPrizm3._TopLeftX, _screenPrizm3._TopLeftY,
                            _screenPrizm3._BottomRightX, _screenPrizm3._BottomRightY);
                    // Drawing with the capture flag set is what makes the object store its image.
                    shape.Draw(objGraphics);
                }
            }
            finally
            {
                // The finally block disposes the DC even when a Draw call throws.
                if (objGraphics != null)
                    objGraphics.Dispose();
            }
        }

        #endregion
    }
}
