/*
 * Serializes a screen's data-entry objects, counts and sizes its download content into the screen
 * header, checks its tasks for data-logging entries, rescales its shapes when the screen size
 * changes, and moves the selection into a temporary group. Most methods walk _screenShapes; the
 * download methods first flatten groups one level through GetDownloadObjects so that counts match
 * what is written. FillScreenInformation is the core sizing step. GetScreenMemoryStatus and
 * FillScreenInformationXML call it without writing the picture file, and the download path calls
 * it with writing on. State is shared through the _screenPrizm3 header and through global
 * CommonConstants lists and font flags.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace ClassList
{
    //// A screen in Prizm is identified by a name & id. A screen contains all the objects like wizard,datetime,picture etc.,
    //// This class holds the entire information related to the screen like width,height,backcolor,truthtable where to load etc.,
    //// There are some methods for reading, writing the contents of the screen. It also hold the objects present in the screen.
    public partial class Screen
    {
        /// <summary>
        /// Write the Object details in the specified file
        /// </summary>
        /// <param name="pFileStream">File where objects to be written</param>
        public void WriteDataEntryObjects(FileStream pFileStream, short pProductID)
        {
            // The buffer's length is the marshalled size of one EV3Shape record. Each written
            // object replaces it with the array that RawSerialize returns.
            byte [] bytearray = new byte[Marshal.SizeOf(default(Shape.EV3Shape))]; ;
            
		    // Top-level shapes are visited in list order, and a group's members are visited in
		    // their group order. Only register and coil data entries produce output; every other
		    // shape is passed over apart from the keypad coordinate switch.
		    for (int i = 0; i < _screenShapes.Count; i++)
		    {
			    // A group never writes a record of its own. Its members are handled one by one in
			    // its place.
			    if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.GROUP) 
			    {
                    for (int j = 0; j < ((Group)(_screenShapes[i])).ShapesInGroup.Count; j++)
                    {
                        // For fixed-grid products, when not saving for simulation, every member's
                        // keypad coordinates are switched to their write form before serializing.
                        // They are switched back after the write, so the shape in memory ends in
                        // its read form whether or not it was written.
                        if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                        {
                            ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).SetWriteKeyPadCoordinate();
                        }
                        // Only DATAENTRYREGISTER and DATAENTRYCOIL members are serialized to the
                        // stream.
                        if (((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j]))._shapeID == DrawingObjects.DATAENTRYREGISTER || ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j]))._shapeID == DrawingObjects.DATAENTRYCOIL)
                        {
                            Shape.EV3Shape tmp = new Shape.EV3Shape();
                            tmp = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                            // With base popup type 1, the record's coordinates must equal the
                            // screen's top-left plus the shape's own position. A record that does
                            // not satisfy this is rebuilt below.
                            if (Prizm3ScreenStructure._BasePopupType == 1)
                            {
                                // The test and the rewrite below both use the member's own
                                // position and record.
                                if ((((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.X >= 0 && ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.Y >= 0) && (((- ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.X) + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject._TopLeftX) == Prizm3ScreenStructure._TopLeftX && ((- ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.Y) + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject._TopLeftY) == Prizm3ScreenStructure._TopLeftY))
                                {
                                }
                                else
                                {
                                    // Example: the screen top-left is (100,50) and ShapeTL is
                                    // (10,20). A record top-left of (110,70) passes the test,
                                    // since 110-10=100 and 70-20=50. A record at (10,20) fails and
                                    // is rewritten to (110,70), with the bottom right built the
                                    // same way from ShapeBR. A negative ShapeTL always leads to a
                                    // rewrite.
                                    Shape.EV3Shape pTemp = new Shape.EV3Shape();
                                    pTemp = ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject;

                                    // Convert.ToInt16 throws OverflowException if a sum falls
                                    // outside the short range.
                                    pTemp._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.X);
                                    pTemp._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeTL.Y);

                                    pTemp._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeBR.X);
                                    pTemp._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ShapeBR.Y);

                                    ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject = pTemp;

                                }
                            }
                            // The adjustments below act on these serialized bytes, not on the
                            // shape's record fields.
                            bytearray = CommonConstants.RawSerialize(((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject);
                            bytearray = CommonConstants.RawSerialize(((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).ev3ScreenObject);

                            // Products with reversed colors have bytes 17 and 18 each passed
                            // through ReverseByte.
                            if (CommonConstants.ProductDataInfo.IsColorReverse)
                            {
                                bytearray[17] = CommonConstants.ReverseByte(bytearray[17]);
                                bytearray[18] = CommonConstants.ReverseByte(bytearray[18]);
                            }

                            // When the product's color array has two entries in its first
                            // dimension, a value of 1 in either byte is written as 100; other
                            // values are kept. This runs after the reversal, so it tests the
                            // reversed value.
                            if(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                            {
                                if (bytearray[17] == 1)
                                    bytearray[17] = 100;
                                if (bytearray[18] == 1)
                                    bytearray[18] = 100;
                            }


                            // A transparent object gets bit 7 (0x80) of byte 20 set and keeps the
                            // lower bits. Example: 0x05 becomes 0x85. Non-transparent objects keep
                            // byte 20 as serialized.
                            if (((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j]))._shapeID == DrawingObjects.DATAENTRYREGISTER)
                            {
                                if (((RegisterDataEntry)(((Group)(_screenShapes[i])).ShapesInGroup[j])).Transparency)
                                    bytearray[20] = Convert.ToByte(128 | bytearray[20]);
                            }
                            else if (((CoilDataEntry)(((Group)(_screenShapes[i])).ShapesInGroup[j])).Transparency)
                            {
                                bytearray[20] = Convert.ToByte(128 | bytearray[20]);
                            }

                            // The fixed-size record goes first, then whatever the shape's own
                            // Write emits, so each data entry occupies the record length plus its
                            // own variable part.
                            pFileStream.Write(bytearray, 0, bytearray.Length);
                            ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).Write(pFileStream);
                        }
                        if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                        {
                            ((Shape)(((Group)(_screenShapes[i])).ShapesInGroup[j])).SetReadKeyPadCoordinate();
                        }
                    }

			    }
			    else 
			    {
                    // Top-level shapes get the same keypad coordinate switch as group members, and
                    // it is undone after the possible write.
                    if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                    {
                        ((Shape)(_screenShapes[i])).SetWriteKeyPadCoordinate();
                    }
				    if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.DATAENTRYREGISTER || ((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.DATAENTRYCOIL) 
                    {
                        Shape.EV3Shape tmp = new Shape.EV3Shape(); 
                        tmp = ((Shape)(_screenShapes[i])).ev3ScreenObject;
                        // This is the same absolute-coordinate test and rewrite as for group
                        // members, applied to the top-level shape's own position and record.
                        if (Prizm3ScreenStructure._BasePopupType == 1)
                        {
                            if ((((Shape)(_screenShapes[i])).ShapeTL.X >= 0 && ((Shape)(_screenShapes[i])).ShapeTL.Y >= 0) && (((- ((Shape)(_screenShapes[i])).ShapeTL.X)  + ((Shape)(_screenShapes[i])).ev3ScreenObject._TopLeftX) ==Prizm3ScreenStructure._TopLeftX && ((- ((Shape)(_screenShapes[i])).ShapeTL.Y) + ((Shape)(_screenShapes[i])).ev3ScreenObject._TopLeftY) ==Prizm3ScreenStructure._TopLeftY))
                            {
                            }
                            else
                            {
                                Shape.EV3Shape pTemp = new Shape.EV3Shape();
                                pTemp = ((Shape)(_screenShapes[i])).ev3ScreenObject;

                                pTemp._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)(_screenShapes[i])).ShapeTL.X); 
                                pTemp._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)(_screenShapes[i])).ShapeTL.Y);

                                pTemp._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)(_screenShapes[i])).ShapeBR.X);
                                pTemp._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)(_screenShapes[i])).ShapeBR.Y);

                                ((Shape)(_screenShapes[i])).ev3ScreenObject = pTemp;

                            }
                        }
				        // The bytes of a top-level data entry receive the same color and
				        // transparency adjustments as a group member's.
				        bytearray = CommonConstants.RawSerialize(((Shape)(_screenShapes[i])).ev3ScreenObject);

                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                        {
                            bytearray[17] = CommonConstants.ReverseByte(bytearray[17]);
                            bytearray[18] = CommonConstants.ReverseByte(bytearray[18]);
                        }

                        if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        {
                            if (bytearray[17] == 1)
                                bytearray[17] = 100;
                            if (bytearray[18] == 1)
                                bytearray[18] = 100;
                        }


                        // The coil branch here checks the shape id explicitly before casting.
                        if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.DATAENTRYREGISTER)
                        {
                            if (((RegisterDataEntry)(_screenShapes[i])).Transparency)
                            {
                                bytearray[20] =Convert.ToByte(128 | bytearray[20]);
                            }
                        }
                        else if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.DATAENTRYCOIL)
                        {
                            if (((CoilDataEntry)(_screenShapes[i])).Transparency)
                            {
                                bytearray[20] = Convert.ToByte(128 | bytearray[20]);
                            }
                        }
                        // The record is written, followed by the shape's own data.
                        pFileStream.Write(bytearray, 0, bytearray.Length);
                            ((Shape)(_screenShapes[i])).Write(pFileStream);
                    }
                    // The keypad coordinates are restored only after the shape has been written.
                    if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                    {
                        ((Shape)(_screenShapes[i])).SetReadKeyPadCoordinate();
                    }

			    }
		    }// for loop
        }

        /// <summary>
        /// Replaces the selected shapes with one temporary group appended at the end of
        /// _screenShapes, and leaves that group as the only selection. _screenSelectedShapes holds
        /// integer indices into _screenShapes.
        /// </summary>
        public void CreateTempGroup()
        {
            Group tempGroup = new Group();
            tempGroup.IsTempGroup = true;
            IComparer myComparer = new myDescendingClass();

            // The indices are ordered with myDescendingClass before grouping and removal. Removal
            // depends on going from the highest index down: each RemoveAt shifts only the items
            // after it, so the lower indices still point at their shapes. Ascending removal would
            // delete the wrong ones.
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer);
            // AddShapeInGroup receives both the full list and the indices, so it must run before
            // any shape is removed.
            tempGroup.AddShapeInGroup(_screenShapes, _screenSelectedShapes);

            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // Negative entries in the selection are skipped rather than removed.
                if ((int)_screenSelectedShapes[i] >= 0)
                    _screenShapes.RemoveAt((int)_screenSelectedShapes[i]);               
            }
            _screenSelectedShapes.Clear();

            // After the group is appended, its index is Count-1, and that index becomes the new
            // selection.
            _screenShapes.Add(tempGroup);
            _screenSelectedShapes.Add(_screenShapes.Count - 1);

            // The z level equals the group's 1-based position at the top. Example: from 5 shapes,
            // 3 are grouped, 2 remain, and appending the group makes the count 3, so the z level
            // is 3.
            tempGroup._shapeZLevel = _screenShapes.Count;
            CommonConstants.isGroupCreated = true;
        }

        //// Called when a screen is opened or saved
        public CommonConstants.ScreenMemoryStatus GetScreenMemoryStatus(short pshProductId)
        {
            CommonConstants.ScreenMemoryStatus pMemoryStatus = new CommonConstants.ScreenMemoryStatus();
            // Recomputes the header counts and sizes from the current content without rewriting
            // the picture file, so the values copied below describe the screen as it is now.
            FillScreenInformation(pshProductId, false);

            pMemoryStatus._noOfObject = noOfShapesInScreen();
            pMemoryStatus._noofDataEntries = _screenPrizm3._DataEntries;
            
            // The block count comes from the length of the block object list, not from a header
            // field.
            pMemoryStatus._Blocks_to_be_Read = _screenBlockObjectList.Count;

            pMemoryStatus._ScreenKeysCount = _screenPrizm3._TotalKeys;
            pMemoryStatus._BeforeShowingTaskCount = _screenPrizm3._ToalBSTasks;
            pMemoryStatus._WhileShowingTaskCount = _screenPrizm3._TotalWSTasks;
            pMemoryStatus._AfterHidingTaskCount = _screenPrizm3._TotalAHTasks;

            pMemoryStatus._ObjectsSize = _screenPrizm3._AllObjectSize;
            pMemoryStatus._BlockSize = _screenPrizm3._ScreenBlocksSize;
            pMemoryStatus._ScreenKeysSize = _screenPrizm3._ScreenKeysSize;
            pMemoryStatus._BeforeShowingTaskSize = _screenPrizm3._BSTasksSize;
            pMemoryStatus._WhileShowingTaskSize = _screenPrizm3._WSTasksSize;
            pMemoryStatus._AfterHidingTaskSize = _screenPrizm3._AHTasksSize;
            // This is the marshalled size of the header structure alone, not the record size that
            // FillScreenInformation stores in _screenPrizm3._ScreenBytes.
            pMemoryStatus._ScreenBytes = Marshal.SizeOf(_screenPrizm3);

            // iScreenKeysCount receives the keys size, not the number of keys.
            iScreenKeysCount = pMemoryStatus._ScreenKeysSize;
            // DirtyFlag is set on every call, even if nothing changed.
            DirtyFlag = true;
            return pMemoryStatus;
        }

        //// Plc ids are assigned to plctowizard objects when read.
        public void AssignePlcToPrizm()
        {

            // Only top-level copy-block shapes are visited. Each one takes both tag IDs from the
            // first entry of its press task ID list, so that list needs at least one entry.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || ((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    ((BitWizard)_screenShapes[i]).TagID1 = TaskManager.GetTagID1(((BitWizard)_screenShapes[i]).GetPressTaskIDList()[0]);
                    ((BitWizard)_screenShapes[i]).TagID2 = TaskManager.GetTagID2(((BitWizard)_screenShapes[i]).GetPressTaskIDList()[0]);
                }
            }
        }

        /// <summary>
        /// Searches in a fixed order and returns true at the first match: key press, pressed and
        /// released lists, then the while-showing, before-showing and after-hiding lists, then
        /// top-level bit buttons. A task matches when its level-0 type is WIZARD_DATA_LOGGING and
        /// its ext task number equals piGroupNo.
        /// </summary>
        public bool IsLoggingTaskPresent(int piGroupNo)
        {
            // A null key list skips the key checks. The three screen task lists are read without a
            // null check.
            if (_screenScreenKeys != null)
            {
                for (int iCount = 0; iCount < _screenScreenKeys.Count; iCount++)
                {
                    if (_screenScreenKeys[iCount].PressTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].PressedTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].ReleasedTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;
                   
                }
            }
        

            if (_screenWSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenBSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenAHTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;

            else
            {
                // Top-level bit buttons are checked last, through their own method. False is
                // returned only when no list and no button matched.
                for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
                {
                    if (((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.BITBUTTON)
                    {
                        if (((BitWizard)(_screenShapes[iCount])).IsLoggingTaskPresent(piGroupNo))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same search order and shape as IsLoggingTaskPresent, but the task type must be
        /// WIZARD_EXTERNALDATA_LOGGING.
        /// </summary>
        public bool IsLoggingTaskPresentExternal(int piGroupNo)
        {
            if (_screenScreenKeys != null)
            {
                for (int iCount = 0; iCount < _screenScreenKeys.Count; iCount++)
                {
                    if (_screenScreenKeys[iCount].PressTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].PressedTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].ReleasedTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                        return true;
                }
            }


            if (_screenWSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenBSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenAHTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_EXTERNALDATA_LOGGING && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;

            else
            {
                for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
                {
                    if (((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.BITBUTTON)
                    {
                        if (((BitWizard)(_screenShapes[iCount])).IsLoggingTaskPresentExternal(piGroupNo))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same search as IsLoggingTaskPresent, but a task must also have level-1 type
        /// QUICK_TASK_LOG_DATA. Any match here is therefore also a match for IsLoggingTaskPresent,
        /// but not the other way round.
        /// </summary>
        public bool IsLoggingTaskPresentQT(int piGroupNo)
        {
            if (_screenScreenKeys != null)
            {
                for (int iCount = 0; iCount < _screenScreenKeys.Count; iCount++)
                {
                    if (_screenScreenKeys[iCount].PressTaskIDList.Exists(lpIndx => TaskManager.GetTaskType(lpIndx, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpIndx, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpIndx) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].PressedTaskIDList.Exists(lpIndx => TaskManager.GetTaskType(lpIndx, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpIndx, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpIndx) == piGroupNo))
                        return true;

                    if (_screenScreenKeys[iCount].ReleasedTaskIDList.Exists(lpIndx => TaskManager.GetTaskType(lpIndx, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpIndx, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpIndx) == piGroupNo))
                        return true;
                }
            }


            if (_screenWSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpCount, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenBSTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpCount, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;
            else if (_screenAHTaskIDList.Exists(lpCount => TaskManager.GetTaskType(lpCount, 0) == CommonConstants.WIZARD_DATA_LOGGING && TaskManager.GetTaskType(lpCount, 1) == CommonConstants.QUICK_TASK_LOG_DATA && TaskManager.GetExtTaskNo(lpCount) == piGroupNo))
                return true;

            else
            {
                for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
                {
                    if (((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.BITBUTTON)
                    {
                            if (((BitWizard)(_screenShapes[iCount])).IsLoggingTaskPresentQT(piGroupNo))
                                return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only top-level bit buttons are asked; screen keys and the screen's own task lists are
        /// not searched.
        /// </summary>
        public bool IsDataLoggerGroupPresentinBitButtonTaskQT(byte pGroupIndex)
        {
            for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
            {
                if (((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.BITBUTTON)
                {
                    if (((BitWizard)(_screenShapes[iCount])).IsDataLoggerGroupPresentinBitButtonTaskQT(pGroupIndex))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the value from the first shape only and returns 0 for a screen with no shapes.
        /// </summary>
        public int ShapePictureBytes()
        {
            if (_screenShapes.Count > 0)
            {
                return (((Shape)(_screenShapes[0])).ShapeObjectPictureBytes);
            }
            return 0;
        }


    
        /// <summary>
        /// Sets the new screen size in the header, converts colors when the color count changes,
        /// then rescales every top-level shape, redraws it with g, and finally snaps objects to the
        /// fixed grid on 4020-compatible products.
        /// </summary>
        public void SetScreenWidthHeight(int Width, int height, float zoomH,float zoomY, Graphics g, int colorSource, int colorDest)
        {
            Prizm3ScreenHeader tmpHeader = new Prizm3ScreenHeader();
            tmpHeader = _screenPrizm3;
            // The bottom right is the top-left plus the new size. Example: top-left (0,0) with
            // width 320 gives 320. The short cast wraps instead of throwing on overflow.
            tmpHeader._BottomRightX = (short)(_screenPrizm3._TopLeftX + Width);
            tmpHeader._BottomRightY = (short)(_screenPrizm3._TopLeftY + height);

            // A 2-color target uses background index 1 and a 256-color target uses 26; any other
            // target keeps the current index.
            if(colorDest == 2)
                tmpHeader._ScreenBgColorIndex = 1;
            else if(colorDest == 256)
                tmpHeader._ScreenBgColorIndex = 26;


            // The updated header is stored before the color conversion runs.
            _screenPrizm3 = tmpHeader;
            if(colorSource != colorDest)
                ConvertColorValues(colorSource, colorDest);


            int iTotalFontWidth = 0;
            int iTotalFontHeight = 0;
            int iObjWidth = 0;
            int iObjHeight = 0;
            Point p = new Point();
            Point object_TL = new Point();
            Point object_BR = new Point();

            // Each shape is scaled horizontally with zoomH and then vertically with zoomY.
            // GetmodifiedValue scales both coordinates of the point, but each step keeps only one
            // of them.
            for(int i=0;i<_screenShapes.Count;i++)
            {
                // Shapes drawn with the panel font keep their size; only their top-left moves.
                // Example: TL (10,20), BR (60,40), zoomH 2 and zoomY 2 give TL (20,40) and BR
                // (70,60).
                if (IsShapeUsesPrizmFont(((Shape)(_screenShapes[i]))))
                {
                    // The size is measured before the top-left moves, because the bottom right is
                    // rebuilt from it.
                    iObjWidth = ((Shape)(_screenShapes[i])).ShapeBR.X - ((Shape)(_screenShapes[i])).ShapeTL.X;
                    iObjHeight = ((Shape)(_screenShapes[i])).ShapeBR.Y - ((Shape)(_screenShapes[i])).ShapeTL.Y;



                    p.X = ((Shape)(_screenShapes[i])).ShapeTL.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeTL.Y;
                    object_TL = GetmodifiedValue(p, zoomH);
                    ((Shape)(_screenShapes[i])).SetTopLeft(object_TL.X, p.Y);

                    p.X = ((Shape)(_screenShapes[i])).ShapeTL.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeTL.Y;
                    object_TL = GetmodifiedValue(p, zoomY);
                    ((Shape)(_screenShapes[i])).SetTopLeft(p.X,object_TL.Y);

                    // The bottom right is the new top-left plus the original width and height.
                    p.X = ((Shape)(_screenShapes[i])).ShapeTL.X + iObjWidth;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeTL.Y + iObjHeight;
                    ((Shape)(_screenShapes[i])).SetBottomRight(p.X,p.Y);


                


                }
                else
                {
                    // Other shapes have their top-left and bottom right scaled separately, so
                    // their size scales too. Example: TL (10,20), BR (60,40), zoomH 2 and zoomY -2
                    // give TL (20,10) and BR (120,20).
                    p.X = ((Shape)(_screenShapes[i])).ShapeTL.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeTL.Y;
                    object_TL = GetmodifiedValue(p, zoomH);
                    ((Shape)(_screenShapes[i])).SetTopLeft(object_TL.X, p.Y);

                    p.X = ((Shape)(_screenShapes[i])).ShapeBR.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeBR.Y;
                    object_BR = GetmodifiedValue(p, zoomH);
                    ((Shape)(_screenShapes[i])).SetBottomRight(object_BR.X,p.Y);


                    p.X = ((Shape)(_screenShapes[i])).ShapeTL.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeTL.Y;
                    object_TL = GetmodifiedValue(p, zoomY);
                    ((Shape)(_screenShapes[i])).SetTopLeft(p.X,object_TL.Y);

                    p.X = ((Shape)(_screenShapes[i])).ShapeBR.X;
                    p.Y = ((Shape)(_screenShapes[i])).ShapeBR.Y;
                    object_BR = GetmodifiedValue(p, zoomY);
                    ((Shape)(_screenShapes[i])).SetBottomRight(p.X,object_BR.Y);


                }

                // Pictures, cursors and bitmaps get their flags set before Draw(g) is called
                // below.
                if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.ADVANCEDPICTURE)
                {
                    ((AdvancedPicture)(_screenShapes[i])).MouseUpFlag = true;
                    ((AdvancedPicture)(_screenShapes[i])).PictureChanged = true;
                }

                if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.CURSOR)
                {
                    ((AdvancedCursor)(_screenShapes[i])).MouseUpFlag = true;
                    ((AdvancedCursor)(_screenShapes[i])).CursorChanged = true;
                }

                if (((Shape)(_screenShapes[i]))._shapeID == DrawingObjects.BITMAP)
                {
                    ((Picture)(_screenShapes[i])).MouseUpFlag = true;                  
                }
                ((Shape)(_screenShapes[i])).Draw(g);
            }

            // Fixed-grid adjustment runs once, after every shape has been scaled and drawn.
            if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID))
                AdjustObjectForFixedGrid();
         

        }

        public void SetDataEntryObjectKeypadSettings()
        {
            // Only top-level data entries are reached; members of a group are not visited.
            for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
            {
                if (((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.DATAENTRYREGISTER || ((Shape)(_screenShapes[iCount]))._shapeID == DrawingObjects.DATAENTRYCOIL)
                {

                    ((Shape)(_screenShapes[iCount])).SetDataEntryKeypadSettings();

                }
            }
        }

        public void DeleteScreenKeys()
        {
            _screenScreenKeys.Clear();
            // The local function key count is zeroed so the header agrees with the now-empty key
            // list.
            _screenPrizm3._NoOfLocalFunctionKeys = 0;
        }

        public bool IsShapeUsesPrizmFont(Shape objShape)
        {
            // Exactly these nine shape ids return true; every other id, a group included, returns
            // false.
            if (objShape._shapeID == DrawingObjects.TEXTOBJECT ||
                objShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                objShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                objShape._shapeID == DrawingObjects.DISPLAYDATACOIL ||
                objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER ||
                objShape._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT ||
                objShape._shapeID == DrawingObjects.DATE ||
                objShape._shapeID == DrawingObjects.TIME ||
                objShape._shapeID == DrawingObjects.ALARM
                )
                return true;

            else
                return false;
        }

        public void RemoveUnSupportedObjects()
        {
            for (int iCount = 0; iCount < _screenShapes.Count; iCount++)
            {
                if (!IsObjectSupported(((Shape)(_screenShapes[iCount]))))
                {
                    // After a removal the next shape moves into this index, so the decrement makes
                    // the loop test that index again. Example: removing index 2 of 5 brings the
                    // old index 3 to 2, and that shape is checked next.
                    _screenShapes.RemoveAt(iCount);
                    iCount--;
                }

            }
        }


        /// <summary>
        /// A positive zoom multiplies, a negative zoom divides by its magnitude, and zero returns
        /// the point unchanged. Example: (75,50) with 2 gives (150,100); with -2 it gives (37,25),
        /// since the int cast truncates 37.5. Point is a struct, so the caller's value is not
        /// altered.
        /// </summary>
        public Point GetmodifiedValue(Point p, float zoom)
        {
            if (zoom > 0)
            {
                zoom = Math.Abs(zoom);
                p.X = (int)(p.X * zoom);
                p.Y = (int)(p.Y * zoom);

            }
            else if (zoom < 0)
            {
                zoom = Math.Abs(zoom);
                p.X = (int)(p.X / zoom);
                p.Y = (int)(p.Y / zoom);
            }
            return p;
        }

        #region Download sizes of the screen

        /// <summary>
        /// The objects as the download writes them: top-level objects, and the members of a group
        /// in place of the group (WriteScreenObjects, WriteDataEntryObjects).
        /// </summary>
        private List<Shape> GetDownloadObjects()
        {
            List<Shape> lstObjects = new List<Shape>();
            // Groups are flattened one level only: a group's members are added as they are, so a
            // member that is itself a group stays a single entry.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    foreach (object member in ((Group)shape).ShapesInGroup)
                        lstObjects.Add((Shape)member);
                }
                else
                    lstObjects.Add(shape);
            }
            return lstObjects;
        }

        private static int GetTasksSize(List<int> plstTaskIDs)
        {
            // Sums TaskManager.GetTotalSize over the IDs; an empty list gives 0.
            int iSize = 0;
            for (int i = 0; i < plstTaskIDs.Count; i++)
                iSize += TaskManager.GetTotalSize(plstTaskIDs[i]);
            return iSize;
        }

        /// <summary>
        /// Path of the cached picture file of this screen (appended to the screen record by
        /// WriteScreenObjInfo).
        /// </summary>
        private string GetScreenPictureFilePath()
        {
            // The path is the application path, the project data folder, Screens, then
            // screenobjfilename and the screen number with the .obj extension.
            return CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + screenobjfilename + ScreenNumber.ToString() + ".obj";
        }

        /// <summary>
        /// Fills the counts and sizes of the screen header from the screen's present content:
        /// objects (low byte, and the low six bits of the high byte next to the screen type bits),
        /// data entries, keys, the three task lists, PLC blocks, associated screens, and
        /// _ScreenBytes, the size of the screen record WriteScreenObjInfo writes (header,
        /// associated screen numbers, block list, objects and picture file).
        /// With pblWritePictureFile the picture file of the screen (scrninfodatatoobj&lt;no&gt;.obj) is
        /// written again first and the picture addresses its objects need are kept for
        /// WriteScreenObjInfo; without it (memory check while editing) nothing is written and a
        /// present picture file is counted as it is.
        /// </summary>
        public void FillScreenInformation(short pProductID, bool pblWritePictureFile)
        {
            // SetTotalSize runs on each object before its _ScreenObjectSize is read, so the object
            // sizes are recomputed and not taken stale.
            List<Shape> lstObjects = GetDownloadObjects();
            int iObjectsSize = 0;
            int iDataEntries = 0;
            foreach (Shape shape in lstObjects)
            {
                shape.SetTotalSize();
                iObjectsSize += shape.ev3ScreenObject._ScreenObjectSize;
                if (shape._shapeID == DrawingObjects.DATAENTRYREGISTER || shape._shapeID == DrawingObjects.DATAENTRYCOIL)
                    iDataEntries++;
            }
            int iObjectCount = lstObjects.Count;

            // Example: 300 objects (0x12C) store 0x2C in the low byte and 1 in the low six bits of
            // the high byte, while the top two bits (0xC0), the screen type, are kept. Counts
            // above 16383 lose their upper bits.
            _screenPrizm3._LBNoOfObjects = Convert.ToByte(iObjectCount & 0xFF);
            _screenPrizm3._HBNoOfObectAndScreenType = Convert.ToByte((_screenPrizm3._HBNoOfObectAndScreenType & 0xC0) | ((iObjectCount >> 8) & 0x3F));
            _screenPrizm3._AllObjectSize = iObjectsSize;
            // Data entries are capped at 255 to fit the byte field.
            _screenPrizm3._DataEntries = Convert.ToByte(Math.Min(iDataEntries, 255));
            _screenPrizm3._TotalKeys = GetTotalNumberOfKeys();
            _screenPrizm3._ScreenKeysSize = GetTotalScreenKeysSize();
            // The Convert calls below throw OverflowException when a count or size does not fit
            // its field, for example more than 255 before-showing tasks or associated screens.
            _screenPrizm3._NoOfLocalFunctionKeys = Convert.ToUInt16(_screenScreenKeys.Count);
            _screenPrizm3._ToalBSTasks = Convert.ToByte(_screenBSTaskIDList.Count);
            _screenPrizm3._TotalWSTasks = Convert.ToInt16(_screenWSTaskIDList.Count);
            _screenPrizm3._TotalAHTasks = Convert.ToInt16(_screenAHTaskIDList.Count);
            _screenPrizm3._BSTasksSize = Convert.ToInt16(GetTasksSize(_screenBSTaskIDList));
            _screenPrizm3._WSTasksSize = Convert.ToInt16(GetTasksSize(_screenWSTaskIDList));
            _screenPrizm3._AHTasksSize = Convert.ToInt16(GetTasksSize(_screenAHTaskIDList));
            _screenPrizm3._ScreenBlocksSize = GetScreenBlockSize();
            _screenPrizm3._TotalAssociatedScreens = Convert.ToByte(_screenArrAssScreenNo.Count);
            // The header gets an 11-byte reserved array when it has none.
            if (_screenPrizm3._Reserved == null)
                _screenPrizm3._Reserved = new byte[11];

            long lPictureBytes = 0;
            string strPictureFile = GetScreenPictureFilePath();
            if (pblWritePictureFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strPictureFile));
                // The shared address lists are emptied before WritePictureBytes, so afterwards
                // they hold only what writing this screen added.
                CommonConstants.BitMapAddressData.Clear();
                CommonConstants.BitMapAddressDataCoil.Clear();
                using (FileStream objPictureStream = new FileStream(strPictureFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    WritePictureBytes(objPictureStream);
                    // The length is read while the stream is still open, after all picture bytes
                    // are written.
                    lPictureBytes = objPictureStream.Length;
                }
                // The collected addresses are copied into this screen's own lists. The shared
                // lists are then cleared so the next screen starts empty.
                BitMapAddressDataSCRN = new ArrayList(CommonConstants.BitMapAddressData);
                BitMapAddressDataCoilSCRN = new ArrayList(CommonConstants.BitMapAddressDataCoil);
                CommonConstants.BitMapAddressData.Clear();
                CommonConstants.BitMapAddressDataCoil.Clear();
                // This call may set _ScreenBytes from the cached temp.obj record, but the total
                // computed below replaces that value. Its lasting effect here is the alarm font
                // marking.
                FillScreenFontInformation(pProductID);
            }
            else if (File.Exists(strPictureFile))
                lPictureBytes = new FileInfo(strPictureFile).Length;

            // Example: header size H, 3 associated screens (6 bytes), 40 block bytes, 500 object
            // bytes and a 1000-byte picture give H+1546. Without a picture file and without
            // writing one, the picture term is 0.
            long lScreenBytes = Marshal.SizeOf(typeof(Prizm3ScreenHeader))
                + 2L * _screenArrAssScreenNo.Count
                + _screenPrizm3._ScreenBlocksSize
                + iObjectsSize
                + lPictureBytes;
            // Convert.ToInt32 throws if the total exceeds the int range.
            _screenPrizm3._ScreenBytes = Convert.ToInt32(lScreenBytes);
        }

        /// <summary>
        /// Marks the panel fonts the screen's alarm objects use (the alarm font is kept in
        /// _Thickness), as WriteScreenObjects does while writing.
        /// </summary>
        private void MarkAlarmFonts()
        {
            // Alarm objects are found through the same flattened list, so alarms inside groups
            // count too. Thickness values 0, 1, 3, 4, 5 and 6 each set one global flag; 2 and any
            // other value set nothing. Flags are only ever set true here, never cleared, so they
            // accumulate over every screen processed.
            foreach (Shape shape in GetDownloadObjects())
            {
                if (shape._shapeID != DrawingObjects.ALARM)
                    continue;
                switch (shape.ev3ScreenObject._Thickness)
                {
                    case 0: CommonConstants.blFiveBySeven = true; break;
                    case 1: CommonConstants.blTenByFourteen = true; break;
                    case 3: CommonConstants.blSevenByFourteen = true; break;
                    case 4: CommonConstants.blXLarge = true; break;
                    case 5: CommonConstants.blXXLarge = true; break;
                    case 6: CommonConstants.blXXXLarge = true; break;
                }
            }
        }

        /// <summary>
        /// For a screen whose cached download files are still valid (ScreenManager then copies
        /// scrninfodatatoobj&lt;no&gt;temp.obj instead of writing the screen): marks the panel fonts its
        /// alarm objects use, as WriteScreenObjects does while writing, and takes _ScreenBytes
        /// from the cached record.
        /// </summary>
        public void FillScreenFontInformation(short pProductID)
        {
            MarkAlarmFonts();
            // This record sits next to the picture file, with "temp" added before the extension.
            string strCachedRecord = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + screenobjfilename + ScreenNumber.ToString() + "temp.obj";
            // When the cached record is missing, _ScreenBytes keeps its current value.
            if (File.Exists(strCachedRecord))
                _screenPrizm3._ScreenBytes = Convert.ToInt32(new FileInfo(strCachedRecord).Length);
        }

        /// <summary>
        /// Header counts and sizes for the XML project form (WriteScreenInfoXML): the same as
        /// FillScreenInformation without writing the picture file, and the panel fonts of the
        /// alarm objects are marked.
        /// </summary>
        public void FillScreenInformationXML(short pProductID)
        {
            // The counts and sizes are filled first, with no file written, and the alarm fonts are
            // marked afterwards.
            FillScreenInformation(pProductID, false);
            MarkAlarmFonts();
        }

        #endregion
    }
} 
