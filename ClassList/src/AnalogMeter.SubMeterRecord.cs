/*
 * Writes and reads an analog meter's sub meter record in a fixed binary layout, and renders the
 * meter's symbols into per-symbol pixel blocks for a download image. WriteSubMeter emits the shape
 * tag, then selected byte ranges of the marshalled CommonInfo image in a set order, with the
 * ranges given as 4-byte integers or, for float meters, as float structures. It then writes the
 * colour patches, a needle maximum, an optional label block and a trailer that depends on the
 * style. ReadSubMeter consumes the same layout in the same order, and both methods turn the angles
 * by half a turn in memory. GetDownloadable writes a table of 4-byte address slots and one point
 * block per symbol, using get32BitPixelDataTT to draw the meter off screen. It then seeks back to
 * fill each slot, temporarily replacing _shapeTL and _shapeBR and restoring them afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
	public partial class AnalogMeter : Rectangular
	{
		/// <summary>
		/// Writes the sub meter.
		/// </summary>
		/// <param name="pFileStream">The p file stream.</param>
		public void WriteSubMeter(FileStream pFileStream)
		{
			// Write Shape Tag
			byte[] btCommonInfo = new byte[Marshal.SizeOf(CommonInfo)];
			// cOrdinate holds one 2-byte character word at a time. sValue is 4-byte scratch reused
			// for colour patches, the needle maximum and the style trailers.
			byte[] cOrdinate = new byte[2];
			byte[] sValue = new byte[4];
			byte[] sFontInfo = new byte[10];
			byte[] Data1 = new byte[4];
			byte[] Data2 = new byte[4];
			byte[] DispRangeData1 = new byte[4];
			byte[] DispRangeData2 = new byte[4];
			// For float meters, fStructData1 carries the min and max display range and
			// fStructData2 the start and end value. Each is written as a whole block in place of
			// two 4-byte integer fields.
			FloatDataMultipleBarGraph fStructData1 = new FloatDataMultipleBarGraph();
			FloatDataMultipleBarGraph fStructData2 = new FloatDataMultipleBarGraph();
			FloatColorPatch fColorpatchstruct = new FloatColorPatch();

			// The tag goes first; ReadSubMeter reads back exactly its current length.
			pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
			//Changes for EV3 flipping the middle orientation is opposite
			if (_amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.CUSTOM_METER) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.Optimize)
				|| _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New1) || _amCommonInfo._btStyle == Convert.ToInt16(MeterStyle.New2) ||
				_amCommonInfo._btStyle == 5)
			{
				// For the listed styles and style 5 both angles turn half a circle: end 90 becomes
				// 270 and end 270 becomes 90. Start 180 gives 360, which the nested conditional
				// folds to 0, and start 200 gives 20.
				_amCommonInfo._sEndAngle = Convert.ToInt16(_amCommonInfo._sEndAngle <= 180 ? _amCommonInfo._sEndAngle + 180 : _amCommonInfo._sEndAngle - 180);
				_amCommonInfo._sStartAngle = Convert.ToInt16(
					_amCommonInfo._sStartAngle <= 180 ? _amCommonInfo._sStartAngle + 180 == 360 ? 0 : _amCommonInfo._sStartAngle + 180 : _amCommonInfo._sStartAngle - 180);
				// If the turned angles coincide, for example start 0 and end 360 both becoming
				// 180, the end becomes 540 so the arc spans a full turn rather than none. The
				// subtraction of 360 further down undoes this.
				if (_amCommonInfo._sEndAngle == _amCommonInfo._sStartAngle)
				{
					_amCommonInfo._sEndAngle += 360;
				}
			}
			else
			{
				// Every other style is forced to a fixed arc from 0 to 180.
				_amCommonInfo._sEndAngle = 180;
				_amCommonInfo._sStartAngle = 0;
			}


			IntFloatType l_IntFloat;
			if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
			{
				l_IntFloat._IntFloatTypeFloat = 0;
				// Float meters keep their ranges as singles in the two structures, because the
				// 4-byte integer slots at 6, 14, 38 and 46 are not written for them.
				fStructData1.fData1 = Convert.ToSingle(CommonInfo._sMinDispRange);
				fStructData1.fData2 = Convert.ToSingle(CommonInfo._sMaxDispRange);
				fStructData2.fData1 = Convert.ToSingle(CommonInfo._sStartValue);
				fStructData2.fData2 = Convert.ToSingle(CommonInfo._sEndValue);
			}
			else
			{
				l_IntFloat._IntFloatTypeInteger = 0;
				l_IntFloat._IntFloatTypeFloat = CommonInfo._sMinDispRange;
				_amCommonInfo._sMinDispRange = l_IntFloat._IntFloatTypeFloat;
				l_IntFloat._IntFloatTypeFloat = CommonInfo._sMaxDispRange;
				_amCommonInfo._sMaxDispRange = l_IntFloat._IntFloatTypeFloat;
				l_IntFloat._IntFloatTypeFloat = CommonInfo._sStartValue;
				_amCommonInfo._sStartValue = l_IntFloat._IntFloatTypeFloat;
				l_IntFloat._IntFloatTypeFloat = CommonInfo._sEndValue;
				_amCommonInfo._sEndValue = l_IntFloat._IntFloatTypeFloat;
			}
			// The needle start is shifted by the popup screen position. This method never
			// subtracts the offset again, so each call adds it once more to _amCommonInfo.
			_amCommonInfo._sNeedleStartX += Convert.ToInt16(PopUpScreenLeft);
			_amCommonInfo._sNeedleStartY += Convert.ToInt16(PopUpScreenTop);
			btCommonInfo = CommonConstants.RawSerialize(CommonInfo);
			// Signed meters encode through Int32. Convert.ToInt32 rounds a fractional double to
			// the nearest even integer and throws OverflowException outside the Int32 range.
			if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
			{
				CommonConstants.BREAKINT(DispRangeData1, Convert.ToInt32(_amCommonInfo._sMinDispRange));
				CommonConstants.BREAKINT(DispRangeData2, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
				CommonConstants.BREAKINT(Data1, Convert.ToInt32(_amCommonInfo._sStartValue));
				CommonConstants.BREAKINT(Data2, Convert.ToInt32(_amCommonInfo._sEndValue));
			}
			else if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
			{
				// Remaining integer types go through UInt32, so a negative range below -0.5 makes
				// Convert.ToUInt32 throw OverflowException.
				BREAKINT(DispRangeData1, Convert.ToUInt32(_amCommonInfo._sMinDispRange));
				BREAKINT(DispRangeData2, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));
				BREAKINT(Data1, Convert.ToUInt32(_amCommonInfo._sStartValue));
				BREAKINT(Data2, Convert.ToUInt32(_amCommonInfo._sEndValue));
			}

			if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
			{
				// The 4-byte encodings overwrite the first four bytes of each field in the image.
				// Only those four bytes are written out, so bytes 10-13, 18-21, 42-45 and 50-53
				// never reach the stream.
				SetCommonInfoValues(btCommonInfo, DispRangeData1, 6);   // Minimum Display Range
				SetCommonInfoValues(btCommonInfo, DispRangeData2, 14);  // Maximum Display Range
				SetCommonInfoValues(btCommonInfo, Data1, 38);     // Start Value
				SetCommonInfoValues(btCommonInfo, Data2, 46);     // End Value
			}
			// Bytes 0-5 go out unchanged. ReadSubMeter tests byte 0 against DataType.FLOAT to
			// choose the layout, so the data type must stay at offset 0 of CommonInfo.
			pFileStream.Write(btCommonInfo, 0, 6);  //Fill Color To Border Thickness

			if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
			{
				pFileStream.Write(btCommonInfo, 6, 4);  // Minimum Display Range
				pFileStream.Write(btCommonInfo, 14, 4); // Maximum Display Range
			}
			else
			{
				// The whole two-float structure stands in for the min and max range slots.
				// ReadSubMeter reads Marshal.SizeOf of the same type, so both sides must use the
				// same structure layout.
				Byte[] btStructper = new byte[Marshal.SizeOf(fStructData1)];
				btStructper = CommonConstants.RawSerialize(fStructData1);
				pFileStream.Write(btStructper, 0, btStructper.Length);
			}
			// Byte 22 is reloaded from _btNeedleColor before writing. When IsColorReverse is set,
			// bytes 22 and 23 pass through ReverseByte, and ReadSubMeter reverses them back under
			// the same flag.
			btCommonInfo[22] = CommonInfo._btNeedleColor;
			if (CommonConstants.ProductDataInfo.IsColorReverse)
				pFileStream.WriteByte(CommonConstants.ReverseByte(btCommonInfo[22]));
			else
				pFileStream.WriteByte(btCommonInfo[22]);
			if (CommonConstants.ProductDataInfo.IsColorReverse)
				pFileStream.WriteByte(CommonConstants.ReverseByte(btCommonInfo[23]));
			else
				pFileStream.WriteByte(btCommonInfo[23]);
			// These two writes together cover the contiguous bytes 24 to 37.
			pFileStream.Write(btCommonInfo, 24, 7);     // End Angle to Text Header Length
			pFileStream.Write(btCommonInfo, 31, 7);     // Tag Gap To No Of Major Div Thickness

			if (CommonInfo._btMeterDataTytpe != Convert.ToByte(DataType.FLOAT))
			{
				pFileStream.Write(btCommonInfo, 38, 4);     // Start Value
				pFileStream.Write(btCommonInfo, 46, 4);     // End Value
			}
			else
			{
				Byte[] btStructperd = new byte[Marshal.SizeOf(fStructData1)];
				btStructperd = CommonConstants.RawSerialize(fStructData2);
				pFileStream.Write(btStructperd, 0, btStructperd.Length);
			}
			// Bytes 54-55 go out unchanged, byte 56 is reversed under the colour flag, and byte 57
			// is written as is. The loop below and ReadSubMeter both iterate _btNoOfColorPatches.
			pFileStream.Write(btCommonInfo, 54, 2);     // No Of Color Patches To Display Only Old Value

			if (CommonConstants.ProductDataInfo.IsColorReverse)
				pFileStream.WriteByte(CommonConstants.ReverseByte(btCommonInfo[56]));   // Display Only Old Value
			else
				pFileStream.WriteByte(btCommonInfo[56]);
			pFileStream.WriteByte(btCommonInfo[57]);                    // No Of Color Patches

			//Resetting the width
			if (_amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.CUSTOM_METER) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.Optimize)
				&& _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New1) && _amCommonInfo._btStyle != Convert.ToInt16(MeterStyle.New2) &&
				_amCommonInfo._btStyle != 5)
			{
				// Styles outside the list stay at 0 and 180 going into the closing half turn. That
				// turn leaves them in memory as start 180 and end 360.
				_amCommonInfo._sEndAngle = 180;
				_amCommonInfo._sStartAngle = 0;
			}

			// Write No Of Color Patches Blocks
			for (int iIndex = 0; iIndex < CommonInfo._btNoOfColorPatches; iIndex++)
			{
				// Each patch is a 4-byte integer (or a float block), then a colour index byte,
				// then a zero byte. ColorRanges and IndexOfColorPatch need at least
				// _btNoOfColorPatches entries, or indexing throws.
				if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
				{
					CommonConstants.BREAKINT(sValue, Convert.ToInt32(ColorRanges[iIndex]));
					pFileStream.Write(sValue, 0, 4);        // Color Patches
				}
				else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
				{
					// Float patches are rounded to two decimals before narrowing to single, so
					// 3.14159 is stored as 3.14.
					fColorpatchstruct.fData1 = Convert.ToSingle(Math.Round(ColorRanges[iIndex], 2));
					Byte[] btStructcolorpatch = new byte[Marshal.SizeOf(fColorpatchstruct)];
					btStructcolorpatch = CommonConstants.RawSerialize(fColorpatchstruct);
					pFileStream.Write(btStructcolorpatch, 0, btStructcolorpatch.Length);
				}
				else
				{
					// Unsigned patches use BREAKUINT, while signed patches use BREAKINT above.
					CommonConstants.BREAKUINT(sValue, Convert.ToUInt32(ColorRanges[iIndex]));
					pFileStream.Write(sValue, 0, 4);        // Color Patches
				}
				if (CommonConstants.ProductDataInfo.IsColorReverse)
					pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfColorPatch[iIndex]));
				else
					pFileStream.WriteByte(IndexOfColorPatch[iIndex]);   // Color Patch Index
				pFileStream.WriteByte(0);                               // Reserved 1 Byte
			}

			// Needle Max Value
			if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
				CommonConstants.BREAKINT(sValue, Convert.ToInt32(_amCommonInfo._sMaxDispRange));
			else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
				CommonConstants.BREAKUINT(sValue, Convert.ToUInt32
					(_amCommonInfo._sMaxDispRange > uint.MaxValue ?
					uint.MaxValue : _amCommonInfo._sMaxDispRange < 0 ? 0 : _amCommonInfo._sMaxDispRange));
			else
				CommonConstants.BREAKUINT(sValue, Convert.ToUInt32(_amCommonInfo._sMaxDispRange));
			// Signed meters write the maximum as Int32. Float meters first clamp it to
			// 0..uint.MaxValue and then convert with rounding, so -5.5 becomes 0 and 250.7 becomes
			// 251. Two zero bytes follow, which ReadSubMeter reads and discards.
			pFileStream.Write(sValue, 0, 4);
			pFileStream.WriteByte(0);                       // Reserved 1 Byte
			pFileStream.WriteByte(0);

			// The label block exists only when this flag is set. ReadSubMeter tests the same flag
			// taken from the deserialized image, so the two sides stay in step.
			if (Convert.ToBoolean(CommonInfo._btLabelCheck))
			{
				if (CommonConstants.ProductDataInfo.IsColorReverse)
				{
					// The label colours follow the same reverse rule as the other colour bytes,
					// and ReadSubMeter undoes it.
					pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfLabelColor));
					pFileStream.WriteByte(CommonConstants.ReverseByte(IndexOfLabelBgColor));
				}
				else
				{
					pFileStream.WriteByte(IndexOfLabelColor);
					pFileStream.WriteByte(IndexOfLabelBgColor);
				}
				// Font Info
				CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);
				// The font conversion just above fills _amLabelFontInfo by ref. The bytes written
				// here are the marshalled LabelFontInfo.
				var byteFontInfo = new Byte[Marshal.SizeOf(LabelFontInfo)];
				byteFontInfo = CommonConstants.RawSerialize(LabelFontInfo);
				pFileStream.Write(byteFontInfo, 0, byteFontInfo.Length);

				// Font Face Name 
				for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
				{
					// Each face-name character is written as a 2-byte word. The count comes from
					// _fLenOfFaceName inside the font block just written, which lets the reader
					// size its array.
					CommonConstants.BREAKWORD(cOrdinate, LabelCharOfFaceName[i]);
					pFileStream.Write(cOrdinate, 0, 2);
				}

				// Label Text
				for (int iLang = 0; iLang < NoOfLanguage; iLang++)
				{
					// Each language gets a length byte and a zero pad, then 2 bytes per character.
					// Convert.ToByte throws OverflowException for text longer than 255 characters.
					// LabelTextLength is kept equal to the written length.
					pFileStream.WriteByte(Convert.ToByte(LabelTextChar[iLang].Length));
					pFileStream.WriteByte(0);
					LabelTextLength[iLang] = Convert.ToByte(LabelTextChar[iLang].Length);
					for (int i = 0; i < LabelTextChar[iLang].Length; i++)
					{
						CommonConstants.BREAKWORD(cOrdinate, LabelTextChar[iLang][i]);
						pFileStream.Write(cOrdinate, 0, 2);
					}
				}
			}
			// Removes the 360 added above for a full-turn arc before the final turn.
			if (_amCommonInfo._sEndAngle > 360)
			{
				_amCommonInfo._sEndAngle = Convert.ToInt16(_amCommonInfo._sEndAngle - 360);
			}
			//Changes for flipping the arc to opposite direction in  EV3
			//For Download.bin - custom meter not working in EV3
			_amCommonInfo._sEndAngle = Convert.ToInt16(
					_amCommonInfo._sEndAngle <= 180 ? _amCommonInfo._sEndAngle + 180 : _amCommonInfo._sEndAngle - 180);
			// The serialized bytes were produced earlier, so this turn changes only the values in
			// memory. For example, end 270 becomes 90 and start 180 becomes 360, which is folded
			// to 0 unless the adjusting byte is 1.
			_amCommonInfo._sStartAngle = Convert.ToInt16(
					_amCommonInfo._sStartAngle <= 180 ? _amCommonInfo._sStartAngle + 180 : _amCommonInfo._sStartAngle - 180);
			if (!(_amCommonInfo._btAdjustingByte == 1))
			{
				if (_amCommonInfo._sStartAngle == 360) _amCommonInfo._sStartAngle = 0;
			}
			if (CommonInfo._btStyle == 4)
			{
				// Style 4 writes the low byte of symbolCount, the border byte and the needle
				// colour. It then writes a 4-byte slot whose stream position is added to
				// BitMapObjectAddress first; the slot holds whatever sValue currently contains.
				sValue[0] = Convert.ToByte(symbolCount & 0xFF);
				sValue[1] = Convert.ToByte(_amCommonInfo._btMeterBorder);
				pFileStream.Write(sValue, 0, 2);
				sValue[0] = Convert.ToByte(CommonInfo._btNeedleColor);
				pFileStream.Write(sValue, 0, 1);
				CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
				pFileStream.Write(sValue, 0, 4);
			}

			/*Meter with arc*/
			if (CommonInfo._btStyle == 3)
			{
				/*Black hub to be drawn in the center of API gauge*/
				CommonConstants.BREAKWORD(sValue, Convert.ToInt16(meterInnerCircleRadius + 1));
				// Style 3 writes the inner circle radius plus one as a 2-byte word, followed by
				// the needle colour. ReadSubMeter subtracts the one again.
				pFileStream.Write(sValue, 0, 2);
				pFileStream.WriteByte(CommonInfo._btNeedleColor);
			}

			if (CommonInfo._btStyle == 5)
			{
				// Style 5 writes a constant byte, then three groups of patch colour index,
				// constant byte and low byte of a percentage. IndexOfColorPatch therefore needs at
				// least three entries.
				sValue[0] = 100;
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = IndexOfColorPatch[0];
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = 33;
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = Convert.ToByte((Meter4ArcPersentageLower & 0xFF));
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = IndexOfColorPatch[1];
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = 33;
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = Convert.ToByte((Meter4ArcPersentageMiddle & 0xFF));
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = IndexOfColorPatch[2];
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = 34;
				pFileStream.WriteByte(sValue[0]);

				sValue[0] = Convert.ToByte((Meter4ArcPersentageUpper & 0xFF));
				pFileStream.WriteByte(sValue[0]);

				// Another 4-byte slot whose position is recorded before writing, as for style 4.
				CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
				pFileStream.Write(sValue, 0, 4);

				// These six colour bytes are written without the IsColorReverse conversion, and
				// ReadSubMeter reads them back the same way.
				pFileStream.WriteByte(_spMeterTextColor);
				pFileStream.WriteByte(_spCenterMeterRangeColor);
				pFileStream.WriteByte(_spCenterMeterMajDivColor);
				pFileStream.WriteByte(_spCenterMeterMinorDivColor);
				pFileStream.WriteByte(Convert.ToByte(CommonInfo._btNeedleColor));
				pFileStream.WriteByte(_SPMeterArcColor);
			}
		}
		/// <summary>
		/// Reads a sub meter record as WriteSubMeter writes it: the indirect tag, the common
		/// information (ranges as 4-byte integers or, for float meters, two-float blocks), the colour
		/// patches, the trailing maximum, the label block when the label is on, and the extra bytes of
		/// styles 3, 4 and 5. The angles are turned back the half turn that WriteSubMeter applied.
		/// </summary>
		/// <param name="pFileStream">The p file stream.</param>
		public void ReadSubMeter(FileStream pFileStream)
		{
			// The buffers mirror WriteSubMeter. btCommonInfo stays zero wherever the stream
			// supplies no bytes.
			byte[] btCommonInfo = new byte[Marshal.SizeOf(CommonInfo)];
			byte[] cOrdinate = new byte[2];
			byte[] sValue = new byte[4];
			byte[] DispRangeData1 = new byte[4];
			byte[] DispRangeData2 = new byte[4];
			byte[] Data1 = new byte[4];
			byte[] Data2 = new byte[4];
			FloatDataMultipleBarGraph fStructData1 = new FloatDataMultipleBarGraph();
			FloatDataMultipleBarGraph fStructData2 = new FloatDataMultipleBarGraph();
			FloatColorPatch fColorpatchstruct = new FloatColorPatch();
			// One float buffer is reused for both range blocks, and is sized from the same
			// structure type the writer marshals.
			byte[] btFloatData = new byte[Marshal.SizeOf(fStructData1)];
			byte[] btColorPatch = new byte[Marshal.SizeOf(fColorpatchstruct)];

			pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

			// Only byte 0, the data type, decides whether 4-byte fields or float blocks follow. It
			// must therefore be read before anything else in the layout.
			pFileStream.Read(btCommonInfo, 0, 6);
			bool isFloat = btCommonInfo[0] == Convert.ToByte(DataType.FLOAT);
			if (!isFloat)
			{
				pFileStream.Read(btCommonInfo, 6, 4);
				pFileStream.Read(btCommonInfo, 14, 4);
			}
			else
			{
				// For float meters the image bytes 6-21 stay zero. The real values come from the
				// structure after deserialization.
				pFileStream.Read(btFloatData, 0, btFloatData.Length);
				fStructData1 = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(btFloatData, fStructData1.GetType());
			}
			// Bytes 22 and 23 are reversed under the same flag the writer used.
			btCommonInfo[22] = Convert.ToByte(pFileStream.ReadByte());
			btCommonInfo[23] = Convert.ToByte(pFileStream.ReadByte());
			if (CommonConstants.ProductDataInfo.IsColorReverse)
			{
				btCommonInfo[22] = CommonConstants.ReverseByte(btCommonInfo[22]);
				btCommonInfo[23] = CommonConstants.ReverseByte(btCommonInfo[23]);
			}
			pFileStream.Read(btCommonInfo, 24, 7);
			pFileStream.Read(btCommonInfo, 31, 7);
			if (!isFloat)
			{
				pFileStream.Read(btCommonInfo, 38, 4);
				pFileStream.Read(btCommonInfo, 46, 4);
			}
			else
			{
				pFileStream.Read(btFloatData, 0, btFloatData.Length);
				fStructData2 = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(btFloatData, fStructData2.GetType());
			}
			// Byte 56 is reversed under the colour flag, while byte 57, the patch count, is taken
			// as is.
			pFileStream.Read(btCommonInfo, 54, 2);
			btCommonInfo[56] = Convert.ToByte(pFileStream.ReadByte());
			if (CommonConstants.ProductDataInfo.IsColorReverse)
				btCommonInfo[56] = CommonConstants.ReverseByte(btCommonInfo[56]);
			// Convert.ToByte of ReadByte throws OverflowException at end of stream, because
			// ReadByte then returns -1. The same holds for every single-byte read in this method.
			btCommonInfo[57] = Convert.ToByte(pFileStream.ReadByte());

			// The 4-byte encodings are copied out before RawDeserialize. The range fields it
			// produces from these bytes are then replaced below by values decoded from the copies.
			ReadCommonInfoValues(DispRangeData1, btCommonInfo, 6);
			ReadCommonInfoValues(DispRangeData2, btCommonInfo, 14);
			ReadCommonInfoValues(Data1, btCommonInfo, 38);
			ReadCommonInfoValues(Data2, btCommonInfo, 46);
			CommonInfo = (AnalogMeter.CommonInformation)CommonConstants.RawDeserialize(btCommonInfo, CommonInfo.GetType());
			if (isFloat)
			{
				// The float ranges are rounded to two decimals, while the start and end values are
				// taken unrounded.
				_amCommonInfo._sMinDispRange = Math.Round(fStructData1.fData1, 2);
				_amCommonInfo._sMaxDispRange = Math.Round(fStructData1.fData2, 2);
				_amCommonInfo._sStartValue = fStructData2.fData1;
				_amCommonInfo._sEndValue = fStructData2.fData2;
			}
			else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
			{
				// Signed meters decode with MAKEINT, and every other integer type uses MAKEUINT.
				_amCommonInfo._sMinDispRange = CommonConstants.MAKEINT(DispRangeData1);
				_amCommonInfo._sMaxDispRange = CommonConstants.MAKEINT(DispRangeData2);
				_amCommonInfo._sStartValue = CommonConstants.MAKEINT(Data1);
				_amCommonInfo._sEndValue = CommonConstants.MAKEINT(Data2);
			}
			else
			{
				_amCommonInfo._sMinDispRange = CommonConstants.MAKEUINT(DispRangeData1);
				_amCommonInfo._sMaxDispRange = CommonConstants.MAKEUINT(DispRangeData2);
				_amCommonInfo._sStartValue = CommonConstants.MAKEUINT(Data1);
				_amCommonInfo._sEndValue = CommonConstants.MAKEUINT(Data2);
			}

			// Colour patches, each followed by its colour index and a reserved byte.
			_amColorRanges = new double[CommonInfo._btNoOfColorPatches];
			// Both arrays are reallocated at the stored patch count, which replaces any previous
			// contents.
			_amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches];
			for (int iIndex = 0; iIndex < CommonInfo._btNoOfColorPatches; iIndex++)
			{
				if (isFloat)
				{
					// Float patches read a FloatColorPatch-sized block and round it to two
					// decimals, as the writer did.
					pFileStream.Read(btColorPatch, 0, btColorPatch.Length);
					fColorpatchstruct = (FloatColorPatch)CommonConstants.RawDeserialize(btColorPatch, fColorpatchstruct.GetType());
					_amColorRanges[iIndex] = Math.Round(fColorpatchstruct.fData1, 2);
				}
				else
				{
					pFileStream.Read(sValue, 0, 4);
					if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
						_amColorRanges[iIndex] = CommonConstants.MAKEINT(sValue);
					else
						_amColorRanges[iIndex] = CommonConstants.MAKEUINT(sValue);
				}
				// The colour index is reversed under the flag, and the following reserved byte is
				// skipped.
				_amIndexOfColorPatch[iIndex] = Convert.ToByte(pFileStream.ReadByte());
				if (CommonConstants.ProductDataInfo.IsColorReverse)
					_amIndexOfColorPatch[iIndex] = CommonConstants.ReverseByte(_amIndexOfColorPatch[iIndex]);
				pFileStream.ReadByte();
			}

			// Needle maximum (the maximum display range already read) and two reserved bytes.
			pFileStream.Read(sValue, 0, 4);
			// The needle maximum is not stored, because the maximum display range already holds
			// it; the two reserved bytes are skipped.
			pFileStream.ReadByte();
			pFileStream.ReadByte();

			if (Convert.ToBoolean(CommonInfo._btLabelCheck))
			{
				IndexOfLabelColor = Convert.ToByte(pFileStream.ReadByte());
				IndexOfLabelBgColor = Convert.ToByte(pFileStream.ReadByte());
				if (CommonConstants.ProductDataInfo.IsColorReverse)
				{
					IndexOfLabelColor = CommonConstants.ReverseByte(IndexOfLabelColor);
					IndexOfLabelBgColor = CommonConstants.ReverseByte(IndexOfLabelBgColor);
				}
				byte[] byteFontInfo = new byte[Marshal.SizeOf(LabelFontInfo)];
				pFileStream.Read(byteFontInfo, 0, byteFontInfo.Length);
				LabelFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(byteFontInfo, LabelFontInfo.GetType());
				// The face-name array is sized from the length inside the font block just
				// deserialized.
				LabelCharOfFaceName = new short[LabelFontInfo._fLenOfFaceName];
				for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
				{
					pFileStream.Read(cOrdinate, 0, 2);
					LabelCharOfFaceName[i] = CommonConstants.MAKEWORD(cOrdinate[0], cOrdinate[1]);
				}
				for (int iLang = 0; iLang < NoOfLanguage; iLang++)
				{
					// LabelTextLength and LabelTextChar are indexed, not allocated, here, so both
					// need NoOfLanguage entries already.
					LabelTextLength[iLang] = Convert.ToByte(pFileStream.ReadByte());
					pFileStream.ReadByte();
					LabelTextChar[iLang] = new ushort[LabelTextLength[iLang]];
					for (int i = 0; i < LabelTextLength[iLang]; i++)
					{
						pFileStream.Read(cOrdinate, 0, 2);
						LabelTextChar[iLang][i] = CommonConstants.MAKEUWORD(cOrdinate[0], cOrdinate[1]);
					}
				}
			}

			// The half turn back, as WriteSubMeter leaves the angles in memory after writing.
			if (_amCommonInfo._sEndAngle > 360)
				_amCommonInfo._sEndAngle = Convert.ToInt16(_amCommonInfo._sEndAngle - 360);
			// As in WriteSubMeter, for example end 90 becomes 270 and start 270 becomes 90.
			_amCommonInfo._sEndAngle = Convert.ToInt16(
					_amCommonInfo._sEndAngle <= 180 ? _amCommonInfo._sEndAngle + 180 : _amCommonInfo._sEndAngle - 180);
			_amCommonInfo._sStartAngle = Convert.ToInt16(
					_amCommonInfo._sStartAngle <= 180 ? _amCommonInfo._sStartAngle + 180 : _amCommonInfo._sStartAngle - 180);
			if (!(_amCommonInfo._btAdjustingByte == 1))
			{
				if (_amCommonInfo._sStartAngle == 360) _amCommonInfo._sStartAngle = 0;
			}

			if (CommonInfo._btStyle == 4)
			{
				// Only the low byte of symbolCount was written, so a count above 255 does not
				// survive the round trip. The border byte, the needle colour and the 4-byte slot
				// are read and dropped.
				pFileStream.Read(sValue, 0, 2);
				symbolCount = sValue[0];
				pFileStream.ReadByte();
				pFileStream.Read(sValue, 0, 4);
			}

			if (CommonInfo._btStyle == 3)
			{
				pFileStream.Read(cOrdinate, 0, 2);
				// Reverses the plus one applied when writing.
				meterInnerCircleRadius = CommonConstants.MAKEWORD(cOrdinate[0], cOrdinate[1]) - 1;
				pFileStream.ReadByte();
			}

			if (CommonInfo._btStyle == 5)
			{
				// The constant bytes and the needle colour are skipped. The three colour indices
				// overwrite the first three patch entries, so a style 5 record needs at least
				// three patches or this indexing throws.
				pFileStream.ReadByte();
				_amIndexOfColorPatch[0] = Convert.ToByte(pFileStream.ReadByte());
				pFileStream.ReadByte();
				_meter4ArcPersentageLower = pFileStream.ReadByte();
				_amIndexOfColorPatch[1] = Convert.ToByte(pFileStream.ReadByte());
				pFileStream.ReadByte();
				_meter4ArcPersentageMiddle = pFileStream.ReadByte();
				_amIndexOfColorPatch[2] = Convert.ToByte(pFileStream.ReadByte());
				pFileStream.ReadByte();
				_meter4ArcPersentageUpper = pFileStream.ReadByte();
				pFileStream.Read(sValue, 0, 4);
				_spMeterTextColor = Convert.ToByte(pFileStream.ReadByte());
				_spCenterMeterRangeColor = Convert.ToByte(pFileStream.ReadByte());
				_spCenterMeterMajDivColor = Convert.ToByte(pFileStream.ReadByte());
				_spCenterMeterMinorDivColor = Convert.ToByte(pFileStream.ReadByte());
				pFileStream.ReadByte();
				_SPMeterArcColor = Convert.ToByte(pFileStream.ReadByte());
			}
		}
		/// <summary>
		/// Gets the downloadable.
		/// </summary>
		/// <param name="pf">The pf.</param>
		public void GetDownloadable(FileStream pf)
		{
			// btColorInfo and btAlpha are filled per symbol from PrizmPixelArray below.
			int iIndex = 0;
			byte btColorInfo = 0;
			byte btAlpha = 0;
			var length = new byte[2];
			// The buffer starts as the little-endian word 1.
			length[0] = 0x01;
			length[1] = 0x00;

			// The TT lists are cleared on every call, so the closing patch loop touches only this
			// meter's slots. The record start goes into BitMapAddressData even for a hidden meter.
			CommonConstants.BitMapAddressDataTT.Clear();
			CommonConstants.BitMapObjectAddressTT.Clear();
			CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pf.Position));
			// A hidden meter writes nothing past this point.
			if (!MeterShow)
				return;
			charIndex = 0;
			// One block is produced per symbol. charIndex restarts at 0 and advances once per
			// block, so the second loop starts from 0.
			int iCharLimit = symbolCount;

			// Pixel blocks are written only when the product lacks web screens or the web server
			// is off. Otherwise both TT lists stay empty and the closing loop writes nothing.
			if (!CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) || !CommonConstants.bEnableWebserver)
			{
				if (CommonInfo._btStyle == 5)
				{
					// Style 5 takes its offset as the negated parent top-left.
					RelativeStartX = -ParentTL.X;
					RelativeStartY = -ParentTL.Y;
				}
				else if (CommonInfo._btStyle == 4)
				{
					// For style 4, meter "M2" is offset by the first meter's RelativeStartX and
					// any other meter by IntegrityFactor.X. The Y offset gains 36 minus
					// IntegrityFactor.Y, and the 36 is removed after the loop.
					if (meterNumberString == "M2")
					{
						RelativeStartX -= ListOfMeters[0].RelativeStartX;
					}
					else
						RelativeStartX = RelativeStartX - IntegrityFactor.X;
					RelativeStartY = RelativeStartY + (36 - IntegrityFactor.Y);
				}
				for (iIndex = 0; iIndex < iCharLimit; iIndex++)
				{
					// First pass: one zero 4-byte slot per symbol, with its position recorded. The
					// closing loop fills slot i with the start address of block i.
					CommonConstants.BitMapObjectAddressTT.Add(Convert.ToInt32(pf.Position));
					Byte[] btentry = new byte[4];
					pf.Write(btentry, 0, btentry.Length);
				}

				for (iIndex = charIndex; iIndex < iCharLimit; iIndex++)
				{
					btColorInfo = 0;
					btAlpha = 0;
					length = new byte[2];
					length[0] = 0x01;
					length[1] = 0x00;
					// Block i's start goes into BitMapAddressDataTT at the same index as its slot.
					CommonConstants.BitMapAddressDataTT.Add(Convert.ToInt32(pf.Position));
					// The bounds are saved because get32BitPixelDataTT and the lines below rewrite
					// them. Every iteration, including the continue path, restores them.
					int iLeft = ShapeTL.X;
					int iRight = ShapeBR.X;
					int iTop = ShapeTL.Y;
					int iBottom = ShapeBR.Y;

					get32BitPixelDataTT();
					_shapeTL.X = 0;
					_shapeBR.X = WidthOfChar;
					_shapeBR.Y = HeightOfChar;
					_shapeTL.Y = 0;
					charIndex++;
					// The block header is the word 1 followed by the word 0, that is bytes 01 00
					// 00 00.
					pf.Write(length, 0, 2);
					length[0] = 0x00;
					pf.Write(length, 0, 2);

					// A symbol without pixel data keeps only its header and the loop moves on.
					if (PrizmPixelArray == null)
					{
						_shapeTL.X = iLeft;
						_shapeBR.X = iRight;
						_shapeTL.Y = iTop;
						_shapeBR.Y = iBottom;
						continue;
					}
					length[0] = Convert.ToByte((0 & 0xFF));
					length[1] = Convert.ToByte((0 & 0xFF));
					// The position of a zero length word is kept so the word can be filled once
					// the points are written; a second zero word follows it.
					Int64 iSkipLenPos = pf.Position;

					pf.Write(length, 0, 2);
					length[0] = Convert.ToByte((0 & 0xFF));
					length[1] = Convert.ToByte((0 & 0xFF));
					pf.Write(length, 0, 2);
					btColorInfo = PrizmPixelArray[0];
					btAlpha = PrizmPixelArray[1];

					Bitmap meterBg = new Bitmap(WidthOfChar, HeightOfChar, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
					foreach (Point p in data.Keys)
					{
						// Each point is written as two little-endian 16-bit words, X plus
						// RelativeStartX and Y plus RelativeStartY. For example 300 gives 2C 01,
						// and -1 gives FF FF through the masks.
						length[0] = Convert.ToByte(((p.X + RelativeStartX) & 0xFF));
						length[1] = Convert.ToByte((((p.X + RelativeStartX) & 0xFF00) >> 8));
						pf.Write(length, 0, 1);
						pf.Write(length, 1, 1);

						length[0] = Convert.ToByte(((p.Y + RelativeStartY) & 0xFF));
						length[1] = Convert.ToByte((((p.Y + RelativeStartY) & 0xFF00) >> 8));

						pf.Write(length, 0, 1);
						pf.Write(length, 1, 1);
						// Only points strictly inside the bitmap and above zero on both axes are
						// plotted.
						if (meterBg.Height > p.Y && meterBg.Width > p.X && p.X > 0 && p.Y > 0)
							meterBg.SetPixel(p.X, p.Y, Color.Red);
					}
					meterBg.Dispose();
					Process p1 = new Process();
					p1.StartInfo.FileName = "kaps" + iIndex.ToString() + ".bmp";

					meterBg = null;
					long pos = pf.Position;
					// The length counts the bytes after the two header words. For example, 10
					// points give 40 bytes, stored as 28 00, and the stream then returns to the
					// end of the block.
					pf.Seek(iSkipLenPos, SeekOrigin.Begin);
					length[0] = Convert.ToByte((pos - iSkipLenPos - 4) & 0xFF);
					length[1] = Convert.ToByte((pos - iSkipLenPos - 4) >> 8 & 0xFF);
					pf.Write(length, 0, 2);
					pf.Seek(pos, SeekOrigin.Begin);
					// The two length bytes are added as separate values, so bytes 28 and 01 add
					// 41.
					Shape._shapeObjectPictureBytes += Convert.ToInt32(length[0]);
					Shape._shapeObjectPictureBytes += Convert.ToInt32(length[1]);

					_shapeTL.X = iLeft;
					_shapeBR.X = iRight;
					_shapeTL.Y = iTop;
					_shapeBR.Y = iBottom;
				}

				if (CommonInfo._btStyle == 4)
				{
					// Removes the 36 added for style 4 before the loop.
					RelativeStartY -= 36;
				}
			}

			// Arrange offset for meter is TT Mode
			int iCurrentLoc = Convert.ToInt32(pf.Position);
			// Fills each slot with its block address as 4 serialized bytes, stopping at the
			// shorter of the two lists.
			for (int iAdd = 0; iAdd < CommonConstants.BitMapObjectAddressTT.Count && iAdd < CommonConstants.BitMapAddressDataTT.Count; iAdd++)
			{
				pf.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddressTT[iAdd]), SeekOrigin.Begin);
				pf.Write(CommonConstants.RawSerialize(CommonConstants.BitMapAddressDataTT[iAdd]), 0, 4);
			}
			Process p2 = new Process();
			p2.StartInfo.FileName = "meterAddress.txt";
			// Leaves the stream at its end, so later writes append after the blocks.
			pf.Seek(pf.Length, SeekOrigin.Begin);
		}

		/// <summary>
		/// Draws the meter into an off-screen GDI bitmap at the origin and packs each pixel into a
		/// 2-byte colour word in _rectanglePixelArray. It then restores the shape bounds, draws
		/// again and builds a preview image from the packed words.
		/// </summary>
		public unsafe void get32BitPixelDataTT()    // Optimization to get the pixel values
		{
			Graphics graphicObj;
			System.Drawing.Bitmap meterBg = new Bitmap(10, 10);
			var meter = this;
			var meterMeter = this;

			meterMeter.HeightOfChar = meterMeter._shapeHeight = _shapeBR.Y - ShapeTL.Y;
			meterMeter.WidthOfChar = meter._shapeWidth = _shapeBR.X - ShapeTL.X;

			// The original corners are kept so they can be restored after drawing at the origin.
			var ptTopLeft = new Point(_shapeTL.X, _shapeTL.Y);
			var ptBottomRight = new Point(_shapeTL.X + WidthOfChar, _shapeTL.Y + HeightOfChar);

			int iIndex = 0;
			ShapeDrawFlag = false;

			meterMeter.HeightOfChar = meterMeter._shapeHeight = _shapeBR.Y - ShapeTL.Y;
			meterMeter.WidthOfChar = meter._shapeWidth = _shapeBR.X - ShapeTL.X;

			// A zero or negative size returns before the bounds are moved and leaves
			// _rectanglePixelArray unchanged.
			if (_shapeWidth <= 0 || _shapeHeight <= 0) return;

			// Both branches give 0, so drawing always happens at the bitmap origin, with the
			// bottom-right corner at the width and height.
			_shapeTL.X = _shapeTL.X > 0 ? 0 : 0;
			_shapeTL.Y = _shapeTL.Y > 0 ? 0 : 0;
			_shapeBR.X = _shapeWidth;
			_shapeBR.Y = _shapeHeight;

			var left = _shapeTL.X;
			var top = _shapeTL.Y;
			var right = _shapeTL.X + WidthOfChar;
			var bottom = _shapeTL.Y + HeightOfChar;
			// The bitmap is two pixels wider and one pixel taller than the shape, so a 50 by 30
			// shape gives 52 by 31.
			var meterBackground = new System.Drawing.Bitmap(1 + right - left + 1, bottom - top + 1);

			// A screen-compatible memory DC receives the bitmap's HBITMAP, and Graphics draws
			// through that DC. They are released in reverse order near the end.
			var hdcMemory = CreateCompatibleDC(IntPtr.Zero);
			var hbitmap = meterBackground.GetHbitmap();
			var hOld = SelectObject(hdcMemory, hbitmap);

			graphicObj = System.Drawing.Graphics.FromHdc(hdcMemory);

			var swapCharIndex = charIndex; //Draws the whole meter in the first pass. Prevents charIndex Swapping.
			// For style 5, charIndex is reset to its value before each drawing pass.
			DrawNewStyle(graphicObj);
			if (CommonInfo._btStyle == 5)
			{
				charIndex = swapCharIndex;
			}
			DrawNewStyleOneBox(graphicObj);
			// Two bytes per pixel cover the inclusive ranges. For 50 by 30 this gives 51 times 31
			// times 2, which is 3162 bytes.
			_rectanglePixelArray = new byte[(bottom - top + 1) * (right - left + 1) * 2];

			if (left > right)
			{
				iIndex = left;
				left = right;
				right = iIndex;
			}

			if (top > bottom)
			{
				iIndex = top;
				top = bottom;
				bottom = iIndex;
			}
			var btColorValue = new Color();
			ushort uintColorValue;

			// While this HDC is held, the Graphics object must not be used. It is released before
			// the second DrawNewStyle call.
			var hdc = graphicObj.GetHdc();
			iIndex = 0;
			var bits24Array = new Byte[4];
			for (var y = top; y <= bottom; y++)
			{
				for (var x = left; x <= right; x++)
				{
					int colorValue;
					// GetPixel returns a COLORREF with red in the low byte, so Color.FromArgb
					// reads red and blue swapped. The next line swaps them back and makes the
					// colour opaque.
					colorValue = (int)GetPixel(hdc, x, y);
					btColorValue = Color.FromArgb(colorValue);
					btColorValue = Color.FromArgb(btColorValue.B, btColorValue.G, btColorValue.R);
					if (_shapeID == DrawingObjects.BITMAP || _shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR)
					{
						meterBg.SetPixel(x - left, y - top, btColorValue);
					}
					else
					{
						// Packs 5 bits per channel, with blue in bits 10-14, green in bits 5-9 and
						// red in bits 0-4. Pure blue gives 0x7C00.
						var B = Convert.ToInt32((btColorValue.B & 0xF8) << 7);
						var G = Convert.ToInt32(((btColorValue.G & 0xF8)) << 2);
						var R = Convert.ToInt32(((btColorValue.R & 0xF8) >> 3));

						uintColorValue = Convert.ToUInt16(B + G + R);
						// White packs to 0x7FFF, which is written as 0xFFFF instead.
						if (uintColorValue == 32767)
						{
							uintColorValue = 65535;
						}
						// The decode loop below treats byte 0 as low and byte 1 as high, so
						// BREAKWORD's byte order must match that.
						CommonConstants.BREAKWORD(bits24Array, uintColorValue);
						_rectanglePixelArray[iIndex++] = bits24Array[0];
						_rectanglePixelArray[iIndex++] = bits24Array[1];
					}
				}
			}
			graphicObj.ReleaseHdc(hdc);

			// Restores the original corners and copies the top-left into _shapeEV3Shape.
			_shapeTL = new Point(ptTopLeft.X, ptTopLeft.Y);

			_shapeBR = new Point(ptBottomRight.X, ptBottomRight.Y);

			_shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
			_shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
			DrawNewStyle(graphicObj);
			if (CommonInfo._btStyle == 5)
			{
				charIndex = swapCharIndex;
			}

			// Release order is Graphics, then the old object selected back, then the HBITMAP, then
			// the DC.
			graphicObj.Dispose();
			SelectObject(hdcMemory, hOld);
			DeleteObject(hbitmap);
			DeleteMemoryDC(hdcMemory);
			meterBackground = null;

			int i = 0, j = 0;
			iIndex = 0;
			// The packed words are decoded row by row into tempImg, which stops once the row index
			// passes the height, and saved as a bitmap file in the working directory.
			var size = new Size(right, bottom);
			System.Drawing.Bitmap tempImg = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);

			for (i = 0; i < _rectanglePixelArray.Length; i += 2)
			{
				int iPixelData = _rectanglePixelArray[i];
				iPixelData += _rectanglePixelArray[i + 1] * 256;
				if (j >= size.Width)
				{
					iIndex++;
					j = 0;
					if (iIndex > size.Height)
					{
						iIndex = 0;
						break;
					}
				}

				int R = Convert.ToInt32(((iPixelData & 0xF800) >> 10));
				int G = Convert.ToInt32(((iPixelData & 0x03E0) >> 5));
				int B = Convert.ToInt32(((iPixelData & 0x001F)));

				var R1 = Math.Min(R << 3, 255);

				btColorValue = Color.FromArgb(B << 3, G << 3, R1);
				if (iIndex < size.Height)
				{
					tempImg.SetPixel(j++, iIndex, btColorValue);
				}
			}
			tempImg.Save("kaps.bmp");
			tempImg.Dispose();

			Process p1 = new Process();
			p1.StartInfo.FileName = "kaps.bmp";
		}

		/// <summary>
		/// Copies 4 bytes into the image at pStartIndex. The caller must keep pStartIndex plus 3
		/// inside the array; ReadCommonInfoValues below copies the other way.
		/// </summary>
		void SetCommonInfoValues(Byte[] pbtCommonInfo, Byte[] pValue, int pStartIndex)
		{
			pbtCommonInfo[pStartIndex] = pValue[0];
			pbtCommonInfo[pStartIndex + 1] = pValue[1];
			pbtCommonInfo[pStartIndex + 2] = pValue[2];
			pbtCommonInfo[pStartIndex + 3] = pValue[3];
		}
		void ReadCommonInfoValues(Byte[] pValue, Byte[] pbtCommonInfo, int pStartIndex)
		{
			pValue[0] = pbtCommonInfo[pStartIndex];
			pValue[1] = pbtCommonInfo[pStartIndex + 1];
			pValue[2] = pbtCommonInfo[pStartIndex + 2];
			pValue[3] = pbtCommonInfo[pStartIndex + 3];
		}

		/// <summary>
		/// gdi32 DeleteDC under another name, which frees the DC returned by CreateCompatibleDC.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
		private static extern bool DeleteMemoryDC(IntPtr hdc);
	}
}
