/*
 * Rebuilds an XY plot shape from a binary project stream by reading its fields strictly in
 * sequence, so each read depends on where the previous one left the stream position. Read drives
 * the whole record: plot style, per-tag X/Y address pairs, an optional new-style block, reference
 * lines, captions, grid, axis limits, axis labels and labels added by project version, handing
 * sub-blocks to the helpers below. The helpers share state through class fields: _trendNoofLang
 * set in Read sets how many text sets ReadLabelTextInfo and Read_Reference_LabelTextInfo read. The
 * division counts are re-read several times, and the last value read sizes the arrays that follow.
 * Every color byte goes through CommonConstants.ReverseByte when IsColorReverse is set. The
 * Set...Bytes methods copy caller-supplied address bytes into tag address slots.
 */
using System;
using System.IO;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Consumes exactly one XY plot record; a skipped or extra read here shifts every later
        /// field. Any ReadByte at end of stream returns -1, and Convert.ToByte(-1) throws
        /// OverflowException, so a truncated record fails with an exception rather than producing
        /// zeros.
        /// </summary>
        public override void Read(FileStream pfilestream)
        {
            // Called before any byte is read, so fields the stream does not set keep whatever it
            // assigns; NewPointRadious, for example, when the radius byte is not 3, 5 or 7.
            SetDefaultProperties();
            byte[] tempWord = new byte[2];

            // The animation block comes first in the record and must be consumed before the
            // indirect address tag.
            ReadAnimation(pfilestream);

            // Reads as many bytes as ShapeIndirectAddressTag already holds, so that array must
            // already be allocated at its on-disk size.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Only a byte of exactly 1 selects the new style (Style and xyPlotType both 1); 0 or
            // any other value falls back to 0, and Style later decides whether the new-style block
            // is present.
            byte bTemp = Convert.ToByte(pfilestream.ReadByte());
            if (bTemp == 1)
            {
                xyPlotType = 1;
                this.Style = 1;
            }
            else
            {
                xyPlotType = 0;
                this.Style = 0;
            }


            // Padding byte after the style byte; it is read only to advance the stream.
            pfilestream.ReadByte(); // byte-alignment byte read

            // x-> Tag count
            _trendNoofTags = Convert.ToByte(pfilestream.ReadByte());
            // X-> data type
            _xyPlotstProperties._trendDataType = Convert.ToByte(pfilestream.ReadByte());
            // Y-axis data type, read straight after the X-axis one.
            _xyPlotstProperties._trendDataTypeY = Convert.ToByte(pfilestream.ReadByte());

            // x-> byte alignment
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());


            // Each tag record is 26 bytes: color, padding, then X direct, X indirect, Y direct and
            // Y indirect addresses of 6 bytes each. Three tags therefore take 78 bytes.
            // _trendTagColorIndex and _xyPlotstTagAddr must have at least _trendNoofTags entries.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                //XYPlot-tag-color
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendTagColorIndex[i] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendTagColorIndex[i] = Convert.ToByte(pfilestream.ReadByte());

                // Second byte of each tag record is padding; _xyPlotAdjustByte is overwritten by
                // each padding read and ends up holding only the last one.
                _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());

                //direct and indirect address-tag address read
                byte[] tempBytes = new byte[6];

                // tempBytes is reused for all four addresses of this tag, so each address is
                // copied element by element into its own new array before the next Read refills
                // the buffer.
                pfilestream.Read(tempBytes, 0, 6);

                int iNoOfBytes = 6;

                _xyPlotstTagAddr[i]._xyPlotDirectTagAddr = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddr = new byte[6];

                for (int j = 0; j < iNoOfBytes; j++)
                {
                    _xyPlotstTagAddr[i]._xyPlotDirectTagAddr[j] = tempBytes[j];
                }

                iNoOfBytes = 6;
                // The buffer already holds X direct bytes, but they have been copied out above, so
                // refilling it for the X indirect address does not disturb them.
                pfilestream.Read(tempBytes, 0, 6);

                for (int j = 0; j < iNoOfBytes; j++)
                {
                    _xyPlotstTagAddr[i]._xyPlotIndirectTagAddr[j] = tempBytes[j];
                }


                //Y address-tag address read
                pfilestream.Read(tempBytes, 0, 6);

                int temp_iNoOfBytes = 6;

                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrY = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrY = new byte[6];

                for (int j = 0; j < temp_iNoOfBytes; j++)
                {
                    _xyPlotstTagAddr[i]._xyPlotDirectTagAddrY[j] = tempBytes[j];
                }

                iNoOfBytes = 6;
                pfilestream.Read(tempBytes, 0, 6);

                for (int j = 0; j < iNoOfBytes; j++)
                {
                    _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrY[j] = tempBytes[j];
                }
            }

            // New-style data exists only when the style byte was 1; old-style records go straight
            // to the reference line flag.
            if (Style == 1) // NewStyle
            {
                // Only the first two of the six bytes are filled; MAKEWORD combines them into the
                // point count that sizes the point loop below.
                byte[] tempWord1 = new byte[6];
                pfilestream.Read(tempWord1, 0, 2);
                this._NoOfPointNewStyle = CommonConstants.MAKEWORD(tempWord1[0], tempWord1[1]);

                _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());

                // Line width is a single unsigned byte.
                this.LineWidth = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    this.LineColorIndex[0] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    this.LineColorIndex[0] = Convert.ToByte(pfilestream.ReadByte());

                // The radius byte is remapped to a pixel radius: 3 gives 7, 5 gives 10, 7 gives
                // 15; any other value leaves NewPointRadious unchanged.
                byte radious = Convert.ToByte(pfilestream.ReadByte());

                if (radious == 3)
                    this.NewPointRadious = 7;
                else if (radious == 5)
                    this.NewPointRadious = 10;
                if (radious == 7)
                    this.NewPointRadious = 15;


                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendTagColorIndex[0] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendTagColorIndex[0] = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    this.LastPointColorIndex[0] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    this.LastPointColorIndex[0] = Convert.ToByte(pfilestream.ReadByte());

                // One array-index address pair, direct then indirect, stored only in slot 0.
                byte[] tempBytes = new byte[6];

                pfilestream.Read(tempBytes, 0, 6);

                int iNoOfBytes = 6;

                _xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex = new byte[6];
                _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex = new byte[6];

                for (int i = 0; i < iNoOfBytes; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex[i] = tempBytes[i];
                }

                iNoOfBytes = 6;
                pfilestream.Read(tempBytes, 0, 6);

                for (int i = 0; i < iNoOfBytes; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex[i] = tempBytes[i];
                }


                // Each point record has the same 26-byte layout as a tag record but fills the
                // _Array_X and _Array_Y fields. It writes into the same _trendTagColorIndex and
                // _xyPlotstTagAddr entries as the tag loop, so both arrays must cover the larger
                // of the two counts.
                for (int i = 0; i < _NoOfPointNewStyle; i++)
                {
                    //XYPlot-tag-color
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                        _trendTagColorIndex[i] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                    else
                        _trendTagColorIndex[i] = Convert.ToByte(pfilestream.ReadByte());

                    _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());

                    //direct and indirect address-tag address read
                    byte[] temp_newBytes = new byte[6];

                    pfilestream.Read(temp_newBytes, 0, 6);

                    int temp_iNoOfBytes = 6;

                    _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_X = new byte[6];
                    _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_X = new byte[6];

                    for (int j = 0; j < temp_iNoOfBytes; j++)
                    {
                        _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_X[j] = temp_newBytes[j];
                    }

                    temp_iNoOfBytes = 6;
                    pfilestream.Read(temp_newBytes, 0, 6);

                    for (int j = 0; j < temp_iNoOfBytes; j++)
                    {
                        _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_X[j] = temp_newBytes[j];
                    }


                    //Y address-tag address read
                    pfilestream.Read(temp_newBytes, 0, 6);

                    int iNoOfBytes1 = 6;

                    _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_Y = new byte[6];
                    _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_Y = new byte[6];

                    for (int j = 0; j < iNoOfBytes1; j++)
                    {
                        _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_Y[j] = temp_newBytes[j];
                    }

                    temp_iNoOfBytes = 6;
                    pfilestream.Read(temp_newBytes, 0, 6);

                    for (int j = 0; j < temp_iNoOfBytes; j++)
                    {
                        _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_Y[j] = temp_newBytes[j];
                    }

                }

                // Retain flag, action on memory full and point style, one byte each.
                _xyRetainDataNewStyle = Convert.ToByte(pfilestream.ReadByte());
                _xyActionAftMemoryFullNewStyle = Convert.ToByte(pfilestream.ReadByte());
                _xyPOINTStyle = Convert.ToByte(pfilestream.ReadByte());

                _XYPlotObjectCount = Convert.ToByte(pfilestream.ReadByte());

                // _xYPlotObjectID is raised to the record's count only when that count is larger,
                // so this step never lowers it.
                if (_XYPlotObjectCount > _xYPlotObjectID)
                {
                    _xYPlotObjectID = _XYPlotObjectCount;
                }

                //direct and indirect address-tag address read

                byte[] dataStartCoilDireIndir = new byte[6];

                // Unlike the other addresses, start and stop coil bytes are copied into arrays
                // that are not allocated here; both must already exist with at least 6 bytes.
                pfilestream.Read(dataStartCoilDireIndir, 0, 6);

                int StartCoil_iNoOfByte = 6;

                for (int i = 0; i < StartCoil_iNoOfByte; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotDirectTagAddrStartCoil[i] = dataStartCoilDireIndir[i];
                }

                StartCoil_iNoOfByte = 6;
                pfilestream.Read(dataStartCoilDireIndir, 0, 6);

                for (int i = 0; i < StartCoil_iNoOfByte; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStartCoil[i] = dataStartCoilDireIndir[i];
                }


                // Padding after the start coil pair; the stop coil pair has its own padding byte
                // after it.
                _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());


                //direct and indirect address-tag address read

                byte[] databtnStopCoilDireIndir = new byte[6];

                pfilestream.Read(databtnStopCoilDireIndir, 0, 6);

                int StopCoil_iNoOfByte = 6;

                for (int i = 0; i < StopCoil_iNoOfByte; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotDirectTagAddrStopCoil[i] = databtnStopCoilDireIndir[i];
                }

                StopCoil_iNoOfByte = 6;
                pfilestream.Read(databtnStopCoilDireIndir, 0, 6);

                for (int i = 0; i < StopCoil_iNoOfByte; i++)
                {
                    _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStopCoil[i] = databtnStopCoilDireIndir[i];
                }


                _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            }

            // The reference line block is present only when this byte is exactly 1.
            _ReferenceLineCheck = Convert.ToByte(pfilestream.ReadByte());

            if (_ReferenceLineCheck == 1)
            {

                NoofRefLine = Convert.ToByte(pfilestream.ReadByte());
                // Padding after the reference line count.
                pfilestream.ReadByte();

                // Holds four point counts, one per reference line, so a NoofRefLine above 4 throws
                // IndexOutOfRangeException inside the loop.
                NoofPointinRefLinetemp = new byte[4];

                //Read the Reference Line Properties.

                for (int j = 0; j < this.NoofRefLine; j++)
                {
                    // The per-line label flag adds caption data only for project version 72 and
                    // later; older files have nothing between this flag and the line color.
                    Reference_Line_Label_Check = Convert.ToByte(pfilestream.ReadByte());
                    if (Reference_Line_Label_Check == 1)
                    {

                        if (CommonConstants.ProjectReadVersion >= 72)
                        {

                            // Two bytes skipped, then a 16-bit language count that decides how
                            // many times the caption reader runs for this line.
                            pfilestream.ReadByte();
                            pfilestream.ReadByte();
                            _trendNoofLang = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                                     Convert.ToByte(pfilestream.ReadByte()));

                            for (int l = 0; l < _trendNoofLang; l++)
                            {
                                // ReadPicAddrOfRefLineText runs once for each language and always
                                // receives the total line count, not the current line index.
                                ReadPicAddrOfRefLineText(pfilestream, NoofRefLine);
                            }
                        }
                    }
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        _RefLineColorIndexxxx[j] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                    }
                    else
                    {

                        _RefLineColorIndexxxx[j] = Convert.ToByte(pfilestream.ReadByte());
                    }
                    // Line type is stored per line index j.
                    this._xyPlotRefLineType[j] = Convert.ToByte(pfilestream.ReadByte());

                    // Each point then takes an X value byte, padding, the X tag, a Y value byte,
                    // padding and the Y tag, read by ReadReflineTag_X and ReadReflineTag_Y at
                    // indexes [j][i].
                    NoofPointinRefLinetemp[j] = Convert.ToByte(pfilestream.ReadByte());

                    for (int i = 0; i < NoofPointinRefLinetemp[j]; i++)
                    {
                        this.ReferenceLineMaximumX_temp_pointer[j][i] = Convert.ToByte(pfilestream.ReadByte());
                        pfilestream.ReadByte();
                        ReadReflineTag_X(pfilestream, j, i);
                        this.ReferenceLineMaximumY_temp_pointer[j][i] = Convert.ToByte(pfilestream.ReadByte());
                        pfilestream.ReadByte();
                        ReadReflineTag_Y(pfilestream, j, i);
                    }
                    // Padding, then a flag; when it is 1, a direct and an indirect address of 6
                    // bytes each follow, then one more padding byte.
                    pfilestream.ReadByte();
                    Reference_Line_Control_Feature_showforALL[j] = Convert.ToByte(pfilestream.ReadByte());
                    if (Reference_Line_Control_Feature_showforALL[j] == 1)
                    {
                        byte[] tempAddrReferneceLineDireIndir = new byte[6];
                        pfilestream.Read(tempAddrReferneceLineDireIndir, 0, 6);
                        int iNoOfBytes_ref = 6;
                        for (int i = 0; i < iNoOfBytes_ref; i++)
                        {
                            _xyPlotstTagAddr[j]._ControlFeatureRefLineDirectTagAddr[j][i] = tempAddrReferneceLineDireIndir[i];
                        }
                        iNoOfBytes_ref = 6;
                        pfilestream.Read(tempAddrReferneceLineDireIndir, 0, 6);
                        for (int i = 0; i < iNoOfBytes_ref; i++)
                        {
                            _xyPlotstTagAddr[j]._ControlFeatureRefLineIndirectTagAddrYY[j][i] = tempAddrReferneceLineDireIndir[i];
                        }
                        pfilestream.ReadByte();
                    }
                }
                // After all lines are read, NoofPointinRefLine takes the first line's point count.
                NoofPointinRefLine = NoofPointinRefLinetemp[0];
                ReflinePointName = "R-Point1";

            }

            // The language count is read again for the main captions and replaces any value set by
            // the reference line labels; ReadLabelTextInfo and Read_Reference_LabelTextInfo later
            // loop over this value.
            _trendNoofLang = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                                   Convert.ToByte(pfilestream.ReadByte()));

            ReadPicAddr(pfilestream, _trendNoofLang);

            // Initial division counts, used just below to size the grid coordinate arrays before
            // the grid block can re-read them.
            _xyPlotstProperties._trendMajorDivY = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotstProperties._trendMajorDivX = Convert.ToByte(pfilestream.ReadByte());

            // Eight padding bytes are skipped as a block.
            for (int i = 0; i < 8; i++)
            {
                pfilestream.ReadByte(); // byte-alignment byte read
            }

            // Grid count is built from two bytes by MAKEUSHORT.
            _xyPlotstProperties._trendNoofGrids = CommonConstants.MAKEUSHORT(Convert.ToByte(pfilestream.ReadByte()),
                Convert.ToByte(pfilestream.ReadByte()));
            _xyPlotstProperties._trendFontSizeforErrorMessage = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotstProperties._trendErrMsgOffsetheight = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _xyPlotstProperties._trendErrTxtColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));//errortextcolorbg
            else
                _xyPlotstProperties._trendErrTxtColorIndex = Convert.ToByte(pfilestream.ReadByte());

            // Padding after the error text color.
            pfilestream.ReadByte(); // byte-alignment byte read

            // The bounding rectangle sits in the middle of the record, so it cannot be read
            // earlier or later.
            ReadBoundingRect(pfilestream);
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            byte Old_HorizontalOri = 0;
            // A 0 here means a radius byte and a padding byte follow; any other value means
            // neither is stored and the grid flag comes next.
            Old_HorizontalOri = Convert.ToByte(pfilestream.ReadByte());
            if (Old_HorizontalOri == 0)
            {
                _radious = Convert.ToByte(pfilestream.ReadByte());
                pfilestream.ReadByte(); // byte-alignment
            }
            _trendGrid = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _xyPlotstProperties._trendGridColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte())); 
            else
                _xyPlotstProperties._trendGridColorIndex = Convert.ToByte(pfilestream.ReadByte());

            // Padding after the grid color.
            pfilestream.ReadByte(); // byte-alignment


            // Arrays are sized as divisions plus two; 4 X divisions gives 6 entries per array. The
            // counts come from the bytes read above, not from the ones the grid block may read
            // next.
            _trendTopLeftXofMajorYGrid = new short[this._xyPlotstProperties._trendMajorDivX + 2];
            _trendTopLeftYofMajorYGrid = new short[this._xyPlotstProperties._trendMajorDivX + 2];
            _trendBottomRightXofMajorYGrid = new short[this._xyPlotstProperties._trendMajorDivX + 2];
            _trendBottomRightYofMajorYGrid = new short[this._xyPlotstProperties._trendMajorDivX + 2];

            _trendTopLeftXofMajorXGrid = new short[this._xyPlotstProperties._trendMajorDivY + 2];
            _trendTopLeftYofMajorXGrid = new short[this._xyPlotstProperties._trendMajorDivY + 2];
            _trendBottomRightXofMajorXGrid = new short[this._xyPlotstProperties._trendMajorDivY + 2];
            _trendBottomRightYofMajorXGrid = new short[this._xyPlotstProperties._trendMajorDivY + 2];

            // Grid data is stored only when the grid byte is 1; otherwise the axis limits follow
            // directly.
            if (this._trendGrid == 1) // "Grid Style" if Trend Grid is ON --> show the Trend with Grid
            {
                pfilestream.ReadByte(); // byte-alignment

                // The Y division count is re-read here and passed on, so ReadMajorYGrid works with
                // this value rather than the one that sized the arrays.
                this._xyPlotstProperties._trendMajorDivY = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendMajorYColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendMajorYColorIndex = Convert.ToByte(pfilestream.ReadByte());

                ReadMajorYGrid(pfilestream, this._xyPlotstProperties._trendMajorDivY);

                pfilestream.ReadByte(); // byte-alignment

                this._xyPlotstProperties._trendMajorDivX = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendMajorXColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendMajorXColorIndex = Convert.ToByte(pfilestream.ReadByte());

                ReadMajorXGrid(pfilestream, this._xyPlotstProperties._trendMajorDivX);


            }
            // Each of the four limits (X low, X high, Y low, Y high) is stored as a flag byte, a
            // padding byte and then the tag read by its matching helper, in that fixed order.
            this._xyPlotX_axisTagLowLimit = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            ReadLowLimitTag_X(pfilestream);

            this._xyPlotX_axisTagHighLimit = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            ReadHighLimitTag_X(pfilestream);

            this._xyPlotY_axisTagLowLimit = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            ReadLowLimitTag_Y(pfilestream);

            this._xyPlotY_axisTagHighLimit = Convert.ToByte(pfilestream.ReadByte());
            _xyPlotAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            ReadHighLimitTag_Y(pfilestream);

            // Label flag, then a division count that replaces _trendMajorDivX again, then padding;
            // ReadMajorXLabel sizes its arrays from this latest count.
            _trendLabelMajorX = Convert.ToByte(pfilestream.ReadByte());

            _xyPlotstProperties._trendMajorDivX = Convert.ToByte(pfilestream.ReadByte());
            pfilestream.ReadByte(); // byte-alignment

            if (_trendLabelMajorX == 1)
            {
                ReadMajorXLabel(pfilestream);
            }




            // Same layout for the Y labels; ReadMajorYLabel uses the division count read here.
            _trendLabelMajorY = Convert.ToByte(pfilestream.ReadByte());

            _xyPlotstProperties._trendMajorDivY = Convert.ToByte(pfilestream.ReadByte());
            pfilestream.ReadByte(); // byte-alignment

            if (_trendLabelMajorY == 1)
            {
                ReadMajorYLabel(pfilestream);
            }

            // Object label flag and a simulation byte; the label data follows only when the flag
            // is 1.
            _xyPlotObjlabelCheck = Convert.ToByte(pfilestream.ReadByte());
            _trendSimulationByte = Convert.ToByte(pfilestream.ReadByte());

            if (_xyPlotObjlabelCheck == 1)
            {
                ReadObjectLabel(pfilestream);
            }

            // Version 72 and later adds a reference line label flag and another simulation byte
            // that replaces the previous one. Label data follows only when both this flag and the
            // reference line flag are 1.
            if (CommonConstants.ProjectReadVersion >= 72)
            {
                _Reference_Line_label_Check = Convert.ToByte(pfilestream.ReadByte());
                _trendSimulationByte = Convert.ToByte(pfilestream.ReadByte());
                if (_ReferenceLineCheck == 1)
                {
                    if (_Reference_Line_label_Check == 1)
                    {
                        Read_Reference_Line_Label(pfilestream);
                    }
                }
            }

        }

        /// <summary>
        /// Reads in fixed order: text color, background color, font info, face name characters,
        /// then the label texts for each language.
        /// </summary>
        protected void ReadObjectLabel(FileStream pfilestream)
        {
            byte[] tempWord = new byte[2];

            _trendLblColorIndex = Convert.ToByte(pfilestream.ReadByte());
            _trendLblBgColorIndex = Convert.ToByte(pfilestream.ReadByte());

            // Colors are reversed before the check below, so the 100-to-1 remap applies to the
            // reversed values.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _trendLblColorIndex = CommonConstants.ReverseByte(_trendLblColorIndex);
                _trendLblBgColorIndex = CommonConstants.ReverseByte(_trendLblBgColorIndex);
            }
            // With a two-entry color array, index 100 is replaced by 1 for both the text and
            // background colors.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_trendLblColorIndex == 100)
                    _trendLblColorIndex = 1;
                if (_trendLblBgColorIndex == 100)
                    _trendLblBgColorIndex = 1;
            }

            // The face name length is part of the font info, so the font must be read before the
            // face name loop can size its array.
            ReadFontInfo(pfilestream, ref _xyPlotLblFontInfo);
            this.LabelFont = _xyPlotLblFontInfo;

            // Each face name character is a 16-bit word, so a length of 8 takes 16 bytes.
            _xyPlotLblCharOfFaceName = new short[_xyPlotLblFontInfo._fLenOfFaceName];
            for (int i = 0; i < (_xyPlotLblFontInfo._fLenOfFaceName); i++)
            {
                pfilestream.Read(tempWord, 0, 2);
                _xyPlotLblCharOfFaceName[i] = CommonConstants.MAKEWORD(tempWord[0], tempWord[1]);
            }

            ReadLabelTextInfo(pfilestream);
        }

        /// <summary>
        /// Reads one color per reference line, a shared background color, font info, face name,
        /// then each line's text for each language.
        /// </summary>
        protected void Read_Reference_Line_Label(FileStream pfilestream)
        {
            byte[] tempWord = new byte[2];

            for (int i = 0; i < NoofRefLine; i++)
            {
                RefLineColorIndexxxx[i] = Convert.ToByte(pfilestream.ReadByte());
            }


            _trendLblBgColorIndex = Convert.ToByte(pfilestream.ReadByte());

            // Line colors and the background are reversed before the two-color check.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                for (int i = 0; i < NoofRefLine; i++)
                {
                    RefLineColorIndexxxx[i] = CommonConstants.ReverseByte(RefLineColorIndexxxx[i]);
                }
                _trendLblBgColorIndex = CommonConstants.ReverseByte(_trendLblBgColorIndex);
            }
            // The background is remapped from 100 to 1 whenever the color array has two entries,
            // but the line colors are remapped only when IsColorReverse is also set.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    for (int i = 0; i < NoofRefLine; i++)
                    {
                        if (RefLineColorIndexxxx[i] == 100)
                            RefLineColorIndexxxx[i] = 1;
                    }
                }
                if (_trendLblBgColorIndex == 100)
                    _trendLblBgColorIndex = 1;
            }

            ReadFontInfo(pfilestream, ref Reference_Line_Label_FontInfo);

            _Reference_Line_Label_CharOfFaceName = new short[Reference_Line_Label_FontInfo._fLenOfFaceName];
            for (int i = 0; i < (_Reference_Line_Label_CharOfFaceName.Length); i++)
            {
                pfilestream.Read(tempWord, 0, 2);
                _Reference_Line_Label_CharOfFaceName[i] = CommonConstants.MAKEWORD(tempWord[0], tempWord[1]);
            }

            Reference_Line_Label_Font = Reference_Line_Label_FontInfo;

            // Conversion needs the face name characters, so it runs only after they are read, and
            // before the texts.
            Reference_Line_Label_MappedFont = CommonConstants.ConvertLogFontToFont(_Reference_Line_Label_LogFont,
            ref Reference_Line_Label_FontInfo, _Reference_Line_Label_CharOfFaceName);

            Read_Reference_LabelTextInfo(pfilestream);
        }


        /// <summary>
        /// For each language, reads three strings in order: object label, X-axis caption and Y-axis
        /// caption. Each string is a length byte, a padding byte, then that many 16-bit characters;
        /// a length of 3 takes 2 + 6 = 8 bytes. A byte length caps each string at 255 characters.
        /// </summary>
        public void ReadLabelTextInfo(FileStream pfilestream)
        {
            byte[] tempWord = new byte[2];
            for (int l = 0; l < _trendNoofLang; l++)
            {
                this._xyPlotLabelTextLength[l] = Convert.ToByte(pfilestream.ReadByte());
                pfilestream.ReadByte(); // byte-alignment - for each Length value.
                this._xyPlotLabelTextChar[l] = new ushort[this._xyPlotLabelTextLength[l]];
                for (int i = 0; i < this._xyPlotLabelTextLength[l]; i++)
                {
                    pfilestream.Read(tempWord, 0, 2);
                    this._xyPlotLabelTextChar[l][i] = CommonConstants.MAKEUWORD(tempWord[0], tempWord[1]);
                }


                this.LabelTextLengthX_axis[l] = Convert.ToByte(pfilestream.ReadByte());
                pfilestream.ReadByte(); //Added  byte-alignment read
                this.LabelTextCharX_axis[l] = new ushort[this.LabelTextLengthX_axis[l]];
                for (int i = 0; i < this.LabelTextLengthX_axis[l]; i++)
                {
                    pfilestream.Read(tempWord, 0, 2);
                    this.LabelTextCharX_axis[l][i] = CommonConstants.MAKEUWORD(tempWord[0], tempWord[1]);
                }
                this.LabelTextLengthY_axis[l] = Convert.ToByte(pfilestream.ReadByte());
                pfilestream.ReadByte(); //Added  byte-alignment read
                this.LabelTextCharY_axis[l] = new ushort[this.LabelTextLengthY_axis[l]];
                for (int i = 0; i < this.LabelTextLengthY_axis[l]; i++)
                {
                    pfilestream.Read(tempWord, 0, 2);
                    this.LabelTextCharY_axis[l][i] = CommonConstants.MAKEUWORD(tempWord[0], tempWord[1]);
                }

            }
        }

        /// <summary>
        /// For each language, and within it each reference line, reads a length byte, a padding
        /// byte and that many 16-bit characters. The outer [l] arrays of
        /// _Reference_Line_label_TextChar must already exist, since only the inner per-line arrays
        /// are allocated here.
        /// </summary>
        public void Read_Reference_LabelTextInfo(FileStream pfilestream)
        {
            byte[] tempWord = new byte[2];
            for (int l = 0; l < _trendNoofLang; l++)
            {
                for (int i = 0; i < NoofRefLine; i++)
                {
                    this._Reference_Line_Label_Text_Length[l, i] = Convert.ToByte(pfilestream.ReadByte());
                    pfilestream.ReadByte(); // byte-alignment - for each Length value.
                    this._Reference_Line_label_TextChar[l][i] = new ushort[this._Reference_Line_Label_Text_Length[l, i]];
                    for (int j = 0; j < this._Reference_Line_Label_Text_Length[l, i]; j++)
                    {
                        pfilestream.Read(tempWord, 0, 2);
                        this._Reference_Line_label_TextChar[l][i][j] = CommonConstants.MAKEUWORD(tempWord[0], tempWord[1]);
                    }
                }
            }
        }
        /// <summary>
        /// The incoming value only supplies the struct's size and type. Exactly Marshal.SizeOf
        /// bytes are read, and the deserialized struct replaces the caller's variable through ref.
        /// </summary>
        private void ReadFontInfo(FileStream pFileStream, ref CommonConstants.FontInfo pFontInfo)
        {
            byte[] buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pFontInfo)];
            pFileStream.Read(buffer, 0, buffer.Length);
            pFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(buffer, pFontInfo.GetType());
        }

        /// <summary>
        /// Layout: font size, text color, padding, start position (two words), then one position
        /// pair per division, then the end position pair. With 3 Y divisions the array gets 5
        /// entries: 0 from the start position, 1 to 3 read in the loop, 4 from the end position.
        /// That is 7 + 4 × 3 + 4 = 23 bytes.
        /// </summary>
        protected void ReadMajorYLabel(FileStream pfilestream)
        {
            this._xyPlotMajorYFontSizeLblTxt = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                this._trendMajorYLabelTextColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                this._trendMajorYLabelTextColorIndex = Convert.ToByte(pfilestream.ReadByte());

            pfilestream.ReadByte();

            this._trendTopLeftXofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));
            this._trendTopLeftYofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));

            int i = 1;

            this._trendstMajorYLabel_T = new MajorYLabel[this._xyPlotstProperties._trendMajorDivY + 2];

            this._trendstMajorYLabel_T = new MajorYLabel[this._xyPlotstProperties._trendMajorDivY + 2];

            // WriteMajorYLabel writes the start 15 up and the end 4 up, all by the popup corner;
            // they are taken back here.
            this._trendstMajorYLabel_T[0]._trendTopleftXofMajorYGridLbltext = Convert.ToInt16(this._trendTopLeftXofStartLblTxtY - PopUpScreenLeft);
            // Every stored coordinate subtracts PopUpScreenLeft or PopUpScreenTop, so those must
            // already hold the popup corner when this runs.
            this._trendstMajorYLabel_T[0]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(this._trendTopLeftYofStartLblTxtY + 15 - PopUpScreenTop);

            for (i = 1; i <= this._xyPlotstProperties._trendMajorDivY; i++)
            {
                this._trendstMajorYLabel_T[i]._trendTopleftXofMajorYGridLbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) - PopUpScreenLeft);
                this._trendstMajorYLabel_T[i]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) - PopUpScreenTop);

            }

            // The end label goes in the last slot, index divisions + 1, and is also kept in the
            // separate end-position fields.
            int j = this._xyPlotstProperties._trendMajorDivY + 1;
            this._trendTopLeftXofEndYlbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) - PopUpScreenLeft);
            this._trendTopLeftYofEndYlbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) + 4 - PopUpScreenTop);
            this._trendstMajorYLabel_T[j]._trendTopleftXofMajorYGridLbltext = this._trendTopLeftXofEndYlbltext;
            this._trendstMajorYLabel_T[j]._trendTopleftYofMajorYGridLbltext = this._trendTopLeftYofEndYlbltext;
        }

        /// <summary>
        /// Same layout as the Y labels, but the start position goes into the fields named for Y.
        /// Read calls this before ReadMajorYLabel, so those fields end up holding the Y values.
        /// </summary>
        protected void ReadMajorXLabel(FileStream pfilestream)
        {
            this._xyPlotMajorXFontSizeLblTxt = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                this._trendMajorXLabelTextColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                this._trendMajorXLabelTextColorIndex = Convert.ToByte(pfilestream.ReadByte());

            pfilestream.ReadByte();

            this._trendTopLeftXofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));
            this._trendTopLeftYofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));

            int i = 1;

            this._trendstMajorYLabel_T = new MajorYLabel[this._xyPlotstProperties._trendMajorDivX + 2];

            this._trendstMajorXLabel = new MajorXLabel[this._xyPlotstProperties._trendMajorDivX + 2];

            // WriteMajorXLabel writes the places shifted for the panel (start 10 right, values up
            // to 999 15 right, the end by its text length, all by the popup corner); they are
            // taken back here.
            this._trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(this._trendTopLeftXofStartLblTxtY - 10 - PopUpScreenLeft);
            this._trendstMajorXLabel[0]._trendTopleftYofMajorXGridLbltext = Convert.ToInt16(this._trendTopLeftYofStartLblTxtY - PopUpScreenTop);


            // Each label's X shift depends on its axis value, low + i × (high − low) / (divisions
            // + 1). With limits 0 and 5000 and 4 divisions, the step is 1000, so every value is
            // above 999 and no 15-pixel shift is removed. The limit values must already be set
            // when this runs.
            for (i = 1; i <= this._xyPlotstProperties._trendMajorDivX; i++)
            {
                double xValue = Convert.ToDouble(_xyPlotLowLimitValue_X + i * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivX + 1)));
                // Convert.ToInt16 throws OverflowException if a corrected coordinate falls outside
                // −32768 to 32767.
                this._trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) - (xValue > 999 ? 0 : 15) - PopUpScreenLeft);
                this._trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext = Convert.ToInt16(CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte())) - PopUpScreenTop);

            }

            this._xyPlotTopLeftXofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));
            this._xyPlotTopLeftYofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()),
                    Convert.ToByte(pfilestream.ReadByte()));

            int j = this._xyPlotstProperties._trendMajorDivX + 1;
            // The end index gives low + (divisions + 1) × step, the high limit when the division
            // is exact. The shift uses the length of that value's text as Convert.ToString formats
            // it under the current culture. For "1000" (length 4) the X moves 5 left; for a
            // 7-character value such as "12345.5" it moves 12 right.
            int iEndLength = Convert.ToString(Convert.ToDouble(_xyPlotLowLimitValue_X + j * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivX + 1)))).Length;
            this._trendstMajorXLabel[j]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(this._xyPlotTopLeftXofEndXlbltext - PopUpScreenLeft + (iEndLength > 5 ? iEndLength + 5 : -5));
            this._trendstMajorXLabel[j]._trendTopleftYofMajorXGridLbltext = Convert.ToInt16(this._xyPlotTopLeftYofEndXlbltext - PopUpScreenTop);
        }

        /// <summary>
        /// Sets the Indirect address in terms of bytes at specified XYPlot Y-axis Tag address index.
        /// </summary>
        /// <param name="piIndex"></param>
        /// <param name="pbtIndirectAddBytes"></param>
        public void SetIndirectAddressBytesArray_Y(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // Copies every byte of the argument into the slot's existing array starting at index
            // 0. A longer argument throws ArgumentException, a shorter one leaves the trailing
            // bytes unchanged, and a null argument throws NullReferenceException.
            pbtIndirectAddBytes.CopyTo(this._xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrArray_Y, 0);
        }

        /// <summary>
        /// Sets the Indirect address in terms of bytes at specified XYPlot ArrayIndex.
        /// </summary>
        /// <param name="piIndex"></param>
        /// <param name="pbtIndirectAddBytes"></param>
        public void SetIndirectAddressBytesArrayIndex(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // Same copy rules as the Y-axis setter; only slot 0's array-index address is filled by
            // Read, but any slot can be passed here.
            pbtIndirectAddBytes.CopyTo(this._xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrArrayIndex, 0);
        }

        /// <summary>
        /// Sets the Indirect address in terms of bytes at specified XYPlot StartCoil.
        /// </summary>
        /// <param name="piIndex"></param>
        /// <param name="pbtIndirectAddBytes"></param>
        public void SetIndirectAddressBytesStartCoil(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // The target array is filled in place, so it must already exist and be at least as
            // long as the argument.
            pbtIndirectAddBytes.CopyTo(this._xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrStartCoil, 0);
        }

        /// <summary>
        /// Sets the Indirect address in terms of bytes at specified XYPlot StopCoil.
        /// </summary>
        /// <param name="piIndex"></param>
        /// <param name="pbtIndirectAddBytes"></param>
        public void SetIndirectAddressBytesStopCoil(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // Same in-place copy into the stop coil indirect address of the given slot.
            pbtIndirectAddBytes.CopyTo(this._xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrStopCoil, 0);
        }

    }
}
