/*
 * Gathers the text stored for one shape on the screen under one named property, with one entry for
 * each configured language, so that the text can be exported for translation. The shape kind picks
 * the class that the _screenShapes entry is cast to and the text arrays that are read. The
 * property name picks the array, and numbered names such as "States2", "Bar3" or "Key5" choose an
 * element by a 1-based index. For most text fields a CR LF pair becomes a literal backslash-n and
 * the value is trimmed, and every blank entry becomes "---" before the list is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Screen
    {
        #region Public method

        /// <summary>
        /// Returns entries in the order of CommonConstants.LanguageIdList, because the loop index i
        /// selects each language's slot in the per-language arrays. piShapeIndex must point into
        /// _screenShapes at an object of the class the matching branch casts to, or the cast
        /// throws. A shape kind or property name that no branch handles gives an empty list.
        /// </summary>
        public List<string>GetText(DrawingObjects _shapeID,int piShapeIndex,string pstrPropertyName)
        {
            // Every InvertedComma character is removed from the property name so that a name
            // wrapped in that character still compares equal to the plain literals ("On Text",
            // "Label", and so on) tested below.
            string strIC = CommonConstants.InvertedComma.ToString();
            pstrPropertyName = pstrPropertyName.Replace(strIC, "");
            List<string> lstItemsToTranslate = new List<string>();
            // This count drives every loop below, so a matched property gives at most one entry
            // per language. Some branches read it again, which gives the same value.
            int intPropertyValCount = CommonConstants.LanguageIdList.Count;

             // All of these button kinds are stored as BitWizard objects, and this branch reads
             // only their On Text and Off Text. A Label request matches nothing here, unlike the
             // BITBUTTON and BITLAMP branches.
             if(_shapeID == DrawingObjects.GOTO||
                _shapeID == DrawingObjects.GOTOPOPUPSCREEN||
                _shapeID == DrawingObjects.NEXT||
                _shapeID == DrawingObjects.PREV||
                _shapeID == DrawingObjects.SET||
                _shapeID == DrawingObjects.RESET||
                _shapeID == DrawingObjects.MOMENTARY||
                _shapeID == DrawingObjects.TOGGLE||
                _shapeID == DrawingObjects.HOLDON||
                _shapeID == DrawingObjects.HOLDOFF||
                _shapeID == DrawingObjects.WRITEVALUETOTAG||
                _shapeID == DrawingObjects.ADDVALUETOTAG||
                _shapeID == DrawingObjects.ADDTAGS||
                _shapeID == DrawingObjects.SUBTRACTTAGS||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG||
                _shapeID == DrawingObjects.PRINT||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS||
                _shapeID == DrawingObjects.PREV_ALARM||
                _shapeID == DrawingObjects.NEXT_ALARM||
                _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK||
                _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
             {
                 intPropertyValCount = CommonConstants.LanguageIdList.Count;
                
                 for (int i = 0; i < intPropertyValCount; i++)
                 {  
                    string strItemValue="";//To add each item

                    if (pstrPropertyName == "On Text")
                    {
                        // The per-language ushort array is turned into a string, and CR LF is then
                        // replaced with the two characters backslash and n so that multi-line text
                        // stays on one line. For example, "Start\r\nMotor " becomes "Start\nMotor"
                        // with a literal backslash after trimming.
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OnTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n","\\n");

                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                    else if (pstrPropertyName == "Off Text")
                    {
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OffTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                 }
             }
             else if (_shapeID == DrawingObjects.BITBUTTON)
             {
                 intPropertyValCount = CommonConstants.LanguageIdList.Count;
                
                 // Same reads as the group above, plus Label. The Label value is added as
                 // converted, with no newline replacement and no trimming.
                 for (int i = 0; i < intPropertyValCount; i++)
                 {  
                    string strItemValue="";//To add each item

                    if (pstrPropertyName == "On Text")
                    {
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OnTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n","\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                    else if (pstrPropertyName == "Off Text")
                    {
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OffTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                    else if (pstrPropertyName == "Label")
                        lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).LblTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.BITLAMP)
             {
                 intPropertyValCount = CommonConstants.LanguageIdList.Count;
                 
                 // Bit lamps are read through the same BitWizard fields as bit buttons, so the
                 // three property names act the same way here.
                 for (int i = 0; i < intPropertyValCount; i++)
                 {  
                    string strItemValue="";//To add each item

                    if (pstrPropertyName == "On Text")
                    {
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OnTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                    else if (pstrPropertyName == "Off Text")
                    {
                        strItemValue = CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).OffTextChar[i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                    else if (pstrPropertyName == "Label")
                        lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((BitWizard)_screenShapes[piShapeIndex]).LblTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.TREND)
             {
                 // The trend, meter and ASCII keypad branches all expose only a per-language Label
                 // array on their own shape class. Any other property name leaves the list empty.
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((Trend)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.XYTREND)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((XYTrend)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.HISTORICALTRENDS)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((HistoricalTrend)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.ANALOGMETER)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((AnalogMeter)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.ADVANGMETER)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((AdvancedAnalogMeter)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.ASCIIKEYPAD)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((AsciiKeypad)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                 }
             }
             else if (_shapeID == DrawingObjects.WORDLAMP)
             {
                 intPropertyValCount = CommonConstants.LanguageIdList.Count;
                
                 // Word lamps offer Label or a numbered state text. Because the test uses
                 // Contains, any name containing "States" takes the second path.
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                    string strItemValue="";//To add each item
                    int inIndex;

                    if (pstrPropertyName == "Label")
                        lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((WordWizard)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                    else if (pstrPropertyName.Contains("States"))
                    {
                        // The number is whatever is left after "States" is removed. For example,
                        // "States3" becomes "3", so the parsed value is 3 and the index is 2. A
                        // name with no digits makes Convert.ToInt32 throw a FormatException.
                        inIndex = Convert.ToInt32(pstrPropertyName.Replace("States", ""));
                        // TextChar is indexed first by state, with the 1-based number shifted down
                        // by one, and then by language i.
                        strItemValue = CommonConstants.UShortArrayToString(((WordWizard)_screenShapes[piShapeIndex]).TextChar[inIndex - 1][i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                 }
             }
             else if (_shapeID == DrawingObjects.WORDBUTTON)
             {
                 intPropertyValCount = CommonConstants.LanguageIdList.Count;
                
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                    string strItemValue="";//To add each item
                    int inIndex;

                    if (pstrPropertyName == "Label")
                        lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((WordWizard)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                    else if (pstrPropertyName.Contains("States"))
                    {
                        // Same parsing as the word lamp branch: "States1" reads TextChar[0][i] of
                        // the WordWizard.
                        inIndex = Convert.ToInt32(pstrPropertyName.Replace("States", ""));
                        strItemValue = CommonConstants.UShortArrayToString(((WordWizard)_screenShapes[piShapeIndex]).TextChar[inIndex - 1][i]);
                        strItemValue = strItemValue.Replace("\r\n", "\\n");
                        lstItemsToTranslate.Add(strItemValue.Trim());
                    }
                 }
             }
             else if (_shapeID == DrawingObjects.MULTIPLEBARGRAPH)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     int inindex;
                     // Bar graph text is read per language as the Label array, the Y-axis caption,
                     // or one bar's X-axis label chosen by a number in the name.
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((BarGraph)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                     else if (pstrPropertyName == "Axis")
                         lstItemsToTranslate.Add(((BarGraph)_screenShapes[piShapeIndex]).YAxisText[i]);
                     else if (pstrPropertyName.Contains("Bar"))
                     {
                         // For example, "Bar2" parses to 2 and reads LabelXaxis[1][i]. A number
                         // below 1 gives a negative index into LabelXaxis.
                         inindex = Convert.ToInt32(pstrPropertyName.Replace("Bar", ""));

                         // Bar numbers above 4 are skipped, so such a request returns an empty
                         // list.
                         if (inindex <= 4)
                             lstItemsToTranslate.Add(((BarGraph)_screenShapes[piShapeIndex]).LabelXaxis[inindex - 1][i]);
                     }
                 }
             }
             else if (_shapeID == DrawingObjects.TEXTWIZARD)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Text")
                     {
                         string strItemValue = "";//To add each item
                         // TextWizard keeps its text as int arrays, so it is converted with
                         // IntArrayToString instead of the ushort converter used elsewhere.
                         strItemValue = CommonConstants.IntArrayToString(((TextWizard)_screenShapes[piShapeIndex]).TextChar[i]);
                         strItemValue = strItemValue.Replace("\r\n", "\\n");
                         lstItemsToTranslate.Add(strItemValue.Trim());
                     }
                 }
             }
             else if (_shapeID == DrawingObjects.KEYPAD)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     // Keypad labels come from LabelTextChar. Key captions are found by the
                     // 1-based number after "Key", which passes through the KeysInformation entry
                     // to its per-language KeyTextChar.
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((Keypad)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                     else if (pstrPropertyName.Contains("Key"))
                     {
                         int inIndex;
                         // For example, "Key12" parses to 12, so
                         // KeysInformation[11].KeyTextChar[i] is read. Key text is not trimmed and
                         // CR LF is left in place.
                         inIndex = Convert.ToInt32(pstrPropertyName.Replace("Key", ""));
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((Keypad)_screenShapes[piShapeIndex]).KeysInformation[inIndex - 1].KeyTextChar[i]));
                     }
                 }
             }
             else if (_shapeID == DrawingObjects.CUSTOMKEYPAD)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((CustomKeypad)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                     else if (pstrPropertyName.Contains("Key"))
                     {
                         int inIndex;
                         // Same key numbering as the plain keypad, applied to the CustomKeypad's
                         // own KeysInformation list.
                         inIndex = Convert.ToInt32(pstrPropertyName.Replace("Key", ""));
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((CustomKeypad)_screenShapes[piShapeIndex]).KeysInformation[inIndex - 1].KeyTextChar[i]));
                     }
                 }
             }
             else if (_shapeID == DrawingObjects.KEYPADWITHTAG)
             {
                 for (int i = 0; i < intPropertyValCount; i++)
                 {
                     if (pstrPropertyName == "Label")
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((KeypadWithTag)_screenShapes[piShapeIndex]).LabelTextChar[i]));
                     else if (pstrPropertyName.Contains("Key"))
                     {
                         int inIndex;
                         // Same key numbering again, applied to KeypadWithTag.
                         inIndex = Convert.ToInt32(pstrPropertyName.Replace("Key", ""));
                         lstItemsToTranslate.Add(CommonConstants.UShortArrayToString(((KeypadWithTag)_screenShapes[piShapeIndex]).KeysInformation[inIndex - 1].KeyTextChar[i]));
                     }
                 }
             }

             // Empty or whitespace-only entries are replaced in place with "---" rather than
             // removed, so the list keeps one position per language. The Trim here is used only
             // for the test, and non-blank entries keep any spaces they had.
             for (int i = 0; i < lstItemsToTranslate.Count; i++)
             {
                 if (lstItemsToTranslate[i].Trim() == "")
                     lstItemsToTranslate[i] = "---";
             }
            // The caller receives the same list that was built above, with the placeholders
            // already applied.
            return lstItemsToTranslate;
        }

        #endregion
    }
} 
