/*
 * Serializes a register data-entry screen object into the binary project image and into an XML
 * record, and exposes its settings as properties. Write emits the object record field by field,
 * choosing each field's encoding by the data type. WriteTaskInfo emits the touch header and the
 * popup task, using the press-task ID set by SetDefaultTaskForDataEntry or
 * SetTasksForFactoryScreenObject and the counts and TouchKeyByte set by SetTouchKeyByteSize.
 * SetTotalSize computes the record sizes kept in the shape, and setLowLimit and setHighLimit clamp
 * the entry limits to the width of the bound tag. WriteXML adds one row per object to a shared
 * DataSet and rewrites the whole XML file each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data;

namespace ClassList
{
    public partial class RegisterDataEntry : Rectangular
    {
        //***************************************************
        // To Write the Register Data Entry Into the binary File
        //***************************************************
        public override void Write(FileStream pFileStream)
        {
            // Four-byte scratch buffer for integer and float fields. RawSerialize replaces the
            // reference with its own array, so later writes use temparr.Length rather than
            // assuming four bytes.
            byte[] temparr = new byte[4];
            byte[] tempWorarr = new byte[2];

            WriteAnimation(pFileStream);
            WriteArrayIndexData(pFileStream);
            pFileStream.Write(base.ShapeDirectAddressTag, 0, base.ShapeDirectAddressTag.Length);
            pFileStream.Write(base.ShapeIndirectAddressTag, 0, base.ShapeIndirectAddressTag.Length);
            // A data-type byte from SetDataTypeAsciiValue leads the type-specific part of the
            // record. Every branch below tests _rdeDataType, so the field order after this point
            // depends on it.
            pFileStream.WriteByte(SetDataTypeAsciiValue(_rdeDataType));

            // Convert.ToByte on a bool gives 1 for true and 0 for false.
            pFileStream.WriteByte(Convert.ToByte(this.Keypad));
            // For ASCII the digit count is lowered by one for the duration of the write and raised
            // again further down. The ASCII branch below never writes the digit count, so the file
            // bytes do not depend on this step.
            if (_rdeDataType == (Byte)NumberType.ASCII)
                _rdeTotalDigitsInNumber--;
            if (_rdeDataType != Convert.ToByte(NumberType.ASCII))
            {
                // Counts of 10 or more are shifted by 7 so that adding 48 lands on ASCII letters
                // rather than punctuation. For example, 12 becomes 19, and 19 + 48 = 67, which is
                // 'C'. A count of 5 stays 5 and is written as 53, which is '5'.
                if (_rdeTotalDigitsInNumber >= 10)
                    _rdeTotalDigitsInNumber += 7;
                // Digit count and decimal-point position are written as single ASCII characters by
                // adding 48, the code of '0'. A decimal-point position above 9 is not shifted, so
                // it falls past '9'.
                pFileStream.WriteByte(Convert.ToByte(_rdeTotalDigitsInNumber + 48));
                pFileStream.WriteByte(Convert.ToByte(_rdeDecimalPtLocFromRight + 48));
            }
            else
            {
                // For ASCII the displayed character count is forced to the string length, and both
                // are written as raw bytes, not as characters.
                _rdeNumberOfCharDisplayed = _rdeLength;
                pFileStream.WriteByte(_rdeNumberOfCharDisplayed);
                pFileStream.WriteByte(_rdeLength);
                // The ASCII branch overwrites both operand properties with the shape's
                // bottom-right corner. The operand fields later in this method are written only
                // for numeric types, so these values are not emitted here.
                FirstOperand = base._shapeBR.X;
                SecondOperand = base._shapeBR.Y;
            }
            // This undoes the +7 shift above, so the field keeps its plain value after the write.
            // Only non-ASCII counts were shifted, so only they are shifted back.
            if (_rdeDataType != Convert.ToByte(NumberType.ASCII) && _rdeTotalDigitsInNumber >= 10)
                _rdeTotalDigitsInNumber -= 7;
            if (_rdeDataType == (Byte)NumberType.ASCII)
                _rdeTotalDigitsInNumber++;
            // Limits take eight bytes, low then high. SIGNED uses 32-bit ints from
            // CommonConstants.BREAKINT. FLOAT and Long_FLOAT use 32-bit floats, so a Long_FLOAT
            // limit loses precision beyond float range. Every other type uses the unsigned
            // little-endian BREAKINT defined in this class.
            if (_rdeDataType == Convert.ToByte(NumberType.SIGNED))
            {
                // Convert.ToInt32 rounds the double to the nearest integer and throws
                // OverflowException outside the int range.
                int numlimit = Convert.ToInt32(_rdeLowLimit);
                CommonConstants.BREAKINT(temparr, numlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
                numlimit = Convert.ToInt32(_rdeHighLimit);
                CommonConstants.BREAKINT(temparr, numlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
            }
            else if (_rdeDataType == Convert.ToByte(NumberType.FLOAT) || _rdeDataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                float numFloatlimit = Convert.ToSingle(_rdeLowLimit);
                temparr = CommonConstants.RawSerialize(numFloatlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
                numFloatlimit = Convert.ToSingle(_rdeHighLimit);
                temparr = CommonConstants.RawSerialize(numFloatlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
            }
            else
            {
                // Convert.ToUInt32 throws OverflowException for a negative limit. setLowLimit only
                // resets negative lows for the tag widths and number types it covers.
                uint numlimit = Convert.ToUInt32(_rdeLowLimit);
                BREAKINT(temparr, numlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
                numlimit = Convert.ToUInt32(_rdeHighLimit);
                BREAKINT(temparr, numlimit);
                pFileStream.Write(temparr, 0, temparr.Length);
            }

            // One byte whose meaning depends on the type: the byte-order flag for ASCII and
            // ASCII_NUMERIC, the first operation code for the four numeric types, and 0 otherwise.
            if (_rdeDataType == Convert.ToByte(NumberType.ASCII) || _rdeDataType == Convert.ToByte(NumberType.ASCII_NUMERIC))
            {
                if (_rdeByteOrder == true)
                    pFileStream.WriteByte(1);
                else
                    pFileStream.WriteByte(0);
            }
            else if (_rdeDataType == Convert.ToByte(NumberType.SIGNED) || _rdeDataType == Convert.ToByte(NumberType.UNSIGNED)
                    || _rdeDataType == Convert.ToByte(NumberType.FLOAT) || _rdeDataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                pFileStream.WriteByte(FirstOperation);
            }
            else
                pFileStream.WriteByte(0);

            // The first operand is written as a 32-bit float for numeric types and as four zero
            // bytes otherwise, so the record length stays the same for every type.
            if (_rdeDataType == Convert.ToByte(NumberType.SIGNED) || _rdeDataType == Convert.ToByte(NumberType.UNSIGNED)
                    || _rdeDataType == Convert.ToByte(NumberType.FLOAT) || _rdeDataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                float fltOperand = Convert.ToSingle(FirstOperand);
                temparr = CommonConstants.RawSerialize(fltOperand);
            }
            else
                CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);

            // For ASCII the stored flag is inverted. ClearAsciiBuff true, meaning
            // _rdeDontClearAsciiBuff is set, writes 0, and false writes 1.
            if (_rdeDataType == Convert.ToByte(NumberType.ASCII))
            {
                if (_rdeDontClearAsciiBuff == true)
                    pFileStream.WriteByte(0);
                else
                    pFileStream.WriteByte(1);
            }
            else if (_rdeDataType == Convert.ToByte(NumberType.SIGNED) || _rdeDataType == Convert.ToByte(NumberType.UNSIGNED)
                    || _rdeDataType == Convert.ToByte(NumberType.FLOAT) || _rdeDataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                pFileStream.WriteByte(SecondOperation);
            }
            else
                pFileStream.WriteByte(0);

            // Same layout as the first operand: a float for numeric types, zeros otherwise.
            if (_rdeDataType == Convert.ToByte(NumberType.SIGNED) || _rdeDataType == Convert.ToByte(NumberType.UNSIGNED)
                    || _rdeDataType == Convert.ToByte(NumberType.FLOAT) || _rdeDataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                float fltOperand = Convert.ToSingle(SecondOperand);
                temparr = CommonConstants.RawSerialize(fltOperand);
            }
            else
                CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);

            // Character width and height follow as two-byte words.
            CommonConstants.BREAKWORD(tempWorarr, WidthOfChar);
            pFileStream.Write(tempWorarr, 0, tempWorarr.Length);
            CommonConstants.BREAKWORD(tempWorarr, HeightOfChar);
            pFileStream.Write(tempWorarr, 0, tempWorarr.Length);

            // Four zero bytes, then one byte taken from the first of the two bytes BREAKWORD
            // produces for the line thickness.
            CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);
            CommonConstants.BREAKWORD(tempWorarr, (short)ev3ScreenObject._Thickness);
            pFileStream.Write(tempWorarr, 0, 1);

            // Only the low eight bits of the shared font index are written, so an index of 256 or
            // more wraps.
            tempWorarr[0] = Convert.ToByte((CommonConstants.fontIndex & 0xff));
            pFileStream.Write(tempWorarr, 0, 1);
        }

        //***************************************************
        // To Write Register Data Entry Task Into the binary File
        //***************************************************
        public override void WriteTaskInfo(FileStream fp)
        {
            // SetTaskSize runs first so any size it updates is current before TouchKeyByte is
            // written.
            SetTaskSize();
            byte[] tempWorarr = new byte[2];
            byte[] temparr = new byte[4];
            CommonConstants.BREAKINT(temparr, TouchKeyByte);
            fp.Write(temparr, 0, 4);

            // The rectangle's four coordinates are written in a different order for vertical
            // products: top-left Y, top-left X, bottom-right Y, bottom-right X. Other products use
            // top-left X, bottom-right Y, bottom-right X, top-left Y. The reader of this record
            // must use the matching order.
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                CommonConstants.BREAKWORD(tempWorarr, PtTopLeftY);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtTopLeftX);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtBottomRtY);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtBottomRtX);
                fp.Write(tempWorarr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(tempWorarr, PtTopLeftX);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtBottomRtY);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtBottomRtX);
                fp.Write(tempWorarr, 0, 2);
                CommonConstants.BREAKWORD(tempWorarr, PtTopLeftY);
                fp.Write(tempWorarr, 0, 2);
            }           

            // Six task counters follow as words, in the order press, pressed, release, then the
            // three totals. SetTouchKeyByteSize fixes the totals at 10, 0 and 0.
            CommonConstants.BREAKWORD(tempWorarr, NoOfPressTasks);
            fp.Write(tempWorarr, 0, 2);

            CommonConstants.BREAKWORD(tempWorarr, NoOfPressedTasks);
            fp.Write(tempWorarr, 0, 2);

            CommonConstants.BREAKWORD(tempWorarr, NoOfReleaseTasks);
            fp.Write(tempWorarr, 0, 2);

            CommonConstants.BREAKWORD(tempWorarr, TotalPressTasks);
            fp.Write(tempWorarr, 0, 2);

            CommonConstants.BREAKWORD(tempWorarr, TotalPressedTasks);
            fp.Write(tempWorarr, 0, 2);

            CommonConstants.BREAKWORD(tempWorarr, TotalReleaseTasks);
            fp.Write(tempWorarr, 0, 2);

            // Before the popup task is written, its entry in the task table is updated with the
            // popup screen, this object's number and the screen that holds the entry. The values
            // then go out with the task. Only slot 0 of the press-task array is written.
            // GetTaskIDIndex must find that ID, or the indexing fails.
            int i = TaskManager.GetTaskIDIndex(_rdePressTaskID[0]);
            TaskManager.TaskManagerTasks[i].ScreenNumber = PopUpScreenNumber;
            TaskManager.TaskManagerTasks[i].ObjectNumberOfDataEntry = ev3ScreenObject._ObjectNumber;
            TaskManager.TaskManagerTasks[i].ScreenNumberOfDataEntry = ScreenNumber;
            TaskManager.WriteTask(fp, _rdePressTaskID[0]);
            // A flag byte states whether a show/hide enable tag follows. The tag bytes are written
            // only when the flag is 1.
            if (ShowHideEnableTaskBit == true)
            {
                fp.WriteByte(1);
                fp.Write(TouchActionTagBytes, 0, TouchActionTagBytes.Length);
            }
            else
            {
                fp.WriteByte(0);
            }
        }

        //***************************************************
        // To check whethr the register Data entry ContainsTagID
        //***************************************************
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Checks run in a fixed order: array index tags, animation tags, direct and indirect
            // address tags, then each press task. The first match returns true. With an empty
            // press-task array and no earlier match, the result is false.
            bool bResult = false;
            if (IsArrayContainsTagID(piTagID))
                return true;

            bResult = IsAnimationContainsTagID(piTagID);
            if (bResult == true)
                return bResult;
            bResult = IsDirIndAddressContainsTagID(piTagID);
            if (bResult == true)
                return bResult;
            for (int i = 0; i < _rdePressTaskID.Length; i++)
            {
                if (TaskManager.IsTaskContainTagID(piTagID, _rdePressTaskID[i]) == true)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        //***************************************************
        // To check whether the Register Data Entry contains
        //***************************************************
        public override bool IsScreenNumberNotPresent(ref String pScreenName)
        {
            // A null or empty not-defined list reports false and leaves pScreenName unchanged.
            // Otherwise the entry's screen name is returned through the ref argument.
            if (_rdeScreenNotDefinedList != null && _rdeScreenNotDefinedList.Count > 0)
            {
                pScreenName = _rdeScreenName;
                return true;
            }
            return false;
        }

        public override int GetScreenNumber(ref string pstrScreenName)
        {
            pstrScreenName = _rdeScreenName;
            return Convert.ToInt32(_rdePopUpScreenNo);
        }

        public override bool IsKeyPadPresent()
        {
            return _rdeKeypad;
        }

        /// <summary>
        /// After the base conversion, QT products get their mapped font scaled by the smaller of
        /// the horizontal and vertical resolution ratios, so text fits both axes. With ratios 1.28
        /// and 1.25, a 10-point font becomes 12.5 points. getDrawData then runs with the new font.
        /// The return value is always 0.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                float fltRatioX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
                float fltRatioY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
                float fltRatio = fltRatioX > fltRatioY ? fltRatioY : fltRatioX;

                if (MappedFont != null)
                    MappedFont = new Font(MappedFont.Name, MappedFont.Size * fltRatio, MappedFont.Style);
                getDrawData();
            }
            return 0;
        }

        //***************************************************
        // To Set The Total Size of the Register Data Entry Shape
        //***************************************************
        public override void SetTotalSize()
        {
            Int32 iSize = 0;
            // The shape is drawn once into a scratch 500 by 500 bitmap before the sizes are
            // counted. Both the bitmap and its Graphics are disposed straight after.
            Bitmap tempBitmap = new Bitmap(500, 500);
            Graphics graph = Graphics.FromImage(tempBitmap);
            this.Draw(graph);
            tempBitmap.Dispose();
            graph.Dispose();

            // The fixed fields below add up to 38 bytes, including two single bytes without
            // labels. The array-index size is added on top.
            Int32 iShapeAnimSize = GetShapeAnimationBytes();
            iSize += 6;  //For Border Color
            iSize++;    //For Shape Thickness including text thickness
            iSize++;    //For Keypad On Touch
            iSize++;    //For Transparency mode
            iSize++;   //For Text Alignment;
            iSize += 8;      //For TopLeftX,Y; BottomRightX,Y ie. two coordinates  (8 = 4 * sizeof(short))
            iSize++;        //For Data Type Number
            iSize += 4; //For Width
            iSize++;
            iSize += 4; //For Height
            iSize += 4;     //For Text Color
            iSize += 4;     //For Background Color
            iSize++;       //For New Font Index
            iSize++;
            iSize += getArrayIndexTotalSize();

            // Both sizes add the marshalled shape struct, the indirect address tag bytes, the
            // fixed fields and the animation bytes. The screen-object size is 4 bytes smaller
            // because it carries no screen number. Convert.ToByte throws OverflowException if
            // either total passes 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + base.ShapeIndirectAddressTag.Length - 4 + iSize + iShapeAnimSize);  //no screen number
            base._shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + base.ShapeIndirectAddressTag.Length + iSize + iShapeAnimSize);

        }

        //***************************************************
        // To Set The Size of the Touch bytes in Register Data Entry 
        //***************************************************
        public void SetTouchKeyByteSize()
        {
            // The leading 4 bytes plus ten two-byte words make 24 bytes, and the extra byte makes
            // 25. A show/hide enable task adds 6 more, for 31.
            Int32 iSize = 0;
            iSize += 4;
            iSize += 2;     //For PtTopLeftX
            iSize += 2;     //For PtTopLeftY
            iSize += 2;     //For PtBottomRightX
            iSize += 2;     //For PtBottomRightY
            iSize += 2;     //For NoOfPressTasks
            iSize += 2;     //For NoOfPressedTasks
            iSize += 2;     //For NoOfReleaseTasks
            iSize += 2;     //For TotalPressTasks
            iSize += 2;     //For TotalPressedTasks
            iSize += 2;     //For TotalReleaseTasks
            iSize++;        //For If No of Press Tasks,No of Press Tasks,No of ReleaseTasks != 0 then one more byte is Added
            if (ShowHideEnableTaskBit == true)
            {
                iSize += 2 + 1 + 1 + 2;
            }
            // With a keypad the entry has one press task, and the first task's screen number is
            // set to the screen holding this entry. Without a keypad the press count is 0.
            if (this.Keypad)
            {
                NoOfPressTasks = 1;
                TaskManager.SetScreenNumber(_rdePressTaskID[0], ScreenNumber);
            }
            else
            {
                NoOfPressTasks = 0;
            }

            TotalPressTasks = 10;
            TotalPressedTasks = 0;
            TotalReleaseTasks = 0;

            // TotalPressTasks is added as a plain count, so the result is 25 + 10 = 35, or 41 when
            // the show/hide task is enabled. WriteTaskInfo later writes this value in the touch
            // header.
            _rdeTouchKeyByte = iSize + TotalPressTasks;   //As Task ID is of 4 bytes and it will repeat Press_task Times
        }
        //***************************************************
        // To Set The default Task of the Register Data Entry 
        //***************************************************
        public void SetDefaultTaskForDataEntry()
        {
            // Registers a new go-to-popup-screen task and stores its ID in slot 0. Any ID already
            // in slot 0 is replaced. WriteTaskInfo and SetTouchKeyByteSize both rely on this slot.
            _rdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, _rdePopUpScreenNo, _rdeScreenNumber, _rdeObjectNumber);
        }

        public void SetTasksForFactoryScreenObject(UInt16 usPopScreenNo, UInt16 usScreenno, ushort usObjectNo)
        {
            // Same as SetDefaultTaskForDataEntry but with the popup, screen and object numbers
            // passed in rather than read from fields.
            _rdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, usPopScreenNo, usScreenno, usObjectNo);
        }

        /// <summary>
        /// Clamps the low limit against the tag's width for the current number type. Only the first
        /// matching tag-width test applies. Types not listed, such as FLOAT or ASCII, are left
        /// unchanged. For example, SIGNED on a WORD tag with a low of -40000 becomes -32768. For
        /// UNSIGNED, HEXADECIMAL, BCD and BINARY a negative low, or a low above the high, becomes
        /// 0.
        /// </summary>
        public void setLowLimit(byte tagDt)
        {
            switch ((NumberType)_rdeDataType)
            {
                case NumberType.UNSIGNED:
                    {
                        // For WORD and BYTE this tests the high limit as well as a negative low
                        // limit before resetting the low limit to 0.
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(65535) || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(255) || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                    }
                    break;
                case NumberType.SIGNED:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < Convert.ToDouble(-2147483648)))
                            _rdeLowLimit = Convert.ToInt32(-2147483648);
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < Convert.ToDouble(-32768)))
                            _rdeLowLimit = Convert.ToInt32(-32768);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < Convert.ToDouble(-128)))
                            _rdeLowLimit = Convert.ToInt32(-128);
                    }
                    break;
                case NumberType.HEXADECIMAL:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                    }
                    break;
                case NumberType.BCD:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                    }
                    break;
                case NumberType.BINARY:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeLowLimit > _rdeHighLimit || _rdeLowLimit < 0))
                            _rdeLowLimit = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clamps the high limit the same way setLowLimit clamps the low. For example, SIGNED on a
        /// BYTE tag with a high of 200 becomes 127, and HEXADECIMAL on a WORD tag becomes 0xFFFF,
        /// which is 65535. A high below the low is also reset to the type maximum.
        /// </summary>
        public void setHighLimit(byte tagDt)
        {
            switch ((NumberType)_rdeDataType)
            {
                case NumberType.UNSIGNED:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(4294967289)))
                            _rdeHighLimit = Convert.ToDouble(4294967289);
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(65535)))
                            _rdeHighLimit = Convert.ToDouble(65535);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(255)))
                            _rdeHighLimit = Convert.ToDouble(255);
                    }
                    break;
                case NumberType.SIGNED:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(2147483647)))
                            _rdeHighLimit = Convert.ToInt32(2147483647);
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(32767)))
                            _rdeHighLimit = Convert.ToInt32(32767);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(127)))
                            _rdeHighLimit = Convert.ToInt32(127);
                    }
                    break;
                case NumberType.HEXADECIMAL:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(4294967295)))
                            _rdeHighLimit = Convert.ToUInt32("FFFFFFFF", 16);
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(65535)))
                            _rdeHighLimit = Convert.ToUInt32("FFFF", 16);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(255)))
                            _rdeHighLimit = Convert.ToUInt32("FF", 16);
                    }
                    break;
                case NumberType.BCD:
                    {
                        // For BCD the bound is compared in decimal, but the reset value is the
                        // digit string parsed as hexadecimal. For example, the WORD value is
                        // 0x9999.
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(99999999)))
                            _rdeHighLimit = Convert.ToUInt32("99999999", 16);
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(9999)))
                            _rdeHighLimit = Convert.ToUInt32("9999", 16);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(99)))
                            _rdeHighLimit = Convert.ToUInt32("99", 16);
                    }
                    break;
                case NumberType.BINARY:
                    {
                        if (tagDt == (byte)TagDataType.DWORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(4294967295)))
                            _rdeHighLimit = Convert.ToUInt32(UInt32.MaxValue.ToString());
                        else if (tagDt == (byte)TagDataType.WORD && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(65535)))
                            _rdeHighLimit = Convert.ToUInt32(65535);
                        else if (tagDt == (byte)TagDataType.BYTE && (_rdeHighLimit < _rdeLowLimit || _rdeHighLimit > Convert.ToDouble(255)))
                            _rdeHighLimit = Convert.ToUInt32(255);
                    }
                    break;
            }
        }
        public Byte Length
        {
            get { return _rdeLength; }
            set { _rdeLength = value; }
        }

        public byte NumberOfCharDisplayed
        {
            get { return _rdeNumberOfCharDisplayed; }
            set { _rdeNumberOfCharDisplayed = value; }
        }

        /// <summary>
        /// Choosing HEXADECIMAL or ASCII_NUMERIC resets the digit count to 4 and sets
        /// _blDatatypechnge. Any digit count set earlier is lost, so set DataType before
        /// NumberOfDigits.
        /// </summary>
        public byte DataType
        {

            get { return _rdeDataType; }
            set
            {
                _rdeDataType = value;
                if ((_rdeDataType == (Byte)NumberType.HEXADECIMAL) || (_rdeDataType == Convert.ToByte(NumberType.ASCII_NUMERIC)))
                {
                    _rdeTotalDigitsInNumber = 4;
                    _blDatatypechnge = true;
                }


            }
        }

        public byte NumberOfDigits
        {
            get { return _rdeTotalDigitsInNumber; }
            set { _rdeTotalDigitsInNumber = value; }
        }

        /// <summary>
        /// For ASCII the stored position is always 0, so this setter depends on DataType having
        /// been set first.
        /// </summary>
        public byte DecimalPoint
        {
            get { return _rdeDecimalPtLocFromRight; }
            set
            {
                if (_rdeDataType == (byte)NumberType.ASCII)
                    value = 0;

                _rdeDecimalPtLocFromRight = value;
            }
        }

        public byte ShapeID
        {
            get { return _rdeShapeID; }
            set { _rdeShapeID = value; }
        }

        public UInt32 ObjectCount
        {
            get { return _rdeObjectCount; }
        }

        public UInt16 PopUpScreenNumber
        {
            get { return _rdePopUpScreenNo; }
            set { _rdePopUpScreenNo = value; }
        }

        public int TouchKeyByte
        {
            get { return _rdeTouchKeyByte; }
            set { _rdeTouchKeyByte = value; }
        }

        public short PtTopLeftX
        {
            get { return _rdePtTopLeftX; }
            set { _rdePtTopLeftX = value; }
        }

        public short PtTopLeftY
        {
            get { return _rdePtTopLeftY; }
            set { _rdePtTopLeftY = value; }
        }

        public short PtBottomRtX
        {
            get { return _rdePtBottomRtX; }
            set { _rdePtBottomRtX = value; }
        }

        public short PtBottomRtY
        {
            get { return _rdePtBottomRtY; }
            set { _rdePtBottomRtY = value; }
        }

        public short NoOfPressTasks
        {
            get { return _rdeNoOfPressTasks; }
            set { _rdeNoOfPressTasks = value; }
        }

        public short NoOfPressedTasks
        {
            get { return _rdeNoOfPressedTasks; }
            set { _rdeNoOfPressedTasks = value; }
        }

        public short NoOfReleaseTasks
        {
            get { return _rdeNoOfReleaseTasks; }
            set { _rdeNoOfReleaseTasks = value; }
        }

        public short TotalPressTasks
        {
            get { return _rdeTotalPressTasks; }
            set { _rdeTotalPressTasks = value; }
        }

        public short TotalPressedTasks
        {
            get { return _rdeTotalPressedTasks; }
            set { _rdeTotalPressedTasks = value; }
        }

        public short TotalReleaseTasks
        {
            get { return _rdeTotalReleaseTasks; }
            set { _rdeTotalReleaseTasks = value; }
        }

        public Byte FirstOperation
        {
            get { return _rdeFirstOperation; }
            set { _rdeFirstOperation = value; }
        }

        public Byte SecondOperation
        {
            get { return _rdeSecondOperation; }
            set { _rdeSecondOperation = value; }
        }

        public double SecondOperand
        {
            get { return _rdeSecondOperand; }
            set { _rdeSecondOperand = value; }
        }

        public double FirstOperand
        {
            get { return _rdeFirstOperand; }
            set { _rdeFirstOperand = value; }
        }

        public double LowLimit
        {
            get { return _rdeLowLimit; }
            set { _rdeLowLimit = value; }
        }

        public double HighLimit
        {
            get { return _rdeHighLimit; }
            set { _rdeHighLimit = value; }
        }

        public bool Keypad
        {
            get { return _rdeKeypad; }
            set { _rdeKeypad = value; }
        }

        public bool Transparency
        {
            get { return _rdeTransparency; }
            set { _rdeTransparency = value; }
        }

        public UInt16 ScreenNumber
        {
            get { return _rdeScreenNumber; }
            set { _rdeScreenNumber = value; }
        }

        public String ScreenName
        {
            get { return _rdeScreenName; }
            set { _rdeScreenName = value; }
        }

        /// <summary>
        /// The setter also copies the value into ScreenObjectNumber as a byte. Convert.ToByte
        /// throws OverflowException for numbers above 255.
        /// </summary>
        public UInt16 ObjectNumber
        {
            get { return _rdeObjectNumber; }
            set
            {
                ScreenObjectNumber = Convert.ToByte(value);
                _rdeObjectNumber = value;
            }
        }

        public Boolean Hidedataflag
        {
            get { return _rdeHidedataflag; }
            set { _rdeHidedataflag = value; }
        }
        /// <summary>
        /// This property reads and writes the "don't clear" flag, so true means the ASCII buffer is
        /// kept. Write stores it inverted.
        /// </summary>
        public Boolean ClearAsciiBuff
        {
            get { return _rdeDontClearAsciiBuff; }
            set { _rdeDontClearAsciiBuff = value; }
        }

        /// <summary>
        /// The array is returned by reference, so callers that change an element change this
        /// entry's task IDs.
        /// </summary>
        public int[] PressTaskID
        {
            get { return _rdePressTaskID; }
            set { _rdePressTaskID = value; }
        }

        public ArrayList ScreenNotDefinedList
        {
            get { return _rdeScreenNotDefinedList; }
            set { _rdeScreenNotDefinedList = value; }
        }

        /// <summary>
        /// Splits a 32-bit unsigned value into four bytes, least significant first. For example,
        /// 0x12345678 becomes 78 56 34 12.
        /// </summary>
        public void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xff000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00ff0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000ff00) >> 8);
            pTemparr[0] = (byte)(pProperty & 0x000000ff);
        }

        public Boolean ByteOrder
        {
            get { return _rdeByteOrder; }
            set { _rdeByteOrder = value; }
        }

        public UInt16 WidthOfChar
        {
            get { return _ttdeWidthOfChar; }
            set { _ttdeWidthOfChar = value; }
        }

        public UInt16 HeightOfChar
        {
            get { return _ttdeHeightOfChar; }
            set { _ttdeHeightOfChar = value; }
        }

        public Font MappedFont
        {
            get { return _rdeMappedFont; }
            set { _rdeMappedFont = value; }
        }

        public uint RegDataEntryTextTrueCol
        {
            get { return _rdeTextTrueCol; }
            set { _rdeTextTrueCol = value; }
        }

        public uint RegDataEntryTrueBgCol
        {
            get { return _rdeTrueBgCol; }
            set { _rdeTrueBgCol = value; }
        }

        public byte TextAlignment
        {
            get { return _rdeTextAlignment; }
            set { _rdeTextAlignment = value; }
        }

        public byte DateTimePickerQT
        {
            get { return _btDateTimePickerQT; }
            set { _btDateTimePickerQT = value; }
        }

        public bool barcodeEntry
        {
            get { return m_barcodeEntry; }
            set { m_barcodeEntry = value; }
        }
        public int barcodeMode
        {
            get { return m_barcodeMode; }
            set { m_barcodeMode = value; }
        }
        public int barcode_tagID_Keypad
        {
            get { return m_barcode_tagID_Keypad; }
            set { m_barcode_tagID_Keypad = value; }
        }
        public int barcode_tagID_Trigger
        {
            get { return m_barcode_tagID_Trigger; }
            set { m_barcode_tagID_Trigger = value; }
        }
        public int barcode_tagID_AutoMode
        {
            get { return m_barcode_tagID_AutoMode; }
            set { m_barcode_tagID_AutoMode = value; }
        }

        /// <summary>
        /// Builds paths to the per-type XML template, the shared animation template and the
        /// per-type output file in SavePath. The first object of this type, when no output file
        /// exists yet, clears both DataSets and loads empty template tables. Later objects reuse
        /// the tables already in xmlWDataSet, so each call adds one row and then rewrites the whole
        /// file.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            string strOrgXMLFile;
            strOrgXMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.DATAENTRYREGISTER) + CommonConstants.objectXMLFileExtension;
            string strObjectAnimation = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)DrawingObjects.DATAENTRYREGISTER) + CommonConstants.objectXMLFileExtension;
            DataTable objAnimationData = new DataTable();
            DataTable objectInformationData = new DataTable();
            if (File.Exists(SavePath))
            {
                objAnimationData = xmlWDataSet.Tables["Animation"];
                objectInformationData = xmlWDataSet.Tables["ObjInfo"];

                // An existing file may have been written without an Animation table. One is added,
                // with empty rows, only when this object uses visibility, flash or combined
                // animation.
                if (objAnimationData == null)
                {
                    if ((_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation) ||
                   (_shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation) ||
                     (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation))
                    {
                        xmlWAnimDataSet.ReadXml(strObjectAnimation);
                        objAnimationData = xmlWAnimDataSet.Tables["Animation"].Copy();
                        objAnimationData.Rows.Clear();
                        xmlWDataSet.Tables.Add(objAnimationData);
                    }
                }
            }
            else
            {
                // Stale tables are cleared before the templates are read, so ReadXml does not
                // merge into tables left from another object type.
                if (xmlWDataSet.Tables.Count > 0)
                {
                    xmlWDataSet.Tables.Clear();
                }
                if (xmlWAnimDataSet.Tables.Count > 0)
                {
                    xmlWAnimDataSet.Tables.Clear();
                }
                xmlWDataSet.ReadXml(strOrgXMLFile);
                xmlWAnimDataSet.ReadXml(strObjectAnimation);
                objAnimationData = xmlWAnimDataSet.Tables["Animation"].Copy();
                objectInformationData = xmlWDataSet.Tables["ObjInfo"];

                objAnimationData.Rows.Clear();
                objectInformationData.Rows.Clear();
                xmlWDataSet.Tables.Add(objAnimationData);
            }
            if ((_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation) ||
                   (_shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation) ||
                     (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation))
                WriteAnimationXML(pFileStream, objAnimationData);
            DataRow objectInformationRow = objectInformationData.NewRow();
            objectInformationRow["IsDTP"] = DateTimePickerQT;
            objectInformationRow["ObjID"] = ObjectID;
            objectInformationRow["DTgID"] = ShapeDirectAddressTagID;
            objectInformationRow["IDTgID"] = ShapeIdirectAddressTagID;
            objectInformationRow["DType"] = DataType;
            objectInformationRow["HdDflg"] = Hidedataflag;
            objectInformationRow["Kypd"] = Keypad;
            objectInformationRow["TlDgtsInNo"] = NumberOfDigits;
            objectInformationRow["PtLocFrmRight"] = DecimalPoint;
            objectInformationRow["TlChrDispd"] = NumberOfCharDisplayed;
            objectInformationRow["Len"] = Length;
            objectInformationRow["LoLmt"] = LowLimit;
            objectInformationRow["HiLmt"] = HighLimit;
            objectInformationRow["ByteOrdr"] = ByteOrder;
            objectInformationRow["FrstOper"] = FirstOperation;
            objectInformationRow["FrstOpernd"] = FirstOperand;
            objectInformationRow["ClrAscii"] = ClearAsciiBuff;
            objectInformationRow["ScndOper"] = SecondOperation;
            objectInformationRow["ScndOpernd"] = SecondOperand;
            objectInformationRow["ShwHdEnblTsk"] = ShowHideEnableTaskBit;
            objectInformationRow["EnblBitTgID"] = ShapeTouchActionTagID;
            objectInformationRow["ChrWidth"] = WidthOfChar;
            objectInformationRow["ChrHght"] = HeightOfChar;
            objectInformationRow["FntIndx"] = CommonConstants.fontIndex;
            // When no font is mapped yet, getDrawData is called first, since the font name, size
            // and style below are read from MappedFont.
            if (MappedFont == null)
                getDrawData();
            objectInformationRow["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
            objectInformationRow["FntSz"] = MappedFont.Size;
            objectInformationRow["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString();
            objectInformationRow["TxtAlign"] = TextAlignment;
            objectInformationRow["Trans"] = Transparency;
            objectInformationRow["BEntry"] = m_barcodeEntry;
            objectInformationRow["BMode"] = m_barcodeMode;
            objectInformationRow["BTgIDKeypad"] = m_barcode_tagID_Keypad;
            objectInformationRow["BTgIDAuto"] = m_barcode_tagID_AutoMode;
            objectInformationRow["BTgIDTrigger"] = m_barcode_tagID_Trigger;
            // Array-index tag columns are filled before the row is added, so the row is complete
            // when AcceptChanges commits it.
            WriteArrayIndexTagAXML(objectInformationRow);
            objectInformationData.Rows.Add(objectInformationRow);

            objectInformationData.AcceptChanges();
            // Writes every table in the DataSet, including rows from earlier objects of this type,
            // replacing the file at SavePath.
            xmlWDataSet.WriteXml(SavePath);
            if (objAnimationData != null)
                objAnimationData.Dispose();
            objectInformationData.Dispose();
        }
    }
}
