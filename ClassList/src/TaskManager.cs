/*
 * Reads task records from a binary project stream into the shared static list `_taskManagerTasks`,
 * and duplicates tasks already in that list. `ReadTask` reads a four-byte header of byte count,
 * adjust byte, low code byte and high code byte. It then hands the stream to one body reader
 * chosen by the low byte, fills a new `Task`, and appends it with the next ID. The body readers
 * consult the shared `_taskVerNo` to decide which optional blocks are present, so that value has
 * to match the file being read. `CopyTask` finds a stored task by ID and re-adds it through the
 * `AddTask` overload that fits its code and number type. `GetTagName_FromSymbolTable` turns a
 * numeric address into a tag name by scanning a text symbol file beside the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Resources;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Every member shown is static and works on the shared task list, so creating an instance
        /// sets up nothing.
        /// </summary>
        public TaskManager()
        {

        }
        /// <summary>
        /// Copies the task with the given ID by adding a new task from the stored fields, and
        /// returns the new ID. It returns 0 if the ID is not found or the code has no case here.
        /// Since 0 is also a real ID for the first task, callers cannot tell those two results
        /// apart from a real copy by the value alone.
        /// </summary>
        public static int CopyTask(int pTaskID)
        {
            // Stays 0 when the ID is missing or the code matches no case below, and that 0 is what
            // the method returns.
            int pDestTaskID = 0;
            int pIndex = 0;
            ClassList.Task task = new ClassList.Task();
            // These two stay 0 and are passed as the allocated and expected screen numbers for the
            // `GoToScreen`, `SetRTC` and `GoToPopUpScreen` copies.
            ushort allocatedScreenNo = 0;
            ushort noExspectedScreenNo = 0;
            // GetTaskIDIndex returns -1 when the ID is missing, and the task that was created here
            // above is then never used.
            if ((pIndex = TaskManager.GetTaskIDIndex(pTaskID)) != -1)
            {
                // Only fields of the stored entry are read; nothing in this method writes back to
                // it.
                task = TaskManager._taskManagerTasks[pIndex];
                // The cast uses the 16-bit code as `ReadTask` stored it, with the high byte
                // dropped for key and RTC tasks. A stored code that no case lists falls through
                // the switch and yields 0.
                TaskCode pTaskCode = (TaskCode)task.TaskCode;
                switch (pTaskCode)
                {
                    case ClassList.TaskCode.GoToScreen:
                        // A copy gets 0 for the allocated and expected screen numbers and keeps
                        // only the target screen.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.ScreenNumber, allocatedScreenNo, noExspectedScreenNo);
                        break;
                    // Next screen, previous screen and hide pop-up copies carry no operands, only
                    // the code.
                    case ClassList.TaskCode.GoToNextScreen:
                    case ClassList.TaskCode.GoToPreviousScreen:
                    case ClassList.TaskCode.HidePopUpScreen://18 Oct 06
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.WriteValueToTag:
                        // Unsigned, hex, binary and BCD all keep their value in UnsignedNumber.
                        // Float and double have their own fields, and any other type uses
                        // SignedNumber. Every value-carrying case below follows this split.
                        if ((task.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (task.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (task.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (task.NumberType == System.Convert.ToByte(NumberType.BCD)))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.UnsignedNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag
                                , task.taskArrayIndexTagA);
                        }
                        else if (task.NumberType == System.Convert.ToByte(NumberType.FLOAT))
                        {
                            // `AddTask` overloads are picked by the compile-time types of the
                            // arguments, so each branch must pass the field that matches its
                            // number type for the right overload to run.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.FloatNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag
                                , task.taskArrayIndexTagA);
                        }
                        else if (task.NumberType == System.Convert.ToByte(NumberType.Long_FLOAT))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.FloatNumber_double, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag
                                , task.taskArrayIndexTagA);
                        }
                        else
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.SignedNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag
                                , task.taskArrayIndexTagA);
                        }
                        break;
                    case ClassList.TaskCode.AddaConstValueToTag:
                    case ClassList.TaskCode.SubaConstValueFromTag:
                        if ((task.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (task.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (task.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (task.NumberType == System.Convert.ToByte(NumberType.BCD)))
                        {
                            // Constant add and subtract copies keep tag, type, value and array
                            // index A, with no enable, done or error block.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.UnsignedNumber,task.taskArrayIndexTagA);
                        }
                        else if (task.NumberType == System.Convert.ToByte(NumberType.FLOAT))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.FloatNumber, task.taskArrayIndexTagA);
                        }
                        else if (task.NumberType == System.Convert.ToByte(NumberType.Long_FLOAT))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.FloatNumber_double, task.taskArrayIndexTagA);
                        }
                        else
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.SignedNumber, task.taskArrayIndexTagA);
                        }
                        break;
                    case ClassList.TaskCode.AddTagBToTagA:
                    case ClassList.TaskCode.SubTagBFromTagA:
                        // Tag-to-tag add and subtract keep both tags, the number type and both
                        // array indexes, but no value field.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.Tag2, task.NumberType, task.taskArrayIndexTagA, task.taskArrayIndexTagB);
                        break;

                    case ClassList.TaskCode.SwapTagAandTagBBoth:
                        // Swap keeps only the two tags and their array indexes.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.Tag2, task.taskArrayIndexTagA, task.taskArrayIndexTagB);
                        break;
                    case ClassList.TaskCode.CopyTagBToTagA:
                        // Copy B to A is the tag-to-tag case that also carries the enable, done
                        // and error block.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.Tag2, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag, task.taskArrayIndexTagA
                            , task.taskArrayIndexTagB);
                        break;
                    case ClassList.TaskCode.TurnBitOn:
                    case ClassList.TaskCode.TurnBitOff:
                    case ClassList.TaskCode.ToggleBit:
                        // All three bit tasks share one overload: tag A, the enable block and
                        // index A.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag, task.taskArrayIndexTagA);
                        break;
                    case ClassList.TaskCode.CopyTagToSTR:
                    case ClassList.TaskCode.CopyTagToLED:
                        // String and LED copies keep only tag A and its index.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.taskArrayIndexTagA);
                        break;
                    case ClassList.TaskCode.CopyPLCBlockToRecipe:
                    case ClassList.TaskCode.CopyRecipeToPLCBlock:
                        // Recipe block copies put `NumberOfBlocks` between the two tags and the
                        // enable block.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.Tag2, task.NumberOfBlocks, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag
                            , task.taskArrayIndexTagA, task.taskArrayIndexTagB);
                        break;

                    case ClassList.TaskCode.Wait:
                        if (task.OperandType == System.Convert.ToByte(OperandType.NUMBER))
                        {
                            // Wait has no double branch, so a Long_FLOAT wait is copied with
                            // SignedNumber.
                            if ((task.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (task.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (task.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (task.NumberType == System.Convert.ToByte(NumberType.BCD)))
                            {
                                // Here the value comes before `NumberType`, the reverse of
                                // `WriteValueToTag`, which matches a different overload.
                                pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.OperationType, task.OperandType, task.UnsignedNumber, task.NumberType);
                            }
                            else if (task.NumberType == System.Convert.ToByte(NumberType.FLOAT))
                            {
                                pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.OperationType, task.OperandType, task.FloatNumber, task.NumberType);
                            }
                            else
                            {
                                pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.OperationType, task.OperandType, task.SignedNumber, task.NumberType);
                            }
                        }
                        else if (task.OperandType == System.Convert.ToByte(OperandType.TAG))
                        {
                            // A tag operand compares against `Tag2` instead of a number.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.OperationType, task.OperandType, task.Tag2);
                        }
                        else
                        {
                            // Any operand type other than number or tag copies only the tag,
                            // operation type and operand type.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.OperationType, task.OperandType);
                        }
                        break;
                    case ClassList.TaskCode.Delay:
                        // Delay keeps the kind of delay value and the value itself.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.TypeOfDelayValue, task.DelayValue);
                        break;
                    case ClassList.TaskCode.ExecutePLCLogicBlock:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.SetRTC:
                        // `SetRTC` uses the same three-argument shape as `GoToScreen`, with
                        // `RTCNumber` in the first position.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.RTCNumber, allocatedScreenNo, noExspectedScreenNo);
                        break;
                    case ClassList.TaskCode.PrintData:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    // This must list the same group-number key codes ReadTask does. Those carry
                    // group and port, while the rest keep only the group number and key code.
                    case ClassList.TaskCode.KeySpecificTask:
                        if ((task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)) ||
                            (task.NumericKeyCode == System.Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo)))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.GroupNumber, task.PortNumber, task.NumericKeyCode);
                        }
                        else
                            pDestTaskID = TaskManager.AddTask(pTaskCode, (int) task.GroupNumber, (short) task.NumericKeyCode);
                        break;
                    case ClassList.TaskCode.CopyRTCToPLCBlock:
                        // RTC-to-PLC copies keep the tag and `DownloadTime`.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.DownloadTime);
                        break;
                    case ClassList.TaskCode.GoToPopUpScreen:
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.ScreenNumber,allocatedScreenNo, noExspectedScreenNo);
                        break;
                    case ClassList.TaskCode.USBDataLogUpload:
                        // The literal "Yes" chooses between a fixed file name and a register tag
                        // holding the name.
                        if (task.FilenameOrTag == "Yes")
                        {
                            // The "Yes" branch passes `Filename`, and the other branch passes
                            // `StartRegisterFilenameTag` in that same position.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.FilenameOrTag, task.StartEndDateTimeTag, task.DataLoggerGroupTag, task.Filename
                                , task.StatusRegisterTag);
                        }
                        else
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.FilenameOrTag, task.StartEndDateTimeTag, task.DataLoggerGroupTag, task.StartRegisterFilenameTag
                                , task.StatusRegisterTag);
                        }
                        break;
                    case ClassList.TaskCode.USBHostUpload:
                    case ClassList.TaskCode.SDCardUpload:
                        // Upload copies have no double branch and no array-index argument.
                        if ((task.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (task.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (task.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (task.NumberType == System.Convert.ToByte(NumberType.BCD)))
                        {
                            // Unlike `WriteValueToTag`, these copies pass no array index, matching
                            // a reader that never reads index data.
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.UnsignedNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag);
                        }
                        else if (task.NumberType == System.Convert.ToByte(NumberType.FLOAT))
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.FloatNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag);
                        }
                        else
                        {
                            pDestTaskID = TaskManager.AddTask(pTaskCode, task.Tag1, task.NumberType, task.SignedNumber, task.EnableControl, task.EnableTag, task.DoneTag, task.ErrorTag);
                        }
                        break;
                    case TaskCode.ShowCursor:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case TaskCode.HideCursor:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.ExportDataLogQT:
                        // Export keeps only `GroupNoExportCSV`.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.GroupNoExportCSV);
                        break;
                    // Safely remove, system menu, clear alarm and email-log-clear copies carry
                    // only the code.
                    case ClassList.TaskCode.SafelyRemoveQT:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.SafelyRemoveSDCard:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.SystemMenuQT:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.ClearBitAlarm:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.ClearBitAlarmAll:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.SendEmail:
                        // `SendEmail` keeps `ScreenNumber` and `EmailGroupName`.
                        pDestTaskID = TaskManager.AddTask(pTaskCode,task.ScreenNumber, task.EmailGroupName);
                        break;

                    case ClassList.TaskCode.EmailOnFly:
                        pDestTaskID = pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                    case ClassList.TaskCode.ImportRecipe:
                        // Import and export recipe copies keep only their device field.
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.ImportRecipeDevice);
                        break;
                    case ClassList.TaskCode.ExportRecipe:
                        pDestTaskID = TaskManager.AddTask(pTaskCode, task.ExportRecipeDevice);
                        break;
                    case ClassList.TaskCode.EmailLogClear:
                        pDestTaskID = TaskManager.AddTask(pTaskCode);
                        break;
                }
            }
            return pDestTaskID;
        }
        /// <summary>
        /// Reads one task record and returns the new task's ID. The stream is never moved by
        /// `pTaskBytes`, so each body reader must consume exactly its record body, or the next
        /// record starts at the wrong offset.
        /// </summary>
        public static int ReadTask(FileStream pFileStream)
        {
            // Only the low byte 1, high byte 0 path changes this.
            ushort pScreenNumber = 0;
            ClassList.Task task = new ClassList.Task();
            short pTaskCode;
            byte pTaskAdjByte = 0;
            byte pLowByte = 0;
            byte pHiByte = 0;
            int pTaskBytes = pFileStream.ReadByte();
            // Every task starts with screen 0, and only a path that sets `ScreenNumber` changes
            // it.
            task.ScreenNumber = pScreenNumber;//18Oct06
            // These three bytes go through `Convert.ToByte`, so a stream that ends inside the
            // header throws here instead of producing a task.
            pTaskAdjByte = System.Convert.ToByte(pFileStream.ReadByte());
            pLowByte = System.Convert.ToByte(pFileStream.ReadByte());
            pHiByte = System.Convert.ToByte(pFileStream.ReadByte());
            // Low bytes 14 and 9 take no high byte into the stored code, because for those tasks
            // the high byte carries data: the key code for 14 and, in one project read mode, the
            // RTC number for 9. Every other code keeps both bytes, so a change here alters what
            // CopyTask later switches on.
            if ((pLowByte == (byte)TaskCodeHighByte.KeysSpecificTasks) || (pLowByte == (byte)TaskCodeHighByte.SetRTC))
                pTaskCode = CommonConstants.MAKEWORD(0x00, pLowByte);
            else
                pTaskCode = CommonConstants.MAKEWORD(pHiByte, pLowByte);
            // The low byte selects the record layout and the high byte picks a variant inside it.
            // A low byte with no case reads nothing past the four header bytes, so the stream
            // stays at the start of that task's body.
            switch (pLowByte)
            {
                // Any other high byte under low byte 1 reads no body and keeps screen 0.
                case 1:
                    switch (pHiByte)
                    {
                        case 0:
                            // Reads a two-byte screen number.
                            pScreenNumber = TaskManager.ReadGotoScreenTask(pFileStream);
                            // With the factory-screen flag set, screen 2 is mapped to 64951. Any
                            // other screen number is stored as it is.
                            if (_taskFactoryScreensFlag == 1 && pScreenNumber == 2)//for S0 to pop factory screens we are making it 64951
                            {
                                task.ScreenNumber = 64951;
                            }
                            else
                            {
                                task.ScreenNumber = pScreenNumber;
                            }
                            break;
                    }
                    break;
                case 2:
                    // Version 123 and later files put the array-index data ahead of the operand
                    // fields, so this read has to come before ReadWriteValueToTag or every field
                    // after it shifts.
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagA(pFileStream, task);
                    }
                    TaskManager.ReadWriteValueToTag(pFileStream, task);
                    break;
                // For low bytes 3 and 4, high byte 0 is the constant form and 1 is the tag form.
                // Any other high byte reads no body.
                case 3:
                    switch (pHiByte)
                    {
                        case 0:
                            if (_taskVerNo >= 123)
                            {
                                TaskManager.ReadArrayIndexDataTagA(pFileStream, task);
                            }
                            // One reader serves both constant add and constant subtract, because
                            // their layouts match.
                            TaskManager.ReadAddSubConstantValueToTag(pFileStream, task);
                            break;
                        case 1:
                            if (_taskVerNo >= 123)
                            {
                                // The tag form needs indexes for both tags, so it reads the
                                // A-and-B index block instead of A alone.
                                TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                            }
                            // From version 47 on, add and subtract tag-to-tag use their own
                            // layout. Older files share the copy and swap layout.
                            if (_taskVerNo >= 47)
                            {
                                ReadAddSubTagBToTagA_Version2(pFileStream, task);
                                break;
                            }
                            else
                            {
                                TaskManager.ReadAddSubCopySwapTagBToTagA(pFileStream, task);
                                break;
                            }
                    }
                    break;
                // Low byte 4 follows exactly the same paths as 3, and the two differ only in the
                // stored code.
                case 4:
                    switch (pHiByte)
                    {
                        case 0:
                            if (_taskVerNo >= 123)
                            {
                                TaskManager.ReadArrayIndexDataTagA(pFileStream, task);
                            }
                            TaskManager.ReadAddSubConstantValueToTag(pFileStream, task);
                            break;
                        case 1:
                            if (_taskVerNo >= 123)
                            {
                                TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                            }
                            if (_taskVerNo >= 47)
                            {
                                ReadAddSubTagBToTagA_Version2(pFileStream, task);
                                break;
                            }
                            else
                            {
                                TaskManager.ReadAddSubCopySwapTagBToTagA(pFileStream, task);
                                break;
                            }
                    }
                    break;
                // Copy B to A reads its own layout, while swap under 7 shares the layout used by
                // add and subtract before version 47.
                case 6:
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                    }
                    TaskManager.ReadCopyTagBToTagA(pFileStream, task);
                    break;
                case 7:
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                    }
                    TaskManager.ReadAddSubCopySwapTagBToTagA(pFileStream, task);
                    break;
                case 5:
                    if (_taskVerNo >= 123)
                    {
                        // The index block is read before the high-byte switch, so every bit-task
                        // variant gets it.
                        TaskManager.ReadArrayIndexDataTagA(pFileStream, task);
                    }
                    // High byte 0 and 1 are the two turn-bit variants and read the same layout.
                    // Any other value is read as a toggle, whose enable block starts at a later
                    // version.
                    switch (pHiByte)
                    {
                        case 0:
                            TaskManager.ReadTurnBit(pFileStream, task);
                            break;
                        case 1:
                            TaskManager.ReadTurnBit(pFileStream, task);
                            break;
                        default:
                            TaskManager.ReadToggleBit(pFileStream, task);
                            break;
                    }
                    break;
                case 10:
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagA(pFileStream, task);
                    }
                    // Besides `ReadSetRTC`, this is the only reader that also receives the high
                    // byte.
                    ReadCopyTagToSTRorLED(pFileStream, task, pHiByte);
                    break;
                // Codes 17 and 16 both read the A-and-B index block first and differ only in the
                // body reader.
                case 17:
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                    }
                    TaskManager.ReadCopyPrizmToPLC(pFileStream, task);
                    break;
                case 16:
                    if (_taskVerNo >= 123)
                    {
                        TaskManager.ReadArrayIndexDataTagAB(pFileStream, task);
                    }
                    TaskManager.ReadCopyPLCToPrizm(pFileStream, task);
                    break;
                // Delay, wait and RTC copy read no array-index data at any version.
                case 12:
                    TaskManager.ReadDelay(pFileStream, task);
                    break;
                case 13:
                    TaskManager.ReadWait(pFileStream, task);
                    break;
                case 18:
                    TaskManager.ReadCopyRTCToPLC(pFileStream, task);
                    break;
                case (byte)TaskCodeHighByte.SetRTC:
                    TaskManager.ReadSetRTC(pFileStream, task, pHiByte);

                    // Only in this display mode and with project read version 11 does the high
                    // byte also become the RTC number. Otherwise RTCNumber is whatever ReadSetRTC
                    // set.
                    if (CommonConstants.Show_PRIZM_710_S0 == true)
                    {
                        if (CommonConstants.ProjectReadVersion == 11)
                        {
                            task.RTCNumber = pHiByte;
                        }
                    }
                    break;
                case 20:
                    TaskManager.ReadGoToPopUpScreen(pFileStream, task);
                    break;
                case (byte)TaskCodeHighByte.KeysSpecificTasks:
                    // The key code comes from the header, not from the body.
                    task.NumericKeyCode = pHiByte;
                    // Only the group-number key tasks have a body. Every other key task is just
                    // the four-byte header, with the key code taken from the high byte.
                    if ((pHiByte == System.Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)) ||
                       (pHiByte == System.Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo)))
                    {
                        TaskManager.ReadKeySpecificTask(pFileStream, task);
                    }
                    break;
                // Execute PLC block has its own reader, which is given only the stream and the
                // task.
                case 15:
                    TaskManager.ReadExecutePlcBlock(pFileStream, task);
                    break;
                // USB data-log upload reads its own layout.
                case 21:
                    TaskManager.ReadUSBDataLogUpload(pFileStream, task);
                    break;
                case 22:
                    TaskManager.ReadUSBHostUpload(pFileStream, task);
                    break;
                // Code 23 reads the same body layout as 22.
                case 23:
                    TaskManager.ReadUSBHostUpload(pFileStream, task);
                    break;
            }
            // The header fields are set after the body is read because the readers only fill
            // operand fields. pTaskBytes is the int from ReadByte, so if the stream has already
            // ended its -1 makes Convert.ToByte throw.
            task.TaskBytes = System.Convert.ToByte(pTaskBytes);
            // Stores the adjusted code from the header. For low byte 14 the code is the same
            // whatever the high byte is, so the key is told apart by `NumericKeyCode`.
            task.TaskCode = pTaskCode;
            // The adjust byte is kept as read and is not used anywhere else here.
            task.TaskAdjByte = pTaskAdjByte;//v8.2.4
            // IDs run one past the last stored task, not the count. After a removal they stay
            // unique and increasing: with IDs 0, 1 and 5 stored, the next task gets 6.
            if (TaskManager._taskManagerTasks.Count != 0)
                task.TaskID = TaskManager._taskManagerTasks[TaskManager._taskManagerTasks.Count - 1].TaskID + 1;
            else
                task.TaskID = 0;
            // The task is appended only after its ID is set, so list order follows file order and
            // IDs rise along the list.
            _taskManagerTasks.Add(task);
            return task.TaskID;
        }
        /// <summary>
        /// This reads a two-byte record, skipping the first byte and keeping the second as the
        /// code. MAKEWORD gets (pLowByte1, 0), the reverse of the order ReadTask uses, so the code
        /// comes out the other way round. IDs follow the same last-ID-plus-one rule as ReadTask.
        /// </summary>
        public static int ReadNumericTask(FileStream pFileStream)
        {
            ClassList.Task task = new ClassList.Task();
            // The first byte is discarded.
            pFileStream.ReadByte();
            byte pHiByte = 0;
            byte pLowByte1 = System.Convert.ToByte(pFileStream.ReadByte());
            task.TaskCode = CommonConstants.MAKEWORD(pLowByte1, pHiByte);
            if (TaskManager._taskManagerTasks.Count != 0)
                task.TaskID = TaskManager._taskManagerTasks[TaskManager._taskManagerTasks.Count - 1].TaskID + 1;
            else
                task.TaskID = 0;
            _taskManagerTasks.Add(task);
            return task.TaskID;
        }
        //readgotoscreen
        private static ushort ReadGotoScreenTask(FileStream _projectprizm3filestream)
        {
            // `Read` is not checked for a short count, so if fewer than two bytes remain, the
            // missing bytes stay 0.
            byte[] lpBytes = new byte[2];
            _projectprizm3filestream.Read(lpBytes, 0, lpBytes.Length);
            return (ushort)CommonConstants.MAKEWORD(lpBytes);
        }
        //readshowcursor
        private static ushort ReadCursorIdTask(FileStream _projectprizm3filestream)
        {
            // Same two-byte layout as the goto-screen reader.
            byte[] lpBytes = new byte[2];
            _projectprizm3filestream.Read(lpBytes, 0, lpBytes.Length);
            return (ushort)CommonConstants.MAKEWORD(lpBytes);
        }
        //readgotonextscreen
        private static void ReadGotoNextScreenTask(FileStream _projectprizm3filestream)
        {
        }
        //readgotopreviousscreen
        private static void ReadGotoPreviousScreenTask(FileStream _projectprizm3filestream)
        {
        }
        //readwritevaluetotag
        private static void ReadWriteValueToTag(FileStream pFileStream, ClassList.Task pTask)
        {
            // Record body layout: a 6-byte tag address, then the number-type byte and one skipped
            // byte. Next comes the value, which is 4 bytes for float, 8 for double and 4 raw bytes
            // otherwise, and from version 43 the enable block.
            byte[] lpTagName = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] lpTemp = new byte[4];
            var array = new float();
            byte[] lpFloatBytes = new byte[Marshal.SizeOf(array)];
            double long_float = 0;
            // Worked sizes: at version 43 or later, a float body is 6+1+1+4+37 = 49 bytes, a
            // double body 53 and any other type 49. Before 43 they are 12, 16 and 12.
            pFileStream.Read(lpTagName, 0, lpTagName.Length);
            // The array itself is stored on the task, which is why a fresh one is allocated on
            // every call.
            pTask.TagADirectAddBytes = lpTagName;
            // The type byte decides both how many value bytes follow and which task field receives
            // them.
            pTask.NumberType = System.Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();
            // The value width depends on the type, so a type byte read wrongly shifts everything
            // after it.
            if (pTask.NumberType == System.Convert.ToByte(NumberType.FLOAT))
            {
                // `Marshal.SizeOf` of a float is 4, so this reads 4 bytes.
                pFileStream.Read(lpFloatBytes, 0, lpFloatBytes.Length);
            }
            else if (pTask.NumberType == System.Convert.ToByte(NumberType.Long_FLOAT))
            {
                // Swaps in an 8-byte buffer for the double.
                lpFloatBytes = new byte[Marshal.SizeOf(long_float)];
                pFileStream.Read(lpFloatBytes, 0, lpFloatBytes.Length);
            }
            else
            {
                // Each byte goes through `Convert.ToByte`, so end of stream throws here, whereas
                // the `Read` calls above leave zeros instead.
                lpTemp[0] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[1] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[2] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[3] = System.Convert.ToByte(pFileStream.ReadByte());
            }
            if ((pTask.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (pTask.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (pTask.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (pTask.NumberType == System.Convert.ToByte(NumberType.BCD)))
            {
                // Unsigned, hex, binary and BCD all build the same 32-bit value from `lpTemp`. The
                // type byte only tells them apart later.
                pTask.UnsignedNumber = CommonConstants.MAKEUINT(lpTemp);
            }
            else if (pTask.NumberType == System.Convert.ToByte(NumberType.FLOAT))
            {
                // The raw float bytes are reinterpreted as a float, not converted from an integer.
                array = (float)CommonConstants.RawDeserialize(lpFloatBytes, typeof(float));
                pTask.FloatNumber = array;
            }
            else if (pTask.NumberType == System.Convert.ToByte(NumberType.Long_FLOAT))
            {
                long_float = (double)CommonConstants.RawDeserialize(lpFloatBytes, typeof(double));
                pTask.FloatNumber_double = long_float;
            }
            else
                pTask.SignedNumber = CommonConstants.MAKEINT(lpTemp);
            // New zero-filled arrays are created on every call, so no two tasks share an address
            // array, and a short read leaves zeros.
            byte[] enableTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] enableTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            // The enable block is a flag byte, 1 meaning "Yes" and anything else "No", followed by
            // six 6-byte addresses in this order: enable, done and error tags, each given as
            // direct then indirect. That is 37 bytes in total. Files before version 43 have none
            // of it, and the fields stay unset.
            if (_taskVerNo >= 43)
            {
                byte pEnableTag = 0;
                pEnableTag = System.Convert.ToByte(pFileStream.ReadByte());
                // Only the value 1 means enabled, so 2 or 255 are both stored as "No".
                if (pEnableTag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(enableTagBytes, 0, enableTagBytes.Length);
                pTask.EnableTagDirectAddBytes = enableTagBytes;
                pFileStream.Read(enableTagBytesIndirect, 0, enableTagBytesIndirect.Length);
                pTask.EnableTagInDirectAddBytes = enableTagBytesIndirect;
                pFileStream.Read(doneTagBytes, 0, doneTagBytes.Length);
                pTask.DoneTagDirectAddBytes = doneTagBytes;
                pFileStream.Read(doneTagBytesIndirect, 0, doneTagBytesIndirect.Length);
                pTask.DoneTagInDirectAddBytes = doneTagBytesIndirect;
                pFileStream.Read(errorTagBytes, 0, errorTagBytes.Length);
                pTask.ErrorTagDirectAddBytes = errorTagBytes;
                pFileStream.Read(errorTagBytesIndirect, 0, errorTagBytesIndirect.Length);
                pTask.ErrorTagInDirectAddBytes = errorTagBytesIndirect;
            }
        }
        /// <summary>
        /// Same layout as ReadWriteValueToTag except that there is no double case, so any type that
        /// is not float always reads 4 bytes.
        /// </summary>
        private static void ReadUSBHostUpload(FileStream pFileStream,ClassList.Task pTask)
        {
            // Mirrors `ReadWriteValueToTag`. A double-typed record here reads 4 bytes and stores
            // them in `SignedNumber`.
            byte[] lpTagName = new byte[6] {0, 0, 0, 0, 0, 0 };
            byte[] lpTemp = new byte[4];
            var array = new float();
            byte[] lpFloatBytes = new byte[Marshal.SizeOf(array)];
            pFileStream.Read(lpTagName, 0, lpTagName.Length);
            pTask.TagADirectAddBytes = lpTagName;
            pTask.NumberType = System.Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();
            if (pTask.NumberType == System.Convert.ToByte(NumberType.FLOAT))
            {
                pFileStream.Read(lpFloatBytes, 0, lpFloatBytes.Length);
            }
            else
            {
                lpTemp[0] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[1] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[2] = System.Convert.ToByte(pFileStream.ReadByte());
                lpTemp[3] = System.Convert.ToByte(pFileStream.ReadByte());
            }
            if ((pTask.NumberType == System.Convert.ToByte(NumberType.UNSIGNED)) || (pTask.NumberType == System.Convert.ToByte(NumberType.HEXADECIMAL)) || (pTask.NumberType == System.Convert.ToByte(NumberType.BINARY)) || (pTask.NumberType == System.Convert.ToByte(NumberType.BCD)))
            {
                pTask.UnsignedNumber = CommonConstants.MAKEUINT(lpTemp);
            }
            else if (pTask.NumberType == System.Convert.ToByte(NumberType.FLOAT))
            {
                array = (float)CommonConstants.RawDeserialize(lpFloatBytes, typeof(float));
                pTask.FloatNumber = array;
            }
            else
                pTask.SignedNumber = CommonConstants.MAKEINT(lpTemp);
            byte[] enableTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] enableTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            // Same 37-byte enable block and the same version 43 threshold as write-value-to-tag.
            if (_taskVerNo >= 43)
            {
                byte pEnableTag = 0;
                pEnableTag = System.Convert.ToByte(pFileStream.ReadByte());
                if (pEnableTag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(enableTagBytes, 0, enableTagBytes.Length);
                pTask.EnableTagDirectAddBytes = enableTagBytes;
                pFileStream.Read(enableTagBytesIndirect, 0, enableTagBytesIndirect.Length);
                pTask.EnableTagInDirectAddBytes = enableTagBytesIndirect;
                pFileStream.Read(doneTagBytes, 0, doneTagBytes.Length);
                pTask.DoneTagDirectAddBytes = doneTagBytes;
                pFileStream.Read(doneTagBytesIndirect, 0, doneTagBytesIndirect.Length);
                pTask.DoneTagInDirectAddBytes = doneTagBytesIndirect;
                pFileStream.Read(errorTagBytes, 0, errorTagBytes.Length);
                pTask.ErrorTagDirectAddBytes = errorTagBytes;
                pFileStream.Read(errorTagBytesIndirect, 0, errorTagBytesIndirect.Length);
                pTask.ErrorTagInDirectAddBytes = errorTagBytesIndirect;
            }
        }
        //readturnbit
        private static void ReadTurnBit(FileStream pFileStream, ClassList.Task pTask)
        {
            // Reads the direct address and then the indirect address. The helpers decide how many
            // bytes each takes.
            pTask.TagADirectAddBytes = ReadDirectAddTurnToggleBit(pFileStream);

            pTask.TagAIndirectAddBytes = ReadIndirectAddTurnToggleBit(pFileStream);
            byte[] enableTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] enableTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            // Turn-bit records gain the enable block at 43, toggle records only at 51. A version
            // 45 file therefore has the block for turn bit but not for toggle.
            if (_taskVerNo >= 43)
            {
                byte pEnableTag = 0;
                pEnableTag = System.Convert.ToByte(pFileStream.ReadByte());
                if (pEnableTag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(enableTagBytes, 0, enableTagBytes.Length);
                pTask.EnableTagDirectAddBytes = enableTagBytes;
                pFileStream.Read(enableTagBytesIndirect, 0, enableTagBytesIndirect.Length);
                pTask.EnableTagInDirectAddBytes = enableTagBytesIndirect;
                pFileStream.Read(doneTagBytes, 0, doneTagBytes.Length);
                pTask.DoneTagDirectAddBytes = doneTagBytes;
                pFileStream.Read(doneTagBytesIndirect, 0, doneTagBytesIndirect.Length);
                pTask.DoneTagInDirectAddBytes = doneTagBytesIndirect;
                pFileStream.Read(errorTagBytes, 0, errorTagBytes.Length);
                pTask.ErrorTagDirectAddBytes = errorTagBytes;
                pFileStream.Read(errorTagBytesIndirect, 0, errorTagBytesIndirect.Length);
                pTask.ErrorTagInDirectAddBytes = errorTagBytesIndirect;
            }
        }
        /// <summary>
        /// Looks up a tag name by address in APPLI.SYB, which sits in a folder named after the
        /// project path with its extension removed. It returns an empty string when the file or the
        /// address is missing. The file stream argument is not read.
        /// </summary>
        public static string GetTagName_FromSymbolTable(uint ui32,FileStream pfilestream)
        {
            uint value = 0;
            string line = "";
            string temp = "";
            value = ui32;
            // A project path shorter than the extension makes `Remove` get a negative start and
            // throw.
            int extensionLength = CommonConstants.ProjectExtension.Length;
            temp = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - extensionLength, extensionLength);
            temp = temp + "\\APPLI.SYB";
            string tagname = "";
            string tagwithaddress = "";
            bool found = false;
            int zeroPadCount = 0;
            // The address is padded to eight lowercase hex digits with a 0x prefix, so 0x1A
            // becomes "0x0000001a". Matching uses Contains on the whole line, so the first line
            // holding that text anywhere wins.
            string addstr = Conversion.Hex(value);
            // `Conversion.Hex` gives uppercase hex with no prefix and at most eight digits for a
            // `uint`, so the pad count is never negative. For example, 255 gives "FF", six zeros
            // are added and the result is "0x000000ff".
            zeroPadCount = 8 - addstr.Length;
            string paddedAddress = "0x";
            for (int i = 0; i < zeroPadCount; i++)
                paddedAddress += "0";
            paddedAddress += addstr;

            // Lowercasing matters because `Contains` compares case-sensitively, so a symbol file
            // that writes addresses in uppercase hex never matches.
            addstr = paddedAddress.ToLower();
            if (File.Exists(temp))
            {
                // The reader is closed only on the normal path, and an exception while reading
                // leaves the file open.
                StreamReader stream = new StreamReader(temp);
                // Stops at the first match, so later lines with the same address are ignored.
                while ((line = stream.ReadLine()) != null)
                {
                    tagwithaddress = line;
                    if (tagwithaddress.Contains(addstr))
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    // The name is everything after the first '='. A matching line with no '='
                    // returns the whole line, because IndexOf gives -1 and nothing is removed.
                    tagname = tagwithaddress.Remove(0, tagwithaddress.IndexOf("=") + 1);
                }
                else
                {
                    tagname = "";
                }
                // The reader is closed only after a normal scan.
                stream.Close();
            }
            return tagname;
        }
        //readtogglebit
        private static void ReadToggleBit(FileStream pFileStream, ClassList.Task pTask)
        {
                // Same address reads as turn bit. Only the enable block starts at a later version.
                pTask.TagADirectAddBytes = ReadDirectAddTurnToggleBit(pFileStream);
            pTask.TagAIndirectAddBytes = ReadIndirectAddTurnToggleBit(pFileStream);
            byte[] enableTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytes = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] enableTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] doneTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            byte[] errorTagBytesIndirect = new byte[6] { 0, 0, 0, 0, 0, 0 };
            //if verno>=51 'v8.1
            if (_taskVerNo >= 51)
            {
                byte pEnableTag = 0;
                pEnableTag = System.Convert.ToByte(pFileStream.ReadByte());
                if (pEnableTag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(enableTagBytes, 0, enableTagBytes.Length);
                pTask.EnableTagDirectAddBytes = enableTagBytes;
                pFileStream.Read(enableTagBytesIndirect, 0, enableTagBytesIndirect.Length);
                pTask.EnableTagInDirectAddBytes = enableTagBytesIndirect;
                pFileStream.Read(doneTagBytes, 0, doneTagBytes.Length);
                pTask.DoneTagDirectAddBytes = doneTagBytes;
                pFileStream.Read(doneTagBytesIndirect, 0, doneTagBytesIndirect.Length);
                pTask.DoneTagInDirectAddBytes = doneTagBytesIndirect;
                pFileStream.Read(errorTagBytes, 0, errorTagBytes.Length);
                pTask.ErrorTagDirectAddBytes = errorTagBytes;
                pFileStream.Read(errorTagBytesIndirect, 0, errorTagBytesIndirect.Length);
                pTask.ErrorTagInDirectAddBytes = errorTagBytesIndirect;
            }
        }
    }
}
