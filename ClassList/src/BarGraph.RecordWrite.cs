/*
 * Writes one bar graph record into a binary stream and keeps a matching byte count, remaps its
 * per-language texts, and draws its editor preview. WriteInfo emits a fixed header, a block per
 * bar and the Y range, then optional label, axis and X-label blocks that each depend on a flag
 * field; WriteLabelTextInfo and WriteLabelX write parts of that stream. SetTotalSize adds up the
 * same sections byte for byte and also refreshes the language count that WriteInfo loops over, so
 * it is meant to run before WriteInfo. Draw normalises the stored corners, fills and borders the
 * area, and draws axis and bars only when the area is big enough. The remaining members rewrite
 * tag ids and colour indexes in place or expose the backing fields.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class BarGraph : Rectangular
    {

        //'-------------------------------Write the Update Information to the nsbtp FILE--------------------
        public void WriteInfo(FileStream pFilestream)
        {

            // Every byte written here must match the count built in SetTotalSize, because the
            // object sizes are derived from that count. ansytemp is reused for each face-name
            // character further down.
            byte[] ansytemp = new byte[2];
            byte[] bnsyaddr = new byte[2];
            float farray = 0;
            byte[] cwritebyte = new byte[Marshal.SizeOf(farray)];
            // fdata is reused for every min/max pair; RawSerialize returns a fresh array, so the
            // first size of frrbyte only matters until the first float write.
            var fdata = new FloatDataMultipleBarGraph();
            byte[] frrbyte = new byte[Marshal.SizeOf(fdata)];


            // The language count goes first as a 2-byte word; the picture-address loop below and
            // every per-language text block run this many times.
            CommonConstants.BREAKWORD(bnsyaddr, _bargraphNoofLang);
            pFilestream.Write(bnsyaddr, 0, 2);

            for (int i = 0; i < _bargraphNoofLang; i++)
            {
                // The stream position is recorded just before each 4-byte picture address, so
                // CommonConstants.BitMapObjectAddress gets one offset per language slot, even
                // though the same address value is written into each slot.
                CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                byte[] temp = new byte[4];
                CommonConstants.BREAKINT(temp, Convert.ToInt32(_bargraphPictAdd));
                pFilestream.Write(temp, 0, 4);
            }
            // Style is stored plus one here (style 0 writes 1). The style switch near the end
            // writes a different code for the same field.
            pFilestream.WriteByte(Convert.ToByte((_bargraphStyle + 1)));
            // First copy of the background colour; only the reverse flag changes it, while the
            // 2-colour mapping applies only to the second copy written after the Y range.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_bargraphBGColor)));
            else
                pFilestream.WriteByte(Convert.ToByte(_bargraphBGColor));

            // Eight zero bytes; SetTotalSize counts them together with the style and colour bytes
            // as its "+10".
            byte[] temp0 = new byte[8];
            pFilestream.Write(temp0, 0, 8);
            byte temp5 = _bargraphNoofBar;
            pFilestream.WriteByte(temp5);
            byte temp6 = _bargraphDataType;
            pFilestream.WriteByte(temp6);
            byte[] temp7 = new byte[6];
            // Each bar block is 24 bytes in the integer branches: 6 address bytes, 4 for min, 4
            // for max, 2 colour bytes and four 2-byte corners.
            for (int i = 0; i < _bargraphNoofBar; i++)
            {
                // Row i of the indirect address table is copied into a 6-byte buffer, so the table
                // needs at least 6 columns and at least NoofBars rows.
                for (int j = 0; j < temp7.Length; j++)
                    temp7[j] = _bargraphIndirectTagAddress[i, j];
                pFilestream.Write(temp7, 0, 6);
                //data type= float
                if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                {
                    fdata.fData1 = _bargraphMinTagValue[i];
                    fdata.fData2 = _bargraphMaxTagValue[i];
                    frrbyte = CommonConstants.RawSerialize(fdata);
                    pFilestream.Write(frrbyte, 0, frrbyte.Length);

                }
                else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                {
                    // Convert.ToInt32 on a float rounds to the nearest integer with ties to even
                    // (2.5 gives 2, 3.5 gives 4). A value outside the int range throws
                    // OverflowException, and the catch then writes int.MaxValue, for large
                    // negative values too.
                    byte[] temp8 = new byte[4];
                    try
                    {
                        CommonConstants.BREAKINT(temp8, Convert.ToInt32(_bargraphMinTagValue[i]));
                    }
                    catch
                    {

                        CommonConstants.BREAKINT(temp8, int.MaxValue);
                    }
                    pFilestream.Write(temp8, 0, 4);
                    byte[] temp9 = new byte[4];
                    try
                    {
                        CommonConstants.BREAKINT(temp9, Convert.ToInt32(_bargraphMaxTagValue[i]));
                    }
                    catch
                    {

                        CommonConstants.BREAKINT(temp9, int.MaxValue);
                    }
                    pFilestream.Write(temp9, 0, 4);
                }
                else
                {
                    // The unsigned minimum goes through Convert.ToUInt32 with no clamp, unlike the
                    // maximum below.
                    byte[] temp8 = new byte[4];
                    CommonConstants.BREAKUINT(temp8, Convert.ToUInt32(_bargraphMinTagValue[i]));
                    pFilestream.Write(temp8, 0, 4);
                    byte[] temp9 = new byte[4];
                    // A maximum above 4294967295 is clamped, and the stored field is overwritten
                    // with that limit as well. For example 5e9 leaves the field at 4294967295 and
                    // writes UInt32.MaxValue, and later writes and the property getters see the
                    // clamped value.
                    if (Convert.ToUInt64(_bargraphMaxTagValue[i]) > 4294967295)
                    {
                        _bargraphMaxTagValue[i] = (float)4294967295.0000;
                        CommonConstants.BREAKUINT(temp9, Convert.ToUInt32(UInt32.MaxValue));
                    }
                    else
                        CommonConstants.BREAKUINT(temp9, Convert.ToUInt32(_bargraphMaxTagValue[i]));

                    pFilestream.Write(temp9, 0, 4);
                }
                // Fill colour is written before the outline colour; with colour reversal each byte
                // goes through ReverseByte first.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    pFilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(
                        _bargraphFillColorIndex[i])));
                    pFilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(
                        _bargraphBarLineColorIndex[i])));
                }
                else
                {
                    pFilestream.WriteByte(Convert.ToByte(_bargraphFillColorIndex[i]));
                    pFilestream.WriteByte(Convert.ToByte(_bargraphBarLineColorIndex[i]));
                }
                // The (short) cast keeps only the low 16 bits in the default unchecked context:
                // 32760 plus an offset of 10 writes -32766.
                byte[] temp10 = new byte[2];
                // The pop-up offset is added to the written value only, so the stored field and
                // a later WriteInfo are not shifted.
                CommonConstants.BREAKWORD(temp10,
                    (short)(_bargraphTopLeftX[i] + PopUpScreenLeft));
                pFilestream.Write(temp10, 0, 2);

                byte[] temp11 = new byte[2];
                CommonConstants.BREAKWORD(temp11,
                    (short)(_bargraphTopLeftY[i] + PopUpScreenTop));
                pFilestream.Write(temp11, 0, 2);

                byte[] temp12 = new byte[2];
                CommonConstants.BREAKWORD(temp12,
                    (short)(_bargraphBottomRightX[i] + PopUpScreenLeft));
                pFilestream.Write(temp12, 0, 2);

                byte[] temp13 = new byte[2];
                CommonConstants.BREAKWORD(temp13,
                    (short)(_bargraphBottomRightY[i] + PopUpScreenTop));
                pFilestream.Write(temp13, 0, 2);
            }
            // The Y axis range follows all bar blocks and uses the same three encodings as the
            // per-bar limits, including the int.MaxValue fallback and the unsigned clamp.
            if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
            {
                fdata.fData1 = _bargraphMinValY;
                fdata.fData2 = _bargraphMaxValY;
                frrbyte = CommonConstants.RawSerialize(fdata);
                pFilestream.Write(frrbyte, 0, frrbyte.Length);

            }
            else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
            {
                // Same rule as the per-bar signed limits: any conversion failure writes
                // int.MaxValue.
                byte[] temp14 = new byte[4];
                try
                {
                    CommonConstants.BREAKINT(temp14, Convert.ToInt32(_bargraphMinValY));
                }
                catch
                {

                    CommonConstants.BREAKINT(temp14, int.MaxValue);
                }
                pFilestream.Write(temp14, 0, 4);
                byte[] temp15 = new byte[4];
                try
                {
                    CommonConstants.BREAKINT(temp15, Convert.ToInt32(_bargraphMaxValY));
                }
                catch
                {

                    CommonConstants.BREAKINT(temp15, int.MaxValue);
                }
                pFilestream.Write(temp15, 0, 4);

            }
            else
            {
                byte[] temp14 = new byte[4];
                CommonConstants.BREAKUINT(temp14, Convert.ToUInt32(_bargraphMinValY));
                pFilestream.Write(temp14, 0, 4);
                byte[] temp15 = new byte[4];
                // The clamp also rewrites _bargraphMaxValY, so the MaxValYaxis getter reports
                // 4294967295 after an oversized value has been written.
                if (Convert.ToUInt64(_bargraphMaxValY) > 4294967295)
                {
                    _bargraphMaxValY = (float)4294967295.0000;
                    CommonConstants.BREAKUINT(temp15, Convert.ToUInt32(UInt32.MaxValue));
                }
                else
                    CommonConstants.BREAKUINT(temp15, Convert.ToUInt32(_bargraphMaxValY));

                pFilestream.Write(temp15, 0, 4);
            }

            // Second background byte. When colour is not reversed and the product is 2-colour,
            // index 1 becomes 100 and every other index becomes 0; otherwise the index is written
            // as is.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_bargraphBGColor)));
            else if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                byte temp = 0;
                if (_bargraphBGColor == 1)
                    temp = (byte)100;
                else
                    temp = (byte)0;
                pFilestream.WriteByte(temp);
            }
            else
                pFilestream.WriteByte(Convert.ToByte(_bargraphBGColor));
            // Border flag as stored; Draw treats any non-zero value as a border.
            pFilestream.WriteByte(_bargraphBorder);
            // Style codes are remapped here: 0 writes 2, 1 writes 3, 2 writes 0, 3 writes 1. Only
            // these four values produce a byte.
            switch (_bargraphStyle)
            {
                case (byte)0:
                    pFilestream.WriteByte((byte)2);
                    break;
                case (byte)1:
                    pFilestream.WriteByte((byte)3);
                    break;
                case (byte)2:
                    pFilestream.WriteByte((byte)0);
                    break;
                case (byte)3:
                    pFilestream.WriteByte((byte)1);
                    break;
            }
            // Gap width and bar width are each written twice, one byte per copy; Convert.ToByte
            // throws for values above 255.
            pFilestream.WriteByte(Convert.ToByte(_bargraphBargapWidth));
            pFilestream.WriteByte(Convert.ToByte(_bargraphBargapWidth));
            pFilestream.WriteByte(Convert.ToByte(_bargraphBarWidth));
            pFilestream.WriteByte(Convert.ToByte(_bargraphBarWidth));
            // Two zero bytes, part of the 18 bytes that SetTotalSize adds after the Y range.
            byte[] temp20 = new byte[2];
            pFilestream.Write(temp20, 0, 2);
            // These nine single bytes close the fixed part. The label check, axis and Y-label
            // check written here are the same fields tested below to decide which optional blocks
            // follow.
            pFilestream.WriteByte(Convert.ToByte(_bargraphMinorDivY));
            pFilestream.WriteByte(Convert.ToByte(_bargraphMajorDivY));
            pFilestream.WriteByte(Convert.ToByte(_bargraphObjLabelCheck));
            pFilestream.WriteByte(_bargraphAxis);
            pFilestream.WriteByte(Convert.ToByte(_bargraphYaxisLblCheck));
            pFilestream.WriteByte(_bargraphYaxisDisplayCheck);
            pFilestream.WriteByte(_bargraphYaxisDivisionCheck);
            pFilestream.WriteByte(_bargraphLblPosition);
            pFilestream.WriteByte(Convert.ToByte(_bargraphSimulationIndex));
            // The label block is written only when the flag is exactly 1; SetTotalSize uses the
            // same test.
            if (_bargraphObjLabelCheck == 1)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    pFilestream.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(_bargraphLabelColorIndex)));
                    pFilestream.WriteByte(Convert.ToByte(CommonConstants.ReverseByte(_bargraphLabelBackColor)));
                }
                else
                {
                    pFilestream.WriteByte(Convert.ToByte(_bargraphLabelColorIndex));
                    pFilestream.WriteByte(Convert.ToByte(_bargraphLabelBackColor));
                }

                //'------ write font info
                WriteFontInfo(pFilestream, _bargraphLblFontInfo);
                // Face-name characters are written as 2-byte words. The count comes from
                // _fLenOfFaceName in the font struct, so _bargraphLblCharOfFaceName must hold at
                // least that many entries.
                for (int i = 0; i < _bargraphLblFontInfo._fLenOfFaceName; i++)
                {
                    CommonConstants.BREAKWORD(ansytemp, _bargraphLblCharOfFaceName[i]);
                    pFilestream.Write(ansytemp, 0, 2);
                }

                // '-----------label text 
                WriteLabelTextInfo(pFilestream);
            }

            // Axis block: axis colour and a zero pad byte, then the label colours and per-language
            // texts only when the Y-label check is 1.
            if (_bargraphAxis == 1)
            {
                pFilestream.WriteByte(Convert.ToByte(_bargraphYaxisColor));
                pFilestream.WriteByte(0);
                if (_bargraphYaxisLblCheck == 1)
                {
                    pFilestream.WriteByte(Convert.ToByte(_bargraphYaxisLblTextColor));
                    pFilestream.WriteByte(Convert.ToByte(_bargraphYaxisLblTextbgColor));
                    // Each language writes a length byte, a zero pad, then 2 bytes per character.
                    // For example "Axis" takes 2 + 4 × 2 = 10 bytes; Convert.ToByte throws for
                    // texts longer than 255 characters.
                    for (int j = 0; j < _bargraphNoofLang; j++)
                    {
                        pFilestream.WriteByte(Convert.ToByte(_bargraphYaxisLabelText[j].Length));
                        pFilestream.WriteByte(0);
                        for (int i = 0; i < _bargraphYaxisLabelText[j].Length; i++)
                        {
                            byte[] st = new byte[2];
                            // Each character is encoded on its own. The first byte returned by
                            // ascii.GetBytes is kept, plus the second if more than one came back;
                            // otherwise the second byte is 0.
                            st[0] = ascii.GetBytes(_bargraphYaxisLabelText[j].Substring(i, 1))[0];
                            if (ascii.GetBytes(_bargraphYaxisLabelText[j].Substring(i, 1)).Length > 1)
                                st[1] = ascii.GetBytes(_bargraphYaxisLabelText[j].Substring(i, 1))[1];
                            else
                                st[1] = 0;
                            pFilestream.Write(st, 0, 2);
                        }
                    }
                }
            }
            // X-axis labels always come last, after the optional label and axis blocks.
            WriteLabelX(pFilestream);
        }
        //'------------------------------ADD PACKET LABLE TEXT-------------------------------

        //'------XAXIS
        public void WriteLabelX(FileStream pfilestream)
        {

            // Every bar writes its check byte and a zero pad. Bars whose check is 1 also write the
            // text colour, the back colour, and one length-prefixed text per language.
            // _bargraphTextX is indexed by bar first, then by language.
            for (int i = 0; i < _bargraphNoofBar; i++)
            {
                pfilestream.WriteByte(_bargraphXaxisLblCheck[i]);
                pfilestream.WriteByte(0);
                if (_bargraphXaxisLblCheck[i] == 1)
                {
                    pfilestream.WriteByte(Convert.ToByte(_bargraphLabelXTextIndex[i]));
                    pfilestream.WriteByte(Convert.ToByte(_bargraphBarLabelBackColor[i]));
                    for (int j = 0; j < _bargraphNoofLang; j++)
                    {
                        // The length byte limits each X label to 255 characters; a longer text
                        // makes Convert.ToByte throw.
                        pfilestream.WriteByte(Convert.ToByte(_bargraphTextX[i][j].Length));
                        pfilestream.WriteByte(0);
                        for (int k = 0; k < _bargraphTextX[i][j].Length; k++)
                        {
                            byte[] st = new byte[2];
                            st[0] = ascii.GetBytes(_bargraphTextX[i][j].Substring(k, 1))[0];
                            if (ascii.GetBytes(_bargraphTextX[i][j].Substring(k, 1)).Length > 1)
                                st[1] = ascii.GetBytes(_bargraphTextX[i][j].Substring(k, 1))[1];
                            else
                                st[1] = 0;
                            pfilestream.Write(st, 0, 2);
                        }
                    }
                }
            }
        }
        //'-----------LABLE TEXT
        public void WriteLabelTextInfo(FileStream pfilestream)
        {
            // One 2-byte buffer serves every character, because each word is written before
            // BREAKWORD fills it again.
            byte[] st = new byte[2];

            for (int i = 0; i < _bargraphNoofLang; i++)
            {
                // LabelTextLength[i] sets both the written length and the loop count, so
                // LabelTextChar[i] must hold at least that many entries.
                pfilestream.WriteByte(Convert.ToByte(LabelTextLength[i]));
                pfilestream.WriteByte(0);
                for (uint j = 0; j < LabelTextLength[i]; j++)
                {
                    CommonConstants.BREAKWORD(st, LabelTextChar[i][j]);
                    pfilestream.Write(st, 0, 2);
                }
            }
        }

        //'-----------------------------Set Total Byte Of the File
        public override void SetTotalSize()
        {

            // Each addition below mirrors a write in WriteInfo, WriteLabelTextInfo or WriteLabelX,
            // so a field added to one side must be added to the other. Example with 1 language, 2
            // bars and no label, axis or X labels: 2 + 4 + 12 + 2 × 24 + 8 + 18 + 2 × 2 = 96
            // bytes.
            getDrawData();
            _bargraphTotalByte = 0;
            _bargraphTotalByte = _bargraphTotalByte + 2;
            // The language count is refreshed from the global list here; WriteInfo loops over this
            // field, so calling SetTotalSize first keeps the written sections in step with the
            // counted size.
            _bargraphNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // Any of the 9 label slots still null gets the default "Label": length 5 and five
            // characters. This keeps the per-language label loops from hitting a null array.
            for (int i = 0; i < 9; i++)
            {
                if (_bargraphLabelTextChar[i] == null)
                {
                    _bargraphLabelTextLength[i] = Convert.ToByte("Label".Length);
                    _bargraphLabelTextChar[i] = new ushort[_bargraphLabelTextLength[i]];
                    CommonConstants.StringToUShortArray("Label", _bargraphLabelTextChar[i]);
                }
            }

            for (int i = 0; i < _bargraphNoofLang; i++)
            {
                _bargraphTotalByte = _bargraphTotalByte + 4;
            }

            // The 10 bytes are the style byte, the first background byte and the eight zero bytes;
            // the two increments are the bar count and the data type.
            _bargraphTotalByte = _bargraphTotalByte + 10;
            _bargraphTotalByte++;
            _bargraphTotalByte++;
            for (int i = 0; i < _bargraphNoofBar; i++)
            {
                // 6 address bytes, plus 18 bytes for the 8-byte min/max pair, the 2 colour bytes
                // and the four 2-byte corners.
                _bargraphTotalByte = _bargraphTotalByte + 6;

                _bargraphTotalByte = _bargraphTotalByte + 18;

            }

            // Y axis minimum and maximum, 4 bytes each.
            _bargraphTotalByte = _bargraphTotalByte + 4;

            _bargraphTotalByte = _bargraphTotalByte + 4;

            // 6 + 3 + 9 = 18 bytes: background, border and style code, 2 gap bytes, 2 width bytes,
            // 2 zero bytes, and the nine trailing flag bytes.
            _bargraphTotalByte = _bargraphTotalByte + 6;

            _bargraphTotalByte = _bargraphTotalByte + 3;

            _bargraphTotalByte = _bargraphTotalByte + 9;

            _bargraphLengthLabelText = _bargraphLableText.Length;
            if (_bargraphObjLabelCheck == 1)
            {
                _bargraphTotalByte = _bargraphTotalByte + 2;
                // The font struct is counted by its marshalled size, the same size RawSerialize is
                // expected to produce in WriteFontInfo.
                _bargraphTotalByte = _bargraphTotalByte + Convert.ToInt16(Marshal.SizeOf(_bargraphLblFontInfo));

                for (int i = 0; i < _bargraphLblFontInfo._fLenOfFaceName; i++)
                    _bargraphTotalByte = _bargraphTotalByte + 2;

                // Each language adds its 2-byte length prefix plus 2 bytes per label character,
                // matching WriteLabelTextInfo.
                for (int i = 0; i < _bargraphNoofLang; i++)
                {
                    _bargraphTotalByte = _bargraphTotalByte + 2;
                    for (int j = 0; j < LabelTextLength[i]; j++)
                    {
                        _bargraphTotalByte = _bargraphTotalByte + 2;
                    }
                }
            }

            // Axis colour and pad give 2 bytes, the two label colours give 2 more, and each
            // language text adds 2 + 2 × length.
            if (_bargraphAxis == 1)
            {
                _bargraphTotalByte = _bargraphTotalByte + 2;
                if (_bargraphYaxisLblCheck == 1)
                {
                    _bargraphTotalByte = _bargraphTotalByte + 2;
                    for (int i = 0; i < _bargraphNoofLang; i++)
                    {
                        _bargraphTotalByte = _bargraphTotalByte + 2;
                        for (int j = 0; j < _bargraphYaxisLabelText[i].Length; j++)
                        {
                            _bargraphTotalByte = _bargraphTotalByte + 2;
                        }
                    }
                }
            }
            // Every bar adds 2 bytes for its check and pad; a checked bar adds 2 colour bytes and
            // 2 + 2 × length per language.
            for (int j = 0; j < _bargraphNoofBar; j++)
            {
                _bargraphTotalByte = _bargraphTotalByte + 2;
                if (_bargraphXaxisLblCheck[j] == Convert.ToByte(1))
                {
                    _bargraphTotalByte = _bargraphTotalByte + 2;
                    for (int i = 0; i < _bargraphNoofLang; i++)
                    {
                        _bargraphTotalByte = _bargraphTotalByte + 2;
                        string ss = _bargraphTextX[j][i];
                        for (int k = 0; k < ss.Length; k++)
                        {
                            _bargraphTotalByte = _bargraphTotalByte + 2;
                        }
                    }
                }
            }

            // Both sizes add the marshalled shape struct, the indirect tag bytes, the counted
            // total and the animation bytes; the screen object size is always exactly 4 bytes
            // smaller than _shapeObjectSize.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) +
                    ShapeIndirectAddressTag.Length - 4 +
                    _bargraphTotalByte + GetShapeAnimationBytes();
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) +
                        ShapeIndirectAddressTag.Length +
                        _bargraphTotalByte + GetShapeAnimationBytes();
        }

        //'------------------------Set Language Text

        public override bool SetlangaugeText()
        {
            // Texts are rebuilt only when IslanguageChanged reports a change; the method returns
            // false otherwise.
            bool isLanguageChanged = false;
            if (IslanguageChanged(_rectangleLangID))
            {
                int curLang = -1, reqdLang = -1;
                bool isLanguageIDMatching = false;
                // There are always 9 language slots. Slots without carried-over text get the
                // defaults "Label", "Axis" and "Bar" plus the bar number.
                int[] tempLangID = new int[9];
                ushort[][] tempLabelTextChar = new ushort[9][];
                byte[] tempLabelTextLength = new byte[9];
                string[] tempYaxisText = new string[9];
                // X label defaults are numbered from 1: bar 0 gets "Bar1", bar 1 gets "Bar2".
                string[][] tempLabelXaxis = new string[_bargraphNoofBar][];
                for (int i = 0; i < _bargraphNoofBar; i++)
                {
                    tempLabelXaxis[i] = new string[9];
                    for (int k = 0; k < 9; k++)
                    {
                        tempLabelXaxis[i][k] = "Bar" + (i + 1);
                    }
                }
                for (int k = 0; k < 9; k++)
                {
                    tempLabelTextLength[k] = Convert.ToByte("Label".ToString().Length);
                    tempLabelTextChar[k] = new ushort["Label".ToString().Length];
                    CommonConstants.StringToUShortArray("Label".ToString(), tempLabelTextChar[k]);
                    tempYaxisText[k] = "Axis";
                    tempLangID[k] = 0;
                }
                // Slot ids follow the order of the current language list; a list longer than 9
                // entries would index past tempLangID.
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    tempLangID[i] = CommonConstants.LanguageIdList[i].LanguageId;
                }
                // Each old slot a is looked up in the current list, and on a match its texts move
                // to that language's position i. With old ids [7, 3] and list [3, 7], slot 0 moves
                // to position 1 and slot 1 to position 0. Ids no longer in the list lose their
                // texts, and two slots with the same id leave the later one's texts.
                for (int a = 0; a < 9; a++)
                {
                    for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                    {
                        if (_rectangleLangID[a] == CommonConstants.LanguageIdList[i].LanguageId)
                        {
                            reqdLang = a;
                            curLang = i;
                            isLanguageIDMatching = true;
                            break;
                        }
                        // The flag is cleared on every non-matching entry and set just before
                        // break, so after the loop it is true only if slot a found a match.
                        isLanguageIDMatching = false;
                    }
                    if (isLanguageIDMatching)
                    {
                        tempLangID[curLang] = _rectangleLangID[reqdLang];
                        tempLabelTextLength[curLang] = LabelTextLength[reqdLang];
                        tempLabelTextChar[curLang] = LabelTextChar[reqdLang];
                        tempYaxisText[curLang] = YAxisText[reqdLang];
                        for (int i = 0; i < _bargraphNoofBar; i++)
                        {
                            tempLabelXaxis[i][curLang] = LabelXaxis[i][reqdLang];
                        }
                    }
                }
                (tempLangID).CopyTo(_rectangleLangID, 0);
                (tempLabelTextChar).CopyTo(LabelTextChar, 0);
                (tempLabelTextLength).CopyTo(LabelTextLength, 0);
                (tempYaxisText).CopyTo(YAxisText, 0);
                (tempLabelXaxis).CopyTo(LabelXaxis, 0);
                // The CopyTo calls need the target arrays to be at least 9 long, and LabelXaxis at
                // least NoofBars long. Inner arrays are copied as references, not duplicated.
                isLanguageChanged = true;
            }
            return isLanguageChanged;
        }

        //'-----------------------Read Single Font Info

        private void ReadFontInfo(FileStream pFileStream, ref CommonConstants.FontInfo pFontInfo)
        {
            // The buffer is the font struct's marshalled size, and RawDeserialize rebuilds the
            // struct from those bytes into the ref argument.
            byte[] b = new byte[Marshal.SizeOf(pFontInfo)];
            pFileStream.Read(b, 0, b.Length);
            pFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(b, pFontInfo.GetType());
        }

        private void WriteFontInfo(FileStream fp, CommonConstants.FontInfo pFontInfo)
        {
            // RawSerialize replaces the buffer allocated on this line, so the number of bytes
            // written is the length of the array it returns.
            byte[] b = new byte[Marshal.SizeOf(pFontInfo)];
            b = CommonConstants.RawSerialize(pFontInfo);
            fp.Write(b, 0, b.Length);
        }



        public override void ReplaceTagID(int OldTagID, int newTagID)
        {
            // Animation and address tags are handled by the shared helpers; the loop below then
            // updates the per-bar tag ids.
            ReplaceAnimationTagID(OldTagID, newTagID);
            ReplaceDirectIndirect_AddressTagID(OldTagID, newTagID);

            // Every bar whose tag id equals OldTagID is changed, so several bars bound to the same
            // tag all move to the new id.
            for (int i = 0; i < _bargraphNoofBar; i++)
            {
                if (_bargraphTagid[i] == OldTagID)
                {
                    _bargraphTagid[i] = newTagID;
                }
            }
        }
        public override void ReplaceColor(int colorSource, int colorDest)
        {

            // Each stored colour index is passed through GetConversionIndex. The int arrays are
            // cast to byte first, which keeps only the low 8 bits.
            _bargraphBGColor = CommonConstants.GetConversionIndex(_bargraphBGColor, colorSource, colorDest);

            for (int i = 0; i < _bargraphNoofBar; i++)
            {
                _bargraphFillColorIndex[i] = CommonConstants.GetConversionIndex((byte)
                    _bargraphFillColorIndex[i], colorSource, colorDest);
                _bargraphBarLineColorIndex[i] = CommonConstants.GetConversionIndex((byte)
                    _bargraphBarLineColorIndex[i], colorSource, colorDest);
                _bargraphBarLabelBackColor[i] = CommonConstants.GetConversionIndex(_bargraphBarLabelBackColor[i], colorSource, colorDest);
            }
            _bargraphLabelColorIndex = CommonConstants.GetConversionIndex(_bargraphLabelColorIndex, colorSource, colorDest);
            _bargraphLabelBackColor = CommonConstants.GetConversionIndex(_bargraphLabelBackColor, colorSource, colorDest);
            _bargraphYaxisLblTextColor = CommonConstants.GetConversionIndex(_bargraphYaxisLblTextColor, colorSource, colorDest);
            _bargraphYaxisLblTextbgColor = CommonConstants.GetConversionIndex(_bargraphYaxisLblTextbgColor, colorSource, colorDest);

        }

        //'-------------------------Draw function-----------------------
        public override void Draw(Graphics pG)
        {
            // Text-and-graphics products use their own mono drawing; everything below is for the
            // other products.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                Draw_MonoGraphics_Display(pG);
            }
            else
            {
                if (_bargraphLblConvertToLogFont)
                {
                    // The HDC is used only to read a device capability for the point-to-height
                    // conversion, and it is released before the Graphics object is used again.
                    // With 12 points and a value of 96 the height is -(12 × 96) / 72 = -16.
                    IntPtr hdc = pG.GetHdc();
                    _bargraphLblFontInfo._fFontHeight = -(_bargraphLblFontInfo._fPtSzForFont * Rectangular.GetDeviceCaps(hdc, 90)) / 72;
                    pG.ReleaseHdc(); // now release it
                    if (Convert.ToBoolean(_bargraphObjLabelCheck))
                        _bargraphLblMappedFont = CommonConstants.ConvertLogFontToFont(_bargraphLblLogFont, ref _bargraphLblFontInfo, LabelCharOfFaceName);
                    // The conversion runs once; the flag has to be set again before the next
                    // rebuild of the mapped font.
                    _bargraphLblConvertToLogFont = false;
                }
                tx1 = _shapeTL.X;
                ty1 = _shapeTL.Y;
                tx2 = _shapeBR.X;
                ty2 = _shapeBR.Y;
                int u1, u2;
                // The corners are swapped so that tx1 ≤ tx2 and ty1 ≤ ty2 whichever way the shape
                // was dragged; _shapeTL and _shapeBR themselves stay unchanged.
                if (tx1 > tx2)
                {
                    u1 = tx1;
                    tx1 = tx2;
                    tx2 = u1;
                }

                if (ty1 > ty2)
                {
                    u2 = ty1;
                    ty1 = ty2;
                    ty2 = u2;
                }

                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;
                _shapeSize.Height = _shapeHeight;
                _shapeSize.Width = _shapeWidth;
                // The background colour is looked up by palette index in the product colour array
                // (red, green, blue columns), so _bargraphBGColor must be a valid row.
                Color BackGrnd = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_bargraphBGColor, 2]);
                // The fill is widened by one pixel because DrawRectangle covers width + 1 pixels.
                // The fill then lines up with the border, and the size is restored afterwards.
                _shapeWidth = _shapeWidth + 1;
                _shapeHeight = _shapeHeight + 1;
                pG.FillRectangle(new SolidBrush(BackGrnd), tx1, ty1, _shapeWidth, _shapeHeight);
                _shapeWidth = _shapeWidth - 1;
                _shapeHeight = _shapeHeight - 1;
                if (Convert.ToBoolean(_bargraphBorder))
                    pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth,
                        _shapeHeight);
                float tempvar = 0;
                // The Y bound with the longer text is chosen (the maximum on a tie) to reserve
                // width for axis numbers. With min -1000 and max 50, "-1000" has 5 characters, so
                // the minimum is used.
                if (!(_bargraphMaxValY.ToString().Length < _bargraphMinValY.ToString().Length))
                    tempvar = _bargraphMaxValY;
                else
                    tempvar = _bargraphMinValY;
                // Vertical styles need a height over 75 and a width over the gaps, the bars,
                // SideGap and 4 pixels per digit; horizontal styles need more than 170 in both
                // directions. With 3 bars, gap 5 and width 20 that is 75 + SideGap + 4 × digits. A
                // smaller area shows only the background and border.
                if ((_shapeHeight > 75 && _shapeWidth > BarGapWidth * NoofBars + BarWidth * NoofBars + SideGap + tempvar.ToString().Length * 4 && (_bargraphStyle == 0 || _bargraphStyle == 1))
                    || (_shapeHeight > 170 && _shapeWidth > 170 && (_bargraphStyle == 2 || _bargraphStyle == 3)))
                {
                    if (Convert.ToBoolean(_bargraphObjLabelCheck))
                    {
                        // The mapped label font is converted back to its log font, and the
                        // face-name array is rebuilt to the new length before LabelCheck draws the
                        // label.
                        CommonConstants.ConvertFontToLogFont(_bargraphLblMappedFont, _bargraphLblLogFont, ref _bargraphLblFontInfo);
                        LabelCharOfFaceName = new short[_bargraphLblFontInfo._fLenOfFaceName];
                        CommonConstants.StringToShortArray(_bargraphLblLogFont.lfFaceName, LabelCharOfFaceName);
                    }
                    LabelCheck(pG);
                    // Width and height are taken again from the corner fields after LabelCheck,
                    // before the axis and bars are drawn.
                    _shapeHeight = ty2 - ty1;
                    _shapeWidth = tx2 - tx1;
                    DrawAxis(pG);
                    // The bars are drawn only when ShapeDrawFlag is set, and the style picks the
                    // direction; styles other than 0 to 3 draw no bars.
                    if (ShapeDrawFlag)
                    {
                        if (_bargraphStyle == 0)
                            DrawBottomToTop(pG);
                        else if (_bargraphStyle == 1)
                            DrawTopToBottom(pG);
                        else if (_bargraphStyle == 2)
                            DrawLeftToRight(pG);
                        else if (_bargraphStyle == 3)
                            DrawRightToLeft(pG);
                    }
                }
                // The flag is set back to true on every call, so clearing it suppresses the bars
                // for one Draw only.
                ShapeDrawFlag = true;
                // The raw, unswapped corners are stored as 16-bit values; Convert.ToInt16 throws
                // if a coordinate is outside the short range.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            }
        }

        //'--------------------------Mouse Up-----------------------
        public override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The base handling runs first, then _bargraphFlag is set.
            base.OnMouseUp(sender, e);
            _bargraphFlag = true;
        }
        //'---------------------------setting of indirect address bytes----------------------

        public void SetIndirectAddressBytes(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // Bytes are copied into row piIndex from column 0 on; extra columns keep their old
            // values, and input longer than the row throws.
            for (int i = 0; i < pbtIndirectAddBytes.Length; i++)
                _bargraphIndirectTagAddress[piIndex, i] = pbtIndirectAddBytes[i];
        }

        /// <summary>
        /// The getter returns the field's own array, so editing elements through it changes the
        /// stored label text directly.
        /// </summary>
        public ushort[][] LabelTextChar { get { return _bargraphLabelTextChar; } set { _bargraphLabelTextChar = value; } }
        public Font LabelMappedFont { get { return _bargraphLblMappedFont; } set { _bargraphLblMappedFont = value; } }
        public UInt32 ObjectCount { get { return _bargraphObjectCount; } }
        public string Bar
        {
            get { return _bargraphbarname; }
            set { _bargraphbarname = value; }
        }
        public byte NoofBars { get { return _bargraphNoofBar; } set { _bargraphNoofBar = value; } }

        public int BarGapWidth { get { return _bargraphBargapWidth; } set { _bargraphBargapWidth = value; } }
        public int BarWidth { get { return _bargraphBarWidth; } set { _bargraphBarWidth = value; } }

        public byte MinorDivY { get { return _bargraphMinorDivY; } set { _bargraphMinorDivY = value; } }
        public byte MajorDivY { get { return _bargraphMajorDivY; } set { _bargraphMajorDivY = value; } }

        public float[] MinTagVal { get { return _bargraphMinTagValue; } set { _bargraphMinTagValue = value; } }
        public float[] MaxTagVal { get { return _bargraphMaxTagValue; } set { _bargraphMaxTagValue = value; } }

        public int NoOfBytesOfTag { get { return _bargraphNoOfBytesOfTag; } set { _bargraphNoOfBytesOfTag = value; } }

        public int[] Tagid { get { return _bargraphTagid; } set { _bargraphTagid = value; } }
        public int[] FillColorIndex { get { return _bargraphFillColorIndex; } set { _bargraphFillColorIndex = value; } }
        public int[] BarLineColorIndex { get { return _bargraphBarLineColorIndex; } set { _bargraphBarLineColorIndex = value; } }

        /// <summary>
        /// Both Y-axis setters truncate toward zero, so 12.9 is stored as 12 and -3.7 as -3.
        /// </summary>
        public float MinValYaxis { get { return Convert.ToSingle(_bargraphMinValY); } set { _bargraphMinValY = Convert.ToSingle(Math.Truncate(value)); } }
        public float MaxValYaxis { get { return Convert.ToSingle(_bargraphMaxValY); } set { _bargraphMaxValY = Convert.ToSingle(Math.Truncate(value)); } }

        public int ObjectLabelCheck { get { return _bargraphObjLabelCheck; } set { _bargraphObjLabelCheck = value; } }
        public byte LabelFontColor { get { return _bargraphLabelColorIndex; } set { _bargraphLabelColorIndex = value; } }
        public byte[] LabelTextLength { get { return _bargraphLabelTextLength; } set { _bargraphLabelTextLength = value; } }
        public byte LabelBackColorIndex { get { return _bargraphLabelBackColor; } set { _bargraphLabelBackColor = value; } }
        public string LabelText { get { return _bargraphLableText; } set { _bargraphLableText = value; } }

        public byte[] XaxisTextCheck { get { return _bargraphXaxisLblCheck; } set { _bargraphXaxisLblCheck = value; } }

        public byte BargraphBackColor { get { return _bargraphBGColor; } set { _bargraphBGColor = value; } }

        public byte BargraphAxisColor { get { return _bargraphYaxisColor; } set { _bargraphYaxisColor = value; } }

        public string[][] LabelXaxis { get { return _bargraphTextX; } set { _bargraphTextX = value; } }

        public int[] LabelXColor { get { return _bargraphLabelXTextIndex; } set { _bargraphLabelXTextIndex = value; } }
        public byte DataType { get { return _bargraphDataType; } set { _bargraphDataType = value; } }

        public byte Style { get { return _bargraphStyle; } set { _bargraphStyle = value; } }
        public byte LabelPosition { get { return _bargraphLblPosition; } set { _bargraphLblPosition = value; } }

        public byte Axis { get { return _bargraphAxis; } set { _bargraphAxis = value; } }
        public byte DisplayRange { get { return _bargraphYaxisDisplayCheck; } set { _bargraphYaxisDisplayCheck = value; } }
        public byte DisplayDivisions { get { return _bargraphYaxisDivisionCheck; } set { _bargraphYaxisDivisionCheck = value; } }
        public short NoOfLanguage { get { return _bargraphNoofLang; } set { _bargraphNoofLang = value; } }
        public byte Border { get { return _bargraphBorder; } set { _bargraphBorder = value; } }
        public byte AxisLabelTextColor { get { return _bargraphYaxisLblTextColor; } set { _bargraphYaxisLblTextColor = value; } }
        public byte AxisLabelBackgroundColor { get { return _bargraphYaxisLblTextbgColor; } set { _bargraphYaxisLblTextbgColor = value; } }
        public int AxisLabel { get { return _bargraphYaxisLblCheck; } set { _bargraphYaxisLblCheck = value; } }
        public string AxisLabelText
        {
            get
            {
                // The Y-axis label is read and written in the language slot chosen by
                // SimulationIndex, so it depends on which language is being simulated.
                return _bargraphYaxisLabelText[SimulationIndex];
            }
            set
            {
                _bargraphYaxisLabelText[SimulationIndex] = value;
            }
        }
        public byte[] BarLabelBackColor { get { return _bargraphBarLabelBackColor; } set { _bargraphBarLabelBackColor = value; } }
    }
}
