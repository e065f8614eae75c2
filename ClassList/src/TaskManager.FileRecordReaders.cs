/*
 * Decodes per-task records from a binary project file stream into Task objects and encodes tasks
 * back out, as part of the TaskManager partial class. Each Read method consumes a fixed sequence
 * of fields from the stream's current position and copies them into the Task passed in. The caller
 * must therefore position the stream at the start of a task body and pick the reader that matches
 * the task code. A reader that consumes the wrong byte count leaves every later field misaligned.
 * Which optional blocks exist depends on the static _taskVerNo, so SetVersionNumber must run
 * before reading. WriteTask looks a task up by ID in the shared static list, writes a size byte,
 * an adjustment byte and two task-code bytes, then dispatches on those bytes to a per-kind writer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.IO;


namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Reads an add/subtract-constant record in this order: tag A as a 6-byte direct and a
        /// 6-byte indirect address, a number-type byte, one ignored byte, and the constant. From
        /// version 49 a 37-byte enable/done/error block follows, and from version 121 a 9-byte
        /// limit block. Worked example at version 121 with a FLOAT type: 12 + 2 + 4 + 37 + 9 = 64
        /// bytes consumed. With Long_FLOAT the constant takes 8 bytes, which gives 68.
        /// </summary>
        private static void ReadAddSubConstantValueToTag(FileStream pFileStream, Task pTask)
        {
            byte[] btDirectAddbytes = new byte[6];
            byte[] btIndirectAddbytes = new byte[6];
            byte[] btValue = new byte[4];
            float fValue = 0;
            // Marshal.SizeOf(float) is 4, so this buffer holds a single-precision constant; the
            // Long_FLOAT branches replace it with an 8-byte buffer.
            byte[] btFloatValue = new byte[Marshal.SizeOf(fValue)];
            double fValue_double = 0;

            // Unlike the ReadByte calls, a Read that reaches end of file does not throw; any bytes
            // it could not fill stay zero.
            pFileStream.Read(btDirectAddbytes, 0, btDirectAddbytes.Length);
            pTask.TagADirectAddBytes = btDirectAddbytes;

            pFileStream.Read(btIndirectAddbytes, 0, btIndirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btIndirectAddbytes;

            // At end of stream ReadByte returns -1 and Convert.ToByte throws an OverflowException,
            // so a truncated record fails here instead of yielding a value.
            pTask.NumberType = Convert.ToByte(pFileStream.ReadByte());
            // A pad byte after the number type; it is discarded, but it must be consumed so the
            // constant starts at the right offset.
            pFileStream.ReadByte();

            // The constant's size depends on the type: 4 bytes for FLOAT, 8 for Long_FLOAT, and 4
            // raw bytes for every other type code.
            if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                pFileStream.Read(btFloatValue, 0, btFloatValue.Length);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                btFloatValue = new byte[Marshal.SizeOf(fValue_double)];
                pFileStream.Read(btFloatValue, 0, btFloatValue.Length);
            }
            else
            {
                // Other types are read one byte at a time into a 4-byte buffer, so each byte goes
                // through the ReadByte end-of-stream check.
                btValue[0] = Convert.ToByte(pFileStream.ReadByte());
                btValue[1] = Convert.ToByte(pFileStream.ReadByte());
                btValue[2] = Convert.ToByte(pFileStream.ReadByte());
                btValue[3] = Convert.ToByte(pFileStream.ReadByte());
            }
            // Decoding mirrors the read above. UNSIGNED, HEXADECIMAL, BINARY and BCD go through
            // MAKEUINT as unsigned, and FLOAT and Long_FLOAT are reinterpreted from their raw
            // bytes. Any other type code, including an unknown one, falls through to MAKEINT as
            // signed.
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                pTask.UnsignedNumber = CommonConstants.MAKEUINT(btValue);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                fValue = (float)CommonConstants.RawDeserialize(btFloatValue, typeof(float));
                pTask.FloatNumber = fValue;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                fValue_double = (double)CommonConstants.RawDeserialize(btFloatValue, typeof(double));
                pTask.FloatNumber_double = fValue_double;
            }
            else
                pTask.SignedNumber = CommonConstants.MAKEINT(btValue);

            // Only the local references are cleared; the Task still holds the arrays assigned to
            // it above.
            btDirectAddbytes = null;
            btIndirectAddbytes = null;

            // These arrays are allocated for every version, but they are filled and stored only
            // when the version gate below passes.
            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableIndirectAddbytes = new byte[6];
            byte[] btDoneIndirectAddbytes = new byte[6];
            byte[] btErrorIndirectAddbytes = new byte[6];

            // Control block: one flag byte, then six 6-byte addresses (enable, done and error,
            // each direct then indirect), 37 bytes in all. Below version 49 the record has no such
            // block, and the Task's enable, done and error fields are left untouched.
            if (_taskVerNo >= 49)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                // Only a flag of exactly 1 gives "Yes"; 0 and every other value give "No".
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
            }

            // Limit block: a flag byte, then a second value of the same number type as the
            // constant.
            if (_taskVerNo >= 121)
            {
                byte btEnableTagLimit = Convert.ToByte(pFileStream.ReadByte());
                // As with the enable flag, only a byte of exactly 1 turns the limit on.
                if (btEnableTagLimit == 1) pTask.TagLimit = true; else pTask.TagLimit = false ;

                if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                {
                    // For FLOAT this reuses the 4-byte buffer and overwrites the constant's bytes,
                    // which have already been decoded into the Task.
                    pFileStream.Read(btFloatValue, 0, btFloatValue.Length);
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                {
                    btFloatValue = new byte[Marshal.SizeOf(fValue_double)];
                    pFileStream.Read(btFloatValue, 0, btFloatValue.Length);
                }
                else
                {
                    btValue[0] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[1] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[2] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[3] = Convert.ToByte(pFileStream.ReadByte());
                }
                if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
                {
                    pTask.ValLimitUnsignedNumber = CommonConstants.MAKEUINT(btValue);
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                {
                    fValue = (float)CommonConstants.RawDeserialize(btFloatValue, typeof(float));
                    pTask.ValLimitfloatNumber = fValue;
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                {
                    fValue_double = (double)CommonConstants.RawDeserialize(btFloatValue, typeof(double));
                    pTask.ValLimitfNumber_double = fValue_double;
                }
                else
                    pTask.ValLimitSignedNumber = CommonConstants.MAKEINT(btValue);

                // These four bytes are skipped for every type except Long_FLOAT. That makes the
                // limit block 9 bytes whatever the type: 1 + 4 + 4 for 4-byte values, and 1 + 8
                // for a double.
                if (pTask.NumberType != Convert.ToByte(NumberType.Long_FLOAT))
                {
                    pFileStream.ReadByte();
                    pFileStream.ReadByte();
                    pFileStream.ReadByte();
                    pFileStream.ReadByte();
                }
            }
        }


        /// <summary>
        /// Reads a two-tag record: tag A, then tag B, each as a 6-byte direct and a 6-byte indirect
        /// address, 24 bytes in all. From version 49 the 37-byte control block follows. No
        /// number-type field is read in this layout.
        /// </summary>
        private static void ReadAddSubCopySwapTagBToTagA(FileStream pFileStream, Task pTask)
        {
            byte[] btTagAADirectAddbytes = new byte[6];
            byte[] btTagAInDirectAddbytes = new byte[6];
            byte[] btTagBDirectAddbytes = new byte[6];
            byte[] btTagBInDirectAddbytes = new byte[6];

            pFileStream.Read(btTagAADirectAddbytes, 0, btTagAADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagAADirectAddbytes;

            pFileStream.Read(btTagAInDirectAddbytes, 0, btTagAInDirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btTagAInDirectAddbytes;

            pFileStream.Read(btTagBDirectAddbytes, 0, btTagBDirectAddbytes.Length);
            pTask.TagBDirectAddBytes = btTagBDirectAddbytes;

            pFileStream.Read(btTagBInDirectAddbytes, 0, btTagBInDirectAddbytes.Length);
            pTask.TagBIndirectAddBytes = btTagBInDirectAddbytes;
            // Clearing the locals does not touch the Task, which keeps its own references to these
            // arrays.
            btTagAADirectAddbytes = null;
            btTagAInDirectAddbytes = null;
            btTagBDirectAddbytes = null;
            btTagBInDirectAddbytes = null;

            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableInDirectAddbytes = new byte[6];
            byte[] btDoneInDirectAddbytes = new byte[6];
            byte[] btErrorInDirectAddbytes = new byte[6];

            // Same control-block layout as the other readers: the flag byte, then the enable, done
            // and error addresses, each direct then indirect.
            if (_taskVerNo >= 49)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableInDirectAddbytes, 0, btEnableInDirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableInDirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneInDirectAddbytes, 0, btDoneInDirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneInDirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorInDirectAddbytes, 0, btErrorInDirectAddbytes.Length); 
                pTask.ErrorTagInDirectAddBytes = btErrorInDirectAddbytes;
            }
        }
        /// <summary>
        /// Has the same 24-byte tag A/tag B prefix as ReadAddSubCopySwapTagBToTagA, but a 2-byte
        /// number-type field follows before the optional control block. The two readers are not
        /// interchangeable: using the wrong one shifts every later field by two bytes.
        /// </summary>
        private static void ReadAddSubTagBToTagA_Version2(FileStream pFileStream, Task pTask)
        {
            byte[] btTagAADirectAddbytes = new byte[6];
            byte[] btTagAInDirectAddbytes = new byte[6];
            byte[] btTagBDirectAddbytes = new byte[6];
            byte[] btTagBInDirectAddbytes = new byte[6];

            pFileStream.Read(btTagAADirectAddbytes, 0, btTagAADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagAADirectAddbytes;

            pFileStream.Read(btTagAInDirectAddbytes, 0, btTagAInDirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btTagAInDirectAddbytes;

            pFileStream.Read(btTagBDirectAddbytes, 0, btTagBDirectAddbytes.Length);
            pTask.TagBDirectAddBytes = btTagBDirectAddbytes;

            pFileStream.Read(btTagBInDirectAddbytes, 0, btTagBInDirectAddbytes.Length);
            pTask.TagBIndirectAddBytes = btTagBInDirectAddbytes;
            btTagAADirectAddbytes = null;
            btTagAInDirectAddbytes = null;
            btTagBDirectAddbytes = null;
            btTagBInDirectAddbytes = null;

            // Both bytes are consumed, but only the first becomes NumberType; the second is
            // dropped.
            byte[] btNumberTypeArr = new byte[2];
            pFileStream.Read(btNumberTypeArr, 0, btNumberTypeArr.Length);
            pTask.NumberType = btNumberTypeArr[0];
            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableInDirectAddbytes = new byte[6];
            byte[] btDoneInDirectAddbytes = new byte[6];
            byte[] btErrorInDirectAddbytes = new byte[6];

            // At version 49 or later this record totals 24 + 2 + 37 = 63 bytes; below it, 26.
            if (_taskVerNo >= 49)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableInDirectAddbytes, 0, btEnableInDirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableInDirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneInDirectAddbytes, 0, btDoneInDirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneInDirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorInDirectAddbytes, 0, btErrorInDirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorInDirectAddbytes;
            }
        }

        /// <summary>
        /// Reads a USB data-log upload record with four parts. First come the date/time tag and
        /// group tag addresses (24 bytes), then a flag choosing a constant filename or a filename
        /// tag. The chosen filename data follows, and the status-register tag address (12 bytes)
        /// ends the record. This record has no version-gated block.
        /// </summary>
        private static void ReadUSBDataLogUpload(FileStream pFileStream, Task pTask)
        {
            byte[] btDateTimetagDirectAddbytes = new byte[6];
            byte[] btDateTimetagInDirectAddbytes = new byte[6];
            byte[] btGroyptagDirectAddbytes = new byte[6];
            byte[] btGroyptagInDirectAddbytes = new byte[6];
            byte[] btFileNametagDirectAddbytes = new byte[6];
            byte[] btFileNametagInDirectAddbytes = new byte[6];
            byte[] btStatustagDirectAddbytes = new byte[6];
            byte[] btStatustagInDirectAddbytes = new byte[6];
            int iTemp;
            byte[] btFileNameConstant;
            byte btTemp = 0;

            pFileStream.Read(btDateTimetagDirectAddbytes, 0, btDateTimetagDirectAddbytes.Length);
            pTask.DateTimeTagDirectAddBytes = btDateTimetagDirectAddbytes;


            pFileStream.Read(btDateTimetagInDirectAddbytes, 0, btDateTimetagInDirectAddbytes.Length);
            pTask.DateTimeTagInDirectAddBytes = btDateTimetagInDirectAddbytes;

            pFileStream.Read(btGroyptagDirectAddbytes, 0, btGroyptagDirectAddbytes.Length);
            pTask.GroupTagDirectAddBytes = btGroyptagDirectAddbytes;

            pFileStream.Read(btGroyptagInDirectAddbytes, 0, btGroyptagInDirectAddbytes.Length);
            pTask.GroupTagInDirectAddBytes = btGroyptagInDirectAddbytes;

            // The same flag byte drives both FilenameOrTag and the branch below: 1 selects an
            // inline name, and any other value selects a tag address.
            btTemp = Convert.ToByte(pFileStream.ReadByte());

            if (btTemp == 1)
                pTask.FilenameOrTag = "Yes";
            else
                pTask.FilenameOrTag = "No";

            if (btTemp == 1)
            {
                // The name length is a one-byte prefix, so the name is 0 to 255 bytes; a prefix of
                // 8, for example, consumes the next 8 bytes as the name. A prefix of 0 gives an
                // empty Filename. At end of stream ReadByte returns -1, and allocating an array of
                // that length throws an OverflowException.
                iTemp = pFileStream.ReadByte();
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                btFileNameConstant = new byte[iTemp];
                pFileStream.Read(btFileNameConstant, 0, btFileNameConstant.Length);
                // ASCIIEncoding turns each byte above 0x7F into '?', so non-ASCII bytes are not
                // kept in Filename.
                pTask.Filename = asciiEncoding.GetString(btFileNameConstant);
            }
            else
            {
                // The tag branch reads 12 bytes of filename-tag address in place of the
                // length-prefixed name.
                pFileStream.Read(btFileNametagDirectAddbytes, 0, btFileNametagDirectAddbytes.Length);
                pTask.FilenameTagDirectAddBytes = btFileNametagDirectAddbytes;

                pFileStream.Read(btFileNametagInDirectAddbytes, 0, btFileNametagInDirectAddbytes.Length);
                pTask.FilenameTagInDirectAddBytes = btFileNametagInDirectAddbytes;
            }
            // The status tag follows whichever filename form was read, so its offset in the record
            // depends on the flag.
            pFileStream.Read(btStatustagDirectAddbytes, 0, btStatustagDirectAddbytes.Length);
            pTask.StatusRegisterTagDirectAddBytes = btStatustagDirectAddbytes;

            pFileStream.Read(btStatustagInDirectAddbytes, 0, btStatustagInDirectAddbytes.Length);
            pTask.StatusRegisterTagInDirectAddBytes = btStatustagInDirectAddbytes;
            btDateTimetagDirectAddbytes = null;
            btDateTimetagInDirectAddbytes = null;
            btGroyptagDirectAddbytes = null;
            btGroyptagInDirectAddbytes = null;
            btFileNametagDirectAddbytes = null;
            btFileNametagInDirectAddbytes = null;
            btStatustagDirectAddbytes = null;
            btStatustagInDirectAddbytes = null;

        }

        /// <summary>
        /// Reads the copy-tag-B-to-tag-A record: the same 24-byte two-tag prefix, then the control
        /// block, which for this kind appears from version 43 rather than 49.
        /// </summary>
        private static void ReadCopyTagBToTagA(FileStream pFileStream, Task pTask)
        {
            byte[] btTagAADirectAddbytes = new byte[6];
            byte[] btTagAInDirectAddbytes = new byte[6];
            byte[] btTagBDirectAddbytes = new byte[6];
            byte[] btTagBInDirectAddbytes = new byte[6];

            pFileStream.Read(btTagAADirectAddbytes, 0, btTagAADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagAADirectAddbytes;

            pFileStream.Read(btTagAInDirectAddbytes, 0, btTagAInDirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btTagAInDirectAddbytes;

            pFileStream.Read(btTagBDirectAddbytes, 0, btTagBDirectAddbytes.Length);
            pTask.TagBDirectAddBytes = btTagBDirectAddbytes;

            pFileStream.Read(btTagBInDirectAddbytes, 0, btTagBInDirectAddbytes.Length);
            pTask.TagBIndirectAddBytes = btTagBInDirectAddbytes;
            btTagAADirectAddbytes = null;
            btTagAInDirectAddbytes = null;
            btTagBDirectAddbytes = null;
            btTagBInDirectAddbytes = null;

            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableIndirectAddbytes = new byte[6];
            byte[] btDoneIndirectAddbytes = new byte[6];
            byte[] btErrorIndirectAddbytes = new byte[6];

            // The threshold here is 43, not 49. A file at versions 43 to 48 therefore carries the
            // control block for this record but not for the add/subtract or swap records.
            if (_taskVerNo >= 43)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
            }
        }

        /// <summary>
        /// Reads one 6-byte direct address and returns a new array on each call; storing it on the
        /// Task is left to the caller.
        /// </summary>
        private static byte[] ReadDirectAddTurnToggleBit(FileStream pProjectprizm3filestream)
        {
            byte[] btDirectAddbytes = new byte[6];
            pProjectprizm3filestream.Read(btDirectAddbytes, 0, btDirectAddbytes.Length);
            return btDirectAddbytes;
        }

        /// <summary>
        /// Same as ReadDirectAddTurnToggleBit, but for the 6-byte indirect address.
        /// </summary>
        private static byte[] ReadIndirectAddTurnToggleBit(FileStream pProjectprizm3filestream)
        {
            byte[] btIndirectAddbytes = new byte[6];
            pProjectprizm3filestream.Read(btIndirectAddbytes, 0, btIndirectAddbytes.Length);
            return btIndirectAddbytes;
        }

        /// <summary>
        /// Reads the 12-byte tag A address, and btLow then selects the rest of the layout. Only a
        /// btLow of 1 is followed by the control block, and only from version 49. For any other
        /// value the record ends after these 12 bytes.
        /// </summary>
        private static void ReadCopyTagToSTRorLED(FileStream pFileStream, Task pTask, byte btLow)
        {
            byte[] btDirectAddbytes = new byte[6];
            byte[] btIndirectAddbytes = new byte[6];

            pFileStream.Read(btDirectAddbytes, 0, btDirectAddbytes.Length);
            pTask.TagADirectAddBytes = btDirectAddbytes;


            pFileStream.Read(btIndirectAddbytes, 0, btIndirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btIndirectAddbytes;

            if (btLow == 1)
            {
                byte[] btEnableDirectAddbytes = new byte[6];
                byte[] btDoneDirectAddbytes = new byte[6];
                byte[] btErrorDirectAddbytes = new byte[6];
                byte[] btEnableIndirectAddbytes = new byte[6];
                byte[] btDoneIndirectAddbytes = new byte[6];
                byte[] btErrorIndirectAddbytes = new byte[6];

                if (_taskVerNo >= 49)
                {
                    byte btEnableControlFlag = 0;
                    btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                    if (btEnableControlFlag == 1)
                        pTask.EnableControl = "Yes";
                    else
                        pTask.EnableControl = "No";
                    pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                    pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                    pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                    pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                    pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                    pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                    pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                    pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                    pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                    pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                    pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                    pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
                }
            }
        }

        /// <summary>
        /// Reads a 4-byte delay record: the delay type, one skipped byte, and a value that MAKEWORD
        /// builds from the next two bytes, with the first byte read passed as btLowByte.
        /// </summary>
        private static void ReadDelay(FileStream pFileStream, Task pTask)
        {
            pTask.TypeOfDelayValue = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();
            byte btLowByte = Convert.ToByte(pFileStream.ReadByte());
            byte btHighByte = Convert.ToByte(pFileStream.ReadByte());
            pTask.DelayValue = CommonConstants.MAKEWORD(btLowByte, btHighByte);
        }

        /// <summary>
        /// Reads a 6-byte address stored as tag A direct, a 6-byte address stored as tag B
        /// indirect, and a 2-byte block count. From version 43 the control block follows.
        /// </summary>
        private static void ReadCopyPrizmToPLC(FileStream pFileStream, Task pTask)
        {
            byte[] btTagADirectAddbytes = new byte[6];
            byte[] btTagBIndirectAddbytes = new byte[6];

            pFileStream.Read(btTagADirectAddbytes, 0, btTagADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagADirectAddbytes;

            // The second address is stored as TagBIndirectAddBytes here, while ReadCopyPLCToPrizm
            // stores its second address as TagBDirectAddBytes.
            pFileStream.Read(btTagBIndirectAddbytes, 0, btTagBIndirectAddbytes.Length);
            pTask.TagBIndirectAddBytes = btTagBIndirectAddbytes;

            // The block count is read as two single bytes, the first passed to MAKEWORD as
            // btLowByte.
            byte btLowByte = Convert.ToByte(pFileStream.ReadByte());
            byte btHighByte = Convert.ToByte(pFileStream.ReadByte());
            pTask.NumberOfBlocks = CommonConstants.MAKEWORD(btLowByte, btHighByte);

            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableIndirectAddbytes = new byte[6];
            byte[] btDoneIndirectAddbytes = new byte[6];
            byte[] btErrorIndirectAddbytes = new byte[6];

            if (_taskVerNo >= 43)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
            }
        }

        /// <summary>
        /// Same 6 + 6 + 2 byte layout and version-43 control block as ReadCopyPrizmToPLC. The one
        /// difference is that the second address is kept as tag B's direct address.
        /// </summary>
        private static void ReadCopyPLCToPrizm(FileStream pFileStream, Task pTask)
        {
            byte[] btTagADirectAddbytes = new byte[6];
            byte[] btTagBDirectAddbytes = new byte[6];

            pFileStream.Read(btTagADirectAddbytes, 0, btTagADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagADirectAddbytes;

            pFileStream.Read(btTagBDirectAddbytes, 0, btTagBDirectAddbytes.Length);
            pTask.TagBDirectAddBytes = btTagBDirectAddbytes;

            byte btLowByte = Convert.ToByte(pFileStream.ReadByte());
            byte btHighByte = Convert.ToByte(pFileStream.ReadByte());
            pTask.NumberOfBlocks = CommonConstants.MAKEWORD(btLowByte, btHighByte);

            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableIndirectAddbytes = new byte[6];
            byte[] btDoneIndirectAddbytes = new byte[6];
            byte[] btErrorIndirectAddbytes = new byte[6];

            if (_taskVerNo >= 43)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
            }
        }

        /// <summary>
        /// Reads one 6-byte tag A address and a 2-byte download time, then the version-43 control
        /// block. There is no second address, so the fixed part of this record is 8 bytes rather
        /// than 14.
        /// </summary>
        private static void ReadCopyRTCToPLC(FileStream pFileStream, Task pTask)
        {
            byte[] btTagADirectAddbytes = new byte[6];
            byte[] btTagBIndirectAddbytes = new byte[6];

            pFileStream.Read(btTagADirectAddbytes, 0, btTagADirectAddbytes.Length);
            pTask.TagADirectAddBytes = btTagADirectAddbytes;

            byte btLowByte = Convert.ToByte(pFileStream.ReadByte());
            byte btHighByte = Convert.ToByte(pFileStream.ReadByte());
            pTask.DownloadTime = CommonConstants.MAKEWORD(btLowByte, btHighByte);

            byte[] btEnableDirectAddbytes = new byte[6];
            byte[] btDoneDirectAddbytes = new byte[6];
            byte[] btErrorDirectAddbytes = new byte[6];
            byte[] btEnableIndirectAddbytes = new byte[6];
            byte[] btDoneIndirectAddbytes = new byte[6];
            byte[] btErrorIndirectAddbytes = new byte[6];
            // The control block is present from version 43, as in the other copy readers.
            if (_taskVerNo >= 43)
            {
                byte btEnableControlFlag = 0;
                btEnableControlFlag = Convert.ToByte(pFileStream.ReadByte());
                if (btEnableControlFlag == 1)
                    pTask.EnableControl = "Yes";
                else
                    pTask.EnableControl = "No";
                pFileStream.Read(btEnableDirectAddbytes, 0, btEnableDirectAddbytes.Length);
                pTask.EnableTagDirectAddBytes = btEnableDirectAddbytes;
                pFileStream.Read(btEnableIndirectAddbytes, 0, btEnableIndirectAddbytes.Length);
                pTask.EnableTagInDirectAddBytes = btEnableIndirectAddbytes;
                pFileStream.Read(btDoneDirectAddbytes, 0, btDoneDirectAddbytes.Length);
                pTask.DoneTagDirectAddBytes = btDoneDirectAddbytes;
                pFileStream.Read(btDoneIndirectAddbytes, 0, btDoneIndirectAddbytes.Length);
                pTask.DoneTagInDirectAddBytes = btDoneIndirectAddbytes;
                pFileStream.Read(btErrorDirectAddbytes, 0, btErrorDirectAddbytes.Length);
                pTask.ErrorTagDirectAddBytes = btErrorDirectAddbytes;
                pFileStream.Read(btErrorIndirectAddbytes, 0, btErrorIndirectAddbytes.Length);
                pTask.ErrorTagInDirectAddBytes = btErrorIndirectAddbytes;
            }
        }

        /// <summary>
        /// Reads a wait record: the 12-byte tag A address, an operation type, one skipped byte, an
        /// operand type and a number type, then an operand whose form depends on the operand type.
        /// </summary>
        private static void ReadWait(FileStream pFileStream, Task pTask)
        {
            byte[] btDirectAddbytes = new byte[6];
            byte[] btIndirectAddbytes = new byte[6];
            byte[] btValue = new byte[4];
            float fValue = 0;
            byte[] btFloatValue = new byte[Marshal.SizeOf(fValue)];

            pFileStream.Read(btDirectAddbytes, 0, btDirectAddbytes.Length);
            pTask.TagADirectAddBytes = btDirectAddbytes;
            pFileStream.Read(btIndirectAddbytes, 0, btIndirectAddbytes.Length);
            pTask.TagAIndirectAddBytes = btIndirectAddbytes;
            // The ReadByte on this same line, after OperationType, consumes a pad byte only to
            // reach OperandType.
            pTask.OperationType = Convert.ToByte(pFileStream.ReadByte()); pFileStream.ReadByte();
            pTask.OperandType = Convert.ToByte(pFileStream.ReadByte());
            pTask.NumberType = Convert.ToByte(pFileStream.ReadByte());
            // OperandType 0 is followed by a 4-byte constant and 1 by a 12-byte tag B address. Any
            // other value reads nothing further, so the record ends after 16 bytes.
            if (pTask.OperandType == 0)
            {
                // FLOAT and BINARY constants are stored as a float, as WriteWait writes them.
                if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.BINARY))// to enable float value
                {
                    // Marshal.SizeOf(float) is 4, so both branches consume exactly 4 bytes; only
                    // the decoding differs.
                    pFileStream.Read(btFloatValue, 0, btFloatValue.Length);
                }
                else
                {
                    btValue[0] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[1] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[2] = Convert.ToByte(pFileStream.ReadByte());
                    btValue[3] = Convert.ToByte(pFileStream.ReadByte());
                }
                // BINARY is not in this unsigned list, unlike the add/subtract reader; here it is
                // decoded as a float.
                if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
                {
                    // Here unsigned types are decoded by RawDeserialize as a uint, while the
                    // add/subtract reader uses MAKEUINT for the same types.
                    uint iValue = (uint)CommonConstants.RawDeserialize(btValue, typeof(uint));
                    pTask.UnsignedNumber = iValue;
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.BINARY))// to enable float value
                {
                    fValue = (float)CommonConstants.RawDeserialize(btFloatValue, typeof(float));
                    pTask.FloatNumber = fValue;
                }
                else
                    pTask.SignedNumber = CommonConstants.MAKEINT(btValue);
            }
            else if (pTask.OperandType == 1)
            {
                // The tag operand is tag B's direct address, then its indirect address, 6 bytes
                // each.
                byte[] btTagBADirectAddbytes = new byte[6];
                byte[] btTagBInDirectAddbytes = new byte[6];

                pFileStream.Read(btTagBADirectAddbytes, 0, btTagBADirectAddbytes.Length);
                pTask.TagBDirectAddBytes = btTagBADirectAddbytes;
                pFileStream.Read(btTagBInDirectAddbytes, 0, btTagBInDirectAddbytes.Length);
                pTask.TagBIndirectAddBytes = btTagBInDirectAddbytes;
            }
        }


        /// <summary>
        /// Reads a 2-byte RTC field and keeps only the first byte as RTCNumber; the second byte is
        /// consumed and dropped.
        /// </summary>
        private static void ReadSetRTC(FileStream pFileStream, Task pTask, byte pRTCNumber)
        {
            byte[] btDirectAddbytes = new byte[2];
            btDirectAddbytes[0] = Convert.ToByte(pFileStream.ReadByte());
            btDirectAddbytes[1] = Convert.ToByte(pFileStream.ReadByte());
            pTask.RTCNumber = btDirectAddbytes[0];
        }


        /// <summary>
        /// Reads three 2-byte words through one reused buffer: the screen number, then the
        /// data-entry screen number and object number, 6 bytes in all. Each word is converted
        /// before the next Read overwrites the buffer, so the order of these statements matters.
        /// </summary>
        private static void ReadGoToPopUpScreen(FileStream pFileStream, Task pTask)
        {
            byte[] bytes = new byte[2];
            pFileStream.Read(bytes, 0, bytes.Length);
            pTask.ScreenNumber = (ushort)CommonConstants.MAKEWORD(bytes);
            pFileStream.Read(bytes, 0, bytes.Length);
            pTask.ScreenNumberOfDataEntry = (ushort)CommonConstants.MAKEWORD(bytes);
            pFileStream.Read(bytes, 0, bytes.Length);
            pTask.ObjectNumberOfDataEntry = (ushort)CommonConstants.MAKEWORD(bytes);
        }

        /// <summary>
        /// Reads the parameter bytes that follow a key task, chosen by pTask.NumericKeyCode, which
        /// must be set before the call. The six logger start/stop codes take a 2-byte group number.
        /// The two printing codes take a 1-byte group and a 1-byte port. Any other code consumes
        /// nothing.
        /// </summary>
        private static void ReadKeySpecificTask(FileStream pFileStream, Task pTask)
        {
            byte[] btArr = new byte[2];

            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
            {
                byte btLowByte = Convert.ToByte(pFileStream.ReadByte());
                byte btHighByte = Convert.ToByte(pFileStream.ReadByte());
                pTask.GroupNumber = CommonConstants.MAKEWORD(btLowByte, btHighByte);
            }
            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
            {
                // For printing codes the group is a single byte, so only groups 0 to 255 can be
                // expressed, unlike the 2-byte group of the logger codes.
                pTask.GroupNumber = Convert.ToByte(pFileStream.ReadByte());
                pTask.PortNumber = Convert.ToByte(pFileStream.ReadByte());
            }
        }

        /// <summary>
        /// Reads a 38-byte record: 16 skipped bytes, a 20-byte block name, and 2 more skipped
        /// bytes.
        /// </summary>
        private static void ReadExecutePlcBlock(FileStream pFileStream, Task pTask)
        {
            byte[] btEmpty = new byte[16];
            byte[] btName = new byte[20];
            pFileStream.Read(btEmpty, 0, btEmpty.Length);
            pFileStream.Read(btName, 0, btName.Length);

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            // The trailing 2 pad bytes land in the skip buffer; btName is a separate array, so
            // this read does not disturb the name decoded next.
            pFileStream.Read(btEmpty, 0, 2);
            // All 20 bytes are decoded. GetString does not stop at a zero byte, so any zero
            // padding stays in BlockName as '\0' characters.
            pTask.BlockName = asciiEncoding.GetString(btName);

        }

        /// <summary>
        /// Overwrites a static field, so the value applies to every later TaskManager call, not to
        /// one instance.
        /// </summary>
        public static void UpdateGlobalFlag(int iGTFlag)
        {
            _taskManagerGTFlag = iGTFlag;
        }

        /// <summary>
        /// Sets the version that the readers here compare against (43, 49 and 121), so it must be
        /// called before reading any task of a file. A value left over from an earlier file would
        /// make the readers skip or consume the optional blocks wrongly.
        /// </summary>
        public static void SetVersionNumber(int iVerNo)
        {
            _taskVerNo = iVerNo;
        }

        /// <summary>
        /// Stores the factory-screen flag in its static field, the same way UpdateGlobalFlag stores
        /// its flag.
        /// </summary>
        public static void UpdateFactoryScreenFlag(int iFactoryScreenFlag)
        {
            _taskFactoryScreensFlag = iFactoryScreenFlag;
        }

        /// <summary>
        /// Writes one task found by ID: a size byte, the adjustment byte, two task-code bytes, then
        /// the body from the writer that matches the code. If GetTaskIDIndex returns -1, nothing at
        /// all is written.
        /// </summary>
        public static void WriteTask(FileStream pFileStream, int pTaskID)
        {
            byte[] btArr = new byte[2];
            int taskPosition;
            Task pTask = new Task();
            if ((taskPosition = GetTaskIDIndex(pTaskID)) != -1)
            {
                pTask = _taskManagerTasks[taskPosition];
                // The size is written as a single byte, so GetTaskSize must give a value from 0 to
                // 255, or Convert.ToByte throws.
                pFileStream.WriteByte(Convert.ToByte(GetTaskSize(pTaskID)));
                pFileStream.WriteByte(pTask.TaskAdjByte);
                // The two bytes from BREAKWORD are swapped before writing. The switch below
                // therefore treats the element BREAKWORD placed second as the main code.
                CommonConstants.BREAKWORD(btArr, pTask.TaskCode);
                byte Temp = btArr[0];
                btArr[0] = btArr[1];
                btArr[1] = Temp;
                pFileStream.Write(btArr, 0, 2);
                // The main code in btArr[0] selects the writer, and btArr[1] selects the variant.
                // Most tag kinds first write array-index data for one tag or for two. The
                // goto-screen, delay, wait, RTC, pop-up, key, PLC-block and USB writers are called
                // without it.
                switch (btArr[0])
                {
                    case 0x1:
                        // Only sub-code 0 writes a screen number; any other sub-code leaves just
                        // the 4-byte header.
                        switch (btArr[1])
                        {
                            case 0x0:
                                WriteGotoScreenTask(pFileStream, pTask);
                                break;
                        }
                        break;
                    case 0x2:
                        WriteArrayIndexData(pFileStream, pTask);
                        WriteValueToTag(pFileStream, pTask);
                        break;
                    case 0x3:
                        switch (btArr[1])
                        {
                            case 0x0:
                                WriteArrayIndexData(pFileStream, pTask);
                                WriteAddSubConstantValueToTag(pFileStream, pTask);
                                break;
                            case 0x1: //ADD BT
                                WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                                WriteAddSubTagBToTagA(pFileStream, pTask);
                                break;
                        }
                        break;
                    case 0x4://SUB [A] [CONSTANT]
                        switch (btArr[1])
                        {
                            case 0x0:
                                WriteArrayIndexData(pFileStream, pTask);
                                WriteAddSubConstantValueToTag(pFileStream, pTask);
                                break;
                            case 0x1: //SUB BT
                                WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                                WriteAddSubTagBToTagA(pFileStream, pTask);
                                break;
                        }
                        break;
                    case 0x6:
                        WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                        WriteCopyTagBToTagA(pFileStream, pTask);
                        break;
                    case 0x7: // SWAP
                        WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                        WriteAddSubCopySwapTagBToTagA(pFileStream, pTask);
                        break;
                    // Array-index data is written for every sub-code here. Sub-codes 0 and 1 then
                    // write the turn-bit body, and every other sub-code writes the toggle-bit
                    // body.
                    case 0x5:
                        WriteArrayIndexData(pFileStream, pTask);
                        switch (btArr[1])
                        {
                            case 0x1: //bit
                            case 0x0: // not on bit
                                WriteTagAddTurnBit(pFileStream, pTask);
                                break;
                            default: //toggle bit
                                WriteTagAddTurnToggleBit(pFileStream, pTask);
                                break;
                        }
                        break;
                    case 0xA: //STR
                        WriteArrayIndexData(pFileStream, pTask);
                        // The sub-code byte is passed on; ReadCopyTagToSTRorLED takes the same
                        // kind of byte as btLow to choose its layout.
                        WriteCopyTagToSTRorLED(pFileStream, pTask, btArr[1]);
                        break;
                    case 0x11:
                        WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                        WriteCopyPrizmToPLC(pFileStream, pTask);
                        break;
                    case 0x10:
                        WriteArrayIndexDataForTwoTag(pFileStream, pTask);
                        WriteCopyPLCToPrizm(pFileStream, pTask);
                        break;
                    case 0xC: //Delay Value
                        WriteDelay(pFileStream, pTask);
                        break;
                    case 0xD: //Wait
                        WriteWait(pFileStream, pTask);
                        break;
                    case 0x12:
                        WriteCopyRTCToPLCBlock(pFileStream, pTask);
                        break;
                    case 0x9:
                        // Steps back over btArr[1], which was just written, and overwrites it with
                        // RTCNumber, so for this kind the header's fourth byte is the RTC number.
                        // This needs a seekable stream positioned right after the code bytes.
                        pFileStream.Seek(pFileStream.Position - 1, SeekOrigin.Begin);
                        pFileStream.WriteByte(Convert.ToByte(pTask.RTCNumber));
                        WriteSetRTC(pFileStream, pTask);
                        break;
                    case 0x14:
                        WriteGoToPopUpScreen(pFileStream, pTask);
                        break;
                    case 0xE: //Numeric Task
                        switch (btArr[1])
                        {
                            // Sub-code 0x2F keeps the header exactly as written and adds no body.
                            case 0x2F:
                                break;
                            default:
                                // As for 0x9, the byte just written is replaced, here by
                                // NumericKeyCode, which becomes the header's last byte.
                                pFileStream.Seek(pFileStream.Position - 1, SeekOrigin.Begin);
                                pFileStream.WriteByte(Convert.ToByte(pTask.NumericKeyCode));
                                // Only these eight logger and printing group codes carry
                                // parameters, the same codes ReadKeySpecificTask decodes; other
                                // key codes end after the header.
                                if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                                {
                                    WriteKeySpecificTask(pFileStream, pTask);
                                }
                                break;
                        }
                        break;
                    case 0xF: //Execute PLC block
                        WriteExecutePlcBlock(pFileStream, pTask);
                        break;
                    case 0x15: //USB Datalog task
                        WriteUSBDataLogUpload(pFileStream, pTask);
                        break;
                    // Codes 0x16 and 0x17 call the same writer.
                    case 0x16:
                        WriteUSBHostUpload(pFileStream, pTask);
                        break;
                    case 0x17:
                        WriteUSBHostUpload(pFileStream, pTask);
                        break;
                    // An unknown main code produces only the 4-byte header.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only a 2-byte numeric-task code: 0xE, then the first element BREAKWORD produces
        /// from TaskCode. Unlike WriteTask there is no size byte, no adjustment byte and no body,
        /// and an unknown ID writes nothing.
        /// </summary>
        public static void WriteNumericTask(FileStream pFileStream, int pTaskID)
        {
            byte[] btArr = new byte[2];
            int taskPosition;
            Task pTask = new Task();
            if ((taskPosition = GetTaskIDIndex(pTaskID)) != -1)
            {
                pTask = _taskManagerTasks[taskPosition];
                {
                    CommonConstants.BREAKWORD(btArr, pTask.TaskCode);
                    byte Temp = btArr[0];
                    btArr[0] = 0xE;
                    btArr[1] = Temp;
                    pFileStream.Write(btArr, 0, 2);
                }
            }
        }

        /// <summary>
        /// Writes the screen number as two bytes in the order BREAKWORD produces them, without the
        /// swap that WriteTask applies to the task code.
        /// </summary>
        private static void WriteGotoScreenTask(FileStream pFileStream, Task pTask)
        {
            byte[] btArr = new byte[2];
            CommonConstants.BREAKWORD(btArr, pTask.ScreenNumber);
            pFileStream.Write(btArr, 0, 2);
        }
    }
}
