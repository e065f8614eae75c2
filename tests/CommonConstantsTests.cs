/*
 * Checks the byte-level helpers of CommonConstants that the project files and downloads rely on:
 * little-endian word and int packing, the packed 32-byte font record and its conversion back into
 * a Font, and the bit-mirroring ReverseByte.
 */
using System;
using System.Drawing;
using ClassList;
using Xunit;

namespace Tests
{
    /// <summary>The shared rules of CommonConstants that the project files and downloads rest on.</summary>
    public class CommonConstantsTests
    {
        [Fact]
        public void BytePackingIsLittleEndian()
        {
            byte[] word = new byte[2];
            CommonConstants.BREAKWORD(word, 0x1234);
            Assert.Equal(new byte[] { 0x34, 0x12 }, word);
            Assert.Equal(0x1234, CommonConstants.MAKEWORD(word[0], word[1]));
            // MAKEWORD gives a signed 16-bit result, so 0xFFFE comes out as -2, not 65534.
            Assert.Equal(-2, CommonConstants.MAKEWORD(0xFE, 0xFF));

            byte[] dword = new byte[4];
            // -2 in 32-bit two's complement is 0xFFFFFFFE, stored low byte first.
            CommonConstants.BREAKINT(dword, -2);
            Assert.Equal(new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, dword);
            Assert.Equal(-2, CommonConstants.MAKEINT(dword));
            Assert.Equal(0x12, CommonConstants.HIBYTE(0x1234));
            Assert.Equal(0x34, CommonConstants.LOBYTE(0x1234));
        }

        [Fact]
        public void FontRecordSerializesAndReadsBack()
        {
            CommonConstants.FontInfo info = new CommonConstants.FontInfo();
            CommonConstants.ConvertFontToLogFont(new Font("Arial", 12f, FontStyle.Bold), new CommonConstants.LOGFONT(), ref info);
            byte[] raw = CommonConstants.RawSerialize(info);

            // 32 bytes, packed: height first, then weight at 16, the point size at 28, name length at 30
            Assert.Equal(32, raw.Length);
            Assert.Equal(info._fFontHeight, BitConverter.ToInt32(raw, 0));
            // 700 is the LOGFONT weight for bold.
            Assert.Equal(700, BitConverter.ToInt32(raw, 16));
            Assert.Equal(12, BitConverter.ToInt16(raw, 28));
            // The name length byte is 5, the character count of "Arial".
            Assert.Equal(5, raw[30]);

            CommonConstants.FontInfo back = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(raw, typeof(CommonConstants.FontInfo));
            Assert.Equal(info, back);
            // A buffer one byte shorter than the 32-byte record gives null, not a partly filled
            // record.
            Assert.Null(CommonConstants.RawDeserialize(new byte[31], typeof(CommonConstants.FontInfo)));
            short[] name = new short[5];
            CommonConstants.StringToShortArray("Arial", name);
            Font font = CommonConstants.ConvertLogFontToFont(new CommonConstants.LOGFONT(), ref back, name);
            Assert.True(font.Bold);
            // The size is compared to whole points only.
            Assert.Equal(12f, font.SizeInPoints, 0);
        }

        [Fact]
        public void ReverseByteMirrorsTheBitsAndIsItsOwnInverse()
        {
            Assert.Equal(0x80, CommonConstants.ReverseByte(0x01));
            Assert.Equal(0x0F, CommonConstants.ReverseByte(0xF0));
            // Mirroring twice returns each of the 256 byte values unchanged, so the mapping is
            // one-to-one.
            for (int i = 0; i < 256; i++)
                Assert.Equal(i, CommonConstants.ReverseByte(CommonConstants.ReverseByte((byte)i)));
        }
    }
}
