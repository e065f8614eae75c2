/*
 * Reads an XY trend's axis limits, grid rectangles, bounding rectangle and picture addresses from
 * a binary stream, keeps the shape at a minimum size, and works out the pixel margin that axis
 * labels need. Each reader consumes bytes at the stream's current position and stores what it
 * decodes in fields of this partial class, so callers must invoke them in the same order as the
 * records in the file. A limit reader takes either a pair of tag addresses or a literal value,
 * depending on a flag, and reads the literal according to the axis data type. The two side-gap
 * methods later take the X and Y limit fields filled here, together with the data source, tag type
 * and font settings. From these they build the widest likely label string and measure it with
 * TextRenderer.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        #region Control Window
        /// <summary>
        /// Reads the Y-axis high limit. When _xyPlotY_axisTagHighLimit is 1 it consumes 12 bytes (a
        /// 6-byte direct and a 6-byte indirect tag address). Otherwise it consumes one value whose
        /// size follows _trendDataTypeY: Marshal.SizeOf(FloatDataTrend) bytes for FLOAT, or 4 bytes
        /// for SIGNED and for any other type. Only _xyPlotHighLimitValue_Y or the
        /// _xyPlotLowHighTag…AddrY arrays change.
        /// </summary>
        protected void ReadHighLimitTag_Y(FileStream pfilestream)
        {
            FloatDataTrend _tempstFloatData = new FloatDataTrend();
            // The buffer is sized from the struct's marshalled layout, so the number of bytes
            // consumed for a float limit follows FloatDataTrend's definition.
            byte[] szValueBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_tempstFloatData)];
            byte[] szTemp = new byte[4];

            // Any flag value other than 1 takes the literal-value branch.
            if (_xyPlotY_axisTagHighLimit == 1)
            {
                /* Read the Tag Direct Addr */
                byte[] szDirectAddr = new byte[6];
                // The same 6-byte buffer is reused for the indirect address below, so each copy
                // loop must run before the next Read overwrites it.
                pfilestream.Read(szDirectAddr, 0, 6); //No of bytes to read
                int nSize = 6;
                // Fresh arrays replace any earlier addresses, so calling this again does not mix
                // bytes from two reads.
                _xyPlotstTagData._xyPlotLowHighTagDirectAddrY = new byte[6];
                _xyPlotstTagData._xyPlotLowHighTagIndirectAddrY = new byte[6];

                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowHighTagDirectAddrY[nNameIndex] = szDirectAddr[nNameIndex];
                }

                /* Read the Tag InDirect Addr */
                nSize = 6;
                pfilestream.Read(szDirectAddr, 0, 6);
                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowHighTagIndirectAddrY[nNameIndex] = szDirectAddr[nNameIndex];
                }
            }
            else
            {
                // The data type is matched against FLOAT and SIGNED only; every other type is read
                // as a 4-byte unsigned value.
                if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(szValueBuffer, 0, szValueBuffer.Length);
                    _tempstFloatData = (FloatDataTrend)CommonConstants.RawDeserialize(szValueBuffer, _tempstFloatData.GetType());
                    // Going through the float's string form gives the short decimal a user would
                    // type instead of the widened binary value. For example 0.1f becomes "0.1" and
                    // then 0.1, not 0.100000001490116. Both conversions use the current culture,
                    // so the decimal separator round-trips.
                    string strfLimit = Convert.ToSingle(_tempstFloatData.fLimit).ToString();
                    _xyPlotHighLimitValue_Y = Convert.ToDouble(strfLimit);

                    // High limits of 1e10 or more are clamped to 9999999999 before they are
                    // stored.
                    if (_xyPlotHighLimitValue_Y >= 10000000000)
                    {
                        _xyPlotHighLimitValue_Y = 9999999999;
                        _tempstFloatData.fLimit = 10000000000f;
                    }
                }
                else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)
                {
                    // Four bytes are combined into a signed int by MAKEINT and then widened to
                    // double.
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotHighLimitValue_Y = CommonConstants.MAKEINT(szTemp);
                }
                else
                {
                    // This branch covers every type that is neither FLOAT nor SIGNED and decodes
                    // the 4 bytes with MAKEUINT.
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotHighLimitValue_Y = CommonConstants.MAKEUINT(szTemp);
                }
            }
        }

        /// <summary>
        /// Same stream layout as the high-limit reader, for the Y-axis low limit, keyed by
        /// _xyPlotY_axisTagLowLimit and _trendDataTypeY. The float form is sized from
        /// FloatDataXYTrend rather than FloatDataTrend, and tag addresses go to the
        /// _xyPlotLowLimitTag…AddrY arrays.
        /// </summary>
        protected void ReadLowLimitTag_Y(FileStream pfilestream)
        {
            FloatDataXYTrend _tempstFloatData = new FloatDataXYTrend();
            byte[] szValueBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_tempstFloatData)];
            byte[] szTemp = new byte[4];

            // A flag of 1 means the limit comes from a tag, so two 6-byte addresses follow in the
            // stream instead of a value.
            if (_xyPlotY_axisTagLowLimit == 1)
            {
                /* Read the Tag Direct Addr */
                byte[] szDirectAddr = new byte[6];
                pfilestream.Read(szDirectAddr, 0, 6); //No of bytes to read
                int nSize = 6;
                _xyPlotstTagData._xyPlotLowLimitTagDirectAddrY = new byte[6];
                _xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY = new byte[6];

                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowLimitTagDirectAddrY[nNameIndex] = szDirectAddr[nNameIndex];
                }

                /* Read the Tag InDirect Addr */
                nSize = 6;
                pfilestream.Read(szDirectAddr, 0, 6);
                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY[nNameIndex] = szDirectAddr[nNameIndex];
                }
            }
            else
            {
                if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(szValueBuffer, 0, szValueBuffer.Length);
                    _tempstFloatData = (FloatDataXYTrend)CommonConstants.RawDeserialize(szValueBuffer, _tempstFloatData.GetType());
                    _xyPlotLowLimitValue_Y = _tempstFloatData.fLimit;
                    // This assignment replaces the one on the line above with the value parsed
                    // from the float's string form, so only the string-based value is kept.
                    _xyPlotLowLimitValue_Y = Convert.ToDouble(_tempstFloatData.fLimit.ToString());

                    // The low limit is clamped one below the high clamp (9999999998 against
                    // 9999999999), which keeps low below high when both saturate.
                    if (_xyPlotLowLimitValue_Y >= 10000000000)
                    {
                        _xyPlotLowLimitValue_Y = 9999999998;
                        _tempstFloatData.fLimit = 10000000000f;
                    }
                }
                else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)
                {
                    // Same 4-byte signed decoding as the Y high limit.
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotLowLimitValue_Y = CommonConstants.MAKEINT(szTemp);
                }
                else
                {
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotLowLimitValue_Y = CommonConstants.MAKEUINT(szTemp);
                }
            }
        }

        /// <summary>
        /// X-axis counterpart of ReadHighLimitTag_Y. It is keyed by _xyPlotX_axisTagHighLimit and
        /// _trendDataType (not _trendDataTypeY), and it fills _xyPlotHighLimitValue_X or the
        /// unsuffixed _xyPlotLowHighTag…Addr arrays.
        /// </summary>
        protected void ReadHighLimitTag_X(FileStream pfilestream)
        {
            FloatDataTrend _tempstFloatData = new FloatDataTrend();
            byte[] szValueBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_tempstFloatData)];
            byte[] szTemp = new byte[4];

            // When the flag is 1, 12 address bytes are consumed. When it is not, 4 bytes or the
            // marshalled struct size are consumed, so the next reader's start position depends on
            // this flag.
            if (_xyPlotX_axisTagHighLimit == 1)
            {
                /* Read the Tag Direct Addr */
                byte[] szDirectAddr = new byte[6];
                pfilestream.Read(szDirectAddr, 0, 6); //No of bytes to read
                int nSize = 6;
                _xyPlotstTagData._xyPlotLowHighTagDirectAddr = new byte[6];
                _xyPlotstTagData._xyPlotLowHighTagIndirectAddr = new byte[6];

                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowHighTagDirectAddr[nNameIndex] = szDirectAddr[nNameIndex];
                }

                /* Read the Tag InDirect Addr */
                nSize = 6;
                pfilestream.Read(szDirectAddr, 0, 6);
                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowHighTagIndirectAddr[nNameIndex] = szDirectAddr[nNameIndex];
                }
            }
            else
            {
                // The X data type field decides the value width here, independently of the Y axis
                // type.
                if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(szValueBuffer, 0, szValueBuffer.Length);
                    _tempstFloatData = (FloatDataTrend)CommonConstants.RawDeserialize(szValueBuffer, _tempstFloatData.GetType());
                    string strfLimit = Convert.ToSingle(_tempstFloatData.fLimit).ToString();
                    _xyPlotHighLimitValue_X = Convert.ToDouble(strfLimit);

                    // Same 1e10 clamp as the Y high limit. For example, a stored 2e10f is read
                    // back as 9999999999.
                    if (_xyPlotHighLimitValue_X >= 10000000000)
                    {
                        _xyPlotHighLimitValue_X = 9999999999;
                        _tempstFloatData.fLimit = 10000000000f;
                    }
                }
                else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                {
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotHighLimitValue_X = CommonConstants.MAKEINT(szTemp);
                }
                else
                {
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotHighLimitValue_X = CommonConstants.MAKEUINT(szTemp);
                }
            }
        }

        /// <summary>
        /// X-axis counterpart of ReadLowLimitTag_Y. It uses _xyPlotX_axisTagLowLimit and
        /// _trendDataType, reads FloatDataXYTrend for floats, and stores to _xyPlotLowLimitValue_X
        /// or the _xyPlotLowLimitTag…Addr arrays.
        /// </summary>
        protected void ReadLowLimitTag_X(FileStream pfilestream)
        {
            FloatDataXYTrend _tempstFloatData = new FloatDataXYTrend();
            byte[] szValueBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_tempstFloatData)];
            byte[] szTemp = new byte[4];

            // A flag value of 1 selects the pair of 6-byte tag addresses.
            if (_xyPlotX_axisTagLowLimit == 1)
            {
                /* Read the Tag Direct Addr */
                byte[] szDirectAddr = new byte[6];
                pfilestream.Read(szDirectAddr, 0, 6); //No of bytes to read
                int nSize = 6;
                _xyPlotstTagData._xyPlotLowLimitTagDirectAddr = new byte[6];
                _xyPlotstTagData._xyPlotLowLimitTagIndirectAddr = new byte[6];

                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowLimitTagDirectAddr[nNameIndex] = szDirectAddr[nNameIndex];
                }

                /* Read the Tag InDirect Addr */
                nSize = 6;
                pfilestream.Read(szDirectAddr, 0, 6);
                for (int nNameIndex = 0; nNameIndex < nSize; nNameIndex++)
                {
                    _xyPlotstTagData._xyPlotLowLimitTagIndirectAddr[nNameIndex] = szDirectAddr[nNameIndex];
                }
            }
            else
            {
                // Non-float, non-signed types fall to the unsigned 4-byte branch below.
                if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(szValueBuffer, 0, szValueBuffer.Length);
                    _tempstFloatData = (FloatDataXYTrend)CommonConstants.RawDeserialize(szValueBuffer, _tempstFloatData.GetType());
                    _xyPlotLowLimitValue_X = _tempstFloatData.fLimit;
                    // The string round-trip overwrites the direct float-to-double value assigned
                    // just above.
                    _xyPlotLowLimitValue_X = Convert.ToDouble(_tempstFloatData.fLimit.ToString());

                    if (_xyPlotLowLimitValue_X >= 10000000000)
                    {
                        // Low limit saturates at 9999999998, one below the X high clamp.
                        _xyPlotLowLimitValue_X = 9999999998;
                        _tempstFloatData.fLimit = 10000000000f;
                    }
                }
                else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                {
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotLowLimitValue_X = CommonConstants.MAKEINT(szTemp);
                }
                else
                {
                    pfilestream.Read(szTemp, 0, 4);
                    _xyPlotLowLimitValue_X = CommonConstants.MAKEUINT(szTemp);
                }
            }
        }

        /// <summary>
        /// Reads MajorXDiv grid rectangles of 8 bytes each (four 2-byte words: top-left X, top-left
        /// Y, bottom-right X, bottom-right Y). For example, MajorXDiv = 4 consumes 32 bytes.
        /// </summary>
        public void ReadMajorXGrid(FileStream pfilestream, byte MajorXDiv)
        {
            // The arrays get MajorXDiv + 2 slots, but only indices 1 to MajorXDiv are filled. Slot
            // 0 and the last slot stay 0, so code indexing these arrays must start at 1.
            _trendTopLeftXofMajorXGrid = new short[MajorXDiv + 2];
            _trendTopLeftYofMajorXGrid = new short[MajorXDiv + 2];
            _trendBottomRightXofMajorXGrid = new short[MajorXDiv + 2];
            _trendBottomRightYofMajorXGrid = new short[MajorXDiv + 2];

            // With MajorXDiv of 0 nothing is read and the arrays hold two zero entries each.
            for (int i = 1; i <= MajorXDiv; ++i)
            {
                // C# evaluates arguments left to right, so the first byte read is always
                // MAKEWORD's first argument. If the stream ends, ReadByte returns -1 and
                // Convert.ToByte throws OverflowException.
                _trendTopLeftXofMajorXGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendTopLeftYofMajorXGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightXofMajorXGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightYofMajorXGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }
        }

        /// <summary>
        /// Same layout as ReadMajorXGrid for the Y grid lines: MajorYDiv records of 8 bytes, stored
        /// at indices 1 to MajorYDiv of arrays sized MajorYDiv + 2.
        /// </summary>
        public void ReadMajorYGrid(FileStream pfilestream, byte MajorYDiv)
        {
            _trendTopLeftXofMajorYGrid = new short[MajorYDiv + 2];
            _trendTopLeftYofMajorYGrid = new short[MajorYDiv + 2];
            _trendBottomRightXofMajorYGrid = new short[MajorYDiv + 2];
            _trendBottomRightYofMajorYGrid = new short[MajorYDiv + 2];

            // Each pass consumes exactly 8 bytes, so the stream ends up 8 * MajorYDiv bytes
            // further on.
            for (int i = 1; i <= MajorYDiv; ++i)
            {
                _trendTopLeftXofMajorYGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendTopLeftYofMajorYGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightXofMajorYGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightYofMajorYGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }
        }

        /// <summary>
        /// Consumes 8 bytes and stores them as the four corner coordinates of _trendstBoundingRect,
        /// in the order top-left X, top-left Y, bottom-right X, bottom-right Y.
        /// </summary>
        public void ReadBoundingRect(FileStream pfilestream)
        {
            // Reading past the end of the stream throws from Convert.ToByte, so a truncated file
            // fails here rather than leaving a partly filled rectangle unnoticed.
            _trendstBoundingRect._trendTopLeftXofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendTopLeftYofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendBottomRightXofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
        }

        /// <summary>
        /// Reads one 4-byte picture address per language, NoofLang times. Zero or a negative count
        /// reads nothing. _xyPlotPictAdd keeps only the last address read.
        /// </summary>
        public void ReadPicAddr(FileStream pFileStream, short NoofLang)
        {
            for (int i = 0; i < NoofLang; i++)
            {
                // The position is recorded before the read, so each entry added to
                // BitMapObjectAddress points at the start of a 4-byte address field in the file,
                // one entry per language.
                CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
                byte[] StartAddr_to_read = new byte[4];
                pFileStream.Read(StartAddr_to_read, 0, 4);
                _xyPlotPictAdd = CommonConstants.MAKEINT(StartAddr_to_read);
            }
        }
        /// <summary>
        /// Consumes one 9-byte record: a 4-byte picture address, two 2-byte centre positions and a
        /// 1-byte type. Only the address is kept, in _RefPictAdd. Its file offset is also appended
        /// to BitMapObjectAddress.
        /// </summary>
        public void ReadPicAddrOfRefLineText(FileStream pFileStream, short NoofRefLine)
        {
            // The offset is taken before reading, matching ReadPicAddr, so the list entry points
            // at the address bytes themselves.
            CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
            byte[] StartAddr_to_read = new byte[4];
            pFileStream.Read(StartAddr_to_read, 0, 4);
            _RefPictAdd = CommonConstants.MAKEINT(StartAddr_to_read);
            byte[] piXCenterPos = new byte[2];
            byte[] piYCenterPos = new byte[2];
            // The centre positions are read into local buffers only, which advances the stream
            // past them.
            pFileStream.Read(piXCenterPos, 0, 2);
            pFileStream.Read(piYCenterPos, 0, 2);
            // The type byte is read only to move the stream to the end of the record.
            int x = pFileStream.ReadByte(); // for Type
        }
        #endregion //Control Window

        /// <summary>
        /// Enforces a minimum 6 by 6 shape by moving the bottom-right corner; the top-left corner
        /// never changes. For example, TL.X = 10 and BR.X = 13 give width 3, so BR.X becomes 16. A
        /// bottom-right corner left of or above the top-left gives a negative size and is handled
        /// the same way.
        /// </summary>
        public void CheckForMinObjectSize()
        {
            int nWidth = 0;
            int nHeight = 0;
            int nMinWidth = 6;
            int nMinHeight = 6;
            nWidth = _shapeBR.X - _shapeTL.X;
            nHeight = _shapeBR.Y - _shapeTL.Y;
            // Width and height are checked separately, so only the too-small dimension is
            // adjusted.
            if (nWidth < nMinWidth)
                _shapeBR.X = _shapeTL.X + nMinWidth;
            if (nHeight < nMinHeight)
                _shapeBR.Y = _shapeTL.Y + nMinHeight;
        }

        //INT CALCULATE SIDE GAP
        protected int CalculateSideGap()
        {
            // CalculateSideGap returns the pixel margin for X-axis labels. It picks a sample
            // string as long as the widest expected label, measures it in Arial at the size chosen
            // from ShapeFont, and returns that width minus 3, with a floor rule at the end. The
            // separator comes from the current culture with user overrides, and it matches what
            // double.ToString produces on this thread.
            System.Globalization.NumberFormatInfo DecSeparator = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;
            double fHighLimitValue = 0;
            double fLowLimitValue = 0;
            System.Collections.ArrayList _tempratelistx = new System.Collections.ArrayList();
            fHighLimitValue = _xyPlotHighLimitValue_X;
            fLowLimitValue = _xyPlotLowLimitValue_X;
            string fHighLimit = fHighLimitValue.ToString();
            string fLowlimit = fLowLimitValue.ToString();
            string MaxString = "";

            // These blocks cut fHighLimit and fLowlimit at the decimal separator. The width check
            // below uses the full ToString forms of the limit values.
            if (fHighLimit.Contains(DecSeparator.NumberDecimalSeparator))
            {
                int idx = 0;
                idx = fHighLimit.IndexOf(DecSeparator.NumberDecimalSeparator);       //to fetch index position of "."
                if (idx != -1)
                    fHighLimit = fHighLimit.Substring(0, idx);
            }
            if (fLowlimit.Contains(DecSeparator.NumberDecimalSeparator))
            {
                int idx = 0;
                idx = fLowlimit.IndexOf(DecSeparator.NumberDecimalSeparator);     //to fetch index position of "."
                if (idx != -1)
                    fLowlimit = fLowlimit.Substring(0, idx);
            }
            // The longer of the two full limit strings is the starting candidate. On equal length
            // the high limit wins. For example, high 100 and low -5.5 give "100" over "-5.5"? No:
            // "-5.5" has 4 characters, so it is chosen.
            if (fHighLimitValue.ToString().Length < fLowLimitValue.ToString().Length)   //Check which tag values length is more
                MaxString = fLowLimitValue.ToString();
            else
                MaxString = fHighLimitValue.ToString();    //Get higher length tag value

            string From = "";
            string To = "";
            // If either limit is an absolute value, the candidate is replaced by the upper range
            // string that GetTagDataTypeRanges returns for the tag type and this.DataType. When
            // the two tag types are mixed, the DoubleWord one is used. If neither tag type is Word
            // or DoubleWord, To stays empty and so does MaxString.
            if (Maximum == (byte)DataSource.Absolute || Minimum == (byte)DataSource.Absolute)    //get string according to datatype selected
            {
                if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.DoubleWord)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.Word)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.DoubleWord)
                {
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.Word)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                // From here on MaxString holds the range's upper string, not the configured
                // limits.
                MaxString = To;
            }
            else
            {
                // When both limits come from tags, three extra characters are appended to the
                // limit string to allow for digits not yet known. For example, "100" becomes
                // "100000".
                MaxString += "000";
            }
            // For signed data, the candidate is lengthened so that a sign fits in the measured
            // width.
            if (DataType == (byte)ClassList.DataType.SIGNED)
            {
                if (Maximum == (byte)DataSource.Absolute && Minimum == (byte)DataSource.Absolute)
                {
                    string tempMinString = "";
                    string tempHighSideGap = "";
                    tempMinString = To;
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                    tempHighSideGap = To;
                    // The string concatenation appends the character "1", making the result one
                    // character longer. For example, a To of "12345" becomes "123451". The longer
                    // of the high-side and low-side range strings is used.
                    if (tempMinString.Length > tempHighSideGap.Length)
                        MaxString = tempMinString + 1;
                    else
                        MaxString = tempHighSideGap + 1;
                }
                else if (Maximum == (byte)DataSource.Absolute && Minimum == (byte)DataSource.Tag)
                {
                    // With only the maximum absolute, To still holds the range string fetched
                    // above. The candidate is replaced only when that string is longer.
                    if (To.Length > MaxString.Length)
                        MaxString = To + 1;
                }
                else if (Maximum == (byte)DataSource.Tag && Minimum == (byte)DataSource.Absolute)
                {
                    string MinString = "";
                    // The range for LowLimitTagType overwrites From and To before the length
                    // comparison.
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                    MinString = To;
                    if (MinString.Length > MaxString.Length)
                        MaxString = MinString + 1;
                }
            }
            // The float adjustment is keyed to the X data type field _trendDataType.
            if (_xyPlotstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
            {
                // A candidate equal to "999999999", then the separator, then "000" skips the
                // tick-label sampling below.
                if (MaxString != ("999999999" + DecSeparator.NumberDecimalSeparator + "000"))    // If Maxstring is equal to Maximum when float
                {
                    if ((Maximum == (byte)DataSource.Tag) && (Minimum == (byte)DataSource.Tag)) // Default Value.
                    {
                        // Only when both limits come from tags are actual tick labels generated.
                        // The DoubleWord range string set here is replaced by the loop result.
                        CommonConstants.GetTagDataTypeRanges(TagType.DoubleWord, this.DataType, ref From, ref To);
                        MaxString = To + 1;
                        string strxAxis = "";
                        double xAxis = Convert.ToDouble(_xyPlotLowLimitValue_X);
                        // Builds _trendMajorDivY + 2 labels, from i = 0 to _trendMajorDivY + 1, at
                        // low + i × (high − low) / (_trendMajorDivY + 1). For example, low 0, high
                        // 100 and 3 divisions give 0, 25, 50, 75 and 100.
                        for (int i = 0; i <= _xyPlotstProperties._trendMajorDivY + 1; i++)
                        {
                            if (i == 0)
                            {
                                xAxis = Convert.ToDouble(_xyPlotLowLimitValue_X);
                                strxAxis = xAxis.ToString();
                                string strxAxis1 = strxAxis;
                                // Labels longer than 11 characters are cut to their first 11. The
                                // last pass of the loop, with k equal to Diff, removes every
                                // character from index 11 on. For example, "0.123456789012" (14
                                // characters) becomes "0.123456789".
                                if (strxAxis.Length > 11)
                                {
                                    int Diff = strxAxis.Length - 11;
                                    for (int k = 1; k <= Diff; k++)
                                    {
                                        strxAxis1 = strxAxis.Remove(11, k);
                                    }
                                }
                                _tempratelistx.Add(strxAxis1);
                            }
                            else
                            {
                                // Later ticks step evenly across the range. Label text comes from
                                // double.ToString in the current culture, so decimals use
                                // DecSeparator.
                                xAxis = Convert.ToDouble(_xyPlotLowLimitValue_X + (i * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivY + 1))));
                                strxAxis = xAxis.ToString();
                                string strxAxis1 = strxAxis;
                                if (strxAxis.Length > 11)
                                {
                                    int Diff = strxAxis.Length - 11;
                                    for (int k = 1; k <= Diff; k++)
                                    {
                                        strxAxis1 = strxAxis.Remove(11, k);
                                    }
                                }
                                _tempratelistx.Add(strxAxis1);
                            }
                        }
                        xAxis = Convert.ToDouble(_tempSidegapFloat);
                        MaxString = xAxis.ToString();
                        // Selects the longest label. Because of the >= test, a later label of
                        // equal length replaces an earlier one. In the 0–100 example, "100" is
                        // chosen.
                        for (int i = 0; i < _tempratelistx.Count; i++)
                        {
                            if (i == 0)
                                MaxString = _tempratelistx[i].ToString();
                            else
                            {
                                if ((_tempratelistx[i].ToString().Length) >= (MaxString.Length))
                                    MaxString = _tempratelistx[i].ToString();
                            }
                        }
                        // Pads the chosen label to allow for decimals. A negative integer gets the
                        // separator plus four zeros, another integer gets the separator plus three
                        // zeros, and a value that already has decimals gets four zeros. For
                        // example, "-50" becomes "-50.0000", "100" becomes "100.000" and "12.5"
                        // becomes "12.50000".
                        if ((!(MaxString.Contains(DecSeparator.NumberDecimalSeparator))) && ((MaxString.Contains("-"))))
                            MaxString = (MaxString + DecSeparator.NumberDecimalSeparator + "0000");
                        else if (!(MaxString.Contains(DecSeparator.NumberDecimalSeparator)))
                            MaxString = (MaxString + DecSeparator.NumberDecimalSeparator + "000");
                        else
                            MaxString = (MaxString + "0000");
                    }
                }
            }
            // The ShapeFont value selects the point size used for measuring. If it matches none of
            // the three fonts, _datefontsize keeps whatever value it already had.
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN)) _datefontsize = 7.2f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN)) _datefontsize = 9.7f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN)) _datefontsize = 14.3f;

            // TextRenderer.MeasureText returns the rendered size in pixels. Only the width is
            // used.
            System.Drawing.Size MaxString_size = System.Windows.Forms.TextRenderer.MeasureText(MaxString, new System.Drawing.Font("Arial", _datefontsize));     //get the size of the string(Length and width)
            // The width is reduced by 3 pixels. Any result under 22 is replaced by 42. For
            // example, a measured width of 20 gives 17, which becomes 42.
            int Gap = MaxString_size.Width - 3;
            if (Gap < 22) Gap = 42; // For Only "0" label
            return Gap;
        }
        //INT CALCULATE SIDE GAP For Y Axis
        protected int CalculateSideGapY()
        {
            // CalculateSideGapY follows the same steps as CalculateSideGap, using the Y limits,
            // DataTypeY for the signed check, and _trendDataTypeY for the float check. The range
            // lookups still pass this.DataType. The returned width is reduced by 30 instead of 3
            // before the same floor rule is applied.
            System.Globalization.NumberFormatInfo DecSeparator = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;
            double fHighLimitValue = 0;
            double fLowLimitValue = 0;
            System.Collections.ArrayList _tempratelisty = new System.Collections.ArrayList();
            fHighLimitValue = _xyPlotHighLimitValue_Y;
            fLowLimitValue = _xyPlotLowLimitValue_Y;
            string fHighLimit = fHighLimitValue.ToString();
            string fLowlimit = fLowLimitValue.ToString();
            string MaxString = "";

            if (fHighLimit.Contains(DecSeparator.NumberDecimalSeparator))
            {
                int idx = 0;
                idx = fHighLimit.IndexOf(DecSeparator.NumberDecimalSeparator);       //to fetch index position of "."
                if (idx != -1)
                    fHighLimit = fHighLimit.Substring(0, idx);
            }
            if (fLowlimit.Contains(DecSeparator.NumberDecimalSeparator))
            {
                int idx = 0;
                idx = fLowlimit.IndexOf(DecSeparator.NumberDecimalSeparator);       //to fetch index position of "."
                if (idx != -1)
                    fLowlimit = fLowlimit.Substring(0, idx);
            }
            // The candidate is the longer full string of the two Y limits, with ties going to the
            // high limit.
            if (fHighLimitValue.ToString().Length < fLowLimitValue.ToString().Length)   //Check which tag values length is more
                MaxString = fLowLimitValue.ToString();
            else
                MaxString = fHighLimitValue.ToString();    //Get higher length tag value

            string From = "";
            string To = "";
            // As on the X side, an absolute limit on either end replaces the candidate with the
            // range's upper string. Otherwise three zeros are appended.
            if (Maximum == (byte)DataSource.Absolute || Minimum == (byte)DataSource.Absolute)    //get string according to datatype selected
            {
                if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.DoubleWord)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.Word)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.DoubleWord)
                {
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                }
                else if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.Word)
                {
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref From, ref To);
                }
                MaxString = To;
            }
            else
            {
                MaxString += "000";
            }
            // The signed adjustments follow DataTypeY, so the Y axis can be signed while X is not.
            if (DataTypeY == (byte)ClassList.DataType.SIGNED)
            {
                if (Maximum == (byte)DataSource.Absolute && Minimum == (byte)DataSource.Absolute)
                {
                    string tempMinString = "";
                    string tempHighSideGap = "";
                    tempMinString = To;
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                    tempHighSideGap = To;
                    if (tempMinString.Length > tempHighSideGap.Length)
                        MaxString = tempMinString + 1;
                    else
                        MaxString = tempHighSideGap + 1;
                }
                else if (Maximum == (byte)DataSource.Absolute && Minimum == (byte)DataSource.Tag)
                {
                    if (To.Length > MaxString.Length)
                        MaxString = To + 1;
                }
                else if (Maximum == (byte)DataSource.Tag && Minimum == (byte)DataSource.Absolute)
                {
                    string MinString = "";
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref From, ref To);
                    MinString = To;
                    if (MinString.Length > MaxString.Length)
                        MaxString = MinString + 1;
                }
            }
            // Tick sampling runs only for a float Y axis whose two limits both come from tags.
            if (_xyPlotstProperties._trendDataTypeY == Convert.ToByte(ClassList.DataType.FLOAT))
            {
                if (MaxString != ("999999999" + DecSeparator.NumberDecimalSeparator + "000"))    // If Maxstring is equal to Maximum when float
                {
                    if ((Maximum == (byte)DataSource.Tag) && (Minimum == (byte)DataSource.Tag)) // Default Value.
                    {
                        CommonConstants.GetTagDataTypeRanges(TagType.DoubleWord, this.DataType, ref From, ref To);
                        MaxString = To + 1;
                        string strxAxis = "";
                        double xAxis = Convert.ToDouble(_xyPlotLowLimitValue_X);
                        // The loop produces _trendMajorDivY + 2 labels, from i = 0 to
                        // _trendMajorDivY + 1, for the Y limits.
                        for (int i = 0; i <= _xyPlotstProperties._trendMajorDivY + 1; i++)
                        {
                            if (i == 0)
                            {
                                xAxis = Convert.ToDouble(_xyPlotLowLimitValue_Y);
                                strxAxis = xAxis.ToString();
                                string strxAxis1 = strxAxis;
                                if (strxAxis.Length > 11)
                                {
                                    int Diff = strxAxis.Length - 11;
                                    for (int k = 1; k <= Diff; k++)
                                    {
                                        strxAxis1 = strxAxis.Remove(11, k);
                                    }
                                }
                                _tempratelisty.Add(strxAxis1);
                            }
                            else
                            {
                                // Tick i is low + i × (high − low) / (_trendMajorDivX + 1), using
                                // the Y limits. Labels longer than 11 characters are cut to their
                                // first 11, as on the X side.
                                xAxis = Convert.ToDouble(_xyPlotLowLimitValue_Y + (i * ((_xyPlotHighLimitValue_Y - _xyPlotLowLimitValue_Y) / (_xyPlotstProperties._trendMajorDivX + 1))));
                                strxAxis = xAxis.ToString();
                                string strxAxis1 = strxAxis;
                                if (strxAxis.Length > 11)
                                {
                                    int Diff = strxAxis.Length - 11;
                                    for (int k = 1; k <= Diff; k++)
                                    {
                                        strxAxis1 = strxAxis.Remove(11, k);
                                    }
                                }
                                _tempratelisty.Add(strxAxis1);
                            }
                        }
                        xAxis = Convert.ToDouble(_tempSidegapFloat);
                        MaxString = xAxis.ToString();
                        // The longest label wins, and a later one replaces an earlier one on equal
                        // length.
                        for (int i = 0; i < _tempratelisty.Count; i++)
                        {
                            if (i == 0)
                                MaxString = _tempratelisty[i].ToString();
                            else
                            {
                                if ((_tempratelisty[i].ToString().Length) >= (MaxString.Length))
                                    MaxString = _tempratelisty[i].ToString();
                            }
                        }
                        // The same padding rule as on the X side: negative integers get the
                        // separator plus four zeros, other integers get the separator plus three
                        // zeros, and decimals get four zeros.
                        if ((!(MaxString.Contains(DecSeparator.NumberDecimalSeparator))) && ((MaxString.Contains("-"))))
                        {
                            MaxString = (MaxString + DecSeparator.NumberDecimalSeparator + "0000");
                        }
                        else if (!(MaxString.Contains(DecSeparator.NumberDecimalSeparator)))
                            MaxString = (MaxString + DecSeparator.NumberDecimalSeparator + "000");
                        else
                            MaxString = (MaxString + "0000");
                    }
                }
            }
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN)) _datefontsize = 7.2f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN)) _datefontsize = 9.7f;
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN)) _datefontsize = 14.3f;

            System.Drawing.Size MaxString_size = System.Windows.Forms.TextRenderer.MeasureText(MaxString, new System.Drawing.Font("Arial", _datefontsize));     //get the size of the string(Length and width)
            // Subtracting 30 gives a narrower Y margin than X for the same string. For example, a
            // measured width of 70 gives 40, while 50 gives 20, which is under 22 and so becomes
            // 42.
            int Gap = MaxString_size.Width - 30;
            if (Gap < 22) Gap = 42; // For Only "0" label
            return Gap;
        }
    }
}
