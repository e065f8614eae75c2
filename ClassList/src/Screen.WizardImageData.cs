/*
 * Scans this screen's shape list to answer questions about its contents, keep task and tag data in
 * step, and render wizard objects to PNG files. Every method walks _screenShapes by index and
 * casts each entry to Shape to read _shapeID or ev3ScreenObject._ObjectType before casting to the
 * concrete type. Create_ImageData loops over every language and every shape, looks one level into
 * groups, and writes text, bit and word wizard images into per-type subfolders of the folder it is
 * given. UpdateTaskIDList adds to this screen's task ID lists and the matching totals on
 * _screenPrizm3, so each list and its counter grow together.
 */
using System.IO;


namespace ClassList
{
    public partial class Screen
    {

        /// <summary>
        /// Returns true at the first shape whose _shapeID is any of the four keypad kinds, and
        /// false for an empty list. Only top-level shapes are tested, so a keypad inside a group is
        /// not found here.
        /// </summary>
        public bool IsScreenContainsKeypadObject()
        {
            for (int j = 0; j < _screenShapes.Count; j++)
            {
                if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.KEYPAD || ((Shape)_screenShapes[j])._shapeID == DrawingObjects.ASCIIKEYPAD || ((Shape)_screenShapes[j])._shapeID == DrawingObjects.CUSTOMKEYPAD || ((Shape)_screenShapes[j])._shapeID == DrawingObjects.KEYPADWITHTAG)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds each top-level data-entry register whose direct-address tag ID equals the updated
        /// tag's ID and resets its limits. The tag's byte count is passed to both setters, and the
        /// shape derives each limit from it. Registers inside groups are not visited.
        /// </summary>
        public void SetObjectsPropertiesOnTagUpdate(CommonConstants.Prizm3TagStructure pTagStruct)
        {
            for (int j = 0; j < this._screenShapes.Count; j++)
            {
                if (((Shape)this._screenShapes[j])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                {
                    if (((RegisterDataEntry)this._screenShapes[j]).ShapeIdirectAddressTagID == pTagStruct._TagTagID)
                    {
                        ((RegisterDataEntry)this._screenShapes[j]).setLowLimit(pTagStruct._NoOfBytes);
                        ((RegisterDataEntry)this._screenShapes[j]).setHighLimit(pTagStruct._NoOfBytes);
                    }
                }
            }
        }
        /// <summary>
        /// The type is compared with the byte values of the task type enum. A match appends the ID
        /// and increments the matching total on _screenPrizm3. Any other type is ignored, and a
        /// repeated ID is appended and counted again.
        /// </summary>
        public void UpdateTaskIDList(int type,int taskID)
        {
            if (type == ((byte)CommonConstants.AdvObjectTaskType.TABTASK_BS))
            {
                _screenBSTaskIDList.Add(taskID);
                this._screenPrizm3._ToalBSTasks++;
            }
            else if (type == ((byte)CommonConstants.AdvObjectTaskType.TABTASK_WS))
            {
                _screenWSTaskIDList.Add(taskID);
                this._screenPrizm3._TotalWSTasks++;
            }
            else if (type == ((byte)CommonConstants.AdvObjectTaskType.TABTASK_AH))
            {
                _screenAHTaskIDList.Add(taskID);
                this._screenPrizm3._TotalAHTasks++;
            }
        }

        /// <summary>
        /// Asks each top-level XY trend whether it uses the image and stops at the first true.
        /// Trends inside groups are not asked.
        /// </summary>
        public bool IsImageUsedIn_XYPlot(string strImage)
        {
            for (int j = 0; j < this._screenShapes.Count; j++)
            {
                if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.XYTREND)
                {
                    if (((XYTrend)_screenShapes[j]).IsImageUsedIn_XYPlot(strImage))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Renders every text-capable wizard once per language into strScreenFolder\&lt;object type
        /// number&gt;\. File names are built from ObjectID, an optional state or ON/OFF part, and a
        /// 1-based language number. The only return is true, so a failure shows up only as an
        /// exception from Directory or Convert_To_Image.
        /// </summary>
        public bool Create_ImageData(string strScreenFolder)
        {
            int lang, subId, index, state, stateId;
            string sourceFileName = "";
            string strTypeFolder = "";
            string strOnOff = "";
            for (lang = 0; lang < CommonConstants.LanguageIdList.Count; lang++)
            {
                subId = 0;
                sourceFileName = "";
                // The language number in file names is 1-based. For example, language index 0
                // gives "_1.png" and index 2 gives "_3.png", while Convert_To_Image still receives
                // the 0-based index.
                subId = lang + 1;
                strOnOff = "";
                for (index = 0; index < this._screenShapes.Count; index++)
                {
                    strTypeFolder = "";
                    // For a group, each member is checked by object type in the same way as a
                    // top-level shape. The member's own ObjectID names its file.
                    if (((Shape)_screenShapes[index])._shapeID == DrawingObjects.GROUP)
                    {
                        for (int group = 0; group < ((Group)_screenShapes[index]).ShapesInGroup.Count; group++)
                        {
                            sourceFileName = "";
                            if (((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_TEXT_WIZARD))
                            {
                                // The folder is named after the numeric object type value and is
                                // created only if it is missing, so later languages and later
                                // calls reuse it. For example, object 12 at language index 1 is
                                // written as "12_2.png".
                                strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_TEXT_WIZARD));
                                if (!Directory.Exists(strTypeFolder))
                                    Directory.CreateDirectory(strTypeFolder);
                                sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ObjectID) + "_" + string.Format("{0}", subId) + ".png";
                                ((TextWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).Convert_To_Image(sourceFileName, lang);
                            }
                            else if (((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD) || ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD_REGISTER))
                            {
                                // Bit wizards and bit wizard registers share the OBJECT_BIT_WIZARD
                                // folder. Nothing is written for them unless IsWizardSupport_Text
                                // reports text support.
                                if (((BitWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).IsWizardSupport_Text())
                                {
                                    strOnOff = "";
                                    strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD));
                                    if (!Directory.Exists(strTypeFolder))
                                        Directory.CreateDirectory(strTypeFolder);
                                    // With FBTag set, two files are written: the OFF file is
                                    // rendered with true and the ON file with false. Otherwise
                                    // only the OFF file is written. For example, object 7 at
                                    // language index 0 gives "7_OFF_1.png" and "7_ON_1.png".
                                    if (((BitWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).FBTag)
                                    {
                                        strOnOff = "OFF";
                                        sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                        ((BitWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).Convert_To_Image(sourceFileName, lang, true);
                                        strOnOff = "ON";
                                        sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                        ((BitWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).Convert_To_Image(sourceFileName, lang, false);
                                    }
                                    else
                                    {
                                        strOnOff = "OFF";
                                        sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                        ((BitWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).Convert_To_Image(sourceFileName, lang, true);
                                    }
                                }

                            }
                            else if (((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD) || ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD_REGISTER))
                            {
                                // Word wizards and word wizard registers share the
                                // OBJECT_WORD_WIZARD folder. The folder is created even if no
                                // state supports text.
                                stateId = 0;
                                strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD));
                                if (!Directory.Exists(strTypeFolder))
                                    Directory.CreateDirectory(strTypeFolder);
                                // One image is written per state that supports text, and the
                                // stateId in its name is 1-based. For example, state index 2 of
                                // object 5 at language index 0 gives "5_3_1.png". States without
                                // text are skipped, so the numbers in the file names can have
                                // gaps.
                                for (state = 0; state < ((WordWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).ComProp.btNoOfStates; state++)
                                {
                                    if (((WordWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).IsWizardSupport_Text((byte)state))
                                    {
                                        stateId = state + 1;
                                        sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)((Group)_screenShapes[index]).ShapesInGroup[group]).ObjectID) + "_" + string.Format("{0}", stateId) + "_" + string.Format("{0}", subId) + ".png";
                                        ((WordWizard)((Group)_screenShapes[index]).ShapesInGroup[group]).Convert_To_Image(sourceFileName, lang, (byte)state);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A top-level shape that is not a group is handled with the same naming
                        // and folder rules as a group member, but it is cast directly from
                        // _screenShapes.
                        if (((Shape)_screenShapes[index]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_TEXT_WIZARD))
                        {
                            strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_TEXT_WIZARD));
                            if (!Directory.Exists(strTypeFolder))
                                Directory.CreateDirectory(strTypeFolder);
                            sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)this._screenShapes[index]).ObjectID) + "_" + string.Format("{0}", subId) + ".png";
                            ((TextWizard)_screenShapes[index]).Convert_To_Image(sourceFileName, lang);
                        }
                        else if (((Shape)_screenShapes[index]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD) || ((Shape)_screenShapes[index]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD_REGISTER))
                        {
                            // Only bit wizards that report text support produce files.
                            if (((BitWizard)_screenShapes[index]).IsWizardSupport_Text())
                            {
                                strOnOff = "";
                                strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD));
                                if (!Directory.Exists(strTypeFolder))
                                    Directory.CreateDirectory(strTypeFolder);
                                // This repeats the group branch: with FBTag set, an OFF/true file
                                // and an ON/false file are written; without it, only the OFF/true
                                // file is written.
                                if (((BitWizard)_screenShapes[index]).FBTag)
                                {
                                    strOnOff = "OFF";
                                    sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)_screenShapes[index]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                    ((BitWizard)_screenShapes[index]).Convert_To_Image(sourceFileName, lang, true);
                                    strOnOff = "ON";
                                    sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)_screenShapes[index]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                    ((BitWizard)_screenShapes[index]).Convert_To_Image(sourceFileName, lang, false);
                                }
                                else
                                {
                                    strOnOff = "OFF";
                                    sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)_screenShapes[index]).ObjectID) + "_" + string.Format("{0}", strOnOff) + "_" + string.Format("{0}", subId) + ".png";
                                    ((BitWizard)_screenShapes[index]).Convert_To_Image(sourceFileName, lang, true);
                                }
                            }

                        }
                        else if (((Shape)_screenShapes[index]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD) || ((Shape)_screenShapes[index]).ev3ScreenObject._ObjectType == ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD_REGISTER))
                        {
                            stateId = 0;
                            strTypeFolder = strScreenFolder + "\\" + string.Format("{0}", ((byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD));
                            if (!Directory.Exists(strTypeFolder))
                                Directory.CreateDirectory(strTypeFolder);
                            // This loops over ComProp.btNoOfStates, writes one image per state
                            // that supports text, and names each file with state+1.
                            for (state = 0; state < ((WordWizard)_screenShapes[index]).ComProp.btNoOfStates; state++)
                            {
                                if (((WordWizard)_screenShapes[index]).IsWizardSupport_Text((byte)state))
                                {
                                    stateId = state + 1;
                                    sourceFileName = strTypeFolder + "\\" + string.Format("{0}", ((Shape)_screenShapes[index]).ObjectID) + "_" + string.Format("{0}", stateId) + "_" + string.Format("{0}", subId) + ".png";
                                    ((WordWizard)_screenShapes[index]).Convert_To_Image(sourceFileName, lang, (byte)state);
                                }
                            }
                        }
                    }
                }
            }
            // Reaching this line means every language and shape was processed without an
            // exception, so the result is always true.
            return true;
        }
    }
}
