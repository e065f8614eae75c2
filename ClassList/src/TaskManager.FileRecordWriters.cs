/*
 * Serializes the parameters of individual tasks into an open FileStream, and registers new tasks
 * in the shared task list. Each private Write method appends one task's fields in a fixed order,
 * and a reader must follow the same order, so moving any Write shifts every later field. Most
 * records end with the same trailer: an enable-control byte, then the direct and indirect address
 * bytes of the enable, done and error tags. Numbers are turned into bytes by CommonConstants
 * helpers: BREAKUINT or BREAKINT for 32-bit integers, BREAKWORD for 16-bit words and RawSerialize
 * for floats. None of these methods opens, positions or closes the stream; the caller owns it and
 * picks which writer runs for a task. SetIndirectAddress_FromSymbolTable looks up a tag's address
 * in a symbol file beside the project, and AddTask builds a Task, gives it the next ID and appends
 * it to _taskManagerTasks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class TaskManager
    {
        #region Write To File

        /// <summary>
        /// Writes the bit-turn record: Tag A direct then indirect address bytes, then the shared
        /// trailer. Each address array is written at whatever length it holds, so the record size
        /// follows the lengths prepared on the Task.
        /// </summary>
        private static void WriteTagAddTurnBit(FileStream pFilestream, Task pTask)
        {
            pFilestream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFilestream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            // The flag uses exact, case-sensitive string equality, so "yes", "YES", an empty
            // string or null all write 0; only "Yes" writes 1.
            if (pTask.EnableControl == "Yes")
                pFilestream.WriteByte(Convert.ToByte(1));
            else
                pFilestream.WriteByte(Convert.ToByte(0));

            // The trailer order is fixed: enable, then done, then error tag, and for each tag the
            // direct bytes come before the indirect bytes.
            pFilestream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFilestream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFilestream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFilestream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFilestream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFilestream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Returns the address of the first line in APPLI.SYB that contains strTagName, parsed as
        /// hexadecimal. The result is 0 when the file does not exist or no line matches, so 0
        /// cannot be told apart from a real zero address.
        /// </summary>
        public static uint SetIndirectAddress_FromSymbolTable(string strTagName, FileStream pfilestream)
        {
            uint symbolAddress = 0;
            string line = "";
            string sybPath = ""; var subStrLength = CommonConstants.ProjectExtension.Length;
            // The project path loses as many trailing characters as ProjectExtension is long, and
            // is then used as a folder. For example, "C:\P\Demo.prj" with extension ".prj" (length
            // 4) becomes "C:\P\Demo\APPLI.SYB". The removed text itself is not checked, so
            // g_ProjectPath must be at least that long.
            sybPath = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - subStrLength, subStrLength);
            sybPath += @"\APPLI.SYB";
            string strtemp = "";
            string strOffsetAdd = "";
            bool tagfound = false;
            if (File.Exists(sybPath))
            {
                StreamReader reader = new StreamReader(sybPath);

                while ((line = reader.ReadLine()) != null)
                {
                    strtemp = line;
                    // Matching is by substring, so a search for "Tag1" stops at an earlier line
                    // holding "Tag10". The scan ends at the first hit, and later lines are never
                    // read.
                    if (strtemp.Contains(strTagName))
                    {
                        tagfound = true;
                        break;
                    }
                }

                if (tagfound)
                {
                    // The first two characters are dropped and only the next eight are kept as the
                    // hex address. For example, "0x00001A2F Motor" becomes "00001A2F Motor", then
                    // "00001A2F", which parses to 6703. A matched line shorter than ten characters
                    // makes Remove throw ArgumentOutOfRangeException, and a non-hex character
                    // among the eight makes Convert.ToUInt32 throw FormatException.
                    strtemp = strtemp.Remove(0, 2);
                    strtemp = strtemp.Remove(8, strtemp.Length - 8);

                    if (strtemp.Length == 8)
                    {
                        symbolAddress = Convert.ToUInt32(strtemp, 16);
                    }
                }
                reader.Close();
            }
            return symbolAddress;
        }

        /// <summary>
        /// Writes the same fields in the same order as WriteTagAddTurnBit, byte for byte. A layout
        /// change to one of the two records does not carry over to the other.
        /// </summary>
        private static void WriteTagAddTurnToggleBit(FileStream pFilestream, Task pTask)
        {
            pFilestream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFilestream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);
            if (pTask.EnableControl == "Yes")
                pFilestream.WriteByte(Convert.ToByte(1));
            else
                pFilestream.WriteByte(Convert.ToByte(0));

            pFilestream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFilestream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFilestream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFilestream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFilestream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFilestream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Writes a constant-to-tag record: Tag A direct address only (no indirect part), the
        /// NumberType code, a zero byte, the value, then the shared trailer. The value is four
        /// bytes for integer-family types, and for FLOAT and Long_FLOAT it is whatever RawSerialize
        /// returns.
        /// </summary>
        private static void WriteValueToTag(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[4];
            float flNum = 10.10f;
            double flNum1 = 10.10;
            // Marshal.SizeOf of a float is 4, so this buffer starts at four bytes. It is replaced
            // by RawSerialize's array in the float branches.
            byte[] cnvrtByteBfrFlote = new byte[Marshal.SizeOf(flNum)];
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            // The one-byte type code plus the zero byte below form a two-byte field that comes
            // ahead of the value.
            pFileStream.WriteByte(pTask.NumberType);
            pFileStream.WriteByte(Convert.ToByte(0));
            // UNSIGNED, HEXADECIMAL, BINARY and BCD all take UnsignedNumber through BREAKUINT into
            // the four-byte buffer. Any type not listed here or in the float checks below, SIGNED
            // included, goes to BREAKINT with SignedNumber.
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                  pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {

                CommonConstants.BREAKUINT(cnvrtByteBfr, pTask.UnsignedNumber);
            }
            else
            {
                if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                {
                    // RawSerialize returns a new array, which replaces the preallocated buffer.
                    // The number of bytes written later is that array's length.
                    cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber);
                    flNum1 = pTask.FloatNumber;
                    byte[] cnvrtByteBfrFlote1 = new byte[Marshal.SizeOf(flNum1)];
                    cnvrtByteBfrFlote1 = CommonConstants.RawSerialize(pTask.FloatNumber);
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                {
                    // Long_FLOAT serializes the double FloatNumber_double, so this record's length
                    // depends on what RawSerialize returns for a double rather than on the
                    // four-byte buffer.
                    cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber_double);
                    flNum1 = pTask.FloatNumber_double;
                    byte[] cnvrtByteBfrFlote1 = new byte[Marshal.SizeOf(flNum1)];
                    cnvrtByteBfrFlote1 = CommonConstants.RawSerialize(pTask.FloatNumber_double);
                }
                else
                    CommonConstants.BREAKINT(cnvrtByteBfr, pTask.SignedNumber);
            }

            // This repeats the type test from above so that the buffer written is the one that was
            // filled: serialized bytes for the two float types, four bytes otherwise.
            if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                pFileStream.Write(cnvrtByteBfrFlote, 0, cnvrtByteBfrFlote.Length);
            else
                pFileStream.Write(cnvrtByteBfr, 0, 4);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Has the same layout as WriteValueToTag but no Long_FLOAT branch. A Long_FLOAT type falls
        /// through to BREAKINT and writes four bytes of SignedNumber.
        /// </summary>
        private static void WriteUSBHostUpload(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[4];
            float flNum = 10.10f;
            byte[] cnvrtByteBfrFlote = new byte[Marshal.SizeOf(flNum)];

            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.WriteByte(pTask.NumberType);
            pFileStream.WriteByte(Convert.ToByte(0));
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                  pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                CommonConstants.BREAKUINT(cnvrtByteBfr, pTask.UnsignedNumber);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber);
            }
            else
                CommonConstants.BREAKINT(cnvrtByteBfr, pTask.SignedNumber);

            // Only FLOAT writes the serialized float bytes here; every other type writes exactly
            // four bytes.
            if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                pFileStream.Write(cnvrtByteBfrFlote, 0, cnvrtByteBfrFlote.Length);
            else
                pFileStream.Write(cnvrtByteBfr, 0, 4);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Writes the add/subtract-constant record: Tag A direct and indirect addresses, the type
        /// code and a zero byte, the operand value, the shared trailer, then a limit section. The
        /// limit section is a limit-enable byte followed by the limit value in the same width as
        /// the operand.
        /// </summary>
        private static void WriteAddSubConstantValueToTag(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[4];
            float flNum = 10.10f;
            byte[] cnvrtByteBfrFlote = new byte[Marshal.SizeOf(flNum)];
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            pFileStream.WriteByte(pTask.NumberType);
            pFileStream.WriteByte(Convert.ToByte(0));
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                 pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                CommonConstants.BREAKUINT(cnvrtByteBfr, pTask.UnsignedNumber);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber_double);
            }
            else
                CommonConstants.BREAKINT(cnvrtByteBfr, pTask.SignedNumber);

            if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                pFileStream.Write(cnvrtByteBfrFlote, 0, cnvrtByteBfrFlote.Length);
            else
                pFileStream.Write(cnvrtByteBfr, 0, 4);


            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
            // Additional stuff for limit value:
            if (pTask.TagLimit)
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            // valLimit is filled only for integer-family types. FLOAT and Long_FLOAT reuse
            // cnvrtByteBfrFlote for the limit. That is harmless because the operand bytes were
            // already passed to the stream above.
            byte[] valLimit = new byte[4];

            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                  pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                CommonConstants.BREAKUINT(valLimit, pTask.ValLimitUnsignedNumber);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                // For FLOAT the limit comes from ValLimitfloatNumber, and for Long_FLOAT from
                // ValLimitfNumber_double. The width matches the operand written earlier.
                cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.ValLimitfloatNumber);
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.ValLimitfNumber_double);
            }
            else
                CommonConstants.BREAKINT(valLimit, pTask.ValLimitSignedNumber);

            if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                pFileStream.Write(cnvrtByteBfrFlote, 0, cnvrtByteBfrFlote.Length);
            else
            {
                pFileStream.Write(valLimit, 0, 4);
            }

            // For every type except Long_FLOAT, four more bytes of valLimit follow. For integer
            // types they repeat the limit; for FLOAT they are four zero bytes, because valLimit
            // was never filled. A reader must consume them to stay aligned. For example, a FLOAT
            // limit section is 1 flag byte, the serialized float, then 4 zero bytes.
            if (!(pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT)))
            {
                cnvrtByteBfr = new byte[4];
                pFileStream.Write(valLimit, 0, 4);
            }
        }

        /// <summary>
        /// Writes Tag A then Tag B, each as direct then indirect bytes, followed by the shared
        /// trailer. The record carries no number type.
        /// </summary>
        private static void WriteAddSubCopySwapTagBToTagA(FileStream pFileStream, Task pTask)
        {
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            pFileStream.Write(pTask.TagBDirectAddBytes, 0, pTask.TagBDirectAddBytes.Length);
            pFileStream.Write(pTask.TagBIndirectAddBytes, 0, pTask.TagBIndirectAddBytes.Length);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Uses the same layout as WriteAddSubCopySwapTagBToTagA, plus the NumberType byte and a
        /// zero byte placed between Tag B and the trailer.
        /// </summary>
        private static void WriteAddSubTagBToTagA(FileStream pFileStream, Task pTask)
        {
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            pFileStream.Write(pTask.TagBDirectAddBytes, 0, pTask.TagBDirectAddBytes.Length);
            pFileStream.Write(pTask.TagBIndirectAddBytes, 0, pTask.TagBIndirectAddBytes.Length);

            pFileStream.WriteByte(pTask.NumberType);
            pFileStream.WriteByte(Convert.ToByte(0));

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));
            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Writes the USB data-log upload record, which has no enable/done/error trailer. Its
        /// fields are the date-time tag, the group tag, a filename-mode byte, then either an inline
        /// filename or the filename tag, and finally the status register tag.
        /// </summary>
        private static void WriteUSBDataLogUpload(FileStream pFileStream, Task pTask)
        {
            pFileStream.Write(pTask.DateTimeTagDirectAddBytes, 0, pTask.DateTimeTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DateTimeTagInDirectAddBytes, 0, pTask.DateTimeTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.GroupTagDirectAddBytes, 0, pTask.GroupTagDirectAddBytes.Length);
            pFileStream.Write(pTask.GroupTagInDirectAddBytes, 0, pTask.GroupTagInDirectAddBytes.Length);

            if (pTask.FilenameOrTag == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            // The mode byte written just above tells a reader which form follows: a
            // length-prefixed ASCII name when FilenameOrTag is "Yes", or the filename tag's
            // address bytes otherwise.
            if (pTask.FilenameOrTag == "Yes")
            {
                // The length prefix is one byte, so Convert.ToByte throws OverflowException for
                // names longer than 255 characters. ASCIIEncoding emits one byte per character and
                // replaces non-ASCII characters with '?', so the prefix always equals the byte
                // count. For example, "LOG1.CSV" writes 8 and then 8 bytes.
                byte length = Convert.ToByte(pTask.Filename.Length);
                pFileStream.WriteByte(length);
                byte[] bFileName;
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                bFileName = new byte[pTask.Filename.Length];
                // GetBytes returns a fresh array, which replaces the one allocated on the line
                // above.
                bFileName = asciiEncoding.GetBytes(pTask.Filename);
                pFileStream.Write(bFileName, 0, bFileName.Length);
            }
            else
            {
                pFileStream.Write(pTask.FilenameTagDirectAddBytes, 0, pTask.FilenameTagDirectAddBytes.Length);
                pFileStream.Write(pTask.FilenameTagInDirectAddBytes, 0, pTask.FilenameTagInDirectAddBytes.Length);
            }

            pFileStream.Write(pTask.StatusRegisterTagDirectAddBytes, 0, pTask.StatusRegisterTagDirectAddBytes.Length);
            pFileStream.Write(pTask.StatusRegisterTagInDirectAddBytes, 0, pTask.StatusRegisterTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Writes the same byte layout as WriteAddSubCopySwapTagBToTagA: Tag A, Tag B, then the
        /// trailer.
        /// </summary>
        private static void WriteCopyTagBToTagA(FileStream pFileStream, Task pTask)
        {
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            pFileStream.Write(pTask.TagBDirectAddBytes, 0, pTask.TagBDirectAddBytes.Length);
            pFileStream.Write(pTask.TagBIndirectAddBytes, 0, pTask.TagBIndirectAddBytes.Length);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));
            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// btLow decides whether the trailer is written. Only the value 1 adds it; any other value
        /// leaves the record as the Tag A address bytes alone.
        /// </summary>
        private static void WriteCopyTagToSTRorLED(FileStream pFileStream, Task pTask, byte btLow)
        {
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            if (btLow == 1)
            {
                if (pTask.EnableControl == "Yes")
                    pFileStream.WriteByte(Convert.ToByte(1));
                else
                    pFileStream.WriteByte(Convert.ToByte(0));

                pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
                pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

                pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
                pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

                pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
                pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
            }
        }


        /// <summary>
        /// Writes the Prizm-to-PLC block copy: Tag A direct bytes, Tag B indirect bytes, a two-byte
        /// block count, then the trailer. WriteCopyPLCToPrizm writes Tag B's direct bytes in that
        /// position instead.
        /// </summary>
        private static void WriteCopyPrizmToPLC(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];

            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);

            pFileStream.Write(pTask.TagBIndirectAddBytes, 0, pTask.TagBIndirectAddBytes.Length);

            // NumberOfBlocks is cast to ushort so it fits the two-byte word that BREAKWORD fills.
            CommonConstants.BREAKWORD(cnvrtByteBfr, (ushort)pTask.NumberOfBlocks);
            pFileStream.Write(cnvrtByteBfr, 0, 2);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Mirrors WriteCopyPrizmToPLC except that Tag B is taken from its direct address bytes.
        /// </summary>
        private static void WriteCopyPLCToPrizm(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];

            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);

            pFileStream.Write(pTask.TagBDirectAddBytes, 0, pTask.TagBDirectAddBytes.Length);

            CommonConstants.BREAKWORD(cnvrtByteBfr, (ushort)pTask.NumberOfBlocks);
            pFileStream.Write(cnvrtByteBfr, 0, 2);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }


        /// <summary>
        /// Writes the RTC-to-PLC block copy: Tag A direct bytes, DownloadTime as a two-byte word,
        /// then the trailer.
        /// </summary>
        private static void WriteCopyRTCToPLCBlock(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];

            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);

            CommonConstants.BREAKWORD(cnvrtByteBfr, (ushort)pTask.DownloadTime);
            pFileStream.Write(cnvrtByteBfr, 0, 2);

            if (pTask.EnableControl == "Yes")
                pFileStream.WriteByte(Convert.ToByte(1));
            else
                pFileStream.WriteByte(Convert.ToByte(0));

            pFileStream.Write(pTask.EnableTagDirectAddBytes, 0, pTask.EnableTagDirectAddBytes.Length);
            pFileStream.Write(pTask.EnableTagInDirectAddBytes, 0, pTask.EnableTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.DoneTagDirectAddBytes, 0, pTask.DoneTagDirectAddBytes.Length);
            pFileStream.Write(pTask.DoneTagInDirectAddBytes, 0, pTask.DoneTagInDirectAddBytes.Length);

            pFileStream.Write(pTask.ErrorTagDirectAddBytes, 0, pTask.ErrorTagDirectAddBytes.Length);
            pFileStream.Write(pTask.ErrorTagInDirectAddBytes, 0, pTask.ErrorTagInDirectAddBytes.Length);
        }

        /// <summary>
        /// Writes a fixed four-byte delay record: the delay-type byte, a zero byte, then DelayValue
        /// as a two-byte word. It has no tag addresses and no trailer.
        /// </summary>
        private static void WriteDelay(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];

            pFileStream.WriteByte(pTask.TypeOfDelayValue);
            pFileStream.WriteByte(Convert.ToByte(0));

            CommonConstants.BREAKWORD(cnvrtByteBfr, (ushort)pTask.DelayValue);
            pFileStream.Write(cnvrtByteBfr, 0, 2);
        }

        /// <summary>
        /// Writes the wait record: Tag A addresses, the operation type, a zero byte, the operand
        /// type and the number type. Then comes a numeric value for NUMBER operands, Tag B's
        /// addresses for TAG operands, and nothing more for any other operand type.
        /// </summary>
        private static void WriteWait(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[4];
            float flNum = 10.10f;
            byte[] cnvrtByteBfrFlote = new byte[Marshal.SizeOf(flNum)];
            pFileStream.Write(pTask.TagADirectAddBytes, 0, pTask.TagADirectAddBytes.Length);
            pFileStream.Write(pTask.TagAIndirectAddBytes, 0, pTask.TagAIndirectAddBytes.Length);

            pFileStream.WriteByte(pTask.OperationType);
            pFileStream.WriteByte(Convert.ToByte(0));
            pFileStream.WriteByte(pTask.OperandType);
            pFileStream.WriteByte(pTask.NumberType);

            if (pTask.OperandType == Convert.ToByte(OperandType.NUMBER))
            {
                if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
                {
                    // For UNSIGNED, HEXADECIMAL and BCD, the serialized UnsignedNumber replaces
                    // the four-byte buffer, and four bytes of it are written below. BINARY is not
                    // in this list.
                    cnvrtByteBfr = CommonConstants.RawSerialize(pTask.UnsignedNumber);
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.SIGNED))
                {
                    CommonConstants.BREAKINT(cnvrtByteBfr, pTask.SignedNumber);
                }
                else
                {
                    // Every number type not matched above, BINARY included, serializes FloatNumber
                    // here.
                    cnvrtByteBfrFlote = CommonConstants.RawSerialize(pTask.FloatNumber);
                }
                // Serialized float bytes are written for FLOAT and for BINARY, which the wait
                // readers also take as a float; every other type writes the four-byte buffer.
                if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT) || pTask.NumberType == Convert.ToByte(NumberType.BINARY))
                    pFileStream.Write(cnvrtByteBfrFlote, 0, cnvrtByteBfrFlote.Length);
                else
                    pFileStream.Write(cnvrtByteBfr, 0, 4);
            }
            else if (pTask.OperandType == Convert.ToByte(OperandType.TAG))
            {
                // A TAG operand writes Tag B's direct then indirect bytes in place of a number.
                pFileStream.Write(pTask.TagBDirectAddBytes, 0, pTask.TagBDirectAddBytes.Length);
                pFileStream.Write(pTask.TagBIndirectAddBytes, 0, pTask.TagBIndirectAddBytes.Length);
            }

        }

        /// <summary>
        /// Writes three two-byte words: popup screen number, data-entry screen number and
        /// data-entry object number. One buffer is reused, so each word must be written before the
        /// next BREAKWORD overwrites it.
        /// </summary>
        private static void WriteGoToPopUpScreen(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];

            CommonConstants.BREAKWORD(cnvrtByteBfr, pTask.ScreenNumber);
            pFileStream.Write(cnvrtByteBfr, 0, 2);
            CommonConstants.BREAKWORD(cnvrtByteBfr, pTask.ScreenNumberOfDataEntry);
            pFileStream.Write(cnvrtByteBfr, 0, 2);
            CommonConstants.BREAKWORD(cnvrtByteBfr, pTask.ObjectNumberOfDataEntry);
            pFileStream.Write(cnvrtByteBfr, 0, 2);
        }

        /// <summary>
        /// Writes a single two-byte word holding RTCNumber, which AddTask fills from its
        /// pScreenNumber argument.
        /// </summary>
        private static void WriteSetRTC(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];
            CommonConstants.BREAKWORD(cnvrtByteBfr, pTask.RTCNumber);
            pFileStream.Write(cnvrtByteBfr, 0, 2);
        }

        /// <summary>
        /// The extra bytes depend on NumericKeyCode. Codes outside the logger and printing groups
        /// write nothing here.
        /// </summary>
        private static void WriteKeySpecificTask(FileStream pFileStream, Task pTask)
        {
            byte[] cnvrtByteBfr = new byte[2];
            byte[] cnvrtByteBfrTmp = new byte[2];
            //For StartLogger and StopLogger
            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                 pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                 pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
            {
                // Every start/stop logger code, including the external and QT variants, writes the
                // group number as one two-byte word.
                CommonConstants.BREAKWORD(cnvrtByteBfr, pTask.GroupNumber);
                pFileStream.Write(cnvrtByteBfr, 0, 2);
            }

            //For Start Printing and Stop Printing
            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
            {
                // The printing codes write the group and the port as one byte each. Both values
                // must fit in a byte, or Convert.ToByte throws OverflowException.
                cnvrtByteBfrTmp[0] = Convert.ToByte(pTask.GroupNumber);
                pFileStream.Write(cnvrtByteBfrTmp, 0, 1);
                cnvrtByteBfrTmp[0] = Convert.ToByte(pTask.PortNumber);
                pFileStream.Write(cnvrtByteBfrTmp, 0, 1);
            }
        }

        /// <summary>
        /// Writes a fixed 38-byte record: 16 zero bytes, a 20-byte block-name field, then 2 zero
        /// bytes.
        /// </summary>
        private static void WriteExecutePlcBlock(FileStream pFileStream, Task pTask)
        {
            byte[] btUsed = new byte[16];
            byte[] bBlockName = new byte[20];
            byte[] cnvrtByteBfrTmp;
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            // btUsed is never filled, so it supplies zeros for both the 16-byte lead and the
            // 2-byte tail.
            pFileStream.Write(btUsed, 0, btUsed.Length);

            cnvrtByteBfrTmp = asciiEncoding.GetBytes(pTask.BlockName);

            // The name is copied left-aligned into the 20-byte field and the rest stays zero, so
            // "MAIN" gives 4 bytes followed by 16 zeros. A name longer than 20 bytes is skipped
            // rather than cut, which leaves the field all zero. A null BlockName makes GetBytes
            // throw.
            if (cnvrtByteBfrTmp.Length <= bBlockName.Length)
            {
                for (int i = 0; i < cnvrtByteBfrTmp.Length; i++)
                    bBlockName[i] = cnvrtByteBfrTmp[i];
            }

            pFileStream.Write(bBlockName, 0, bBlockName.Length);
            pFileStream.Write(btUsed, 0, 2);
        }

        #endregion

        /// <summary>
        /// This function is used for AddTask.
        /// </summary>
        /// <param name="pTaskCode"></param>
        /// <param name="pScreenNumber"></param>
        /// <param name="pScreenNumberOfDataEntry"></param>
        /// <param name="pObjectNoOfDataEntry"></param>
        /// <returns></returns>
        public static int AddTask(TaskCode pTaskCode, ushort pScreenNumber, ushort pScreenNumberOfDataEntry, ushort pObjectNoOfDataEntry)
        {
            // Builds a new task with a 4 in TaskBytes and 0 in TaskAdjByte, whatever the task
            // code.
            Task tempTask = new Task();
            byte bitStrLngth = 0;

            tempTask.TaskBytes = Convert.ToByte(4);
            tempTask.TaskCode = Convert.ToInt16(pTaskCode);
            // The ID is one more than the ID of the last task in the list, not the list count:
            // with IDs 0, 3 and 7 the new task gets 8. An empty list starts at 0.
            if (_taskManagerTasks.Count != 0)
                tempTask.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            else
                tempTask.TaskID = 0;

            tempTask.TaskAdjByte = bitStrLngth;

            // Only these three codes copy the arguments onto the task. Any other code keeps just
            // its code and ID, and the three ushort arguments are ignored.
            switch (pTaskCode)
            {
                case TaskCode.GoToPopUpScreen:
                    tempTask.ScreenNumber = pScreenNumber;
                    tempTask.ScreenNumberOfDataEntry = pScreenNumberOfDataEntry;
                    tempTask.ObjectNumberOfDataEntry = pObjectNoOfDataEntry;
                    break;
                case TaskCode.SetRTC:
                    // SetRTC reuses the pScreenNumber argument as the RTC number.
                    tempTask.RTCNumber = pScreenNumber;
                    break;
                case TaskCode.GoToScreen:
                    // While the shared flag _AccLvlGoToPwrONTsk is set, the next GoToScreen task
                    // stores its screen number in CommonConstants._AccLvlGoToPwrONScrNum and
                    // clears the flag. Later GoToScreen tasks leave that value alone until the
                    // flag is set again.
                    if (CommonConstants._AccLvlGoToPwrONTsk)
                    {
                        CommonConstants._AccLvlGoToPwrONScrNum = pScreenNumber;
                        CommonConstants._AccLvlGoToPwrONTsk = false;
                    }
                    tempTask.ScreenNumber = pScreenNumber;
                    break;
            }

            // The task goes into the shared static list, so the next call's ID continues from this
            // one, and the returned ID identifies it there.
            _taskManagerTasks.Add(tempTask);

            return tempTask.TaskID;
        }
    }
}
