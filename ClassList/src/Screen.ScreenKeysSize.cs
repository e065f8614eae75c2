/*
 * Computes the byte sizes and key counts a screen needs when it is written out. It walks the
 * shapes that GetButtonIndices reports, asks each touch-capable shape to size itself, and sums the
 * results. It also reads and writes parts of the screen's binary record through a FileStream:
 * associated screen numbers as 2-byte values, per-port block lists bounded by a stored byte size,
 * and three task lists whose counts come from _screenPrizm3. Another group of helpers supports
 * redo and undo by pushing shape snapshots or index lists onto _screenRedoActionStack and
 * replaying position, font, group and property changes against _screenShapes and
 * _screenSelectedShapes, which all of these methods share. SetTransparentProperty and StringToByte
 * are small helpers for matching background colours and encoding text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace ClassList
{
    public partial class Screen
    {
        #region Class methods
        /// <summary>
        /// Sums touch-key byte sizes over every shape index returned by GetButtonIndices. Each
        /// shape first recomputes its size with SetTouchKeyByteSize, and only then is its stored
        /// value read, so each size call must come before the read beside it. Groups are opened one
        /// level deep and each member is tested on its own. Per-key keypads add TouchKeyByte plus 2
        /// for each counted key, while single-entry shapes add TouchKeyByte alone. Example: a
        /// stand-alone keypad of three ONE-style keys sized 10, 12 and 8 adds 12 + 14 + 10 = 36.
        /// </summary>
        private int GetTotalScreenKeysSize()
        {
            // Running total of bytes; it stays 0 when GetButtonIndices returns an empty array.
            int result = 0;
            // Each index is used directly on _screenShapes and cast to Shape, so every index must
            // be in range and point at a Shape.
            int[] arrRegister = GetButtonIndices();

            for (int i = 0; i < arrRegister.Length; i++)
            {
                // A group contributes the sum of its qualifying members rather than a size of its
                // own.
                if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[arrRegister[i]]).ShapesInGroup.Count; j++)
                    {
                        // Members that IsAddButtonIndex rejects are skipped with no size call at
                        // all.
                        if (IsAddButtonIndex(((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])))
                        {
                            // Bitmaps and text wizards inside a group never add bytes.
                            if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID != DrawingObjects.BITMAP && ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID != DrawingObjects.TEXTWIZARD)
                            {
                                if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.WORDBUTTON)
                                {
                                    ((WordWizard)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize();
                                    // Word buttons keep their size in
                                    // TaskList4AllStates.iTouchKeyByte rather than in a
                                    // TouchKeyByte member, and no extra 2 bytes are added for
                                    // them.
                                    result += ((WordWizard)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TaskList4AllStates.iTouchKeyByte;
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.KEYPAD)
                                {
                                    // TotalKeysForAKeypadStyle bounds the loop, so KeysInformation
                                    // must hold at least that many entries.
                                    for (int k = 0; k < ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TotalKeysForAKeypadStyle; k++)
                                    {
                                        switch ((int)((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].KeyStyleForEachKey)
                                        {
                                            // A single key is sized and counted on its own, at its
                                            // TouchKeyByte plus 2.
                                            case (int)KeyStyle.ONE:
                                                ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                result += ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                break;
                                            // Two-key and four-key blocks share the rule below,
                                            // which counts a block once.
                                            case (int)KeyStyle.FOUR_IN_ONE:
                                            case (int)KeyStyle.TWO_IN_ONE:
                                                // Only the key whose index equals StyleFirstKey
                                                // counts; the other keys of the block add nothing.
                                                // Example: keys 4 to 7 forming one FOUR_IN_ONE block
                                                // with StyleFirstKey 4 add TouchKeyByte + 2 only
                                                // when k is 4.
                                                if (k == ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].StyleFirstKey)
                                                {
                                                    ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                    result += ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                }
                                                break;
                                            case (int)KeyStyle.THREE_IN_ONE:
                                                // A three-key block is also counted only at
                                                // StyleFirstKey, but there the same key is sized and
                                                // added twice, so the block contributes 2 ×
                                                // (TouchKeyByte + 2); with TouchKeyByte 6 that is
                                                // 16.
                                                if (k == ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].StyleFirstKey)
                                                {
                                                    ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                    result += ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                    ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                    result += ((Keypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                }
                                                break;

                                            // Any other key style adds nothing for that key.
                                            default:
                                                break;
                                        }

                                    }
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.ASCIIKEYPAD)
                                {
                                    // Inside a group, ASCII keypad keys count only when their
                                    // style is ONE; keys of every other style are skipped.
                                    for (int k = 0; k < ((AsciiKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).NumberOfKeys; k++)
                                    {
                                        int keyStyle = (int)((AsciiKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].KeyStyleForEachKey;
                                        switch (keyStyle)
                                        {
                                            case (int)KeyStyle.ONE:
                                                ((AsciiKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                result += ((AsciiKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.CUSTOMKEYPAD)
                                {
                                    // Custom keypads hold NoOfCol × NoOfRow keys; with 4 columns
                                    // and 3 rows, keys 0 to 11 are checked, and only the ONE-style
                                    // keys add bytes.
                                    for (int k = 0; k < ((CustomKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).NoOfCol * ((CustomKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).NoOfRow; k++)
                                    {
                                        int keyStyle = (int)((CustomKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].KeyStyleForEachKey;
                                        switch (keyStyle)
                                        {
                                            case (int)KeyStyle.ONE:
                                                ((CustomKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                result += ((CustomKeypad)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.KEYPADWITHTAG)
                                {
                                    // Keypads with tags use the same NoOfCol × NoOfRow range and
                                    // the same ONE-only rule as custom keypads.
                                    for (int k = 0; k < ((KeypadWithTag)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).NoOfCol * ((KeypadWithTag)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).NoOfRow; k++)
                                    {
                                        int keyStyle = (int)((KeypadWithTag)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].KeyStyleForEachKey;
                                        switch (keyStyle)
                                        {
                                            case (int)KeyStyle.ONE:
                                                ((KeypadWithTag)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize(k);
                                                result += ((KeypadWithTag)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).KeysInformation[k].TouchKeyByte + 2;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.MULTIPLEBARGRAPH ||
                                        ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.WORDLAMP
                                        || ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.ANALOGMETER || ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.ADVANGMETER
                                        || ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.ADVANCEDPICTURE || ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.CURSOR
                                        || ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.TREND ||
                                        ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.HISTORICALTRENDS
                                        ||((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.TREND ||
                                        ((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.XYTREND) { }

                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                                {
                                    ((RegisterDataEntry)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize();
                                    // Bar graphs, word lamps, meters, pictures, cursors and trends
                                    // inside a group match the empty branch above and add nothing.
                                    // Data entry registers add their TouchKeyByte with no extra 2
                                    // bytes.
                                    result += ((RegisterDataEntry)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TouchKeyByte;
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.ALARM)
                                {
                                    ((NewAlarmWindow)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize();
                                    // Alarm windows in a group count as a single entry sized by
                                    // their own SetTouchKeyByteSize.
                                    result += ((NewAlarmWindow)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TouchKeyByte;
                                }
                                else if (((Shape)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j])._shapeID == DrawingObjects.DATAENTRYCOIL)
                                {
                                    ((CoilDataEntry)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize();
                                    // Grouped coil entries are sized without first receiving
                                    // ScreenNumber, unlike stand-alone ones.
                                    result += ((CoilDataEntry)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TouchKeyByte;
                                }
                                else
                                {
                                    ((BitWizard)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).SetTouchKeyByteSize();
                                    // Any member that no earlier test matched is cast to
                                    // BitWizard, so every other shape type reaching this point
                                    // must be a BitWizard or the cast throws InvalidCastException.
                                    result += ((BitWizard)((Group)_screenShapes[arrRegister[i]]).ShapesInGroup[j]).TouchKeyByte;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Stand-alone shapes are sized directly, without the IsAddButtonIndex filter
                    // or the bitmap and text wizard exclusion applied to group members.
                    if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.WORDBUTTON)
                    {
                        ((WordWizard)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        result += ((WordWizard)_screenShapes[arrRegister[i]]).TaskList4AllStates.iTouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.WORDLAMP) { }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.KEYPAD)
                    {
                        // Same block rules as keypads inside groups: ONE keys count one by one,
                        // two-key and four-key blocks count once at StyleFirstKey, and three-key
                        // blocks count twice at StyleFirstKey.
                        for (int k = 0; k < ((Keypad)_screenShapes[arrRegister[i]]).TotalKeysForAKeypadStyle; k++)
                        {
                            switch ((int)((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].KeyStyleForEachKey)
                            {
                                case (int)KeyStyle.ONE:
                                    ((Keypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                                    result += ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                                    break;
                                case (int)KeyStyle.FOUR_IN_ONE:
                                case (int)KeyStyle.TWO_IN_ONE:
                                    if (k == ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].StyleFirstKey)
                                    {
                                        ((Keypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                                        result += ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                                    }
                                    break;
                                case (int)KeyStyle.THREE_IN_ONE:
                                    if (k == ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].StyleFirstKey)
                                    {
                                        ((Keypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                                        result += ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                                        ((Keypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                                        result += ((Keypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    {
                        ((CoilDataEntry)_screenShapes[arrRegister[i]]).ScreenNumber = ScreenNumber;
                        ((CoilDataEntry)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // ScreenNumber is copied onto the coil entry before SetTouchKeyByteSize
                        // runs, so the sizing can use it; the size is added with no extra 2 bytes.
                        result += ((CoilDataEntry)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    {
                        ((RegisterDataEntry)_screenShapes[arrRegister[i]]).ScreenNumber = ScreenNumber;
                        ((RegisterDataEntry)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // Register entries likewise get the screen's ScreenNumber before they are
                        // sized.
                        result += ((RegisterDataEntry)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.ANALOGMETER)
                    {
                        ((AnalogMeter)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // Stand-alone analog meters add their size, whereas meters inside a group
                        // fall into the empty branch and add nothing.
                        result += ((AnalogMeter)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.ADVANGMETER)
                    {
                        ((AdvancedAnalogMeter)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // Advanced meters follow the same rule as analog meters: counted when
                        // stand-alone, not counted in a group.
                        result += ((AdvancedAnalogMeter)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.ALARM)
                    {
                        ((NewAlarmWindow)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // Alarm windows count as one entry here as well.
                        result += ((NewAlarmWindow)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.KEYPADPASSWORD)
                    {
                        // Password keypads size every key whatever its style and add TouchKeyByte
                        // + 2 for each one; 10 keys of 4 bytes give 60.
                        for (int k = 0; k < ((KeypadPassword)_screenShapes[arrRegister[i]]).NumberOfKeys; k++)
                        {
                            ((KeypadPassword)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                            result += ((KeypadPassword)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                        }
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.ASCIIKEYPAD)
                    {
                        // Stand-alone ASCII keypads count every key, while grouped ones count only
                        // ONE-style keys.
                        for (int k = 0; k < ((AsciiKeypad)_screenShapes[arrRegister[i]]).NumberOfKeys; k++)
                        {
                            ((AsciiKeypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                            result += ((AsciiKeypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                        }
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.CUSTOMKEYPAD)
                    {
                        // Every one of the NoOfCol × NoOfRow keys is counted here, with no style
                        // check.
                        for (int k = 0; k < ((CustomKeypad)_screenShapes[arrRegister[i]]).NoOfCol * ((CustomKeypad)_screenShapes[arrRegister[i]]).NoOfRow; k++)
                        {
                            ((CustomKeypad)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                            result += ((CustomKeypad)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                        }
                    }
                    else if (((Shape)_screenShapes[arrRegister[i]])._shapeID == DrawingObjects.KEYPADWITHTAG)
                    {
                        // Keypads with tags also count all NoOfCol × NoOfRow keys when
                        // stand-alone.
                        for (int k = 0; k < ((KeypadWithTag)_screenShapes[arrRegister[i]]).NoOfCol * ((KeypadWithTag)_screenShapes[arrRegister[i]]).NoOfRow; k++)
                        {
                            ((KeypadWithTag)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize(k);
                            result += ((KeypadWithTag)_screenShapes[arrRegister[i]]).KeysInformation[k].TouchKeyByte + 2;
                        }
                    }
                    else
                    {
                        ((BitWizard)_screenShapes[arrRegister[i]]).SetTouchKeyByteSize();
                        // Every stand-alone shape that none of the tests above matched is treated
                        // as a BitWizard, including word lamps only because of the empty branch
                        // earlier.
                        result += ((BitWizard)_screenShapes[arrRegister[i]]).TouchKeyByte;
                    }
                }
            }

            // result is already an int, so the conversion returns it unchanged.
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Adds GetShapeAnimationBytes over every shape in _screenShapes, not only the buttons that
        /// GetButtonIndices reports; an empty list gives 0.
        /// </summary>
        private int GetAnimationBytes()
        {
            int result = 0;

            for (int index = 0; index < _screenShapes.Count; index++)
            {
                // Each element is cast to Shape, so every entry must derive from Shape.
                result += ((Shape)_screenShapes[index]).GetShapeAnimationBytes();
            }

            return result;
        }

        /// <summary>
        ///  Total number of buttons
        /// </summary>
        private short GetTotalNumberOfKeys()
        {
            // Keypads, password keypads, ASCII keypads and alarm windows report their own totals
            // through GetTotalDownloadKeys, and every other button counts as one. Example: a
            // keypad reporting 12 keys plus two bit buttons gives 14.
            short noOfKeys = 0;
            // Uses the same indices as GetTotalScreenKeysSize, but groups are not opened here, so
            // a group counts as a single key.
            int[] arrButtonIndex = GetButtonIndices();

            for (int i = 0; i < arrButtonIndex.Length; i++)
            {
                if (((Shape)_screenShapes[arrButtonIndex[i]])._shapeID == DrawingObjects.KEYPAD)
                    noOfKeys += ((Keypad)_screenShapes[arrButtonIndex[i]]).GetTotalDownloadKeys((Keypad)_screenShapes[arrButtonIndex[i]]);
                else if (((Shape)_screenShapes[arrButtonIndex[i]])._shapeID == DrawingObjects.KEYPADPASSWORD)
                    noOfKeys += ((KeypadPassword)_screenShapes[arrButtonIndex[i]]).GetTotalDownloadKeys((KeypadPassword)_screenShapes[arrButtonIndex[i]]);
                else if (((Shape)_screenShapes[arrButtonIndex[i]])._shapeID == DrawingObjects.ASCIIKEYPAD)
                    noOfKeys += ((AsciiKeypad)_screenShapes[arrButtonIndex[i]]).GetTotalDownloadKeys((AsciiKeypad)_screenShapes[arrButtonIndex[i]]);
                else if (((Shape)_screenShapes[arrButtonIndex[i]])._shapeID == DrawingObjects.ALARM)
                    noOfKeys += ((NewAlarmWindow)_screenShapes[arrButtonIndex[i]]).GetTotalDownloadKeys((NewAlarmWindow)_screenShapes[arrButtonIndex[i]]);
                else
                    noOfKeys++;
            }
            return noOfKeys;
        }

        /// <summary>
        /// Reads piAssScreenCount screen numbers of two bytes each and appends them to
        /// _screenArrAssScreenNo, after any entries already there. A count of 0 reads nothing and
        /// leaves the template fields unchanged.
        /// </summary>
        private void ReadAssociatedScreenNumbers(FileStream pFileStream, int piAssScreenCount)
        {
            byte[] scrNoTemplID = new byte[2];
            for (int i = 0; i < piAssScreenCount; i++)
            {
                pFileStream.Read(scrNoTemplID, 0, scrNoTemplID.Length);
                // MAKEUSHORT combines the two bytes; WriteAssociatedScreenNumbers writes the
                // values back through RawSerialize, so the two must agree on byte order.
                _screenArrAssScreenNo.Add(CommonConstants.MAKEUSHORT(scrNoTemplID[0], scrNoTemplID[1]));
            }
            // Any non-zero count marks the screen as using templates and stores the count; 3
            // associated screens set _screenNoOfTemplates to 3.
            if (piAssScreenCount > 0)
            {
                _screenUseTemplate = true;
                _screenNoOfTemplates = Convert.ToUInt16(piAssScreenCount);
            }
        }

        /// <summary>
        /// Writes every entry of _screenArrAssScreenNo as a 2-byte unsigned value with no count
        /// prefix, so the count has to be supplied separately, as ReadAssociatedScreenNumbers takes
        /// it as a parameter.
        /// </summary>
        private void WriteAssociatedScreenNumbers(FileStream pFileStream)
        {
            byte[] scrNoTemplID = new byte[2];
            for (int i = 0; i < _screenArrAssScreenNo.Count; i++)
            {
                // Convert.ToUInt16 throws OverflowException for a stored value outside 0 to 65535.
                scrNoTemplID = CommonConstants.RawSerialize(Convert.ToUInt16(_screenArrAssScreenNo[i]));
                pFileStream.Write(scrNoTemplID, 0, scrNoTemplID.Length);
            }
        }

       

        /// <summary>
        /// Reads three task lists in fixed order: _ToalBSTasks tasks into _screenBSTaskIDList, then
        /// _TotalWSTasks into _screenWSTaskIDList, then _TotalAHTasks into _screenAHTaskIDList. The
        /// counts must already be loaded into _screenPrizm3 and the stream must sit at the first
        /// task, since each TaskManager.ReadTask call advances it.
        /// </summary>
        private void ReadScreenTasksListInfo(FileStream pFilestream)
        {
            for (int i = 0; i < _screenPrizm3._ToalBSTasks; i++)
            {
                _screenBSTaskIDList.Add(TaskManager.ReadTask(pFilestream));
            }
            for (int i = 0; i < _screenPrizm3._TotalWSTasks; i++)
            {
                _screenWSTaskIDList.Add(TaskManager.ReadTask(pFilestream));
            }
            for (int i = 0; i < _screenPrizm3._TotalAHTasks; i++)
            {
                _screenAHTaskIDList.Add(TaskManager.ReadTask(pFilestream));
            }
        }

        /// <summary>
        /// Replays a break-group step. It first pushes a MakeGroup action holding the group indices
        /// onto the redo stack, then breaks the group. An empty index list does nothing.
        /// </summary>
        private void RedoBreakGroupAction(ArrayList parrGroupIndex)
        {
            if (parrGroupIndex.Count > 0)
            {
                _screenRedoActionStack.PushAction(ActionID.MakeGroup, parrGroupIndex);
               
                // When _screenType is 1, only the first selected shape is broken, and only if
                // IsBitWizardObjectIndex rejects it; other screen types call the parameterless
                // BreakGroup.
                if (_screenType == 1)
                {
                    if (!IsBitWizardObjectIndex(Convert.ToInt32(_screenSelectedShapes[0])))
                        BreakGroup(Convert.ToInt32(_screenSelectedShapes[0]), false, true);
                }
                else
                    BreakGroup();
            }
        }

        /// <summary>
        /// The data holds either a Font at index 0 or, when that slot is null, a byte at index 1
        /// for the other ChangeFont overload, so both slots must exist in the null case.
        /// </summary>
        private void RedoFontChange(ArrayList parrFontChangeData)
        {
            if (parrFontChangeData[0] == null)
                ChangeFont(Convert.ToByte(parrFontChangeData[1]), false);
            else
                ChangeFont((Font)parrFontChangeData[0], false);
        }

        /// <summary>
        /// The data is a flat list of triples: z-level, top-left Point, bottom-right Point. Each
        /// z-level is mapped to a current index with GetShapeIndex and both corners of that shape
        /// are set. Example: [5, (10,20), (110,80)] moves the shape at z-level 5 to that rectangle.
        /// </summary>
        private void RedoMultiChange(ArrayList parrMultiChangeData)
        {
            for (int i = 0; i < parrMultiChangeData.Count; i += 3)
            {
                // Shapes are found by z-level rather than stored index, so the replay follows a
                // shape even if its list position has changed.
                int shapeIndex = GetShapeIndex(Convert.ToInt32(parrMultiChangeData[i]));

                // An unknown z-level ends the whole replay there: earlier triples stay applied and
                // later ones are skipped.
                if (shapeIndex == -1)
                    return;

                Point tl = (Point)parrMultiChangeData[i + 1]; // Add the top left in previous position asscociated with zlevel.
                Point br = (Point)parrMultiChangeData[i + 2]; // Add the Bottom Right in previous position Asscociated with zlevel.
                ((Shape)_screenShapes[shapeIndex]).SetTopLeft(tl.X, tl.Y);
                ((Shape)_screenShapes[shapeIndex]).SetBottomRight(br.X, br.Y);
            }
        }

        /// <summary>
        /// Removes every selected shape from _screenShapes and then empties the selection.
        /// </summary>
        private void RedoMultiAdd()
        {
            // Indices are sorted high to low so that each removal leaves the indices still to be
            // removed unchanged. In ascending order, removing index 2 first would shift the shape
            // at 6 down to 5, and the next removal of 5 would take it.
            IComparer desc = new myDescendingClass();
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, desc);

            for (int i = 0; i < _screenSelectedShapes.Count; i++) // _screenSelectedShapes contains indices for each object to be removed.
                _screenShapes.RemoveAt((int)_screenSelectedShapes[i]);

            _screenSelectedShapes.Clear();// clear the list containing the indices of removed objects.
        }

        /// <summary>
        /// Builds a MultiAdd redo action from the selected shapes, in selection order, and pushes
        /// it only when something is selected. RedoMultiAdd empties _screenSelectedShapes, so if it
        /// runs first this pushes nothing; the push has to come before the removal.
        /// </summary>
        private void RedoPushMultiAddAction()
        {
            ArrayList arrData = new ArrayList();
            for (int i = 0; i < _screenSelectedShapes.Count; i++)  // _screenSelectedShapes contains indices for each selected object.
            {
                // The shapes themselves are stored, not new objects, unlike
                // RedoPushPropertyChange, which builds a separate object for each one.
                arrData.Add(_screenShapes[(int)_screenSelectedShapes[i]]);
            }
            arrData.TrimToSize();

            if (arrData.Count > 0)
                _screenRedoActionStack.PushAction(ActionID.MultiAdd, arrData);
        }

        /// <summary>
        /// Restores saved shape snapshots: each snapshot replaces whichever selected shape has the
        /// same ObjectID. Snapshots whose shape is not selected are ignored, and the selection
        /// indices are left as they were.
        /// </summary>
        private void UndoPropertyChange(ArrayList parrActionData)
        {
            for (int i = 0; i < parrActionData.Count; i++)
            {
                Shape tmp = (Shape)parrActionData[i];
                for (int j = 0; j < _screenSelectedShapes.Count; j++)
                {
                    if (((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[j])]).ObjectID == tmp.ObjectID)
                    {
                        // The snapshot object itself takes the slot, so later edits to that shape
                        // also change the object held in parrActionData.
                        _screenShapes[Convert.ToInt32(_screenSelectedShapes[j])] = tmp;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search returning the index of the first shape with the given z-level, or -1 when
        /// none matches, including when the list is empty.
        /// </summary>
        private int GetShapeIndex(int piZLevel)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeZLevel == piZLevel)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Writes each block-list entry as a port byte, a 2-byte node address, a 2-byte block
        /// count, one zero byte, and then each block number in 2 bytes. An entry with 3 blocks
        /// takes 1 + 2 + 2 + 1 + 6 = 12 bytes, and ReadScreenBlockList expects exactly this layout.
        /// </summary>
        private void WriteScreenBlockList(FileStream pFileStream)
        {
            byte[] usBlock = new byte[2];
            for (int i = 0; i < _screenBlockObjectList.Count; i++)
            {
                pFileStream.WriteByte(_screenBlockObjectList[i]._btPort);

                usBlock = CommonConstants.RawSerialize(_screenBlockObjectList[i]._usNodeAddress);
                pFileStream.Write(usBlock, 0, usBlock.Length);

                // Convert.ToUInt16 throws OverflowException if an entry holds more than 65535
                // block numbers.
                usBlock = CommonConstants.RawSerialize(Convert.ToUInt16(_screenBlockObjectList[i]._usBlockNumber.Count));
                pFileStream.Write(usBlock, 0, usBlock.Length);

                // Padding byte; the reader skips one byte at the same place.
                pFileStream.WriteByte(0);

                for (int j = 0; j < _screenBlockObjectList[i]._usBlockNumber.Count; j++)
                {
                    usBlock = CommonConstants.RawSerialize(_screenBlockObjectList[i]._usBlockNumber[j]);
                    pFileStream.Write(usBlock, 0, usBlock.Length);
                }
            }
        }

        /// <summary>
        /// Reads entries until the stream has moved _ScreenBlocksSize bytes past its starting
        /// position, so that size must be loaded into _screenPrizm3 first. The limit is checked
        /// only between entries, so it must equal the exact total of the entries written.
        /// </summary>
        private void ReadScreenBlockList(FileStream pFileStream)
        {
            byte bPort;
            UInt16 usDevAdd;
            UInt16 usNumBlock;
            byte[] usBlock = new byte[2];
            long screenBlockPosition = pFileStream.Position;
            List<UInt16> lstUsBlockNumbers = new List<UInt16>();
            // Example: a size of 12 with one 3-block entry ends after a single pass, because the
            // position has then moved by 12.
            while (pFileStream.Position < (screenBlockPosition + Convert.ToInt64(_screenPrizm3._ScreenBlocksSize)))
            {
                bPort = Convert.ToByte(pFileStream.ReadByte());
                pFileStream.Read(usBlock, 0, 2);
                usDevAdd = CommonConstants.MAKEUSHORT(usBlock[0], usBlock[1]);
                pFileStream.Read(usBlock, 0, 2);
                usNumBlock = CommonConstants.MAKEUSHORT(usBlock[0], usBlock[1]);
                // Skips the padding byte that WriteScreenBlockList writes after the count.
                pFileStream.ReadByte();
                // One list is reused for every entry; GenerateScreenBlockObject copies the numbers
                // into a new list, so clearing it here leaves entries already stored unchanged.
                lstUsBlockNumbers.Clear();
                for (int j = 0; j < Convert.ToInt32(usNumBlock); j++)
                {
                    pFileStream.Read(usBlock, 0, 2);
                    lstUsBlockNumbers.Add(CommonConstants.MAKEUSHORT(usBlock[0], usBlock[1]));
                }
                GenerateScreenBlockObject(bPort, usDevAdd, lstUsBlockNumbers);
            }
        }

        /// <summary>
        /// Builds a BlockList with its own copy of the block numbers and appends it to
        /// _screenBlockObjectList, so the caller can reuse its list afterwards.
        /// </summary>
        private void GenerateScreenBlockObject(Byte pbtNodePort, UInt16 pusNodeAddress, List<UInt16> plstUsBlockNumbers)
        {
            CommonConstants.BlockList itemScreenBlock = new CommonConstants.BlockList();
            itemScreenBlock._usBlockNumber = new List<UInt16>();
            itemScreenBlock._btPort = pbtNodePort;
            itemScreenBlock._usNodeAddress = pusNodeAddress;
            for (int i = 0; i < plstUsBlockNumbers.Count; i++)
                itemScreenBlock._usBlockNumber.Add(plstUsBlockNumbers[i]);

            _screenBlockObjectList.Add(itemScreenBlock);
        }

        

        /// <summary>
        /// Set Transperent property of the shapes for the changed background color. Which is not transparent
        /// previously but now has the same BG color as that of prevbackground color.
        /// </summary>
        /// <param name="ScreenBackgroundColorIndex">Index of the background color choosen for the container</param>
        private void SetTransparentProperty(byte ScreenBackgroundColorIndex)
        {
            // Only shapes whose general background index equals the new screen colour are changed;
            // all others keep their current flags.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if ((_screenShapes[i] as Shape).ev3ScreenObject._BGColor == ScreenBackgroundColorIndex)
                {
                    // Bit wizards track transparency separately for their on text and off text,
                    // each set by comparing that text's label background index with the screen
                    // colour.
                    if (IsBitWizardObject((_screenShapes[i] as Shape)._shapeID))
                    {
                        if (((BitWizard)_screenShapes[i]).OnTextInfo._txtinfoLblTxtBgColIndex == ScreenBackgroundColorIndex)
                            ((BitWizard)_screenShapes[i]).OnTextTransperantColor = true;
                        else
                            ((BitWizard)_screenShapes[i]).OnTextTransperantColor = false;

                        if (((BitWizard)_screenShapes[i]).OffTextInfo._txtinfoLblTxtBgColIndex == ScreenBackgroundColorIndex)
                            ((BitWizard)_screenShapes[i]).OffTextTransperantColor = true;
                        else
                            ((BitWizard)_screenShapes[i]).OffTextTransperantColor = false;
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.ANALOGMETER)
                    {
                        // Meters, keypads and bar graphs compare their own background colour field
                        // and set IsShapeTransparent to the result of that comparison.
                        if ((_screenShapes[i] as AnalogMeter).CommonInfo._btIndexOfBgColor == ScreenBackgroundColorIndex)
                            (_screenShapes[i] as Shape).IsShapeTransparent = true;
                        else
                            (_screenShapes[i] as Shape).IsShapeTransparent = false;
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.ADVANGMETER)
                    {
                        if ((_screenShapes[i] as AdvancedAnalogMeter).CommonInfo._btIndexOfBgColor == ScreenBackgroundColorIndex)
                            (_screenShapes[i] as Shape).IsShapeTransparent = true;
                        else
                            (_screenShapes[i] as Shape).IsShapeTransparent = false;
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.KEYPAD)
                    {
                        if ((_screenShapes[i] as Keypad).KeyPadBGColor == ScreenBackgroundColorIndex)
                            (_screenShapes[i] as Shape).IsShapeTransparent = true;
                        else
                            (_screenShapes[i] as Shape).IsShapeTransparent = false;
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                    {
                        if ((_screenShapes[i] as BarGraph).BargraphBackColor == ScreenBackgroundColorIndex)
                            (_screenShapes[i] as Shape).IsShapeTransparent = true;
                        else
                            (_screenShapes[i] as Shape).IsShapeTransparent = false;
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDBUTTON ||
                        (_screenShapes[i] as Shape)._shapeID == DrawingObjects.WORDLAMP)
                    {
                        // Each state is compared in turn and each comparison overwrites
                        // IsShapeTransparent, so the value left is the one from the last state;
                        // with 3 states it follows TextBGColor[2].
                        for (int j = 0; j < (_screenShapes[i] as WordWizard).ComProp.btNoOfStates; j++)
                        {
                            if ((_screenShapes[i] as WordWizard).TextBGColor[j] == ScreenBackgroundColorIndex)
                                (_screenShapes[i] as Shape).IsShapeTransparent = true;
                            else
                                (_screenShapes[i] as Shape).IsShapeTransparent = false;
                        }
                    }
                    else if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.TEXTWIZARD)
                    {
                        // Text wizards compare CommonProperty._yBgCol; any shape type that none of
                        // these branches matches is made transparent outright once its background
                        // matches.
                        if ((_screenShapes[i] as TextWizard).CommonProperty._yBgCol == ScreenBackgroundColorIndex)
                            (_screenShapes[i] as Shape).IsShapeTransparent = true;
                        else
                            (_screenShapes[i] as Shape).IsShapeTransparent = false;
                    }
                    else
                    {
                        (_screenShapes[i] as Shape).IsShapeTransparent = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves a new object built by createObject for each selected shape and pushes them as a
        /// PropertyChange action, only when something is selected.
        /// </summary>
        private void RedoPushPropertyChange()
        {
            ArrayList arrData = new ArrayList();
            if (_screenSelectedShapes.Count > 0)
            {
                Shape temp;
                uint tmpId;
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                {
                    tmpId = ((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[i])]).ObjectID;
                    temp = createObject((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[i])], false);
                    // The ObjectID is copied onto the new object so that UndoPropertyChange can
                    // match it back to the live shape with the same id.
                    temp.ObjectID = tmpId;
                    arrData.Add(temp);
                }
                _screenRedoActionStack.PushAction(ActionID.PropertyChange, arrData);
            }
        }

        /// <summary>
        /// ASCII gives one byte per character and replaces characters outside 0 to 127 with '?'.
        /// Unicode here is UTF-16 little-endian, with two bytes for each character in the basic
        /// plane, so "AB" becomes 2 bytes in ASCII or 4 bytes in Unicode. A null string throws
        /// ArgumentNullException.
        /// </summary>
        private byte[] StringToByte(string strtoConvert, bool pIsAscii)
        {
            Encoding isoEncoding = Encoding.ASCII;
            Encoding unicodeEncoding = Encoding.Unicode;
            if (pIsAscii)
            {
                return Encoding.ASCII.GetBytes(strtoConvert);
            }
            else
                return Encoding.Unicode.GetBytes(strtoConvert);
        }

        

        
        #endregion Class methods

    }
}
