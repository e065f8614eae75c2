/*
 * Reads and writes one analog meter record on a FileStream, with WriteAnalogMeter emitting fields
 * in the order ReadAnalogMeter consumes them. The order is animation data, shape tag, one
 * picture-address slot per language, a 10-byte data tag, the common-info block in pieces, colour
 * patches, an optional label font and text, and a style-4 trailer. The common-info struct moves as
 * raw bytes through RawDeserialize and RawSerialize. Its range values are handled apart by data
 * type: float meters use two-float structs, and signed or unsigned meters use 4-byte integers.
 * Colour bytes pass through ReverseByte on products flagged IsColorReverse, and angles are stored
 * rotated by 180 degrees, so both methods rotate them.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Class for reading master graphics library analog meter for Graphics 450 product type. 
    /// </summary>
    public partial class AnalogMeter : ClassList.Rectangular
    {
        #region Methods

        /// <summary>
        /// Method to read the master graphcis library screen for AnalogMeter.
        /// </summary>
        /// <param name="pFileStream"></param>
        private void ReadAnalogMeter(FileStream pFileStream)
        {
            // The buffer spans the whole marshalled struct, but only the ranges read below are
            // filled from the stream. Bytes 10–13, 18–21, 42–45 and 50–53 stay zero before
            // RawDeserialize.
            byte[] btAmCommonInfoBuffer = new byte[Marshal.SizeOf(CommonInfo)];
            byte[] btShortValBuf = new byte[2];
            byte[] btIntValBuf = new byte[4];
            byte[] btDataIndirectAddressTag = new byte[10];
            byte[] btAMMaxDispRange = new byte[4];
            byte[] btAMMinDispRange = new byte[4];
            byte[] btAMStartValue = new byte[4];
            byte[] btAMEndValue = new byte[4];
            IntFloatType uiIntValBuf;
            uiIntValBuf = new IntFloatType();
            FloatDataMultipleBarGraph pFDMSGraph;
            pFDMSGraph = new FloatDataMultipleBarGraph();
            FloatDataMultipleBarGraph pFDMEGraph;
            pFDMEGraph = new FloatDataMultipleBarGraph();
            FloatColorPatch pFCPatch;
            pFCPatch = new FloatColorPatch();
            byte[] btFCPatchBuf = new byte[Marshal.SizeOf(pFCPatch)];

            //Reading Data Animation Structure
            ReadAnimation(pFileStream);

            //Reading Shape Indirect Address Tag
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            //Reading  number of language.
            pFileStream.Read(btShortValBuf, 0, 2);
            // MAKEWORD combines the two bytes read. The count sizes the picture-address loop and
            // the label loop, so a count of zero skips both.
            NoOfLanguage = CommonConstants.MAKEWORD(btShortValBuf[0], btShortValBuf[1]);
            
            //Reading Image addresses
            _amPictAddr = new int[NoOfLanguage];
            
            // Each language has one 4-byte picture address. WriteAnalogMeter records the stream
            // position of each of these slots in BitMapObjectAddress.
            for (int BitMapObject = 0; BitMapObject < NoOfLanguage; BitMapObject++)
            {
                pFileStream.Read(btIntValBuf, 0, 4);
                PictureAddress[BitMapObject] = CommonConstants.MAKEINT(btIntValBuf);
            }

            //Reading Data Indirect Address Tag
            pFileStream.Read(btDataIndirectAddressTag, 0, 10);

            //Reading AM_COMMONINFO Values
            pFileStream.Read(btAmCommonInfoBuffer, 0, 6);
            // The stream holds the fields packed back to back, so each piece is placed at its
            // struct offset: 6 bytes at 0, then the 4-byte minimum at 6 and maximum at 14. The
            // whole block takes 42 bytes of the stream.
            pFileStream.Read(btAmCommonInfoBuffer, 6, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 14, 4);

             // Byte 22 is a colour index and goes through ReverseByte on products that store
             // colours reversed. Byte 23 is copied as is.
             if (CommonConstants.ProductDataInfo.IsColorReverse)
                btAmCommonInfoBuffer[22] = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
            else
                btAmCommonInfoBuffer[22] = Convert.ToByte(pFileStream.ReadByte());

            btAmCommonInfoBuffer[23] = Convert.ToByte(pFileStream.ReadByte());

            // Two 7-byte runs at 24 and 31 follow, then the 4-byte start and end values at 38 and
            // 46, then 2 bytes at 54.
            pFileStream.Read(btAmCommonInfoBuffer, 24, 7);
            pFileStream.Read(btAmCommonInfoBuffer, 31, 7);
            pFileStream.Read(btAmCommonInfoBuffer, 38, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 46, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 54, 2);

            // Byte 56 is another colour index reversed under the same flag, and byte 57 closes the
            // 42-byte block.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                btAmCommonInfoBuffer[56] = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
            else
                btAmCommonInfoBuffer[56] = Convert.ToByte(pFileStream.ReadByte());

            btAmCommonInfoBuffer[57] = Convert.ToByte(pFileStream.ReadByte());

            // Each 4-byte range buffer is handed to ReadCommonInfoValues with the offset it was
            // read to: 6 min, 14 max, 38 start, 46 end. The signed and unsigned branches below
            // decode these buffers rather than the struct fields.
            ReadCommonInfoValues(btAMMinDispRange, btAmCommonInfoBuffer, 6);
            ReadCommonInfoValues(btAMMaxDispRange, btAmCommonInfoBuffer, 14);
            ReadCommonInfoValues(btAMStartValue, btAmCommonInfoBuffer, 38);
            ReadCommonInfoValues(btAMEndValue, btAmCommonInfoBuffer, 46);

            // The range fields the struct yields here are overwritten below from the raw bytes,
            // according to the data type in byte 0.
            CommonInfo = (AnalogMeter.CommonInformation)CommonConstants.RawDeserialize(btAmCommonInfoBuffer, CommonInfo.GetType());

            // Byte 0 holds the meter data type and decides how the four raw values are decoded: as
            // FLOAT, as SIGNED, or as unsigned for any other value.
            if (btAmCommonInfoBuffer[0] == Convert.ToByte(DataType.FLOAT))
            {
                FloatDataMultipleBarGraph pFDMGraph;

                pFDMGraph = new FloatDataMultipleBarGraph();

                byte[] btBarGraphBufData = new byte[Marshal.SizeOf(pFDMGraph)];

                // The 4 bytes of the minimum (offset 6) and maximum (offset 14) go into one 8-byte
                // buffer, so a single RawDeserialize yields both as fData1 and fData2.
                btBarGraphBufData[0] = btAmCommonInfoBuffer[6];
                btBarGraphBufData[1] = btAmCommonInfoBuffer[7];
                btBarGraphBufData[2] = btAmCommonInfoBuffer[8];
                btBarGraphBufData[3] = btAmCommonInfoBuffer[9];
                btBarGraphBufData[4] = btAmCommonInfoBuffer[14];
                btBarGraphBufData[5] = btAmCommonInfoBuffer[15];
                btBarGraphBufData[6] = btAmCommonInfoBuffer[16];
                btBarGraphBufData[7] = btAmCommonInfoBuffer[17];

                pFDMGraph = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(btBarGraphBufData, pFDMGraph.GetType());

                // Display ranges are rounded to two decimals; the start and end values below are
                // not.
                _amCommonInfo._sMinDispRange = Math.Round(pFDMGraph.fData1, 2);

                _amCommonInfo._sMaxDispRange = Math.Round(pFDMGraph.fData2, 2);

                // Values at or above 1e10 are capped. The minimum's cap, 9999999999.8, stays below
                // the maximum's 9999999999.9, so when both overflow the minimum is still less than
                // the maximum.
                if (_amCommonInfo._sMaxDispRange >= 10000000000)
                    _amCommonInfo._sMaxDispRange = 9999999999.9;
                if (_amCommonInfo._sMinDispRange >= 10000000000)
                    _amCommonInfo._sMinDispRange = 9999999999.8;

                // Same float decode for the start value (offset 38) and end value (offset 46).
                btBarGraphBufData[0] = btAmCommonInfoBuffer[38];
                btBarGraphBufData[1] = btAmCommonInfoBuffer[39];
                btBarGraphBufData[2] = btAmCommonInfoBuffer[40];
                btBarGraphBufData[3] = btAmCommonInfoBuffer[41];
                btBarGraphBufData[4] = btAmCommonInfoBuffer[46];
                btBarGraphBufData[5] = btAmCommonInfoBuffer[47];
                btBarGraphBufData[6] = btAmCommonInfoBuffer[48];
                btBarGraphBufData[7] = btAmCommonInfoBuffer[49];

                pFDMGraph = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(btBarGraphBufData, pFDMGraph.GetType());

                _amCommonInfo._sStartValue = pFDMGraph.fData1;

                _amCommonInfo._sEndValue = pFDMGraph.fData2;

                // Same caps as for the display range.
                if (_amCommonInfo._sEndValue >= 10000000000)
                    _amCommonInfo._sEndValue = 9999999999.9;
                if (_amCommonInfo._sStartValue >= 10000000000)
                    _amCommonInfo._sStartValue = 9999999999.8;
            }
            else if (btAmCommonInfoBuffer[0] == Convert.ToByte(DataType.SIGNED))
            {
                int sTempVal;
                // MAKEINT reads the 4 raw bytes as a signed 32-bit value, so negative ranges
                // survive, and the int widens to the double field without loss.
                sTempVal = CommonConstants.MAKEINT(btAMMinDispRange);
                _amCommonInfo._sMinDispRange = sTempVal;
                sTempVal = CommonConstants.MAKEINT(btAMMaxDispRange);
                _amCommonInfo._sMaxDispRange = sTempVal;
                sTempVal = CommonConstants.MAKEINT(btAMStartValue);
                _amCommonInfo._sStartValue = sTempVal;
                sTempVal = CommonConstants.MAKEINT(btAMEndValue);
                _amCommonInfo._sEndValue = sTempVal;
            }
            else
            {
                // Any data type other than FLOAT and SIGNED is read as unsigned 32-bit. Raw bytes
                // that would be negative as an int become values up to 4294967295.
                uint uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMMinDispRange);
                _amCommonInfo._sMinDispRange = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMMaxDispRange);
                _amCommonInfo._sMaxDispRange = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMStartValue);
                _amCommonInfo._sStartValue = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMEndValue);
                _amCommonInfo._sEndValue = uiTempVal;
            }

            // One extra slot is allocated because the file holds _btNoOfColorPatches + 1 entries,
            // the last being the trailing entry written after the patches. With 3 patches, 4
            // entries are read and the resize below keeps 3.
            _amColorRanges = new double[CommonInfo._btNoOfColorPatches + 1];
            _amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches + 1];

            for (int ColorPatchCount = 0; ColorPatchCount <= CommonInfo._btNoOfColorPatches; ColorPatchCount++)
            {
                // Integer meters store each range as 4 bytes. Float meters store a FloatColorPatch
                // struct whose fData1 is the range, rounded to two decimals and capped at
                // 9999999999.8.
                if (btAmCommonInfoBuffer[0] != Convert.ToByte(DataType.FLOAT))	
                {
                    //Reading Color Range Values
                    pFileStream.Read(btIntValBuf, 0, 4);

                    if (btAmCommonInfoBuffer[0] == Convert.ToByte(DataType.SIGNED))
                        ColorRanges[ColorPatchCount] = CommonConstants.MAKEINT(btIntValBuf);
                    else
                        ColorRanges[ColorPatchCount] = CommonConstants.MAKEUINT(btIntValBuf);
                }
                else
                {
                    pFileStream.Read(btFCPatchBuf, 0, btFCPatchBuf.Length);
                    pFCPatch = (FloatColorPatch)CommonConstants.RawDeserialize(btFCPatchBuf, pFCPatch.GetType());

                    ColorRanges[ColorPatchCount] = Math.Round(pFCPatch.fData1, 2);

                    if (ColorRanges[ColorPatchCount] >= 10000000000)
                        ColorRanges[ColorPatchCount] = 9999999999.8;
                }

                //Reading Color Index
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    IndexOfColorPatch[ColorPatchCount] = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
                else
                    IndexOfColorPatch[ColorPatchCount] = Convert.ToByte(pFileStream.ReadByte());
                // Reading Reserved Byte
                pFileStream.ReadByte();
            }

            // Shrinks both arrays by one, discarding the trailing entry's value and colour index.
            Array.Resize(ref _amColorRanges, ColorRanges.Length - 1);
            Array.Resize(ref _amIndexOfColorPatch, IndexOfColorPatch.Length - 1);
      
            // Any nonzero _btLabelCheck means a label block follows; otherwise the stream moves on
            // to the style-4 trailer, if there is one.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                //Reading Label Colors
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    // Label foreground, then background, colour index, reversed under the same
                    // product flag as the other colours.
                    IndexOfLabelColor = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
                    IndexOfLabelBgColor = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
                }
                else
                {
                    IndexOfLabelColor = Convert.ToByte(pFileStream.ReadByte());
                    IndexOfLabelBgColor = Convert.ToByte(pFileStream.ReadByte());
                }

                byte[] btLabelFontInfoBuffer = new byte[Marshal.SizeOf(LabelFontInfo)];
                //Reading LabelTextLogFont
                pFileStream.Read(btLabelFontInfoBuffer, 0, btLabelFontInfoBuffer.Length);
                // The font header is read as a raw struct. Its _fLenOfFaceName gives how many
                // 2-byte face-name characters follow.
                LabelFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(btLabelFontInfoBuffer, LabelFontInfo.GetType());

                _amLabelCharOfFaceName = new short[LabelFontInfo._fLenOfFaceName];

                for (int faceNameCount = 0; faceNameCount < LabelFontInfo._fLenOfFaceName; faceNameCount++)
                {
                    pFileStream.Read(btShortValBuf, 0, 2);
                    LabelCharOfFaceName[faceNameCount] = CommonConstants.MAKEWORD(btShortValBuf[0], btShortValBuf[1]);
                }

                //Reading Labels
                for (int labelCount = 0; labelCount < NoOfLanguage; labelCount++)
                {
                    // Each language has a length byte, a reserved byte, then that many 2-byte
                    // characters. _amLengthOfLabelText and _amLabelTextChar are indexed here
                    // without being created, so they must already hold at least NoOfLanguage
                    // slots.
                    _amLengthOfLabelText[labelCount] = Convert.ToByte(pFileStream.ReadByte());
                    // Reading Reserved Byte
                    pFileStream.ReadByte();

                    _amLabelTextChar[labelCount] = new ushort[_amLengthOfLabelText[labelCount]];
                    for (int letterCount = 0; letterCount < _amLengthOfLabelText[labelCount]; letterCount++)
                    {
                        pFileStream.Read(btShortValBuf, 0, 2);
                        _amLabelTextChar[labelCount][letterCount] = CommonConstants.MAKEUWORD(btShortValBuf[0], btShortValBuf[1]);
                    }
                }
            }

            // The meter colour is reversed back on products that store colours reversed, as
            // Write reverses it.
            if(CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _amCommonInfo._btMeterColor = CommonConstants.ReverseByte(_amCommonInfo._btMeterColor);
            }

            // Stored angles are rotated by 180 degrees: a value up to 180 gains 180, and a larger
            // one loses 180. Stored start 0 and end 180 become start 180 and end 360, and a stored
            // 270 becomes 90.
            _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
            _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? (_amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));

            // After rotation, a start of 360 is normalised to 0 and an end of 0 to 360, so a
            // stored start of 180 reads as 0.
            if (_amCommonInfo._sStartAngle == 360) 
                _amCommonInfo._sStartAngle = 0;
            if (_amCommonInfo._sEndAngle == 0)
                _amCommonInfo._sEndAngle = 360;

            // Style 4 carries a trailer of 2 bytes, of which only the first is kept, as
            // symbolCount. The second byte, which is the meter border on write, is dropped, and
            // the 4-byte picture-address slot after it is read and discarded.
            if (CommonInfo._btStyle == 4)
            {
                pFileStream.Read(btIntValBuf, 0, 2);

                symbolCount = btIntValBuf[0];

                pFileStream.Read(btIntValBuf, 0, 4);
            }
        }

        /// <summary>
        /// Writes the record in the order ReadAnalogMeter reads it and serializes CommonInfo with
        /// angles and needle start shifted, undoing the shifts afterwards. For styles other than
        /// the four custom ones the angles are forced to 0 and 180 first, so after the call they
        /// hold start 180 and end 360.
        /// </summary>
        private void WriteAnalogMeter(FileStream pFileStream)
        {
            byte[] btAmCommonInfoBuffer = new byte[Marshal.SizeOf(CommonInfo)];
            byte[] btShortValBuf = new byte[2];
            byte[] btIntValBuf = new byte[4];
            // This buffer is never filled, so the data indirect address tag is written as 10 zero
            // bytes.
            byte[] btDataIndirectAddressTag = new byte[10];
            byte[] btAMMaxDispRange = new byte[4];
            byte[] btAMMinDispRange = new byte[4];
            byte[] btAMStartValue = new byte[4];
            byte[] btAMEndValue = new byte[4];
            FloatDataMultipleBarGraph pFDMGraph;
            pFDMGraph = new FloatDataMultipleBarGraph();
            FloatDataMultipleBarGraph pFDMEGraph;
            pFDMEGraph = new FloatDataMultipleBarGraph();
            FloatColorPatch pFCPatch;
            pFCPatch = new FloatColorPatch();

            //Writing Dynamic Info value like-Animation type,Src or Dest address    
            WriteAnimation(pFileStream);

            //Writing Shape Indirect Address Tag
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            //Writing  number of language.
            CommonConstants.BREAKWORD(btShortValBuf, NoOfLanguage);
            pFileStream.Write(btShortValBuf, 0, 2);

            //Writing Image addresses
            for (int BitMapObject = 0; BitMapObject < NoOfLanguage; BitMapObject++)
            {
                // Each slot's stream position is appended to BitMapObjectAddress before its 4
                // bytes are written, giving the list one offset per language. The value written in
                // every slot is PictureAddress[0].
                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                CommonConstants.BREAKINT(btIntValBuf, PictureAddress[0]);
                pFileStream.Write(btIntValBuf, 0, 4);
            }

            //Writing Data Indirect Address Tag
            pFileStream.Write(btDataIndirectAddressTag, 0, 10);

            // Only the four custom styles keep their own angles, rotated by 180 into file form,
            // with a start that would become 360 written as 0. Equal angles mark a full circle,
            // and the end gets 360 added. Start 0 and end 360 both become 180, so the end becomes
            // 540 until it is reduced after writing.
            if(_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.CUSTOM_METER) ||_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.Optimize) 
                || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New1) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New2))
            {
                _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
                _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? ((_amCommonInfo._sStartAngle + 180) == 360 ? 0 : _amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));
                if (_amCommonInfo._sEndAngle == _amCommonInfo._sStartAngle)
                    _amCommonInfo._sEndAngle += 360; 
            }
            else
            {
                // Other styles are serialized with fixed angles start 0 and end 180, which
                // ReadAnalogMeter turns into 180 and 360.
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }

            IntFloatType uiIntValBuf;
            // Float meters carry their ranges as single-precision pairs, min and max in pFDMGraph
            // and start and end in pFDMEGraph. These pairs are written in place of the struct's
            // range bytes.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
            {
                uiIntValBuf._IntFloatTypeFloat = 0;

                pFDMGraph.fData1 = Convert.ToSingle(CommonInfo._sMinDispRange);
                pFDMGraph.fData2 = Convert.ToSingle(CommonInfo._sMaxDispRange);
                pFDMEGraph.fData1 = Convert.ToSingle(CommonInfo._sStartValue);
                pFDMEGraph.fData2 = Convert.ToSingle(CommonInfo._sEndValue);                
            }
            else
            {
                // For integer meters each range value is passed through uiIntValBuf's
                // _IntFloatTypeFloat field and stored back into _amCommonInfo. It therefore takes
                // on that field's precision before the integer conversion below.
                uiIntValBuf._IntFloatTypeInteger = 0;

                uiIntValBuf._IntFloatTypeFloat = CommonInfo._sMinDispRange;
                _amCommonInfo._sMinDispRange = uiIntValBuf._IntFloatTypeFloat;
                uiIntValBuf._IntFloatTypeFloat = CommonInfo._sMaxDispRange;
                _amCommonInfo._sMaxDispRange = uiIntValBuf._IntFloatTypeFloat;
                uiIntValBuf._IntFloatTypeFloat = CommonInfo._sStartValue;
                _amCommonInfo._sStartValue = uiIntValBuf._IntFloatTypeFloat;
                uiIntValBuf._IntFloatTypeFloat = CommonInfo._sEndValue;
                _amCommonInfo._sEndValue = uiIntValBuf._IntFloatTypeFloat;               
            }

            // The file holds the needle start offset by the popup screen's left and top. The
            // object's own fields are shifted for serialization and restored right after it.
            _amCommonInfo._sNeedleStartX = (short)(_amCommonInfo._sNeedleStartX + PopUpScreenLeft);
            _amCommonInfo._sNeedleStartY = (short)(_amCommonInfo._sNeedleStartY + PopUpScreenTop);

            // RawSerialize replaces the preallocated buffer. The angle and needle values in it are
            // the shifted ones set above.
            btAmCommonInfoBuffer = CommonConstants.RawSerialize(CommonInfo);
            _amCommonInfo._sNeedleStartX = (short)(_amCommonInfo._sNeedleStartX - PopUpScreenLeft);
            _amCommonInfo._sNeedleStartY = (short)(_amCommonInfo._sNeedleStartY - PopUpScreenTop);

            // Convert.ToInt32 and Convert.ToUInt32 round to the nearest integer. They throw
            // OverflowException for values outside the 32-bit range, such as a value below -0.5 on
            // an unsigned meter.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
            {
                CommonConstants.BREAKINT(btAMMinDispRange, Convert.ToInt32(_amCommonInfo._sMinDispRange));
                CommonConstants.BREAKINT(btAMMaxDispRange, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
                CommonConstants.BREAKINT(btAMStartValue, Convert.ToInt32(_amCommonInfo._sStartValue));
                CommonConstants.BREAKINT(btAMEndValue, Convert.ToInt32(_amCommonInfo._sEndValue));
            }
            else if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                BREAKINT(btAMMinDispRange, Convert.ToUInt32(_amCommonInfo._sMinDispRange));
                BREAKINT(btAMMaxDispRange, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));
                BREAKINT(btAMStartValue, Convert.ToUInt32(_amCommonInfo._sStartValue));
                BREAKINT(btAMEndValue, Convert.ToUInt32(_amCommonInfo._sEndValue));
            }
            
            // The integer bytes are laid into the serialized buffer at the offsets ReadAnalogMeter
            // reads them from. Float meters leave those offsets untouched, since their values are
            // written from the float structs instead.
            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                SetCommonInfoValues(btAmCommonInfoBuffer, btAMMinDispRange, 6);
                SetCommonInfoValues(btAmCommonInfoBuffer, btAMMaxDispRange, 14);
                SetCommonInfoValues(btAmCommonInfoBuffer, btAMStartValue, 38);
                SetCommonInfoValues(btAmCommonInfoBuffer, btAMEndValue, 46);
            }

            //Writing AM_COMMONINFO values
            pFileStream.Write(btAmCommonInfoBuffer, 0, 6);

            byte[] buffer;

            // Integer meters write the 4-byte min and max from offsets 6 and 14. Float meters
            // write the whole pFDMGraph struct instead, which the reader reads into those two
            // offsets.
            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                pFileStream.Write(btAmCommonInfoBuffer, 6, 4);
                pFileStream.Write(btAmCommonInfoBuffer, 14, 4);
            }
            else
            {
                buffer = new byte[Marshal.SizeOf(pFDMGraph)];
                buffer = CommonConstants.RawSerialize(pFDMGraph);
                pFileStream.Write(buffer, 0, buffer.Length);
            }            

            // Color Reversing
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(btAmCommonInfoBuffer[22]));
            else
                pFileStream.WriteByte(btAmCommonInfoBuffer[22]);

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(btAmCommonInfoBuffer[23]));
            else
                pFileStream.WriteByte(btAmCommonInfoBuffer[23]);

            // The remaining pieces use the same offsets and sizes as ReadAnalogMeter, in the same
            // order.
            pFileStream.Write(btAmCommonInfoBuffer, 24, 7);
            pFileStream.Write(btAmCommonInfoBuffer, 31, 7);

            // Start and end values come from the buffer for integer meters and from pFDMEGraph for
            // float meters.
            if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
            {
                pFileStream.Write(btAmCommonInfoBuffer, 38, 4);
                pFileStream.Write(btAmCommonInfoBuffer, 46, 4);
            }
            else
            {
                buffer = new byte[Marshal.SizeOf(pFDMGraph)];
                buffer = CommonConstants.RawSerialize(pFDMEGraph);
                pFileStream.Write(buffer, 0, buffer.Length);
            }

            pFileStream.Write(btAmCommonInfoBuffer, 54, 2);

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(btAmCommonInfoBuffer[56]));
            else
                pFileStream.WriteByte(btAmCommonInfoBuffer[56]);

            // Byte 57 ends the common-info block and is written without reversal.
            pFileStream.WriteByte(btAmCommonInfoBuffer[57]);

            //Writing Color Ranges and Color Ids
            if (_amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.CUSTOM_METER) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.Optimize)
                && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New1) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New2))
            {
                // The fixed styles keep start 0 and end 180 here; the final rotation turns these
                // into 180 and 360.
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }


            // Writes exactly _btNoOfColorPatches entries, each a value in the meter's data type
            // followed by its colour index and a zero reserved byte.
            for (int ColorPatchCount = 0; ColorPatchCount < CommonInfo._btNoOfColorPatches; ColorPatchCount++)
            {
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                {
                    CommonConstants.BREAKINT(btIntValBuf, Convert.ToInt32(ColorRanges[ColorPatchCount]));
                    pFileStream.Write(btIntValBuf, 0, 4);
                }
                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                {
                    // Float ranges are rounded to two decimals before narrowing to single, the
                    // same rounding the reader applies.
                    pFCPatch.fData1 = Convert.ToSingle(Math.Round(ColorRanges[ColorPatchCount], 2));
                    buffer = new byte[Marshal.SizeOf(pFCPatch)];
                    buffer = CommonConstants.RawSerialize(pFCPatch);
                    pFileStream.Write(buffer, 0, buffer.Length);
                }
                else
                {
                    CommonConstants.BREAKUINT(btIntValBuf, Convert.ToUInt32(ColorRanges[ColorPatchCount]));
                    pFileStream.Write(btIntValBuf, 0, 4);
                }

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfColorPatch[ColorPatchCount]));
                else
                    pFileStream.WriteByte(IndexOfColorPatch[ColorPatchCount]);
                // Writing Reserved Byte		
                pFileStream.WriteByte(0x00);
            }

            // This trailing entry carries the maximum display range. The reader consumes it in its
            // extra loop pass and discards it. For float meters the value is capped at
            // uint.MaxValue and floored at 0 so that the conversion cannot overflow.
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                CommonConstants.BREAKINT(btIntValBuf, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                CommonConstants.BREAKUINT(btIntValBuf, Convert.ToUInt32(_amCommonInfo._sMaxDispRange > uint.MaxValue ? uint.MaxValue : _amCommonInfo._sMaxDispRange < 0 ? 0 : _amCommonInfo._sMaxDispRange));
            else
                CommonConstants.BREAKUINT(btIntValBuf, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));

            // The trailing value takes 4 bytes whatever the data type. The two zero bytes after it
            // are read as that entry's colour index and reserved byte.
            pFileStream.Write(btIntValBuf, 0, 4);

            //Writing Reserved Byte
            pFileStream.WriteByte(0x00);
            pFileStream.WriteByte(0x00);

            // The label block is written only when _btLabelCheck is nonzero, the same condition
            // the reader tests.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck) == true)
            {
                //Writing Label Colors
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

                // This call is given _amLabelFontInfo by ref and runs before LabelFontInfo is
                // serialized, so any update it makes is what gets written.
                CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);

                byte[] btLabelFontInfoBuffer = new byte[Marshal.SizeOf(LabelFontInfo)];
                btLabelFontInfoBuffer = CommonConstants.RawSerialize(LabelFontInfo);
                //Writing Meter text logicanl Font detail
                pFileStream.Write(btLabelFontInfoBuffer, 0, btLabelFontInfoBuffer.Length);

                // The face-name count comes from the font header just written, which is how the
                // reader knows how many characters to read.
                for (int faceNameCount = 0; faceNameCount < LabelFontInfo._fLenOfFaceName; faceNameCount++)
                {
                    CommonConstants.BREAKWORD(btShortValBuf, LabelCharOfFaceName[faceNameCount]);
                    pFileStream.Write(btShortValBuf, 0, 2);
                }

                //Writing Labels text
                for (int indexCount = 0; indexCount < NoOfLanguage; indexCount++)
                {
                    // The length byte is Convert.ToByte of the character count, which throws
                    // OverflowException for labels longer than 255 characters. LabelTextLength is
                    // set to the same value.
                    pFileStream.WriteByte(Convert.ToByte(LabelTextChar[indexCount].Length));
                    pFileStream.WriteByte(0x00);

                    LabelTextLength[indexCount] = Convert.ToByte(LabelTextChar[indexCount].Length);


                    for (int letterCount = 0; letterCount < LabelTextChar[indexCount].Length; letterCount++)
                    {
                        CommonConstants.BREAKWORD(btShortValBuf, LabelTextChar[indexCount][letterCount]);
                        pFileStream.Write(btShortValBuf, 0, 2);
                    }
                }
            }

            // Removes the 360 added for a full circle before rotating back. With start 0 and end
            // 360, the file form was 180 and 540; the end drops to 180, and both angles then
            // rotate to 360.
            if (_amCommonInfo._sEndAngle > 360)
                _amCommonInfo._sEndAngle -= 360;

            // Rotating by 180 again restores the in-memory angles except at the 0/360 boundary: a
            // start of 0 goes to 180 for the file, then to 360 here.
            _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
            _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? (_amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));

            // A start of 360 goes back to 0 unless _btAdjustingByte is 0x01, in which case it
            // stays 360.
            if (_amCommonInfo._btAdjustingByte != 0x01)
            {
                if (_amCommonInfo._sStartAngle == 360)
                    _amCommonInfo._sStartAngle = 0;
            }
                
            // Style 4 appends the low byte of symbolCount, the meter border byte, and a 4-byte
            // picture-address slot whose position is recorded in BitMapObjectAddress.
            // ReadAnalogMeter keeps only the first of these bytes.
            if (CommonInfo._btStyle == 4)
            {
                btShortValBuf[0] = Convert.ToByte(symbolCount & 0xFF);
                btShortValBuf[1] = Convert.ToByte(_amCommonInfo._btMeterBorder);

                pFileStream.Write(btShortValBuf, 0, 2);

                // Transition Reservation
                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                CommonConstants.BREAKINT(btIntValBuf, PictureAddress[0]);
                pFileStream.Write(btIntValBuf, 0, 4);
            }
        }

        #endregion
    }
}
