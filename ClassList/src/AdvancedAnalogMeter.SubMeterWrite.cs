/*
 * Builds an analog meter's binary download data. WriteSubMeter emits the property block: the
 * serialized CommonInfo record is written in pieces, with range fields re-encoded for the data
 * type and color bytes optionally bit-reversed. It then writes color patches, label font and text,
 * and a trailer that depends on the style; the stored angles are shifted by 180 degrees before
 * serializing and shifted back afterwards. GetDownloadable writes one four-byte slot per symbol,
 * calls get32BitPixelDataTT to render each symbol and emits that symbol's point list, then patches
 * every slot with its record's offset. get32BitPixelDataTT draws the meter at the origin in a GDI
 * memory bitmap, packs its pixels into _rectanglePixelArray and restores the shape's corners.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        #region "Write To File functions"

        /// <summary>
        /// Function to write sub meter properties to
        /// Binary file
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteSubMeter(FileStream pFileStream)
        {
            byte[] bINFO = new byte[Marshal.SizeOf(CommonInfo)];

            byte[] temp2 = new byte[2];
            byte[] temp4 = new byte[4];
            byte[] temp10 = new byte[10];
            // The names do not match the contents: for every non-float data type, tempCommonUInt2
            // and tempCommonUInt1 receive the min and max display range, and tempCommonFloat1 and
            // tempCommonFloat2 receive the start and end values.
            byte[] tempCommonFloat1 = new byte[4];
            byte[] tempCommonFloat2 = new byte[4];
            byte[] tempCommonUInt1 = new byte[4];
            byte[] tempCommonUInt2 = new byte[4];

            // Used only for the float data type: min carries the display range pair and max
            // carries the start/end value pair, and each is written in place of the matching bINFO
            // bytes.
            FloatDataMultipleBarGraph min = new FloatDataMultipleBarGraph();
            FloatDataMultipleBarGraph max = new FloatDataMultipleBarGraph();
            FloatColorPatch cpatch = new FloatColorPatch();

            // The indirect address tag goes out ahead of the property block.
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // For these five styles both angles are rotated by 180 before serializing. For
            // example, start 90 and end 270 become start 270 and end 90, and a start of 180
            // becomes 360, which is folded to 0.
            if (_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.CUSTOM_METER) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.Optimize) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New1) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New2) || _amCommonInfo._btStyle == (int)(MeterStyle.New3))
            {
                _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? _amCommonInfo._sEndAngle + 180 : _amCommonInfo._sEndAngle - 180);

                _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? ((_amCommonInfo._sStartAngle + 180) == 360 ? 0 : _amCommonInfo._sStartAngle + 180) : _amCommonInfo._sStartAngle - 180);

                // Equal angles after the shift get 360 added to the end so they never serialize as
                // equal; the restore step near the end takes 360 back off whenever the end exceeds
                // 360.
                if (_amCommonInfo._sEndAngle == _amCommonInfo._sStartAngle)
                {
                    _amCommonInfo._sEndAngle += 360;
                }
            }
            else
            {
                // Every other style is written with a fixed half-circle sweep from 0 to 180.
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }

            IntFloatType intFloat;
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
            {
                intFloat._IntFloatTypeFloat = 0;
                min.fData1 = Convert.ToSingle(CommonInfo._sMinDispRange);

                min.fData2 = Convert.ToSingle(CommonInfo._sMaxDispRange);

                max.fData1 = Convert.ToSingle(CommonInfo._sStartValue);

                max.fData2 = Convert.ToSingle(CommonInfo._sEndValue);
            }
            else
            {
                // For integer types each range and value is passed through intFloat's float field
                // and stored back into _amCommonInfo before it is encoded as four bytes below.
                intFloat._IntFloatTypeInteger = 0;
                intFloat._IntFloatTypeFloat = CommonInfo._sMinDispRange;
                _amCommonInfo._sMinDispRange = intFloat._IntFloatTypeFloat;

                intFloat._IntFloatTypeFloat = CommonInfo._sMaxDispRange;
                _amCommonInfo._sMaxDispRange = intFloat._IntFloatTypeFloat;

                intFloat._IntFloatTypeFloat = CommonInfo._sStartValue;
                _amCommonInfo._sStartValue = intFloat._IntFloatTypeFloat;

                intFloat._IntFloatTypeFloat = CommonInfo._sEndValue;
                _amCommonInfo._sEndValue = intFloat._IntFloatTypeFloat;
            }

            // The needle start is offset by the popup screen position before serializing. This
            // method never subtracts it again, so each call adds the offset once more.
            _amCommonInfo._sNeedleStartX += PopUpScreenLeft;

            _amCommonInfo._sNeedleStartY += PopUpScreenTop;

            // Serializing happens after the angle and needle edits so the bytes carry them;
            // offsets 6, 14, 38 and 46 below index into this layout.
            bINFO = CommonConstants.RawSerialize(CommonInfo);

            // Signed meters use CommonConstants.BREAKINT with Int32, and other integer types use
            // this class's BREAKINT with UInt32. Convert.ToUInt32 throws OverflowException on a
            // negative value.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
            {
                CommonConstants.BREAKINT(tempCommonUInt2, Convert.ToInt32(_amCommonInfo._sMinDispRange));
                CommonConstants.BREAKINT(tempCommonUInt1, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
                CommonConstants.BREAKINT(tempCommonFloat1, Convert.ToInt32(_amCommonInfo._sStartValue));
                CommonConstants.BREAKINT(tempCommonFloat2, Convert.ToInt32(_amCommonInfo._sEndValue));
            }
            else if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                BREAKINT(tempCommonUInt2, Convert.ToUInt32(_amCommonInfo._sMinDispRange));
                BREAKINT(tempCommonUInt1, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));
                BREAKINT(tempCommonFloat1, Convert.ToUInt32(_amCommonInfo._sStartValue));
                BREAKINT(tempCommonFloat2, Convert.ToUInt32(_amCommonInfo._sEndValue));
            }

            // Overwrites the four-byte slots of the serialized record with the re-encoded integers
            // so the slices written below carry them.
            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                SetCommonInfoValues(bINFO, tempCommonUInt2, 6);
                SetCommonInfoValues(bINFO, tempCommonUInt1, 14);
                SetCommonInfoValues(bINFO, tempCommonFloat1, 38);
                SetCommonInfoValues(bINFO, tempCommonFloat2, 46);
            }

            // The first six bytes of the record are copied unchanged.
            pFileStream.Write(bINFO, 0, 6);

            byte[] Values;
            // Integer types write only four bytes each from offsets 6 and 14 (bytes 10-13 and
            // 18-21 are skipped); float writes the whole serialized min struct instead.
            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                pFileStream.Write(bINFO, 6, 4);
                pFileStream.Write(bINFO, 14, 4);
            }
            else
            {
                Values = new byte[Marshal.SizeOf(min)];
                Values = CommonConstants.RawSerialize(min);
                pFileStream.Write(Values, 0, Values.Length);
            }

            // Byte 22 is forced to the needle color. When the product has IsColorReverse set, this
            // byte, byte 23 and byte 56 are passed through ReverseByte before being written.
            bINFO[22] = CommonInfo._btNeedleColor;

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(bINFO[22]));
            else
                pFileStream.WriteByte(bINFO[22]);

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(bINFO[23]));
            else
                pFileStream.WriteByte(bINFO[23]);

            // Bytes 24 to 37 go out unchanged in two seven-byte writes.
            pFileStream.Write(bINFO, 24, 7);
            pFileStream.Write(bINFO, 31, 7);

            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                pFileStream.Write(bINFO, 38, 4);
                pFileStream.Write(bINFO, 46, 4);
            }
            else
            {
                // Values is sized from min, but the serialization of max replaces it, so the
                // written length is max's.
                Values = new byte[Marshal.SizeOf(min)];
                Values = CommonConstants.RawSerialize(max);
                pFileStream.Write(Values, 0, Values.Length);
            }

            // Bytes 54-55 are written raw, 56 as a color and 57 raw; nothing past 57 is taken from
            // the record.
            pFileStream.Write(bINFO, 54, 2);
            
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(bINFO[56]));
            else
                pFileStream.WriteByte(bINFO[56]);

            pFileStream.WriteByte(bINFO[57]);

            // Reapplies the fixed 0/180 pair for the other styles before the angle restore step
            // below.
            if (_amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.CUSTOM_METER) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.Optimize) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New1) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New2) && _amCommonInfo._btStyle != (int)(MeterStyle.New3))
            {
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }


            // Each of the _btNoOfColorPatches records holds the value, then the color index, then
            // a zero pad byte; ColorRanges and IndexOfColorPatch must hold at least that many
            // entries.
            for (int i = 0; i < CommonInfo._btNoOfColorPatches; i++)
            {
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                {
                    CommonConstants.BREAKINT(temp4, Convert.ToInt32(ColorRanges[i]));
                    pFileStream.Write(temp4, 0, 4);
                }
                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                {
                    // Float patch values are rounded to two decimals first, e.g. 12.3456 becomes
                    // 12.35.
                    cpatch.fData1 = Convert.ToSingle(Math.Round(ColorRanges[i], 2));

                    Values = new byte[Marshal.SizeOf(cpatch)];
                    Values = CommonConstants.RawSerialize(cpatch);
                    pFileStream.Write(Values, 0, Values.Length);
                }
                else
                {
                    CommonConstants.BREAKUINT(temp4, Convert.ToUInt32(ColorRanges[i]));
                    pFileStream.Write(temp4, 0, 4);
                }

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfColorPatch[i]));
                else
                    pFileStream.WriteByte(IndexOfColorPatch[i]);

                pFileStream.WriteByte(0x00);
            }


            // The max display range is repeated as four bytes, followed by two zero bytes. For
            // float it is clamped to the UInt32 maximum; a negative value still makes
            // Convert.ToUInt32 throw.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                CommonConstants.BREAKINT(temp4, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                CommonConstants.BREAKUINT(temp4, Convert.ToUInt32((_amCommonInfo._sMaxDispRange > 4294967295) ? 4294967295 : _amCommonInfo._sMaxDispRange));
            else
                CommonConstants.BREAKUINT(temp4, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));

            pFileStream.Write(temp4, 0, 4);
            pFileStream.WriteByte(0x00);
            pFileStream.WriteByte(0x00);


            // Written only when _btLabelCheck is nonzero, in this order: text color, background
            // color, the font info struct, the face name as two-byte words, then for each language
            // a length byte, a zero byte and the characters as words.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfLabelColor));
                    pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfLabelBgColor));
                }
                else
                {
                    pFileStream.WriteByte(IndexOfLabelColor);
                    pFileStream.WriteByte(IndexOfLabelBgColor);
                }

                // The font info is refreshed from LabelMappedFont into _amLabelFontInfo before it
                // is serialized.
                CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);
                byte[] sLabelFont = new byte[Marshal.SizeOf(LabelFontInfo)];
                sLabelFont = CommonConstants.RawSerialize(LabelFontInfo);
                pFileStream.Write(sLabelFont, 0, sLabelFont.Length);

                for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
                {
                    CommonConstants.BREAKWORD(temp2, LabelCharOfFaceName[i]);
                    pFileStream.Write(temp2, 0, 2);
                }

                for (int i = 0; i < NoOfLanguage; i++)
                {
                    // Convert.ToByte throws for a label text longer than 255 characters.
                    // LabelTextLength is also updated here as a side effect.
                    pFileStream.WriteByte(Convert.ToByte(LabelTextChar[i].Length));
                    pFileStream.WriteByte(0x00);

                    LabelTextLength[i] = Convert.ToByte(LabelTextChar[i].Length);
                    for (int j = 0; j < LabelTextChar[i].Length; j++)
                    {
                        CommonConstants.BREAKWORD(temp2, LabelTextChar[i][j]);
                        pFileStream.Write(temp2, 0, 2);
                    }
                }
            }

            // Undoes the 180 shift. Start 270 and end 90 return to 90 and 270. The fixed pair of
            // the other styles ends up as start 180 and end 360.
            if (_amCommonInfo._sEndAngle > 360)
            {
                _amCommonInfo._sEndAngle -= 360;
            }

            _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? _amCommonInfo._sEndAngle + 180 : _amCommonInfo._sEndAngle - 180);
            _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? _amCommonInfo._sStartAngle + 180 : _amCommonInfo._sStartAngle - 180);

            // A restored start of 360 is folded to 0 unless _btAdjustingByte is 1.
            if (_amCommonInfo._btAdjustingByte != 1)
            {
                if (_amCommonInfo._sStartAngle == 360)
                    _amCommonInfo._sStartAngle = 0;
            }

            // Digital trailer: the low byte of symbolCount, the border and the needle color. The
            // stream position is then recorded in BitMapObjectAddress and four bytes are written
            // from temp4 at that position.
            if (CommonInfo._btStyle == (int)(MeterStyle.Digital_LessThan_Equal_To_ONE_DigitPrecision))
            {
                temp4[0] = Convert.ToByte(symbolCount & 0xff);
                temp4[1] = Convert.ToByte(_amCommonInfo._btMeterBorder);

                pFileStream.Write(temp4, 0, 2);
                temp4[0] = Convert.ToByte(CommonInfo._btNeedleColor);
                pFileStream.Write(temp4, 0, 1);

                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                pFileStream.Write(temp4, 0, 4);
            }

            if (CommonInfo._btStyle == (int)(MeterStyle.Linear))
            {
                // Linear trailer: the inner circle radius plus one as a word, then the needle
                // color.
                CommonConstants.BREAKWORD(temp2, Convert.ToInt16(meterInnerCircleRadius + 1));
                pFileStream.Write(temp2, 0, 2);
                pFileStream.WriteByte(CommonInfo._btNeedleColor);
            }

            // New3 trailer: the byte 100, then three arc entries, each a color index, a tag byte
            // and the low byte of a percentage. It reads IndexOfColorPatch[0] to [2], so it needs
            // three entries. A four-byte slot recorded in BitMapObjectAddress and six color bytes
            // follow.
            if (CommonInfo._btStyle == (int)(MeterStyle.New3))
            {
                temp4[0] = 100;

                pFileStream.WriteByte(temp4[0]);
                temp4[0] = IndexOfColorPatch[0];
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = 0x21;
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = Convert.ToByte(0xff & Meter4ArcPersentageLower);
                pFileStream.WriteByte(temp4[0]);


                temp4[0] = IndexOfColorPatch[1];
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = 0x21;
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = Convert.ToByte(Meter4ArcPersentageMiddle & 0xff);
                pFileStream.WriteByte(temp4[0]);

                temp4[0] = IndexOfColorPatch[2];
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = 0x22;
                pFileStream.WriteByte(temp4[0]);
                temp4[0] = Convert.ToByte(Meter4ArcPersentageUpper & 0xff);
                pFileStream.WriteByte(temp4[0]);


                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                pFileStream.Write(temp4, 0, 4);

                pFileStream.WriteByte(this._spMeterTextColor);
                pFileStream.WriteByte(this._spCenterMeterRangeColor);
                pFileStream.WriteByte(this._spCenterMeterMajDivColor);
                pFileStream.WriteByte(this._spCenterMeterMinorDivColor);
                pFileStream.WriteByte(Convert.ToByte(CommonInfo._btNeedleColor));
                pFileStream.WriteByte(this._SPMeterArcColor);
            }

        }

        #endregion

        /// <summary>
        /// Layout: one four-byte slot per symbol, then one record per symbol. Each record holds
        /// word 1, word 0, a length word, another zero word, and four bytes per point (X then Y,
        /// each 16-bit little-endian). Each slot is finally patched with its record's start offset.
        /// </summary>
        public void GetDownloadable(FileStream pf)
        {
            int color = 0;
            byte b1 = 0, b2 = 0;

            byte[] outc = new byte[2] { 1, 0 };
            int penSize;
            bool add = true;
            // The TT lists are cleared on every call so they pair only this meter's slots and
            // records. BitMapAddressData gets the current position even when MeterShow is false.
            CommonConstants.BitMapAddressDataTT.Clear();
            CommonConstants.BitMapObjectAddressTT.Clear();
            penSize = ev3ScreenObject._Thickness;
            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pf.Position));


            add = true;

            if (MeterShow == false)
                return;

            // Reset so the first get32BitPixelDataTT call renders the first symbol.
            charIndex = 0;

            int count1 = symbolCount;

            // When web screens are supported and the webserver is enabled, nothing is written. The
            // patch step then runs over the empty lists.
            if (!CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) || !CommonConstants.bEnableWebserver)
            {
                if (CommonInfo._btStyle == (int)(MeterStyle.New3))
                {
                    // New3 points become relative to the parent: with ParentTL.X 40, a key.X of 55
                    // is written as 15.
                    RelativeStartX = -ParentTL.X;
                    RelativeStartY = -ParentTL.Y;
                }
                else if (CommonInfo._btStyle == (int)(MeterStyle.Digital_LessThan_Equal_To_ONE_DigitPrecision))
                {
                    // Digital meters are shifted by the first meter's RelativeStartX for "M2" and
                    // by IntegrityFactor otherwise. Only the added 36 on Y is removed after the
                    // loop; the other shifts stay in RelativeStartX and RelativeStartY.
                    if (meterNumberString == "M2")
                        RelativeStartX -= ListOfMeters[0].RelativeStartX;
                    else
                        RelativeStartX = RelativeStartX - IntegrityFactor.X;

                    RelativeStartY = RelativeStartY + (36 - IntegrityFactor.Y);
                }

                // The slots are reserved first so each can be filled with its record's offset once
                // all records exist.
                for (int j = 0; j < count1; j++)
                {
                    CommonConstants.BitMapObjectAddressTT.Add(Convert.ToInt32(pf.Position));
                    byte[]b = new byte[4];
                    pf.Write(b,0,b.Length);

                }

                for (int i = charIndex; i < count1; i++)
                {
                    color = 0;
                    b1 = 0;
                    b2 = 0;

                    outc = new byte[2] { 1, 0 };
                    // Recorded by index, so slot j is paired with record j.
                    CommonConstants.BitMapAddressDataTT.Add(Convert.ToInt32(pf.Position));

                    int tempShapeNew_TLbx, tempShapeNew_BRbx;
                    int tempShapeNew_BRby, tempShapeNew_TLby;

                    // Saved because get32BitPixelDataTT and the lines after it overwrite _shapeTL
                    // and _shapeBR; they are restored at the end of each iteration.
                    tempShapeNew_TLbx = ShapeTL.X;
                    tempShapeNew_BRbx = ShapeBR.X;
                    tempShapeNew_BRby = ShapeBR.Y;
                    tempShapeNew_TLby = ShapeTL.Y;


                    get32BitPixelDataTT();

                    // The shape is resized to the character size that get32BitPixelDataTT just
                    // computed.
                    _shapeTL.X = 0;
                    _shapeBR.X = WidthOfChar;
                    _shapeBR.Y = HeightOfChar;
                    _shapeTL.Y = 0;


                    charIndex = charIndex + 1;


                    // Writes the word 1, then the word 0.
                    pf.Write(outc, 0, 2);
                    outc[0] = 0;
                    pf.Write(outc, 0, 2);

                    // Returns without restoring the shape corners or patching the slots.
                    if (PrizmPixelArray == null)
                    {
                        return;
                    }

                    outc[0] = Convert.ToByte(0);
                    outc[1] = Convert.ToByte(0);


                    // k marks the length word; the length counts only the bytes after the two
                    // placeholder words.
                    long k = pf.Position;


                    pf.Write(outc, 0, 2);

                    outc[0] = Convert.ToByte(0); outc[1] = Convert.ToByte(0);
                    pf.Write(outc, 0, 2);


                    b1 = PrizmPixelArray[0];
                    b2 = PrizmPixelArray[1];
                    Bitmap CLR = new Bitmap(WidthOfChar, HeightOfChar, PixelFormat.Format16bppRgb565);

                    foreach (Point key in data.Keys)
                    {
                        // Coordinates are truncated to 16 bits by the 0xff and 0xff00 masks before
                        // writing.
                        outc[0] = Convert.ToByte((key.X + RelativeStartX) & 0xff);
                        outc[1] = Convert.ToByte(((key.X + RelativeStartX) & 0xff00) >> 8);
                        pf.Write(outc, 0, 1);
                        pf.Write(outc, 1, 1);


                        outc[0] = Convert.ToByte((key.Y + RelativeStartY) & 0xff);
                        outc[1] = Convert.ToByte(((key.Y + RelativeStartY) & 0xff00) >> 8);
                        pf.Write(outc, 0, 1);
                        pf.Write(outc, 1, 1);

                        if (CLR.Height > key.Y && CLR.Width > key.X && key.X > 0 && key.Y > 0)
                            CLR.SetPixel(key.X, key.Y, Color.Red);
                    }
                    CLR.Dispose();


                    Process pd1 = new Process();

                    pd1.StartInfo.FileName = "kaps" + i.ToString() + ".bmp";
                    CLR = null;


                    long k1 = pf.Position;
                    pf.Seek(k, SeekOrigin.Begin);

                    // Back-patches the length. With ten points, k1 - k - 4 is 40, so 0x28 0x00 is
                    // written at k. The stream then returns to k1.
                    outc[0] = Convert.ToByte((k1 - k - 4) & 0xff);
                    outc[1] = Convert.ToByte((((k1 - k - 4) >> 8) & 0xff));

                    pf.Write(outc, 0, 2);
                    pf.Seek(k1, SeekOrigin.Begin);

                    // Adds both length bytes to _shapeObjectPictureBytes.
                    Shape._shapeObjectPictureBytes += Convert.ToInt32(outc[0]);
                    Shape._shapeObjectPictureBytes += Convert.ToInt32(outc[1]);

                    _shapeTL.X = tempShapeNew_TLbx;
                    _shapeBR.X = tempShapeNew_BRbx;
                    _shapeTL.Y = tempShapeNew_TLby;
                    _shapeBR.Y = tempShapeNew_BRby;
                }

                if (CommonInfo._btStyle == (int)(MeterStyle.Digital_LessThan_Equal_To_ONE_DigitPrecision))
                {
                    // Removes the 36 that was added to RelativeStartY before the loop.
                    RelativeStartY -= 36;
                }
            }



            // Each slot j gets the four-byte serialization of BitMapAddressDataTT[j]. Slots
            // without a matching record, as after the early return, keep their written bytes.
            int back = Convert.ToInt32(pf.Position);
            for (int j = 0; j < CommonConstants.BitMapObjectAddressTT.Count; j++)
            {
                if (j < CommonConstants.BitMapAddressDataTT.Count)
                {
                    pf.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddressTT[j]), SeekOrigin.Begin);
                    pf.Write(CommonConstants.RawSerialize(CommonConstants.BitMapAddressDataTT[j]), 0, 4);
                }

            }


            Process pd = new Process();
            pd.StartInfo.FileName = "meterAddress.txt";

            // Seeks to the end so later writes append after the records.
            pf.Seek(pf.Length, SeekOrigin.Begin);

        }

        /// <summary>
        /// Renders the symbol at charIndex and stores it in _rectanglePixelArray, two bytes per
        /// pixel, row by row. It then decodes the array into "kaps.bmp" in the working directory,
        /// overwriting it on each call.
        /// </summary>
        public unsafe void get32BitPixelDataTT()
        {
            Color col = new Color();

            Graphics g;
            IntPtr dc;
            IntPtr bm;
            IntPtr oldBm;
            Bitmap bmp;
            Bitmap _bitmap = new Bitmap(10, 10);

            // The size comes from the current corners, and TL/BR keep the original placement so it
            // can be restored afterwards.
            _shapeHeight = HeightOfChar = _shapeBR.Y - ShapeTL.Y;
            _shapeWidth = WidthOfChar = _shapeBR.X - ShapeTL.X;

            Point TL = new Point(_shapeTL.X, _shapeTL.Y);

            Point BR = new Point((_shapeTL.X + WidthOfChar), (_shapeTL.Y + HeightOfChar));

            int pos = 0; ShapeDrawFlag = false;

            _shapeHeight = HeightOfChar = _shapeBR.Y - ShapeTL.Y;
            _shapeWidth = WidthOfChar = _shapeBR.X - ShapeTL.X;
            // A zero or negative size returns before any GDI object is created and leaves
            // _rectanglePixelArray unchanged.
            if (_shapeWidth <= 0 || _shapeHeight <= 0)
                return;
            // The shape is moved to the origin so the drawn pixels line up with the (0,0)-based
            // pixel loop.
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(_shapeWidth, _shapeHeight);

            int startx = _shapeTL.X;
            int starty = _shapeTL.Y;
            int endx = _shapeTL.X + WidthOfChar;
            int endy = _shapeTL.Y + HeightOfChar;
            // For width 10 and height 20 the bitmap is 12 by 21 and the array 504 bytes, which
            // matches the loop below: 21 rows of 12 pixels.
            bmp = new Bitmap(((endx + 1) - startx) + 1, (endy - starty) + 1);
            dc = CreateCompatibleDC(IntPtr.Zero);
            // GetHbitmap makes a GDI bitmap that is selected into the memory DC; drawing lands in
            // it and GetPixel reads it back.
            bm = bmp.GetHbitmap();
            oldBm = SelectObject(dc, bm);
            g = Graphics.FromHdc(dc);
            int cIndex = charIndex;

            DrawNewStyle(g);

            // For New3, charIndex is restored to its value before DrawNewStyle so
            // DrawNewStyleOneBox starts from the same index.
            if (CommonInfo._btStyle == (int)(MeterStyle.New3))
            {
                charIndex = cIndex;
            }
            DrawNewStyleOneBox(g);

            int height = (endy - starty) + 1;
            endy++;
            endx++;

            _rectanglePixelArray = new byte[height * ((endx - startx) + 1) * 2];

            if (startx > endx)
            {
                int temp = startx;
                startx = endx;
                endx = temp;
            }
            if (starty > endy)
            {
                int temp = starty;
                starty = endy;
                endy = temp;
            }

            col = new Color();
            IntPtr m = g.GetHdc();
            pos = 0;
            byte[] l = new byte[4];
            for (int ypos = starty; ypos < endy; ypos++)
            {
                for (int xpos = startx; xpos <= endx; xpos++)
                {
                    // GetPixel returns a COLORREF with red in the low byte, which
                    // Color.FromArgb(int) puts in B; rebuilding the color swaps the channels back
                    // to true RGB.
                    int o = GetPixel(m, xpos, ypos);
                    col = (Color.FromArgb(o));

                    col = Color.FromArgb(col.B, col.G, col.R);

                    // Other shapes are packed as 15 bits: blue in bits 10-14, green in 5-9 and red
                    // in 0-4, using the top five bits of each channel. Pure red gives 0x001F;
                    // white gives 0x7FFF, which is replaced with 0xFFFF.
                    if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                    {
                        int BB = Convert.ToInt32((col.B & 0xF8) << 7);
                        int GB = Convert.ToInt32((col.G & 0xF8) << 2);
                        int RB = Convert.ToInt32((col.R & 0xF8) >> 3);
                        UInt16 colorBB = Convert.ToUInt16(BB + GB + RB);

                        if (colorBB == 0x7FFF)
                        {
                            colorBB = 0xFFFF;
                        }

                        CommonConstants.BREAKWORD(l, colorBB);

                        _rectanglePixelArray[pos++] = l[0];
                        _rectanglePixelArray[pos++] = l[1];
                    }
                    else
                    {
                        // Bitmap, picture and cursor shapes go to the 10x10 _bitmap instead and
                        // leave the array zero-filled.
                        _bitmap.SetPixel(xpos - startx, ypos - starty, col);
                    }
                }
            }

            g.ReleaseHdc(m);

            // Restores the original corners and EV3 top-left, then draws once more at the original
            // position; New3 again resets charIndex.
            _shapeTL = new Point(TL.X, TL.Y);
            _shapeBR = new Point(BR.X, BR.Y);

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);

            DrawNewStyle(g);

            if (CommonInfo._btStyle == (int)(MeterStyle.New3))
            {
                charIndex = cIndex;
            }
            // The old bitmap is reselected before DeleteObject because a GDI bitmap should not be
            // deleted while it is selected into a DC; the DC itself is deleted last.
            SelectObject(dc, oldBm);
            DeleteObject(bm);
            g.Dispose();
            DeleteMemoryDC(dc);
            bmp = null;




            int x1 = 0, y1 = 0;


            // Decodes with the incremented endx and endy as the size. The first byte of each pair
            // is the low byte, and decoding stops after Width*Height*2 bytes or at the end of the
            // array.
            Size size = new Size(endx, endy);
            Bitmap bm3 = new Bitmap(size.Width, size.Height, PixelFormat.Format16bppRgb565);
            int len = 0;
            while (len < this._rectanglePixelArray.Length && len != size.Width * size.Height * 2)
            {
                int colorr16 = _rectanglePixelArray[len++];
                colorr16 += _rectanglePixelArray[len++] * 256;

                if (x1 >= size.Width)
                {
                    y1 = y1 + 1;
                    x1 = 0;
                    if (y1 > size.Height)
                        break;
                }

                int G = Convert.ToInt32((colorr16 & 0x3E0) >> 5);
                int B = Convert.ToInt32(colorr16 & 0x1F);
                int R = Convert.ToInt32((colorr16 & 0xF800) >> 10);

                // The shifted red value is clamped to 255 before the color is built.
                int val = ((R << 3) <= 255) ? (R << 3) : 255;
                R = val;
                Color color = Color.FromArgb((B << 3), (G << 3), R);



                if (y1 < size.Height)
                {
                    bm3.SetPixel(x1++, y1, color);
                }

            }
            bm3.Save("kaps.bmp");
            bm3.Dispose();
            Process pdA = new Process();

            pdA.StartInfo.FileName = "kaps.bmp";

        }

        /// <summary>
        /// Binds the gdi32 DeleteDC function under the name DeleteMemoryDC.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteMemoryDC(IntPtr hdc);

        /// <summary>
        /// Copies four bytes into the record at pStartIndex; pStartIndex + 3 must lie inside
        /// pbtCommonInfo. WriteSubMeter uses it with offsets 6, 14, 38 and 46.
        /// </summary>
        private void SetCommonInfoValues(byte[] pbtCommonInfo, byte[] pValue, int pStartIndex)
        {
            pbtCommonInfo[pStartIndex] = pValue[0];
            pbtCommonInfo[pStartIndex + 1] = pValue[1];
            pbtCommonInfo[pStartIndex + 2] = pValue[2];
            pbtCommonInfo[pStartIndex + 3] = pValue[3];
        }

        /// <summary>
        /// The reverse of SetCommonInfoValues: reads four bytes of the record at pStartIndex into
        /// pValue.
        /// </summary>
        private void ReadCommonInfoValues(byte[] pValue, byte[] pbtCommonInfo, int pStartIndex)
        {
            pValue[0] = pbtCommonInfo[pStartIndex];
            pValue[1] = pbtCommonInfo[pStartIndex + 1];
            pValue[2] = pbtCommonInfo[pStartIndex + 2];
            pValue[3] = pbtCommonInfo[pStartIndex + 3];
        }

    }

}
