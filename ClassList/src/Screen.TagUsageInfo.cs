/*
 * Finds where a tag is used on one screen, lists which shapes can take a direct or an indirect tag
 * address, writes those tag IDs into shapes, and reads a shape's indirect-address bytes back.
 * Every method walks the screen's top-level shape list, and each reaches into groups only one
 * level deep. Screen tasks and screen-key tasks are checked through TaskManager. The usage scan
 * and the ID-list builders append to a list the caller passes in and hand back that same list. The
 * setters write into shapes in place, and a tag ID found in CommonConstants._intOldArrayTagID is
 * either turned into a fixed-index array reference or replaced by CommonConstants.DefaultRegTagId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Appends to parrTagUsageList a record of where piTagID is used on this screen. The first
        /// hit from any source adds one SCREEN_CLASS entry, so that entry comes before all entries
        /// that belong to it. After it come at most one task entry each for the before-showing,
        /// while-showing and after-hiding lists, one entry for every top-level shape that holds the
        /// tag, and at most one key-task entry each for press, pressed and released. If nothing
        /// matches, the list comes back unchanged, and a null list then returns null without an
        /// exception.
        /// </summary>
        public virtual ArrayList GetTagUsageInformation(ArrayList parrTagUsageList, int piTagID)
        {
            // A single object built once per call, filled in and added only on the first match, so
            // the screen entry appears once however many sources match.
            CommonConstants.TagUsageInformation loTagToScreen;
            // Set to true once the screen entry has been added. Every scan below tests it, which
            // keeps one screen entry for the whole call.
            bool lbAddScreenInfo = false;
            int liCount;
            CommonConstants.TagUsageInformation loTagToTaskInformation;
            // One flag per screen-key task kind. Each stops its outer loop over keys once a match
            // has been recorded, so each kind gives at most one entry for the whole screen.
            bool lbDynScreenKey, lbStaticScreenKeyPress, lbStaticScreenKeyRelease;
            int liCount1;
            // Both branches of this test run the same scans in the same order with the same field
            // values, so a change made to one branch needs the same change in the other.
            if (CommonConstants._g_MasterProtocol)
            {
                //{ _screenType: Cset = 1 Stiffy = 2, Labview = 3, STraton=4}
                if (_screenType != 4)
                {
                    // Created once per screen scan. It is added to the list at most once, by
                    // whichever of the seven scans below first finds the tag.
                    loTagToScreen = new CommonConstants.TagUsageInformation();
                    lbAddScreenInfo = false;
                    // Scans the before-showing task IDs in order. Only the first task that holds
                    // the tag is reported.
                    for (liCount = 0; liCount < _screenBSTaskIDList.Count; liCount++)
                    {
                        // Each ArrayList item goes through Convert.ToInt32, so an item that can't
                        // convert throws here. An empty list skips the loop and adds nothing.
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenBSTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                // Filled only at first use, so a screen with no usage adds nothing
                                // at all to the list.
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                // Added after its fields are set. The flag set next keeps the
                                // later scans from adding this entry again.
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            // iEntityId and screenTaskType both get the task kind. The ID of the
                            // task that matched goes in screenTaskID.
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenBSTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            // Ends the scan of this list, so if the tag is also in a later
                            // before-showing task, that task is not reported. Example: IDs [5, 7,
                            // 9] with the tag in 7 and 9 give one entry with screenTaskID 7.
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // Same pattern as the before-showing scan, but it records the WhileShowingTask
                    // kind. The screen entry is added here only if the earlier scan found nothing.
                    for (liCount = 0; liCount < _screenWSTaskIDList.Count; liCount++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenWSTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenWSTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // Same pattern for the after-hiding list, which is the last of the three
                    // screen task lists.
                    for (liCount = 0; liCount < _screenAHTaskIDList.Count; liCount++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenAHTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenAHTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // Unlike the task scans this loop has no break, so every top-level shape that
                    // holds the tag gets its own SHAPE_CLASS entry. The cast throws
                    // InvalidCastException if an element is not a Shape.
                    for (liCount = 0; liCount < _screenShapes.Count; liCount++)
                    {
                        if (((Shape)_screenShapes[liCount]).IsShapeContainsTagID(piTagID))
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Shape information
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                            // The shape's ObjectID is converted to int for iEntityId, and its name
                            // goes into strEntityName.
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(((Shape)_screenShapes[liCount]).ObjectID);
                            loTagToTaskInformation.strEntityName = ((Shape)_screenShapes[liCount]).ShapeName;
                            parrTagUsageList.Add(loTagToTaskInformation);
                        }
                    }
                    // Cleared before the key scans. These flags are only set inside their own
                    // loops, so the order of the three loops doesn't change the result.
                    lbDynScreenKey = false;
                    lbStaticScreenKeyPress = false;
                    lbStaticScreenKeyRelease = false;
                    // Walks every screen key and then that key's press task IDs. The inner break
                    // together with the flag test below ends both loops at the first match across
                    // all keys.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].PressTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].PressTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                // Key-task entries use KEYTASK_CLASS with the task kind in
                                // iEntityId. The matched task ID goes into strEntityName as text,
                                // and screenTaskID is not set.
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.PressTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].PressTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbDynScreenKey = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        // Leaves the outer key loop once the inner loop has recorded a press task,
                        // because break only exits the inner loop.
                        if (lbDynScreenKey)
                        {
                            break;
                        }
                    }
                    // Same two-level scan over each key's PressedTaskIDList. The result is
                    // recorded in lbStaticScreenKeyPress.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].PressedTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].PressedTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.PressedTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].PressedTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbStaticScreenKeyPress = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        if (lbStaticScreenKeyPress)
                        {
                            break;
                        }
                    }
                    // Same two-level scan over each key's ReleasedTaskIDList, and the last of the
                    // seven sources. A screen entry is added here only if no earlier scan matched.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].ReleasedTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].ReleasedTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.ReleasedTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].ReleasedTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbStaticScreenKeyRelease = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        if (lbStaticScreenKeyRelease)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                //{ _screenType: Cset = 1 Stiffy = 2, Labview = 3, STraton=4}
                if (_screenType != 4)
                {
                    // From here the steps match the first branch one for one: a single screen
                    // entry, three task lists, all shapes, then three key-task kinds.
                    loTagToScreen = new CommonConstants.TagUsageInformation();
                    lbAddScreenInfo = false;
                    // Before-showing scan; only the first matching task is kept, as in the first
                    // branch.
                    for (liCount = 0; liCount < _screenBSTaskIDList.Count; liCount++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenBSTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenBSTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // While-showing scan, stopped at its first match.
                    for (liCount = 0; liCount < _screenWSTaskIDList.Count; liCount++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenWSTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenWSTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // After-hiding scan, stopped at its first match.
                    for (liCount = 0; liCount < _screenAHTaskIDList.Count; liCount++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenAHTaskIDList[liCount])) == true)
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Task info for each screen only 1
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.TASK_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            loTagToTaskInformation.screenTaskType = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            loTagToTaskInformation.screenTaskID = Convert.ToInt32(_screenAHTaskIDList[liCount]);
                            parrTagUsageList.Add(loTagToTaskInformation);
                            break; //tool Needs only 1 Task ID
                        }
                    }
                    // Shape scan with no break, so every matching top-level shape is listed.
                    for (liCount = 0; liCount < _screenShapes.Count; liCount++)
                    {
                        if (((Shape)_screenShapes[liCount]).IsShapeContainsTagID(piTagID))
                        {
                            //Add screen info once
                            if (!lbAddScreenInfo)
                            {
                                loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                loTagToScreen.strEntityName = ScreenName;
                                parrTagUsageList.Add(loTagToScreen);
                                lbAddScreenInfo = true;
                            }
                            //Add Shape information
                            loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                            loTagToTaskInformation.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                            loTagToTaskInformation.iEntityId = Convert.ToInt32(((Shape)_screenShapes[liCount]).ObjectID);
                            loTagToTaskInformation.strEntityName = ((Shape)_screenShapes[liCount]).ShapeName;
                            parrTagUsageList.Add(loTagToTaskInformation);
                        }
                    }
                    lbDynScreenKey = false;
                    lbStaticScreenKeyPress = false;
                    lbStaticScreenKeyRelease = false;
                    // Press-task scan across all keys. The flag checked after the inner loop keeps
                    // it to one entry.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].PressTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].PressTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.PressTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].PressTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbDynScreenKey = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        if (lbDynScreenKey)
                        {
                            break;
                        }
                    }
                    // Pressed-task scan, one entry at most.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].PressedTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].PressedTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.PressedTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].PressedTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbStaticScreenKeyPress = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        if (lbStaticScreenKeyPress)
                        {
                            break;
                        }
                    }
                    // Released-task scan, one entry at most.
                    for (liCount = 0; liCount < _screenScreenKeys.Count; liCount++)
                    {
                        for (liCount1 = 0; liCount1 < _screenScreenKeys[liCount].ReleasedTaskIDList.Count; liCount1++)
                        {
                            if (TaskManager.IsTaskContainTagID(piTagID, Convert.ToInt32(_screenScreenKeys[liCount].ReleasedTaskIDList[liCount1])) == true)
                            {
                                //Add screen info once
                                if (!lbAddScreenInfo)
                                {
                                    loTagToScreen.iClassIdentification = ClassIdentification.SCREEN_CLASS;
                                    loTagToScreen.iEntityId = Convert.ToInt32(ScreenNumber);
                                    loTagToScreen.strEntityName = ScreenName;
                                    parrTagUsageList.Add(loTagToScreen);
                                    lbAddScreenInfo = true;
                                }
                                //Add Task info for each screen only 1
                                loTagToTaskInformation = new CommonConstants.TagUsageInformation();
                                loTagToTaskInformation.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                                loTagToTaskInformation.iEntityId = Convert.ToInt32(TaskIdentification.ReleasedTask);
                                loTagToTaskInformation.strEntityName = _screenScreenKeys[liCount].ReleasedTaskIDList[liCount1].ToString();
                                parrTagUsageList.Add(loTagToTaskInformation);
                                lbStaticScreenKeyRelease = true;
                                break; //tool Needs only 1 Task ID
                            }
                        }
                        if (lbStaticScreenKeyRelease)
                        {
                            break;
                        }
                    }
                }
            }
            // Returns the same instance that came in, now holding any new entries after the ones
            // it already had.
            return parrTagUsageList;
        }
        public virtual void GetTagUsageInfoStraton(string BlockName, ref ArrayList parrTagUsageList)
        {
        }
        /// <summary>
        /// Appends to parrShapeIDList the ObjectID of every shape whose type is not in the excluded
        /// set (rectangle, round rect, ellipse, line, data-entry coil, data-entry register), first
        /// at top level and then among the direct members of each group.
        /// </summary>
        public ArrayList GetIndirectAddShapeIDList(ArrayList parrShapeIDList)
        {
            DrawingObjects loDrawingobj;
            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                // Each shape's type comes from its _shapeID field. The cast assumes every element
                // of _screenShapes is a Shape.
                loDrawingobj = ((Shape)_screenShapes[liCount])._shapeID;
                //Taking Shape ID Which Can loads a Indirect tag
                if (!((loDrawingobj == DrawingObjects.RECTANGLE) || (loDrawingobj == DrawingObjects.ROUNDRECT)||
                        (loDrawingobj == DrawingObjects.ELLIPSE) ||
                        (loDrawingobj == DrawingObjects.LINE) ||
                    (loDrawingobj == DrawingObjects.DATAENTRYCOIL) ||
                        (loDrawingobj == DrawingObjects.DATAENTRYREGISTER)))
                    parrShapeIDList.Add(((Shape)_screenShapes[liCount]).ObjectID);
                // GROUP is not in the excluded set, so a group's own ObjectID has already been
                // added above, and its qualifying members follow it. A group nested inside a group
                // is listed itself, but its members are not visited.
                if (((Shape)_screenShapes[liCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int liCount1 = 0; liCount1 < ((Group)_screenShapes[liCount]).ShapesInGroup.Count; liCount1++)
                    {
                        // Members are tested against the same excluded set as top-level shapes.
                        // Example: a group holding an ellipse and a bit lamp adds the group's ID,
                        // then the lamp's ID.
                        loDrawingobj = ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1])._shapeID;
                        if (!((loDrawingobj == DrawingObjects.RECTANGLE) || (loDrawingobj == DrawingObjects.ROUNDRECT)||
                        (loDrawingobj == DrawingObjects.ELLIPSE) ||
                            (loDrawingobj == DrawingObjects.LINE) ||
                    (loDrawingobj == DrawingObjects.DATAENTRYCOIL) ||
                        (loDrawingobj == DrawingObjects.DATAENTRYREGISTER)))
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ObjectID);
                    }
                }

            }
            // Returns the caller's list with the new IDs after its existing entries. Duplicates
            // are not checked for.
            return parrShapeIDList;
        }
        /// <summary>
        /// Appends to parrShapeIDList the ObjectIDs of shapes that can take a direct tag address:
        /// data-entry coils and registers and, at top level only, KEYPADWITHTAG shapes.
        /// </summary>
        public ArrayList GetDirectAddShapeIDList(ArrayList parrShapeIDList)
        {
            DrawingObjects loDrawingobj;
            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                loDrawingobj = ((Shape)_screenShapes[liCount])._shapeID;
                // At top level three types match. GROUP is not among them, so a group's own ID is
                // never added here.
                if ((loDrawingobj == DrawingObjects.DATAENTRYCOIL) || (loDrawingobj == DrawingObjects.DATAENTRYREGISTER) || (loDrawingobj == DrawingObjects.KEYPADWITHTAG))
                    parrShapeIDList.Add(((Shape)_screenShapes[liCount]).ObjectID);
                // Looks one level into each group. Members nested deeper are not reached.
                if (((Shape)_screenShapes[liCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int liCount1 = 0; liCount1 < ((Group)_screenShapes[liCount]).ShapesInGroup.Count; liCount1++)
                    {
                        loDrawingobj = ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1])._shapeID;
                        // Only the two data-entry types are checked inside groups, so a
                        // KEYPADWITHTAG that sits in a group is not listed.
                        if ((loDrawingobj == DrawingObjects.DATAENTRYCOIL) || (loDrawingobj == DrawingObjects.DATAENTRYREGISTER))
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ObjectID);
                    }
                }
            }
            return parrShapeIDList;
        }
        /// <summary>
        /// Stores piTagID as the indirect-address tag of the shape whose ObjectID is piShapeID, at
        /// top level or inside a group. A tag ID listed as an old array tag is replaced by
        /// CommonConstants.DefaultRegTagId.
        /// </summary>
        public void SetShapeIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                // Convert.ToUInt32 throws OverflowException for a negative piShapeID, so such an
                // ID fails before any shape is changed.
                if (((Shape)_screenShapes[liCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Shape)_screenShapes[liCount]).ShapeIdirectAddressTagID = piTagID;
                    // The value is written first and then overwritten, so an old-array tag ID is
                    // never left on the shape.
                    if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                        ((Shape)_screenShapes[liCount]).ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                    // Stops at the first top-level match. Top-level shapes after it are not
                    // checked.
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, liCount))
                {
                    // The helper searches every top-level group, not only the one at liCount, and
                    // the loop here keeps going after it. Whichever groups hold the ID, each
                    // matching member ends up with the same value.
                    SetGroupInDirectAddTagID(piTagID, piShapeID);
                }
            }
        }
        /// <summary>
        /// Sets a shape's indirect-address tag together with the variable index tags of its array
        /// reference (IDs stored as text, plus names). An old-array tag ID on a supported shape
        /// type becomes a fixed-index array reference built from CommonConstants._oldArrayDataList.
        /// </summary>
        public void SetShapeIndirectAddTagIDForArray(int piTagID, int piShapeID, int piTagID1D, int piTagID2D, int piTagID3D, string piTagName1, string piTagName2, string piTagName3)
        {
            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                if (((Shape)_screenShapes[liCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    // Only old-array tag IDs take the switch. Any other ID is stored on the shape
                    // as it is.
                    if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                    {
                        switch (((Shape)_screenShapes[liCount])._shapeID)
                        {

                            // These eight data and lamp types can hold a fixed-index array
                            // reference. Any other type gets the default register tag instead.
                            case DrawingObjects.DATAENTRYCOIL:
                            case DrawingObjects.DATAENTRYREGISTER:
                            case DrawingObjects.DISPLAYDATACOIL:
                            case DrawingObjects.DISPLAYDATAREGISTER:
                            case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                            case DrawingObjects.BITLAMP:
                            case DrawingObjects.WORDLAMP:
                            case DrawingObjects.WORDBUTTON:
                                // _intOldArrayTagID and _oldArrayDataList are read as parallel
                                // lists, so the position of the tag ID selects its array data.
                                // IndexOf returns the first position if the ID appears more than
                                // once.
                                int liIndex = CommonConstants._intOldArrayTagID.IndexOf(piTagID);
                                // Example: an entry with setIndex1 = 3, maxIndex1 = 10 and the
                                // others 0 gives Fixed1D 3, ArrayDim1 10, the rest 0, and the
                                // shape's indirect tag becomes baseTagId. Convert.ToInt16 throws
                                // OverflowException for values outside the short range.
                                CommonConstants.oldArrayInformation loOldArrayObj = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[liIndex];
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.IsTagArray = true;
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.FixedVariable = true;
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.Fixed1D = Convert.ToInt16(loOldArrayObj.setIndex1);
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.Fixed2D = Convert.ToInt16(loOldArrayObj.setIndex2);
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.Fixed3D = Convert.ToInt16(loOldArrayObj.setIndex3);
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(loOldArrayObj.maxIndex1);
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(loOldArrayObj.maxIndex2);
                                ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(loOldArrayObj.maxIndex3);
                                ((Shape)_screenShapes[liCount]).ShapeIdirectAddressTagID = Convert.ToInt32(loOldArrayObj.baseTagId);
                                break;
                            // Other shape types can't hold the array form, so they fall back to
                            // CommonConstants.DefaultRegTagId.
                            default:
                                ((Shape)_screenShapes[liCount]).ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                                break;
                        }
                    }
                    else
                        ((Shape)_screenShapes[liCount]).ShapeIdirectAddressTagID = piTagID;
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag1D = piTagID1D.ToString();
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag2D = piTagID2D.ToString();
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag3D = piTagID3D.ToString();
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTagName1 = piTagName1;
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTagName2 = piTagName2;
                    ((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTagName3 = piTagName3;
                    // The variable index tags and names above are written on every path, including
                    // the old-array case. This break then ends the search at the first top-level
                    // match.
                    break;

                }
                else if (IsGroupShapeContainsObject(piShapeID, liCount))
                {
                    // Passes every argument through to the group helper, which applies the same
                    // rules to the matching group member.
                    SetGroupInDirectAddTagIDForArray(piTagID, piShapeID, piTagID1D, piTagID2D, piTagID3D, piTagName1, piTagName2, piTagName3);
                }
            }
        }
        /// <summary>
        /// Stores piTagID as the direct-address tag of the shape with ObjectID piShapeID. Unlike
        /// the indirect setters, it makes no old-array substitution.
        /// </summary>
        public void SetShapeDirectAddTagID(int piTagID, int piShapeID)
        {
            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                // A negative piShapeID throws OverflowException in Convert.ToUInt32, as in the
                // indirect setter.
                if (((Shape)_screenShapes[liCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Shape)_screenShapes[liCount]).ShapeDirectAddressTagID = piTagID;
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, liCount))
                {
                    // The helper searches all groups on its own, so it runs once for each
                    // top-level group that holds the ID.
                    SetGroupDirectAddTagID(piTagID, piShapeID);
                }
            }
        }
        /// <summary>
        /// Sets the direct-address tag on every direct group member whose ObjectID equals
        /// piShapeID, across all top-level groups.
        /// </summary>
        private void SetGroupDirectAddTagID(int piTagID, int piShapeID)
        {
            int liCount = 0;
            for (liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                if (((Shape)_screenShapes[liCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int liCount1 = 0; liCount1 < ((Group)_screenShapes[liCount]).ShapesInGroup.Count; liCount1++)
                    {
                        // Only members of top-level groups are compared. Members of nested groups
                        // are never reached.
                        if (((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ObjectID == piShapeID)
                        {
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeDirectAddressTagID = piTagID;
                            // Ends the scan of this group only. The outer loop goes on, so a
                            // matching member in a later group is also updated.
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Group counterpart of SetShapeIndirectAddTagID. It sets the member's indirect-address
        /// tag, with the same old-array replacement.
        /// </summary>
        private void SetGroupInDirectAddTagID(int piTagID, int piShapeID)
        {
            int liCount = 0;
            for (liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                if (((Shape)_screenShapes[liCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int liCount1 = 0; liCount1 < ((Group)_screenShapes[liCount]).ShapesInGroup.Count; liCount1++)
                    {
                        if (((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ObjectID == piShapeID)
                        {

                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeIdirectAddressTagID = piTagID;
                            // As at top level, an old-array tag ID is written and then replaced by
                            // CommonConstants.DefaultRegTagId.
                            if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                                ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Group counterpart of SetShapeIndirectAddTagIDForArray. It applies the same old-array
        /// switch and variable index fields to each matching direct member of every top-level
        /// group.
        /// </summary>
        private void SetGroupInDirectAddTagIDForArray(int piTagID, int piShapeID, int piTagID1D, int piTagID2D, int piTagID3D, string piTagName1, string piTagName2, string piTagName3)
        {
            int liCount = 0;
            for (liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                if (((Shape)_screenShapes[liCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int liCount1 = 0; liCount1 < ((Group)_screenShapes[liCount]).ShapesInGroup.Count; liCount1++)
                    {
                        if (((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ObjectID == piShapeID)
                        {

                            // Same test as at top level: an old-array tag ID selects the
                            // fixed-index path, and any other ID is stored directly.
                            if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                            {
                                switch (((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1])._shapeID)
                                {

                                    case DrawingObjects.DATAENTRYCOIL:
                                    case DrawingObjects.DATAENTRYREGISTER:
                                    case DrawingObjects.DISPLAYDATACOIL:
                                    case DrawingObjects.DISPLAYDATAREGISTER:
                                    case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                                    case DrawingObjects.BITLAMP:
                                    case DrawingObjects.WORDLAMP:
                                    case DrawingObjects.WORDBUTTON:
                                        // Looks up the same parallel index into _oldArrayDataList.
                                        // The set indexes become the fixed indexes and the max
                                        // indexes become the array dimensions.
                                        int liIndex = CommonConstants._intOldArrayTagID.IndexOf(piTagID);
                                        CommonConstants.oldArrayInformation loOldArrayObj = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[liIndex];
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.IsTagArray = true;
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.FixedVariable = true;
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.Fixed1D = Convert.ToInt16(loOldArrayObj.setIndex1);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.Fixed2D = Convert.ToInt16(loOldArrayObj.setIndex2);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.Fixed3D = Convert.ToInt16(loOldArrayObj.setIndex3);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(loOldArrayObj.maxIndex1);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(loOldArrayObj.maxIndex2);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(loOldArrayObj.maxIndex3);
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeIdirectAddressTagID = Convert.ToInt32(loOldArrayObj.baseTagId);
                                        break;
                                    // Member types outside the eight supported ones get
                                    // CommonConstants.DefaultRegTagId.
                                    default:
                                        ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                                        break;
                                }
                            }
                            else
                                ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).ShapeIdirectAddressTagID = piTagID;
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTag1D = piTagID1D.ToString();
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTag2D = piTagID2D.ToString();
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTag3D = piTagID3D.ToString();
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTagName1 = piTagName1;
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTagName2 = piTagName2;
                            ((Shape)((Group)_screenShapes[liCount]).ShapesInGroup[liCount1]).TaskArrayIndexTagA.VariableTagName3 = piTagName3;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the address byte arrays a shape needs for indirect addressing: its base
        /// indirect tag and, for a variable-index array, one more array per index in use. A shape
        /// inside a group is handled by GetInDirectAddBytesGroupObject.
        /// </summary>
        public List<byte[]> GetShapeIndirectAddBytes(int piShapeID)
        {
            List<byte[]> lstbytes = new List<byte[]>();
            byte[] lbytearr = new byte[6];

            for (int liCount = 0; liCount < _screenShapes.Count; liCount++)
            {
                // Group membership is tested before the top-level ID, the reverse of the setters,
                // so a shape found in a group returns from here at once.
                if (IsGroupShapeContainsObject(piShapeID, liCount))
                {
                    // Returns the helper's list directly, so nothing gathered in this method is
                    // merged into it.
                    return GetInDirectAddBytesGroupObject(piShapeID, liCount);
                }
                else if (((Shape)_screenShapes[liCount]).ObjectID == piShapeID)
                {
                    // The base indirect-address bytes always come first in the list.
                    lbytearr = ((Shape)_screenShapes[liCount]).ShapeIndirectAddressTag;
                    lstbytes.Add(lbytearr);
                    // Non-array shapes stop here with a one-item list.
                    if (((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.IsTagArray)
                    {
                        // Fixed-index arrays carry their indexes in the array settings, so they
                        // add no index bytes and also yield one item.
                        if (!((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.FixedVariable)
                        {
                            lstbytes.Add(((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag1DIndeirectAddress);
                            // Index bytes are added only for the dimensions in use. Example:
                            // ArrayDim2 = 4 and ArrayDim3 = 0 give three items: base, 1-D index,
                            // 2-D index.
                            if (((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.ArrayDim2 != 0)
                                lstbytes.Add(((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag2DIndeirectAddress);
                            if (((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.ArrayDim3 != 0)
                                lstbytes.Add(((Shape)_screenShapes[liCount]).TaskArrayIndexTagA.VariableTag3DIndeirectAddress);
                        }
                    }
                    // Stops at the first top-level match.
                    break;
                }
            }

            // If no shape has that ID, the returned list is empty.
            return lstbytes;
        }
    }  // screen
}
