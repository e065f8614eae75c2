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
            // Holds every tag ID the screen refers to, each once. Membership is checked with
            // ArrayList.Contains before each Add, so a tag shared by several objects, tasks or
            // keys appears only at its first position.
            ArrayList arrResult = new ArrayList();

            DrawingObjects controlType = DrawingObjects.NOOBJECT;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                controlType = ((Shape)_screenShapes[i])._shapeID;
                if (controlType == DrawingObjects.DATAENTRYREGISTER)
                {
                    if (!arrResult.Contains(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID);
                }

                if (controlType == DrawingObjects.KEYPADWITHTAG)
                {
                    if (!arrResult.Contains(((Shape)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeDirectAddressTagID);
                }

                // An indirect address is optional. -1 marks it as unset, so it is skipped rather
                // than stored as a tag.
                if (((Shape)_screenShapes[i]).ShapeIdirectAddressTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID))
                {
                    arrResult.Add(((Shape)_screenShapes[i]).ShapeIdirectAddressTagID);
                }
                //bit function

                if (((Shape)_screenShapes[i]).ShowHideEnableTaskBit)
                {
                    // The touch-action tag only counts when the shape's enable bit is switched on.
                    // A tag ID left on a shape with the bit off is ignored.
                    if (((Shape)_screenShapes[i]).ShapeTouchActionTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShapeTouchActionTagID))
                    {
                        arrResult.Add(((Shape)_screenShapes[i]).ShapeTouchActionTagID);
                    }
                }

                // Button-type shapes add their own tags through GetUniqueTagID, which is handed
                // this same list. Any duplicate check for those tags therefore happens inside that
                // call and not here.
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
                    int controlTagIDCount = 0;
                    int tagId = 0;
                    // Only the first NoofBars entries of Tagid are read. Entries past that count
                    // are ignored even if they hold IDs.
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

                    // A speedometer always contributes four slots, so its Tagid must have at least
                    // four entries. Unused slots hold -1.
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
                    // Span, low limit and high limit tags are collected after the per-pen tags.
                    // For example, pens 3 and 7 with high limit 3 give the list 3, 7.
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

                    // Plot-point X tags are bounded by NoofPlotPoint_NEwStyle, not by NoofTags.
                    for (int PLOTPointcounter = 0; PLOTPointcounter < ((XYTrend)_screenShapes[i]).NoofPlotPoint_NEwStyle; PLOTPointcounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).TagidArray_X[PLOTPointcounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }



                    for (int ref_Linecounter = 0; ref_Linecounter < ((XYTrend)_screenShapes[i]).NoofRefLine; ref_Linecounter++)
                    {
                        // The X and Y loops share NoofPointinRefLinetemp[ref_Linecounter]. Both
                        // the X and the Y array for a reference line must hold at least that many
                        // entries.
                        for (int PointinRefLinetempcounter = 0; PointinRefLinetempcounter < ((XYTrend)_screenShapes[i]).NoofPointinRefLinetemp[ref_Linecounter]; PointinRefLinetempcounter++)
                        {
                            // The reference-line entries go through Convert.ToInt32 before being
                            // compared. This keeps the boxed values in arrResult all Int32, which
                            // Contains needs in order to match them against the other int IDs.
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

                        // Only element 0 of each reference line's control-feature array is read as
                        // a tag ID.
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

                    // The Y-axis limit tags are kept apart from the X-axis LowLimitTagid and
                    // HighLimitTagid, and each is checked on its own.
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
                else if (controlType == DrawingObjects.ALARM)
                {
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
                    // A group's member shapes are handled by GetUniqueTagIDListForGroup, which
                    // appends to this same list.
                    GetUniqueTagIDListForGroup(i, arrResult);

                }
            }

            // Animation tags are gathered in a second pass over the shapes. A tag is added only
            // when its animation is turned on, so an ID left behind on a disabled animation is not
            // collected.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShowHideAnimationTagID) && ((Shape)_screenShapes[i]).ShowHideAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).ShowHideAnimationTagID);

                if (((Shape)_screenShapes[i]).FlashAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).FlashAnimationTagID) && ((Shape)_screenShapes[i]).FlashAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).FlashAnimationTagID);
            }

            Int32 TaskID = 0;
            Int32 intTaskCode = 0;


            // Each screen task list goes through the same steps. Tasks rejected by
            // IsValidTaskForGlobalBlockList add nothing. For the others, tag 1 and tag 2 count
            // only when greater than zero.
            for (int intCounter = 0; intCounter < _screenWSTaskIDList.Count; intCounter++)
            {
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenWSTaskIDList[intCounter]))
                {
                    intTaskCode = TaskManager.GetTaskCode(_screenWSTaskIDList[intCounter]);

                    // For a CopyTagBToTagA task, tag 1 is kept only when its register type in the
                    // selected project is 51. Tag 2 is still examined after this branch.
                    if (intTaskCode == (int)TaskCode.CopyTagBToTagA)
                    {
                        int RegisterTagID = -1;
                        int TagType = 0;
                        RegisterTagID = TaskManager.GetTagID1(_screenWSTaskIDList[intCounter]);
                        // Zero and negative IDs mean no tag, so no register-type lookup is made
                        // for them.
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
                        TaskID = TaskManager.GetTagID1(_screenWSTaskIDList[intCounter]);
                        if (TaskID > 0 && !arrResult.Contains(TaskID))
                        {
                            arrResult.Add(TaskID);
                        }
                    }



                    // Tag 2 is read for every accepted task, whatever its task code.
                    TaskID = TaskManager.GetTagID2(_screenWSTaskIDList[intCounter]);
                    if (TaskID > 0 && !arrResult.Contains(TaskID))
                    {
                        arrResult.Add(TaskID);
                    }
                }
            }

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

            // Every screen key has three task lists: press, pressed and released. All three are
            // scanned with the same rules as the screen task lists.
            for (int intCounter = 0; intCounter < _screenScreenKeys.Count; intCounter++)
            {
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
            return arrResult;
        }
        /// <summary>
        /// Returns the task list built by the most recent GetObjectTagIDList call. Call that method
        /// first, or this holds whatever the field held before.
        /// </summary>
        public List<int> Screen_TaskCodes()
        {
            return arrTaskCodes;
        }
         /// <summary>
         /// This is a variant of GetUniqueTagIDList. It also collects barcode, XY-trend image and
         /// line-colour tags. Instead of asking button shapes for their tags, it gathers their task
         /// IDs into arrTaskCodes.
         /// </summary>
         public ArrayList GetObjectTagIDList(bool blCopyScreenFunction)
        {
            ArrayList arrResult = new ArrayList();
            // The field is replaced on each call, so task IDs never build up across repeated
            // calls.
            arrTaskCodes = new List<int>();


            DrawingObjects controlType = DrawingObjects.NOOBJECT;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                controlType = ((Shape)_screenShapes[i])._shapeID;
                if (controlType == DrawingObjects.DATAENTRYREGISTER)
                {
                    if (!arrResult.Contains(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID))
                        arrResult.Add(((RegisterDataEntry)_screenShapes[i]).ShapeDirectAddressTagID);
                    // The three barcode tags are only considered when barcode entry is enabled.
                    // Each must be greater than zero to be added.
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
                    // GetTaskIDList receives the current list and its return value replaces the
                    // field. This applies to the copy-block buttons as well as the other button
                    // types.
                    arrTaskCodes = ((Shape)_screenShapes[i]).GetTaskIDList(arrTaskCodes);
                }
                else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    // Inside a group, only child shapes of the button types contribute task IDs.
                    // controlType is overwritten with each child's type as the loop goes.
                    for (int groupcounter = 0; groupcounter < ((Group)_screenShapes[i]).ShapesInGroup.Count; groupcounter++)
                    {
                        controlType = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[groupcounter])._shapeID;
                       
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
                }
                else if (controlType == DrawingObjects.MULTIPLEBARGRAPH)
                {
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

                    // As in the first method, exactly four speedometer slots are read.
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

                    // The image tag is collected only by this method and is skipped when it is -1.
                    tagId = ((XYTrend)_screenShapes[i]).tagIDImageTag;
                    if (tagId != -1 && !arrResult.Contains(tagId))
                        arrResult.Add(tagId);

                    for (int PLOTPointcounter = 0; PLOTPointcounter < ((XYTrend)_screenShapes[i]).NoofPlotPoint_NEwStyle; PLOTPointcounter++)
                    {
                        tagId = ((XYTrend)_screenShapes[i]).TagidArray_X[PLOTPointcounter];
                        if (tagId != -1 && !arrResult.Contains(tagId))
                            arrResult.Add(tagId);
                    }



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

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).ShowHideAnimationTagID) && ((Shape)_screenShapes[i]).ShowHideAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).ShowHideAnimationTagID);

                if (((Shape)_screenShapes[i]).FlashAnimationTagID != -1 && !arrResult.Contains(((Shape)_screenShapes[i]).FlashAnimationTagID) && ((Shape)_screenShapes[i]).FlashAnimation)
                    arrResult.Add(((Shape)_screenShapes[i]).FlashAnimationTagID);

                // When colour animation is on, the blue, green and red line-colour tags are added
                // in that order, each only if it is not already in the list.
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

            // The caller receives the tag list. The task IDs stay in arrTaskCodes and are read
            // through Screen_TaskCodes.
            return arrResult;
        }
         
    }
}
