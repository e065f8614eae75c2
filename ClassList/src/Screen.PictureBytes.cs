/*
 * Writes the picture bytes of every object on a screen into an output file stream, in list order,
 * after the text pictures written by WritePictureBytes_ForTT. Each shape is dispatched on its
 * _shapeID: groups go to WriteGroupPictureBytes, most other objects are written once per entry of
 * CommonConstants.LanguageIdList through GetDownloadable, and XY trends get their reference line
 * labels rendered through a scratch TextWizard before the trend itself. Many branches briefly
 * change properties on the live object, such as its simulation language index or its corners
 * shifted by Prizm3ScreenStructure._TopLeftX and _TopLeftY, then put the saved values back right
 * after the write. Every writer here is handed the same stream, so the order of calls fixes the
 * order of the output.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// function used to write the picture bytes associated with the ESS objects
        /// </summary>
        /// <param name="pFileStream">fileStream</param>
        public void WritePictureBytes(FileStream pFileStream)
        {
            //--------------------COMPILED BINARY FOR GENERATING THE PICTURES AND TEXT   TO OUTPUT BINARY-------
            TextWizard tempTextWizard = new TextWizard();
            // Picture bytes from WritePictureBytes_ForTT go first. Every object's bytes come after
            // them in the stream, so the panel reads them in this order.
            // Members of a group are written through this method too (WriteGroupPictureBytes); their
            // text pictures were already written with the group's TT pass, so they are not repeated.
            if (!_screenWritingGroupPictures)
                this.WritePictureBytes_ForTT(pFileStream);
            // Index into _screenShapes. The while condition re-reads Count on every pass, and the
            // index only moves forward at the bottom of the loop, so objects, groups included, are
            // visited one by one in list order. An empty list writes nothing beyond the TT pass
            // above.
            int objCount = 0;

            //iterate through the list of screen objects
            while (objCount < _screenShapes.Count)
            {
               
                // It is called before the group and language dispatch below, for groups as well as
                // for single objects. The cast means any shape that is not a line must be a
                // Rectangular; a different type throws InvalidCastException here.
                if (((Shape)_screenShapes[objCount])._shapeID != DrawingObjects.LINE)
                {
                    ((Rectangular)_screenShapes[objCount]).SetTotalSize();
                }
                // A group is handed over whole with its index, and the language loop below is
                // skipped for it; the index then advances past the group as for any other object.
                if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.GROUP)
                {
                    //changes made to write the screen object
                    this.WriteGroupPictureBytes(pFileStream, objCount);
                }
                else
                {
                    //for index of selected language(especiallly for Bit-button, Bit-lamp)
                    byte tempIndexOfSimulationLang = 0;
                    // Outer language loop: the switch below runs once per language id, with i as
                    // the language index passed to GetDownloadable. Shapes whose id matches no
                    // case, such as lines and XY trends, write nothing in this loop. With an empty
                    // LanguageIdList no single object writes anything here.
                    for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                    {
                        // The casts in each case assume the object's runtime class matches its
                        // _shapeID (BitWizard for bit lamps and bit-style buttons, WordWizard for
                        // word objects, and so on); a mismatch throws InvalidCastException.
                        switch (((Shape)_screenShapes[objCount])._shapeID)
                        {
                            // Bit lamps have their own case, so they never reach the shared body
                            // below; they are written on every language pass.
                            case DrawingObjects.BITLAMP:


                                // The simulation language index is saved first and written back
                                // after the write, so it ends the pass with the value it had
                                // before. Both corners are shifted by the same origin only for the
                                // call: TL (10, 20) and BR (60, 40) with _TopLeftX 100 and
                                // _TopLeftY 50 are written as (110, 70) and (160, 90), then moved
                                // back, so width and height never change.
                                tempIndexOfSimulationLang = ((BitWizard)_screenShapes[objCount]).IndexSimLang;

                                //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                    (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                    (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                //INSERTED FOR  FB-RELATED TEXT GENERATION
                                if ((((BitWizard)_screenShapes[objCount]).FBTag) == true)
                                    ((BitWizard)_screenShapes[objCount]).GetDownloadableOffTextInfo(pFileStream);

                                //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                    (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                    (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                //Changes made to retrive the index of simulation language.
                                ((BitWizard)_screenShapes[objCount]).IndexSimLang = tempIndexOfSimulationLang;
                                // For a lamp with FBTag set, each language contributes the lamp's
                                // bytes followed at once by a GetDownloadableOffTextInfo call, so
                                // two languages give two such pairs in the stream.
                                break;

                            // These stacked labels share one body, which sorts the objects again
                            // by _shapeID: word objects first, then bit-style buttons, then the
                            // remaining ids one at a time. The case list decides which ids reach
                            // that body at all; an id not listed here is not written in this loop.
                            case DrawingObjects.BITBUTTON:                            
                            case DrawingObjects.GOTO:
                            case DrawingObjects.NEXT:
                            case DrawingObjects.PREV:
							case DrawingObjects.GOTOPOPUPSCREEN:
							case DrawingObjects.HIDEPOPUPSCREEN:
                            case DrawingObjects.SET:
                            case DrawingObjects.RESET:
                            case DrawingObjects.MOMENTARY:
                            case DrawingObjects.TOGGLE:
                            case DrawingObjects.HOLDON:
                            case DrawingObjects.HOLDOFF:
                            case DrawingObjects.WRITEVALUETOTAG:
                            case DrawingObjects.ADDVALUETOTAG:
                            case DrawingObjects.SUBTRACTVALUEFROMTAG:
                            case DrawingObjects.ADDTAGS:
                            case DrawingObjects.SUBTRACTTAGS:
                            case DrawingObjects.PRINT:
                            case DrawingObjects.MULTIPLEBARGRAPH:
                            case DrawingObjects.WORDBUTTON:
                            case DrawingObjects.WORDLAMP:
                            case DrawingObjects.TEXTWIZARD:
                            case DrawingObjects.DISPLAYDATACOIL:    //displaydataCoil
                            case DrawingObjects.ANALOGMETER:
                            case DrawingObjects.ADVANGMETER:
                            case DrawingObjects.SPEEDOMETER:
                            case DrawingObjects.BITMAP:
                            case DrawingObjects.ADVANCEDPICTURE:
                            case DrawingObjects.CURSOR:
                            case DrawingObjects.CUSTOMKEYPAD:
                            case DrawingObjects.KEYPAD:
                            case DrawingObjects.KEYPADWITHTAG:
                            case DrawingObjects.ASCIIKEYPAD:
                            case DrawingObjects.HISTORICALTRENDS:
                            case DrawingObjects.TREND:
                            // Alarm navigation, acknowledge and block copy buttons take the
                            // bit-style button path in the shared body.
                            case DrawingObjects.NEXT_ALARM:
                            case DrawingObjects.PREV_ALARM:
                            case DrawingObjects.ACKNOWLEDGE_ALARM:
                            case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                            case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                            case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:                      
                            case DrawingObjects.ALARM:
                                {
                                    // Word buttons and word lamps write everything on the first
                                    // outer pass (i == 0): one call per state and per language,
                                    // with the state outer and the language inner. For 3 states
                                    // and 2 languages that is six calls in the order (state 0,
                                    // lang 0), (0, 1), (1, 0), (1, 1), (2, 0), (2, 1). On later
                                    // outer passes these ids match no writing branch below, so
                                    // nothing is written twice.
                                    if (((((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.WORDBUTTON)
                                        || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.WORDLAMP)) && (i ==0))
                                    {
                                        //for compiled EXE

                                        tempIndexOfSimulationLang = ((WordWizard)_screenShapes[objCount]).IndexSimLang;
                                        // The current state is saved alongside the language index
                                        // because the loop below overwrites both on the live
                                        // object; both are restored after the last call.
                                        byte tempCurrState = ((WordWizard)_screenShapes[objCount]).CurrState;
                                        // With btNoOfStates of zero the loop writes nothing, but
                                        // the saved language index and state are still restored.
                                        for (int it = 0; it < ((WordWizard)_screenShapes[objCount]).ComProp.btNoOfStates; it++)
                                        {

                                            // This inner loop uses its own language index j and
                                            // passes j, not the outer i, to GetDownloadable, which
                                            // is how all languages are covered within the single i
                                            // == 0 pass. PicturByteFlag is set to true before each
                                            // call.
                                            for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                                            {
                                                ((WordWizard)_screenShapes[objCount]).IndexSimLang = Convert.ToByte(j);
                                                ((WordWizard)_screenShapes[objCount]).CurrState = Convert.ToByte(it);
                                                ((WordWizard)_screenShapes[objCount]).PicturByteFlag = true;
                                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, j);
                                            }
                                        }
                                        ((WordWizard)_screenShapes[objCount]).IndexSimLang = tempIndexOfSimulationLang;
                                        ((WordWizard)_screenShapes[objCount]).CurrState = tempCurrState;

                                    }
                                    else
                                        if ((((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.BITBUTTON)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.GOTO)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.NEXT)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.PREV)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.GOTOPOPUPSCREEN)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.SET)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.RESET)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.MOMENTARY)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.TOGGLE)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.HOLDON)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.HOLDOFF)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.WRITEVALUETOTAG)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ADDVALUETOTAG)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ADDTAGS)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.SUBTRACTTAGS)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.PRINT)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.NEXT_ALARM)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.PREV_ALARM)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS) 
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                                            || (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK))
                                        {

                                            // Bit-style buttons follow the same steps as the bit
                                            // lamp case: save the simulation language index, shift
                                            // both corners by the screen origin, write for
                                            // language i, write the off text when FBTag is set,
                                            // shift back and restore the index. The casts require
                                            // these ids to be BitWizard objects.
                                            tempIndexOfSimulationLang = ((BitWizard)_screenShapes[objCount]).IndexSimLang;
                                            //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                            //INSERTED FOR  FB-RELATED TEXT GENERATION
                                            if ((((BitWizard)_screenShapes[objCount]).FBTag) == true)
                                                ((BitWizard)_screenShapes[objCount]).GetDownloadableOffTextInfo(pFileStream);

                                            //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));

                                            //Changes made to retrive the index of simulation language.
                                            ((BitWizard)_screenShapes[objCount]).IndexSimLang = tempIndexOfSimulationLang;


                                        }
                                        else
                                            if ((((Shape)_screenShapes[objCount])._shapeID != DrawingObjects.WORDBUTTON) &&
                                                (((Shape)_screenShapes[objCount])._shapeID != DrawingObjects.WORDLAMP))
                                            {
                                                
                                                // The remaining ids are dispatched one at a time.
                                                // Most branches share one pattern: save the object's
                                                // simulation index, clear PicturByteFlag
                                                // (MouseUpFlag for the ASCII, custom and tag
                                                // keypads), set the index to the current language i,
                                                // write, then restore the saved index.
                                                if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                                                {
                                                    // The saved index goes through Convert.ToByte, which
                                                    // throws OverflowException if SimulationIndex is
                                                    // outside 0 to 255. SimulationIndex is assigned i
                                                    // directly and receives the saved byte back after
                                                    // the write.
                                                    tempIndexOfSimulationLang = Convert.ToByte(((BarGraph)_screenShapes[objCount]).SimulationIndex);
                                                    ((BarGraph)_screenShapes[objCount]).PicturByteFlag = false;
                                                    ((BarGraph)_screenShapes[objCount]).SimulationIndex = i;
                                                    ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                    ((BarGraph)_screenShapes[objCount]).SimulationIndex = tempIndexOfSimulationLang;

                                                }
                                                else
                                                    if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.TREND)
                                                    {
                                                        // Trend: same pattern, with i converted to a byte
                                                        // before it is assigned; Convert.ToByte would throw
                                                        // once a language index passed 255.
                                                        tempIndexOfSimulationLang = Convert.ToByte(((Trend)_screenShapes[objCount]).SimulationIndex);
                                                        ((Trend)_screenShapes[objCount]).PicturByteFlag = false;
                                                        ((Trend)_screenShapes[objCount]).SimulationIndex = Convert.ToByte(i);
                                                        ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                        ((Trend)_screenShapes[objCount]).SimulationIndex = tempIndexOfSimulationLang;

                                                    }
                                                    else
                                                        if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.KEYPAD)
                                                        {
                                                            // Keypad: besides the language index, both corners
                                                            // are shifted by _TopLeftX and _TopLeftY for the
                                                            // call and shifted back afterwards, as for bit
                                                            // lamps, so the stored corners are unchanged after
                                                            // the write.
                                                            tempIndexOfSimulationLang = Convert.ToByte(((Keypad)_screenShapes[objCount]).IndexOfSimulationLanguage);
                                                            ((Keypad)_screenShapes[objCount]).PicturByteFlag = false;
                                                            ((Keypad)_screenShapes[objCount]).IndexOfSimulationLanguage = Convert.ToByte(i);

                                                            //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                                            //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                                            //Changes made to retrive the index of simulation language.
                                                            ((Keypad)_screenShapes[objCount]).IndexOfSimulationLanguage = tempIndexOfSimulationLang;

                                                        }
                                                        else
                                                            if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ANALOGMETER)
                                                            {
                                                                // Analog meter: the same save, set, write and
                                                                // restore sequence on IndexOfSimulation, with no
                                                                // corner shift.
                                                                tempIndexOfSimulationLang = Convert.ToByte(((AnalogMeter)_screenShapes[objCount]).IndexOfSimulation);
                                                                ((AnalogMeter)_screenShapes[objCount]).PicturByteFlag = false;
                                                                ((AnalogMeter)_screenShapes[objCount]).IndexOfSimulation = Convert.ToByte(i);
                                                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                ((AnalogMeter)_screenShapes[objCount]).IndexOfSimulation = tempIndexOfSimulationLang;
                                                            }
                                                            else
                                                                if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ADVANGMETER)
                                                                {
                                                                    // Advanced analog meter: the same sequence as the
                                                                    // analog meter; the write is called on the
                                                                    // AdvancedAnalogMeter reference rather than through
                                                                    // the Rectangular cast used elsewhere.
                                                                    tempIndexOfSimulationLang = Convert.ToByte(((AdvancedAnalogMeter)_screenShapes[objCount]).IndexOfSimulation);
                                                                    ((AdvancedAnalogMeter)_screenShapes[objCount]).PicturByteFlag = false;
                                                                    ((AdvancedAnalogMeter)_screenShapes[objCount]).IndexOfSimulation = Convert.ToByte(i);
                                                                    ((AdvancedAnalogMeter)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                    ((AdvancedAnalogMeter)_screenShapes[objCount]).IndexOfSimulation = tempIndexOfSimulationLang;
                                                                }
                                                                else
                                                                    if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.SPEEDOMETER)
                                                                    {
                                                                        // Speedometer: the same save, set, write and restore
                                                                        // sequence on IndexOfSimulation.
                                                                        tempIndexOfSimulationLang = Convert.ToByte(((SpeedoMeter)_screenShapes[objCount]).IndexOfSimulation);
                                                                        ((SpeedoMeter)_screenShapes[objCount]).PicturByteFlag = false;
                                                                        ((SpeedoMeter)_screenShapes[objCount]).IndexOfSimulation = Convert.ToByte(i);
                                                                        ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                        ((SpeedoMeter)_screenShapes[objCount]).IndexOfSimulation = tempIndexOfSimulationLang;
                                                                    }
                                                                    else
                                                                        if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.HISTORICALTRENDS)
                                                                        {
                                                                            // Historical trend: the same sequence on
                                                                            // SimulationIndex.
                                                                            tempIndexOfSimulationLang = Convert.ToByte(((HistoricalTrend)_screenShapes[objCount]).SimulationIndex);
                                                                            ((HistoricalTrend)_screenShapes[objCount]).PicturByteFlag = false;
                                                                            ((HistoricalTrend)_screenShapes[objCount]).SimulationIndex = Convert.ToByte(i);
                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                            ((HistoricalTrend)_screenShapes[objCount]).SimulationIndex = tempIndexOfSimulationLang;
                                                                        }
                                                                        else
                                                                            if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.TEXTWIZARD)
                                                                            {
                                                                                // Text wizard object: the same sequence on
                                                                                // IndexSimLang, so each language pass writes the
                                                                                // object with that language selected and the
                                                                                // editor's own selection comes back afterwards.
                                                                                tempIndexOfSimulationLang = Convert.ToByte(((TextWizard)_screenShapes[objCount]).IndexSimLang);
                                                                                ((TextWizard)_screenShapes[objCount]).PicturByteFlag = false;
                                                                                ((TextWizard)_screenShapes[objCount]).IndexSimLang = Convert.ToByte(i);
                                                                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                ((TextWizard)_screenShapes[objCount]).IndexSimLang = tempIndexOfSimulationLang;
                                                                            }
                                                                            else
                                                                                if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ASCIIKEYPAD)
                                                                                {
                                                                                    // ASCII keypad: clears MouseUpFlag instead of
                                                                                    // PicturByteFlag, then follows the keypad steps: set
                                                                                    // the language, shift both corners by the screen
                                                                                    // origin, write, shift back, restore the language.
                                                                                    tempIndexOfSimulationLang = Convert.ToByte(((AsciiKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage);
                                                                                    ((AsciiKeypad)_screenShapes[objCount]).MouseUpFlag = false;
                                                                                    ((AsciiKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage = Convert.ToByte(i);

                                                                                    //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                                                                    ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                                                        (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                                                                    ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                                                        (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                                                                    ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                                                                    //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                                                                    ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                                                        (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                    ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                                                        (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                    //Changes made to retrive the index of simulation language.
                                                                                    ((AsciiKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage=tempIndexOfSimulationLang;


                                                                                }
                                                                                else
                                                                                    if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.CUSTOMKEYPAD)
                                                                                    {
                                                                                        // Custom keypad: the same steps as the ASCII keypad.
                                                                                        tempIndexOfSimulationLang = Convert.ToByte(((CustomKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage);
                                                                                        ((CustomKeypad)_screenShapes[objCount]).MouseUpFlag = false;
                                                                                        ((CustomKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage = Convert.ToByte(i);

                                                                                        //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                                                                        ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                                                            (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                                                                        ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                                                            (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                                                                        ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                                                                        //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                                                                        ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                                                            (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                        ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                                                            (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                        //Changes made to retrive the index of simulation language.
                                                                                        ((CustomKeypad)_screenShapes[objCount]).IndexOfSimulationLanguage = tempIndexOfSimulationLang;

                                                                                    }
                                                                                    else
                                                                                        if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.KEYPADWITHTAG)
                                                                                        {
                                                                                            // Keypad with tag: the same steps as the ASCII
                                                                                            // keypad.
                                                                                            tempIndexOfSimulationLang = Convert.ToByte(((KeypadWithTag)_screenShapes[objCount]).IndexOfSimulationLanguage);
                                                                                            ((KeypadWithTag)_screenShapes[objCount]).MouseUpFlag = false;
                                                                                            ((KeypadWithTag)_screenShapes[objCount]).IndexOfSimulationLanguage = Convert.ToByte(i);

                                                                                            //Align properly bitlamp and word lamp points, if ScreenInfo structure having different x or y points
                                                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                                                                            //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                            //Changes made to retrive the index of simulation language.
                                                                                            ((KeypadWithTag)_screenShapes[objCount]).IndexOfSimulationLanguage = tempIndexOfSimulationLang;

                                                                                        }
                                                                                        else
                                                                                            if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ALARM)
                                                                                            {
                                                                                                // Alarm window: written only on the first outer
                                                                                                // pass, with PicturByteFlag set and IndexSimLang set
                                                                                                // to 0, so one alarm gives one write whatever the
                                                                                                // language count. Unlike the branches above, no
                                                                                                // earlier IndexSimLang is saved or restored here.
                                                                                                if (i == 0)
                                                                                                {
                                                                                                    ((NewAlarmWindow)_screenShapes[objCount]).PicturByteFlag = true;
                                                                                                    ((NewAlarmWindow)_screenShapes[objCount]).IndexSimLang = Convert.ToByte(i);
                                                                                                    ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                                if ((((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.ADVANCEDPICTURE) ||
                                                                                                    (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.BITMAP) ||
                                                                                                    (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.CURSOR))
                                                                                                {
                                                                                                    // Advanced pictures, bitmaps and cursors are written
                                                                                                    // once, on the first outer pass only, and for
                                                                                                    // language 0.
                                                                                                    if (i == 0)
                                                                                                    {
                                                                                                        // The corner shift happens only when _BasePopupType
                                                                                                        // is 1; for any other value the picture is written
                                                                                                        // at its stored corners. Example: with
                                                                                                        // _BasePopupType 1 and origin (100, 50), a bitmap at
                                                                                                        // (0, 0)-(32, 32) is written at (100, 50)-(132, 82)
                                                                                                        // and then moved back.
                                                                                                        if (Prizm3ScreenStructure._BasePopupType == 1)
                                                                                                        {
                                                                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX),
                                                                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY));
                                                                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX),
                                                                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY));

                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);

                                                                                                            //REVERT BACK THE PORPERTIES OF ORIGINAL SCREEN OBJECTS
                                                                                                            ((Shape)_screenShapes[objCount]).ShapeTL = new Point((((Shape)_screenShapes[objCount]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX),
                                                                                                                (((Shape)_screenShapes[objCount]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                                            ((Shape)_screenShapes[objCount]).ShapeBR = new Point((((Shape)_screenShapes[objCount]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX),
                                                                                                                (((Shape)_screenShapes[objCount]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY));
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                        }
                                                                                                    }

                                                                                                }

                                                                                                else
                                                                                                {
                                                                                                    // The last branch takes every listed id not handled
                                                                                                    // above. A data entry register is written only on
                                                                                                    // the first pass and only when its ev3ScreenObject
                                                                                                    // thickness exceeds 3; a thickness of 3 or less
                                                                                                    // writes nothing for it.
                                                                                                    if (((Rectangular)_screenShapes[objCount])._shapeID == DrawingObjects.DATAENTRYREGISTER && i == 0)
                                                                                                        if (((RegisterDataEntry)_screenShapes[objCount]).ev3ScreenObject._Thickness > 3)
                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                    // Same rule for display data registers: language 0
                                                                                                    // only, and only with a thickness above 3.
                                                                                                    if (((Rectangular)_screenShapes[objCount])._shapeID == DrawingObjects.DISPLAYDATAREGISTER && i == 0)
                                                                                                        if (((RegisterDisplayData)_screenShapes[objCount]).ev3ScreenObject._Thickness > 3)
                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                    // Same rule for display data coils. Of the ids in
                                                                                                    // the case list, DISPLAYDATACOIL is the one not
                                                                                                    // taken by an earlier branch, so it is the id that
                                                                                                    // arrives here from this switch.
                                                                                                    if (((Rectangular)_screenShapes[objCount])._shapeID == DrawingObjects.DISPLAYDATACOIL && i == 0)
                                                                                                        if (((CoilDisplayData)_screenShapes[objCount]).ev3ScreenObject._Thickness > 3)
                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                    // Same rule for data entry coils: language 0 only,
                                                                                                    // thickness above 3.
                                                                                                    if (((Rectangular)_screenShapes[objCount])._shapeID == DrawingObjects.DATAENTRYCOIL && i == 0)
                                                                                                        if (((CoilDataEntry)_screenShapes[objCount]).ev3ScreenObject._Thickness > 3)
                                                                                                            ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                    // Any id other than these four register and coil
                                                                                                    // types is written on every language pass with the
                                                                                                    // current i.
                                                                                                    if (((Rectangular)_screenShapes[objCount])._shapeID != DrawingObjects.DATAENTRYREGISTER &&
                                                                                                        ((Rectangular)_screenShapes[objCount])._shapeID != DrawingObjects.DISPLAYDATAREGISTER &&
                                                                                                        ((Rectangular)_screenShapes[objCount])._shapeID != DrawingObjects.DATAENTRYCOIL &&
                                                                                                        ((Rectangular)_screenShapes[objCount])._shapeID != DrawingObjects.DISPLAYDATACOIL)
                                                                                                        ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                                                                                }
                                            }

                                }
                               
                                // Ends the shared case body; the next outer pass re-enters the
                                // switch with the next language index.
                                break;

                        }
                    }

                    // XY trends match no case above, so they are written here, after the language
                    // loop: first one label picture per reference line and language, then the
                    // trend itself once per language.
                    if (((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.XYTREND)
                    {
                        // Scratch list of label strings, emptied at the end of every reference
                        // line and language pair, so each round of inserts below starts from an
                        // empty list.
                        List<string> List_Reference_Line_Label = new List<string>();

                        for (int p = 0; p < ((XYTrend)_screenShapes[objCount]).NoofRefLine; p++)
                        {
                            for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                            {
                                // Labels are rendered only when Reference_Line_Label_Check equals
                                // 1; for any other value the loops still run but write no label
                                // bytes.
                                if (((XYTrend)_screenShapes[objCount]).Reference_Line_Label_Check == 1)
                                {
                                    // Shared static flag in CommonConstants, set before the label
                                    // text is rendered; this method never sets it back to false.
                                    CommonConstants._IsXYPlotText = true;

                                    // The loop runs once per entry in the first dimension of
                                    // Reference_Line_Label_TextChar, which is indexed by language,
                                    // and inserts the same label of line p in language j each
                                    // time. With 3 languages the list holds three copies of that
                                    // one string.
                                    for (int count = 0; count < ((XYTrend)_screenShapes[objCount]).Reference_Line_Label_TextChar.Length; count++)
                                    {                                                        
                                        // Reference_Line_Label_TextChar[j][p] must exist, so the
                                        // array needs an entry for every language id, and each
                                        // language entry needs one for every reference line;
                                        // otherwise IndexOutOfRangeException is thrown.
                                        string str = CommonConstants.UShortArrayToString(((XYTrend)_screenShapes[objCount]).Reference_Line_Label_TextChar[j][p]);
                                        // Insert at count is valid because the list starts empty
                                        // for each pair and grows by one per pass, so count always
                                        // equals the current Count.
                                        List_Reference_Line_Label.Insert(count, str);
                                    }
                                    // The single TextWizard created at the top of the method is
                                    // reused for every label; SetDefaultProperties is called
                                    // before the label's own properties are filled in.
                                    tempTextWizard.SetDefaultProperties();
                                    // This left alignment is replaced by the centre alignment set
                                    // a few lines down, which is the value the write sees.
                                    tempTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                    // The label is placed at the origin, so the bottom-right
                                    // corner computed below gives the box size directly.
                                    tempTextWizard.ShapeTL = new Point(Convert.ToInt32(0), Convert.ToInt32(0));
                                    // One row per language entry, matching the number of strings
                                    // the list holds; the rows are sized and filled below.
                                    tempTextWizard.TextChar = new int[((XYTrend)_screenShapes[objCount]).Reference_Line_Label_TextChar.Length][];

                                    tempTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Center);
                                    // Fill and background colours are copied from the trend so the
                                    // label uses the trend's colours.
                                    tempTextWizard.ShapeFillColor = ((XYTrend)_screenShapes[objCount]).ShapeFillColor;
                                    tempTextWizard.ShapeBgColor = ((XYTrend)_screenShapes[objCount]).ShapeBgColor;
                                    // ComProp here is a scratch holder for colour indices:
                                    // background, text and border.
                                    TextWizard.ComProp ColorProperty = new TextWizard.ComProp();
                                    ColorProperty._yBgCol = tempTextWizard.ShapeBgColor;
                                    // Each reference line has its own text colour index, picked
                                    // with p.
                                    ColorProperty._yTextCol = ((XYTrend)_screenShapes[objCount]).RefLineColorIndexxxx[p];
                                    // The palette index selects a row of
                                    // ProductDataInfo.ColorArray, whose columns 0, 1 and 2 are
                                    // passed as red, green and blue. Example: a row holding 255, 0
                                    // and 0 gives pure red. Color.FromArgb throws
                                    // ArgumentException for any component outside 0 to 255.
                                    tempTextWizard.ShapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[Convert.ToInt32(ColorProperty._yTextCol), 0], CommonConstants.ProductDataInfo.ColorArray[Convert.ToInt32(ColorProperty._yTextCol), 1], CommonConstants.ProductDataInfo.ColorArray[Convert.ToInt32(ColorProperty._yTextCol), 2]);

                                    // Font information and the mapped font both come from the
                                    // trend's reference line label settings; the mapped font is
                                    // the one measured below.
                                    tempTextWizard.FontInformation = ((XYTrend)_screenShapes[objCount]).Reference_Line_Label_Font;

                                    tempTextWizard.MappedFont = ((XYTrend)_screenShapes[objCount]).Reference_Line_Label_MappedFont;

                                    // No border width is set, and the border colour index is made
                                    // equal to the background index.
                                    tempTextWizard.ShapeBorder = 0;
                                    ColorProperty._yBorderCol = ColorProperty._yBgCol;

                                    // A 1 by 1 bitmap exists only to obtain a Graphics object for
                                    // MeasureString; nothing is drawn on it.
                                    Bitmap b = new Bitmap(1, 1);
                                    Graphics g = Graphics.FromImage(b);
                                    // Measures the list entry at index j; since every entry holds
                                    // the same string, this is the label of line p in language j.
                                    // The list has one entry per language entry of the array, so j
                                    // stays in range when that array covers every language id.
                                    SizeF size = g.MeasureString(List_Reference_Line_Label[j], tempTextWizard.MappedFont);
                                    // The half-font-size terms cancel, so the width is the
                                    // measured width plus 4 and the height is the font height
                                    // minus 2, each rounded by Convert.ToInt32 to the nearest
                                    // integer (ties to even). Example: width 37.6 and font height
                                    // 15 give a bottom-right corner of (42, 13), so the box from
                                    // (0, 0) is 42 by 13.
                                    tempTextWizard.ShapeBR = new Point(Convert.ToInt32(size.Width - (tempTextWizard.MappedFont.Size / 2) + (tempTextWizard.MappedFont.Size / 2) + 4), Convert.ToInt32(tempTextWizard.MappedFont.Height - 2));


                                    // Each row is sized to the length of its string before any
                                    // characters are stored in it.
                                    for (int k = 0; k < List_Reference_Line_Label.Count; k++)
                                    {
                                        tempTextWizard.TextChar[k] = new int[List_Reference_Line_Label[k].Length];
                                    }

                                    // StringToIntArray receives the row allocated above, so each
                                    // row gets exactly as many entries as its string has
                                    // characters.
                                    for (int k = 0; k < List_Reference_Line_Label.Count; k++)
                                    {
                                        CommonConstants.StringToIntArray(List_Reference_Line_Label[k], tempTextWizard.TextChar[k]);
                                    }

                                    // _bwFlag is set and PicturByteFlag cleared before the write,
                                    // matching the other single-object writes above.
                                    tempTextWizard._bwFlag = true;
                                    // LanguageIndex j ties this label picture to the language
                                    // whose text was measured, and the same j is passed to
                                    // GetDownloadable.
                                    tempTextWizard.LanguageIndex = j;
                                    tempTextWizard.PicturByteFlag = false;

                                    //to write the font information
                                    tempTextWizard.GetDownloadable(pFileStream, j);
                                }
                                // Clearing here, outside the Reference_Line_Label_Check test,
                                // keeps the list empty at the start of every line and language
                                // pair.
                                List_Reference_Line_Label.Clear();
                            }
                        }
                        // The trend itself is written once per language, after all of its label
                        // pictures.
                        for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                        {
                            // Both branches perform the same save, set, write and restore steps on
                            // SimulationIndex; together they cover any language count of one or
                            // more, and an empty list skips the trend entirely.
                            if (CommonConstants.LanguageIdList.Count == 1)
                            {
                                // Same pattern as the other trends: the saved index goes through
                                // Convert.ToByte, PicturByteFlag is cleared, the index is set to i
                                // for the write and restored afterwards.
                                tempIndexOfSimulationLang = Convert.ToByte(((XYTrend)_screenShapes[objCount]).SimulationIndex);
                                ((XYTrend)_screenShapes[objCount]).PicturByteFlag = false;
                                ((XYTrend)_screenShapes[objCount]).SimulationIndex = Convert.ToByte(i);
                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                ((XYTrend)_screenShapes[objCount]).SimulationIndex = tempIndexOfSimulationLang;
                            }
                            else if (CommonConstants.LanguageIdList.Count > 1 && ((Shape)_screenShapes[objCount])._shapeID == DrawingObjects.XYTREND)
                            {
                                // Several languages: the same steps as the single-language branch,
                                // run once for each language index i.
                                tempIndexOfSimulationLang = Convert.ToByte(((XYTrend)_screenShapes[objCount]).SimulationIndex);
                                ((XYTrend)_screenShapes[objCount]).PicturByteFlag = false;
                                ((XYTrend)_screenShapes[objCount]).SimulationIndex = Convert.ToByte(i);
                                ((Rectangular)_screenShapes[objCount]).GetDownloadable(pFileStream, i);
                                ((XYTrend)_screenShapes[objCount]).SimulationIndex = tempIndexOfSimulationLang;
                            }
                        }
                    }
                }
                // Moves to the next object, for groups and single objects alike.
                objCount++;
        }
        }
    }
}
