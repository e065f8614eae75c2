/*
 * Collects XY plot descriptions in a shared static list, writes them as one section of a binary
 * FileStream, and on reading steps over that same section. Callers add entries with
 * AddInformation, then call Write once. Write emits every entry, fills in per-plot and section
 * sizes into 4-byte slots it first wrote as zeros, and then empties the list. It also logs each
 * field, and the stream offset where that field starts, to a text file. Read consumes exactly the
 * layout Write produces but keeps nothing, so the two must change together.
 */
using System.IO;
using System;
using System.Collections.Generic;

namespace ClassList
{
    static class XYPlotInfoClass
    {
        /// <summary>
        /// Pending plots, shared by all callers. AddInformation fills it and each Write empties it
        /// at the end, so a second Write with no new entries writes a count of zero.
        /// </summary>
        private static List<CommonConstants.XYPlotInfoForFirmwareStructure> XYInformation = new List<CommonConstants.XYPlotInfoForFirmwareStructure>();

        /// <summary>
        /// Queues a plot; nothing reaches the stream until Write is called.
        /// </summary>
        internal static void AddInformation(CommonConstants.XYPlotInfoForFirmwareStructure XYInfo)
        {
            XYInformation.Add(XYInfo);
        }

        /// <summary>
        /// Writes the section at the stream's current position and leaves the position at the end
        /// of the stream. Layout: a 4-byte total size and a 2-byte plot count. Each plot then has a
        /// 4-byte object size, a 2-byte point count, three single bytes and ten 6-byte address
        /// fields. Each of its points has two zero bytes plus four 6-byte address fields.
        /// </summary>
        internal static void Write(FileStream pFileStream)
        {
            // The log file is opened by a relative path, so it lands in the current working
            // directory and is overwritten on each call.
            StreamWriter pStreamWriter = new StreamWriter("PointerInMainFileFormat.txt");

            // Remembered so the total size can be filled in once every plot has been written.
            long StarPos = pFileStream.Position;

            Byte[] DataTobeWritten = new Byte[4];

            // Zero placeholder for the section's total size; it is overwritten near the end of
            // this method.
            CommonConstants.BREAKWORD(DataTobeWritten, 0);
            pFileStream.Write(DataTobeWritten, 0, 4);

            DataTobeWritten = new Byte[2];
            // Convert.ToInt16 throws OverflowException above 32767, so the plot count must fit a
            // signed 16-bit value.
            CommonConstants.BREAKWORD(DataTobeWritten, Convert.ToInt16(XYInformation.Count));

            // Each logged position is the offset where the next field begins, because logging
            // happens before the write.
            pStreamWriter.WriteLine("XY Plot Count = " + XYInformation.Count + "Pointer = " + pFileStream.Position);

            pFileStream.Write(DataTobeWritten, 0, 2);


            for (int i = 0; i < XYInformation.Count; i++)
            {
                pStreamWriter.WriteLine("XY Plot Number = " + i);

                // Start of this plot, where its size placeholder goes; the size counted from here
                // includes the placeholder itself.
                long ObjectStartTobeFilled = pFileStream.Position;

                DataTobeWritten = new Byte[4];
                CommonConstants.BREAKWORD(DataTobeWritten, 0);
                pFileStream.Write(DataTobeWritten, 0, 4);

                DataTobeWritten = new Byte[2];
                CommonConstants.BREAKWORD(DataTobeWritten, Convert.ToInt16(XYInformation[i].NoOfPoint));

                pStreamWriter.WriteLine("Number of Points = " + XYInformation[i].NoOfPoint + "Position = " + pFileStream.Position);

                pFileStream.Write(DataTobeWritten, 0, 2);

                pStreamWriter.WriteLine("Action Memory full = " + XYInformation[i].ActionAftMemFull + "Position = " + pFileStream.Position);
                // These single bytes are written as they are, in the same order Read skips them.
                pFileStream.WriteByte(XYInformation[i].ActionAftMemFull);
                pStreamWriter.WriteLine("X Axis Data type = " + XYInformation[i].XAxisDataType + "Position = " + pFileStream.Position);
                pFileStream.WriteByte(XYInformation[i].XAxisDataType);
                pStreamWriter.WriteLine("Y Axis Data type = " + XYInformation[i].YAxisDataType + "Position = " + pFileStream.Position);
                pFileStream.WriteByte(XYInformation[i].YAxisDataType);


                string outString = string.Empty;

                // Builds a readable list of the six bytes for the log only; the stream receives
                // the array itself. Each address array needs at least six bytes or
                // FileStream.Write throws.
                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._xDirectTagAddr[j] + " , ");
                }

                pStreamWriter.WriteLine("X Input tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._xDirectTagAddr, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._xIndirectTagAddr[j] + " , ");
                }

                pStreamWriter.WriteLine("X Input tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._xIndirectTagAddr, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._yDirectTagAddr[j] + " , ");
                }

                pStreamWriter.WriteLine("Y Input tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._yDirectTagAddr, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._yIndirectTagAddr[j] + " , ");
                }

                pStreamWriter.WriteLine("Y Input tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._yIndirectTagAddr, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._DirectTagAddrStartCoil[j] + " , ");
                }

                pStreamWriter.WriteLine("Start Coil tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._DirectTagAddrStartCoil, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._IndirectTagAddrStartCoil[j] + " , ");
                }

                pStreamWriter.WriteLine("Start Coil tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._IndirectTagAddrStartCoil, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._DirectTagAddrStopCoil[j] + " , ");
                }

                pStreamWriter.WriteLine("Stop Coil tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._DirectTagAddrStopCoil, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._IndirectTagAddrStopCoil[j] + " , ");
                }

                pStreamWriter.WriteLine("Stop Coil tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._IndirectTagAddrStopCoil, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._DirectTagAddrArrayIndex[j] + " , ");
                }

                pStreamWriter.WriteLine("array index tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._DirectTagAddrArrayIndex, 0, 6);

                outString = string.Empty;

                for (int j = 0; j < 6; j++)
                {
                    outString = outString + Convert.ToString(XYInformation[i]._IndirectTagAddrArrayIndex[j] + " , ");
                }

                pStreamWriter.WriteLine("array index tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                pFileStream.Write(XYInformation[i]._IndirectTagAddrArrayIndex, 0, 6);

                // The jagged point arrays are indexed up to NoOfPoint, so each must hold at least
                // that many entries of six bytes or more.
                for (int j = 0; j < XYInformation[i].NoOfPoint; j++)
                {
                    pStreamWriter.WriteLine("Number of Point Loop start = " + j);
                    // Two zero bytes come before each point's addresses; Read skips them the same
                    // way.
                    pFileStream.WriteByte(0x00);
                    pFileStream.WriteByte(0x00);
                    outString = string.Empty;

                    for (int k = 0; k < 6; k++)
                    {
                        outString = outString + Convert.ToString(XYInformation[i]._DirectTagAddrArray_X[j][k] + " , ");
                    }

                    pStreamWriter.WriteLine("X array Element tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                    pFileStream.Write(XYInformation[i]._DirectTagAddrArray_X[j], 0, 6);

                    outString = string.Empty;

                    for (int k = 0; k < 6; k++)
                    {
                        outString = outString + Convert.ToString(XYInformation[i]._IndirectTagAddrArray_X[j][k] + " , ");
                    }

                    pStreamWriter.WriteLine("X array element tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                    pFileStream.Write(XYInformation[i]._IndirectTagAddrArray_X[j], 0, 6);

                    outString = string.Empty;

                    for (int k = 0; k < 6; k++)
                    {
                        outString = outString + Convert.ToString(XYInformation[i]._DirectTagAddrArray_Y[j][k] + " , ");
                    }

                    pStreamWriter.WriteLine("Y array Element tag Direct addr = " + outString + "Position = " + pFileStream.Position);

                    pFileStream.Write(XYInformation[i]._DirectTagAddrArray_Y[j], 0, 6);

                    outString = string.Empty;

                    for (int k = 0; k < 6; k++)
                    {
                        outString = outString + Convert.ToString(XYInformation[i]._IndirectTagAddrArray_Y[j][k] + " , ");
                    }

                    pStreamWriter.WriteLine("Y array element tag Indirect addr = " + outString + "Position = " + pFileStream.Position);

                    pFileStream.Write(XYInformation[i]._IndirectTagAddrArray_Y[j], 0, 6);
                }

                // A plot's size is 69 fixed bytes (4 + 2 + 3 + ten 6-byte fields) plus 26 per
                // point (2 + four 6-byte fields). With 3 points that is 69 + 78 = 147.
                long ObjectSize = pFileStream.Position - ObjectStartTobeFilled;
                long Tmp = pFileStream.Position;
                // Jump back to fill the placeholder, then restore the end position so the next
                // plot follows this one.
                pFileStream.Seek(ObjectStartTobeFilled, SeekOrigin.Begin);

                DataTobeWritten = new Byte[4];
                // The size goes into a 4-byte slot but passes through Convert.ToInt16, so a plot
                // above 32767 bytes throws OverflowException.
                CommonConstants.BREAKWORD(DataTobeWritten, Convert.ToInt16(ObjectSize));

                pStreamWriter.WriteLine(i + "Object Size = " + ObjectSize + "Position = " + pFileStream.Position);

                pFileStream.Write(DataTobeWritten, 0, 4);
                pFileStream.Position = Tmp;
            }

            // The total covers the section header too: for one plot with 3 points it is 4 + 2 +
            // 147 = 153.
            long TotalSize = pFileStream.Position - StarPos;

            long Tmp1 = pFileStream.Position;

            pFileStream.Seek(StarPos, SeekOrigin.Begin);

            DataTobeWritten = new Byte[4];
            CommonConstants.BREAKWORD(DataTobeWritten, Convert.ToInt16(TotalSize));

            pStreamWriter.WriteLine("Total Size = " + TotalSize + "Position = " + pFileStream.Position);

            pFileStream.Write(DataTobeWritten, 0, 4);

            // The same total is also written at absolute offset 200 of the stream, replacing
            // whatever four bytes are there.
            pFileStream.Seek(200, SeekOrigin.Begin);

            DataTobeWritten = new Byte[4];
            CommonConstants.BREAKWORD(DataTobeWritten, Convert.ToInt16(TotalSize));
            pFileStream.Write(DataTobeWritten, 0, 4);

            // Returns to the end so whatever the caller writes next follows this section.
            pFileStream.Seek(0, SeekOrigin.End);

            // Emptied only after a complete write; if anything above throws, the entries stay
            // queued and the placeholders keep their zeros.
            XYInformation.Clear();

            pStreamWriter.Close();
        }

        /// <summary>
        /// Advances the stream past one section in Write's layout without building any objects. It
        /// uses only the two kinds of count field, which decide how much to skip, and discards the
        /// sizes and addresses.
        /// </summary>
        internal static void Read(FileStream pfilestream)
        {
            Byte[] t = new Byte[4];
            // Total size slot, read and ignored; the length is worked out from the counts instead.
            pfilestream.Read(t, 0, 4);

            t = new Byte[2];
            pfilestream.Read(t, 0, 2);

            // MAKEWORD rebuilds the count from its two bytes, so it has to undo the split
            // BREAKWORD made in Write.
            int NoOfXYPlot = CommonConstants.MAKEWORD(t[0], t[1]);

            for (int i = 0; i < NoOfXYPlot; i++)
            {
                t = new Byte[4];
                pfilestream.Read(t, 0, 4);

                t = new Byte[2];
                pfilestream.Read(t, 0, 2);

                int NoOfPoints = CommonConstants.MAKEWORD(t[0], t[1]);

                // Skips the three single bytes written after the point count.
                pfilestream.ReadByte();
                pfilestream.ReadByte();
                pfilestream.ReadByte();

                // Ten 6-byte fields, matching the ten address arrays Write emits for each plot.
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);
                t = new Byte[6];
                pfilestream.Read(t, 0, 6);


                // Loops once per point, using the point count read above for this plot.
                for (int j = 0; j < NoOfPoints; j++)
                {
                    // The two zero bytes, then the four 6-byte address fields of one point, 26
                    // bytes in all.
                    pfilestream.ReadByte();
                    pfilestream.ReadByte();

                    t = new Byte[6];

                    pfilestream.Read(t, 0, 6);

                    t = new Byte[6];

                    pfilestream.Read(t, 0, 6);

                    t = new Byte[6];

                    pfilestream.Read(t, 0, 6);

                    t = new Byte[6];

                    pfilestream.Read(t, 0, 6);
                }
            }
        }
    }
}
