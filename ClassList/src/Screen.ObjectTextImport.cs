/*
 * Copies per-language texts from an imported object text file onto the shapes of one screen, and
 * writes this screen's object text lines out to a shared file. ImportObjectsInformation finds the
 * first entry in _screenShapes whose ObjectID matches and checks its type name. It then passes
 * that entry's list index and the text columns to SetText and marks the screen as changed. SetText
 * branches on the shape kind. For each imported language it looks for the configured language slot
 * with the same id, and every branch except the action buttons also requires the same name in
 * plstLanguageNotPresent at that position. It then fills the shape's per-language character arrays
 * and byte lengths, cutting some fields to fixed limits and turning "\n" into CR LF in place in
 * the caller's columns. ExportObjectsInfo wraps a caller-owned FileStream in a UTF-8 writer for
 * one screen's lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Stores imported per-language text on the screen shape at piShapeIndex; _shapeID picks
        /// which cast is applied and which text fields are filled. Each pstrLanguageText[k] holds
        /// one text field with one entry per imported language, indexed the same way as
        /// piLanguageIds. The return value is always ImportObjectErrorsAndWarnings.None in this
        /// method, so callers learn nothing of skipped entries from it.
        /// </summary>
        private ImportObjectErrorsAndWarnings SetText(DrawingObjects _shapeID, Int32 piShapeIndex, List<int> piLanguageIds, string[][] pstrLanguageText, List<string> plstLanguageNotPresent)
        {
            // Never changed below, so every path returns None.
            ImportObjectErrorsAndWarnings eImportObjectErrorsAndWarnings = ImportObjectErrorsAndWarnings.None;
            List<string> lstExisting_Languages = new List<string>();
            // Count of configured languages, used as the bound of each inner loop. The shape's
            // per-language arrays are indexed only below this count.
            int iLanguageIndex;
            // Position in the imported data. It indexes piLanguageIds, plstLanguageNotPresent and
            // the row inside each text column, so each column must have at least
            // piLanguageIds.Count entries.
            int iTagIndex;
            // Position in CommonConstants.LanguageIdList and the slot written on the shape. A
            // language configured third lands in slot 2 whatever its position in the import.
            int iTextIndex;

            // Each branch reads this count again before its loops, so this first value is never
            // the one the loops use.
            iLanguageIndex = CommonConstants.LanguageIdList.Count;

            // All these action buttons share the BitWizard on/off text layout and expect exactly
            // two text columns. Unlike the branches below, this one does not consult
            // plstLanguageNotPresent, so text is written for every matching language whether or
            // not that list is empty.
            if(_shapeID == DrawingObjects.GOTO || _shapeID == DrawingObjects.GOTOPOPUPSCREEN || _shapeID==DrawingObjects.NEXT ||
                _shapeID==DrawingObjects.PREV || _shapeID==DrawingObjects.SET || _shapeID==DrawingObjects.RESET || _shapeID==DrawingObjects.MOMENTARY ||
                _shapeID==DrawingObjects.TOGGLE || _shapeID==DrawingObjects.HOLDON || _shapeID==DrawingObjects.HOLDOFF || 
                _shapeID==DrawingObjects.WRITEVALUETOTAG || _shapeID==DrawingObjects.ADDVALUETOTAG || _shapeID==DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS || _shapeID ==DrawingObjects.SUBTRACTVALUEFROMTAG || _shapeID==DrawingObjects.PRINT ||
                _shapeID==DrawingObjects.ACKNOWLEDGE_ALARM || _shapeID==DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                _shapeID==DrawingObjects.PREV_ALARM || _shapeID==DrawingObjects.NEXT_ALARM || _shapeID==DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
            {
                // For action buttons the inner bound comes from the configured list, so
                // OnTextChar, OnTextLength, OffTextChar and OffTextLength on the shape need at
                // least that many slots.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Outer loop walks the imported languages; the inner loop finds the configured
                // slot with the same id. iTextIndex, not iTagIndex, selects the slot on the shape,
                // so import order need not match configured order.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Each imported language is compared with each configured one. Three imported
                    // and four configured languages give twelve id comparisons, and an imported id
                    // hits at most once unless configured ids repeat.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        {
                            // A language id with no configured match writes nothing; a duplicate
                            // id in the configured list would write the same text into each
                            // matching slot.
                            if(piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Any other column count leaves the shape untouched for this
                                // language.
                                if(pstrLanguageText.Length == 2)
                                {
                                    // "---" marks a cell with no text, and such a cell keeps
                                    // whatever text the shape already had. The column null check
                                    // comes first so the index is never applied to a missing
                                    // column.
                                    if(pstrLanguageText[0] != null && pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // The two-character escape "\n" becomes a real CR LF pair
                                        // before the length is taken. Both are two characters, so
                                        // "A\nB" stays 4 long and the byte length matches the
                                        // stored array.
                                        if(pstrLanguageText[0][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[0][iTagIndex] = pstrLanguageText[0][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                        // The array is sized to the string just above, so the
                                        // helper fills it exactly; Convert.ToByte throws
                                        // OverflowException for text longer than 255 characters.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex]);
                                    }

                                    // Same rules as the on text, for the off text in column 1.
                                    if(pstrLanguageText[1] != null && pstrLanguageText[1][iTagIndex] != "---" && pstrLanguageText[1][iTagIndex] != null)
                                    {
                                        // The converted string is written back into
                                        // pstrLanguageText, so the caller's array holds CR LF text
                                        // after this call. A later pass over the same array finds
                                        // no "\n" and leaves the text as it is.
                                        if(pstrLanguageText[1][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[1][iTagIndex] = pstrLanguageText[1][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex] = new UInt16[pstrLanguageText[1][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[1][iTagIndex].Length);

                                        // Off text fills its own array and length, independent of
                                        // the on text.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[1][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_shapeID == DrawingObjects.BITBUTTON)
            {
                // Bit buttons carry on, off and a label, so three columns are required.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Bit buttons walk imported languages outside and configured languages inside, as
                // the action buttons do. Only the name test and the three-column layout differ.
                for (iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // iTextIndex again names the slot written on the shape. The name test below
                    // reads plstLanguageNotPresent at iTagIndex, not at iTextIndex.
                    for (iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // From here on, text is written only when plstLanguageNotPresent is
                        // non-empty and its entry at iTagIndex names the configured language. That
                        // list is indexed by iTagIndex, so when non-empty it must be at least as
                        // long as piLanguageIds. When it is empty, nothing at all is written for
                        // this shape.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // Name and id must both match the same configured entry before
                            // anything is written.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly three columns: 0 is on text, 1 is off text, 2 is the
                                // label.
                                if (pstrLanguageText.Length == 3)
                                {
                                    // Same skip rules as elsewhere: a null column, a null cell or
                                    // "---" leaves the old text in place.
                                    if (pstrLanguageText[0] != null && pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Example: an on text typed as ON\nRUN, seven characters
                                        // with a backslash and an n, becomes ON, CR, LF, RUN. It
                                        // is still seven characters, so both the array and
                                        // OnTextLength are 7.
                                        if (pstrLanguageText[0][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[0][iTagIndex] = pstrLanguageText[0][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                        // The slot was given a fresh array just before this call,
                                        // so the earlier on text for this language is replaced as
                                        // a whole. Slots of other languages keep their own arrays.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex]);
                                    }

                                    // Off text, handled the same way as the on text.
                                    if (pstrLanguageText[1] != null && pstrLanguageText[1][iTagIndex] != "---" && pstrLanguageText[1][iTagIndex] != null)
                                    {
                                        // The off text conversion also writes back into the
                                        // caller's column 1, the same way as the on text in column
                                        // 0.
                                        if (pstrLanguageText[1][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[1][iTagIndex] = pstrLanguageText[1][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex] = new UInt16[pstrLanguageText[1][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[1][iTagIndex].Length);

                                        // An empty cell is neither null nor "---", so it passes
                                        // the test above. It leaves a zero-length array with
                                        // OffTextLength 0, which clears the off text, while only
                                        // "---" or null keeps the old text.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[1][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex]);
                                    }

                                    // Label text is stored as given: it gets no "\n" conversion
                                    // and no cut.
                                    if (pstrLanguageText[2] != null && pstrLanguageText[2][iTagIndex] != "---" && pstrLanguageText[2][iTagIndex] != null)
                                    {
                                        ((BitWizard)this._screenShapes[piShapeIndex]).LblTextChar[iTextIndex] = new UInt16[pstrLanguageText[2][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).LblTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[2][iTagIndex].Length);

                                        // The label length goes into LblTextLength, so the same
                                        // 255-character byte limit applies.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[2][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).LblTextChar[iTextIndex]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_shapeID == DrawingObjects.BITLAMP)
            {
                // Bit lamps use the same three-column BitWizard layout as bit buttons.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Bit lamps use the same loop order as bit buttons: imported languages outside,
                // configured languages inside.
                for (iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // A configured slot is filled only when both the name in
                    // plstLanguageNotPresent and the id match that same entry. A match on only one
                    // of them writes nothing.
                    for (iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // With an empty plstLanguageNotPresent the Count test fails first and the
                        // indexer is never reached. An empty list therefore raises no index error
                        // but stops every lamp text from being written.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The name matched at this configured index, so the id is compared at
                            // the same index. A name and an id that belong to different configured
                            // entries fail here.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly three columns: on, off and label.
                                if (pstrLanguageText.Length == 3)
                                {
                                    // Column 0 is the on text. Each column is null-checked before
                                    // its cell is read, so a missing column skips only that field.
                                    if (pstrLanguageText[0] != null && pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // The conversion runs before the length is taken. Both
                                        // forms have the same length, so OnTextLength equals the
                                        // length as typed.
                                        if (pstrLanguageText[0][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[0][iTagIndex] = pstrLanguageText[0][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OnTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                        // OnTextLength was set from this same string, so the
                                        // stored length and the content stay paired for this slot.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OnTextChar[iTextIndex]);
                                    }

                                    // Column 1, the off text, is tested on its own. A "---" in
                                    // column 0 does not stop the off text from being set, and the
                                    // reverse also holds.
                                    if (pstrLanguageText[1] != null && pstrLanguageText[1][iTagIndex] != "---" && pstrLanguageText[1][iTagIndex] != null)
                                    {
                                        // As for the on text, the converted value is written back
                                        // into the caller's column.
                                        if (pstrLanguageText[1][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[1][iTagIndex] = pstrLanguageText[1][iTagIndex].Replace("\\n", "\r\n");

                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex] = new UInt16[pstrLanguageText[1][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).OffTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[1][iTagIndex].Length);

                                        // If Convert.ToByte above throws for an off text over 255
                                        // characters, this call is not reached. The slot then
                                        // keeps the new, unfilled array next to its old
                                        // OffTextLength.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[1][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).OffTextChar[iTextIndex]);
                                    }

                                    // As for bit buttons, the label gets no "\n" conversion.
                                    if (pstrLanguageText[2] != null && pstrLanguageText[2][iTagIndex] != "---" && pstrLanguageText[2][iTagIndex] != null)
                                    {
                                        ((BitWizard)this._screenShapes[piShapeIndex]).LblTextChar[iTextIndex] = new UInt16[pstrLanguageText[2][iTagIndex].Length];
                                        ((BitWizard)this._screenShapes[piShapeIndex]).LblTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[2][iTagIndex].Length);

                                        // The label is the last of the three fields. Its stored
                                        // length is the raw cell length, because no conversion
                                        // runs on it.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[2][iTagIndex], ((BitWizard)this._screenShapes[piShapeIndex]).LblTextChar[iTextIndex]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.TREND)
            {
                // Trend labels hold at most 12 characters.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Trend branch: the same loop order as above, with one column and labels cut to 12
                // characters.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The slot index chosen here indexes
                    // LabelTextChar and LabelTextLength on the Trend.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // Names are compared with ordinary string equality, which is ordinal and
                        // case-sensitive, so "english" does not match "English".
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the same configured entry whose name matched
                            // above.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Only a single label column is accepted.
                                if(pstrLanguageText.Length == 1)
                                {
                                    // This column itself is not null-checked, so for this shape
                                    // type pstrLanguageText[0] must be present.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Longer text keeps its first 12 characters: a
                                        // 15-character label is stored as 12, and the array and
                                        // byte length both use the cut text.
                                        if(pstrLanguageText[0][iTagIndex].Length > 12)
                                        {
                                            ((Trend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(12).Length];
                                            ((Trend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(12).Length);

                                            // The cut string is passed here as well, so array
                                            // size, stored length and content all agree.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(12), ((Trend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((Trend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((Trend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Text of exactly 12 characters takes this branch
                                            // unchanged. An empty cell gives a zero-length label
                                            // with LabelTextLength 0.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((Trend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.XYTREND)
            {
                // XY trend labels follow the same 12-character cut as trends.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // XY trend loops mirror the trend branch, with imported languages outside and
                // configured languages inside.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the XYTrend slot
                    // written below.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The same name gate as the other branches: no entry at iTagIndex, or a
                        // different name, means no write for this pairing.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the configured entry whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Only a one-column row is accepted. A row with two columns leaves
                                // the XY trend label untouched.
                                if(pstrLanguageText.Length == 1)
                                {
                                    // Column 0 is read directly. A null column throws
                                    // NullReferenceException here rather than being skipped.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Example: "Temperature A1" (14 chars) is stored as
                                        // "Temperature ".
                                        if(pstrLanguageText[0][iTagIndex].Length > 12)
                                        {
                                            ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(12).Length];
                                            ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(12).Length);

                                            // Remove(12) is evaluated three times on the same
                                            // source string. Each call gives the same 12
                                            // characters, so the array size, the stored length and
                                            // the content agree.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(12), ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Labels of 12 characters or fewer are stored as
                                            // given, including an empty one that clears the slot.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((XYTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.HISTORICALTRENDS)
            {
                // Historical trend labels follow the same 12-character rule.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Historical trends use the same imported-outer, configured-inner loop order.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the
                    // HistoricalTrend slot written below.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate works as in the other branches. An empty
                        // plstLanguageNotPresent blocks every historical trend label.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id is compared at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly one column is required here.
                                if(pstrLanguageText.Length == 1)
                                {
                                    // A null or "---" cell keeps the current label. An empty
                                    // string passes and clears it.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Example: "Boiler Outlet Temp", 18 characters, is stored
                                        // as "Boiler Outle".
                                        if(pstrLanguageText[0][iTagIndex].Length > 12)
                                        {
                                            ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(12).Length];
                                            ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(12).Length);

                                            // The cut string supplies the content, matching the
                                            // 12-slot array and the length of 12 just stored.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(12), ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Labels of up to 12 characters are stored whole. At
                                            // most 12 is far below the 255 that Convert.ToByte
                                            // accepts.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((HistoricalTrend)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.ANALOGMETER)
            {
                // Analog meter labels are also cut at 12 characters.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Analog meters follow the same loop order and single-column rule as the trend
                // branches.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the AnalogMeter
                    // slot written below.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate reads plstLanguageNotPresent at the imported position and
                        // compares it with the configured LanguageName.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the same configured entry as the name.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // A one-column row is required.
                                if(pstrLanguageText.Length == 1)
                                {
                                    // A null or "---" cell leaves the meter label unchanged.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // The test is strictly greater than 12, so a 13-character
                                        // label loses one character and a 12-character label loses
                                        // none.
                                        if(pstrLanguageText[0][iTagIndex].Length > 12)
                                        {
                                            ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(12).Length];
                                            ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(12).Length);

                                            // The array, the length and the content all come from
                                            // the 12-character cut.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(12), ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Short labels are copied at full length into a fresh
                                            // array for this slot.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((AnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_shapeID == DrawingObjects.ADVANGMETER)
            {
                // Advanced analog meter labels follow the same 12-character cut.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Advanced analog meters use the same single-column, 12-character rules as analog
                // meters.
                for (iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the
                    // AdvancedAnalogMeter slot written below.
                    for (iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // Both the name and the id must match for a slot to be written.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id check is made at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Only a one-column row is accepted.
                                if (pstrLanguageText.Length == 1)
                                {
                                    // A null or "---" cell keeps the current label, and an empty
                                    // string clears it.
                                    if (pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        if (pstrLanguageText[0][iTagIndex].Length > 12)
                                        {
                                            ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(12).Length];
                                            ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(12).Length);

                                            // Only the first 12 characters reach the shape.
                                            // Nothing of the rest of the cell is kept.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(12), ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Labels within the limit are stored unchanged.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((AdvancedAnalogMeter)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_shapeID == DrawingObjects.ASCIIKEYPAD)
            {
                // The ASCII keypad label is cut at 21 characters. Only the character array is set
                // here; no label length field is written for this shape.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // The ASCII keypad uses the same loop order, but a 21-character limit.
                for (iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the AsciiKeypad
                    // slot written below.
                    for (iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // An empty plstLanguageNotPresent blocks every ASCII keypad label, as in
                        // the other name-gated branches.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the configured entry whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // A one-column row is required.
                                if (pstrLanguageText.Length == 1)
                                {
                                    // A null or "---" cell keeps the label. Column 0 itself is
                                    // read without a null check.
                                    if (pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Text of 22 characters or more keeps its first 21.
                                        if (pstrLanguageText[0][iTagIndex].Length > 21)
                                        {
                                            ((AsciiKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(21).Length];
                                            // The array and its content both come from the
                                            // 21-character cut. Example: a 25-character label
                                            // keeps its first 21.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(21), ((AsciiKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((AsciiKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            // Labels of 21 characters or fewer are stored whole.
                                            // An empty cell leaves a zero-length array.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((AsciiKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_shapeID == DrawingObjects.WORDLAMP)
            {
                // Word lamps take 33 columns: column 0 is the label and columns 1 to 32 are the
                // texts for the 32 states.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Word lamps: imported languages outside, configured languages inside. Each match
                // writes a label plus up to 32 state texts.
                for (iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the WordWizard
                    // slot used for the label and for every state.
                    for (iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate must pass before any of the 33 fields is looked at.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id is compared at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Any other column count skips the shape for this language.
                                if (pstrLanguageText.Length == 33)
                                {
                                    // The label is neither converted nor cut, and column 0 is not
                                    // null-checked.
                                    if (pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                        ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                        // The label is not cut, so Convert.ToByte above throws
                                        // OverflowException for a label over 255 characters. The
                                        // state texts of this language are then never reached.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                    }

                                    // State i comes from column i + 1, so column 1 feeds state 0
                                    // and column 32 feeds state 31.
                                    for (int i = 0; i < 32; i++)
                                    {
                                        // The column count is exactly 33 here, so i + 1 runs from
                                        // 1 to 32 and never leaves the array. Each state column is
                                        // null-checked, unlike the label column.
                                        if (pstrLanguageText[i + 1] != null && pstrLanguageText[i + 1][iTagIndex] != "---" && pstrLanguageText[i + 1][iTagIndex] != null)
                                        {
                                            // State texts do get the "\n" to CR LF conversion,
                                            // unlike the label.
                                            if (pstrLanguageText[i + 1][iTagIndex].Contains("\\n"))
                                                pstrLanguageText[i + 1][iTagIndex] = pstrLanguageText[i + 1][iTagIndex].Replace("\\n", "\r\n");

                                            ((WordWizard)this._screenShapes[piShapeIndex]).TextChar[i][iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Length];
                                            ((WordWizard)this._screenShapes[piShapeIndex]).TextLength[i, iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Length);

                                            // TextLength is a two-dimensional array indexed
                                            // [state, language], while TextChar is jagged
                                            // [state][language].
                                            CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex], ((WordWizard)this._screenShapes[piShapeIndex]).TextChar[i][iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.WORDBUTTON)
            {
                // Word buttons use the same WordWizard layout as word lamps: one label column plus
                // 32 state columns.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Word buttons walk the languages in the same order as word lamps.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the WordWizard
                    // slot written for the label and for each state.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The same name gate: plstLanguageNotPresent at iTagIndex must equal the
                        // configured LanguageName.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the same configured entry.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly 33 columns are required. Any other count leaves the word
                                // button untouched for this language.
                                if(pstrLanguageText.Length == 33)
                                {
                                    // Column 0 is the label. A null or "---" cell keeps the old
                                    // label, and the state loop still runs.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                        ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                        // The label is stored at full length with no "\n"
                                        // conversion. A label over 255 characters makes
                                        // Convert.ToByte above throw first.
                                        CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((WordWizard)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                    }

                                    // Columns 1 to 32 map to states 0 to 31.
                                    for(int i = 0; i < 32; i++)
                                    {
                                        // A "---" in one state column skips only that state. The
                                        // other states of the same language are still written.
                                        if(pstrLanguageText[i+1] != null && pstrLanguageText[i+1][iTagIndex] != "---" && pstrLanguageText[i+1][iTagIndex] != null)
                                        {
                                            // The state text conversion writes back into the
                                            // caller's column, so the array passed in is changed
                                            // by this call.
                                            if (pstrLanguageText[i + 1][iTagIndex].Contains("\\n"))
                                                pstrLanguageText[i + 1][iTagIndex] = pstrLanguageText[i + 1][iTagIndex].Replace("\\n", "\r\n");

                                            ((WordWizard)this._screenShapes[piShapeIndex]).TextChar[i][iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Length];
                                            ((WordWizard)this._screenShapes[piShapeIndex]).TextLength[i, iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Length);

                                            // TextChar[i] must already hold one slot per
                                            // configured language, because only the element at
                                            // iTextIndex is replaced here.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex], ((WordWizard)this._screenShapes[piShapeIndex]).TextChar[i][iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.MULTIPLEBARGRAPH)
            {
                // Bar graphs take 6 columns: a label (14 chars), a Y-axis caption (12) and four
                // X-axis labels (12 each).
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Bar graphs walk the languages in the same order, and one matching pair writes up
                // to six fields.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the BarGraph
                    // slot for the label, the Y-axis text and each X-axis label.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate applies as in the other branches.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id is compared at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly six columns are required. A row with five or seven
                                // columns writes no bar graph text.
                                if(pstrLanguageText.Length == 6)
                                {
                                    // Column 0, the label, is read without a null check on the
                                    // column.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // A label longer than 14 keeps its first 14 characters.
                                        if(pstrLanguageText[0][iTagIndex].Length > 14)
                                        {
                                            ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(14).Length];
                                            ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(14).Length);

                                            // Example: "Tank Level Overview", 19 characters, is
                                            // stored as "Tank Level Ove", with LabelTextLength 14.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(14), ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Labels of 14 characters or fewer are stored whole.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((BarGraph)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }

                                    // The Y-axis caption is stored as a string, not as a character
                                    // array, so no byte length is written.
                                    if(pstrLanguageText[1] != null && pstrLanguageText[1][iTagIndex] != "---" && pstrLanguageText[1][iTagIndex] != null)
                                    {
                                        // Example: "Pressure (bar)", 14 characters, becomes
                                        // "Pressure (ba". The string itself is stored, not a
                                        // character array.
                                        if(pstrLanguageText[1][iTagIndex].Length > 12)
                                            ((BarGraph)this._screenShapes[piShapeIndex]).YAxisText[iTextIndex] = pstrLanguageText[1][iTagIndex].Remove(12);
                                        else
                                            ((BarGraph)this._screenShapes[piShapeIndex]).YAxisText[iTextIndex] = pstrLanguageText[1][iTagIndex];
                                    }

                                    // Columns 2 to 5 feed X-axis labels 0 to 3.
                                    for(int i = 0; i < 4; i++)
                                    {
                                        // Each X-axis column is null-checked before its cell is
                                        // read, so a missing column skips only that axis label.
                                        if (pstrLanguageText[i + 2] != null && pstrLanguageText[i + 2][iTagIndex] != "---" && pstrLanguageText[i + 2][iTagIndex] != null)
                                        {
                                            // X-axis labels keep at most 12 characters and are
                                            // stored as strings in LabelXaxis[i] at this language
                                            // slot, so LabelXaxis[i] must already exist.
                                            if (pstrLanguageText[i + 2][iTagIndex].Length > 12)
                                                ((BarGraph)this._screenShapes[piShapeIndex]).LabelXaxis[i][iTextIndex] = pstrLanguageText[i + 2][iTagIndex].Remove(12);
                                            else
                                                ((BarGraph)this._screenShapes[piShapeIndex]).LabelXaxis[i][iTextIndex] = pstrLanguageText[i + 2][iTagIndex];

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.TEXTWIZARD)
            {
                // Text boxes hold up to 150 characters stored as Int32 codes, not UInt16.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Text boxes walk the languages in the same order. Each match writes one
                // Int32-coded text.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the TextWizard
                    // slot written below.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate must pass before any text is written.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the configured entry whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Exactly one column is required.
                                if(pstrLanguageText.Length == 1)
                                {
                                    // A null or "---" cell keeps the text, and an empty cell
                                    // clears it. Column 0 is read without a null check.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // The conversion runs before the length check, so the
                                        // 150-character limit counts each CR LF as two characters.
                                        if (pstrLanguageText[0][iTagIndex].Contains("\\n"))
                                            pstrLanguageText[0][iTagIndex] = pstrLanguageText[0][iTagIndex].Replace("\\n", "\r\n");

                                        // Above 150 the text keeps its first 150 characters. That
                                        // still fits the byte held in LenOfText.
                                        if (pstrLanguageText[0][iTagIndex].Length > 150)
                                        {
                                            ((TextWizard)this._screenShapes[piShapeIndex]).TextChar[iTextIndex] = new Int32[pstrLanguageText[0][iTagIndex].Remove(150).Length];
                                            ((TextWizard)this._screenShapes[piShapeIndex]).LenOfText[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(150).Length);

                                            // StringToIntArray fills the Int32 array; the other
                                            // shapes use the UInt16 helper.
                                            CommonConstants.StringToIntArray(pstrLanguageText[0][iTagIndex].Remove(150), ((TextWizard)this._screenShapes[piShapeIndex]).TextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((TextWizard)this._screenShapes[piShapeIndex]).TextChar[iTextIndex] = new Int32[pstrLanguageText[0][iTagIndex].Length];
                                            ((TextWizard)this._screenShapes[piShapeIndex]).LenOfText[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Text of up to 150 characters is stored whole. Its
                                            // length always fits the byte in LenOfText.
                                            CommonConstants.StringToIntArray(pstrLanguageText[0][iTagIndex], ((TextWizard)this._screenShapes[piShapeIndex]).TextChar[iTextIndex]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.KEYPAD)
            {
                // Keypads need more than 10 columns: column 0 is the label (21 chars), then one
                // column per key text (3 chars each).
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Keypads walk the languages in the same order. Each match writes a label and up
                // to 24 key captions.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the slot used
                    // for the label and for each key's caption.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate works as in the other branches.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id is compared at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // Any count above 10 passes, and the key loop below reads columns
                                // 1 to 24 in turn.
                                if(pstrLanguageText.Length > 10)
                                {
                                    // Column 0, the label, is read without a null check on the
                                    // column.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Example: a 25-character label keeps its first 21
                                        // characters, and LabelTextLength is 21.
                                        if(pstrLanguageText[0][iTagIndex].Length > 21)
                                        {
                                            ((Keypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(21).Length];
                                            ((Keypad)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Remove(21).Length);

                                            // The cut string fills the 21-slot array just
                                            // allocated.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(21), ((Keypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((Keypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];
                                            ((Keypad)this._screenShapes[piShapeIndex]).LabelTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[0][iTagIndex].Length);

                                            // Labels of up to 21 characters are stored whole.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((Keypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }

                                    // Up to 24 keys are read, and the loop also stops at the
                                    // keypad's own KeysInformation length, so a keypad with fewer
                                    // keys ignores the extra columns.
                                    for(int i = 0; i < 24; i++)
                                    {
                                        // The checks run left to right, so the column bound comes
                                        // before any cell read. With 11 columns, i + 1 < 11 allows
                                        // i from 0 to 9, so ten keys at most.
                                        if(i + 1 < pstrLanguageText.Length && i<((Keypad)this._screenShapes[piShapeIndex]).KeysInformation.Length && pstrLanguageText[i+1] != null && pstrLanguageText[i+1][iTagIndex] != "---" && pstrLanguageText[i+1][iTagIndex] != null)
                                        {
                                            // Key captions keep at most 3 characters; "ENTER"
                                            // becomes "ENT".
                                            if(pstrLanguageText[i+1][iTagIndex].Length > 3)
                                            {
                                                ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Remove(3).Length];
                                                ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Remove(3).Length);

                                                // The array, the length and the content all use the
                                                // first three characters.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex].Remove(3), ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                            else
                                            {
                                                ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Length];
                                                ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Length);

                                                // Captions of up to three characters, including an
                                                // empty one that clears the key, are stored whole.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex], ((Keypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.CUSTOMKEYPAD)
            {
                // Custom keypads use the same label and 3-character key rules but read up to 100
                // key columns.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Custom keypads walk the languages in the same order as the fixed keypad.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the CustomKeypad
                    // slot for the label and every key.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate must pass for this imported and configured pair.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id must match the same configured entry.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // More than ten columns are required, the same threshold as the
                                // fixed keypad, even though up to 101 columns can be read.
                                if(pstrLanguageText.Length > 10)
                                {
                                    // Column 0 is read without a null check. A null or "---" cell
                                    // keeps the old label.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Only the label character array is written here; no label
                                        // length is set for this shape.
                                        if(pstrLanguageText[0][iTagIndex].Length > 21)
                                        {
                                            ((CustomKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(21).Length];

                                            // Example: a 25-character label keeps its first 21
                                            // characters in the array.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(21), ((CustomKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((CustomKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];

                                            // Labels of up to 21 characters go into the array
                                            // unchanged.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((CustomKeypad)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }

                                    // Key i comes from column i + 1. As for the fixed keypad,
                                    // the loop also stops at the keypad's KeysInformation length.
                                    for(int i = 0; i < 100; i++)
                                    {
                                        // Example: with 30 columns, i + 1 < 30 allows i up to 28,
                                        // so at most 29 keys, and fewer if KeysInformation is
                                        // shorter.
                                        if(i + 1 < pstrLanguageText.Length && i < ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation.Length && pstrLanguageText[i+1] != null && pstrLanguageText[i+1][iTagIndex] != "---" && pstrLanguageText[i+1][iTagIndex] != null)
                                        {
                                            // Captions longer than three characters are cut, so
                                            // "CLEAR" becomes "CLE".
                                            if (pstrLanguageText[i + 1][iTagIndex].Length > 3)
                                            {
                                                ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Remove(3).Length];
                                                ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Remove(3).Length);

                                                // The cut caption fills both the array and
                                                // KeyTextLength for this key and language.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex].Remove(3), ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                            else
                                            {
                                                ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Length];
                                                ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Length);

                                                // Short captions are stored whole.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex], ((CustomKeypad)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(_shapeID == DrawingObjects.KEYPADWITHTAG)
            {
                // Keypads with a tag follow the same rules as custom keypads: a 21-character label
                // and up to 100 key captions of 3 characters.
                iLanguageIndex = CommonConstants.LanguageIdList.Count;

                // Keypads with a tag walk the languages in the same order as custom keypads.
                for(iTagIndex = 0; iTagIndex < piLanguageIds.Count; iTagIndex++)
                {
                    // Inner walk over configured languages. The matching index is the
                    // KeypadWithTag slot for the label and every key.
                    for(iTextIndex = 0; iTextIndex < iLanguageIndex; iTextIndex++)
                    {
                        // The name gate applies as in the other branches.
                        if (plstLanguageNotPresent.Count > 0 && plstLanguageNotPresent[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageName)
                        {
                            // The id is compared at the configured index whose name matched.
                            if (piLanguageIds[iTagIndex] == CommonConstants.LanguageIdList[iTextIndex].LanguageId)
                            {
                                // More than ten columns are required.
                                if(pstrLanguageText.Length > 10)
                                {
                                    // Column 0 is read without a null check. A null or "---" cell
                                    // keeps the label.
                                    if(pstrLanguageText[0][iTagIndex] != "---" && pstrLanguageText[0][iTagIndex] != null)
                                    {
                                        // Labels over 21 characters keep their first 21.
                                        if(pstrLanguageText[0][iTagIndex].Length > 21)
                                        {
                                            ((KeypadWithTag)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Remove(21).Length];

                                            // As for custom keypads, only the label array receives
                                            // the cut text.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex].Remove(21), ((KeypadWithTag)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                        else
                                        {
                                            ((KeypadWithTag)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex] = new UInt16[pstrLanguageText[0][iTagIndex].Length];

                                            // Labels within the limit are stored whole.
                                            CommonConstants.StringToUShortArray(pstrLanguageText[0][iTagIndex], ((KeypadWithTag)this._screenShapes[piShapeIndex]).LabelTextChar[iTextIndex]);
                                        }
                                    }

                                    // Key i comes from column i + 1, up to the keypad's
                                    // KeysInformation length.
                                    for(int i = 0; i < 100; i++)
                                    {
                                        // The column bound and the KeysInformation bound are both
                                        // checked before the cell is read. A keypad with 16 keys
                                        // stops at i = 15 even when more columns exist.
                                        if(i + 1 < pstrLanguageText.Length && i < ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation.Length && pstrLanguageText[i+1] != null && pstrLanguageText[i+1][iTagIndex] != "---" && pstrLanguageText[i+1][iTagIndex] != null)
                                        {
                                            // Key captions keep at most three characters.
                                            if (pstrLanguageText[i + 1][iTagIndex].Length > 3)
                                            {
                                                ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Remove(3).Length];
                                                ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Remove(3).Length);

                                                // The array, the length and the content all come
                                                // from the three-character cut.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex].Remove(3), ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                            else
                                            {
                                                ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex] = new UInt16[pstrLanguageText[i + 1][iTagIndex].Length];
                                                ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextLength[iTextIndex] = Convert.ToByte(pstrLanguageText[i + 1][iTagIndex].Length);

                                                // Captions of up to three characters are stored as
                                                // given.
                                                CommonConstants.StringToUShortArray(pstrLanguageText[i + 1][iTagIndex], ((KeypadWithTag)this._screenShapes[piShapeIndex]).KeysInformation[i].KeyTextChar[iTextIndex]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always None; see the note at the top of the method.
            return eImportObjectErrorsAndWarnings;
        }

        /// <summary>
        /// Takes the imported per-language texts of one object (a row group of the object text
        /// file ExportObjectsInfo writes) onto the top-level object with ObjectID
        /// pImportObj._ObjId. The object must still be of the exported type
        /// (Shape.GetShapeType); otherwise, or when no object has that id, ObjectIdDontMatch is
        /// returned and nothing changes.
        /// </summary>
        public ImportObjectErrorsAndWarnings ImportObjectsInformation(CommonConstants.ImportObj pImportObj, List<int> piLanguageIds, List<string> plstLanguageNotPresent)
        {
            // A null language list or a null text array returns LanguageNotPresentInCSV before any
            // shape is searched. No flags are set.
            if (piLanguageIds == null || pImportObj._LanguageText == null)
                return ImportObjectErrorsAndWarnings.LanguageNotPresentInCSV;
            // A null list becomes empty so that SetText can read Count. With an empty list, only
            // the action-button branch writes any text.
            if (plstLanguageNotPresent == null)
                plstLanguageNotPresent = new List<string>();
            // Shapes are searched in list order, and the first one with a matching ObjectID is the
            // only one used. Later shapes with the same id are never reached.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Every list entry is cast to Shape, so each entry must be a Shape or derive from
                // it.
                Shape shape = (Shape)_screenShapes[i];
                // ObjectID is compared with the imported id, and nonmatching shapes are skipped.
                if (shape.ObjectID != pImportObj._ObjId)
                    continue;
                // A null or empty ShapeType skips the type check. The string comparison is
                // case-sensitive, and a mismatch returns at once without looking at later shapes.
                if (!string.IsNullOrEmpty(pImportObj.ShapeType) && shape.GetShapeType() != pImportObj.ShapeType)
                    return ImportObjectErrorsAndWarnings.ObjectIdDontMatch;
                // SetText receives the list index i and casts _screenShapes[i] again, so the list
                // must not change in between. An exception inside SetText leaves the text already
                // written in place and skips the flags below.
                ImportObjectErrorsAndWarnings eResult = SetText(shape._shapeID, i, piLanguageIds, pImportObj._LanguageText, plstLanguageNotPresent);
                // The flags are set whenever a matching shape is found, even when SetText wrote
                // nothing. That happens, for example, for a trend with an empty
                // plstLanguageNotPresent or for a shape kind that has no branch.
                DirtyFlag = true;
                // ScreenFlag is set together with DirtyFlag on the same path.
                ScreenFlag = true;
                // Returns SetText's result, which is None for every shape kind.
                return eResult;
            }
            // Reached only when no shape has the id, which includes a screen with no shapes.
            return ImportObjectErrorsAndWarnings.ObjectIdDontMatch;
        }

        /// <summary>
        /// Writes the object text lines of this screen (ExportObjectsInfoStreamWriter) to
        /// pFileStream at its current position, UTF-8 without a byte order mark so that the
        /// screens of one export can follow each other. The stream stays open.
        /// </summary>
        public void ExportObjectsInfo(System.IO.FileStream pFileStream, CommonConstants.ExportObjectsInfo pExportObjInfo)
        {
            // The final true keeps pFileStream open when the writer is disposed, so the caller can
            // go on writing other screens. 1024 is the writer's buffer size.
            using (System.IO.StreamWriter objWriter = new System.IO.StreamWriter(pFileStream, new System.Text.UTF8Encoding(false), 1024, true))
            {
                // The helper writes this screen's lines through objWriter, using pExportObjInfo.
                ExportObjectsInfoStreamWriter(objWriter, pExportObjInfo);
                // Flush pushes the buffered lines into pFileStream, so its position ends after
                // this screen's text, ready for the next writer.
                objWriter.Flush();
            }
        }
    }
}
