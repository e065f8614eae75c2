/*
 * Writes the per-language picture bytes of a screen's shapes to a file stream. For each shape, the
 * type-specific code sets the shape's language or simulation index (and sometimes its state or
 * position), calls GetDownloadable, and then puts the saved values back. Several types have their
 * corners moved by Prizm3ScreenStructure._TopLeftX/_TopLeftY for the write and moved back after
 * it. A group writes nothing itself. Instead, _screenShapes is swapped for a copy of the group's
 * member list, the same method runs again, and the list is put back. _screenWritingGroupPictures
 * is set and restored around WritePictureBytes when WriteGroupPictureBytes writes a group's
 * members.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

using System.Xml.Linq;



namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Output follows the order of _screenShapes, and each shape finishes all of its languages
        /// before the next shape starts. With shapes A and B and two languages, a shape written on
        /// every language gives A/lang0, A/lang1, B/lang0, B/lang1. An empty shape list writes
        /// nothing. An empty LanguageIdList writes nothing either, except through group members,
        /// which face the same language loop.
        /// </summary>
        public void WritePictureBytes_ForTT(FileStream pFileStream)
        {
            // _screenShapes is read on every pass. During a group write it holds the group's
            // members, so here i indexes those members and not the top-level shapes.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // A group's members are written in the group's place in the list. continue skips
                // the language loop, so the group object contributes no bytes of its own.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    // This call returns with _screenShapes pointing at the top-level list again,
                    // so the loop's next index is correct.
                    WriteGroupPictureBytes_TT(pFileStream, i);
                    // The group is fully handled by the recursive call, so the per-language code
                    // below must not see it.
                    continue;
                }
                // Holds the shape's index from before the write so it can be restored. It is a
                // byte, so the Convert.ToByte reads below throw OverflowException for an index
                // below 0 or above 255.
                byte originalIndex = 0;
                // The language position j is passed to GetDownloadable as its language argument,
                // and most branches also copy j into the shape's own index.
                for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                {
                    // Only shapes whose ID equals DATAENTRYREGISTER or DATAENTRYCOIL enter the
                    // branches below. A shape with any other ID writes nothing in this pass.
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYREGISTER || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    {
                        // Word button and lamp shapes are written for every state in every
                        // language.
                        if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.WORDBUTTON || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.WORDLAMP)
                        {
                            // The nested loops below already cover every language, so they run
                            // only on the first language pass. Later passes write nothing for this
                            // shape.
                            if (j == 0)
                            {
                                // The language index and current state are saved here because the
                                // loops overwrite both, and the shape must end up as it was.
                                originalIndex = ((WordWizard)_screenShapes[i]).IndexSimLang;
                                // Restored after the state loop, together with originalIndex.
                                byte originalCurrenState = ((WordWizard)_screenShapes[i]).CurrState;
                                // Output is state-major. With 2 states and 3 languages, six writes
                                // come out: state0 lang0..2, then state1 lang0..2. If btNoOfStates
                                // is 0, nothing is written.
                                for (int k = 0; k < ((WordWizard)_screenShapes[i]).ComProp.btNoOfStates; k++)
                                {
                                    // Both the language index and the state are set on the shape,
                                    // and PicturByteFlag is set to true, before each write.
                                    // GetDownloadable also receives l as its language argument.
                                    for (int l = 0; l < CommonConstants.LanguageIdList.Count; l++)
                                    {
                                        ((WordWizard)_screenShapes[i]).IndexSimLang = Convert.ToByte(l);
                                        ((WordWizard)_screenShapes[i]).CurrState = Convert.ToByte(k);
                                        ((WordWizard)_screenShapes[i]).PicturByteFlag = true;
                                        ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, l);
                                    }
                                }
                                ((WordWizard)_screenShapes[i]).IndexSimLang = originalIndex;
                                ((WordWizard)_screenShapes[i]).CurrState = originalCurrenState;
                            }
                        }
                        else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BITBUTTON || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.GOTO ||
                                     ((Shape)_screenShapes[i])._shapeID == DrawingObjects.NEXT || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.PREV ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.GOTOPOPUPSCREEN || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.SET || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.RESET || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.MOMENTARY ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.TOGGLE || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.HOLDON || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.HOLDOFF ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADDVALUETOTAG ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADDTAGS || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.SUBTRACTTAGS ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.PRINT || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.NEXT_ALARM || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.PREV_ALARM ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                                ((Shape)_screenShapes[i])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                        {
                            // Bit-action shapes move by the screen's top-left offset for the write
                            // only. For example, ShapeTL (10,20) with offsets 100 and 50 is
                            // written as (110,70) and then set back to (10,20). The subtraction
                            // must use the same offsets as the addition, or the shape ends up
                            // displaced.
                            originalIndex = ((BitWizard)_screenShapes[i]).IndexSimLang;
                            ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                            ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                            // When FBTag is set, the off-text record follows this language's
                            // picture and is written before the corners move back, so it also sees
                            // the offset position.
                            if (((BitWizard)_screenShapes[i]).FBTag)
                                ((BitWizard)_screenShapes[i]).GetDownloadableOffTextInfo(pFileStream);
                            ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                            ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                            ((BitWizard)_screenShapes[i]).IndexSimLang = originalIndex;
                        }
                        else if (((Shape)_screenShapes[i])._shapeID != DrawingObjects.WORDBUTTON && ((Shape)_screenShapes[i])._shapeID != DrawingObjects.WORDLAMP)
                        {
                            // Each branch below saves the type's own index, points it at language
                            // j, writes, and restores the index. Most also clear PicturByteFlag
                            // before writing.
                            if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                            {
                                // The saved value passes through Convert.ToByte, while j is stored
                                // as an int here.
                                originalIndex = Convert.ToByte(((BarGraph)_screenShapes[i]).SimulationIndex);
                                ((BarGraph)_screenShapes[i]).PicturByteFlag = false;
                                ((BarGraph)_screenShapes[i]).SimulationIndex = j;
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((BarGraph)_screenShapes[i]).SimulationIndex = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.TREND)
                            {
                                // Same save, set, write, restore pattern, using the trend's
                                // SimulationIndex.
                                originalIndex = Convert.ToByte(((Trend)_screenShapes[i]).SimulationIndex);
                                ((Trend)_screenShapes[i]).PicturByteFlag = false;
                                ((Trend)_screenShapes[i]).SimulationIndex = Convert.ToByte(j);
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((Trend)_screenShapes[i]).SimulationIndex = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.XYTREND)
                            {
                                // Same pattern for the XY trend's SimulationIndex.
                                originalIndex = Convert.ToByte(((XYTrend)_screenShapes[i]).SimulationIndex);
                                ((XYTrend)_screenShapes[i]).PicturByteFlag = false;
                                ((XYTrend)_screenShapes[i]).SimulationIndex = Convert.ToByte(j);
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((XYTrend)_screenShapes[i]).SimulationIndex = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.KEYPAD)
                            {
                                // Keypads are also moved by the top-left offset around the write,
                                // in the same way as the bit-action shapes.
                                originalIndex = Convert.ToByte(((Keypad)_screenShapes[i]).IndexOfSimulationLanguage);
                                ((Keypad)_screenShapes[i]).PicturByteFlag = false;
                                ((Keypad)_screenShapes[i]).IndexOfSimulationLanguage = Convert.ToByte(j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);

                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Keypad)_screenShapes[i]).IndexOfSimulationLanguage = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ANALOGMETER)
                            {
                                // The analog meter keeps its language in IndexOfSimulation and
                                // follows the same pattern.
                                originalIndex = Convert.ToByte(((AnalogMeter)_screenShapes[i]).IndexOfSimulation);
                                ((AnalogMeter)_screenShapes[i]).PicturByteFlag = false;
                                ((AnalogMeter)_screenShapes[i]).IndexOfSimulation = Convert.ToByte(j);
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((AnalogMeter)_screenShapes[i]).IndexOfSimulation = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.HISTORICALTRENDS)
                            {
                                // Same pattern for the historical trend's SimulationIndex.
                                originalIndex = Convert.ToByte(((HistoricalTrend)_screenShapes[i]).SimulationIndex);
                                ((HistoricalTrend)_screenShapes[i]).PicturByteFlag = false;
                                ((HistoricalTrend)_screenShapes[i]).SimulationIndex = Convert.ToByte(j);
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((HistoricalTrend)_screenShapes[i]).SimulationIndex = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.TEXTWIZARD)
                            {
                                // Same pattern for the text wizard, which keeps its language in
                                // IndexSimLang.
                                originalIndex = Convert.ToByte(((TextWizard)_screenShapes[i]).IndexSimLang);
                                ((TextWizard)_screenShapes[i]).PicturByteFlag = false;
                                ((TextWizard)_screenShapes[i]).IndexSimLang = Convert.ToByte(j);
                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                ((TextWizard)_screenShapes[i]).IndexSimLang = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ASCIIKEYPAD)
                            {
                                // This keypad type clears MouseUpFlag instead of PicturByteFlag,
                                // and it is moved by the top-left offset around the write.
                                originalIndex = Convert.ToByte(((AsciiKeypad)_screenShapes[i]).IndexOfSimulationLanguage);
                                ((AsciiKeypad)_screenShapes[i]).MouseUpFlag = false;
                                ((AsciiKeypad)_screenShapes[i]).IndexOfSimulationLanguage = Convert.ToByte(j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);

                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                ((AsciiKeypad)_screenShapes[i]).IndexOfSimulationLanguage = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.CUSTOMKEYPAD)
                            {
                                // Same offset and index handling as the ASCII keypad branch above.
                                originalIndex = Convert.ToByte(((CustomKeypad)_screenShapes[i]).IndexOfSimulationLanguage);
                                ((CustomKeypad)_screenShapes[i]).MouseUpFlag = false;
                                ((CustomKeypad)_screenShapes[i]).IndexOfSimulationLanguage = Convert.ToByte(j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);

                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);

                                ((CustomKeypad)_screenShapes[i]).IndexOfSimulationLanguage = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.KEYPADWITHTAG)
                            {
                                // Same offset and index handling as the other keypad branches.
                                originalIndex = Convert.ToByte(((KeypadWithTag)_screenShapes[i]).IndexOfSimulationLanguage);
                                ((KeypadWithTag)_screenShapes[i]).MouseUpFlag = false;
                                ((KeypadWithTag)_screenShapes[i]).IndexOfSimulationLanguage = Convert.ToByte(j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);

                                ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);

                                ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);

                                ((KeypadWithTag)_screenShapes[i]).IndexOfSimulationLanguage = originalIndex;
                            }
                            else if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ALARM)
                            {
                                // The alarm window is written once, on the first language pass,
                                // with PicturByteFlag set to true and IndexSimLang set to 0.
                                if (j == 0)
                                {
                                    ((NewAlarmWindow)_screenShapes[i]).PicturByteFlag = true;
                                    ((NewAlarmWindow)_screenShapes[i]).IndexSimLang = Convert.ToByte(j);
                                    ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                }
                            }
                            else if ((((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADVANCEDPICTURE) ||
                                    (((Shape)_screenShapes[i])._shapeID == DrawingObjects.BITMAP) ||
                                    (((Shape)_screenShapes[i])._shapeID == DrawingObjects.CURSOR))
                            {
                                // Pictures, bitmaps and cursors are written once, on the first
                                // language pass, rather than once per language.
                                if (j == 0)
                                {
                                    // Only when _BasePopupType is 1 is the shape moved by the
                                    // top-left offset around the write. Any other value writes the
                                    // shape at its stored corners.
                                    if (Prizm3ScreenStructure._BasePopupType == 1)
                                    {
                                        ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                        ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                        ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                        ((Shape)_screenShapes[i]).ShapeTL = new Point(((Shape)_screenShapes[i]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                        ((Shape)_screenShapes[i]).ShapeBR = new Point(((Shape)_screenShapes[i]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[i]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    }
                                    else
                                    {
                                        ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                    }
                                }
                            }
                            else
                            {
                                // The remaining types are written once, on the first language
                                // pass.
                                if (j == 0)
                                {
                                    // A coil data-entry object is written only when its thickness
                                    // is above 3. For example, a thickness of 4 writes and a
                                    // thickness of 3 writes nothing.
                                    if (((Rectangular)_screenShapes[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                                        if (((CoilDataEntry)_screenShapes[i]).ev3ScreenObject._Thickness > 3)
                                            ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                    // A coil display object uses the same thickness test as the
                                    // coil data-entry object.
                                    if (((Rectangular)_screenShapes[i])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                                        if (((CoilDisplayData)_screenShapes[i]).ev3ScreenObject._Thickness > 3)
                                            ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                    // This excludes the two register types and the two coil types.
                                    // The coil types are therefore written at most once, through
                                    // the thickness tests above, and register types never reach
                                    // the unconditional write.
                                    if (((Rectangular)_screenShapes[i])._shapeID != DrawingObjects.DATAENTRYREGISTER && ((Rectangular)_screenShapes[i])._shapeID != DrawingObjects.DISPLAYDATAREGISTER &&
                                        ((Rectangular)_screenShapes[i])._shapeID != DrawingObjects.DATAENTRYCOIL && ((Rectangular)_screenShapes[i])._shapeID != DrawingObjects.DISPLAYDATACOIL)
                                        ((Rectangular)_screenShapes[i]).GetDownloadable(pFileStream, j);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set while WriteGroupPictureBytes writes the members of a group through
        /// WritePictureBytes, which then leaves out its text-picture (TT) pass: the group's
        /// members already went through WriteGroupPictureBytes_TT in that pass.
        /// </summary>
        private bool _screenWritingGroupPictures = false;

        /// <summary>
        /// Runs pWrite with the screen's shape list replaced by the members of the group at
        /// piGroupIndex, so that the group's members are written by the same per-type code and
        /// in the same order as top-level objects (nested groups recurse the same way). The
        /// screen's list is put back afterwards, also on an exception.
        /// </summary>
        private void WithGroupMembersAsShapes(int piGroupIndex, System.Action pWrite)
        {
            // If the index is out of range or not a group, the method returns without running
            // pWrite, so nothing is written for that index.
            if (piGroupIndex < 0 || piGroupIndex >= _screenShapes.Count || ((Shape)_screenShapes[piGroupIndex])._shapeID != DrawingObjects.GROUP)
                return;
            // Keeps the caller's list so it can be restored. Each nested group level saves and
            // restores its own list.
            System.Collections.ArrayList arrSavedShapes = _screenShapes;
            try
            {
                // The write code sees a new list that holds the same shape objects as
                // ShapesInGroup. Index, state and position changes made during the write therefore
                // land on the group's own members.
                _screenShapes = new System.Collections.ArrayList(((Group)arrSavedShapes[piGroupIndex]).ShapesInGroup);
                // Any group among the members calls back into this method, which swaps in that
                // group's members one level deeper.
                pWrite();
            }
            finally
            {
                // Restoring in finally keeps an exception in the write from leaving the screen
                // pointing at a group's members.
                _screenShapes = arrSavedShapes;
            }
        }

        /// <summary>
        /// Picture bytes of the members of the group at piGroupIndex, written as
        /// WritePictureBytes writes top-level objects (without a second TT pass).
        /// </summary>
        private void WriteGroupPictureBytes(FileStream pFileStream, int piGroupIndex)
        {
            // The previous flag value is saved rather than later reset to false. A nested group
            // sees true and restores true, and only the outermost call restores the original
            // value.
            bool blSaved = _screenWritingGroupPictures;
            _screenWritingGroupPictures = true;
            try
            {
                // The delegate captures pFileStream, so the group's members go to the same stream
                // at its current position, directly after the bytes written so far.
                WithGroupMembersAsShapes(piGroupIndex, delegate { WritePictureBytes(pFileStream); });
            }
            finally
            {
                // Restored in finally, so the flag is not left set if the members' write throws.
                _screenWritingGroupPictures = blSaved;
            }
        }

        /// <summary>
        /// Text pictures (TT pass) of the members of the group at piGroupIndex, written as
        /// WritePictureBytes_ForTT writes top-level objects.
        /// </summary>
        private void WriteGroupPictureBytes_TT(FileStream pFileStream, int piGroupIndex)
        {
            // No flag is set here. The recursive WritePictureBytes_ForTT handles nested groups in
            // the same way as top-level groups.
            WithGroupMembersAsShapes(piGroupIndex, delegate { WritePictureBytes_ForTT(pFileStream); });
        }
    }
}
