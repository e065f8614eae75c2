/*
 * Loads one screen's objects from per-screen XML files, and writes the screen's task lists and
 * object tasks back to XML. ReadScreenObjectsXML walks the object table row by row and fills one
 * shared header record per row. It builds the matching shape directly or through the static,
 * bit-wizard and word-wizard helpers, appends it to _screenShapes, then adjusts colors, Z level
 * and pop-up offsets on the newest entry. After all rows it pushes screen background colors, reads
 * screen tasks, object tasks and keys depending on the product, then groups and orders the shapes.
 * The task readers and writers share GetScreenXMLFolder, so both sides use the same folder and
 * file names.
 */
namespace ClassList
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Screen
    {
        /// <summary>
        /// Needs the screen header (Prizm3ScreenStructure and _screenPrizm3) to be filled already:
        /// its screen number picks the folder, and its pop-up origin and background color index are
        /// used on the shapes. The number of objects built comes from the rows of pObjDataTable.
        /// </summary>
        public void ReadScreenObjectsXML(FileStream pFilestream, int pObjectCount, Int16 pProductID, DataTable pObjDataTable, DataSet screenTask, DataSet screenKeyTask)
        {
            // One header record is reused for every row, and each field the loop assigns is
            // overwritten per row. The byte buffer is sized to the marshaled size of this record
            // and is handed to ReadGroupObjectInfo at the end.
            Shape.EV3Shape tempShape = default(Shape.EV3Shape);
            byte[] screenObjectStructBytes = new byte[Marshal.SizeOf(tempShape)];
            // GroupFlag and MaxObjectID are filled in the second pass over _screenShapes and both
            // go to ReadGroupObjectInfo at the end.
            bool GroupFlag = false;
            int MaxObjectID = 0;
            
            // The screen folder is the project file path with its extension cut off, then the
            // XProjectData folder, Screens and the screen number. For a project Demo.ext on screen
            // 4 that is Demo\<XProjectData>\Screens\4 beside the project file. GetScreenXMLFolder
            // builds the same path.
            var thirdPartyFileInfo = new FileInfo(pFilestream.Name);
            String assemblyFileName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(thirdPartyFileInfo.Extension));
            // imagePathBase goes to every object reader. parentFolder, the same path with a
            // trailing separator, is used to build the family file names and is passed to the
            // error log.
            string imagePathBase = assemblyFileName + "\\" + CommonConstants.XProjectData + "\\Screens\\" + Prizm3ScreenStructure.usScreenNumber;
            string parentFolder = imagePathBase + "\\";

            // One DataSet per object family. Each stays empty when its file is missing and is
            // still passed on to its object readers.
            DataSet dsRegister = new DataSet();
            DataSet dsDisplayDataRegister = new DataSet();
            DataSet dsCoil = new DataSet();
            DataSet dsDisplayDataCoil = new DataSet();
            DataSet dsTextDisplayData = new DataSet();
            DataSet dsBitWizard = new DataSet();
            DataSet dsWordWizard = new DataSet();
            DataSet dsStaticInfo = new DataSet();

            // Without an object table no shapes are built, and the method goes straight on to
            // tasks, keys, grouping and Z order.
            if (pObjDataTable != null)
            {
                // Select() with no filter returns all rows, so rows are processed in table order,
                // and that order becomes the list order and the Z level.
                DataRow[] drScreenObjectTable = pObjDataTable.Select();
                // Each family file is named by a number plus objectXMLFileExtension, and that
                // number matches the object type it serves below. File 3 is for type 3 register
                // data entry, 5 for register display, 2 for coil entry, 4 for coil display, 6 for
                // text display, 61 for the bit wizard, 63 for the word wizard and 10 for static
                // types 10 to 13.
                if (File.Exists(parentFolder + Convert.ToString(3) + CommonConstants.objectXMLFileExtension))
                {
                    dsRegister.ReadXml(parentFolder + Convert.ToString(3) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(5) + CommonConstants.objectXMLFileExtension))
                {
                    dsDisplayDataRegister.ReadXml(parentFolder + Convert.ToString(5) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(2) + CommonConstants.objectXMLFileExtension))
                {
                    dsCoil.ReadXml(parentFolder + Convert.ToString(2) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(4) + CommonConstants.objectXMLFileExtension))
                {
                    dsDisplayDataCoil.ReadXml(parentFolder + Convert.ToString(4) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(6) + CommonConstants.objectXMLFileExtension))
                {
                    dsTextDisplayData.ReadXml(parentFolder + Convert.ToString(6) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(61) + CommonConstants.objectXMLFileExtension))
                {
                    dsBitWizard.ReadXml(parentFolder + Convert.ToString(61) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(63) + CommonConstants.objectXMLFileExtension))
                {
                    dsWordWizard.ReadXml(parentFolder + Convert.ToString(63) + CommonConstants.objectXMLFileExtension);
                }
                if (File.Exists(parentFolder + Convert.ToString(10) + CommonConstants.objectXMLFileExtension))
                {
                    dsStaticInfo.ReadXml(parentFolder + Convert.ToString(10) + CommonConstants.objectXMLFileExtension);
                }

                // Each row is read inside its own try, so a bad row is logged and skipped and
                // later rows still load.
                for (Int32 loopcnt = 0; loopcnt < drScreenObjectTable.Length; loopcnt++)
                {
                    try
                    {
                        // Each Convert call throws for a missing column, a DBNull or an
                        // out-of-range value (for example ObjNo above 255), which sends the row to
                        // the catch.
                        tempShape._ScreenObjectSize = Convert.ToInt32(drScreenObjectTable[loopcnt]["ScrnObjSz"]); //adding object size
                        tempShape._ObjectType = Convert.ToByte(drScreenObjectTable[loopcnt]["ObjType"]);
                        tempShape._AdjustingByte = Convert.ToByte(drScreenObjectTable[loopcnt]["AdjByte"]);
                        tempShape._TopLeftX = Convert.ToInt16(drScreenObjectTable[loopcnt]["TLX"]);
                        tempShape._TopLeftY = Convert.ToInt16(drScreenObjectTable[loopcnt]["TLY"]);
                        tempShape._BottomRightX = Convert.ToInt16(drScreenObjectTable[loopcnt]["BRX"]);
                        tempShape._BottomRightY = Convert.ToInt16(drScreenObjectTable[loopcnt]["BRY"]);
                        tempShape._ObjectNumber = Convert.ToByte(drScreenObjectTable[loopcnt]["ObjNo"]);
                        tempShape._NumberOfAnotherChainedObject = Convert.ToByte(drScreenObjectTable[loopcnt]["NoOfChainedObj"]);
                        tempShape._Thickness = Convert.ToByte(drScreenObjectTable[loopcnt]["Thickness"]);
                        // On QT products BGClr and FGClr are kept out of the byte fields. Once the
                        // shape exists they are read as 32-bit true colors into ShapeBgTrueCol and
                        // ShapeFgTrueCol, where Convert.ToByte would throw for any value above
                        // 255.
                        if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            tempShape._BGColor = Convert.ToByte(drScreenObjectTable[loopcnt]["BGClr"]);
                            tempShape._FGColor = Convert.ToByte(drScreenObjectTable[loopcnt]["FGClr"]);
                        }
                        tempShape._FlashScrollSpeed = Convert.ToByte(drScreenObjectTable[loopcnt]["FlshScrollSpd"]);
                        tempShape._ZLevel = Convert.ToByte(drScreenObjectTable[loopcnt]["ZLvl"]);
                        tempShape._Border = Convert.ToByte(drScreenObjectTable[loopcnt]["Brdr"]);
                        tempShape._Animation = Convert.ToByte(drScreenObjectTable[loopcnt]["Animation"]);
                        tempShape._ColorAnimation = Convert.ToByte(drScreenObjectTable[loopcnt]["ColrAnimation"]);
                        // ObjID is passed to every reader below along with imagePathBase.
                        Int32 currentObjectID = Convert.ToInt32(drScreenObjectTable[loopcnt]["ObjID"]);

                        // On fixed-grid products the coordinates are multiplied by the grid width
                        // and height. For example, a TLX of 3 with a grid width of 8 gives 24. A
                        // product above 32767 makes Convert.ToInt16 throw, and the row is skipped.
                        if (CommonConstants.IsFixedGridSizeProduct(Convert.ToInt32(pProductID)))
                        {
                            tempShape._TopLeftX = Convert.ToInt16(tempShape._TopLeftX * CommonConstants.FixedGridWidth);
                            tempShape._TopLeftY = Convert.ToInt16(tempShape._TopLeftY * CommonConstants.FixedGridHeight);
                            tempShape._BottomRightX = Convert.ToInt16(tempShape._BottomRightX * CommonConstants.FixedGridWidth);
                            tempShape._BottomRightY = Convert.ToInt16(tempShape._BottomRightY * CommonConstants.FixedGridHeight);
                        }


                        // Reversal runs before the two-color check below, so that check sees the
                        // reversed values.
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                        {
                            tempShape._BGColor = CommonConstants.ReverseByte(tempShape._BGColor);
                            tempShape._FGColor = CommonConstants.ReverseByte(tempShape._FGColor);
                        }

                        // With a two-row color table, a color of 100 is folded to 1 and other
                        // values pass through. For example, BG 100 and FG 0 become BG 1 and FG 0.
                        if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        {
                            if (tempShape._BGColor == 100)
                                tempShape._BGColor = 1;
                            if (tempShape._FGColor == 100)
                                tempShape._FGColor = 1;
                        }

                        // The helpers and switches each add a shape only for the type codes they
                        // handle. Comparing the count afterwards tells whether this row produced a
                        // shape, and every step after that check works on _screenShapes[Count - 1]
                        // as that shape.
                        int shapeCountBefore = _screenShapes.Count;
                        // Each helper returns at once for types it doesn't handle, so calling all
                        // three on every row has no effect for other types. Static, bit-wizard and
                        // word-wizard shapes are added inside these calls.
                        ReadStaticObjectInfoXML(pFilestream, tempShape, dsStaticInfo, imagePathBase, currentObjectID);
                        ReadBitWizardObjectInfoXML(pFilestream, tempShape, dsBitWizard, imagePathBase, currentObjectID);
                        ReadWordWizardObjectInfoXML(pFilestream, tempShape, dsWordWizard, imagePathBase, currentObjectID);

                        // A type that no helper or switch case handles adds nothing, and the count
                        // check further down skips the rest of the row.
                        switch (tempShape._ObjectType)
                        {
                            case 21:
                            {
                                // Each case builds the shape from the header's corners and
                                // attaches the header through ev3ScreenObject before ReadXML runs.
                                // It adds the shape only after ReadXML returns, so if ReadXML
                                // throws, nothing is added for the row.
                                var tempBarGraph = new SingleBargraph((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((SingleBargraph) tempBarGraph).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempBarGraph);
                                break;
                            }
                            case 108:
                            {
                                var tempBarGraph = new AdvancedSingleBargraph((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((AdvancedSingleBargraph) tempBarGraph).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempBarGraph);
                                break;
                            }
                            case 109:
                            {
                                var tempBarGraph = new Scale((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Scale) tempBarGraph).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempBarGraph);
                                break;
                            }
                            case 8:
                            {
                                var tempDate = new Date((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Date) tempDate).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempDate);
                                break;
                            }
                            case 7:
                            {
                                var tempTime = new Time((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Time) tempTime).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempTime);
                                break;
                            }
                            case (int)ScreenObjectType.TEXTWIZARD:
                            {
                                // The text wizard is later kept at its read coordinates on pop-up
                                // screens, like types 65 and 66.
                                var textWizard = new TextWizard((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((TextWizard) textWizard).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(textWizard);
                                break;
                            }
                            case 1:
                            {
                                var tempTextObject = new TextObject((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((TextObject) tempTextObject).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                // On a factory screen SetDefaultValuesofTextobject runs after
                                // ReadXML, so whatever it sets replaces the values read.
                                // pProductID goes by ref, so this call can change the product ID
                                // used by the product branches at the end of this method.
                                if (this._screenType == Convert.ToByte(ClassList.ScreenType.Factory))
                                    tempTextObject.SetDefaultValuesofTextobject(ref pProductID);
                                _screenShapes.Add(tempTextObject);
                                break;
                            }
                            case 66:
                            {
                                var tempObject = new BarGraph((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((BarGraph) tempObject).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempObject);
                                // getDrawData runs after the bar graph is in the list, once
                                // ReadXML has loaded its settings.
                                tempObject.getDrawData();
                                break;
                            }
                            case 0:
                            {
                                // Pictures, advanced pictures and cursors are built without
                                // constructor corners; only the header is attached before ReadXML.
                                var tempPictureObject = new Picture {ev3ScreenObject = tempShape};
                                tempPictureObject.ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempPictureObject);
                                break;
                            }
                            case 96:
                            {
                                //Advanced picture
                                string FileName = pFilestream.Name;
                                // These lines derive a bitmap path from the project file. For
                                // D\Demo.ext on screen 4 at row 2, folderNameWithoutExtn is Demo,
                                // resultantFileName is Demo.ext and tempString is
                                // D\Demo\Picture\bmp4Demo2_T.bmp.
                                string FileNameWithOutPath =
                                    FileName.Substring(FileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                                var tempFileInfo = new FileInfo(FileName);
                                string parentDirectory = tempFileInfo.Directory.ToString();

                                string projectFolderName =
                                    FileName.Substring(FileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                                var tempThirdPartyFileInfo = new FileInfo(projectFolderName);
                                string folderNameWithoutExtn =
                                    projectFolderName.Remove(projectFolderName.LastIndexOf(
                                        tempThirdPartyFileInfo.Extension));
                                // The substring runs from the last separator to the end and so
                                // keeps the separator itself, which the next line drops.
                                string resultantFileName = pFilestream.Name.Substring(
                                        pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }),
                                        pFilestream.Name.Length -
                                        pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }));

                                resultantFileName = resultantFileName.Remove(0, 1);
                                // Remove(Length - 4, 4) cuts a four-character extension such as
                                // .ext. It throws for a name shorter than four characters, which
                                // sends the row to the catch.
                                string tempString = parentDirectory + "\\" + folderNameWithoutExtn +
                                                    "\\Picture\\bmp" + ScreenNumber.ToString() +
                                                    resultantFileName.Remove(resultantFileName.Length - 4, 4) + loopcnt.ToString() +
                                                    @"_T.bmp";
                                var resizeImage=false;

                                // ReadFromBin and the header are both set through the initializer,
                                // so they are in place before ReadXML runs.
                                var advPicObject = new AdvancedPicture
                                {
                                    ReadFromBin = resizeImage,
                                    ev3ScreenObject = tempShape
                                };

                                advPicObject.ReadXML(pFilestream, imagePathBase, currentObjectID);

                                _screenShapes.Add(advPicObject);
                                break;
                            }
                            case 101:
                            {
                                ////Bitmap new Cursor
                                string FileName = pFilestream.Name;
                                // Same path derivation as the advanced picture case. For
                                // D\Demo.ext on screen 4 at row 2 it gives
                                // D\Demo\Picture\bmp4Demo2_T.bmp, and the object built is an
                                // AdvancedCursor.
                                string FileNameWithOutPath =
                                    FileName.Substring(FileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                                var tempFileInfo = new FileInfo(FileName);
                                string parentDirectory = tempFileInfo.Directory.ToString();

                                string projectFolderName =
                                    FileName.Substring(FileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                                var tempThirdPartyFileInfo = new FileInfo(projectFolderName);
                                string folderNameWithoutExtn =
                                    projectFolderName.Remove(projectFolderName.LastIndexOf(
                                        tempThirdPartyFileInfo.Extension));
                                string resultantFileName = pFilestream.Name.Substring(
                                        pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }),
                                        pFilestream.Name.Length -
                                        pFilestream.Name.LastIndexOfAny(new[] { '\\', '/' }));

                                resultantFileName = resultantFileName.Remove(0, 1);
                                string tempString = parentDirectory + "\\" + folderNameWithoutExtn +
                                                    "\\Picture\\bmp" + ScreenNumber.ToString() +
                                                    resultantFileName.Remove(resultantFileName.Length - 4, 4) + loopcnt.ToString() +
                                                    @"_T.bmp";
                                var resizeImage = false;

                                var advPicObject = new AdvancedCursor
                                {
                                    ReadFromBin = resizeImage,
                                    ev3ScreenObject = tempShape
                                };

                                advPicObject.ReadXML(pFilestream, imagePathBase, currentObjectID);

                                _screenShapes.Add(advPicObject);
                                break;
                            }
                            case 65:
                            {
                                // Analog meters (type 65) and bar graphs (type 66) keep their read
                                // coordinates in the pop-up step below when their type is outside
                                // 1 to 6.
                                var analogMeter = new AnalogMeter((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((AnalogMeter) analogMeter).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(analogMeter);
                                break;
                            }
                            case 107:
                            {
                                var analogMeter = new AdvancedAnalogMeter(
                                        (int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                {
                                    ev3ScreenObject = tempShape
                                };
                                ((AdvancedAnalogMeter) analogMeter).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(analogMeter);
                                break;
                            }
                            case 99:
                            {
                                var analogMeter = new SpeedoMeter((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((SpeedoMeter) analogMeter).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(analogMeter);
                                break;
                            }
                            case (int)ScreenObjectType.DATAENTRYKEYPAD:
                            {
                                var keypad = new Keypad((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Keypad) keypad).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(keypad);
                                break;
                            }
                            case (int)ScreenObjectType.TREND:
                            {
                                // Unlike the other cases, the trend is added before ReadXML. A
                                // ReadXML failure therefore leaves it in the list, though the
                                // catch still skips this row's later steps.
                                var trend = new Trend((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                _screenShapes.Add(trend);
                                trend.ReadXML(pFilestream, imagePathBase, currentObjectID);
                                break;
                            }
                            case 97:
                            {
                                var tempXYTrend = new XYTrend((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((XYTrend) tempXYTrend).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(tempXYTrend);
                                break;
                            }
                            case (int)ScreenObjectType.HISTORICALTRENDS:
                            {
                                var historicalTrend = new HistoricalTrend((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((HistoricalTrend) historicalTrend).ReadXML(pFilestream, imagePathBase,
                                    currentObjectID);
                                _screenShapes.Add(historicalTrend);
                                // The flag is set only after the shape is added, so a ReadXML
                                // failure leaves it as it was.
                                _isHistoricalTrendPresent = true;
                                break;
                            }
                            case 16:
                            {
                                var dataAlarm = new NewAlarmWindow((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((NewAlarmWindow) dataAlarm).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                // For the listed products, loading an alarm window from a project
                                // whose ProjectReadVersion is below 93 sets DirtyFlag. Later
                                // versions and other products leave DirtyFlag unchanged.
                                if ((CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4020MR(CommonConstants.ProductIdentifier) 
                                    || CommonConstants.IsProductSupportedFP4030MR(CommonConstants.ProductIdentifier) 
                                    || CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier)) && (CommonConstants.ProjectReadVersion < 93))
                                {
                                    this.DirtyFlag = true;
                                }
                                _screenShapes.Add(dataAlarm);
                                break;
                            }
                            case (int)ScreenObjectType.KEYPAD:
                            {
                                var keypadPassword = new KeypadPassword((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((KeypadPassword) keypadPassword).ReadXML(pFilestream, imagePathBase,
                                    currentObjectID);
                                _screenShapes.Add(keypadPassword);
                                break;
                            }
                            case 45:
                            {
                                var editPassword = new EditPassword((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((EditPassword) editPassword).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(editPassword);
                                break;
                            }
                            case (int)ScreenObjectType.ASCIIKEYPAD:
                            {
                                var asciiKeyPad = new AsciiKeypad((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((AsciiKeypad) asciiKeyPad).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(asciiKeyPad);
                                break;
                            }
                            case (int)ScreenObjectType.CUSTOMKEYPAD:
                            {
                                var customKeypad = new CustomKeypad((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((CustomKeypad) customKeypad).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(customKeypad);
                                break;
                            }
                            case (int)ScreenObjectType.NUMERICALKEYPADWITHTAG:
                            {
                                var newKeyWithTag = new KeypadWithTag((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((KeypadWithTag) newKeyWithTag).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(newKeyWithTag);
                                break;
                            }
                            case (int)ScreenObjectType.FreeFormLine:
                            {
                                // Free-form lines and polygons, like arcs and pies below, are read
                                // with Read from the project stream rather than ReadXML from the
                                // screen folder.
                                var polyline = new PolyLine {ev3ScreenObject = tempShape};
                                polyline.Read(pFilestream);
                                _screenShapes.Add(polyline);
                                _screenSelectedShapes.Clear();
                                // The new shape is made the only selected index while
                                // Screen_DoubleClick runs. The selection is cleared on both sides,
                                // so no earlier selection is involved and none survives the load.
                                _screenSelectedShapes.Add(_screenShapes.Count - 1);
                                Screen_DoubleClick();
                                _screenSelectedShapes.Clear();
                                break;
                            }
                            case (int)ScreenObjectType.FreeFormPolygon:
                            {
                                var polygon = new Polygon {ev3ScreenObject = tempShape};
                                polygon.Read(pFilestream);
                                _screenShapes.Add(polygon);
                                _screenSelectedShapes.Clear();
                                _screenSelectedShapes.Add(_screenShapes.Count - 1);
                                Screen_DoubleClick();
                                _screenSelectedShapes.Clear();
                                break;
                            }
                            case 92:
                            {
                                // Arc and pie read their data from the project stream with Read,
                                // using the header attached through the initializer.
                                var arcObject = new Arc((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Arc) arcObject).Read(pFilestream);
                                _screenShapes.Add(arcObject);
                                break;
                            }
                            case 93:
                            {
                                var pieObject = new Pie((int) tempShape._TopLeftX, (int) tempShape._TopLeftY,
                                        (int) tempShape._BottomRightX, (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((Pie) pieObject).Read(pFilestream);
                                _screenShapes.Add(pieObject);
                                break;
                            }
                            // Type 94 has a case but builds nothing, so the count check drops the
                            // row.
                            case 94:
                            {
                                break;
                            }
                        }

                        switch (tempShape._ObjectType)
                        {
                            case 2:
                            {
                                // Data entry objects also get the screen number and their family
                                // DataSet, dsCoil or dsRegister.
                                var dataEntryCoil = new CoilDataEntry((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape,
                                        ScreenNumber = this.ScreenNumber
                                    };
                                ((CoilDataEntry) dataEntryCoil).ReadXML(pFilestream, dsCoil, imagePathBase,
                                    currentObjectID);
                                _screenShapes.Add(dataEntryCoil);
                                // The data entry flag is raised only after the shape has been
                                // added, so a ReadXML failure leaves it unchanged.
                                this._screenIsDataEntryObjectPresent = true;

                                break;
                            }
                            case 3:
                            {
                                var dataEntryRegister = new RegisterDataEntry((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape,
                                        ScreenNumber = this.ScreenNumber
                                    };
                                ((RegisterDataEntry) dataEntryRegister).ReadXML(pFilestream, dsRegister, imagePathBase,
                                    currentObjectID);
                                _screenShapes.Add(dataEntryRegister);
                                this._screenIsDataEntryObjectPresent = true;
                                break;
                            }
                        }
                        switch (tempShape._ObjectType)
                        {
                            case 4:
                            {
                                // Display objects read from their family DataSet,
                                // dsDisplayDataCoil, dsDisplayDataRegister or dsTextDisplayData.
                                // The email log below reads only from the screen folder.
                                var displayDataCoil = new CoilDisplayData((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((CoilDisplayData) displayDataCoil).ReadXML(pFilestream, dsDisplayDataCoil, imagePathBase,
                                    currentObjectID);
                                _screenShapes.Add(displayDataCoil);
                                break;
                            }
                            case 5:
                            {
                                var displayDataRegister = new RegisterDisplayData((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((RegisterDisplayData) displayDataRegister).ReadXML(pFilestream, dsDisplayDataRegister,
                                    imagePathBase, currentObjectID);
                                _screenShapes.Add(displayDataRegister);
                                break;
                            }
                            case 6:
                            {
                                var displayDataRegister = new RegisterTextDisplayData(
                                        (int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((RegisterTextDisplayData) displayDataRegister).ReadXML(pFilestream,
                                    dsTextDisplayData, imagePathBase, currentObjectID);
                                _screenShapes.Add(displayDataRegister);
                                break;
                            }
                            case 106:
                            {
                                var emaillog = new EmailLog((int) tempShape._TopLeftX,
                                        (int) tempShape._TopLeftY, (int) tempShape._BottomRightX,
                                        (int) tempShape._BottomRightY)
                                    {
                                        ev3ScreenObject = tempShape
                                    };
                                ((EmailLog) emaillog).ReadXML(pFilestream, imagePathBase, currentObjectID);
                                _screenShapes.Add(emaillog);
                                break;
                            }
                        }

                        // No new shape means the row's type wasn't handled or built nothing.
                        // continue then skips the true colors, Z level, pop-up offsets and object
                        // counter for it.
                        if (_screenShapes.Count == shapeCountBefore)
                            continue;

                        // On QT products the raw BGClr and FGClr go straight to the new shape as
                        // 32-bit true colors.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBgTrueCol = Convert.ToUInt32(drScreenObjectTable[loopcnt]["BGClr"]);
                            ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeFgTrueCol = Convert.ToUInt32(drScreenObjectTable[loopcnt]["FGClr"]);
                        }

                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeZLevel = _screenShapes.Count;

                        // Pop-up screen related
                        if (Prizm3ScreenStructure._BasePopupType == 1)
                        	 if (tempShape._ObjectType == 1 || tempShape._ObjectType == 3 || tempShape._ObjectType == 2
                                || tempShape._ObjectType == 4 || tempShape._ObjectType == 5 || tempShape._ObjectType == 6)
                            {
                                // On a pop-up screen, objects of types 1 to 6 whose top-left
                                // corner plus TempBorderDiff lies at or beyond the pop-up origin
                                // are moved into pop-up coordinates. For example, TL (120, 80)
                                // with origin (100, 50) and no border difference becomes (20, 30),
                                // and BR shifts by the same amount. Type 5 keeps its coordinates
                                // and only records the origin. Objects above or left of the origin
                                // stay as read.
                                if ((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.X + (_screenShapes[_screenShapes.Count - 1] as Shape).TempBorderDiff - Prizm3ScreenStructure._TopLeftX >= 0
                                    &&
                                    (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.Y + (_screenShapes[_screenShapes.Count - 1] as Shape).TempBorderDiff - Prizm3ScreenStructure._TopLeftY >= 0)
                                {
                                    if (tempShape._ObjectType != 5)
                                    {
                                        (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL =
                                            new Point((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                        (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR =
                                            new Point((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    }
                                    ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                                    ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                                }
                            }
                            else
                            {
                                // The else belongs to the inner type test, so this branch runs
                                // only on pop-up screens and only for types outside 1 to 6. Text
                                // wizards and types 65 and 66 stay as read. Other shapes shift
                                // only when their top-left lies at or beyond the origin, with no
                                // TempBorderDiff.
                                if ((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID == DrawingObjects.TEXTWIZARD || tempShape._ObjectType == 65 || tempShape._ObjectType == 66) { }
                                else if ((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.X - Prizm3ScreenStructure._TopLeftX >= 0
                                    &&
                                    (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY >= 0)
                                {
                                    (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL =
                                        new Point((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                    (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR =
                                        new Point((_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);

                                    ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                                    ((Shape)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                                }
                            }

                        // Outside a screen import, the shared Shape.shapeObjectCount is raised to
                        // the largest ObjectID loaded so far. For example, a counter of 12 and an
                        // ID of 15 leave it at 15, while an ID of 9 leaves it at 12.
                        if (!CommonConstants.ImportScreenFlag)
                                if (Shape.shapeObjectCount < ((Shape)_screenShapes[_screenShapes.Count - 1]).ObjectID)
                                Shape.shapeObjectCount =
                                    ((Shape)_screenShapes[_screenShapes.Count - 1]).ObjectID;
                    }
                    catch (Exception lException)
                    {
                        // A failing row is logged with its shape name, the screen name and number,
                        // and parentFolder, then the loop moves on. Any shape already added for
                        // that row stays in the list.
                        ExceptionLogger.Readlog(lException,
                            "Error occured for Object " + this.GetShapeName(tempShape._ObjectType)
                            + " read at " + this.ScreenName
                            + "(" + this.ScreenNumber + ")", "Screen object Information read",
                            parentFolder);
                    }

                }
                // The family DataSets are needed only by the readers in the loop, so they are
                // released once every row is done. The task readers below use their own DataSets.
                dsRegister.Dispose();
                dsDisplayDataRegister.Dispose();
                dsCoil.Dispose();
                dsDisplayDataCoil.Dispose();
                dsTextDisplayData.Dispose();
                dsBitWizard.Dispose();
                dsWordWizard.Dispose();
                dsStaticInfo.Dispose();
                // This second pass covers every shape in _screenShapes, including any that were
                // there before this call, to gather group data and push the screen background
                // color.
                for (Int32 shapeIndex = 0; shapeIndex < _screenShapes.Count; shapeIndex++)
                {
                    // GroupFlag is raised, and MaxObjectID tracks the largest ChainedObjectNumber,
                    // for every shape that passes this test.
                    if (!(((Shape)_screenShapes[shapeIndex]).ev3ScreenObject._NumberOfAnotherChainedObject < 0))
                    {
                        GroupFlag = true;
                        if (MaxObjectID < ((Shape)_screenShapes[shapeIndex]).ChainedObjectNumber)
                            MaxObjectID = ((Shape)_screenShapes[shapeIndex]).ChainedObjectNumber;
                    }
                    // Background colors are pushed only when the screen number is above 0.
                    if (_screenPrizm3.usScreenNumber > 0)
                    {

                        // Bit lamps get the RGB stored in row _ScreenBgColorIndex of ColorArray
                        // (columns 0, 1 and 2 as red, green and blue), while word buttons and
                        // lamps get the index itself. The last branch covers shapes that
                        // IsShapeTypeisNotAllowedOverlappedobjects reports and whose ID is none of
                        // the listed types. It sets the same RGB through a BitWizard reference.
                        if ((_screenShapes[shapeIndex] as Shape)._shapeID == DrawingObjects.BITLAMP)
                            (_screenShapes[shapeIndex] as BitWizard).ScreenBGColor = Color.FromArgb(
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    0],
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    1],
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    2]);
                        else if ((_screenShapes[shapeIndex] as Shape)._shapeID == DrawingObjects.WORDBUTTON)
                            (_screenShapes[shapeIndex] as WordWizard).ScreenBackGroundColor =
                                _screenPrizm3._ScreenBgColorIndex;
                        else if ((_screenShapes[shapeIndex] as Shape)._shapeID == DrawingObjects.WORDLAMP)
                            (_screenShapes[shapeIndex] as WordWizard).ScreenBackGroundColor =
                                _screenPrizm3._ScreenBgColorIndex;
                        else if ((_screenShapes[shapeIndex] as Shape).IsShapeTypeisNotAllowedOverlappedobjects()
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.TREND
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.KEYPAD
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.HISTORICALTRENDS
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.DISPLAYDATACOIL
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID !=
                                 DrawingObjects.DISPLAYDATAREGISTER
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.ASCIIKEYPAD
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.DATAENTRYCOIL
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.DATAENTRYREGISTER
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.TEXTWIZARD
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.TEXTOBJECT
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.EMAILLOG
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID !=
                                 DrawingObjects.DISPLAYDATAREGISTERTEXT
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.ADVANGMETER
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.ADVBARGRAPH
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.SCALE
                                 && (_screenShapes[shapeIndex] as Shape)._shapeID != DrawingObjects.ALARM)
                            (_screenShapes[shapeIndex] as BitWizard).ScreenBGColor = Color.FromArgb(
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    0],
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    1],
                                (int) CommonConstants.ProductDataInfo.ColorArray[(int) _screenPrizm3._ScreenBgColorIndex,
                                    2]);
                    }
                }
            }

            // Screen tasks are read for every screen, with or without an object table. A null
            // screenTask leaves the task lists as they were.
            ReadScreenTasksListInfoXML(pFilestream, screenTask);

            // Products 509 and 500, and keypad-only products, read screen keys only. Every other
            // product reads object tasks, and reads keys as well when its ID is listed below or it
            // supports a touchscreen.
            if (pProductID == 509 || pProductID == 500 || CommonConstants.IsProductSupportsKeypadOnly(pProductID))
            {
                ReadScreenKeysFor720XML(pFilestream, screenKeyTask);
            }
            else
            {
                bool readTaskAndKeys;
                // The listed IDs turn keys on directly; for any other ID the two touchscreen
                // checks decide.
                switch (pProductID)
                {
                    case 721:
                    case 688:
                    case 3503:
                    case 3801:
                    case 3504:
                    case 5706:
                    case 5707:
                    case 5708:
                    case 5709:
                    case 5710:
                    case 5711:
                    case 5712:
                    case 5713:
                        readTaskAndKeys = true;
                        break;
                    default:
                        readTaskAndKeys = CommonConstants.IsProductSupportsTouchscreenOnly(pProductID)
                                          || CommonConstants.IsProductSupportsKeypadAndTouchscreen(pProductID);
                        break;
                }

                // Both branches read object tasks; readTaskAndKeys only adds the key read after
                // them.
                if (readTaskAndKeys)
                {
                    ReadTaskInfoOfScreenObjectsXML(pFilestream, pObjDataTable);
                    ReadScreenKeysFor720XML(pFilestream, screenKeyTask);
                }
                else
                {
                    ReadTaskInfoOfScreenObjectsXML(pFilestream, pObjDataTable);
                }
            }
            // Grouping runs only after all shapes, tasks and keys are loaded, and the data entry Z
            // order is fixed last.
            ReadGroupObjectInfo(GroupFlag, MaxObjectID, screenObjectStructBytes);
            ArrangeZOrderForDataEntry();
        }

        #region XML readers and writers of the screen parts

        // Tables of the screen task file (Task.xml in the screen's folder), one per task list.
        private const string BeforeShowingTaskTable = "BeforeShowing";
        /// <summary>
        /// These names must match the tables of the Task.xml template, since a table missing from
        /// pScreenTask is skipped both when writing and when reading.
        /// </summary>
        private const string WhileShowingTaskTable = "WhileShowing";
        private const string AfterHidingTaskTable = "AfterHiding";

        /// <summary>
        /// Folder of this screen's XML files: the project path without extension, then
        /// XProjectData\Screens\(screen number).
        /// </summary>
        private string GetScreenXMLFolder(FileStream pFileStream)
        {
            // Must stay equal to the folder built at the top of ReadScreenObjectsXML, because the
            // object XML files and the task XML files share this folder.
            FileInfo objFileInfo = new FileInfo(pFileStream.Name);
            // Remove cuts at the last occurrence of the extension text, so Demo.ext becomes Demo.
            string strProject = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objFileInfo.Extension));
            return strProject + "\\" + CommonConstants.XProjectData + "\\Screens\\" + Prizm3ScreenStructure.usScreenNumber;
        }

        /// <summary>
        /// XML form of ReadStaticObjectInfo: object types 10 to 13 become a rectangle, ellipse,
        /// round rectangle or line read from the static object data.
        /// </summary>
        private void ReadStaticObjectInfoXML(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject, DataSet pdsStaticInfo, string pstrFilePath, int piObjectID)
        {
            Shape objShape = null;
            if (pEV3ScreenObject._ObjectType == 10)
                objShape = new RectangleShape((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
            else if (pEV3ScreenObject._ObjectType == 11)
                objShape = new Ellipse((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
            else if (pEV3ScreenObject._ObjectType == 12)
                objShape = new RoundRect((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
            else if (pEV3ScreenObject._ObjectType == 13)
                objShape = new Line((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
            // A null shape means the row belongs to another reader.
            if (objShape == null)
                return;
            // The header is attached before ReadXML, and the shape enters _screenShapes only after
            // ReadXML returns. A throw therefore leaves the list unchanged and reaches the catch
            // in ReadScreenObjectsXML.
            objShape.ev3ScreenObject = pEV3ScreenObject;
            objShape.ReadXML(pFileStream, pdsStaticInfo, pstrFilePath, piObjectID);
            _screenShapes.Add(objShape);
        }

        /// <summary>
        /// XML form of ReadBitWizardObjectInfo: type 61 is a bit button of the kind its shape ID
        /// gives, type 62 a bit lamp.
        /// </summary>
        private void ReadBitWizardObjectInfoXML(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject, DataSet pdsBitWizard, string pstrFilePath, int piObjectID)
        {
            // Rows of any other type return here, and both bit wizard types share the path below.
            if (pEV3ScreenObject._ObjectType != (byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD && pEV3ScreenObject._ObjectType != (byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD_REGISTER)
                return;
            BitWizard bitWizard = new BitWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));
            // SetDefaultProperties runs before ReadXML, so any value ReadXML sets replaces the
            // default.
            bitWizard.SetDefaultProperties();
            // The pop-up origin is also set before ReadXML, whether or not the screen is a pop-up.
            bitWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
            bitWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
            // Only _Animation from the row goes into the default header before ReadXML. Afterwards
            // the row's whole header replaces it.
            Shape.EV3Shape objectType = bitWizard.ev3ScreenObject;
            objectType._Animation = pEV3ScreenObject._Animation;
            bitWizard.ev3ScreenObject = objectType;
            bitWizard.ReadXML(pFileStream, pdsBitWizard, pstrFilePath, piObjectID);
            objectType = pEV3ScreenObject;
            objectType._ObjectType = pEV3ScreenObject._ObjectType;
            bitWizard.ev3ScreenObject = objectType;
            // The wizard is added before its kind is set, so it is already in the list when
            // SetBitWizardKind and IncrementObjectCount run. A throw from either leaves it in the
            // list.
            _screenShapes.Add(bitWizard);

            // Lamps get the BITLAMP ID directly, while buttons take their kind from ShapeID as it
            // stands after ReadXML.
            if (pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD_REGISTER)
            {
                bitWizard._shapeID = DrawingObjects.BITLAMP;
                bitWizard.ShapeName = CommonConstants.StrBitlamp;
            }
            else
                SetBitWizardKind(bitWizard);
            // IncrementObjectCount receives the final shape ID as a byte, and Convert.ToByte
            // throws if that ID is above 255.
            bitWizard.IncrementObjectCount(Convert.ToByte(bitWizard._shapeID));
            // Unlike the second pass in ReadScreenObjectsXML, this sets the background color
            // whatever the screen number is.
            bitWizard.ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
        }

        /// <summary>
        /// Sets the kind, task text and name of a bit button read from XML from its shape ID, as
        /// ReadBitWizardObjectInfo does for the binary file.
        /// </summary>
        private void SetBitWizardKind(BitWizard pBitWizard)
        {
            // Each known kind sets the Task text and ShapeName, and the kind chosen here becomes
            // _shapeID at the end.
            DrawingObjects shapeID = (DrawingObjects)pBitWizard.ShapeID;
            switch (shapeID)
            {
                case DrawingObjects.GOTO: pBitWizard.Task = "GoTo Screen"; pBitWizard.ShapeName = CommonConstants.StrGoto; break;
                case DrawingObjects.NEXT: pBitWizard.Task = "Goto Next Screen"; pBitWizard.ShapeName = CommonConstants.StrNext; break;
                case DrawingObjects.PREV: pBitWizard.Task = "Goto Previous Screen"; pBitWizard.ShapeName = CommonConstants.StrPrev; break;
                case DrawingObjects.GOTOPOPUPSCREEN: pBitWizard.Task = "Goto Popup Screen"; pBitWizard.ShapeName = CommonConstants.StrPopup; break;
                // Hiding a pop-up records the pop-up rectangle from the screen header and keeps
                // whatever ShapeName the wizard already had.
                case DrawingObjects.HIDEPOPUPSCREEN:
                    pBitWizard.Task = "X";
                    pBitWizard.PopupScreenTL = new Point((int)Prizm3ScreenStructure._TopLeftX, (int)Prizm3ScreenStructure._TopLeftY);
                    pBitWizard.PopupScreenBR = new Point((int)Prizm3ScreenStructure._BottomRightX, (int)Prizm3ScreenStructure._BottomRightY);
                    pBitWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                    pBitWizard.PopUpScreenRight = Prizm3ScreenStructure._BottomRightX;
                    break;
                case DrawingObjects.SET: pBitWizard.Task = "Set"; pBitWizard.ShapeName = CommonConstants.StrSet; break;
                case DrawingObjects.RESET: pBitWizard.Task = "Reset"; pBitWizard.ShapeName = CommonConstants.StrReset; break;
                case DrawingObjects.MOMENTARY: pBitWizard.Task = "Momentary"; pBitWizard.ShapeName = CommonConstants.StrMomentary; break;
                case DrawingObjects.TOGGLE: pBitWizard.Task = "Toggle"; pBitWizard.ShapeName = CommonConstants.StrToggle; break;
                case DrawingObjects.HOLDON: pBitWizard.Task = "Hold On"; pBitWizard.ShapeName = CommonConstants.StrHoldon; break;
                case DrawingObjects.HOLDOFF: pBitWizard.Task = "Hold Off"; pBitWizard.ShapeName = CommonConstants.StrHoldoff; break;
                case DrawingObjects.WRITEVALUETOTAG: pBitWizard.Task = CommonConstants.WriteValueToTag; pBitWizard.ShapeName = CommonConstants.StrWriteValueToTag; break;
                case DrawingObjects.ADDVALUETOTAG: pBitWizard.Task = CommonConstants.AddAConstantValueToATag; pBitWizard.ShapeName = CommonConstants.StrAddValueToTag; break;
                case DrawingObjects.SUBTRACTVALUEFROMTAG: pBitWizard.Task = CommonConstants.SubtractAConstantValueFromATag; pBitWizard.ShapeName = CommonConstants.StrSubTractValueToTag; break;
                case DrawingObjects.ADDTAGS: pBitWizard.Task = CommonConstants.AddTagBToTagA; pBitWizard.ShapeName = CommonConstants.StrAddTags; break;
                case DrawingObjects.SUBTRACTTAGS: pBitWizard.Task = CommonConstants.SubtractTagBFromTagA; pBitWizard.ShapeName = "Subtract TagB From TagA"; break;
                case DrawingObjects.PRINT: pBitWizard.Task = "Print Data"; pBitWizard.ShapeName = CommonConstants.StrPrintData; break;
                case DrawingObjects.NEXT_ALARM: pBitWizard.Task = CommonConstants.NextAlarm; pBitWizard.ShapeName = CommonConstants.NextAlarm; break;
                case DrawingObjects.PREV_ALARM: pBitWizard.Task = CommonConstants.PrevAlarm; pBitWizard.ShapeName = CommonConstants.PrevAlarm; break;
                case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS: pBitWizard.Task = CommonConstants.AcknowledgeAllAlarms; pBitWizard.ShapeName = CommonConstants.AckAllAlarms; break;
                case DrawingObjects.ACKNOWLEDGE_ALARM: pBitWizard.Task = CommonConstants.AcknowledgeAlarm; pBitWizard.ShapeName = CommonConstants.AckAlarm; break;
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK: pBitWizard.Task = CommonConstants.CopyPLCToPrizm; pBitWizard.ShapeName = CommonConstants.CopyPLCToPrizm; break;
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK: pBitWizard.Task = CommonConstants.CopyPrizmToPLC; pBitWizard.ShapeName = CommonConstants.CopyPrizmToPLC; break;
                case DrawingObjects.BITBUTTON: pBitWizard.ShapeName = CommonConstants.StrBitbutton; break;
                default:
                    // An unknown kind is a plain bit button, as in the binary reader.
                    pBitWizard.ShapeName = CommonConstants.StrBitbutton;
                    // Replacing shapeID makes _shapeID BITBUTTON too. An ID outside these cases
                    // thus ends as a plain bit button whose Task isn't set here.
                    shapeID = DrawingObjects.BITBUTTON;
                    break;
            }
            pBitWizard._shapeID = shapeID;
        }

        /// <summary>
        /// XML form of ReadWordWizardObjectInfo: type 63 is a word button, type 64 a word lamp.
        /// </summary>
        private void ReadWordWizardObjectInfoXML(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject, DataSet pdsWordWizard, string pstrFilePath, int piObjectID)
        {
            // Only the two word wizard types continue; all others return without adding anything.
            if (pEV3ScreenObject._ObjectType != (byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD && pEV3ScreenObject._ObjectType != (byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD_REGISTER)
                return;
            WordWizard wordWizard = new WordWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));
            // Unlike the bit wizard, the row's full header is attached before ReadXML.
            wordWizard.ev3ScreenObject = pEV3ScreenObject;
            wordWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
            wordWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
            // ReadXML runs before _shapeID is set, so the button or lamp ID is applied after
            // loading and before getDrawData.
            wordWizard.ReadXML(pFileStream, pdsWordWizard, pstrFilePath, piObjectID);
            DrawingObjects shapeID = pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD ? DrawingObjects.WORDBUTTON : DrawingObjects.WORDLAMP;
            wordWizard._shapeID = shapeID;
            wordWizard.getDrawData();
            // IncrementObjectCount and the ShapeName update run after the add, so a throw there
            // leaves the wizard in the list.
            _screenShapes.Add(wordWizard);
            wordWizard.IncrementObjectCount(Convert.ToByte(shapeID));
            wordWizard.ShapeName = shapeID == DrawingObjects.WORDBUTTON ? CommonConstants.StrWordbutton : CommonConstants.StrWordlamp;
        }

        /// <summary>
        /// XML form of ReadAssociatedScreenNumbers: the template screens of this screen are the
        /// AssociatedScrnInfo rows whose BaseScrnNo is this screen.
        /// </summary>
        private void ReadAssociatedScreenNumbersXML(FileStream pFileStream, DataTable pdtAssociatedScreen, int piAssScreenCount)
        {
            // With a null table no template screens are added, and the template flags stay as they
            // were.
            if (pdtAssociatedScreen == null)
                return;
            // The filter compares BaseScrnNo with the screen number as quoted text. At most
            // piAssScreenCount matching rows are taken, in Select order.
            DataRow[] arrRows = pdtAssociatedScreen.Select("BaseScrnNo='" + Prizm3ScreenStructure.usScreenNumber + "'");
            for (int i = 0; i < arrRows.Length && i < piAssScreenCount; i++)
                _screenArrAssScreenNo.Add(Convert.ToUInt16(arrRows[i]["TemplateScrnNo"]));
            // The template flags follow piAssScreenCount, not the rows found. A count of 3 with 2
            // matching rows adds 2 numbers but sets _screenNoOfTemplates to 3, and a count of 0
            // leaves the flags untouched.
            if (piAssScreenCount > 0)
            {
                _screenUseTemplate = true;
                _screenNoOfTemplates = Convert.ToUInt16(piAssScreenCount);
            }
        }

        /// <summary>
        /// Writes the before-showing, while-showing and after-hiding tasks into the screen task
        /// DataSet (seeded from the Task.xml template) and saves it as Task.xml in the screen's
        /// folder.
        /// </summary>
        public void WriteScreenTasksXML(FileStream pFileStream, DataSet pScreenTask)
        {
            // The folder is created when missing so that WriteXml has a place for Task.xml.
            string strFolder = GetScreenXMLFolder(pFileStream);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            WriteScreenTaskTable(pFileStream, pScreenTask, _screenBSTaskIDList, BeforeShowingTaskTable, strFolder);
            WriteScreenTaskTable(pFileStream, pScreenTask, _screenWSTaskIDList, WhileShowingTaskTable, strFolder);
            WriteScreenTaskTable(pFileStream, pScreenTask, _screenAHTaskIDList, AfterHidingTaskTable, strFolder);
            // AcceptChanges marks all rows unchanged before the DataSet is saved.
            pScreenTask.AcceptChanges();
            pScreenTask.WriteXml(strFolder + "\\" + CommonConstants.TaskXMLFile);
        }

        /// <summary>
        /// Refills one task table: the rows are cleared, and TaskManager.WriteTaskXML adds rows for
        /// the given task IDs.
        /// </summary>
        private void WriteScreenTaskTable(FileStream pFileStream, DataSet pScreenTask, System.Collections.Generic.List<int> plstTaskIDs, string pstrTable, string pstrFolder)
        {
            // A table missing from the DataSet is skipped, so the tasks for that list aren't
            // saved.
            if (!pScreenTask.Tables.Contains(pstrTable))
                return;
            // Rows are cleared first so a repeated save doesn't duplicate tasks, and an empty list
            // leaves the table empty.
            pScreenTask.Tables[pstrTable].Rows.Clear();
            if (plstTaskIDs.Count > 0)
                TaskManager.WriteTaskXML(pFileStream, pScreenTask, plstTaskIDs, pstrTable, pstrFolder);
        }

        /// <summary>
        /// XML form of ReadScreenTasksListInfo: the three task lists are read back from the
        /// screen task DataSet and their counts put in the header.
        /// </summary>
        private void ReadScreenTasksListInfoXML(FileStream pFileStream, DataSet pScreenTask)
        {
            // A null DataSet returns before the header counts are touched.
            if (pScreenTask == null)
                return;
            // A missing table leaves its list as it was, so the count below comes from the earlier
            // list.
            if (pScreenTask.Tables.Contains(BeforeShowingTaskTable))
                _screenBSTaskIDList = TaskManager.ReadTaskXML(pFileStream, pScreenTask, BeforeShowingTaskTable);
            if (pScreenTask.Tables.Contains(WhileShowingTaskTable))
                _screenWSTaskIDList = TaskManager.ReadTaskXML(pFileStream, pScreenTask, WhileShowingTaskTable);
            if (pScreenTask.Tables.Contains(AfterHidingTaskTable))
                _screenAHTaskIDList = TaskManager.ReadTaskXML(pFileStream, pScreenTask, AfterHidingTaskTable);
            // This method has no catch, so an OverflowException reaches the caller: Convert.ToByte
            // throws above 255 before-showing tasks, and Convert.ToInt16 above 32767 of either
            // other list.
            _screenPrizm3._ToalBSTasks = Convert.ToByte(_screenBSTaskIDList.Count);
            _screenPrizm3._TotalWSTasks = Convert.ToInt16(_screenWSTaskIDList.Count);
            _screenPrizm3._TotalAHTasks = Convert.ToInt16(_screenAHTaskIDList.Count);
        }

        /// <summary>
        /// XML form of ReadScreenKeysFor720: each row of the Keys table of the screen keys
        /// DataSet becomes a screen key (WriteScreenKeysXML writes them there).
        /// </summary>
        private void ReadScreenKeysFor720XML(FileStream pFileStream, DataSet pScreenKeyTask)
        {
            // Without the DataSet or its Keys table nothing is read, and the key counts stay as
            // they were.
            const string strKeysTable = "Keys";
            if (pScreenKeyTask == null || !pScreenKeyTask.Tables.Contains(strKeysTable))
                return;
            foreach (DataRow drKey in pScreenKeyTask.Tables[strKeysTable].Rows)
            {
                // Each row becomes a new GlobalKeys filled from that row. The list isn't cleared
                // first, so the counts below include keys already in it.
                GlobalKeys objKey = new GlobalKeys();
                objKey.ReadKeysXML(pFileStream, pScreenKeyTask, drKey);
                _screenScreenKeys.Add(objKey);
            }
            // Both header counts get the same total, and the conversions throw above 32767 and
            // 65535 respectively.
            _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
            _screenPrizm3._NoOfLocalFunctionKeys = Convert.ToUInt16(_screenScreenKeys.Count);
        }

        /// <summary>
        /// XML form of ReadTaskInfoOfScreenObjects: the objects that carry tasks (the button
        /// indices, group members one level deep) read their tasks from ObjectTask.xml in the
        /// screen's folder, found by their object ID.
        /// </summary>
        private void ReadTaskInfoOfScreenObjectsXML(FileStream pFileStream, DataTable pObjDataTable)
        {
            // This is the folder WriteObjectTasksXML saves ObjectTask.xml into, and a missing file
            // means no object tasks are read.
            string strFolder = GetScreenXMLFolder(pFileStream);
            string strFile = strFolder + "\\" + CommonConstants.objectTaskFile;
            if (!File.Exists(strFile))
                return;
            DataSet dsObjectTask = new DataSet();
            dsObjectTask.ReadXml(strFile);
            // GetButtonIndices gives positions in _screenShapes. Groups are searched one level
            // deep, and only members that IsAddButtonIndex accepts read tasks. Word lamps outside
            // groups are skipped, and each shape looks up its rows by its own ObjectID.
            int[] arrButtonIndex = GetButtonIndices();
            for (int i = 0; i < arrButtonIndex.Length; i++)
            {
                Shape objShape = (Shape)_screenShapes[arrButtonIndex[i]];
                if (objShape._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)objShape).ShapesInGroup.Count; j++)
                    {
                        if (IsAddButtonIndex((Shape)((Group)objShape).ShapesInGroup[j]))
                            ((Shape)((Group)objShape).ShapesInGroup[j]).ReadTaskInfoXML(pFileStream, dsObjectTask, strFolder, ((Shape)((Group)objShape).ShapesInGroup[j]).ObjectID);
                    }
                }
                else if (objShape._shapeID != DrawingObjects.WORDLAMP)
                    objShape.ReadTaskInfoXML(pFileStream, dsObjectTask, strFolder, objShape.ObjectID);
            }
        }

        /// <summary>
        /// XML form of WriteDataEntryObjectTasks and WriteObjectTasks: every object with tasks
        /// adds its rows to the object task DataSet, which is saved as ObjectTask.xml in the
        /// screen's folder. Polygon and polyline groups and word lamps carry no tasks.
        /// </summary>
        private void WriteObjectTasksXML(FileStream pFileStream, DataSet pScreenObjectTask)
        {
            // Created when missing so the save below has a target folder.
            string strFolder = GetScreenXMLFolder(pFileStream);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape objShape = (Shape)_screenShapes[i];
                if (objShape._shapeID == DrawingObjects.GROUP)
                {
                    // Polygon and polyline groups are skipped entirely, members included.
                    if (((Group)objShape).IsPolyGonGroup || ((Group)objShape).IsPolyLineGroup)
                        continue;
                    for (int j = 0; j < ((Group)objShape).ShapesInGroup.Count; j++)
                    {
                        // Group members write tasks only when IsAddButtonIndex accepts them. A
                        // shape outside a group must pass the same check and must not be a word
                        // lamp.
                        if (IsAddButtonIndex((Shape)((Group)objShape).ShapesInGroup[j]))
                            ((Shape)((Group)objShape).ShapesInGroup[j]).WriteTaskInfoXML(pFileStream, strFolder, pScreenObjectTask);
                    }
                }
                else if (objShape._shapeID != DrawingObjects.WORDLAMP && IsAddButtonIndex(objShape))
                    objShape.WriteTaskInfoXML(pFileStream, strFolder, pScreenObjectTask);
            }
            // With no tables, no object wrote tasks, so nothing is saved and any ObjectTask.xml
            // already in the folder stays as it was.
            if (pScreenObjectTask.Tables.Count > 0)
            {
                pScreenObjectTask.AcceptChanges();
                pScreenObjectTask.WriteXml(strFolder + "\\" + CommonConstants.objectTaskFile);
            }
        }

        #endregion
    }
}
