/*
 * Provides the web-export part of a screen: stepping between screen numbers and writing one XML
 * tag file per screen. The two navigation methods each copy and sort the keys of
 * CommonConstants._sequencialScreenMap, then return the neighbouring screen number, staying put at
 * either end. GetTaskValue reads a task's value from whichever numeric field its NumberType
 * selects. GenerateTagsXML walks _screenShapes and writes a Tags element for each address a shape
 * needs, numbering them with a plain counter and a "v"-prefixed counter. It reads
 * CommonConstants._totalXMLCnt to name the file and advances it, and fills
 * CommonConstants._noOfTagsPerScreen, only when the file is kept.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Collections.Generic;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Returns the screen number that follows scrnumber in ascending order of the map's keys,
        /// or scrnumber itself when it is the last. Example: keys {5, 1, 3} sort to {1, 3, 5}; 3
        /// gives 5, and 5 gives 5. A number that is not a key leaves the index at 0, so 4 gives 3,
        /// the second key. An empty map gives a zero-length array, and reading screenKeys[0] then
        /// throws IndexOutOfRangeException.
        /// </summary>
        public ushort GetNextWebScreenNo(int scrnumber)
        {
            ushort nextScreen = 0;

            // The keys are copied into an array and sorted so that "next" means the next higher
            // screen number, whatever order the key collection enumerates in.
            ushort[] screenKeys = new ushort[CommonConstants._sequencialScreenMap.Count];
            CommonConstants._sequencialScreenMap.Keys.CopyTo(screenKeys, 0);
            Array.Sort(screenKeys);

            // Starts at 0, so an unmatched scrnumber is treated as if it were the lowest key.
            int _index = 0;

            for (int loopIndex = 0; loopIndex < screenKeys.Length; loopIndex++)
            {
                if (screenKeys[loopIndex] == scrnumber)
                {
                    _index = loopIndex;
                    break;
                }
            }

            // Clamps at the top: when the match is the last element, the same screen is returned,
            // so there is no wrap-around to the first screen.
            if (_index + 1 < screenKeys.Length)
            {
                nextScreen = screenKeys[_index + 1];
            }
            else
                nextScreen = screenKeys[_index];

            return nextScreen;
        }

        /// <summary>
        /// Mirror of GetNextWebScreenNo, returning the next lower key. Example with sorted keys {1,
        /// 3, 5}: 3 gives 1, 1 gives 1, and an unknown 4 leaves the index at 0 and also gives 1. An
        /// empty map throws IndexOutOfRangeException on screenKeys[0].
        /// </summary>
        public ushort GetPreviousWebScreenNo(int scrnumber)
        {
            ushort previousScreen = 0;

            ushort[] screenKeys = new ushort[CommonConstants._sequencialScreenMap.Count];
            CommonConstants._sequencialScreenMap.Keys.CopyTo(screenKeys, 0);
            Array.Sort(screenKeys);

            int _index = 0;
            for (int loopIndex = 0; loopIndex < screenKeys.Length; loopIndex++)
            {
                if (screenKeys[loopIndex] == scrnumber)
                {
                    _index = loopIndex;
                    break;
                }
            }

            // Same test as _index > 0. At the lowest key the current screen is returned, so there
            // is no wrap to the highest.
            if (_index - 1 > -1)
            {
                previousScreen = screenKeys[_index - 1];
            }
            else
                previousScreen = screenKeys[_index];

            return previousScreen;
        }

        /// <summary>
        /// Picks which of the task's three stored numbers is its value and widens it to float.
        /// Unsigned, hexadecimal, binary and BCD all share UnsignedNumber, FLOAT uses FloatNumber,
        /// and every other NumberType code, including unknown ones, falls back to SignedNumber.
        /// </summary>
        public float GetTaskValue(Task pTask)
        {
            float _taskValue = 0;

            // NumberType is stored as a byte, so each enum member is converted to byte before the
            // comparison.
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||
                pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                pTask.NumberType == Convert.ToByte(NumberType.BINARY) ||
                pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                _taskValue = pTask.UnsignedNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                _taskValue = pTask.FloatNumber;
            }
            else
            {
                _taskValue = pTask.SignedNumber;
            }

            return _taskValue;
        }//End of get task value function

        /// <summary>
        /// Writes the tags file for this screen into dirPath, one Tags element per address a shape
        /// needs. Each element holds ID, DA, IA, FT and Val children in that order. The file is
        /// kept only if at least one tag was written.
        /// </summary>
        public void GenerateTagsXML(string dirPath)
        {
            // Both counters begin at zero for every file, so numbering restarts at 1 and at "v1"
            // in each screen's XML.
            int tagID = 0;
            int variableID = 0;
            // Name and path share the current global file count. With _totalXMLCnt 3 and dirPath
            // "C:\out", the file is "x3.xml" at "C:\out\x3.xml".
            string xmlfilename = "x" + CommonConstants._totalXMLCnt + ".xml";
            string xmlfilepath = dirPath + "\\" + "x" + CommonConstants._totalXMLCnt + ".xml";
            tagID = 0;
            variableID = 0;

            System.IO.TextWriter tw = null;
            try
            {

                // This StreamWriter constructor creates or overwrites the file and encodes as
                // UTF-8, which matches the declaration written next.
                tw = new System.IO.StreamWriter(xmlfilepath);

                tw.WriteLine("<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + "UTF-8" + '"' + "?>");
                // The root element name carries the screen number, so ScreenNumber 7 gives <TH7>,
                // closed by the matching </TH7> after the loop.
                tw.WriteLine("<TH" + ScreenNumber + ">");

                //Write Datas to file

                for (int loopCounter = 0; loopCounter < _screenShapes.Count; loopCounter++)
                {
                    // Items are cast to Shape, and the switch then dispatches on _shapeID. Any
                    // shape kind without a case writes nothing.
                    Shape currentShape = (Shape)_screenShapes[loopCounter];
                    string strData = string.Empty;
                    switch (currentShape._shapeID)
                    {
                        // Data entry and display shapes, whether coil or register, each write one
                        // numbered tag. It holds direct and indirect addresses, a format, and a
                        // default value sized to the field.
                        case DrawingObjects.DATAENTRYCOIL:
                        case DrawingObjects.DATAENTRYREGISTER:
                        case DrawingObjects.DISPLAYDATACOIL:
                        case DrawingObjects.DISPLAYDATAREGISTER:

                            #region Data Entry - Display Coil / Register
                            {
                                string strOut = string.Empty;

                                // Incremented before writing, so the first numbered tag in the
                                // file is 1.
                                tagID = tagID + 1;

                                tw.WriteLine("<Tags>");
                                tw.Write("<ID>");
                                tw.Write(tagID.ToString());
                                tw.WriteLine("</ID>");

                                #region Direct & Indirect Address

                                strData = string.Empty;

                                //tag XML Start


                                //Direct and Indirect Address

                                strData = string.Empty;

                                // Both addresses come from the shape's own address tag bytes
                                // through GetAddressString, DA from the direct tag and IA from the
                                // indirect one.
                                strData = GetAddressString(currentShape.ShapeDirectAddressTag);

                                tw.Write("<DA>");
                                tw.Write(strData);
                                tw.WriteLine("</DA>");

                                strData = string.Empty;

                                strData = GetAddressString(currentShape.ShapeIndirectAddressTag);

                                tw.Write("<IA>");
                                tw.Write(strData);
                                tw.WriteLine("</IA>");
                                #endregion

                                //Display & Entry - Data Type
                                strData = string.Empty;

                                // FT is four comma-separated values: field width, decimal point,
                                // data type code and byte order as an integer. For ASCII registers
                                // the width is Length; otherwise it is NumberOfDigits.
                                tw.Write("<FT>");

                                if (currentShape._shapeID == DrawingObjects.DATAENTRYREGISTER)
                                {
                                    // The same choice, Length for ASCII and NumberOfDigits
                                    // otherwise, is repeated for Val below, so the default value's
                                    // width always matches FT's first field.
                                    if (((RegisterDataEntry)currentShape).DataType == (byte)DataTypes.ASCII)
                                    {
                                        strData = ((RegisterDataEntry)currentShape).Length + ","
                                                    + ((RegisterDataEntry)currentShape).DecimalPoint + ","
                                                    + ((RegisterDataEntry)currentShape).DataType + ","
                                                    + Convert.ToInt32(((RegisterDataEntry)currentShape).ByteOrder);

                                        tw.Write(strData);
                                    }
                                    else
                                    {
                                        strData = ((RegisterDataEntry)currentShape).NumberOfDigits + ","
                                                    + ((RegisterDataEntry)currentShape).DecimalPoint + ","
                                                    + ((RegisterDataEntry)currentShape).DataType + ","
                                                    + Convert.ToInt32(((RegisterDataEntry)currentShape).ByteOrder);

                                        tw.Write(strData);
                                    }
                                }
                                else if (currentShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                                {
                                    // Display registers follow exactly the entry-register layout,
                                    // only cast to RegisterDisplayData.
                                    if (((RegisterDisplayData)currentShape).DataType == (byte)DataTypes.ASCII)
                                    {
                                        strData = ((RegisterDisplayData)currentShape).Length + ","
                                                    + ((RegisterDisplayData)currentShape).DecimalPoint + ","
                                                    + ((RegisterDisplayData)currentShape).DataType + ","
                                                    + Convert.ToInt32(((RegisterDisplayData)currentShape).ByteOrder);

                                        tw.Write(strData);
                                    }
                                    else
                                    {
                                        strData = ((RegisterDisplayData)currentShape).NumberOfDigits + ","
                                                    + ((RegisterDisplayData)currentShape).DecimalPoint + ","
                                                    + ((RegisterDisplayData)currentShape).DataType + ","
                                                    + Convert.ToInt32(((RegisterDisplayData)currentShape).ByteOrder);

                                        tw.Write(strData);
                                    }
                                }
                                else if (currentShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                                        currentShape._shapeID == DrawingObjects.DISPLAYDATACOIL)
                                {
                                    // Coils get a fixed format rather than one read from the
                                    // shape.
                                    strData = "1,0,4,0";

                                    tw.Write(strData);
                                }

                                tw.WriteLine("</FT>");

                                //Default Value Tag
                                strData = string.Empty;

                                // The default value string is built by GenerateValueString from
                                // the same width used in FT. Coils write a single "0".
                                if (currentShape._shapeID == DrawingObjects.DATAENTRYREGISTER)
                                {
                                    if (((RegisterDataEntry)currentShape).DataType == (byte)DataTypes.ASCII)
                                    {
                                        strData = GenerateValueString(((RegisterDataEntry)currentShape).Length);
                                    }
                                    else
                                    {
                                        strData = GenerateValueString(((RegisterDataEntry)currentShape).NumberOfDigits);
                                    }
                                }
                                else if (currentShape._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                                {
                                    if (((RegisterDisplayData)currentShape).DataType == (byte)DataTypes.ASCII)
                                    {
                                        strData = GenerateValueString(((RegisterDisplayData)currentShape).Length);
                                    }
                                    else
                                    {
                                        strData = GenerateValueString(((RegisterDisplayData)currentShape).NumberOfDigits);
                                    }
                                }
                                else if (currentShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                                        currentShape._shapeID == DrawingObjects.DISPLAYDATACOIL)
                                {
                                    strData = "0";
                                }

                                tw.Write("<Val>");
                                tw.Write(strData);
                                tw.WriteLine("</Val>");

                                //tag XML End
                                tw.WriteLine("</Tags>");

                                #region Shape Animation Control Bit Tag

                                // A show/hide animation adds a separate "v"-numbered tag. It comes
                                // after the shape's numbered tag and uses its own counter, so
                                // tagID is not advanced.
                                if (currentShape.ShowHideAnimation)
                                {
                                    variableID = variableID + 1;

                                    tw.WriteLine("<Tags>");
                                    tw.Write("<ID>");
                                    tw.Write("v" + variableID.ToString());
                                    tw.WriteLine("</ID>");

                                    //Direct Address
                                    strOut = "0,0,0,0,0,0";

                                    tw.Write("<DA>");
                                    tw.Write(strOut);
                                    tw.WriteLine("</DA>");

                                    strData = string.Empty;

                                    strData = GetAddressString(currentShape.ShowHideAnimationTagBytes);

                                    tw.Write("<IA>");
                                    tw.Write(strData);
                                    tw.WriteLine("</IA>");

                                    //Find Data Type of Control Tag
                                    string strOut1;
                                    tw.Write("<FT>");

                                    // The FT code depends on the project tag lookup for the
                                    // animation tag ID, "1,0,0,0" when it returns 0 and "5,0,0,0"
                                    // otherwise. The Val width below depends instead on the
                                    // shape's ShowHideBitTag flag, so the two are set
                                    // independently.
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID,
                                                    ((Shape)_screenShapes[loopCounter]).ShowHideAnimationTagID) == 0)
                                        strOut = "1,0,0,0";
                                    else
                                        strOut = "5,0,0,0";

                                    tw.Write(strOut);
                                    tw.WriteLine("</FT>");

                                    tw.Write("<Val>");
                                    // "0" when ShowHideBitTag is set, otherwise seven zeros.
                                    if (currentShape.ShowHideBitTag)
                                        strOut1 = "0";
                                    else
                                        strOut1 = "0000000";
                                    tw.Write(strOut1);
                                    tw.WriteLine("</Val>");

                                    tw.WriteLine("</Tags>");
                                }

                                #endregion

                            }

                        #endregion
                            break;

                        // Pictures, text wizards, go-to buttons, advanced pictures and cursors
                        // write no numbered tag. They appear in the file only through a show/hide
                        // animation tag, laid out exactly as in the data-entry case.
                        case DrawingObjects.BITMAP:
                        case DrawingObjects.TEXTWIZARD:
                        case DrawingObjects.GOTO:
                        case DrawingObjects.ADVANCEDPICTURE:
                        case DrawingObjects.CURSOR:

                            #region Bit Pic / Text Wizard / Go To / Advanced Pic / Cursor
                            {
                                string strOut = string.Empty;

                                #region Shape Animation Control Bit Tag

                                // Same "v"-tag block as above. When no such shape is animated,
                                // these shapes add nothing, and on their own they do not keep the
                                // file.
                                if (currentShape.ShowHideAnimation)
                                {
                                    variableID = variableID + 1;

                                    tw.WriteLine("<Tags>");
                                    tw.Write("<ID>");
                                    tw.Write("v" + variableID.ToString());
                                    tw.WriteLine("</ID>");

                                    //Direct Address
                                    strOut = "0,0,0,0,0,0";

                                    tw.Write("<DA>");
                                    tw.Write(strOut);
                                    tw.WriteLine("</DA>");

                                    strData = string.Empty;

                                    strData = GetAddressString(currentShape.ShowHideAnimationTagBytes);

                                    tw.Write("<IA>");
                                    tw.Write(strData);
                                    tw.WriteLine("</IA>");

                                    //Find Data Type of Control Tag
                                    string strOut1;
                                    tw.Write("<FT>");

                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID,
                                                    ((Shape)_screenShapes[loopCounter]).ShowHideAnimationTagID) == 0)
                                        strOut = "1,0,0,0";
                                    else
                                        strOut = "5,0,0,0";

                                    tw.Write(strOut);
                                    tw.WriteLine("</FT>");

                                    tw.Write("<Val>");
                                    if (currentShape.ShowHideBitTag)
                                        strOut1 = "0";
                                    else
                                        strOut1 = "0000000";
                                    tw.Write(strOut1);
                                    tw.WriteLine("</Val>");

                                    tw.WriteLine("</Tags>");
                                }

                                #endregion

                            }

                        #endregion
                            break;

                        // Button actions write a numbered tag for the first operand address of the
                        // shape's first press task. Add-tags and subtract-tags also write a second
                        // one, and any shape here may add an animation tag.
                        case DrawingObjects.SET:
                        case DrawingObjects.RESET:
                        case DrawingObjects.TOGGLE:
                        case DrawingObjects.WRITEVALUETOTAG:
                        case DrawingObjects.ADDVALUETOTAG:
                        case DrawingObjects.SUBTRACTVALUEFROMTAG:
                        case DrawingObjects.ADDTAGS:
                        case DrawingObjects.SUBTRACTTAGS:
                        case DrawingObjects.MOMENTARY:

                            #region Set / Reset / Toggle / Write Value To Tag / Add/Subtract V

                            {
                                //XML data write
                                string strOut = string.Empty;

                                tagID = tagID + 1;

                                tw.WriteLine("<Tags>");
                                tw.Write("<ID>");
                                tw.Write(tagID.ToString());
                                tw.WriteLine("</ID>");

                                #region Press Address & Type

                                strData = string.Empty;

                                // Only the first press task is used. An empty list makes
                                // _shapeTaskIDList[0] throw ArgumentOutOfRangeException, which the
                                // catch below rethrows.
                                List<int> _shapeTaskIDList = currentShape.GetPressTaskIDList();

                                int _taskID = _shapeTaskIDList[0];
                                // The task ID is turned into a position in
                                // TaskManager.TaskManagerTasks, and both operand address sets are
                                // read from that entry.
                                int _taskIDIndex = TaskManager.GetTaskIDIndex(_taskID);

                                strData = GetAddressString(TaskManager.TaskManagerTasks[_taskIDIndex].TagADirectAddBytes);

                                tw.Write("<DA>");
                                tw.Write(strData);
                                tw.WriteLine("</DA>");

                                strData = string.Empty;

                                strData = GetAddressString(TaskManager.TaskManagerTasks[_taskIDIndex].TagAIndirectAddBytes);

                                tw.Write("<IA>");
                                tw.Write(strData);
                                tw.WriteLine("</IA>");

                                strData = string.Empty;

                                tw.Write("<FT>");

                                // Operand A always gets the fixed format "5,0,0,0" and a default
                                // value of width 5, whatever the action kind.
                                strData = "5,0,0,0";

                                tw.Write(strData);

                                tw.WriteLine("</FT>");

                                strData = string.Empty;

                                strData = GenerateValueString(5);

                                tw.Write("<Val>");
                                tw.Write(strData);
                                tw.WriteLine("</Val>");

                                tw.WriteLine("</Tags>");
                                #endregion

                                // The two tag-arithmetic actions also address a second operand, B,
                                // of the same task. It gets the next number, so an add-tags shape
                                // writing first at 3 also writes 4.
                                if (currentShape._shapeID == DrawingObjects.ADDTAGS ||
                                    currentShape._shapeID == DrawingObjects.SUBTRACTTAGS)
                                {
                                    strOut = string.Empty;

                                    tagID = tagID + 1;

                                    tw.WriteLine("<Tags>");
                                    tw.Write("<ID>");
                                    tw.Write(tagID.ToString());
                                    tw.WriteLine("</ID>");

                                    #region Press Address & Type

                                    strData = string.Empty;

                                    // B's addresses come from the task's TagB byte sets, and its
                                    // FT and Val are the same fixed values as A's.
                                    strData = GetAddressString(TaskManager.TaskManagerTasks[_taskIDIndex].TagBDirectAddBytes);

                                    tw.Write("<DA>");
                                    tw.Write(strData);
                                    tw.WriteLine("</DA>");

                                    strData = string.Empty;

                                    strData = GetAddressString(TaskManager.TaskManagerTasks[_taskIDIndex].TagBIndirectAddBytes);

                                    tw.Write("<IA>");
                                    tw.Write(strData);
                                    tw.WriteLine("</IA>");

                                    strData = string.Empty;

                                    tw.Write("<FT>");

                                    strData = "5,0,0,0";

                                    tw.Write(strData);

                                    tw.WriteLine("</FT>");

                                    strData = string.Empty;

                                    strData = GenerateValueString(5);

                                    tw.Write("<Val>");
                                    tw.Write(strData);
                                    tw.WriteLine("</Val>");

                                    tw.WriteLine("</Tags>");
                                    #endregion
                                }

                                #region Shape Animation Control Bit Tag

                                // The animation tag again uses the "v" counter, after the one or
                                // two numbered tags of this shape.
                                if (currentShape.ShowHideAnimation)
                                {
                                    variableID = variableID + 1;

                                    tw.WriteLine("<Tags>");
                                    tw.Write("<ID>");
                                    tw.Write("v" + variableID.ToString());
                                    tw.WriteLine("</ID>");

                                    //Direct Address
                                    strOut = "0,0,0,0,0,0";

                                    tw.Write("<DA>");
                                    tw.Write(strOut);
                                    tw.WriteLine("</DA>");

                                    strData = string.Empty;

                                    strData = GetAddressString(currentShape.ShowHideAnimationTagBytes);

                                    tw.Write("<IA>");
                                    tw.Write(strData);
                                    tw.WriteLine("</IA>");

                                    //Find Data Type of Control Tag
                                    string strOut1;
                                    tw.Write("<FT>");
                                    
                                    if (ProjectTagInformation.IsTagRegOrBit(CommonConstants.SelectedProjectID,
                                                    ((Shape)_screenShapes[loopCounter]).ShowHideAnimationTagID) == 0)
                                        strOut = "1,0,0,0";
                                    else
                                        strOut = "5,0,0,0";

                                    tw.Write(strOut);
                                    tw.WriteLine("</FT>");

                                    tw.Write("<Val>");
                                    if(currentShape.ShowHideBitTag)
                                        strOut1 = "0";
                                    else
                                        strOut1 = "0000000";
                                    tw.Write(strOut1);
                                    tw.WriteLine("</Val>");

                                    tw.WriteLine("</Tags>");
                                }

                                #endregion

                            }

                        #endregion
                            break;



                        #region other functions
                        
                        // Navigation, popup, hold and block-copy shapes write nothing, so a screen
                        // holding only these ends up with its file deleted.
                        case DrawingObjects.NEXT:
                        case DrawingObjects.PREV:
                        case DrawingObjects.GOTOPOPUPSCREEN:
                        case DrawingObjects.HIDEPOPUPSCREEN:
                        case DrawingObjects.HOLDON:
                        case DrawingObjects.HOLDOFF:
                        case DrawingObjects.BLOCK_COPY:
                            break;//not included in XML

                        #endregion
                    }
                }

                // The root is closed only when the loop finishes. An exception skips it and goes
                // through catch and finally.
                tw.WriteLine("</TH" + ScreenNumber + ">");
            }
            
            catch (Exception)
            {
                // The counters are reset before throw; rethrows the same exception with its
                // original stack trace.
                tagID = 0;
                variableID = 0;
                throw;
            }
            finally
            {
                // tw is still null if the StreamWriter constructor itself threw, and then there is
                // nothing to close or delete.
                if (tw != null)
                {
                    // The file is kept and registered only when at least one tag was written,
                    // whether numbered or "v"-prefixed. Otherwise it is closed and deleted, so a
                    // screen with no tags leaves no file and no map entry. An exception partway
                    // through still reaches this block with both counters reset, so the partial
                    // file is deleted and the exception passes on to the caller.
                    if (tagID > 0 || variableID > 0)
                    {
                        // The screen number is mapped to the bare file name, not the full path.
                        // The registration comes before the count is advanced, so the entry names
                        // the file just written.
                        CommonConstants._noOfTagsPerScreen.Add(ScreenNumber, xmlfilename);
                        tw.Close();
                        tw = null;
                        // The count rises only for kept files, so kept names run on without gaps.
                        // Starting at 0 with screens 1 (tags), 2 (none) and 3 (tags), screen 1
                        // writes x0.xml, screen 2 writes and deletes x1.xml, and screen 3 reuses
                        // x1.xml.
                        CommonConstants._totalXMLCnt++;
                    }
                    else
                    {
                        // The writer is closed first so the open handle no longer holds the file
                        // when File.Delete removes it.
                        tw.Close();
                        tw = null;
                        System.IO.File.Delete(xmlfilepath);
                    }
                }
            }
        }//End of Generate Tags XML function
    }//End of Screen class
}
