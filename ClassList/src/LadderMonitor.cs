using System;
using System.Collections;

namespace ClassList
{
    /// <summary>
    /// Builds the frames of the online monitor and the data-monitor download (USB2): the register
    /// address of an operand, the 16-bit CRC of a frame, and the coil/register write frames of the
    /// data-monitor blocks. Frames carry a payload of at most 52 bytes (64 less 12).
    /// </summary>
    public class LadderMonitor
    {
        private const int FramePayload = 64 - 12;
        private ArrayList _monitorBlockList = new ArrayList();

        public LadderMonitor(int pCommunicationMode)
        {
        }

        /// <summary>
        /// Modbus CRC-16 (polynomial 0xA001, start 0xFFFF) of the frame without its last two bytes,
        /// which are the CRC's place: outCRC[0] is the low byte, outCRC[1] the high byte.
        /// </summary>
        public void CalculateCRC(ref byte[] outCRC, byte[] pBuffer)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < pBuffer.Length - 2; i++)
            {
                crc ^= pBuffer[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            outCRC = new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }

        /// <summary>
        /// The number of an operand such as "SW0905" or "D00010" as two bytes, low byte first.
        /// </summary>
        public byte[] GetAddress(string pOperand)
        {
            int start = 0;
            while (start < pOperand.Length && !char.IsDigit(pOperand[start]))
                start++;
            int address = start < pOperand.Length ? Convert.ToInt32(pOperand.Substring(start)) : 0;
            return new byte[] { (byte)(address & 0xFF), (byte)((address >> 8) & 0xFF) };
        }

        public void InitDataMonitor_BlockListInfo(ArrayList pBlockList)
        {
            _monitorBlockList = pBlockList ?? new ArrayList();
        }

        /// <summary>
        /// Frames of all blocks: 52 coils, or 26 registers, a frame.
        /// </summary>
        public int Calculate_DataMonitorTotalFrames()
        {
            int totalFrames = 0;
            foreach (DmBlockInfo block in _monitorBlockList)
            {
                int perFrame = block.strType == "Bit" ? FramePayload : FramePayload / 2;
                totalFrames += (block.TagList.Count + perFrame - 1) / perFrame;
            }
            return totalFrames;
        }

        /// <summary>
        /// Coil frame (payload + 10 bytes): 00, 0F, first coil address and coil count (high byte
        /// first), byte count, frame number, one byte (0/1) a coil, CRC low then high.
        /// </summary>
        public byte[] MakeFrame_MultipleCoilWrite(int pFrameNo, int pBlockIndex, int pFrameOfChars, int pTagCount, int pTagOffset)
        {
            DmBlockInfo block = (DmBlockInfo)_monitorBlockList[pBlockIndex];
            byte[] frame = new byte[pFrameOfChars + 10];
            int index = WriteHeader(frame, 0x0F, block, pTagOffset, pTagCount, pFrameOfChars);
            frame[index++] = (byte)pFrameNo;
            for (int i = 0; i < pTagCount; i++)
                frame[index++] = ((DmTagInfo)block.TagList[pTagOffset + i]).doubleTagValue != 0 ? (byte)1 : (byte)0;
            WriteCRC(frame);
            return frame;
        }

        /// <summary>
        /// Register frame (payload + 9 bytes): 00, 10, first register address and register count
        /// (high byte first), byte count, two bytes a register (high byte first), CRC low then high.
        /// </summary>
        public byte[] MakeFrame_MultipleRegisterWrite(int pFrameNo, int pBlockIndex, int pFrameOfChars, int pTagCount, int pTagOffset)
        {
            DmBlockInfo block = (DmBlockInfo)_monitorBlockList[pBlockIndex];
            byte[] frame = new byte[pFrameOfChars + 9];
            int index = WriteHeader(frame, 0x10, block, pTagOffset, pTagCount, pFrameOfChars);
            for (int i = 0; i < pTagCount; i++)
            {
                int value = Convert.ToInt32(((DmTagInfo)block.TagList[pTagOffset + i]).doubleTagValue);
                frame[index++] = (byte)((value >> 8) & 0xFF);
                frame[index++] = (byte)(value & 0xFF);
            }
            WriteCRC(frame);
            return frame;
        }

        private int WriteHeader(byte[] pFrame, byte pFunction, DmBlockInfo pBlock, int pTagOffset, int pTagCount, int pByteCount)
        {
            byte[] address = GetAddress(((DmTagInfo)pBlock.TagList[pTagOffset]).strTagAddress);
            int index = 0;
            pFrame[index++] = 0x00;
            pFrame[index++] = pFunction;
            pFrame[index++] = address[1];
            pFrame[index++] = address[0];
            pFrame[index++] = (byte)(pTagCount >> 8);
            pFrame[index++] = (byte)pTagCount;
            pFrame[index++] = (byte)pByteCount;
            return index;
        }

        private void WriteCRC(byte[] pFrame)
        {
            byte[] crc = new byte[2];
            CalculateCRC(ref crc, pFrame);
            pFrame[pFrame.Length - 2] = crc[0];
            pFrame[pFrame.Length - 1] = crc[1];
        }
    }
}
