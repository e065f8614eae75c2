/*
 * Collects the tag IDs a screen's shapes read or write and writes them as a numbered XML file for
 * web export. It also counts a screen's tags so that a helper script is copied into the HTML
 * folder only when needed, maps a thickness value to a font size, and collects the image paths the
 * screen's shapes use. CommonConstants._totalXMLCnt names each XML file and goes up only when that
 * file is kept, and CommonConstants._noOfTagsPerScreen records which file belongs to which
 * ScreenNumber.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;



namespace ClassList
{
    /// <summary>
    /// Screen.
    /// </summary>
    public partial class Screen
    {
        #region GenerateTagsXML
        /// <summary>
        /// Builds a de-duplicated list of tag IDs from the screen's shapes, then writes one Tags
        /// element per ID into x{_totalXMLCnt}.xml inside dirPath. The file is kept and registered
        /// only when ControlsCounter or LampCounter is above zero; otherwise it is deleted after
        /// being written.
        /// </summary>
        public void GenerateTagsXML_FP4(string dirPath)
        {
            // Only the data entry and display cases raise ControlsCounter, once per shape and once
            // more when it has show/hide animation. That decides whether the file survives.
            int ControlsCounter = 0;
            int LampCounter = 0;
            // filename is the bare name stored in _noOfTagsPerScreen, while qualifiedfilename is
            // the full path used for writing and deleting. For example, with a count of 5 they are
            // "x5.xml" and dirPath + "\x5.xml".
            string filename = "x" + CommonConstants._totalXMLCnt + ".xml";
            string qualifiedfilename = dirPath + "\\x" + CommonConstants._totalXMLCnt + ".xml";
            TextWriter tw = null;
            // tagIDList keeps the order in which IDs are first seen, and the Contains checks keep
            // each ID to one entry.
            List<int> tagIDList = new List<int>();

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape s = (Shape)_screenShapes[i];

                switch (s._shapeID)
                {
                    case DrawingObjects.DATAENTRYCOIL:
                    case DrawingObjects.DATAENTRYREGISTER:
                    case DrawingObjects.DISPLAYDATACOIL:
                    case DrawingObjects.DISPLAYDATAREGISTER:
                        ControlsCounter++;
                        // Adds the shape's direct address tag. The same ID used by several shapes
                        // is listed once.
                        if (!tagIDList.Contains(s.ShapeIdirectAddressTagID))
                        {
                            tagIDList.Add(s.ShapeIdirectAddressTagID);
                        }
                        if (s.ShowHideAnimation)
                        {
                            ControlsCounter++;

                            if (!tagIDList.Contains(s.ShowHideAnimationTagID))
                                tagIDList.Add(s.ShowHideAnimationTagID);
                        }
                        break;
                    case DrawingObjects.SET:
                    case DrawingObjects.RESET:
                    case DrawingObjects.TOGGLE:
                    case DrawingObjects.WRITEVALUETOTAG:
                    case DrawingObjects.ADDVALUETOTAG:
                    case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    case DrawingObjects.ADDTAGS:
                    case DrawingObjects.SUBTRACTTAGS:
                    case DrawingObjects.MOMENTARY:

                        // Button shapes reach their tags through a task: the ID is looked up in
                        // TaskManager and that task's Tag1 (and Tag2) are used.
                        List<int> taskList = s.GetPressTaskIDList();

                        // Only the first press task is read. An empty list throws
                        // ArgumentOutOfRangeException here, which is outside the try block.
                        int taskID = taskList[0];
                        int Idx = TaskManager.GetTaskIDIndex(taskID);

                        if (!tagIDList.Contains(TaskManager.TaskManagerTasks[Idx].Tag1))
                        {

                            tagIDList.Add(TaskManager.TaskManagerTasks[Idx].Tag1);
                        }

                        // Only ADDTAGS and SUBTRACTTAGS take a second operand tag, so only they
                        // add Tag2.
                        if (s._shapeID == DrawingObjects.ADDTAGS || s._shapeID == DrawingObjects.SUBTRACTTAGS)
                        {
                            if (!tagIDList.Contains(TaskManager.TaskManagerTasks[Idx].Tag2))
                            {
                                tagIDList.Add(TaskManager.TaskManagerTasks[Idx].Tag2);
                            }

                        }

                        if (s.ShowHideAnimation)
                        {
                            if (!tagIDList.Contains(s.ShowHideAnimationTagID))
                                tagIDList.Add(s.ShowHideAnimationTagID);
                        }


                        break;


                    // These shapes add a tag only through their show/hide animation.
                    case DrawingObjects.BITMAP:
                    case DrawingObjects.TEXTWIZARD:
                    case DrawingObjects.GOTO:
                    case DrawingObjects.ADVANCEDPICTURE:

                    case DrawingObjects.CURSOR:
                        if (s.ShowHideAnimation)
                        {
                            if (!tagIDList.Contains(s.ShowHideAnimationTagID))
                                tagIDList.Add(s.ShowHideAnimationTagID);
                        }
                        break;

                    // Navigation, popup, hold and block copy shapes add no tags.
                    case DrawingObjects.NEXT:
                    case DrawingObjects.PREV:
                    case DrawingObjects.GOTOPOPUPSCREEN:
                    case DrawingObjects.HIDEPOPUPSCREEN:
                    case DrawingObjects.HOLDON:
                    case DrawingObjects.HOLDOFF:
                    case DrawingObjects.BLOCK_COPY:
                        break;


                    default:
                        break;
                }
            }

            try
            {
                int TagsCounter = 0;
                // TagsCounter is reset just before writing so that the ID values run 1, 2, 3, … in
                // list order.
                tw = new StreamWriter(qualifiedfilename);
                TagsCounter = 0;
                // Writes the XML declaration. The '"' characters supply the quotes around the
                // version and encoding values.
                tw.WriteLine("<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + "UTF-8" + '"' + "?>");
                // The root element name includes the screen number, so screen 3 gets <TH3> …
                // </TH3>.
                tw.WriteLine("<TH" + ScreenNumber + ">");
                for (int i = 0; i < tagIDList.Count; i++)
                {
                    // ID is a running 1-based position, while TagID is the actual tag ID. For a
                    // list {40, 12}, it writes ID 1/TagID 40 and ID 2/TagID 12, each with Val 0.
                    TagsCounter++;
                    tw.WriteLine("<Tags>");
                    tw.Write("<ID>");
                    tw.Write(TagsCounter.ToString());
                    tw.WriteLine("</ID>");

                    tw.Write("<TagID>");
                    tw.Write(tagIDList[i].ToString());
                    tw.WriteLine("</TagID>");

                    tw.Write("<Val>");
                    tw.Write("0");
                    tw.WriteLine("</Val>");

                    tw.WriteLine("</Tags>");
                }



                // The closing root tag must match the opening one written above.
                tw.WriteLine("</TH" + ScreenNumber + ">");
                
            }
            catch (Exception)
            {
                
            }
            finally
            {
                // tw is null only if the StreamWriter could not be created. In that case nothing
                // is registered or deleted, and the counter does not move.
                if (tw != null)
                {
                    // An exception during writing is swallowed above, yet this branch still runs,
                    // so a partly written file may be kept or deleted by the same counter test.
                    if (ControlsCounter > 0 || LampCounter > 0)
                    {
                        // Dictionary-style Add throws if ScreenNumber is already registered. That
                        // exception escapes, because this line sits inside the finally block.
                        CommonConstants._noOfTagsPerScreen.Add(ScreenNumber, filename);
                        tw.Close();
                        tw = null;

                        // The counter goes up only for kept files, so the next screen reuses the
                        // number of a file that was deleted.
                        CommonConstants._totalXMLCnt++;
                    }
                    else
                    {
                        tw.Close();
                        tw = null;
                        File.Delete(qualifiedfilename);
                    }

                }
            }
        }

        /// <summary>
        /// Joins the bytes as decimal text separated by commas. For example, {1, 20, 3} gives
        /// "1,20,3", and an empty array gives an empty string.
        /// </summary>
        public string GetAddressString(Byte[] buff)
        {
            string firstTagAddress = string.Empty;
            for (int i = 0; i < buff.Length; i++)
            {
                if (i != 0) firstTagAddress += ",";
                firstTagAddress += buff[i].ToString();
            }

            return firstTagAddress;
        }

        #endregion
        #region DetermineFilesForPage
        /// <summary>
        /// Counts tag uses per shape, with no de-duplication, unlike GenerateTagsXML_FP4. If the
        /// count is positive, it copies the product's script file into HTMLDir.
        /// </summary>
        public int GetTotalNoOfTags(string HTMLDir)
        {
            int tagCount = 0;
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape s = (Shape)_screenShapes[i];

                switch (s._shapeID)
                {
                    case DrawingObjects.DATAENTRYCOIL:
                    case DrawingObjects.DATAENTRYREGISTER:
                    case DrawingObjects.DISPLAYDATACOIL:
                    case DrawingObjects.DISPLAYDATAREGISTER:
                    case DrawingObjects.SET:
                    case DrawingObjects.RESET:
                    case DrawingObjects.TOGGLE:
                    case DrawingObjects.WRITEVALUETOTAG:
                    case DrawingObjects.ADDVALUETOTAG:
                    case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    case DrawingObjects.MOMENTARY:
                        // One tag for the shape itself, plus one for show/hide animation. A SET
                        // with animation counts 2.
                        if (s.ShowHideAnimation)
                        {
                            tagCount++;

                        }
                        tagCount++;
                      
                        break;


                    // Two operand tags plus any animation tag. An ADDTAGS with animation counts 3.
                    case DrawingObjects.ADDTAGS:
                    case DrawingObjects.SUBTRACTTAGS:
                        if (s.ShowHideAnimation)
                        {
                            tagCount++;

                        }
                        tagCount++;
                        tagCount++;
                        break;

                    // BITMAP is not listed here, so it falls to default and counts nothing, even
                    // though it contributes animation tags to the XML file.
                    case DrawingObjects.TEXTWIZARD:
                    case DrawingObjects.GOTO:
                    case DrawingObjects.ADVANCEDPICTURE:

                    case DrawingObjects.CURSOR:
                        if (s.ShowHideAnimation)
                        {
                            tagCount++;

                        }
                        break;

                    case DrawingObjects.NEXT:
                    case DrawingObjects.PREV:
                    case DrawingObjects.GOTOPOPUPSCREEN:
                    case DrawingObjects.HIDEPOPUPSCREEN:
                    case DrawingObjects.HOLDON:
                    case DrawingObjects.HOLDOFF:
                    case DrawingObjects.BLOCK_COPY:
                        break;

                    default:
                        break;
                }
            }

            if (tagCount > 0)
            {
                String filePath;
                // Picks j4.js or j3.js from the Temp folder under the process's current directory.
                // It copies the file only when HTMLDir does not already hold it, so an existing
                // copy is never replaced.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    filePath = Directory.GetCurrentDirectory() + "\\Temp\\j4.js";
                    if (!File.Exists(HTMLDir + "\\j4.js"))
                        File.Copy(filePath, HTMLDir + "\\j4.js", true);

                }
                else
                {
                    filePath = Directory.GetCurrentDirectory() + "\\Temp\\j3.js";
                    if (!File.Exists(HTMLDir + "\\j3.js"))
                        File.Copy(filePath, HTMLDir + "\\j3.js", true);
                }


            }

            return tagCount;
        }

        /// <summary>
        /// Returns noOfDigits + 2 zeros. For example, 3 gives "00000".
        /// </summary>
        public string GenerateValueString(byte noOfDigits)
        {
            string valueFormat=string.Empty;
            // Convert.ToByte throws OverflowException when noOfDigits is above 253, because the
            // sum no longer fits in a byte.
            byte len = Convert.ToByte(noOfDigits + 2);
            for (int i = 0; i < len; i++)
            {
                valueFormat += "0";
            }
            return valueFormat;
        }

        /// <summary>
        /// Returns the text form of the shape's DataType value.
        /// </summary>
        public string GetDataTypeString(RegisterDataEntry _rdeShape)
        {
            
            string dataType=string.Empty;
            
            dataType = _rdeShape.DataType.ToString();

            return dataType;
        }
        #endregion


        #region GetTrueTypeFontSize
        /// <summary>
        /// Maps thickness values 4 through 13 to fixed font sizes. For example, 7 gives 22, and
        /// anything outside that range, including 0 or negative values, gives 12.
        /// </summary>
        public int GetTrueTypeFontSize(int thickness)
        {
            int fontSize = 0;

            switch (thickness)
            {
                case 4:
                    fontSize = 12;
                    break;
                case 5:
                    fontSize = 14;
                    break;
                case 6:
                    fontSize = 18;
                    break;
                case 7:
                    fontSize = 22;
                    break;
                case 8:
                    fontSize = 30;
                    break;
                case 9:
                    fontSize = 42;
                    break;
                case 10:
                    fontSize = 50;
                    break;
                case 11:
                    fontSize = 62;
                    break;
                case 12:
                    fontSize = 72;
                    break;
                case 13:
                    fontSize = 90;
                    break;
                default:
                    fontSize = 12;
                    break;

            }

            return fontSize;
        }
        #endregion 

        #region
        /// <summary>
        /// Appends the image paths of every shape on the screen to pImageList. It looks one level
        /// into groups, so a group nested inside a group adds nothing. Paths are not de-duplicated.
        /// </summary>
        public void PrepareUsedImageList(ArrayList pImageList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {

                    // Each member of a group is handled like a top-level shape.
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        PrepareUsedImageListForObject((Shape)((Group)_screenShapes[i]).ShapesInGroup[j], pImageList);
                    }
                }
                else
                {
                    PrepareUsedImageListForObject((Shape)_screenShapes[i], pImageList);

                }
            }
        }

        /// <summary>
        /// Adds zero, one or more image paths for a single shape, depending on its kind and drawing
        /// style. Shapes of other kinds add nothing.
        /// </summary>
        public void PrepareUsedImageListForObject(Shape pObject, ArrayList pImageList)
        {
            string path = "";
            if (IsBitWizardObject(pObject._shapeID))
            {

                // Bit wizards that draw from the picture library, user images or flippable images
                // contribute their main image.
                if (((BitWizard)pObject).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) || ((BitWizard)pObject).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) ||
                    ((BitWizard)pObject).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                {
                    path = GetProperImagePath(((BitWizard)pObject).FileName);
                    pImageList.Add(path);
                    // When FBTag is set, the second image stored in FileNameOff is added as well,
                    // so such a shape adds two paths.
                    if (((BitWizard)pObject).FBTag)
                    {
                        path = GetProperImagePath(((BitWizard)pObject).FileNameOff);
                        pImageList.Add(path);
                    }
                }
            }
            else if ((pObject._shapeID == DrawingObjects.WORDBUTTON) || (pObject._shapeID == DrawingObjects.WORDLAMP))
            {
                // Each of the btNoOfStates states is checked separately. User-defined and
                // flippable states use TextFileName, picture-library states use TextPicFileName,
                // and other styles add nothing.
                for (int i = 0; i < ((WordWizard)pObject).ComProp.btNoOfStates; i++)
                    if (((WordWizard)pObject).ButtonStyle[i] == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) ||
                        ((WordWizard)pObject).ButtonStyle[i] == Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                    {
                        path = GetProperImagePath(((WordWizard)pObject).TextFileName[i]);
                        pImageList.Add(path);
                    }
                    else if (((WordWizard)pObject).ButtonStyle[i] == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY))
                    {
                        path = GetProperImagePath(((WordWizard)pObject).TextPicFileName[i]);
                        pImageList.Add(path);
                    }
            }
            else if ((pObject._shapeID == DrawingObjects.ADVANCEDPICTURE) || (pObject._shapeID == DrawingObjects.CURSOR))
            {
                // Cursor shapes are cast to AdvancedPicture as well, and the path comes from
                // ImageNameXML.
                path = GetProperImagePath(((AdvancedPicture)pObject).ImageNameXML);
                pImageList.Add(path);
            }
        }

        /// <summary>
        /// Replaces each pair of backslashes with a single one, so a path written as C:\\img\\a.bmp
        /// becomes C:\img\a.bmp. Paths with no doubled backslash are returned as they are, and a
        /// null path throws at Contains.
        /// </summary>
        public string GetProperImagePath(string pImagePath)
        {
            if (pImagePath.Contains("\\\\"))
            {
                string replaceWith = pImagePath.Replace("\\\\", "\\");
                pImagePath = replaceWith;
            }
            return pImagePath;
        }
        #endregion
    }
}
