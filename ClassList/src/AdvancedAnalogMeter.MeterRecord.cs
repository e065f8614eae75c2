/*
 * Reads and writes an advanced analog meter's record in a project file, and draws its needle at a
 * chosen thickness. Read and Write hand the record body to ReadAnalogMeter and WriteAnalogMeter,
 * which mirror each other field by field: animation, address tags, per-language picture addresses,
 * the common info block, colour patches, optional labels and a tail used only by style 4. A change
 * to the byte order in one must be repeated in the other. Both shift the start and end angles by
 * 180 degrees between memory and file, and both bit-reverse colour bytes when the product flags
 * reversed colours. Most of the properties at the end wrap backing fields; the arc percentage
 * setters keep the three arcs within 100 percent.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        #region METHODS
        /// <summary>
        /// Reads the meter body, then looks at the bitmap data without consuming it. The stream is
        /// left just after the meter record.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            long nBitMapArrayAddress = 0;
            long nPosition;
            short ua, ub;
            uint j = 0;
            byte[] arr = new byte[4];

            // Must run first, because it fills PictureAddress, which is used below to find the
            // bitmap.
            ReadAnalogMeter(pFileStream);
            
            // The position is saved here so the seek into the bitmap area can be undone at the
            // end.
            nPosition = pFileStream.Position;

            // Holds one byte per pixel of the shape rectangle, inclusive of both corners. For
            // example, TL (10,20) and BR (19,24) give 5 rows × 10 columns = 50 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            // Convert.ToInt16 throws OverflowException if a corner coordinate lies outside the
            // short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // The thickness copied here is the width that NeedleThickness later uses to decide how
            // many parallel lines to draw.
            _shapeLineWidth = _shapeEV3Shape._Thickness;

            for (int i = 0; i < PictureAddress.Length; i++)
                nBitMapArrayAddress += PictureAddress[i] << (i);
            // Two 4-byte reads follow into the same array. The second overwrites the first, so
            // byteCnt comes from the second word at that address.
            pFileStream.Seek(nBitMapArrayAddress, SeekOrigin.Begin);
            pFileStream.Read(arr, 0, arr.Length);
            pFileStream.Read(arr, 0, arr.Length);

            int byteCnt = CommonConstants.MAKEINT(arr);

            for (int i = 0; i < (byteCnt / 4); i++)
            {

                if (_rectanglePixelArray.Length > j)
                {
                    break;
                }

            }
           
            // Returns to the position saved after the meter body, so the caller's next read starts
            // at the following record.
            pFileStream.Seek(nPosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// Only projects with read version below 44 carry these fields. Newer files have nothing
        /// here for this meter, so the method reads nothing.
        /// </summary>
        public override void ReadTaskInfo(FileStream pFileStream)
        {
            if (CommonConstants.ProjectReadVersion < 44)
            {
                byte[] uiOneByte, uiTwoBytes;
                uiOneByte = new byte[2]; uiTwoBytes = new byte[4];

                // The touch key takes four bytes. The four corner coordinates and six task counts
                // that follow take two bytes each, for 28 bytes in total.
                pFileStream.Read(uiTwoBytes, 0, 4);
                _amTouchKeyByte = CommonConstants.MAKEINT(uiTwoBytes);

                pFileStream.Read(uiOneByte, 0, 2); _amPtTopLeftX = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtTopLeftY = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtBottomRtX = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amPtBottomRtY = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);

                //Task Info
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfPressTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfPressedTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amNoOfReleaseTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);

                pFileStream.Read(uiOneByte, 0, 2); _amTotalPressTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amTotalPressedTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
                pFileStream.Read(uiOneByte, 0, 2); _amTotalReleaseTasks = CommonConstants.MAKEWORD(uiOneByte[0], uiOneByte[1]);
            }

            // since tasks are not used for analog meter so there is no need to read the tasks info
        }

        /// <summary>
        /// The whole record is produced by WriteAnalogMeter; this override adds nothing around it.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            WriteAnalogMeter(pFileStream);         
        }


        public override void WriteTaskInfo(FileStream pFileStream)
        {
            byte[] uiOneByte, uiTwoBytes;

        }

        /// <summary>
        /// The meter has no touch tasks, so its touch key takes no bytes.
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            _amTouchKeyByte = 0;
        }

        /// <summary>
        /// Reads the meter record in the same layout as AnalogMeter.ReadAnalogMeter; the mirror of
        /// WriteAnalogMeter.
        /// </summary>
        private void ReadAnalogMeter(FileStream pFileStream)
        {
            // The buffer is sized to the in-memory CommonInformation struct, not to the bytes on
            // disk. The reads below place the file's bytes at their struct offsets and leave the
            // other bytes zero.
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
            // NoOfLanguage sets how many picture addresses are read here and how many label texts
            // are read further down.
            NoOfLanguage = CommonConstants.MAKEWORD(btShortValBuf[0], btShortValBuf[1]);
            
            //Reading Image addresses
            _amPictAddr = new int[NoOfLanguage];
            
            // PictureAddress is the property over _amPictAddr, so this fills the array that was
            // just allocated with exactly NoOfLanguage slots.
            for (int BitMapObject = 0; BitMapObject < NoOfLanguage; BitMapObject++)
            {
                pFileStream.Read(btIntValBuf, 0, 4);
                PictureAddress[BitMapObject] = CommonConstants.MAKEINT(btIntValBuf);
            }

            //Reading Data Indirect Address Tag
            pFileStream.Read(btDataIndirectAddressTag, 0, 10);

            //Reading AM_COMMONINFO Values
            pFileStream.Read(btAmCommonInfoBuffer, 0, 6);
            // Each display value takes four bytes in the file, stored at offsets 6, 14, 38 and 46.
            // Offsets 10–13, 18–21, 42–45 and 50–53 are left zero.
            pFileStream.Read(btAmCommonInfoBuffer, 6, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 14, 4);

             // Byte 22 is bit-reversed when the product stores colours reversed, so memory always
             // holds the unreversed value. Byte 23 is copied as read.
             if (CommonConstants.ProductDataInfo.IsColorReverse)
                btAmCommonInfoBuffer[22] = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
            else
                btAmCommonInfoBuffer[22] = Convert.ToByte(pFileStream.ReadByte());

            btAmCommonInfoBuffer[23] = Convert.ToByte(pFileStream.ReadByte());

            // Bytes 24–30 and 31–37 are filled directly. The four-byte slots at 38 and 46 follow,
            // and then the two bytes at 54.
            pFileStream.Read(btAmCommonInfoBuffer, 24, 7);
            pFileStream.Read(btAmCommonInfoBuffer, 31, 7);
            pFileStream.Read(btAmCommonInfoBuffer, 38, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 46, 4);
            pFileStream.Read(btAmCommonInfoBuffer, 54, 2);

            // Byte 56 gets the same colour-reversal handling as byte 22.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                btAmCommonInfoBuffer[56] = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
            else
                btAmCommonInfoBuffer[56] = Convert.ToByte(pFileStream.ReadByte());

            btAmCommonInfoBuffer[57] = Convert.ToByte(pFileStream.ReadByte());

            // These calls pull the raw four-byte values at offsets 6, 14, 38 and 46 into the local
            // buffers. The signed and unsigned branches below decode those buffers.
            ReadCommonInfoValues(btAMMinDispRange, btAmCommonInfoBuffer, 6);
            ReadCommonInfoValues(btAMMaxDispRange, btAmCommonInfoBuffer, 14);
            ReadCommonInfoValues(btAMStartValue, btAmCommonInfoBuffer, 38);
            ReadCommonInfoValues(btAMEndValue, btAmCommonInfoBuffer, 46);

            // The deserialized struct still holds raw bytes in the value slots. The branches below
            // overwrite the four display values with properly typed numbers.
            CommonInfo = (CommonInformation)CommonConstants.RawDeserialize(btAmCommonInfoBuffer, CommonInfo.GetType());

            // Byte 0 of the buffer selects how the four values are decoded: as floats, as signed
            // ints, or otherwise as unsigned ints.
            if (btAmCommonInfoBuffer[0] == Convert.ToByte(DataType.FLOAT))
            {
                FloatDataMultipleBarGraph pFDMGraph;

                pFDMGraph = new FloatDataMultipleBarGraph();

                byte[] btBarGraphBufData = new byte[Marshal.SizeOf(pFDMGraph)];

                // The two four-byte floats at offsets 6 and 14 are packed side by side so one
                // deserialization yields the minimum as fData1 and the maximum as fData2.
                btBarGraphBufData[0] = btAmCommonInfoBuffer[6];
                btBarGraphBufData[1] = btAmCommonInfoBuffer[7];
                btBarGraphBufData[2] = btAmCommonInfoBuffer[8];
                btBarGraphBufData[3] = btAmCommonInfoBuffer[9];
                btBarGraphBufData[4] = btAmCommonInfoBuffer[14];
                btBarGraphBufData[5] = btAmCommonInfoBuffer[15];
                btBarGraphBufData[6] = btAmCommonInfoBuffer[16];
                btBarGraphBufData[7] = btAmCommonInfoBuffer[17];

                pFDMGraph = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(btBarGraphBufData, pFDMGraph.GetType());

                // The minimum and maximum are rounded to two decimals; the start and end values
                // below are not rounded.
                _amCommonInfo._sMinDispRange = Math.Round(pFDMGraph.fData1, 2);

                _amCommonInfo._sMaxDispRange = Math.Round(pFDMGraph.fData2, 2);

                // Values of 1e10 or more are capped. The minimum gets 9999999999.8 and the maximum
                // 9999999999.9, so when both overflow the minimum stays below the maximum.
                if (_amCommonInfo._sMaxDispRange >= 10000000000)
                    _amCommonInfo._sMaxDispRange = 9999999999.9;
                if (_amCommonInfo._sMinDispRange >= 10000000000)
                    _amCommonInfo._sMinDispRange = 9999999999.8;

                // The same packing is repeated for the start value at offset 38 and the end value
                // at offset 46.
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

                if (_amCommonInfo._sEndValue >= 10000000000)
                    _amCommonInfo._sEndValue = 9999999999.9;
                if (_amCommonInfo._sStartValue >= 10000000000)
                    _amCommonInfo._sStartValue = 9999999999.8;
            }
            else if (btAmCommonInfoBuffer[0] == Convert.ToByte(DataType.SIGNED))
            {
                int sTempVal;
                // Each four-byte buffer is decoded as a signed int and widened into the double
                // field.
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
                uint uiTempVal;
                // For any type other than float or signed, the same four bytes are decoded as
                // unsigned. This keeps values above int.MaxValue positive.
                uiTempVal = CommonConstants.MAKEUINT(btAMMinDispRange);
                _amCommonInfo._sMinDispRange = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMMaxDispRange);
                _amCommonInfo._sMaxDispRange = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMStartValue);
                _amCommonInfo._sStartValue = uiTempVal;
                uiTempVal = CommonConstants.MAKEUINT(btAMEndValue);
                _amCommonInfo._sEndValue = uiTempVal;
            }

            // One more slot than the patch count is allocated, because the file holds a trailing
            // entry after the real patches. For example, 3 patches means 4 entries are read.
            _amColorRanges = new double[CommonInfo._btNoOfColorPatches + 1];
            _amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches + 1];

            // Each entry is a value, then a colour index byte, then a reserved byte. For int types
            // the value takes four bytes; for floats it takes a whole FloatColorPatch.
            for (int ColorPatchCount = 0; ColorPatchCount <= CommonInfo._btNoOfColorPatches; ColorPatchCount++)
            {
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

                    // Float patch values are rounded to two decimals and capped at 9999999999.8,
                    // matching the cap used for the minimum display range.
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

            // Dropping the last slot discards the trailing entry. For example, 4 entries read
            // become 3 patches. With zero patches, one entry is read and both arrays end up empty.
            Array.Resize(ref _amColorRanges, ColorRanges.Length - 1);
            Array.Resize(ref _amIndexOfColorPatch, IndexOfColorPatch.Length - 1);
      
            // The whole label section is present only when the label flag is non-zero. Otherwise
            // the stream moves straight to the angle conversion and the style-4 tail.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                //Reading Label Colors
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    IndexOfLabelColor = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
                    IndexOfLabelBgColor = CommonConstants.ReverseByte(Convert.ToByte(pFileStream.ReadByte()));
                }
                else
                {
                    IndexOfLabelColor = Convert.ToByte(pFileStream.ReadByte());
                    IndexOfLabelBgColor = Convert.ToByte(pFileStream.ReadByte());
                }

                // The font struct is read at its marshalled size. Its face-name length then says
                // how many two-byte characters follow.
                byte[] btLabelFontInfoBuffer = new byte[Marshal.SizeOf(LabelFontInfo)];
                //Reading LabelTextLogFont
                pFileStream.Read(btLabelFontInfoBuffer, 0, btLabelFontInfoBuffer.Length);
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
                    // _amLengthOfLabelText and _amLabelTextChar are indexed, not created, here, so
                    // both must already have at least NoOfLanguage entries. Each label is a length
                    // byte, a reserved byte, then that many two-byte characters.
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

            // The file's angles are shifted by 180 degrees: values up to 180 gain 180, larger ones
            // lose 180. For example, stored 0 becomes 180 and stored 270 becomes 90.
            _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
            _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? (_amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));

            // A stored start of 180 comes out as 360 and is folded to 0. For stored angles from 0
            // to 360, the start ends up in 0–359 and the end in 1–360.
            if (_amCommonInfo._sStartAngle == 360) 
                _amCommonInfo._sStartAngle = 0;
            if (_amCommonInfo._sEndAngle == 0)
                _amCommonInfo._sEndAngle = 360;

            // Only style 4 has this tail. The first two bytes hold the symbol count and the meter
            // border; only the count is kept.
            if (CommonInfo._btStyle == 4)
            {
                pFileStream.Read(btIntValBuf, 0, 2);

                symbolCount = btIntValBuf[0];

                // These four bytes are the address reservation that WriteAnalogMeter emits for
                // style 4. They are consumed so the stream ends exactly after the record.
                pFileStream.Read(btIntValBuf, 0, 4);
            }
        }

        /// <summary>
        /// Writes the meter record in the same layout as AnalogMeter.WriteAnalogMeter.
        /// </summary>
        private void WriteAnalogMeter(FileStream pFileStream)
        {
            // The buffer allocated here is replaced by RawSerialize further down; only its
            // declared type matters.
            byte[] btAmCommonInfoBuffer = new byte[Marshal.SizeOf(CommonInfo)];
            byte[] btShortValBuf = new byte[2];
            byte[] btIntValBuf = new byte[4];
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
            // The language count written here tells ReadAnalogMeter how many picture addresses and
            // labels to expect.
            pFileStream.Write(btShortValBuf, 0, 2);

            //Writing Image addresses
            for (int BitMapObject = 0; BitMapObject < NoOfLanguage; BitMapObject++)
            {
                // The position of each address slot is added to the shared BitMapObjectAddress
                // list before the slot is written. Each slot receives the first picture address.
                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                CommonConstants.BREAKINT(btIntValBuf, PictureAddress[0]);
                pFileStream.Write(btIntValBuf, 0, 4);
            }

            //Writing Data Indirect Address Tag
            pFileStream.Write(btDataIndirectAddressTag, 0, 10);

            // Only the custom, optimize, New1 and New2 styles keep their own angles; every other
            // style is forced to a 0–180 half circle. This must happen before RawSerialize, which
            // captures the angles.
            if(_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.CUSTOM_METER) ||_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.Optimize) 
                || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New1) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New2))
            {
                _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
                // As on reading, angles are shifted by 180, but a start that would reach 360 is
                // written as 0. For example, start 0 becomes 180 and end 360 becomes 180.
                _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? ((_amCommonInfo._sStartAngle + 180) == 360 ? 0 : _amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));
                // When both angles land on the same value, the end gains 360 so the sweep is kept
                // a full circle. In the example above, the end becomes 540.
                if (_amCommonInfo._sEndAngle == _amCommonInfo._sStartAngle)
                    _amCommonInfo._sEndAngle += 360; 
            }
            else
            {
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }

            IntFloatType uiIntValBuf;
            // Float meters keep their four values in two FloatDataMultipleBarGraph structs,
            // min/max and start/end, which are written in place of the four-byte slots. Other
            // types route each value through uiIntValBuf and back into the fields.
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

            // The snapshot taken here includes the shifted needle start and the converted angles.
            // The fields are restored immediately after, so only the file sees the popup offset.
            btAmCommonInfoBuffer = CommonConstants.RawSerialize(CommonInfo);
            _amCommonInfo._sNeedleStartX = (short)(_amCommonInfo._sNeedleStartX - PopUpScreenLeft);
            _amCommonInfo._sNeedleStartY = (short)(_amCommonInfo._sNeedleStartY - PopUpScreenTop);

            // Signed values are encoded with CommonConstants.BREAKINT. Unsigned values use this
            // class's own BREAKINT. Convert.ToInt32 and Convert.ToUInt32 throw OverflowException
            // for values outside their ranges, including negative values in the unsigned case.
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
            
            // For int types, the serialized buffer's value slots at 6, 14, 38 and 46 are
            // overwritten with the four-byte encodings. The slot offsets match those
            // ReadAnalogMeter reads from.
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

            // Float meters write the whole min/max struct in place of the two four-byte slots at 6
            // and 14. ReadAnalogMeter rebuilds that same struct from those two slots.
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

            // Unlike the reader, this bit-reverses byte 23 as well as byte 22.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pFileStream.WriteByte(CommonConstants.ReverseByte(btAmCommonInfoBuffer[23]));
            else
                pFileStream.WriteByte(btAmCommonInfoBuffer[23]);

            pFileStream.Write(btAmCommonInfoBuffer, 24, 7);
            pFileStream.Write(btAmCommonInfoBuffer, 31, 7);

            // The start/end values take the same two paths as min/max: slots 38 and 46 for int
            // types, the pFDMEGraph struct for floats.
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

            // Byte 57 is written as-is on every product, matching the reader.
            pFileStream.WriteByte(btAmCommonInfoBuffer[57]);

            //Writing Color Ranges and Color Ids
            if (_amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.CUSTOM_METER) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.Optimize)
                && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New1) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New2))
            {
                // For fixed styles, this repeats the 0–180 setting after serialization. The shift
                // at the end of the method then turns it into the in-memory form.
                _amCommonInfo._sEndAngle = 180;
                _amCommonInfo._sStartAngle = 0;
            }


            // Exactly _btNoOfColorPatches entries are written here. The reader's extra loop pass
            // is served by the trailing entry written after this loop.
            for (int ColorPatchCount = 0; ColorPatchCount < CommonInfo._btNoOfColorPatches; ColorPatchCount++)
            {
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                {
                    CommonConstants.BREAKINT(btIntValBuf, Convert.ToInt32(ColorRanges[ColorPatchCount]));
                    pFileStream.Write(btIntValBuf, 0, 4);
                }
                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                {
                    // Float patch values are rounded to two decimals and stored as single
                    // precision in a FloatColorPatch.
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

            // The trailing entry's value is followed by two zero bytes. The reader takes these as
            // the colour index and reserved byte of its discarded last entry.
            pFileStream.Write(btIntValBuf, 0, 4);

            //Writing Reserved Byte
            pFileStream.WriteByte(0x00);
            pFileStream.WriteByte(0x00);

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

                // The font info is refreshed from the mapped label font before it is serialized,
                // so the file reflects the current font rather than the one last read.
                CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);

                byte[] btLabelFontInfoBuffer = new byte[Marshal.SizeOf(LabelFontInfo)];
                btLabelFontInfoBuffer = CommonConstants.RawSerialize(LabelFontInfo);
                //Writing Meter text logicanl Font detail
                pFileStream.Write(btLabelFontInfoBuffer, 0, btLabelFontInfoBuffer.Length);

                // LabelCharOfFaceName must hold at least the face-name length from the refreshed
                // font info.
                for (int faceNameCount = 0; faceNameCount < LabelFontInfo._fLenOfFaceName; faceNameCount++)
                {
                    CommonConstants.BREAKWORD(btShortValBuf, LabelCharOfFaceName[faceNameCount]);
                    pFileStream.Write(btShortValBuf, 0, 2);
                }

                //Writing Labels text
                for (int indexCount = 0; indexCount < NoOfLanguage; indexCount++)
                {
                    // Each label is written as a length byte, a zero reserved byte, then its
                    // characters. Convert.ToByte throws OverflowException for a label longer than
                    // 255 characters.
                    pFileStream.WriteByte(Convert.ToByte(LabelTextChar[indexCount].Length));
                    pFileStream.WriteByte(0x00);

                    // The stored label length is refreshed from the text actually written, keeping
                    // LabelTextLength consistent with LabelTextChar.
                    LabelTextLength[indexCount] = Convert.ToByte(LabelTextChar[indexCount].Length);


                    for (int letterCount = 0; letterCount < LabelTextChar[indexCount].Length; letterCount++)
                    {
                        CommonConstants.BREAKWORD(btShortValBuf, LabelTextChar[indexCount][letterCount]);
                        pFileStream.Write(btShortValBuf, 0, 2);
                    }
                }
            }

            // This step and the shift below undo the file conversion, matching what
            // ReadAnalogMeter would produce. Continuing the example, end 540 becomes 180 and then
            // 360, while start 180 becomes 360 and is folded to 0.
            if (_amCommonInfo._sEndAngle > 360)
                _amCommonInfo._sEndAngle -= 360;

            _amCommonInfo._sEndAngle = Convert.ToInt16((_amCommonInfo._sEndAngle <= 180) ? (_amCommonInfo._sEndAngle + 180) : (_amCommonInfo._sEndAngle - 180));
            _amCommonInfo._sStartAngle = Convert.ToInt16((_amCommonInfo._sStartAngle <= 180) ? (_amCommonInfo._sStartAngle + 180) : (_amCommonInfo._sStartAngle - 180));

            // The fold of 360 to 0 is skipped when the adjusting byte is 0x01, so the start can
            // stay at 360 in that case.
            if (_amCommonInfo._btAdjustingByte != 0x01)
            {
                if (_amCommonInfo._sStartAngle == 360)
                    _amCommonInfo._sStartAngle = 0;
            }
                
            // The style-4 tail is the symbol count's low byte and the meter border, then a
            // four-byte address slot. The slot's position is added to BitMapObjectAddress, as for
            // the picture addresses.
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

        #region MOUSE EVENT HANDLERS

        #region mouse event
        /// <summary>
        /// The flag is raised before the base handler runs. PicturByteFlag exposes it and can clear
        /// it.
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)            //Default msg in base class is to save this object
        {
            _amMouseUpFlag = true;
            base.OnMouseUp(sender, e);
        }
        #endregion


        #endregion

        #region HELPER FUNCTIONS
        /// <summary>
        /// Splits a uint into four bytes with the least significant byte first. For example,
        /// 0x12345678 gives 78 56 34 12. The array must have at least four elements.
        /// </summary>
        public void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xFF000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00FF0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000FF00) >> 8);
            pTemparr[0] = (byte)((pProperty & 0x000000FF));
        }
        /// <summary>
        /// With _shapeLineWidth above 1, the method draws the centre line plus width−1 parallel
        /// lines one pixel apart. Lines are offset in x for vertical or steep needles and in y for
        /// shallow ones. Endpoints go into _NeedleThicknessShapeTL and _NeedleThicknessShapeBR,
        /// which need at least _shapeLineWidth entries. A width of 0 or 1 draws one line and
        /// records nothing.
        /// </summary>
        public void NeedleThickness(Graphics pGraphics, Color tempCol, int tx1, int ty1, int tx2, int ty2)
        {
            if (_shapeLineWidth > 1)
            {
                int xdiff, ydiff;
                xdiff = tx2 - tx1;
                ydiff = ty2 - ty1;
                float slope = 0.0F;
                float slopeAbs = 0.0F;



                byte j = _shapeLineWidth;

                int i;

                if (xdiff == 0) // means line is vertical
                {
                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    // j is the number of extra lines. Even counts are split equally between the
                    // two sides; odd counts put the extra line on the minus side. For example,
                    // width 4 gives j = 3: one line at +1, and two at −1 and −2.
                    j = (byte)(j - 1);

                    if (j % 2 == 0)
                    {
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                            _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                            _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                        }
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                            _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1 - i, ty1);
                            _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2 - i, ty2);
                        }
                    }
                    else
                    {
                        for (i = 1; i <= j / 2; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                            _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                            _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                        }
                        for (i = 1; i <= j / 2 + 1; i++)
                        {
                            pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                            _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1 - i, ty1);
                            _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2 - i, ty2);
                        }
                    }
                }
                else // means line is having some slope
                {
                    // The slope picks the offset direction. For a slope of ±1 or steeper, the
                    // lines are shifted sideways in x; for a flatter slope, they are shifted up
                    // and down in y.
                    if (xdiff != 0)
                        slope = (float)(ty2 - ty1) / (float)(tx2 - tx1);

                    if (slope > 0)
                        slopeAbs = slope;
                    else
                        slopeAbs = slope * (-1);

                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
                    j = (byte)(j - 1);

                    if (slopeAbs >= 1) // 45 degree or steeper
                    {
                        if (j % 2 == 0)
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                            }
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                                _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1 - i, ty1);
                                _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2 - i, ty2);
                            }
                        }
                        else
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 + i, ty1, tx2 + i, ty2);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1 + i, ty1);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2 + i, ty2);
                            }
                            for (i = 1; i <= j / 2 + 1; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1 - i, ty1, tx2 - i, ty2);
                                _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1 - i, ty1);
                                _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2 - i, ty2);
                            }
                        }
                    }
                    else if (slopeAbs < 1) // less than 45 degree
                    {
                        // Shallow lines use the same even/odd split as above, with ty offsets in
                        // place of tx.
                        if (j % 2 == 0)
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                            }
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1, ty1 - i);
                                _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2, ty2 - i);
                            }
                        }
                        else
                        {
                            for (i = 1; i <= j / 2; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                            }
                            for (i = 1; i <= j / 2 + 1; i++)
                            {
                                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1, ty1 - i);
                                _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2, ty2 - i);
                            }
                        }

                        if (slope == 0) //means line is horizontal
                        {
                            if (j % 2 == 0)
                            {
                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                    _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                    _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                                }
                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                    _NeedleThicknessShapeTL[i - 1 + j / 2] = new Point(tx1, ty1 - i);
                                    _NeedleThicknessShapeBR[i - 1 + j / 2] = new Point(tx2, ty2 - i);
                                }
                            }
                            else
                            {

                                for (i = 1; i <= j / 2; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 + i, tx2, ty2 + i);
                                    _NeedleThicknessShapeTL[i - 1] = new Point(tx1, ty1 + i);
                                    _NeedleThicknessShapeBR[i - 1] = new Point(tx2, ty2 + i);
                                }
                                for (i = 1; i <= j / 2 + 1; i++)
                                {
                                    pGraphics.DrawLine(new Pen(tempCol), tx1, ty1 - i, tx2, ty2 - i);
                                    _NeedleThicknessShapeTL[i - 1 + (j / 2 + 1)] = new Point(tx1, ty1 - i);
                                    _NeedleThicknessShapeBR[i - 1 + (j / 2 + 1)] = new Point(tx2, ty2 - i);
                                }
                            }
                        }
                    }
                }
            }
            else
                pGraphics.DrawLine(new Pen(tempCol), tx1, ty1, tx2, ty2);
        }
        #endregion //HELPER FUNCTIONS

        #endregion

        #region Properties

        /// <summary>
        /// NoOfLanguage sizes the picture address array and the number of label texts in both read
        /// and write.
        /// </summary>
        public short NoOfLanguage { get { return _amNoOfLang; } set { _amNoOfLang = value; } }
        public int[] PictureAddress { get { return _amPictAddr; } set { _amPictAddr = value; } }

        public CommonInformation CommonInfo { get { return _amCommonInfo; } set { _amCommonInfo = value; } }
        public double[] ColorRanges { get { return _amColorRanges; } set { _amColorRanges = value; } }



        public int Meter4ArcPersentageLower
        {
            get { return _meter4ArcPersentageLower; }
            set
            {
                // A new value is kept only if it is non-zero and the three arcs then total at most
                // 100. The flag is set whenever the total is below 100, even when the value was
                // rejected. For example, with middle 30 and upper 30: lower 50 (total 110) is
                // rejected and clears the flag, lower 20 is kept and sets it, and lower 0 is
                // rejected but sets it.
                if ((value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper <= 100) && (value != 0))
                {
                    _meter4ArcPersentageLower = value;
                }
                if (value + Meter4ArcPersentageMiddle + Meter4ArcPersentageUpper < 100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }
        public int Meter4ArcPersentageMiddle
        {
            get { return _meter4ArcPersentageMiddle; }
            set {
                // Applies the same rule as the lower arc, testing the new middle value against the
                // stored lower and upper values.
                if ((value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper <= 100) && (value != 0))
                {
                    _meter4ArcPersentageMiddle = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageUpper <100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }
        public int Meter4ArcPersentageUpper
        {
            get { return _meter4ArcPersentageUpper; }
            set 
            { 

                // Applies the same rule again, testing the new upper value against the stored
                // lower and middle values.
                if ((value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle <= 100) && (value!=0))
                {
                    _meter4ArcPersentageUpper = value;
                }
                if (value + Meter4ArcPersentageLower + Meter4ArcPersentageMiddle < 100)
                {
                    _speedoM4ArcPersentageFlag = true;
                }
                else
                    _speedoM4ArcPersentageFlag = false;
            }
        }

       

        public bool SpeedoM4ArcPersentageFlag { get { return _speedoM4ArcPersentageFlag; } set { _speedoM4ArcPersentageFlag = value; } }
        public byte[] IndexOfColorPatch { get { return _amIndexOfColorPatch; } set { _amIndexOfColorPatch = value; } }
        public byte IndexOfLabelColor { get { return _amIndexOfLabelColor; } set { _amIndexOfLabelColor = value; } }
        public byte IndexOfLabelBgColor { get { return _amIndexOfLabelBgColor; } set { _amIndexOfLabelBgColor = value; } }
        /// <summary>
        /// This reads and writes the simulate-language byte inside the common info struct, so the
        /// value is serialized with that struct.
        /// </summary>
        public byte IndexOfSimulation { get { return _amCommonInfo._btSimulateLanguage; } set { _amCommonInfo._btSimulateLanguage = value; } }
        public CommonConstants.FontInfo LabelFontInfo { get { return _amLabelFontInfo; } set { _amLabelFontInfo = value; } }
        /// <summary>
        /// A null font is ignored and the previous font is kept.
        /// </summary>
        public Font LabelMappedFont { get { return _amLabelTextMappedFont; } set { if (value != null)_amLabelTextMappedFont = value; } }
        public short[] LabelCharOfFaceName { get { return _amLabelCharOfFaceName; } set { _amLabelCharOfFaceName = value; } }
        public byte[] LabelTextLength { get { return _amLengthOfLabelText; } set { _amLengthOfLabelText = value; } }
        public ushort[][] LabelTextChar { get { return _amLabelTextChar; } set { _amLabelTextChar = value; } }
        public int TouchKeyByte { get { return _amTouchKeyByte; } set { _amTouchKeyByte = value; } }
        public short PtTopLeftX { get { return _amPtTopLeftX; } set { _amPtTopLeftX = value; } }
        public short PtTopLeftY { get { return _amPtTopLeftY; } set { _amPtTopLeftY = value; } }
        public short PtBottomRtX { get { return _amPtBottomRtX; } set { _amPtBottomRtX = value; } }
        public short PtBottomRtY { get { return _amPtBottomRtY; } set { _amPtBottomRtY = value; } }
        public short NoOfPressTasks { get { return _amNoOfPressTasks; } set { _amNoOfPressTasks = value; } }
        public short NoOfPressedTasks { get { return _amNoOfPressedTasks; } set { _amNoOfPressedTasks = value; } }
        public short NoOfReleaseTasks { get { return _amNoOfReleaseTasks; } set { _amNoOfReleaseTasks = value; } }
        public short TotalPressTasks { get { return _amTotalPressTasks; } set { _amTotalPressTasks = value; } }
        public short TotalPressedTasks { get { return _amTotalPressedTasks; } set { _amTotalPressedTasks = value; } }
        public short TotalReleaseTasks { get { return _amTotalReleaseTasks; } set { _amTotalReleaseTasks = value; } }
        public byte ShapeID { get { return _amShapeID; } set { _amShapeID = value; } }
        /// <summary>
        /// There is no setter, so the count changes only through the field.
        /// </summary>
        public uint ObjectCount { get { return _amObjectCount; } }
        public string MeterTextLabel { get { return meterLabel; } set { meterLabel = value; } }

        public double NeedleSimulationValue { get { return _amSimulationValue; } set { _amSimulationValue = value; } }
        public bool PicturByteFlag { get { return _amMouseUpFlag; } set { _amMouseUpFlag = value; } }

        /// <summary>
        /// The common info holds these as doubles. The getters narrow them to float, so very large
        /// or very precise ranges lose precision here.
        /// </summary>
        public float MinimumDispRange { get { return Convert.ToSingle(CommonInfo._sMinDispRange); } set { _amCommonInfo._sMinDispRange = value; } }
        public float MaximumDispRange { get { return Convert.ToSingle(CommonInfo._sMaxDispRange); } set { _amCommonInfo._sMaxDispRange = value; } }
        /// <summary>
        /// Besides storing the index, the setter copies its low byte into IndexOfSimulation, so the
        /// simulate-language byte follows the language. For example, 0x105 stores 5.
        /// </summary>
        public override int LanguageIndex { get { return _shapeLanguageIndex; } set { IndexOfSimulation = (byte)(value & 0xFF); _shapeLanguageIndex = value; } }
        
        
        public Rectangle MeterRectangle { get { return _amMeterRectangle; } set { _amMeterRectangle = value; } }
        public Rectangle MeterOuterRectangle { get { return _amMeterOuterRectangle; } set { _amMeterOuterRectangle = value; } }

        public int RelativeStartX { get { return meterRelativeStartX; } set {meterRelativeStartX = value; } }
        public int RelativeStartY { get { return meterRelativeStartY; } set {meterRelativeStartY = value; } }

        /// <summary>
        /// This is the colour byte that ReadAnalogMeter bit-reverses back after reading on products
        /// with reversed colours.
        /// </summary>
        public byte MeterBKColorIndex { get { return _amCommonInfo._btMeterColor; } set { _amCommonInfo._btMeterColor = value; } }
        public byte MeterTextDisp { get { return _meterTextCheck; } set { _meterTextCheck = value; } }
        public bool SpeedoMDrawFlag { get { return _speedoMDrawFlag; } set { _speedoMDrawFlag = value; } }
        public AdvancedAnalogMeter[] ListOfMeters { get { return _smListOfMeters; } set { _smListOfMeters = value; } }





        public Point ParentTL { get { return meterParentTL; } set { meterParentTL = value; } }
        public Point ParentBR { get { return meterParentBR; } set { meterParentBR = value; } }
        public Point IntegrityFactor { get { return meterIntegrityFactor; } set { meterIntegrityFactor = value; } }
        public bool MeterShow
        {
            get { return _meterShow; }
            set { _meterShow = value; }
        }
        public uint NeedleTrueColor { get { return _meterNeedleTrueColor; } set { _meterNeedleTrueColor = value; } }
        public uint BackgroundTrueCol { get { return _meterBgTrueCol; } set { _meterBgTrueCol = value; } }
        public uint FillTrueCol { get { return _meterFillTrueCol; } set { _meterFillTrueCol = value; } }
        #endregion

    }
}
