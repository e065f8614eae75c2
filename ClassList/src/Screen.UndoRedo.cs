/*
 * Mirrors a single selected pie, arc or line, undoes the last recorded edit, splits a group back
 * into its members, and applies colour, pattern and line-width changes to the selection. All of it
 * works on two shared lists: _screenShapes holds the shape objects in list order, and
 * _screenSelectedShapes holds integer indexes into that list. UndoAction pops a record from the
 * undo stack and dispatches on its ActionID. For most kinds it first calls a RedoPush helper from
 * the region at the end, which snapshots the current state onto the redo stack, and only then
 * restores the old state. That order matters, because the helpers read shapes and selection as
 * they stand before the undo changes them. Any exception during an undo or a group break clears
 * both stacks.
 */
namespace ClassList
{
	using System;
	using System.Collections;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Collections.Generic;
	public partial class Screen 
	{  
    /// <summary>
    /// This function is used to flip the selected object horizontally
    /// </summary>    
    public void HorizontalFlip()
    {
      // Does nothing unless exactly one shape is selected; that shape is looked up again through
      // _screenSelectedShapes[0] on every access below.
      if (_screenSelectedShapes.Count == 1)
      {
        int width, pos;
        float tmp;

        // Each pie control point is mirrored across the vertical midline, mid = TL.X + width / 2,
        // by moving it twice its distance from mid. For example, with TL.X = 10 and BR.X = 30, mid
        // is 20 and ControlX1 = 25 gives pos = 5, so it becomes 25 - 10 = 15.
        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.PIE)
        {
          width = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X - ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          pos = (width / 2) - (int)((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          // Only the first point's distance is made positive, so the branch below picks the
          // direction. The control value is truncated to int when pos is computed, so a fractional
          // part is kept but not mirrored.
          pos = Math.Abs(pos);
          if (((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 > (width / 2) + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X)
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 -= pos * 2;
          else
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 += pos * 2;

          // pos is left signed for the second point. When ControlX2 is right of mid, pos is
          // negative, so subtracting -(pos * 2) still moves it left. Example with mid 20:
          // ControlX2 = 28 gives pos = -8 and 28 - 16 = 12, while ControlX2 = 12 gives pos = 8 and
          // 12 + 16 = 28.
          pos = (width / 2) - (int)((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          if (((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 > (width / 2) + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X)
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 -= -(pos * 2);
          else
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 += pos * 2;

          // After mirroring, the two control points trade places as whole points: both X and Y are
          // swapped, using tmp as a float holder.
          tmp = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 = tmp;

          tmp = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 = tmp;

        }

        // Same mirroring and swap as the pie case, applied to an arc's control points. Only one of
        // these type checks can match a given shape.
        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.ARC)
        {
          width = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X - ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          pos = (width / 2) - (int)((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          pos = Math.Abs(pos);
          if (((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 > (width / 2) + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X)
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 -= pos * 2;
          else
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 += pos * 2;

          pos = (width / 2) - (int)((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X;
          if (((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 > (width / 2) + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X)
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 -= -(pos * 2);
          else
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 += pos * 2;

          tmp = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 = tmp;

          tmp = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 = tmp;
        }


        int z;
        // For a line segment, exchanging the Y values of its two ends gives its mirror image. For
        // example, (0,0)-(10,5) becomes (0,5)-(10,0).
        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.LINE)
        {
          // BR.Y is saved first because SetBottomRight overwrites it before SetTopLeft needs the
          // old value.
          z = ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y;
          ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).SetBottomRight(((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X, ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y);
          ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).SetTopLeft(((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X, z);
        }

        // Set for any single selection, including shape types that none of the checks above
        // changed.
        DirtyFlag = true;

      }

    }

    /// <summary>
    /// This is used to flip the selected object vertically
    /// </summary>
    public void VerticalFlip()
    {

      // Works like HorizontalFlip but on Y, mirroring the control points across TL.Y + height / 2.
      if (_screenSelectedShapes.Count == 1)
      {
        int height, pos;
        float tmp;
        int z;

        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.PIE)
        {
          // Example: TL.Y = 0, BR.Y = 40 gives a midline of 20. ControlY1 = 5 gives pos = 15, so
          // it becomes 5 + 30 = 35.
          height = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y - ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          pos = (height / 2) - (int)((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          pos = Math.Abs(pos);
          if (((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 > (height / 2) + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y)
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 -= pos * 2;
          else
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 += pos * 2;

          // As in the horizontal case, the second pos stays signed so that one subtraction of
          // -(pos * 2) moves a point that lies below the midline upward.
          pos = (height / 2) - (int)((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          if (((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 > (height / 2) + ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y)
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 -= -(pos * 2);
          else
            ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 += pos * 2;

          // Both the X pair and the Y pair are swapped here too, the same as after a horizontal
          // flip.
          tmp = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 = tmp;

          tmp = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 = ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2;
          ((Pie)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 = tmp;

        }

        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.ARC)
        {
          height = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y - ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          pos = (height / 2) - (int)((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          pos = Math.Abs(pos);
          if (((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 > (height / 2) + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y)
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 -= pos * 2;
          else
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 += pos * 2;

          pos = (height / 2) - (int)((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y;
          if (((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 > (height / 2) + ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y)
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 -= -(pos * 2);
          else
            ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 += pos * 2;

          tmp = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX1 = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlX2 = tmp;

          tmp = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY1 = ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2;
          ((Arc)_screenShapes[(int)_screenSelectedShapes[0]]).ControlY2 = tmp;
        }

        // For a line, the X values of the two ends are exchanged instead, with z holding the old
        // BR.X until SetTopLeft uses it.
        if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.LINE)
        {
          z = ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.X;
          ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).SetBottomRight(((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.X, ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeBR.Y);
          ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).SetTopLeft(z, ((Line)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeTL.Y);
        }

        DirtyFlag = true;
      }

    }


    /// <summary>
    /// This is used for undoing the last action
    /// </summary>
    public void UndoAction()
    {
      // An empty undo stack skips everything except the object renumbering at the end.
      if (_screenUndoActionStack.UndoActionCount != 0)
      {
        Action act = new Action();
        // The popped record supplies the kind of edit (UndoActionID) and its payload (ActionData).
        // What the payload holds depends on that kind: shapes, indexes, points or rung records.
        act = _screenUndoActionStack.PopupAction();

        //Added to set the tag address to default address if the tag address is deleted or modified
        Int32 iIndirectAdd;
        bool blStatus;
        // This loop casts every payload entry to Shape. For records that hold indexes or points,
        // the first cast throws, and the empty catch ends the loop without changing anything.
        try
        {
          for (int iSnCnt = 0; iSnCnt < act.ActionData.Count; iSnCnt++)
          {
            //Checks if the shape is Button/Toggle and the tag id is present in the address table
            iIndirectAdd = ((Shape)act.ActionData[iSnCnt]).ShapeIdirectAddressTagID;
            // When IsTagIdPresent returns false for the shape's indirect tag id, the shape falls back to a
            // default tag below.
            blStatus = IsTagIdPresent(iIndirectAdd);
            // A shape whose indirect tag id is not found drops any array indexing: the flag and
            // all six dimension and fixed-index fields are zeroed before a default tag is chosen.
            if (!blStatus)
            {
              //Checks whether the Tag is Array and make it as single element and set the default tag id to the object.
              if (((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.IsTagArray)
              {
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.IsTagArray = false;
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.Fixed1D = Convert.ToInt16(0);
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.Fixed2D = Convert.ToInt16(0);
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.Fixed3D = Convert.ToInt16(0);
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(0);
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(0);
                ((Shape)act.ActionData[iSnCnt]).TaskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(0);
              }
              DrawingObjects ShpId = ((Shape)act.ActionData[iSnCnt])._shapeID;
              switch (ShpId)
              {
                // Shapes from this register-style group fall back to
                // CommonConstants.DefaultRegTagId.
                case DrawingObjects.DATAENTRYREGISTER:
                case DrawingObjects.DISPLAYDATAREGISTER:
                case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                case DrawingObjects.SINGLEBARGRAPH:
                case DrawingObjects.WORDLAMP:
                case DrawingObjects.WORDBUTTON:
                case DrawingObjects.WRITEVALUETOTAG:
                case DrawingObjects.ADDVALUETOTAG:
                case DrawingObjects.SUBTRACTVALUEFROMTAG:
                case DrawingObjects.XYTREND:
                case DrawingObjects.KEYPADWITHTAG:
                case DrawingObjects.ADVANGMETER:
                case DrawingObjects.ADVBARGRAPH:
                case DrawingObjects.SCALE:
                case DrawingObjects.ANALOGMETER:
                  ((Shape)act.ActionData[iSnCnt]).ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                  break;
                // Shapes from this bit-style group fall back to CommonConstants.DefaultBitTagId.
                case DrawingObjects.DATAENTRYCOIL:
                case DrawingObjects.DISPLAYDATACOIL:
                case DrawingObjects.BITLAMP:
                case DrawingObjects.SET:
                case DrawingObjects.RESET:
                case DrawingObjects.TOGGLE:
                case DrawingObjects.MOMENTARY:
                  ((Shape)act.ActionData[iSnCnt]).ShapeIdirectAddressTagID = CommonConstants.DefaultBitTagId;
                  break;
                // Any other shape kind keeps its tag id, even though that id was not found.
                default:
                  break;
              }
            }
          }
        }
        catch (Exception) { }

        try
        {
          // Each branch reverses one kind of edit. Where a RedoPush call comes first, it must run
          // before the state is changed, so the redo record captures the state being undone.
          if (act.UndoActionID == ActionID.Add)
          {
            // The last shape is recorded for redo and then removed, because an Add leaves the new
            // shape at the end of the list.
            RedoPushAddAction();
            UndoAddAction();
          }
          else if (act.UndoActionID == ActionID.Cut || act.UndoActionID == ActionID.Delete)
          {
            // Cut and delete push only the action id. The restored shapes are appended to the end
            // of the list, and ArrangeZOrder then runs on the whole list.
            RedoPushCutDeleteAction(act.UndoActionID);
            UndoCutDeleteAction(act.ActionData);
            ArrangeZOrder();
          }

          else if (act.UndoActionID == ActionID.SelectMulti)
          {
            // The current selection goes to redo, and then nothing stays selected.
            RedoPushMultiSelectShapeAction();
            _screenSelectedShapes.Clear();
          }
          else if (act.UndoActionID == ActionID.Select)
          {
            // Only the last recorded index goes to redo. The undo then drops the most recently
            // added selection entry, whichever index that is.
            ArrayList pList = new ArrayList();
            if (act.ActionData.Count > 0)
            {
              pList.Add((int)act.ActionData[act.ActionData.Count - 1]);
              _screenRedoActionStack.PushAction(ActionID.Select, pList);
            }
            if (act.ActionData.Count > 0 && _screenSelectedShapes.Count > 0)
              _screenSelectedShapes.RemoveAt(_screenSelectedShapes.Count - 1);
          }

          else if (act.UndoActionID == ActionID.UnSelect)
          {
            // Hide-popup shapes are filtered out of both the redo record and the new selection.
            // The redo record is skipped when nothing else is left.
            ArrayList list = new ArrayList();
            if (act.ActionData.Count > 0)
            {
              for (int i = 0; i < act.ActionData.Count; i++)
              {
                if (!IsBitWizardObjectIndex((int)act.ActionData[i]))
                list.Add((int)act.ActionData[i]);
              }
              if (list.Count != 0)
                _screenRedoActionStack.PushAction(ActionID.UnSelect, list);
              _screenSelectedShapes.Clear();
            }
            // The selection is rebuilt from the recorded indexes. This runs even when the record
            // is empty, in which case the current selection is kept.
            for (int pCount = 0; pCount < act.ActionData.Count; pCount++)
              if (!IsBitWizardObjectIndex(Convert.ToInt16(act.ActionData[pCount])))
                _screenSelectedShapes.Add(act.ActionData[pCount]);

          }
          else if (act.UndoActionID == ActionID.Paste)
          {
            // ActionData[0] holds the number of pasted shapes, read through ToString so that any
            // numeric type converts.
            RedoPushPasteAction();
            if (act.ActionData.Count > 0)
                UndoPasteAction(Convert.ToInt32(act.ActionData[0].ToString()));
          }
          else if (act.UndoActionID == ActionID.Change)
          {
            // A Change record is laid out as [index, top-left Point, bottom-right Point], or as
            // [index, polyline object] for a polyline. The redo snapshot assumes the changed shape
            // is the one at _screenSelectedShapes[0].
            RedoPushChangeAction();
            if (act.ActionData.Count > 0)
            {
              // Lines are restored through their setters rather than by assigning the corner
              // properties directly.
              if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[0])])._shapeID == DrawingObjects.LINE)
              {
                ((Line)_screenShapes[Convert.ToInt32(act.ActionData[0])]).SetTopLeft(((Point)act.ActionData[1]).X, ((Point)act.ActionData[1]).Y);
                ((Line)_screenShapes[Convert.ToInt32(act.ActionData[0])]).SetBottomRight(((Point)act.ActionData[2]).X, ((Point)act.ActionData[2]).Y);
              }
              else if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[0])])._shapeID == DrawingObjects.POLYLINE)
              {
                //Polyline contans Points not rectangular
                _screenShapes.RemoveAt(Convert.ToInt32(act.ActionData[0]));
                // The stored polyline object replaces the current one at the same index, instead
                // of having its points copied in.
                _screenShapes.Insert(Convert.ToInt32(act.ActionData[0]), act.ActionData[1]);
              }
              else
              {
                ((Rectangular)_screenShapes[Convert.ToInt32(act.ActionData[0])]).ShapeTL = ((Point)act.ActionData[1]);
                ((Rectangular)_screenShapes[Convert.ToInt32(act.ActionData[0])]).ShapeBR = ((Point)act.ActionData[2]);
                // Groups also realign their members after the corners change. For polygon or
                // polyline groups, the shared CommonConstants.blSimulation flag is set first.
                if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[0])])._shapeID == DrawingObjects.GROUP)
                {
                  if (((Group)_screenShapes[Convert.ToInt32(act.ActionData[0])]).IsPolyGonGroup  ||  ((Group)_screenShapes[Convert.ToInt32(act.ActionData[0])]).IsPolyLineGroup)
                    CommonConstants.blSimulation = true;
                  ((Group)_screenShapes[Convert.ToInt32(act.ActionData[0])]).AlignShapes();
                }
              }
              // Leaves only the restored shape selected.
              if (_screenShapes.Count > 0)
              {
                _screenSelectedShapes.Clear();
                _screenSelectedShapes.Add(Convert.ToInt32(act.ActionData[0]));
              }
            }
          }
          else if (act.UndoActionID == ActionID.Layout)
          {
            // Layout payloads are triples of [index, top-left, bottom-right]. A payload of 6
            // entries restores two shapes, at i = 0 and i = 3.
            RedoPushLayoutAction();
            for (int i = 0; i < act.ActionData.Count; i += 3)
            {
              if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[i])])._shapeID == DrawingObjects.LINE)
              {
                ((Line)_screenShapes[Convert.ToInt32(act.ActionData[i])]).SetTopLeft(((Point)act.ActionData[i + 1]).X, ((Point)act.ActionData[i + 1]).Y);
                ((Line)_screenShapes[Convert.ToInt32(act.ActionData[i])]).SetBottomRight(((Point)act.ActionData[i + 2]).X, ((Point)act.ActionData[i + 2]).Y);
              }
              else if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[i])])._shapeID == DrawingObjects.POLYLINE)
              {
                //Polyline contans Points not rectangular
                _screenShapes.RemoveAt(Convert.ToInt32(act.ActionData[i]));                                
                _screenShapes.Insert(Convert.ToInt32(act.ActionData[i]), act.ActionData[i + 1]);
              }
              else
              {
                ((Rectangular)_screenShapes[Convert.ToInt32(act.ActionData[i])]).ShapeTL = (Point)act.ActionData[i + 1];
                ((Rectangular)_screenShapes[Convert.ToInt32(act.ActionData[i])]).ShapeBR = (Point)act.ActionData[i + 2];
                if (((Shape)_screenShapes[Convert.ToInt32(act.ActionData[i])])._shapeID == DrawingObjects.GROUP)
                {
                  if (((Group)_screenShapes[Convert.ToInt32(act.ActionData[i])]).IsPolyGonGroup || ((Group)_screenShapes[Convert.ToInt32(act.ActionData[i])]).IsPolyLineGroup)
                    CommonConstants.blSimulation = true;
                  ((Group)_screenShapes[Convert.ToInt32(act.ActionData[i])]).AlignShapes();
                }
                
              }
            }
          }
          else if (act.UndoActionID == ActionID.MakeGroup)
          {
            // On popup screens, the hide-popup shape is first moved to the end of the list. No
            // redo record is pushed if the recorded index now points at that shape.
            if (_screenType == (int)ClassList.ScreenType.PopUp)
            {
              ScreenShapeSwapForPopUpScreen();
              if (!IsBitWizardObjectIndex(Convert.ToInt32(act.ActionData[0])))
                RedoMakeGroupAction(act.ActionData);
            }
            else
            RedoMakeGroupAction(act.ActionData);
            // Popup screens call the three-argument BreakGroup with the recorded group index;
            // other screens use the no-argument overload.
            if (act.ActionData.Count > 0)
            {
              if (_screenType == (int)ClassList.ScreenType.PopUp)
              {
                 if (!IsBitWizardObjectIndex(Convert.ToInt32(act.ActionData[0])))
                  BreakGroup(Convert.ToInt32(act.ActionData[0]), false, true);
              }
              else
              BreakGroup();
            }
          }
          else if (act.UndoActionID == ActionID.BreakGroup)
          {
            // Pushes no payload and regroups with MakeGroup. The shape at the end of the list is
            // then selected, unless it is the hide-popup shape.
            _screenRedoActionStack.PushAction(ActionID.BreakGroup);
            MakeGroup();
            _screenSelectedShapes.Clear();
            if (_screenShapes.Count > 0)
              if(!IsBitWizardObjectIndex(_screenShapes.Count - 1)) //Condition added not to select Bit wizard shape
              _screenSelectedShapes.Add(_screenShapes.Count - 1);
          }
          else if (act.UndoActionID == ActionID.FontChange)
          {
            // This is the only branch that calls a Redo-named method on the popped payload without
            // pushing to the redo stack first.
            if (act.ActionData.Count > 0)
              RedoFontChange(act.ActionData);
          }
          else if (act.UndoActionID == ActionID.MultiChange)
          {
            // Snapshots the z-level and corners of every shape before RedoMultiChange applies the
            // popped payload.
            RedoPushMultiChangeAction();
            RedoMultiChange(act.ActionData);
          }
          else if (act.UndoActionID == ActionID.MultiAdd)
          {
            // Snapshots for redo, then calls RedoMultiAdd with no payload.
            RedoPushMultiAddAction();
            RedoMultiAdd();
          }
          else if(act.UndoActionID == ActionID.PropertyChange)
          {
            // Snapshots for redo, then hands the popped payload to UndoPropertyChange.
            RedoPushPropertyChange();
            UndoPropertyChange(act.ActionData);
          }
          else if (act.UndoActionID == ActionID.SendToBack)
          {
            // Undoing a send-to-back moves the recorded shape to the front. An index past the end
            // of the list is ignored.
            RedoSendToBackAction();
            if(act.ActionData.Count >0)
              if (Convert.ToInt32(act.ActionData[0]) < _screenShapes.Count)
              MoveToFrontFunction(Convert.ToInt32(act.ActionData[0]));
          }
          else if (act.UndoActionID == ActionID.BringToFront)
          {
            // Undoing a bring-to-front sends the recorded shape to the back, with the same range
            // check.
            RedoBringToFrontAction();
            if(act.ActionData.Count >0)
              if (Convert.ToInt32(act.ActionData[0]) < _screenShapes.Count)
              SendToBackFunction(Convert.ToInt32(act.ActionData[0]));
          }
          else if (act.UndoActionID == ActionID.RungLayout)
          {
            ((LadderScreen)(object)this).RedoPushRungLayoutChangeAction();
            ((LadderScreen)(object)this).objRungManager.TotalRungs = act.ActionData.Count;
            ((LadderScreen)(object)this).objRungManager.ListRungInfo = new ArrayList();

            // The rung list is rebuilt from the payload, one RungInfo per entry, and TotalRungs is
            // set to the payload count. The cast of this to LadderScreen throws on any other
            // screen type, which lands in the catch.
            for (int i = 0; i < act.ActionData.Count; i++)
            {
              ((LadderScreen)(object)this).objRungManager.ListRungInfo.Add((RungInfo)act.ActionData[i]);
            }

            ((LadderScreen)(object)this).objRungManager.RefreshDrawingRect();
            /*If TRRedo is performed then add shapes of the rung to the screen else clear the shapes collection*/
            act = _screenUndoActionStack.PopupAction();
            // A rung layout undo takes two records from the stack. The second is popped with no
            // count check. If it is a LadderObjectLayout, its shapes replace the whole shape list;
            // a record of any other kind is popped and not applied.
            if (act.UndoActionID == ActionID.LadderObjectLayout)
            {
                _screenShapes.Clear();
                for (int pCount = 0; pCount < act.ActionData.Count; pCount++)
                {
                _screenShapes.Add(act.ActionData[pCount]);
              }
            }
          }

          // Set only when the chosen branch finished without throwing.
          ScreenFlag = true;
        }
        catch
        {
          // Any failure part-way through an undo discards all undo and redo history, so no stack
          // is left describing a half-applied state.
          _screenUndoActionStack.Clear();
          _screenRedoActionStack.Clear();

        }
        // Set whenever a record was popped, whether or not the undo succeeded.
        DirtyFlag = true;
      }
      // Runs on every call, even when there was nothing to undo, because undoing can change the
      // list positions the numbering depends on.
      AssignScreenObjectNumber();
    }
    /// <summary>
    /// True when the shape at pIndex is the hide-popup shape. pIndex must be a valid index into
    /// _screenShapes.
    /// </summary>
    private bool IsBitWizardObjectIndex(int pIndex)
    {
      bool blStatus = false;
      if (((Shape)_screenShapes[pIndex])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
        blStatus = true;
      return blStatus;
    }

    /// <summary>
    /// This function moves the hide-popup object to the end of the shape list of a popup screen
    /// </summary>
    public void ScreenShapeSwapForPopUpScreen()
    {
      // Only the first hide-popup shape found is moved, and only when the last shape is not
      // already one. The list must not be empty.
      if (_screenType == (int)ClassList.ScreenType.PopUp)
      {
        if (((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID != DrawingObjects.HIDEPOPUPSCREEN)
        {
          for (int i = 0; i < _screenShapes.Count; i++)
          {
            if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
            {
              Shape temp = (Shape)_screenShapes[i];
              _screenShapes.RemoveAt(i);
              _screenShapes.Add(temp);
              // Shapes after index i move down one place, so a single selected index is lowered by
              // one to follow its shape.
              if (_screenSelectedShapes.Count == 1)
                _screenSelectedShapes[0] = (int)_screenSelectedShapes[0] - 1;
              break;
            }
          }
        }
      }
    }
    /// <summary>
    /// This function is used to break group
    /// </summary>
    /// <param name="pShapeID">ID of the shape to be broken</param>
    public void BreakGroup(int pShapeID)
    {

      // Members are inserted just before the current last shape and selected; the group itself is
      // removed afterwards. Any exception clears both stacks and marks the screen dirty.
      try
      {
        if (((Shape)_screenShapes[pShapeID])._shapeID == DrawingObjects.GROUP)
        {
          int shapeIndex = pShapeID;
          _screenSelectedShapes.Clear();
          if (((Group)_screenShapes[shapeIndex]).ShapesInGroup != null)
          {
            for (int i = 0; i < ((Group)_screenShapes[shapeIndex]).ShapesInGroup.Count; i++)
            {
              // shapeIndex tracks the group's current position, because each insert can push the
              // group along. The member list is read through it on every pass.
              _screenShapes.Insert(_screenShapes.Count - 1, (Shape)((Group)_screenShapes[shapeIndex]).ShapesInGroup[i]);
              // If the group is not last, it sits before the new members and its later removal
              // shifts each of them down one place; hence Count - 3. Example: [A, G, H] with two
              // members selects 1 and 2 and ends as [A, m1, m2, H]. If the group is last, members
              // go in before it and Count - 2 is their real index.
              _screenSelectedShapes.Add(_screenShapes.Count - (shapeIndex == _screenShapes.Count - 2 ? 2 : 3));
              if (shapeIndex == _screenShapes.Count - 2)
                shapeIndex++;
            }
          }
          // A group whose member list is null is still removed, and the selection then stays
          // empty.
          _screenShapes.RemoveAt(shapeIndex);

          DirtyFlag = true;
          ArrangeZOrder();
        }
      }
      catch
      {
        _screenUndoActionStack.Clear();
        _screenRedoActionStack.Clear();
        DirtyFlag = true;
      }
    }
    /// <summary>
    /// This function is used to get the action id
    /// </summary>
    /// <returns>ActionID type value for the last action done</returns>
    public ActionID GetUndoActionID()
    {
      // To make the combile variable true to compile the
      var scrType = _screenType;
      // The screen type shifted right by six bits is compared with the Ladder value. On a match,
      // the ladder's bCompileLadder flag is set, so reading the id has that side effect.
      scrType >>= 6;
      if (scrType == Convert.ToByte(ClassList.ScreenType.Ladder))
      {
        (((LadderScreen)(object)this)).bCompileLadder = true;
      }

      // Reads the id of the top undo record without popping it.
      return _screenUndoActionStack.GetLastActionID();
    }
    /// <summary>
    /// Mirror of GetUndoActionID for the redo stack, with the same ladder flag side effect.
    /// </summary>
    public ActionID GetRedoActionID()
    {
      // To make the combile variable true to compile the
      var scrType = _screenType;
      scrType >>= 6;
      if (scrType == Convert.ToByte(ClassList.ScreenType.Ladder))
      {
        (((LadderScreen)(object)this)).bCompileLadder = true;
      }
      return _screenRedoActionStack.GetLastActionID();
    }

    /// <summary>
    ///  This is used to set line color
    /// </summary>
    /// <param name="pColor">To set the color of line</param>
    public void SetLineColor(Color pColor)
    {
      // Applies to every selected shape. An empty selection leaves DirtyFlag untouched.
      if (_screenSelectedShapes.Count > 0)
      {
        for (int i = 0; i < _screenSelectedShapes.Count; i++)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).SetLineColor(pColor);
          DirtyFlag = true;
        }
      }
    }
    /// <summary>
    /// This function is used to set the fill color
    /// </summary>
    /// <param name="pColor">Color to set</param>
    public void SetFillColor(Color pColor)
    {
      if (_screenSelectedShapes.Count > 0)
      {
        for (int i = 0; i < _screenSelectedShapes.Count; i++)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).SetFillColor(pColor);
          DirtyFlag = true;
        }
      }
    }
    /// <summary>
    /// This function is used to set the pattern color
    /// </summary>
    /// <param name="pColor">Color to set</param>
    public void SetPatternColor(Color pColor)
    {
      if (_screenSelectedShapes.Count > 0)
      {
        for (int i = 0; i < _screenSelectedShapes.Count; i++)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).SetPatternColor(pColor);
          DirtyFlag = true;
        }
      }

    }
    /// <summary>
    /// This function is used to fill the pattern
    /// </summary>
    /// <param name="pBrushType">Type of the brush</param>
    /// <param name="pBrushValue">Value of the brush</param>
    public void FillPattern(BrushType pBrushType, object pBrushValue)
    {
      if (_screenSelectedShapes.Count > 0)
      {
        for (int i = 0; i < _screenSelectedShapes.Count; i++)
        {
          // Rounded rectangles are skipped and do not set DirtyFlag. Every other selected shape
          // gets the pattern.
          if (((Shape)_screenShapes[(int)_screenSelectedShapes[i]])._shapeID == DrawingObjects.ROUNDRECT)
          {
          }
          else
          {
            ((Shape)_screenShapes[(int)_screenSelectedShapes[i]]).FillPattern(pBrushType, pBrushValue);
            DirtyFlag = true;
          }
        }
      }

    }
    /// <summary>
    /// This function is used to set the line width
    /// </summary>
    /// <param name="pLineWidth"></param>
    public void SetLineWidth(LineWidth pLineWidth)
    {
      if (_screenSelectedShapes.Count > 0)
      {
        // Only the first selected shape changes. Single, Double and Triple map to widths 1, 2 and
        // 3, and any other LineWidth value gives 4.
        if (pLineWidth == LineWidth.SingleLine)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeLineWidth = 1;
          DirtyFlag = true;
        }

        else if (pLineWidth == LineWidth.DoubleLine)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeLineWidth = 2;
          DirtyFlag = true;
        }
        else if (pLineWidth == LineWidth.TripleLine)
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeLineWidth = 3;
          DirtyFlag = true;
        }
        else
        {
          ((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).ShapeLineWidth = 4;
          DirtyFlag = true;
        }
      }
    }
    /// <summary>
    /// This function is used to get the object list
    /// </summary>
    /// <returns>List of the objects present in the screen</returns>
    public ArrayList GetObjectList()
    {
      // Returns the screen's own list, not a copy, so changes a caller makes to it change the
      // screen.
      return _screenShapes;
    }
    /// <summary>
    /// This function returns the selected objects
    /// </summary>
    /// <returns>Selected objects in the screen</returns>
    public ArrayList GetSelectedObjectList()
    {
      return _screenSelectedShapes;
    }

    /// <summary>
    /// Plain get/set over _screenNewlyCreatedScreen.
    /// </summary>
    public byte NewlyCreatedScreen
    {
      get
      {
        return _screenNewlyCreatedScreen;
      }
      set
      {
        _screenNewlyCreatedScreen = value;
      }
    }
    public List<GlobalKeys> ScreenKeys
    {
       get {
         return _screenScreenKeys;
      }
      set {
        _screenScreenKeys=value;
      }
    }

    #region Undo and redo records

    /// <summary>
    /// Before an Add is undone, the added shape (the last one) goes on the redo stack.
    /// </summary>
    private void RedoPushAddAction()
    {
      // With no shapes, an Add record with an empty payload is still pushed.
      ArrayList arrData = new ArrayList();
      if (_screenShapes.Count > 0)
        arrData.Add(_screenShapes[_screenShapes.Count - 1]);
      _screenRedoActionStack.PushAction(ActionID.Add, arrData);
    }

    /// <summary>
    /// Undoes an Add: AddShape appends the new shape, so the last shape is removed.
    /// </summary>
    private void UndoAddAction()
    {
      // The historical-trend flag is recomputed because the removed shape may have been a trend.
      if (_screenShapes.Count > 0)
        _screenShapes.RemoveAt(_screenShapes.Count - 1);
      _screenSelectedShapes.Clear();
      _isHistoricalTrendPresent = IsScreenContainsHistoricalTrend();
    }

    /// <summary>
    /// Before a cut or delete is undone, the action goes on the redo stack; the redo removes the
    /// shapes the undo puts back, which stay selected.
    /// </summary>
    private void RedoPushCutDeleteAction(ActionID pActionID)
    {
      // No shapes are stored: the redo relies on the restored shapes still being selected when it
      // runs.
      _screenRedoActionStack.PushAction(pActionID);
    }

    /// <summary>
    /// Undoes a cut or delete: the removed shapes (stored highest index first) are added back in
    /// their old order and selected.
    /// </summary>
    private void UndoCutDeleteAction(ArrayList parrActionData)
    {
      _screenSelectedShapes.Clear();
      // Each shape's new index is taken before Add, so it equals its place at the end. With 4
      // shapes and 2 restored, the selection becomes [4, 5].
      for (int i = parrActionData.Count - 1; i >= 0; i--)
      {
        _screenSelectedShapes.Add(_screenShapes.Count);
        _screenShapes.Add(parrActionData[i]);
        // This flag is only set here, never cleared, even if the restored shapes are not
        // data-entry ones.
        if (((Shape)parrActionData[i])._shapeID == DrawingObjects.DATAENTRYCOIL || ((Shape)parrActionData[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
          _screenIsDataEntryObjectPresent = true;
      }
      _isHistoricalTrendPresent = IsScreenContainsHistoricalTrend();
    }

    /// <summary>
    /// Before a multi-selection is undone, the selected indexes go on the redo stack.
    /// </summary>
    private void RedoPushMultiSelectShapeAction()
    {
      ArrayList arrData = new ArrayList();
      for (int i = 0; i < _screenSelectedShapes.Count; i++)
        arrData.Add(_screenSelectedShapes[i]);
      _screenRedoActionStack.PushAction(ActionID.SelectMulti, arrData);
    }

    /// <summary>
    /// Before a paste is undone, the pasted shapes go on the redo stack: the paste leaves them
    /// selected at the end of the list and records their number.
    /// </summary>
    private void RedoPushPasteAction()
    {
      ArrayList arrData = new ArrayList();
      // Min keeps the start index from going negative when more indexes are selected than there
      // are shapes. Example: 10 shapes and 3 selected copy indexes 7, 8 and 9.
      int iCount = Math.Min(_screenSelectedShapes.Count, _screenShapes.Count);
      for (int i = _screenShapes.Count - iCount; i < _screenShapes.Count; i++)
        arrData.Add(_screenShapes[i]);
      _screenRedoActionStack.PushAction(ActionID.Paste, arrData);
    }

    /// <summary>
    /// Undoes a paste of piCount shapes: they were appended last, so the last piCount shapes go.
    /// </summary>
    private void UndoPasteAction(int piCount)
    {
      // Stops early if the list empties before piCount shapes are removed.
      for (int i = 0; i < piCount && _screenShapes.Count > 0; i++)
        _screenShapes.RemoveAt(_screenShapes.Count - 1);
      _screenSelectedShapes.Clear();
      _isHistoricalTrendPresent = IsScreenContainsHistoricalTrend();
    }

    /// <summary>
    /// Before a move or resize of one shape is undone, the present place of the selected shape
    /// goes on the redo stack, in the layout the Change record uses: index and corners, or the
    /// whole polyline.
    /// </summary>
    private void RedoPushChangeAction()
    {
      // With nothing selected, no Change record reaches the redo stack.
      if (_screenSelectedShapes.Count == 0)
        return;
      int iIndex = Convert.ToInt32(_screenSelectedShapes[0]);
      ArrayList arrData = new ArrayList();
      arrData.Add(iIndex);
      // Polylines and polygons are stored as new objects built from the current shape, rather than
      // as the live shape in the list.
      if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.POLYLINE)
        arrData.Add(new PolyLine((PolyLine)_screenShapes[iIndex]));
      else if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.POLYGON)
        arrData.Add(new Polygon((Polygon)_screenShapes[iIndex]));
      else
      {
        arrData.Add(((Shape)_screenShapes[iIndex]).ShapeTL);
        arrData.Add(((Shape)_screenShapes[iIndex]).ShapeBR);
      }
      _screenRedoActionStack.PushAction(ActionID.Change, arrData);
    }

    /// <summary>
    /// Before a resize of several shapes is undone, the index and corners of each selected shape
    /// go on the redo stack.
    /// </summary>
    private void RedoPushLayoutAction()
    {
      // Two selected shapes produce six entries, matching the triple layout the Layout undo branch
      // reads.
      ArrayList arrData = new ArrayList();
      for (int i = 0; i < _screenSelectedShapes.Count; i++)
      {
        int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
        arrData.Add(iIndex);
        arrData.Add(((Shape)_screenShapes[iIndex]).ShapeTL);
        arrData.Add(((Shape)_screenShapes[iIndex]).ShapeBR);
      }
      _screenRedoActionStack.PushAction(ActionID.Layout, arrData);
    }

    /// <summary>
    /// Before a grouping is undone, the group index goes on the redo stack.
    /// </summary>
    private void RedoMakeGroupAction(ArrayList parrGroupIndex)
    {
      _screenRedoActionStack.PushAction(ActionID.MakeGroup, parrGroupIndex);
    }

    /// <summary>
    /// Before a move of several shapes is undone, the z-level and corners of every shape go on
    /// the redo stack; the shapes are found again by z-level.
    /// </summary>
    private void RedoPushMultiChangeAction()
    {
      // Covers every shape on the screen, not only the selected ones, keyed by _shapeZLevel rather
      // than by list index.
      ArrayList arrData = new ArrayList();
      for (int i = 0; i < _screenShapes.Count; i++)
      {
        arrData.Add(((Shape)_screenShapes[i])._shapeZLevel);
        arrData.Add(((Shape)_screenShapes[i]).ShapeTL);
        arrData.Add(((Shape)_screenShapes[i]).ShapeBR);
      }
      _screenRedoActionStack.PushAction(ActionID.MultiChange, arrData);
    }

    /// <summary>
    /// Numbers the data-entry objects 1, 2, ... in list order, as the device addresses them.
    /// </summary>
    private void AssignScreenObjectNumber()
    {
      // Only data-entry coils and registers get a number, taken from GetRegDataEntryObjectNumber
      // with their list index.
      for (int i = 0; i < _screenShapes.Count; i++)
      {
        if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
          ((Shape)_screenShapes[i]).ScreenObjectNumber = GetRegDataEntryObjectNumber(i);
      }
    }

    #endregion
	}
}
