/*
 * Keeps the per-task settings of the shared static list _taskManagerTasks: reads and writes tag
 * IDs, tag address bytes, screen numbers and block counts, and works out how many bytes each
 * task's record takes. Every method finds its task by a linear scan on TaskID, and each returns a
 * fixed default (-1, 0 or a zero-filled 6-byte array) when no task matches. Some methods stop at
 * the first match, while others scan the whole list, so a getter returns the last match and a
 * setter updates every match. GetTaskSize reads _taskVerNo and several per-task fields, so those
 * must be set before a size is asked for.
 */
using System;

namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Adds up the byte length of one task's record from a fixed count for each field its task
        /// code carries, and returns 0 when no task has this ID or its code has no case below. The
        /// result depends on the shared _taskVerNo and on the task's NumberType, OperandType,
        /// NumericKeyCode, FilenameOrTag and Filename. It also depends on getArrayIndexTotalSize or
        /// getArrayIndexTotalSizeForTwoTag, so every input must be in place before the call.
        /// </summary>
        public static int GetTaskSize(int pTaskID)
        {
            // Running total that each case adds to. It stays 0 when the ID is unknown or the code
            // has no case.
            int bytTotalSize = 0;
            int intTaskIDIndex = 0;
            byte[] bytTemp = new byte[2];
            intTaskIDIndex = GetTaskIDIndex(pTaskID);
            if (intTaskIDIndex != -1)
                CommonConstants.BREAKWORD(bytTemp, _taskManagerTasks[intTaskIDIndex].TaskCode);
            // Only the USBDataLogUpload case sets this, to the character count of the task's
            // filename.
            int intLength = 0;

            // A Delay record has a fixed size of 6 bytes in total, with no separate 2-byte lead
            // field added.
            const int intDelay_Size = 6;

            // The index is looked up again here; -1 skips the whole switch, so the method returns
            // 0.
            if ((intTaskIDIndex = GetTaskIDIndex(pTaskID)) != -1)
            {
                // The stored short code is cast to the TaskCode enum. A value with no matching
                // case falls out of the switch with nothing added.
                switch ((TaskCode)_taskManagerTasks[intTaskIDIndex].TaskCode)
                {
                    // Every case except Delay starts with 2 bytes, which the USBDataLogUpload case
                    // labels as the task code. GoToScreen adds one more 2-byte field, for a total
                    // of 4.
                    case TaskCode.GoToScreen:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // GoToNextScreen and GoToPreviousScreen carry only the 2-byte lead field, so
                    // each totals 2.
                    case TaskCode.GoToNextScreen:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    case TaskCode.GoToPreviousScreen:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // Worked sizes: with NumberType 4 and _taskVerNo 42, the total is 2+6+1+1+4 =
                    // 14. With NumberType 9 and _taskVerNo 43, it is 2+6+1+1+8 = 18, plus 37 = 55.
                    // Both totals then add the array index size for one tag.
                    case TaskCode.WriteValueToTag:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 1;
                        // Only NumberType 9 takes an 8-byte value; every other NumberType takes 4
                        // bytes.
                        if (_taskManagerTasks[intTaskIDIndex].NumberType == 9)
                            bytTotalSize = bytTotalSize + 8;
                        else
                            bytTotalSize = bytTotalSize + 4;
                        // From task version 43 on, this case adds a 37-byte block: one byte plus
                        // six 6-byte fields. Earlier versions leave the block out, so a record
                        // written under one version must not be sized with another.
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        // Adds the array index bytes for a single tag, as worked out by
                        // getArrayIndexTotalSize for the same task ID.
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // Worked size: with NumberType 4 and _taskVerNo 49, the total is 2+6+6+1+1+4 =
                    // 20, plus 37 = 57, plus 1+8 = 66, and then the one-tag array index size.
                    // NumberType 9 makes it 70.
                    case TaskCode.AddaConstValueToTag:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 1;
                        if (_taskManagerTasks[intTaskIDIndex].NumberType == 9)
                            bytTotalSize = bytTotalSize + 8;
                        else
                            bytTotalSize = bytTotalSize + 4;
                        // For this code the 37-byte block starts at version 49, not 43, so at
                        // version 43 to 48 this case omits it.
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        // These 9 trailing bytes are counted at every version and for every
                        // NumberType.
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 8;
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // Worked size: 2 + four 6-byte fields + 2 = 28, or 65 from version 49 on. It
                    // then adds the array index bytes for two tags, not one.
                    case TaskCode.AddTagBToTagA:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 2;
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // Uses the same layout and thresholds as AddaConstValueToTag, so both give
                    // equal sizes for equal inputs.
                    case TaskCode.SubaConstValueFromTag:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 1;
                        if (_taskManagerTasks[intTaskIDIndex].NumberType == 9)
                            bytTotalSize = bytTotalSize + 8;
                        else
                            bytTotalSize = bytTotalSize + 4;
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 8;
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // Uses the same layout as AddTagBToTagA: 28 bytes, 65 from version 49, plus
                    // the two-tag array index size.
                    case TaskCode.SubTagBFromTagA:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 2;
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // Like AddTagBToTagA but without the trailing 2-byte field: 26 bytes, or 63
                    // from version 49, plus the two-tag array index size.
                    case TaskCode.SwapTagAandTagBBoth:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // 14 bytes, or 51 from version 43, plus the one-tag array index size.
                    case TaskCode.TurnBitOn:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // Identical to TurnBitOn: 14 bytes, or 51 from version 43, plus the one-tag
                    // array index size.
                    case TaskCode.TurnBitOff:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // Same fields as TurnBitOn, but the 37-byte block starts only at version 51.
                    // At version 49, for example, ToggleBit is 14 plus the array index while
                    // TurnBitOn is 51 plus the array index.
                    case TaskCode.ToggleBit:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 51)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // 26 bytes, or 63 from version 43, plus the two-tag array index size.
                    case TaskCode.CopyTagBToTagA:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // Only the 2-byte lead field, for a total of 2.
                    case TaskCode.PrintData:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // Two 2-byte fields, for a total of 4.
                    case TaskCode.SetRTC:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // 14 bytes plus the one-tag array index size. This code has no
                    // version-dependent block at any version.
                    case TaskCode.CopyTagToSTR:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSize(pTaskID);
                        break;
                    // 14 bytes, or 51 from version 49. Unlike CopyTagToSTR, no array index size is
                    // added.
                    case TaskCode.CopyTagToLED:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        if (_taskVerNo >= 49)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        break;
                    // Takes the fixed 6-byte Delay size declared above, for a total of 6.
                    case TaskCode.Delay:
                        bytTotalSize = bytTotalSize + intDelay_Size;
                        break;
                    // HidePopUpScreen, ShowCursor and HideCursor each carry only the 2-byte lead
                    // field.
                    case TaskCode.HidePopUpScreen:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    case TaskCode.ShowCursor:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    case TaskCode.HideCursor:
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // The two upload codes share one layout: 2+6+1+1+4 = 14 bytes, or 51 from
                    // version 43. No array index size is added.
                    case TaskCode.USBHostUpload:
                    case TaskCode.SDCardUpload:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 1;
                        bytTotalSize = bytTotalSize + 4;
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        break;
                    // Four 2-byte fields, for a total of 8.
                    case TaskCode.GoToPopUpScreen:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 2;
                        break;
                    // Worked size: StartLoggerOfGroupNo passes the first test and gives 2+2 = 4. A
                    // key code in neither list stays at 2.
                    case TaskCode.KeySpecificTask:
                        bytTotalSize = bytTotalSize + 2;
                        // Each of the six logger group key codes adds a 2-byte field.
                        if (_taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                            bytTotalSize = bytTotalSize + 2;
                        // The two printing group key codes also add a 2-byte field. This is a
                        // separate test from the logger list above.
                        if (_taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || _taskManagerTasks[intTaskIDIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                            bytTotalSize = bytTotalSize + 2;
                        break;
                    // 2+6+6+2 = 16 bytes, or 53 from version 43, plus the two-tag array index
                    // size.
                    case TaskCode.CopyRecipeToPLCBlock:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 2;// tagRecipeOffset
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // Same layout as CopyRecipeToPLCBlock: 16 bytes, or 53 from version 43, plus
                    // the two-tag array index size.
                    case TaskCode.CopyPLCBlockToRecipe:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 2;// tagRecipeOffset
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        bytTotalSize = bytTotalSize + getArrayIndexTotalSizeForTwoTag(pTaskID);
                        break;
                    // 2+6+2 = 10 bytes, or 47 from version 43. No array index size is added.
                    case TaskCode.CopyRTCToPLCBlock:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;
                        bytTotalSize = bytTotalSize + 2;// tagRecipeOffset
                        if (_taskVerNo >= 43)
                        {
                            bytTotalSize = bytTotalSize + 1;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        break;
                    // The fixed part comes to 2+6+6+1+1+1+1 = 18 bytes before the timeout is
                    // counted.
                    case TaskCode.Wait:
                        bytTotalSize = bytTotalSize + 2;
                        bytTotalSize = bytTotalSize + 6;//Source operand
                        bytTotalSize = bytTotalSize + 6;//Condition
                        bytTotalSize = bytTotalSize + 1;//comparison type
                        bytTotalSize = bytTotalSize + 1;//task
                        bytTotalSize = bytTotalSize + 1;//Timeout exists
                        bytTotalSize = bytTotalSize + 1;//Timeout type
                        // OperandType 0 adds 4 bytes, for a total of 22. OperandType 1 adds two
                        // 6-byte fields, for a total of 30. Any other OperandType adds nothing,
                        // leaving 18.
                        if (_taskManagerTasks[intTaskIDIndex].OperandType == 0)//Timeout size
                            bytTotalSize = bytTotalSize + 4;
                        else if (_taskManagerTasks[intTaskIDIndex].OperandType == 1)
                        {
                            bytTotalSize = bytTotalSize + 6;
                            bytTotalSize = bytTotalSize + 6;
                        }
                        break;

                    // The fixed fields here come to 2 + four 6-byte fields + 1 = 27 bytes, and two
                    // more 6-byte fields are added at the end of the case.
                    case TaskCode.USBDataLogUpload:
                        bytTotalSize = bytTotalSize + 2;//TaskCode
                        bytTotalSize = bytTotalSize + 6;//Group tag address
                        bytTotalSize = bytTotalSize + 6;//filename tag address
                        bytTotalSize = bytTotalSize + 6;//Statusregistertag tag address
                        bytTotalSize = bytTotalSize + 6;//startenddatetimetag tag address
                        bytTotalSize = bytTotalSize + 1;// is filename tag
                        // The test is an exact, case-sensitive match with "Yes". Any other value,
                        // including "yes", takes the tag branch.
                        if (_taskManagerTasks[intTaskIDIndex].FilenameOrTag == "Yes")
                        {
                            bytTotalSize = bytTotalSize + 1;// Filename size
                            // Counts one byte per character of Filename. For a 4-character name
                            // the total is 27+1+4+12 = 44.
                            intLength = _taskManagerTasks[intTaskIDIndex].Filename.Length;  //GetFileName and get length 
                            bytTotalSize = bytTotalSize + intLength;
                        }
                        else
                        {
                            // Without an inline filename, two 6-byte fields take its place, for a
                            // total of 27+12+12 = 51.
                            bytTotalSize = bytTotalSize + 6;// Tag 
                            bytTotalSize = bytTotalSize + 6;//Filenametag tag address                        
                        }
                        bytTotalSize = bytTotalSize + 6;//ErrorTag tag address
                        bytTotalSize = bytTotalSize + 6;//DonTag tag address
                        break;
                }
            }

            // 0 here means no task was found or its code has no case above.
            return bytTotalSize;
        }

        /// <summary>
        /// Returns the code of the first task whose TaskID matches pTaskID, or -1 when none does.
        /// </summary>
        public static short GetTaskCode(int pTaskID)
        {
            // The index is declared outside the loop so it keeps its value after the loop ends.
            int intTaskManagerTaskscnt = 0;
            // Stops at the first task with this ID. Later duplicates are never read.
            for (intTaskManagerTaskscnt = 0; intTaskManagerTaskscnt < _taskManagerTasks.Count; intTaskManagerTaskscnt++)
            {
                if (_taskManagerTasks[intTaskManagerTaskscnt].TaskID == pTaskID)
                {
                    break;
                }
            }
            // The loop runs all the way to Count only when no task matched.
            if (intTaskManagerTaskscnt == _taskManagerTasks.Count)
                return -1;
            return _taskManagerTasks[intTaskManagerTaskscnt].TaskCode;
        }
        /// <summary>
        /// Returns one byte of the code of the task with this ID: piByteIndex 0 the high byte (the
        /// task type, the byte WriteTask groups tasks by), 1 the low byte (the sub-type). Returns -1
        /// when no task has this ID.
        /// </summary>
        public static int GetTaskType(int pTaskID, int piByteIndex)
        {
            // Uses GetTaskIDIndex, so with duplicate IDs this reads the first match.
            int iTaskIndex = GetTaskIDIndex(pTaskID);
            if (iTaskIndex == -1)
                return -1;
            byte[] btTaskCode = new byte[2];
            // Splits the 16-bit code into two bytes. For code 0x0102, index 0 returns 0x01 and
            // index 1 returns 0x02. Any index other than 0, not just 1, returns the low byte.
            CommonConstants.BREAKWORD(btTaskCode, _taskManagerTasks[iTaskIndex].TaskCode);
            // BREAKWORD puts the low byte first.
            return piByteIndex == 0 ? btTaskCode[1] : btTaskCode[0];
        }

        /// <summary>
        /// Returns the group number the task with this ID works on (the logger group of a logging
        /// task), or -1 when no task has this ID.
        /// </summary>
        public static int GetExtTaskNo(int pTaskID)
        {
            // Same first-match lookup as GetTaskType, with the same -1 result when the ID is
            // unknown.
            int iTaskIndex = GetTaskIDIndex(pTaskID);
            if (iTaskIndex == -1)
                return -1;
            return _taskManagerTasks[iTaskIndex].GroupNumber;
        }

        /// <summary>
        /// Reads NumberOfBlocks, which SetTagID writes, from the first task with this ID. The ID is
        /// expected to exist, since the search leaves the index at Count when none matches.
        /// </summary>
        public static short GetTaskCopyNoOfBlocks(int pTaskID)
        {
            int intTaskManagerTaskscnt = 0;
            for (intTaskManagerTaskscnt = 0; intTaskManagerTaskscnt < _taskManagerTasks.Count; intTaskManagerTaskscnt++)
            {
                if (_taskManagerTasks[intTaskManagerTaskscnt].TaskID == pTaskID)
                {
                    break;
                }
            }
            return _taskManagerTasks[intTaskManagerTaskscnt].NumberOfBlocks;
        }

        /// <summary>
        /// Writes the screen number into the first task with this ID. As in GetTaskCopyNoOfBlocks,
        /// the ID is expected to exist.
        /// </summary>
        public static void SetScreenNumber(int pTaskID, ushort pScreenNumber)
        {
            int intTaskManagerTaskscnt = 0;
            for (intTaskManagerTaskscnt = 0; intTaskManagerTaskscnt < _taskManagerTasks.Count; intTaskManagerTaskscnt++)
            {
                if (_taskManagerTasks[intTaskManagerTaskscnt].TaskID == pTaskID)
                {
                    break;
                }
            }
            _taskManagerTasks[intTaskManagerTaskscnt].ScreenNumber = pScreenNumber;
        }

        /// <summary>
        /// Stores the object and screen numbers together in the first task with this ID, which is
        /// expected to exist.
        /// </summary>
        public static void SetDataEntryInofrmation(int pTaskID, ushort pScreenNumber, ushort pObjectNumber)
        {
            int intTaskManagerTaskscnt = 0;
            for (intTaskManagerTaskscnt = 0; intTaskManagerTaskscnt < _taskManagerTasks.Count; intTaskManagerTaskscnt++)
            {
                if (_taskManagerTasks[intTaskManagerTaskscnt].TaskID == pTaskID)
                {
                    break;
                }
            }
            _taskManagerTasks[intTaskManagerTaskscnt].ObjectNumberOfDataEntry = pObjectNumber;
            _taskManagerTasks[intTaskManagerTaskscnt].ScreenNumberOfDataEntry = pScreenNumber;
        }

        /// <summary>
        /// Returns the index of the first task with this ID, or -1. GetTaskSize, GetTaskType and
        /// GetExtTaskNo depend on this -1 to detect an unknown ID.
        /// </summary>
        public static int GetTaskIDIndex(int pTaskID)
        {
            int intTaskManagerTaskscnt = 0;
            for (intTaskManagerTaskscnt = 0; intTaskManagerTaskscnt < _taskManagerTasks.Count; intTaskManagerTaskscnt++)
            {
                if (_taskManagerTasks[intTaskManagerTaskscnt].TaskID == pTaskID)
                {
                    return intTaskManagerTaskscnt;
                }

            }

            return -1;
        }

        /// <summary>
        /// Returns the TagADirectAddBytes that AssignDirectTagAddressBytes stores, taken from the
        /// first task with this ID.
        /// </summary>
        public static byte[] GetTaskTagADirectAddBytes(int pTaskID)
        {
            // When no task has this ID, callers get this new zero-filled array of 6 bytes, the
            // same width GetTaskSize counts for each address field, and never null.
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].TagADirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }


        /// <summary>
        /// Reads the address bytes that AssignEnableTagDirectAddressBytes stores, from the first
        /// match. The fallback is the zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskEnableTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].EnableTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDoneTagDirectAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskDoneTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].DoneTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignErrorTagDirectAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskErrorTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].ErrorTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDirectDateTimeTagAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskDateTimeTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].DateTimeTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDirectGroupTagAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskGroupTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].GroupTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDirectFilenameTagAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskFilenameTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].FilenameTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDirectStatusRegisterTagAddressBytes stores, from the
        /// first match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskStatusRegisterTagDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].StatusRegisterTagDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignIndirectTagAddressBytes stores, from the first match.
        /// The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskTagAIndirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].TagAIndirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignDirectTagBAddressBytes stores, from the first match.
        /// The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskTagBDirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].TagBDirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Reads the address bytes that AssignIndirectTagBAddressBytes stores, from the first
        /// match. The fallback is a zero-filled 6-byte array.
        /// </summary>
        public static byte[] GetTaskTagBIndirectAddBytes(int pTaskID)
        {
            byte[] arrbyteRetVal = new byte[6];

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == pTaskID)
                {
                    arrbyteRetVal = _taskManagerTasks[i].TagBIndirectAddBytes;
                    break;
                }
            }
            return arrbyteRetVal;
        }

        /// <summary>
        /// Writes Tag1, the same field that AssignInDirectAddTagATagID and SetTagID1 write, so
        /// whichever runs last decides its value. Only the first match changes, and an unknown ID
        /// changes nothing.
        /// </summary>
        public static void AssignDirectAddTagATagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].Tag1 = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes EnableTag on the first match only, while SetEnableTagID updates every task with
        /// this ID.
        /// </summary>
        public static void AssignDirectAddEnableTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].EnableTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes DoneTag on the first match only, while SetDoneTagID updates every match.
        /// </summary>
        public static void AssignDirectAddDoneTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DoneTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes ErrorTag on the first match only, while SetErrorTagID updates every match.
        /// </summary>
        public static void AssignDirectAddErrorTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].ErrorTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes StartEndDateTimeTag, the field GetDateTimeTagID reads, on the first match only.
        /// </summary>
        public static void AssignDirectAddDateTimeTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].StartEndDateTimeTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes DataLoggerGroupTag, the field GetGroupTagID reads, on the first match only.
        /// </summary>
        public static void AssignDirectAddGroupTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DataLoggerGroupTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes StartRegisterFilenameTag, the field GetFilenameTagID reads, on the first match
        /// only.
        /// </summary>
        public static void AssignDirectAddFilenameTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].StartRegisterFilenameTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes StatusRegisterTag on the first match only, while SetStatusRegisterTagID updates
        /// every match.
        /// </summary>
        public static void AssignDirectAddStatusRegisterTagTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].StatusRegisterTag = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes into the same Tag1 field as the direct version. Calling both leaves the later tag
        /// ID in place.
        /// </summary>
        public static void AssignInDirectAddTagATagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].Tag1 = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes Tag2 on the first match only.
        /// </summary>
        public static void AssignInDirectAddTagBTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].Tag2 = piTagID;
                    break;
                }
            }
        }

        /// <summary>
        /// Also writes Tag2, but with no break, so every task with this ID is updated.
        /// </summary>
        public static void AssignDirectAddTagBTagID(int piTaskID, int piTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].Tag2 = piTagID;
            }
        }

        /// <summary>
        /// Scans the whole list, so with duplicate IDs the last match wins. It returns 0 for an
        /// unknown ID, which is also the OperandType for which GetTaskSize counts a 4-byte Wait
        /// timeout.
        /// </summary>
        public static int GetOperandType(int piTaskID)
        {
            int intOperandType = 0;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    intOperandType = _taskManagerTasks[i].OperandType;
                }
            }
            return intOperandType;
        }

        /// <summary>
        /// Returns Tag1 of the last task with this ID, or -1 when none matches.
        /// </summary>
        public static int GetTagID1(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].Tag1;
            }
            return intTagID;
        }

        /// <summary>
        /// Returns Tag2 of the last task with this ID, or -1 when none matches.
        /// </summary>
        public static int GetTagID2(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].Tag2;
            }
            return intTagID;
        }

        /// <summary>
        /// Returns EnableTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetEnableTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].EnableTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates every task with this ID, and does nothing when none matches.
        /// </summary>
        public static void SetEnableTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].EnableTag = pTagID;
            }
        }

        /// <summary>
        /// Returns DoneTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetDoneTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].DoneTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates DoneTag on every task with this ID.
        /// </summary>
        public static void SetDoneTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].DoneTag = pTagID;
            }
        }

        /// <summary>
        /// Returns ErrorTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetErrorTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].ErrorTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates ErrorTag on every task with this ID.
        /// </summary>
        public static void SetErrorTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].ErrorTag = pTagID;
            }
        }

        /// <summary>
        /// Returns StartEndDateTimeTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetDateTimeTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].StartEndDateTimeTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates StartEndDateTimeTag on every task with this ID.
        /// </summary>
        public static void SetDateTimeTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].StartEndDateTimeTag = pTagID;
            }
        }

        /// <summary>
        /// Returns DataLoggerGroupTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetGroupTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].DataLoggerGroupTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates DataLoggerGroupTag on every task with this ID.
        /// </summary>
        public static void SetGroupTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].DataLoggerGroupTag = pTagID;
            }
        }

        /// <summary>
        /// Returns StartRegisterFilenameTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetFilenameTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].StartRegisterFilenameTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates StartRegisterFilenameTag on every task with this ID.
        /// </summary>
        public static void SetFilenameTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].StartRegisterFilenameTag = pTagID;
            }
        }

        /// <summary>
        /// Returns StatusRegisterTag of the last match, or -1 when none matches.
        /// </summary>
        public static int GetStatusRegisterTagID(int piTaskID)
        {
            int intTagID = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    intTagID = _taskManagerTasks[i].StatusRegisterTag;
            }
            return intTagID;
        }

        /// <summary>
        /// Updates StatusRegisterTag on every task with this ID.
        /// </summary>
        public static void SetStatusRegisterTagID(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].StatusRegisterTag = pTagID;
            }
        }

        /// <summary>
        /// Sets Tag1 on every task with this ID, while the overload below changes only the first
        /// match.
        /// </summary>
        public static void SetTagID1(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].Tag1 = pTagID;
            }
        }

		/// <summary>
		/// Sets Tag1 and taskArrayIndexTagA together on the first task with this ID, so the tag and
		/// its array index stay paired.
		/// </summary>
		public static void SetTagID1(int piTaskID, int pTagID,TaskArrayIndex TaskArrayIndexA)
		{
            for (int i = 0; i < _taskManagerTasks.Count; i++)
			{
				if (_taskManagerTasks[i].TaskID == piTaskID)
				{
					_taskManagerTasks[i].Tag1 = pTagID;
					_taskManagerTasks[i].taskArrayIndexTagA = TaskArrayIndexA;
				    break;
				}
			}
		}

		/// <summary>
		/// Sets Tag2 on every task with this ID.
		/// </summary>
		public static void SetTagID2(int piTaskID, int pTagID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                    _taskManagerTasks[i].Tag2 = pTagID;
            }
        }

        /// <summary>
        /// Sets both tag IDs and the block count on every task with this ID. GetTaskCopyNoOfBlocks
        /// later reads that block count back.
        /// </summary>
        public static void SetTagID(int piTaskID, int pTagID1, int pTagID2, short pNumberOfBlocks)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].Tag1 = pTagID1;
                    _taskManagerTasks[i].Tag2 = pTagID2;
                    _taskManagerTasks[i].NumberOfBlocks = pNumberOfBlocks;
                }
            }
        }
      
        /// <summary>
        /// Stores the given array as TagADirectAddBytes on the first match, where
        /// GetTaskTagADirectAddBytes reads it.
        /// </summary>
        public static void AssignDirectTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].TagADirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as TagAIndirectAddBytes on the first match, where
        /// GetTaskTagAIndirectAddBytes reads it.
        /// </summary>
        public static void AssignIndirectTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].TagAIndirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as TagBDirectAddBytes on the first match.
        /// </summary>
        public static void AssignDirectTagBAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].TagBDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as TagBIndirectAddBytes on the first match.
        /// </summary>
        public static void AssignIndirectTagBAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].TagBIndirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Removes only the first task with this ID. The break also keeps the loop from running on
        /// after RemoveAt has shifted the later items down by one.
        /// </summary>
        public static void RemoveTask(int taskID)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == taskID)
                {
                    _taskManagerTasks.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the given array as DateTimeTagDirectAddBytes on the first match, where
        /// GetTaskDateTimeTagDirectAddBytes reads it.
        /// </summary>
        public static void AssignDirectDateTimeTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DateTimeTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as DateTimeTagInDirectAddBytes on the first match. This is a
        /// separate field from the direct bytes.
        /// </summary>
        public static void AssignIndirectDateTimeTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DateTimeTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as GroupTagDirectAddBytes on the first match.
        /// </summary>
        public static void AssignDirectGroupTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].GroupTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as GroupTagInDirectAddBytes on the first match.
        /// </summary>
        public static void AssignIndirectGroupTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].GroupTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as FilenameTagDirectAddBytes on the first match.
        /// </summary>
        public static void AssignDirectFilenameTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].FilenameTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as FilenameTagInDirectAddBytes on the first match.
        /// </summary>
        public static void AssignIndirectFilenameTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].FilenameTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as StatusRegisterTagDirectAddBytes on the first match.
        /// </summary>
        public static void AssignDirectStatusRegisterTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].StatusRegisterTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as StatusRegisterTagInDirectAddBytes on the first match.
        /// </summary>
        public static void AssignIndirectStatusRegisterTagAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].StatusRegisterTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as EnableTagDirectAddBytes on the first match, where
        /// GetTaskEnableTagDirectAddBytes reads it.
        /// </summary>
        public static void AssignEnableTagDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].EnableTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as DoneTagDirectAddBytes on the first match, where
        /// GetTaskDoneTagDirectAddBytes reads it.
        /// </summary>
        public static void AssignDoneTagDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DoneTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as ErrorTagDirectAddBytes on the first match, where
        /// GetTaskErrorTagDirectAddBytes reads it.
        /// </summary>
        public static void AssignErrorTagDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].ErrorTagDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }

        /// <summary>
        /// Stores the given array as EnableTagInDirectAddBytes on the first match. An unknown ID
        /// changes nothing.
        /// </summary>
        public static void AssignEnableTagInDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].EnableTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }

        }
    }
}
