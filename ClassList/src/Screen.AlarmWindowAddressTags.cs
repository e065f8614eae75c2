/*
 * Finds shapes in _screenShapes by object ID and reads or writes their per-feature settings:
 * six-byte indirect-address arrays and tag IDs for advanced single bargraph limits and for
 * alarm-window pixel shift, scroll speed and hold time, plus bar and tag counts. Every lookup
 * walks the top-level list and goes exactly one level into each Group's ShapesInGroup, so shapes
 * nested deeper are never reached. The matched shape is cast straight to the expected type, so an
 * ID belonging to another kind of shape throws InvalidCastException. Export helpers size the
 * screen block table, test for exportable or data-entry objects and write one text line per
 * text-bearing property with progress reports. Default data objects are built from a tag, and
 * undo/redo pushes record the current selection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.IO.Ports;
using static ClassList.CommonConstants;
using System.Runtime.InteropServices;
using System.Management;
using System.Text.RegularExpressions;

namespace ClassList
{
    /// <summary>
    /// Screen objects holds all the shapes to be drawn on a screen
    /// </summary>
    public partial class Screen
    {
        /// <summary>
        /// Gets the value of IndirectAdd LowLimit
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte[] GetASBShapeLowLimitIndirectAddBytesLimit(int piShapeID)
        {
            // A fresh six-byte array is the result whenever no shape carries piShapeID, so callers
            // always get a non-null array.
            byte[] btIndirectAdd = new byte[6];
            // Top-level entries are checked in order; a GROUP entry is searched member by member
            // instead of being compared itself.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // ObjectID is converted to uint and compared with the int ID after both
                        // widen to long, so a negative piShapeID never matches. A match inside a
                        // group returns that bargraph's low-limit bytes at once.
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                        {
                            btIndirectAdd = ((AdvancedSingleBargraph)((Group)_screenShapes[i]).ShapesInGroup[j]).GetLowLimitIndirectAddBytesLimit();
                            return btIndirectAdd;
                        }
                    }
                }
                else
                {
                    // A top-level match does not end the loop. If two top-level shapes share the
                    // ID, the later one's bytes are returned, and a group match found afterwards
                    // returns immediately instead.
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                        btIndirectAdd = ((AdvancedSingleBargraph)_screenShapes[i]).GetLowLimitIndirectAddBytesLimit();
                }
            }
            return btIndirectAdd;
        }

        /// <summary>
        /// Gets the value of IndirectAdd HighLimit
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte[] GetASBShapeHighLimitIndirectAddBytesLimit(int piShapeID)
        {
            // Same search as the low-limit reader, returning the bargraph's high-limit bytes
            // instead.
            byte[] btIndirectAdd = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                        {
                            btIndirectAdd = ((AdvancedSingleBargraph)((Group)_screenShapes[i]).ShapesInGroup[j]).GetHighLimitIndirectAddBytesLimit();
                            return btIndirectAdd;
                        }
                    }
                }
                else
                {
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                        btIndirectAdd = ((AdvancedSingleBargraph)_screenShapes[i]).GetHighLimitIndirectAddBytesLimit();
                }
            }
            return btIndirectAdd;
        }

        /// <summary>
        /// Sets the value of IndirectAdd Tag ID LowLimit
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piShapeID"></param>
        public void SetASBShapeLowLimitIndirectAddTagIDLimit(int piTagID, int piShapeID)
        {
            // Writes piTagID into SingleBarGraphLowRangeTagID. Inside groups every matching member
            // is updated and the search goes on, while the first top-level match stops the method.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            ((AdvancedSingleBargraph)((Group)_screenShapes[i]).ShapesInGroup[j]).SingleBarGraphLowRangeTagID = piTagID;
                    }
                }
                else
                {
                    // Here the int ID is converted instead of ObjectID, so a negative piShapeID
                    // makes Convert.ToUInt32 throw OverflowException on the first non-group entry.
                    if (((Shape)_screenShapes[i]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphLowRangeTagID = piTagID;
                        // Returning here skips any later groups, so a grouped shape with the same
                        // ID after this point keeps its old tag.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of IndirectAdd Tag ID HighLimit
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piShapeID"></param>
        public void SetASBShapeHighLimitIndirectAddTagIDLimit(int piTagID, int piShapeID)
        {
            // Same walk and stopping rules as the low-limit setter, writing
            // SingleBarGraphHighRangeTagID.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            ((AdvancedSingleBargraph)((Group)_screenShapes[i]).ShapesInGroup[j]).SingleBarGraphHighRangeTagID = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphHighRangeTagID = piTagID;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Get the Alarm Window Object ID list
        /// </summary>
        /// <returns></returns>
        public ArrayList GetAlrmWndowShapeIDList(ArrayList parrShapeIDList)
        {
            // Appends, rather than replaces, the ObjectID of every ALARM shape at top level or one
            // level inside a group. Existing entries in the caller's list stay, and duplicates are
            // not filtered. A null list throws NullReferenceException only when the first alarm is
            // found.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.ALARM)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    // Only the shape kind is tested here, not an ID, so every top-level alarm is
                    // added in list order.
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ALARM)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            // The returned list is the same instance that was passed in, so the caller's list is
            // already changed.
            return parrShapeIDList;

        }

        /// <summary>
        /// Gets the value of IndirectAdd Pixel Shift
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte[] GetAlrmWndowPixelShiftIndirectAddBytes(int piShapeID)
        { 
            // Same lookup as the bargraph readers, but the matched shape is cast to NewAlarmWindow
            // and its pixel-shift indirect-address bytes are returned.
            byte[] btIndirectAdd = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                        {
                            btIndirectAdd = ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).GetNewAlarmWindowPixelShiftIndirectAddBytes();
                            return btIndirectAdd;
                        }
                    }
                }
                else
                {
                    // A top-level match keeps looping, so the last matching top-level window wins
                    // unless a later group match returns first.
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                        btIndirectAdd = ((NewAlarmWindow)_screenShapes[i]).GetNewAlarmWindowPixelShiftIndirectAddBytes();
                }
            }
            return btIndirectAdd;
        }

        /// <summary>
        /// Gets the value of IndirectAdd ScrollSpeed
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte[] GetAlrmWndowScrollSpeedIndirectAddBytes(int piShapeID)
        {
            // Identical to the pixel-shift reader, returning the window's scroll-speed bytes.
            byte[] btIndirectAdd = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                        {
                            btIndirectAdd = ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).GetNewAlarmWindowScrollSpeedIndirectAddBytes();
                            return btIndirectAdd;
                        }
                    }
                }
                else
                {
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                        btIndirectAdd = ((NewAlarmWindow)_screenShapes[i]).GetNewAlarmWindowScrollSpeedIndirectAddBytes();
                }
            }
            return btIndirectAdd;
        }

        /// <summary>
        /// Sets the value of IndirectAdd Tag ID Pixel Shift
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piShapeID"></param>
        public void SetAlrmWndowPixelShiftIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Stores piTagID in PixelShiftTagid. All matching group members are set, and the first
            // top-level match returns.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).PixelShiftTagid = piTagID;
                    }
                }
                else
                {
                    // A negative piShapeID throws OverflowException here, as in the bargraph
                    // setters.
                    if (((Shape)_screenShapes[i]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((NewAlarmWindow)_screenShapes[i]).PixelShiftTagid = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of IndirectAdd Tag ID Scroll Speed
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piShapeID"></param>
        public void SetAlrmWndowScrollSpeedIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Same pattern, writing ScrollSpeedTagid on the matched NewAlarmWindow.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).ScrollSpeedTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((NewAlarmWindow)_screenShapes[i]).ScrollSpeedTagid = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value of IndirectAdd Hold Time
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte[] GetAlrmWndowHoldTimeIndirectAddBytes(int piShapeID)
        {
            // Same lookup returning the window's hold-time indirect-address bytes, with six new
            // bytes when nothing matches.
            byte[] btIndirectAdd = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                        {
                            btIndirectAdd = ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).GetNewAlarmWindowHoldTimeIndirectAddBytes();
                            return btIndirectAdd;
                        }
                    }
                }
                else
                {
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                        btIndirectAdd = ((NewAlarmWindow)_screenShapes[i]).GetNewAlarmWindowHoldTimeIndirectAddBytes();
                }
            }
            return btIndirectAdd;
        }

        /// <summary>
        /// Sets the value of IndirectAdd Hold Time
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piShapeID"></param>
        public void SetAlrmWndowHoldTimeIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Same pattern, writing HoldTimeTagid; group matches do not stop the walk.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            ((NewAlarmWindow)((Group)_screenShapes[i]).ShapesInGroup[j]).HoldTimeTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((NewAlarmWindow)_screenShapes[i]).HoldTimeTagid = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value of No. of Bars For A Bar Graph
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte GetNoOfBars(int piShapeID)
        {
            // Returns 0 when no shape has the ID, the same value a bargraph configured with no
            // bars would give.
            byte btNoOfBars = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // A group match does not break, so the walk continues and a later match
                        // overwrites the count.
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            btNoOfBars = ((BarGraph)((Group)_screenShapes[i]).ShapesInGroup[j]).NoofBars;
                    }
                }
                else
                {
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        btNoOfBars = ((BarGraph)_screenShapes[i]).NoofBars;
                        // The break applies only to top-level matches and ends the whole search.
                        break;
                    }
                }
            }
            return btNoOfBars;

        }

        /// <summary>
        /// Gets the value of No. of Tags For A Trend
        /// </summary>
        /// <param name="piShapeID"></param>
        /// <returns></returns>
        public byte GetNoOfTags(int piShapeID)
        {
            // Mirrors GetNoOfBars for Trend shapes, returning NoofTags with 0 for no match and the
            // same break and overwrite rules.
            byte btNoOfTags = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (Convert.ToUInt32(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID) == piShapeID)
                            btNoOfTags = ((Trend)((Group)_screenShapes[i]).ShapesInGroup[j]).NoofTags;
                    }
                }
                else
                {
                    if (Convert.ToUInt32(((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        btNoOfTags = ((Trend)_screenShapes[i]).NoofTags;
                        break;
                    }
                }
            }
            return btNoOfTags;

        }

        /// <summary>
        /// Gets or sets the total no. of objects in the screen
        /// </summary>
        public ushort TotalObjects
        {
            get { return _screenTotalObjects; }
            set { _screenTotalObjects = value; }
        }

        #region Exported Screen binary functions

        /// <summary>
        /// Get the screen object block size
        /// </summary>
        /// <returns></returns>
        private Int16 GetScreenBlockSize()
        {
            // Adds 6 bytes of header and size per block plus 2 bytes per PLC block number. Two
            // blocks holding 3 and 1 numbers give 6+6+6+2 = 20.
            int iScreenBlockSize = 0;
            for (int i = 0; i < _screenBlockObjectList.Count; i++)
            {
                iScreenBlockSize += 6;//for each block header and size value uses 6 bytes
                iScreenBlockSize += _screenBlockObjectList[i]._usBlockNumber.Count * 2;//no. of bytes * 2 for each PLC block no.
            }
            // Convert.ToInt16 throws OverflowException once the total passes 32767, and an empty
            // block list gives 0.
            return Convert.ToInt16(iScreenBlockSize);
        }

        /// <summary>
        /// Returns true if data entry object is added in the screen
        /// </summary>
        /// <returns></returns>
        private bool IsScreenContainsDataEntryObject()
        {
            // Only top-level shapes are tested, so a data-entry coil or register inside a group
            // does not make this true.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Function to find whether it is a bit wiz
        /// </summary>
        /// <param name="pShapeId">Object ID</param>
        /// <returns></returns>
        private bool IsBitWizardObject(DrawingObjects pShapeId)
        {
            // Twenty-two drawing-object kinds, covering buttons, lamps, screen navigation, tag
            // write and arithmetic, print, alarm acknowledge and navigation, and block copy, count
            // as bit wizard objects; every other kind returns false.
            if (pShapeId == DrawingObjects.BITBUTTON || pShapeId == DrawingObjects.BITLAMP || pShapeId == DrawingObjects.GOTO || pShapeId == DrawingObjects.GOTOPOPUPSCREEN ||
                pShapeId == DrawingObjects.NEXT || pShapeId == DrawingObjects.PREV || pShapeId == DrawingObjects.SET || pShapeId == DrawingObjects.RESET ||
                pShapeId == DrawingObjects.MOMENTARY || pShapeId == DrawingObjects.TOGGLE || pShapeId == DrawingObjects.WRITEVALUETOTAG || pShapeId == DrawingObjects.ADDVALUETOTAG || 
                pShapeId == DrawingObjects.SUBTRACTVALUEFROMTAG || pShapeId == DrawingObjects.ADDTAGS || pShapeId == DrawingObjects.SUBTRACTTAGS || pShapeId == DrawingObjects.PRINT ||
                pShapeId == DrawingObjects.ACKNOWLEDGE_ALARM || pShapeId == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || pShapeId == DrawingObjects.NEXT_ALARM || 
                pShapeId == DrawingObjects.PREV_ALARM || pShapeId == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || pShapeId == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                return true;//bit wiz object
            else
                return false;
             
        }

        #endregion

        /// <summary>
        /// Is object is present
        /// </summary>
        /// <returns></returns>
        public bool IsObjectPresent()
        {
            // True as soon as any top-level shape reports IsShapeTobeExport; an empty screen
            // returns false.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).IsShapeTobeExport())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Calls refreshData on each top-level register or coil display and data-entry object and
        /// marks the screen dirty when at least one such object exists. Grouped shapes are not
        /// refreshed.
        /// </summary>
        public void RefreshPixelInfo()
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                    ((RegisterDisplayData)_screenShapes[i]).refreshData();

                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    ((RegisterDataEntry)_screenShapes[i]).refreshData();

                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                    ((CoilDisplayData)_screenShapes[i]).refreshData();

                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    ((CoilDataEntry)_screenShapes[i]).refreshData();

                // DirtyFlag is only ever set to true here, never cleared, so a screen with none of
                // these four kinds keeps its previous flag.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DISPLAYDATAREGISTER || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYREGISTER
                    || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DISPLAYDATACOIL || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    DirtyFlag = true;
            }
        }

        /// <summary>
        /// pSender must be a Form; any other sender throws InvalidCastException before the
        /// double-click handling runs.
        /// </summary>
        public void OnMouseDoubleClick(object pSender)
        {
            // Capture is released for the form's handle before Screen_DoubleClick, so the
            // double-click work starts with no mouse capture held on that handle.
            ReleaseCapture(((Form)pSender).Handle);
            Screen_DoubleClick();
        }

        #region Export Objects In A Screen

        /// <summary>
        /// Creates a default data object for the given tag according to its tag type
        /// </summary>
        /// <param name="PiTagId"></param>
        /// <param name="piX"></param>
        /// <param name="piY"></param>
        /// <returns></returns>
        private Shape GetShapeFromTagId(int PiTagId, int piX, int piY)
        {
            // Every default object gets a 56 by 13 box from the given corner; piX=10, piY=20 gives
            // a bottom-right of (66, 33).
            Point ptTopLeft = new Point(piX, piY);
            Point ptBottomRight = new Point(piX + 56, piY + 13);
            // If GetObjectTypeOfTag returns a type not listed below, a RegisterDataEntry is returned as it was
            // made, with no shape ID, position or tag set.
            Shape pShape = new RegisterDataEntry();
            switch (GetObjectTypeOfTag(PiTagId))
            {
                // Data-entry kinds store the tag as their direct address tag ID.
                case DrawingObjects.DATAENTRYREGISTER:
                    pShape = new RegisterDataEntry();
                    pShape._shapeID = DrawingObjects.DATAENTRYREGISTER;
                    pShape.ShapeTL = ptTopLeft;
                    pShape.ShapeBR = ptBottomRight;
                    pShape.ShapeDirectAddressTagID = PiTagId;
                    break;
                case DrawingObjects.DATAENTRYCOIL:
                    pShape = new CoilDataEntry();
                    pShape._shapeID = DrawingObjects.DATAENTRYCOIL;
                    pShape.ShapeTL = ptTopLeft;
                    pShape.ShapeBR = ptBottomRight;
                    pShape.ShapeDirectAddressTagID = PiTagId;
                    break;
                // Display kinds store the tag in ShapeIdirectAddressTagID instead of the direct
                // address field.
                case DrawingObjects.DISPLAYDATAREGISTER:
                    pShape = new RegisterDisplayData();
                    pShape._shapeID = DrawingObjects.DISPLAYDATAREGISTER;
                    pShape.ShapeTL = ptTopLeft;
                    pShape.ShapeBR = ptBottomRight;
                    pShape.ShapeIdirectAddressTagID = PiTagId;
                    break;
                case DrawingObjects.DISPLAYDATACOIL:
                    pShape = new CoilDisplayData();
                    pShape._shapeID = DrawingObjects.DISPLAYDATACOIL;
                    pShape.ShapeTL = ptTopLeft;
                    pShape.ShapeBR = ptBottomRight;
                    pShape.ShapeIdirectAddressTagID = PiTagId;
                    break;
            }
            return pShape;
        }

        #region Export Objects Infomation Functions

        /// <summary>
        /// Function to export objects into the csv and excel document
        /// </summary>
        /// <param name="pStreamWriter"></param>
        /// <param name="pExportObjInfo"></param>
        public void ExportObjectsInfoStreamWriter(StreamWriter pStreamWriter, ExportObjectsInfo pExportObjInfo)
        {
            // ASCII export separates fields with SPACE; any other export uses COMMA.
            string psSeperator = "";
            if (pExportObjInfo._IsAscii)
                psSeperator = SPACE;
            else
                psSeperator = COMMA;
            byte[] bColor = new byte[1000];
            List<string> ExpUnitObjDisText = new List<string>();
            string sInvertedComma = CommonConstants.InvertedComma.ToString();
            string sPropertyName = string.Empty;
            bool bIsASCII = pExportObjInfo._IsAscii;
            bool bHidePopUpFound = false;
            string sLine = "";
            // A HIDEPOPUPSCREEN shape anywhere in the top-level list changes only the progress
            // maximum computed later.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                {
                    bHidePopUpFound = true;
                    break;
                }
            }
            int iProgress = 0;
            int iProgressMax = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Only shapes that report themselves exportable produce lines or advance progress.
                if (((Shape)_screenShapes[i]).IsShapeTobeExport())
                {
                    // Each property name that holds text becomes its own output line, so one shape
                    // can write several lines.
                    for (int j = 0; j < ((Shape)_screenShapes[i]).GetPropertiesNamesContainingText().Count; j++)
                    {
                        sLine = "";
                        sPropertyName = ((Shape)_screenShapes[i]).GetPropertiesNamesContainingText()[j];
                        // Each line starts with an empty quoted field, then the quoted screen
                        // name, shape type and object ID. Every field is followed by
                        // CommonConstants.strImportTagsCSV before the next separator.
                        sLine = sLine + sInvertedComma + sInvertedComma + CommonConstants.strImportTagsCSV;
                        sLine = sLine + psSeperator + sInvertedComma + ScreenName + sInvertedComma + CommonConstants.strImportTagsCSV;
                        sLine = sLine + psSeperator + sInvertedComma + ((Shape)_screenShapes[i]).GetShapeType() + sInvertedComma + CommonConstants.strImportTagsCSV;
                        sLine = sLine + psSeperator + sInvertedComma + ((Shape)_screenShapes[i]).ObjectID.ToString() + sInvertedComma + CommonConstants.strImportTagsCSV;
                        // The property name is written without surrounding quotes, unlike the
                        // other fields.
                        sLine = sLine + psSeperator + sPropertyName + CommonConstants.strImportTagsCSV;
                        ExpUnitObjDisText.Clear();
                        // GetText is given the shape kind, the shape's index in _screenShapes and
                        // the property name, and returns the text values for that property.
                        ExpUnitObjDisText = GetText(((Shape)_screenShapes[i])._shapeID, i, sPropertyName);
                        for (int iCount = 0; iCount < ExpUnitObjDisText.Count; iCount++)
                        {
                            // Each text value is quoted and preceded by the separator. With values
                            // A and B and comma separation, the tail reads ,"A" then the CSV
                            // marker then ,"B".
                            sLine = sLine + psSeperator + sInvertedComma + ExpUnitObjDisText[iCount] + sInvertedComma;

                            // The CSV marker follows every text value except the last, so a line
                            // ends right after the closing quote of its final value.
                            if (iCount < ExpUnitObjDisText.Count - 1)
                                sLine += CommonConstants.strImportTagsCSV;
                        }
                        pStreamWriter.WriteLine(sLine);
                    }
                    iProgress++;
                    // When a hide-popup shape exists, the maximum is one less than the shape
                    // count. Progress is reported once per exported shape, not once per line.
                    if (bHidePopUpFound)
                        iProgressMax = _screenShapes.Count - 1;
                    else
                        iProgressMax = _screenShapes.Count;
                    ReportExportProgress(iProgress, iProgressMax, _screenName);//progress bar increment
                }
            }
        }
        #endregion

        /// <summary>
        /// Function to check if it is a Template screen
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        private bool IsTemplateScreen(int pScreenNumber)
        {
            // Checks CommonConstants.iActiveScreenNumber against the inclusive range 64991 to
            // 65000, ten numbers in all. 64995 gives true and 65001 gives false.
            if (CommonConstants.iActiveScreenNumber >= 64991 && CommonConstants.iActiveScreenNumber <= 65000)
                return true;
            return false;
        }
        #endregion

        #region Undo Redo Functions

        private void RedoSendToBackAction()
        {
            // Copies the selected entries into a new list so later selection changes do not alter
            // the stored action. Each entry is unboxed as int, so a non-int entry throws
            // InvalidCastException.
            ArrayList OldShapes = new ArrayList();
            for (int k = 0; k < _screenSelectedShapes.Count; k++)
                OldShapes.Add((int)_screenSelectedShapes[k]);
            //store redo action in redo action stack
            _screenRedoActionStack.PushAction(ActionID.SendToBack, OldShapes);
        }

        private void RedoBringToFrontAction()
        {
            // Same copy of the selection as the send-to-back record, pushed under BringToFront on
            // the redo stack.
            ArrayList OldShapes = new ArrayList();
            for (int k = 0; k < _screenSelectedShapes.Count; k++)
                OldShapes.Add((int)_screenSelectedShapes[k]);
            //store redo action in redo action stack
            _screenRedoActionStack.PushAction(ActionID.BringToFront, OldShapes);
        }
        #endregion
    }
}
