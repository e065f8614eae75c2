using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Microsoft.Win32;

using System.Data.SqlTypes;
using System.Data.SqlClient;


namespace ClassList
{
    public partial class Screen
    {

        /// <summary>
        /// This function is to get the Tags Id's in the Current Screen
        /// </summary>
        /// <returns></returns>
        /// 
        public ArrayList GetUniqueTagIDList(bool blCopyScreenFunction)
        {
            // The result holds boxed int tag ids in the order they are first met;
            // ArrayList.Contains compares with Equals, so two boxes of the same int count as one,
            // and each test scans the whole list.
            ArrayList arrResult = new ArrayList();

            // Reassigned from each shape's _shapeID at the top of the loop before it is read, so
            // the NOOBJECT start value is never used in a test.
            DrawingObjects controlType = DrawingObjects.NOOBJECT;

            // Only top-level shapes are walked here, and group members are reached only through
            // GetUniqueTagIDListForGroup; each entry is cast to Shape, so the list must hold
            // nothing else or the cast throws InvalidCastException.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The type id picks the branches below; the data entry register, keypad, indirect
                // and touch-action tests are separate ifs, so they run for a shape in addition to
                // whichever branch of the later else-if chain it matches.
                controlType = ((Shape)_screenShapes[i])._shapeID;
                // A data entry register adds its direct (write) tag with only the duplicate test
                // and no -1 test, so an unset direct tag reaches the result as -1;
                // GetUniqueTagIdList, GetIndirectTagIDList and the positive test in
                // GetTagAssObjectList drop such a -1 again.
                if (controlType == DrawingObjects.DATAENTRYREGISTER)
                {
                    // The cast to RegisterDataEntry relies on every shape with this type id being
                    // of that class.
                    if (!arrResult.Contains(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID);
                }

                // Keypads with a tag add their direct tag under the same rule as data entry
                // registers.
                if (controlType == DrawingObjects.KEYPADWITHTAG)
                {
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeDirectAddressTagID);
                }

                // Every shape, whatever its type, adds its indirect (read) tag when set; -1 marks
                // an unset slot and is skipped.
                if (((Shape)_screenShapes[i]).ShapeIdirectAddressTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID))
                {
                    arrResult.Add(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID);
                }
                //bit function

                if (((Shape)_screenShapes[i]).ShowHideEnableTaskBit)
                {
                    // The touch-action tag counts only while the shape's ShowHideEnableTaskBit is
                    // on; with the bit off the tag is ignored even when it is set.
                    if (((Shape)_screenShapes[i]).ShapeTouchActionTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeTouchActionTagID))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeTouchActionTagID);
                    }
                }

                // Button-like shapes do not expose their tags here: the shared result list is
                // handed to the shape's own GetUniqueTagID, and since no return value is taken,
                // whatever that method contributes has to go into the passed list.
                if (controlType == DrawingObjects.BITBUTTON ||
                    controlType == DrawingObjects.SET ||
                   controlType == DrawingObjects.RESET ||
                   controlType == DrawingObjects.MOMENTARY ||
                   controlType == DrawingObjects.TOGGLE ||
                   controlType == DrawingObjects.WRITEVALUETOTAG ||
                   controlType == DrawingObjects.ADDVALUETOTAG ||
                   controlType == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                   controlType == DrawingObjects.ADDTAGS ||
                   controlType == DrawingObjects.SUBTRACTTAGS ||
                   controlType == DrawingObjects.WORDBUTTON)
                {
                    ((Shape)_screenShapes[i]).GetUniqueTagID(arrResult);
                }
                else if (controlType == DrawingObjects.MULTIPLEBARGRAPH)
                {
                    // NoofBars decides how many Tagid entries are read, so it must not exceed the
                    // array's length; with NoofBars 3 and Tagid {4, -1, 4} only tag 4 is added,
                    // once.
                    int controlTagIDCount = 0;
                    int tagId = 0;
                    controlTagIDCount = ((BarGraph)_screenShapes[i]).NoofBars;
                    for (int barCounter = 0; barCounter < controlTagIDCount; barCounter++)
                    {
                        tagId = ((BarGraph)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                }
                else if (controlType == DrawingObjects.SPEEDOMETER)
                {
                    int tagId = 0;

                    // A speedometer always reads exactly four Tagid slots, however many are in
                    // use, so its Tagid array needs at least four entries; a slot holding -1 is
                    // skipped and any other value is added.
                    for (int barCounter = 0; barCounter < 4; barCounter++)
                    {
                        tagId = ((SpeedoMeter)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                }
                else if (controlType == DrawingObjects.TREND || controlType == DrawingObjects.HISTORICALTRENDS)
                {
                    // A trend adds its first NoofTags pen tags, then its span, low limit and high
                    // limit tags; historical trends go through the same Trend cast, so both types
                    // must be Trend instances.
                    int tagId = 0;
                    for (int barCounter = 0; barCounter < ((Trend)_screenShapes[i]).NoofTags; barCounter++)
                    {
                        tagId = ((Trend)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                    // The span and limit tags are read after the pens, so in the result they
                    // follow any new pen tags of this trend.
                    tagId = ((Trend)_screenShapes[i]).SpanTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((Trend)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((Trend)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }
                else if (controlType == DrawingObjects.XYTREND)
                {
                    // An XY trend adds, in this order, its NoofTags Tagid entries, the X tags of
                    // its plot points, the X, Y and control-feature tags of each reference line,
                    // and finally its four limit tags.
                    int tagId = 0;
                    for (int barCounter = 0; barCounter < ((XYTrend)_screenShapes[i]).NoofTags; barCounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }

                    // NoofPlotPoint_NEwStyle bounds the read of TagidArray_X and must not exceed
                    // that array's length.
                    for (int PLOTPointcounter = 0; PLOTPointcounter < ((XYTrend)_screenShapes[i]).NoofPlotPoint_NEwStyle; PLOTPointcounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).TagidArray_X[PLOTPointcounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }



                    // Reference line r reads NoofPointinRefLinetemp[r] point tags from both the X
                    // and the Y jagged arrays, so both inner arrays of line r need at least that
                    // many entries.
                    for (int ref_Linecounter = 0; ref_Linecounter < ((XYTrend)_screenShapes[i]).NoofRefLine; ref_Linecounter++)
                    {
                        for (int PointinRefLinetempcounter = 0; PointinRefLinetempcounter < ((XYTrend)_screenShapes[i]).NoofPointinRefLinetemp[ref_Linecounter]; PointinRefLinetempcounter++)
                        {
                            // The jagged array elements go through Convert.ToInt32 before the -1
                            // test, so their stored type only has to be convertible to int; a
                            // stored value outside the int range would throw OverflowException.
                            tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._TempReflineTagid_X[ref_Linecounter][PointinRefLinetempcounter]);
                            if (tagId != -1 && !arrResult.Contains(tagId))
                                arrResult.Add(tagId);
                        }
                        for (int PointinRefLinetempcounter = 0; PointinRefLinetempcounter < ((XYTrend)_screenShapes[i]).NoofPointinRefLinetemp[ref_Linecounter]; PointinRefLinetempcounter++)
                        {
                            tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._tempReflineTagid_Y[ref_Linecounter][PointinRefLinetempcounter]);
                            if (tagId != -1 && !arrResult.Contains(tagId))
                                arrResult.Add(tagId);
                        }

                        // Only element 0 of each line's control-feature array is read; any further
                        // elements take no part in the result.
                        tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._reference_line_control_feature_tagID[ref_Linecounter][0]);
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);


                    }
                    // The two plain limit tags and then the two Y limit tags are added last, each
                    // only when set.
                    tagId = ((XYTrend)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((XYTrend)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);

                    tagId = ((XYTrend)_screenShapes[i]).LowLimitTagidY;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((XYTrend)_screenShapes[i]).HighLimitTagidY;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }

                else if (controlType == DrawingObjects.SINGLEBARGRAPH)
                {
                    // Single bar graphs add four tags: the low and high limit tags and then the
                    // high and low range tags, each when set.
                    int tagId = 0;
                    tagId = ((SingleBargraph)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).SingleBarGraphHighRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).SingleBarGraphLowRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }

                else if (controlType == DrawingObjects.ADVBARGRAPH)
                {
                    // Advanced bar graphs read the same four fields through their own class, in
                    // the same order.
                    int tagId = 0;
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphHighRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphLowRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }
                else if (controlType == DrawingObjects.ALARM)
                {
                    // Alarm windows add their pixel shift, scroll speed and hold time tags; this
                    // branch has no counterpart in GetObjectTagIDList, so those tags appear only
                    // in this result.
                    int alarmTagId = 0;
                    alarmTagId = ((NewAlarmWindow)_screenShapes[i]).PixelShiftTagid;
                    if (alarmTagId != -1 && !arrResult.Contains(alarmTagId))
                        arrResult.Add(alarmTagId);
                    alarmTagId = ((NewAlarmWindow)_screenShapes[i]).ScrollSpeedTagid;
                    if (alarmTagId != -1 && !arrResult.Contains(alarmTagId))
                        arrResult.Add(alarmTagId);
                    alarmTagId = ((NewAlarmWindow)_screenShapes[i]).HoldTimeTagid;
                    if (alarmTagId != -1 && !arrResult.Contains(alarmTagId))
                        arrResult.Add(alarmTagId);
                }
                else if (controlType == DrawingObjects.GROUP)
                {
                    // The group is passed by its index i rather than as a shape, together with the
                    // same result list for its members' tags.
                    GetUniqueTagIDListForGroup(i, arrResult);

                }
            }

            // A second pass adds animation tags after all object tags, so they sit later in the
            // result; each needs both a set id and its animation flag on, and only top-level
            // shapes are visited by this loop.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShowHideAnimationTagID) && ((Shape)_screenShapes[i]).ShowHideAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).ShowHideAnimationTagID);

                if (((Shape)_screenShapes[i]).FlashAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).FlashAnimationTagID) && ((Shape)_screenShapes[i]).FlashAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).FlashAnimationTagID);
            }

            // Both are reused for every task of the four task sources below; each task overwrites
            // them before they are read.
            Int32 TaskID = 0;
            Int32 intTaskCode = 0;


            // Tasks of _screenWSTaskIDList count only when IsValidTaskForGlobalBlockList accepts
            // the task id; a rejected task adds nothing, not even its second tag.
            for (int intCounter = 0; intCounter < _screenWSTaskIDList.Count; intCounter++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenWSTaskIDList[intCounter]))
                {
                    // The task code decides how the first tag is treated: for CopyTagBToTagA it
                    // counts only when its register type is 51, for every other code it counts
                    // whenever it is positive.
                    intTaskCode = TaskManager.GetTaskCode(_screenWSTaskIDList[intCounter]);

                    if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                    {
                        int RegisterTagID = -1;
                        int TagType = 0;
                        RegisterTagID = TaskManager.GetTagID1(_screenWSTaskIDList[intCounter]);
                        // Task tags use a greater-than-zero test instead of the -1 test, so a tag
                        // id of 0 is dropped here while object slots would keep it.
                        if (RegisterTagID > 0)
                        {
                            // The register type is read from the globally selected project,
                            // CommonConstants.SelectedProjectID, so the outcome depends on which
                            // project is current when this runs.
                            TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                            // Example: a CopyTagBToTagA task with first tag 12 of register type 51
                            // and second tag 30 adds 12 and 30; if tag 12 has any other register
                            // type only 30 is added.
                            if (TagType == 51)
                            {
                                if (!arrResult.Contains(RegisterTagID))
                                    arrResult.Add(RegisterTagID);


                            }
                        }
                    }
                    else
                    {
                        // Example: a task of another code with first tag 7 and second tag 0 adds
                        // only 7.
                        TaskID = TaskManager.GetTagID1(_screenWSTaskIDList[intCounter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }



                    // The second tag is checked for every accepted task, copy or not, with the
                    // same greater-than-zero rule.
                    TaskID = TaskManager.GetTagID2(_screenWSTaskIDList[intCounter]);
                    if (TaskID > 0 && !arrResult.Contains(TaskID))
                    {
                        arrResult.Add(TaskID);
                    }
                }
            }

            // The BS task list follows exactly the rules of the WS list above; these task blocks
            // repeat one another, so they stay in step only when edited together.
            for (int intCounter = 0; intCounter < _screenBSTaskIDList.Count; intCounter++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenBSTaskIDList[intCounter]))
                {
                    intTaskCode = TaskManager.GetTaskCode(_screenBSTaskIDList[intCounter]);

                    if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                    {
                        int RegisterTagID = -1;
                        int TagType = 0;
                        RegisterTagID = TaskManager.GetTagID1(_screenBSTaskIDList[intCounter]);
                        if (RegisterTagID > 0)
                        {
                            TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                            if (TagType == 51)
                            {
                                if (!arrResult.Contains(RegisterTagID))
                                    arrResult.Add(RegisterTagID);


                            }
                        }
                    }
                    else
                    {
                        TaskID = TaskManager.GetTagID1(_screenBSTaskIDList[intCounter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }



                    TaskID = TaskManager.GetTagID2(_screenBSTaskIDList[intCounter]);
                    if (TaskID > 0 && !arrResult.Contains(TaskID))
                    {
                        arrResult.Add(TaskID);
                    }
                }
            }

            // The AH task list is the third copy of the same task rules.
            for (int intCounter = 0; intCounter < _screenAHTaskIDList.Count; intCounter++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenAHTaskIDList[intCounter]))
                {
                    intTaskCode = TaskManager.GetTaskCode(_screenAHTaskIDList[intCounter]);

                    if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                    {
                        int RegisterTagID = -1;
                        int TagType = 0;
                        RegisterTagID = TaskManager.GetTagID1(_screenAHTaskIDList[intCounter]);
                        if (RegisterTagID > 0)
                        {
                            TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                            if (TagType == 51)
                            {
                                if (!arrResult.Contains(RegisterTagID))
                                    arrResult.Add(RegisterTagID);


                            }
                        }
                    }
                    else
                    {
                        TaskID = TaskManager.GetTagID1(_screenAHTaskIDList[intCounter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }



                    TaskID = TaskManager.GetTagID2(_screenAHTaskIDList[intCounter]);
                    if (TaskID > 0 && !arrResult.Contains(TaskID))
                    {
                        arrResult.Add(TaskID);
                    }
                }
            }

            // Each screen key carries three task lists, and all of them pass through the same
            // filter and tag rules as the screen's own task lists.
            for (int intCounter = 0; intCounter < _screenScreenKeys.Count; intCounter++)
            {
                // PressTaskIDList is walked first, then PressedTaskIDList, then
                // ReleasedTaskIDList; the order only affects where new ids land in the result.
                for (int counter = 0; counter < _screenScreenKeys[intCounter].PressTaskIDList.Count; counter++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[intCounter].PressTaskIDList[counter]))
                    {
                        intTaskCode = TaskManager.GetTaskCode(_screenScreenKeys[intCounter].PressTaskIDList[counter]);

                        if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                        {
                            int RegisterTagID = -1;
                            int TagType = 0;
                            RegisterTagID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].PressTaskIDList[counter]);
                            if (RegisterTagID > 0)
                            {
                                TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                                if (TagType == 51)
                                {
                                    if (!arrResult.Contains(RegisterTagID))
                                        arrResult.Add(RegisterTagID);
                                }
                            }
                        }
                        else
                        {
                            TaskID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].PressTaskIDList[counter]);
                            if (TaskID > 0 && !arrResult.Contains(TaskID))
                            {
                                arrResult.Add(TaskID);
                            }
                        }



                        TaskID = TaskManager.GetTagID2(_screenScreenKeys[intCounter].PressTaskIDList[counter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }
                }

                for (int counter = 0; counter < _screenScreenKeys[intCounter].PressedTaskIDList.Count; counter++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[intCounter].PressedTaskIDList[counter]))
                    {
                        intTaskCode = TaskManager.GetTaskCode(_screenScreenKeys[intCounter].PressedTaskIDList[counter]);

                        if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                        {
                            int RegisterTagID = -1;
                            int TagType = 0;
                            RegisterTagID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].PressedTaskIDList[counter]);
                            if (RegisterTagID > 0)
                            {
                                TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                                if (TagType == 51)
                                {
                                    if (!arrResult.Contains(RegisterTagID))
                                        arrResult.Add(RegisterTagID);


                                }
                            }
                        }
                        else
                        {
                            TaskID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].PressedTaskIDList[counter]);
                            if (TaskID > 0 && !arrResult.Contains(TaskID))
                            {
                                arrResult.Add(TaskID);
                            }
                        }



                        TaskID = TaskManager.GetTagID2(_screenScreenKeys[intCounter].PressedTaskIDList[counter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }
                }

                for (int counter = 0; counter < _screenScreenKeys[intCounter].ReleasedTaskIDList.Count; counter++)
                {
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[intCounter].ReleasedTaskIDList[counter]))
                    {
                        intTaskCode = TaskManager.GetTaskCode(_screenScreenKeys[intCounter].ReleasedTaskIDList[counter]);

                        if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                        {
                            int RegisterTagID = -1;
                            int TagType = 0;
                            RegisterTagID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].ReleasedTaskIDList[counter]);
                            if (RegisterTagID > 0)
                            {
                                TagType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, RegisterTagID);
                                if (TagType == 51)
                                {
                                    if (!arrResult.Contains(RegisterTagID))
                                        arrResult.Add(RegisterTagID);


                                }
                            }
                        }
                        else
                        {
                            TaskID = TaskManager.GetTagID1(_screenScreenKeys[intCounter].ReleasedTaskIDList[counter]);
                            if (TaskID > 0 && !arrResult.Contains(TaskID))
                            {
                                arrResult.Add(TaskID);
                            }
                        }



                        TaskID = TaskManager.GetTagID2(_screenScreenKeys[intCounter].ReleasedTaskIDList[counter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }
                }
            }
            // The list is created anew on each call, so callers may change it without touching the
            // screen.
            return arrResult;
        }
        /// <summary>
        /// Returns the arrTaskCodes field itself, not a copy; GetObjectTagIDList assigns a fresh
        /// list on every call, so a list fetched earlier keeps the older codes and does not see
        /// later ones.
        /// </summary>
        public List<int> Screen_TaskCodes()
        {
            return arrTaskCodes;
        }
         /// <summary>
         /// Like GetUniqueTagIDList but over the objects only: screen tasks, screen keys and alarm
         /// window tags are left out, while barcode tags of data entry registers, the image tag of
         /// XY trends and the colour animation tags are added. Button-like shapes, the two block
         /// copy shapes and such shapes directly inside groups give task codes to arrTaskCodes
         /// through GetTaskIDList instead of passing the result list to GetUniqueTagID.
         /// </summary>
         public ArrayList GetObjectTagIDList(bool blCopyScreenFunction)
        {
            ArrayList arrResult = new ArrayList();
            // A fresh list on every call, so task codes from a previous call are dropped before
            // the walk starts.
            arrTaskCodes = new List<int>();


            DrawingObjects controlType = DrawingObjects.NOOBJECT;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The same type pick as in GetUniqueTagIDList; the separate ifs below again run
                // for every shape alongside the else-if chain.
                controlType = ((Shape)_screenShapes[i])._shapeID;
                if (controlType == DrawingObjects.DATAENTRYREGISTER)
                {
                    if (!arrResult.Contains(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID);
                    // With barcode entry on, the auto mode, keypad and trigger tags are each added
                    // when greater than 0.
                    if (((RegisterDataEntry)_screenShapes[i]).barcodeEntry)
                    {
                        if (((RegisterDataEntry)_screenShapes[i]).barcode_tagID_AutoMode > 0)
                            arrResult.Add(((RegisterDataEntry)_screenShapes[i]).barcode_tagID_AutoMode);
                        if (((RegisterDataEntry)_screenShapes[i]).barcode_tagID_Keypad > 0)
                            arrResult.Add(((RegisterDataEntry)_screenShapes[i]).barcode_tagID_Keypad);
                        if (((RegisterDataEntry)_screenShapes[i]).barcode_tagID_Trigger > 0)
                            arrResult.Add(((RegisterDataEntry)_screenShapes[i]).barcode_tagID_Trigger);
                    }
                }

                if (controlType == DrawingObjects.KEYPADWITHTAG)
                {
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeDirectAddressTagID);
                }

                // The indirect and touch-action rules match GetUniqueTagIDList, so both methods
                // agree on these tags for every shape.
                if (((Shape)_screenShapes[i]).ShapeIdirectAddressTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID))
                {
                    arrResult.Add(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID);
                }
                //bit function
              
                if (((Shape)_screenShapes[i]).ShowHideEnableTaskBit)
                {
                    if (((Shape)_screenShapes[i]).ShapeTouchActionTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeTouchActionTagID))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeTouchActionTagID);
                    }
                }

                if (controlType == DrawingObjects.BITBUTTON ||
                    controlType == DrawingObjects.SET ||
                   controlType == DrawingObjects.RESET ||
                   controlType == DrawingObjects.MOMENTARY ||
                   controlType == DrawingObjects.TOGGLE ||
                   controlType == DrawingObjects.WRITEVALUETOTAG ||
                   controlType == DrawingObjects.ADDVALUETOTAG ||
                   controlType == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                   controlType == DrawingObjects.ADDTAGS ||
                   controlType == DrawingObjects.SUBTRACTTAGS ||
                    controlType == DrawingObjects.WORDBUTTON ||
                   controlType == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                   controlType == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    // The current list is passed in and whatever GetTaskIDList returns becomes the
                    // field, so the next matching shape receives that result and the codes build
                    // up along the walk.
                    arrTaskCodes = ((Shape)_screenShapes[i]).GetTaskIDList(arrTaskCodes);
                }
                else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int groupcounter = 0; groupcounter < ((Group)_screenShapes[i]).ShapesInGroup.Count; groupcounter++)
                    {
                        // controlType now takes member types; the outer else-if chain is not
                        // re-entered for this shape, and the next iteration reassigns controlType
                        // from the next shape.
                        controlType = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[groupcounter])._shapeID;
                       
                        // Only direct members are checked; a group nested in a group is not a
                        // button type, so its members give no task codes here.
                        if (controlType == DrawingObjects.BITBUTTON ||
                        controlType == DrawingObjects.SET ||
                       controlType == DrawingObjects.RESET ||
                       controlType == DrawingObjects.MOMENTARY ||
                       controlType == DrawingObjects.TOGGLE ||
                       controlType == DrawingObjects.WRITEVALUETOTAG ||
                       controlType == DrawingObjects.ADDVALUETOTAG ||
                       controlType == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                       controlType == DrawingObjects.ADDTAGS ||
                       controlType == DrawingObjects.SUBTRACTTAGS ||
                        controlType == DrawingObjects.WORDBUTTON ||
                       controlType == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                       controlType == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                        {
                            arrTaskCodes = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[groupcounter]).GetTaskIDList(arrTaskCodes);
                        }
                    }
                    // Group member tags go into the result the same way as in GetUniqueTagIDList,
                    // after the members' task codes are gathered.
                    GetUniqueTagIDListForGroup(i, arrResult);
                }
                else if (controlType == DrawingObjects.MULTIPLEBARGRAPH)
                {
                    int controlTagIDCount = 0;
                    int tagId = 0;
                    // As in GetUniqueTagIDList, NoofBars must not exceed the length of Tagid.
                    controlTagIDCount = ((BarGraph)_screenShapes[i]).NoofBars;
                    for (int barCounter = 0; barCounter < controlTagIDCount; barCounter++)
                    {
                        tagId = ((BarGraph)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                }
                else if (controlType == DrawingObjects.SPEEDOMETER)
                {
                    int tagId = 0;

                    // Again exactly four speedometer slots are read, so Tagid needs at least four
                    // entries.
                    for (int barCounter = 0; barCounter < 4; barCounter++)
                    {
                        tagId = ((SpeedoMeter)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                }
                else if (controlType == DrawingObjects.TREND || controlType == DrawingObjects.HISTORICALTRENDS)
                {
                    int tagId = 0;
                    for (int barCounter = 0; barCounter < ((Trend)_screenShapes[i]).NoofTags; barCounter++)
                    {
                        tagId = ((Trend)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }
                    tagId = ((Trend)_screenShapes[i]).SpanTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((Trend)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((Trend)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }
                else if (controlType == DrawingObjects.XYTREND)
                {
                    int tagId = 0;
                    for (int barCounter = 0; barCounter < ((XYTrend)_screenShapes[i]).NoofTags; barCounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).Tagid[barCounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }

                    // The XY trend's image tag is collected only by this method, right after its
                    // Tagid entries, when it is not -1.
                    tagId = ((XYTrend)_screenShapes[i]).tagIDImageTag;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);

                    for (int PLOTPointcounter = 0; PLOTPointcounter < ((XYTrend)_screenShapes[i]).NoofPlotPoint_NEwStyle; PLOTPointcounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).TagidArray_X[PLOTPointcounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }



                    // The reference line loops need the same inner array sizes as in
                    // GetUniqueTagIDList.
                    for (int ref_Linecounter = 0; ref_Linecounter < ((XYTrend)_screenShapes[i]).NoofRefLine; ref_Linecounter++)
                    {
                        for (int PointinRefLinetempcounter = 0; PointinRefLinetempcounter < ((XYTrend)_screenShapes[i]).NoofPointinRefLinetemp[ref_Linecounter]; PointinRefLinetempcounter++)
                        {
                            tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._TempReflineTagid_X[ref_Linecounter][PointinRefLinetempcounter]);
                            if (tagId != -1 && !arrResult.Contains(tagId))
                                arrResult.Add(tagId);
                        }
                        for (int PointinRefLinetempcounter = 0; PointinRefLinetempcounter < ((XYTrend)_screenShapes[i]).NoofPointinRefLinetemp[ref_Linecounter]; PointinRefLinetempcounter++)
                        {
                            tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._tempReflineTagid_Y[ref_Linecounter][PointinRefLinetempcounter]);
                            if (tagId != -1 && !arrResult.Contains(tagId))
                                arrResult.Add(tagId);
                        }

                        tagId = Convert.ToInt32(((XYTrend)_screenShapes[i])._reference_line_control_feature_tagID[ref_Linecounter][0]);
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);


                    }
                    tagId = ((XYTrend)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((XYTrend)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);

                    tagId = ((XYTrend)_screenShapes[i]).LowLimitTagidY;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((XYTrend)_screenShapes[i]).HighLimitTagidY;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }

                else if (controlType == DrawingObjects.SINGLEBARGRAPH)
                {
                    int tagId = 0;
                    tagId = ((SingleBargraph)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).SingleBarGraphHighRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((SingleBargraph)_screenShapes[i]).SingleBarGraphLowRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }

                else if (controlType == DrawingObjects.ADVBARGRAPH)
                {
                    int tagId = 0;
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).LowLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).HighLimitTagid;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphHighRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                    tagId = ((AdvancedSingleBargraph)_screenShapes[i]).SingleBarGraphLowRangeTagID;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);
                }
                else if (controlType == DrawingObjects.GROUP)
                {
                    GetUniqueTagIDListForGroup(i, arrResult);
                }
            }

            // The same animation pass as in GetUniqueTagIDList, extended with colour animation
            // tags.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShowHideAnimationTagID) && ((Shape)_screenShapes[i]).ShowHideAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).ShowHideAnimationTagID);

                if (((Shape)_screenShapes[i]).FlashAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).FlashAnimationTagID) && ((Shape)_screenShapes[i]).FlashAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).FlashAnimationTagID);

                // With colour animation on, TagIdLineColorTag_b, TagIdLineColorTag_g and
                // TagIdLineColorTag_r are added in that order, each once.
                if (((Shape)_screenShapes[i]).ColorAnimation)
                {
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).TagIdLineColorTag_b))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).TagIdLineColorTag_b);
                    }
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).TagIdLineColorTag_g))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).TagIdLineColorTag_g);
                    }
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).TagIdLineColorTag_r))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).TagIdLineColorTag_r);
                    }
                }
            }

            // The result covers objects only; combine it with the task list from Screen_TaskCodes
            // when both are needed.
            return arrResult;
        }
         

        #region Tag lists of objects

        /// <summary>
        /// Tags of one object, gathered by the same rules as GetUniqueTagIDList: the screen's
        /// shape list is swapped for a list holding only this object (a group brings its members
        /// through GetUniqueTagIDListForGroup), and the screen's tasks and keys are hidden for the
        /// call. The screen's lists are put back before returning, also on an exception.
        /// </summary>
        private ArrayList GetShapeTagIDList(Shape pShape)
        {
            // All five lists are saved before any of them is replaced, so the finally block can
            // restore each one whichever step throws.
            ArrayList arrSavedShapes = _screenShapes;
            List<int> lstSavedBS = _screenBSTaskIDList;
            List<int> lstSavedWS = _screenWSTaskIDList;
            List<int> lstSavedAH = _screenAHTaskIDList;
            List<GlobalKeys> lstSavedKeys = _screenScreenKeys;
            try
            {
                // The temporary lists hold only pShape and no tasks or keys, so the walk returns
                // exactly what this object contributes, its show/hide and flash tags included.
                _screenShapes = new ArrayList();
                _screenShapes.Add(pShape);
                _screenBSTaskIDList = new List<int>();
                _screenWSTaskIDList = new List<int>();
                _screenAHTaskIDList = new List<int>();
                _screenScreenKeys = new List<GlobalKeys>();
                // While this runs, anything else reading this screen's lists sees only pShape, so
                // such calls must not overlap with other work on the same screen, for example from
                // another thread.
                return GetUniqueTagIDList(false);
            }
            finally
            {
                // The saved references themselves are put back, not copies, so callers holding the
                // original lists keep pointing at the live data.
                _screenShapes = arrSavedShapes;
                _screenBSTaskIDList = lstSavedBS;
                _screenWSTaskIDList = lstSavedWS;
                _screenAHTaskIDList = lstSavedAH;
                _screenScreenKeys = lstSavedKeys;
            }
        }

        /// <summary>
        /// Adds this screen's tags (GetUniqueTagIDList) to parrTagIDList, skipping those already
        /// in it, and returns the same list. Used to gather the tags of several screens into one
        /// list.
        /// </summary>
        public virtual ArrayList GetUniqueTagIDList(ArrayList parrTagIDList)
        {
            // A null argument gets a new list, which the caller receives only through the return
            // value.
            if (parrTagIDList == null)
                parrTagIDList = new ArrayList();
            // Example: with parrTagIDList {3, 8} and screen tags {8, 5}, the list becomes {3, 8,
            // 5}; existing entries keep their order and new ones go to the end.
            ArrayList arrScreenTags = GetUniqueTagIDList(false);
            for (int i = 0; i < arrScreenTags.Count; i++)
            {
                // Contains compares boxed values with Equals, so an int already present from
                // another screen is not added again; a boxed value of another numeric type, such
                // as a long 8, would not match an int 8.
                if (!parrTagIDList.Contains(arrScreenTags[i]))
                    parrTagIDList.Add(arrScreenTags[i]);
            }
            return parrTagIDList;
        }

        /// <summary>
        /// Tags of the object named pstrObjectName. A top-level name gives the whole object (all
        /// members of a group); otherwise the members of the groups are searched by name. An
        /// unknown name gives an empty list.
        /// </summary>
        public ArrayList GetUniqueTagIDList(string pstrObjectName)
        {
            // Top-level names are tried first, so a top-level object wins over a group member with
            // the same name, and among equal names the first in drawing order wins; the string
            // comparison is ordinal and case-sensitive.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShapeName == pstrObjectName)
                    return GetShapeTagIDList((Shape)_screenShapes[i]);
            }
            // Only members directly inside a group are searched; a member that is itself a group
            // can match by name, but its own members are not searched.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID != DrawingObjects.GROUP)
                    continue;
                ArrayList arrMembers = ((Group)_screenShapes[i]).ShapesInGroup;
                for (int j = 0; j < arrMembers.Count; j++)
                {
                    if (((Shape)arrMembers[j]).ShapeName == pstrObjectName)
                        return GetShapeTagIDList((Shape)arrMembers[j]);
                }
            }
            // An empty list rather than null, so callers can iterate the result without a null
            // test.
            return new ArrayList();
        }

        /// <summary>
        /// The screen's tag ids (GetUniqueTagIDList) as a typed list, without the -1 of unset
        /// slots.
        /// </summary>
        public List<int> GetUniqueTagIdList()
        {
            List<int> lstTagIDs = new List<int>();
            ArrayList arrTags = GetUniqueTagIDList(false);
            for (int i = 0; i < arrTags.Count; i++)
            {
                // Convert.ToInt32 unboxes each entry; the duplicate test guards the typed list
                // although the source already holds each value once.
                int iTagID = Convert.ToInt32(arrTags[i]);
                // Example: source {5, -1, 9} gives {5, 9}; a 0 would be kept.
                if (iTagID != -1 && !lstTagIDs.Contains(iTagID))
                    lstTagIDs.Add(iTagID);
            }
            return lstTagIDs;
        }

        /// <summary>
        /// Names of the top-level objects of the screen that use at least one tag.
        /// </summary>
        public ArrayList GetTagAssObjectList()
        {
            // Each object is examined alone through GetShapeTagIDList, so tags that come only from
            // screen tasks and keys mark no object.
            ArrayList arrObjects = new ArrayList();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                ArrayList arrTags = GetShapeTagIDList((Shape)_screenShapes[i]);
                bool blHasTag = false;
                // The loop stops at the first positive id; -1 and 0 do not count. Example: tags
                // {-1, 0} leave the object out, tags {-1, 7} add its ShapeName.
                for (int j = 0; j < arrTags.Count && !blHasTag; j++)
                    blHasTag = Convert.ToInt32(arrTags[j]) > 0;
                if (blHasTag)
                    arrObjects.Add(((Shape)_screenShapes[i]).ShapeName);
            }
            return arrObjects;
        }

        /// <summary>
        /// True when an object, a screen task or a screen key of this screen uses the tag.
        /// </summary>
        public bool IsTagUsedInScreen(int piTagID)
        {
            // The whole tag list is rebuilt on every call, so checking many tags in a row repeats
            // the full walk each time; Contains boxes piTagID and compares by value.
            return GetUniqueTagIDList(false).Contains(piTagID);
        }

        /// <summary>
        /// Adds the tags whose indirect (read) address bytes the screen's objects need, the ones
        /// AssignIndirectTagAddressBytes hands bytes to, to parrTagIDList (each once, no -1) and
        /// returns the same list.
        /// </summary>
        public ArrayList GetIndirectTagIDList(ArrayList parrTagIDList)
        {
            // A null argument gets a new list, returned to the caller.
            if (parrTagIDList == null)
                parrTagIDList = new ArrayList();
            // The ids come from the full GetUniqueTagIDList result, so tags of screen tasks and
            // screen keys are included along with object tags; only -1 is filtered and 0 passes.
            ArrayList arrTags = GetUniqueTagIDList(false);
            for (int i = 0; i < arrTags.Count; i++)
            {
                if (Convert.ToInt32(arrTags[i]) != -1 && !parrTagIDList.Contains(arrTags[i]))
                    parrTagIDList.Add(arrTags[i]);
            }
            return parrTagIDList;
        }

        /// <summary>
        /// Adds the direct (write) address tags of the screen's objects to parrTagIDList: the
        /// ShapeDirectAddressTagID of data entry coils/registers and keypads with tag, and the four
        /// direct address tags of lines, top level and one level into groups. Each tag once, no -1.
        /// </summary>
        public ArrayList GetDirectAddTagIDList(ArrayList parrTagIDList)
        {
            if (parrTagIDList == null)
                parrTagIDList = new ArrayList();
            // Group members are examined instead of the group; a member that is itself a group
            // matches none of the types AddDirectAddTagIDs tests and adds nothing.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                        AddDirectAddTagIDs((Shape)arrMembers[j], parrTagIDList);
                }
                else
                    AddDirectAddTagIDs(shape, parrTagIDList);
            }
            return parrTagIDList;
        }

        /// <summary>
        /// Data entry coils, data entry registers and keypads with tag add their one direct tag,
        /// lines add four, and every other type adds nothing; the cast to Line relies on LINE ids
        /// belonging only to Line objects.
        /// </summary>
        private static void AddDirectAddTagIDs(Shape pShape, ArrayList parrTagIDList)
        {
            if (pShape._shapeID == DrawingObjects.DATAENTRYCOIL || pShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                pShape._shapeID == DrawingObjects.KEYPADWITHTAG)
                AddTagIDOnce(pShape.ShapeDirectAddressTagID, parrTagIDList);
            if (pShape._shapeID == DrawingObjects.LINE)
            {
                Line line = (Line)pShape;
                AddTagIDOnce(line.LineStartXDirectAddressTagID, parrTagIDList);
                AddTagIDOnce(line.LineStartYDirectAddressTagID, parrTagIDList);
                AddTagIDOnce(line.LineEndXDirectAddressTagID, parrTagIDList);
                AddTagIDOnce(line.LineEndYDirectAddressTagID, parrTagIDList);
            }
        }

        /// <summary>
        /// The shared rule of the list builders here: -1 is skipped, 0 and any other value are
        /// kept, and the boxed int is compared by value with what is already in the list.
        /// </summary>
        private static void AddTagIDOnce(int piTagID, ArrayList parrTagIDList)
        {
            if (piTagID != -1 && !parrTagIDList.Contains(piTagID))
                parrTagIDList.Add(piTagID);
        }

        /// <summary>
        /// Adds the animation tags AssignAnimationTagBytes serves to parrTagIDList: show/hide and
        /// flash tags of shapes whose animation is on, and touch-action tags of shapes whose enable
        /// bit is on (group members instead of the group). Each tag once, no -1.
        /// </summary>
        public ArrayList GetAnimationTagIDList(ArrayList parrTagIDList)
        {
            // A null argument gets a new list, returned to the caller.
            if (parrTagIDList == null)
                parrTagIDList = new ArrayList();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                // The group's own animation flags are not read, only its members'; a member that
                // is itself a group adds its own flagged tags but not those of its members.
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                        AddAnimationTagIDs((Shape)arrMembers[j], parrTagIDList);
                }
                else
                    AddAnimationTagIDs(shape, parrTagIDList);
            }
            return parrTagIDList;
        }

        private static void AddAnimationTagIDs(Shape pShape, ArrayList parrTagIDList)
        {
            // Each tag is gated by its own flag, so a shape with an id set but the flag off
            // contributes nothing for that animation.
            if (pShape.ShowHideAnimation)
                AddTagIDOnce(pShape.ShowHideAnimationTagID, parrTagIDList);
            if (pShape.FlashAnimation)
                AddTagIDOnce(pShape.FlashAnimationTagID, parrTagIDList);
            if (pShape.ShowHideEnableTaskBit)
                AddTagIDOnce(pShape.ShapeTouchActionTagID, parrTagIDList);
        }

        /// <summary>
        /// Hands pbtTagAddressBytes (the same array, not a copy) to every direct address slot that
        /// uses piTagID: ShapeDirectAddressTag of data entry coils/registers and keypads with tag,
        /// and the four direct address slots of lines; top level and one level into groups.
        /// </summary>
        public void AssignDirectTagAddressByte(int piTagID, byte[] pbtTagAddressBytes)
        {
            // Matching is by tag id equality, so one call reaches every slot on the screen that
            // uses piTagID and all of them share one array; writing into that array later changes
            // what each slot sees. Passing -1 would match every unset slot of these types.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                        AssignDirectTagAddressByte((Shape)arrMembers[j], piTagID, pbtTagAddressBytes);
                }
                else
                    AssignDirectTagAddressByte(shape, piTagID, pbtTagAddressBytes);
            }
        }

        /// <summary>
        /// Each slot is tested on its own, so a line whose start X and end Y use the same tag gets
        /// the same array in both.
        /// </summary>
        private static void AssignDirectTagAddressByte(Shape pShape, int piTagID, byte[] pbtTagAddressBytes)
        {
            // The type test comes first, so the ShapeDirectAddressTag of any other shape type
            // never receives bytes here.
            if ((pShape._shapeID == DrawingObjects.DATAENTRYCOIL || pShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                 pShape._shapeID == DrawingObjects.KEYPADWITHTAG) && pShape.ShapeDirectAddressTagID == piTagID)
                pShape.ShapeDirectAddressTag = pbtTagAddressBytes;
            if (pShape._shapeID == DrawingObjects.LINE)
            {
                Line line = (Line)pShape;
                if (line.LineStartXDirectAddressTagID == piTagID)
                    line.LineStartXDirectAddressTag = pbtTagAddressBytes;
                if (line.LineStartYDirectAddressTagID == piTagID)
                    line.LineStartYDirectAddressTag = pbtTagAddressBytes;
                if (line.LineEndXDirectAddressTagID == piTagID)
                    line.LineEndXDirectAddressTag = pbtTagAddressBytes;
                if (line.LineEndYDirectAddressTagID == piTagID)
                    line.LineEndYDirectAddressTag = pbtTagAddressBytes;
            }
        }

        /// <summary>
        /// Web screens take the direct address bytes the same way as device screens.
        /// </summary>
        public void AssignDirectTagAddressByteForWebScreens(int piTagID, byte[] pbtTagAddressBytes)
        {
            // Delegation only; both entry points update the same slots in the same way.
            AssignDirectTagAddressByte(piTagID, pbtTagAddressBytes);
        }

        /// <summary>
        /// Web screens gather indirect and animation tags in one list
        /// (ScreenManager.GetIndirectAddressTagIDListForWebScreens), so the bytes go to both the
        /// indirect address slots and the animation slots that use the tag.
        /// </summary>
        public void AssignIndirectTagAddressBytesForWebSreens(int piTagID, byte[] pbtTagAddressBytes)
        {
            // Indirect slots are assigned first, then animation slots, and both receive the same
            // array reference.
            AssignIndirectTagAddressBytes(piTagID, pbtTagAddressBytes);
            AssignAnimationTagBytes(piTagID, pbtTagAddressBytes);
        }

        /// <summary>
        /// Array tag uses of the screen: one entry per object (top level and group members) whose
        /// indirect tag is an array tag (TaskArrayIndexTagA.IsTagArray), restricted to pTagID
        /// unless it is 0.
        /// </summary>
        public List<CommonConstants.ObjectArrayTagIndex> GetObjectArrayTagIndex(int pTagID)
        {
            // pTagID 0 works as a wildcard for every array tag; any other value keeps only objects
            // whose indirect tag equals it.
            List<CommonConstants.ObjectArrayTagIndex> lstResult = new List<CommonConstants.ObjectArrayTagIndex>();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                        AddObjectArrayTagIndex((Shape)arrMembers[j], pTagID, lstResult);
                }
                else
                    AddObjectArrayTagIndex(shape, pTagID, lstResult);
            }
            return lstResult;
        }

        private static void AddObjectArrayTagIndex(Shape pShape, int pTagID, List<CommonConstants.ObjectArrayTagIndex> plstResult)
        {
            // The null test must stay before IsTagArray, otherwise an object without array index
            // data would throw NullReferenceException.
            if (pShape.TaskArrayIndexTagA == null || !pShape.TaskArrayIndexTagA.IsTagArray)
                return;
            // Filtering looks only at ShapeIdirectAddressTagID, so an array tag used only in
            // another slot of the object is not matched.
            if (pTagID != 0 && pShape.ShapeIdirectAddressTagID != pTagID)
                return;
            CommonConstants.ObjectArrayTagIndex entry = new CommonConstants.ObjectArrayTagIndex();
            entry.ObjectName = pShape.ShapeName;
            entry.TagID = pShape.ShapeIdirectAddressTagID;
            // ArrayIndex receives the shape's own TaskArrayIndexTagA object, not a copy, so
            // changes made through the entry reach the shape.
            entry.ArrayIndex = pShape.TaskArrayIndexTagA;
            plstResult.Add(entry);
        }

        /// <summary>
        /// Adds the tags of the screen's register display/entry objects (top level and group
        /// members) whose data type is ASCII to objList, each once: the indirect (read) tag, and for
        /// data entry registers also the direct (write) tag.
        /// </summary>
        public void GetTagInfoList_ForASCIIDataType(ref ArrayList objList)
        {
            // objList is passed by ref, so a list created here for a null argument reaches the
            // caller.
            if (objList == null)
                objList = new ArrayList();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                // Group members are examined instead of the group, one level deep.
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                        AddASCIITagIDs((Shape)arrMembers[j], objList);
                }
                else
                    AddASCIITagIDs(shape, objList);
            }
        }

        private static void AddASCIITagIDs(Shape pShape, ArrayList parrTagIDList)
        {
            // The casts rely on the type ids matching the classes, and DataType is compared with
            // the byte value of DataTypes.ASCII; the indirect tag is added before the direct tag.
            if (pShape._shapeID == DrawingObjects.DATAENTRYREGISTER)
            {
                if (((RegisterDataEntry)pShape).DataType == (byte)DataTypes.ASCII)
                {
                    AddTagIDOnce(pShape.ShapeIdirectAddressTagID, parrTagIDList);
                    AddTagIDOnce(pShape.ShapeDirectAddressTagID, parrTagIDList);
                }
            }
            else if (pShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
            {
                // Display registers have no direct tag to add, so only the indirect tag is taken.
                if (((RegisterDisplayData)pShape).DataType == (byte)DataTypes.ASCII)
                    AddTagIDOnce(pShape.ShapeIdirectAddressTagID, parrTagIDList);
            }
        }

        /// <summary>
        /// A tag created as "undefined" (while parsing) got its definition: every object of the
        /// screen that used the placeholder id now uses the defined one.
        /// </summary>
        public virtual void ReplaceUndefinedTagID(int piUndefinedTagID, int piDefinedTagID)
        {
            // Equal ids return early without marking the screen dirty; otherwise DirtyFlag is set
            // after RepalceTagID even when no object used the old id.
            if (piUndefinedTagID == piDefinedTagID)
                return;
            RepalceTagID(piUndefinedTagID, piDefinedTagID);
            DirtyFlag = true;
        }

        /// <summary>
        /// ObjectIDs of the selected objects, in selection order.
        /// </summary>
        public ArrayList GetSelObjShapeIDList()
        {
            ArrayList arrIDs = new ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                // _screenSelectedShapes holds positions in _screenShapes, not ObjectIDs; each is
                // converted to int and looked up.
                int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                // Positions outside the list are skipped silently, so the result can be shorter
                // than the selection: selection {0, 7} on a three-object screen gives one id.
                if (iIndex >= 0 && iIndex < _screenShapes.Count)
                    arrIDs.Add(((Shape)_screenShapes[iIndex]).ObjectID);
            }
            return arrIDs;
        }

        /// <summary>
        /// ObjectIDs of the objects (top level and group members) that carry an animation: show/hide,
        /// flash or colour animation.
        /// </summary>
        public ArrayList GetAnimID()
        {
            // A group adds the ids of its flagged members but never its own, even when its own
            // flags are set; members are not checked for being groups.
            ArrayList arrIDs = new ArrayList();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                    {
                        Shape member = (Shape)arrMembers[j];
                        if (member.ShowHideAnimation || member.FlashAnimation || member.ColorAnimation)
                            arrIDs.Add(member.ObjectID);
                    }
                }
                else if (shape.ShowHideAnimation || shape.FlashAnimation || shape.ColorAnimation)
                    arrIDs.Add(shape.ObjectID);
            }
            return arrIDs;
        }

        /// <summary>
        /// ObjectIDs of the top-level objects in drawing order.
        /// </summary>
        public List<uint> GetScreenShapeObjectIdList()
        {
            // Group members are not listed, only the group's own ObjectID; the order matches
            // _screenShapes, so SetScreenShapeObjectIdList can apply the list back by position.
            List<uint> lstIDs = new List<uint>();
            for (int i = 0; i < _screenShapes.Count; i++)
                lstIDs.Add(((Shape)_screenShapes[i]).ObjectID);
            return lstIDs;
        }

        /// <summary>
        /// Gives the top-level objects, in drawing order, the ObjectIDs of plstuiObjectIDs (the
        /// counterpart of GetScreenShapeObjectIdList). Extra ids or extra objects are left alone.
        /// </summary>
        public void SetScreenShapeObjectIdList(List<uint> plstuiObjectIDs)
        {
            if (plstuiObjectIDs == null)
                return;
            // Example: 5 ids and 3 objects assign the first 3 ids; 2 ids and 3 objects leave the
            // third object's ObjectID unchanged.
            int iCount = Math.Min(plstuiObjectIDs.Count, _screenShapes.Count);
            for (int i = 0; i < iCount; i++)
                ((Shape)_screenShapes[i]).ObjectID = plstuiObjectIDs[i];
            // The screen is marked dirty whenever at least one assignment happened, even if the
            // values were already equal.
            if (iCount > 0)
                DirtyFlag = true;
        }

        /// <summary>
        /// The objects of the screen (top level, or the group members) that read or write a tag of
        /// a node on the Ethernet port (NodeInfo._btPort 3), for the communication server. The
        /// tag's node comes from the selected project's tag table.
        /// </summary>
        public DriverInformation GetDriverInformation()
        {
            DriverInformation objDriverInformation = new DriverInformation();
            List<int> lstEthernetNodes = new List<int>();
            // A null global node list is treated like a list without matching nodes.
            if (CommonConstants.g_NodeList != null)
            {
                foreach (CommonConstants.NodeInfo node in CommonConstants.g_NodeList)
                {
                    if (node._btPort == 3)
                        lstEthernetNodes.Add(node._iNodeId);
                }
            }
            // With no matching node the method returns before scanning any shape, so the result is
            // an empty DriverInformation as its constructor leaves it.
            if (lstEthernetNodes.Count == 0)
                return objDriverInformation;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                // For groups, matching members are added one by one and the group object itself
                // never is.
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                    {
                        if (UsesEthernetNode((Shape)arrMembers[j], lstEthernetNodes))
                            objDriverInformation.ScreenObjectList.Add(arrMembers[j]);
                    }
                }
                else if (UsesEthernetNode(shape, lstEthernetNodes))
                    objDriverInformation.ScreenObjectList.Add(shape);
            }
            return objDriverInformation;
        }

        /// <summary>
        /// An instance method because GetShapeTagIDList swaps this screen's lists for the duration
        /// of each check.
        /// </summary>
        private bool UsesEthernetNode(Shape pShape, List<int> plstEthernetNodes)
        {
            // The object's tags are gathered alone, so screen tasks and keys play no part in the
            // test.
            ArrayList arrTags = GetShapeTagIDList(pShape);
            for (int i = 0; i < arrTags.Count; i++)
            {
                int iTagID = Convert.ToInt32(arrTags[i]);
                // Zero and unset ids are skipped before any node lookup.
                if (iTagID <= 0)
                    continue;
                // Each tag's node comes from the selected project's tag table, and the first tag
                // on a listed node ends the search. Example: tags {-1, 4, 9} with tag 4 on node 2
                // and node 2 in the list return true without looking up 9.
                if (plstEthernetNodes.Contains(ProjectTagInformation.GetNodeID(CommonConstants.SelectedProjectID, iTagID)))
                    return true;
            }
            return false;
        }

        #endregion
    }
}
