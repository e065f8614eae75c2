/*
 * Reads an alarm window shape's settings from a project file stream and checks whether the widest
 * alarm row fits on the screen. Read and Read_Prizm both call ReadAnimation first and then consume
 * the same sequence: a header, per-column records, colour and order bytes, a picture address and
 * scroll bar rectangles. They differ in the column record layout, an extra severity list in
 * Read_Prizm, and a continuous-scroll block that only Read handles. Both fill the column arrays
 * and the shape corner coordinates that IsAlarmObjectsFits_WithinScreen uses, so a read has to run
 * before the width check. Each read ends by jumping to the picture data and seeking back, which
 * leaves the stream just after the record.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
namespace ClassList
{
	public partial class NewAlarmWindow : Rectangular
	{
		#region "Method"
		/// <summary>
		/// Builds a placeholder row with one entry per column and multiplies its character count by
		/// the font's pixel width. It returns false when that row, starting at the shape's left
		/// edge, would extend past ScreenWidth - 1. It depends on _alarmSequenceID,
		/// _alarmLenghtOfColumn, _alarmInterColumnDistance and _shapeEV3Shape._TopLeftX as left by
		/// Read or Read_Prizm.
		/// </summary>
		public bool IsAlarmObjectsFits_WithinScreen()
		{
			// Only the length of this string matters, since the width below is its character count
			// times a fixed per-character width.
			string strAlarm = "";
			int iPortWidth = 0;
			int iFontWidth = 0;
			int iFinalWindowWidth = 0;

			// Columns are visited in stored order, and each one's sequence ID picks its
			// placeholder. An ID that matches no branch adds no characters but still receives the
			// spacing that follows.
			for (int iAlarmColIndex = 0; iAlarmColIndex < _alarmSequenceID.Length; iAlarmColIndex++)
			{
				if (_alarmSequenceID[iAlarmColIndex] == 0) {
					// ID 0 adds one fixed placeholder whatever the column length is.
					strAlarm += CommonConstants.AlarmAlarmNumberDisplay;
				} else if (_alarmSequenceID[iAlarmColIndex] == 1) {
                    // IDs 1 and 2 repeat a single placeholder once per unit of column length, so a
                    // length of 12 adds 12 characters.
                    for (int iAlarmColIndex1 = 0; iAlarmColIndex1 < _alarmLenghtOfColumn[iAlarmColIndex]; iAlarmColIndex1++)
						strAlarm += CommonConstants.AlarmOtherDisplay;
				} else if (_alarmSequenceID[iAlarmColIndex] == 2) {
                    for (int iAlarmColIndex1 = 0; iAlarmColIndex1 < _alarmLenghtOfColumn[iAlarmColIndex]; iAlarmColIndex1++)
						strAlarm += CommonConstants.AlarmTextStringDisplay;
				} else if (_alarmSequenceID[iAlarmColIndex] == 3 || _alarmSequenceID[iAlarmColIndex] == 4 || _alarmSequenceID[iAlarmColIndex] == CLEARTIMEID) {
					// Time columns use the column length as an index into AlarmTimeFormats, so the
					// stored length has to be a valid index there.
					strAlarm += CommonConstants.AlarmTimeFormats[_alarmLenghtOfColumn[iAlarmColIndex]];
				} else if (_alarmSequenceID[iAlarmColIndex] == 5 || _alarmSequenceID[iAlarmColIndex] == 6) {
                    // The length is a byte, so the subtraction is done in int. A length of 0 gives
                    // -1 and falls back to a single "?" instead of indexing AlarmYNFormat at -1. A
                    // length of 2 picks entry 1.
                    if (_alarmLenghtOfColumn[iAlarmColIndex] - 1 < 0)
                        strAlarm += "?";
                    else
                        strAlarm += CommonConstants.AlarmYNFormat[(int) _alarmLenghtOfColumn[iAlarmColIndex] - 1];
				} else if (_alarmSequenceID[iAlarmColIndex] == 7 || _alarmSequenceID[iAlarmColIndex] == 8 || _alarmSequenceID[iAlarmColIndex] == CLEARDATEID) {
					// Date columns add the same format string whatever their length is.
					strAlarm += CommonConstants.AlarmDateFormat;
				}

                // The second condition suppresses spacing after the last column. With 3 columns
                // and a distance of 2, exactly 4 spaces are added in total.
                for (int iAlarmColIndex1 = 0; iAlarmColIndex1 < _alarmInterColumnDistance && iAlarmColIndex < (_alarmSequenceID.Length - 1); iAlarmColIndex1++)
					strAlarm += " ";
			}
			// Maps the shape's font to a per-character pixel width. A font that matches no case
			// leaves the width at 0, so the row adds nothing and only the left edge is compared
			// with the screen.
			switch (ShapeFont) {
				case (int) CommonConstants.FONT_SYSTEM1:
					iFontWidth = 6;
					break;
				case (int) CommonConstants.FONT_SYSTEM2:
					iFontWidth = CLEARDATEID;
					break;
				case (int) CommonConstants.FONT_SYSTEM5X9:
					iFontWidth = 24;
					break;
				case (int) CommonConstants.FONT_SYSTEM7X13:
					iFontWidth = 9;
					break;
				case (int) CommonConstants.FONT_SYSTEM9X15:
					iFontWidth = 18;
					break;
				case (int) CommonConstants.FONT_SYSTEM12X20:
					iFontWidth = 22;
					break;
				case (int) CommonConstants.FONT_SYSTEM16X26:
					iFontWidth = 30;
					break;
			}


			// Example: a 20-character row with FONT_SYSTEM7X13 is 20 * 9 = 180 pixels wide.
			// Starting at x = 100 it ends at 280, which fits only when ScreenWidth is at least
			// 281.
			iPortWidth = strAlarm.Length * iFontWidth;
			iFinalWindowWidth = _shapeEV3Shape._TopLeftX + iPortWidth;

            // Columns are counted from 0, so ScreenWidth - 1 is the last one. A row ending exactly
            // there still counts as fitting.
            if (iFinalWindowWidth > CommonConstants.ProductDataInfo.ScreenWidth - 1)
				return false;

			return true;
		}


        /// <summary>
        /// Deserialises the alarm window record in the standard layout, reading fields in the exact
        /// order they are stored. Every read advances the stream, so changing a field's order or
        /// the condition around it shifts every later field. Which fields are present depends on
        /// _alarmShowHeadings, ProjectReadVersion, the product identifier, _alarmScrollBarStyle and
        /// _alarmType.
        /// </summary>
        public override void Read(System.IO.FileStream pfilestream)
        {
            // ReadAnimation consumes the shape data shared with other shapes, and the
            // alarm-specific fields follow it, so this call must stay first.
            ReadAnimation(pfilestream);
            // The scroll picture and task arrays are recreated with four slots on every read,
            // which replaces anything left by an earlier read of the same object.
            _AlmVScrollPictAddr = new int[4];
            _AlmHScrollPictAddr = new int[4];
            _AlmVScrollPictSize =  new int[4];
            _arrAlmVTaskID = new int[4];
            _arrAlmHTaskID = new int[4];

            // btupword is reused for every 2-byte word read below.
            byte[] btupword = new byte[2];

            byte[] btUIntArray = new byte[4];
            // Reads as many bytes as ShapeIndirectAddressTag already holds, so that array must be
            // allocated before Read is called.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // Four one-byte header fields. At end of stream ReadByte returns -1, and
            // Convert.ToByte then throws OverflowException.
            _alarmType = Convert.ToByte(pfilestream.ReadByte());
            _alarmShowHeadings = Convert.ToByte(pfilestream.ReadByte());
            _alarmInterColumnDistance = Convert.ToByte(pfilestream.ReadByte());
            _alarmTotalNoOfColumn = Convert.ToByte(pfilestream.ReadByte());

            // Every per-column array is sized by the column count just read. A count of 0 gives
            // empty arrays, and the column loop then reads nothing.
            _alarmSequenceID = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingSize = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingTextChar = new short[_alarmTotalNoOfColumn][];
            _alarmLenghtOfColumn = new Byte[_alarmTotalNoOfColumn];
            _AlmTextPictAddr = new int[_alarmTotalNoOfColumn];
            _AlmTextPictSize = new int[_alarmTotalNoOfColumn];

            // At least CLEARTIMEID heading rectangles exist, and one for every column when there
            // are more columns than that.
            ColHeadingTextRect = new Rectangle[Math.Max(CLEARTIMEID, (int)_alarmTotalNoOfColumn)];

            // Fourteen rows indexed by sequence ID, each with ACKDATEID slots. Only slot 0 of a
            // row is filled in this file.
            _alarmHeadingTextCore = new string[14][];
            for (int i = 0; i < 14; i++) {
                _alarmHeadingTextCore[i] = new string[ACKDATEID]; 
            }



            byte[] alarmHeadingDisplaySizeArr = null;
            byte[] alarmHeadingColumnDistanceArr = null;

            // When headings are shown, two 2-byte words come before the column records. Reading
            // them into locals moves the stream to the first column record.
            if (_alarmShowHeadings == 1) {
                alarmHeadingDisplaySizeArr = new byte[2];
                pfilestream.Read(alarmHeadingDisplaySizeArr, 0, 2);

                alarmHeadingColumnDistanceArr = new byte[2];
                pfilestream.Read(alarmHeadingColumnDistanceArr, 0, 2);
            }

            // Each column record holds a sequence ID byte, an optional heading block, and a length
            // field whose size depends on the file version and product.
            for (int count = 0; count < _alarmTotalNoOfColumn; count++) {
                _alarmSequenceID[count] = Convert.ToByte(pfilestream.ReadByte());

                if (_alarmShowHeadings == 1) {
                    // The heading block opens with a 2-byte word and a 4-byte value. Reading them
                    // into locals moves the stream on to the heading size byte.
                    byte[] btRowHeadTxtTmp = new byte[2];
                    pfilestream.Read(btRowHeadTxtTmp, 0, 2);
                    // This loop body runs exactly once per column.
                    for (int j = 0; j < 1; j++) {
                        byte[] btRowHeadTxtTmpArr = new byte[4];
                        pfilestream.Read(btRowHeadTxtTmpArr, 0, 4);

                        byte[] btColumnHeadings = new byte[2];

                        // The heading length in characters, 0 to 255. Each character is a 2-byte
                        // word, so a size of 5 consumes 10 bytes.
                        _alarmHeadingSize[count] = Convert.ToByte(pfilestream.ReadByte());

                        _alarmHeadingTextChar[count] = new short[_alarmHeadingSize[count]];


                        for (int i = 0; i < _alarmHeadingSize[count]; i++) {
                            pfilestream.Read(btupword, 0, 2);
                            // MAKEWORD combines the two bytes, in the order they appear in the
                            // file, into one 16-bit character code.
                            _alarmHeadingTextChar[count][i] = CommonConstants.MAKEWORD(btupword[0], btupword[1]);
                        }

                        // Heading text is filed by sequence ID, not by column position. A sequence
                        // ID of 14 or more throws IndexOutOfRangeException, and when two columns
                        // share an ID the later one overwrites the earlier.
                        _alarmHeadingTextCore[_alarmSequenceID[count]][0] = CommonConstants.ShortArrayToString(_alarmHeadingTextChar[count]);

                        // btAlmtxtPictAddrTemparr4 is a field buffer shared by all columns and
                        // must hold at least 4 bytes.
                        pfilestream.Read(btAlmtxtPictAddrTemparr4, 0, 4);
                        AlmTextPictAddr[count] = CommonConstants.MAKEINT(btAlmtxtPictAddrTemparr4);

                        pfilestream.Read(btAlmtxtPictSizeTemparr4, 0, 4);
                        AlmTextPictSize[count] = CommonConstants.MAKEINT(btAlmtxtPictSizeTemparr4);


                        // The heading rectangle is four words in X, Y, Width, Height order.
                        // Assigning through the array index updates the stored Rectangle struct in
                        // place, whereas a local copy would lose the change.
                        pfilestream.Read(btColumnHeadings, 0, 2);
                        ColHeadingTextRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                        pfilestream.Read(btColumnHeadings, 0, 2);
                        ColHeadingTextRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                        pfilestream.Read(btColumnHeadings, 0, 2);
                        ColHeadingTextRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                        pfilestream.Read(btColumnHeadings, 0, 2);
                        ColHeadingTextRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));


                    }
                }

                //'' FP3035 Lengths are of 4 bytes     
                if (CommonConstants.ProjectReadVersion >= 60 && !(CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) || CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))) {
                    // In the newer layout a text column (ID 2) stores a pixel count instead of a
                    // length byte. Its _alarmLenghtOfColumn entry therefore stays at the array
                    // default of 0, which also gives it no characters in
                    // IsAlarmObjectsFits_WithinScreen.
                    if (_alarmSequenceID[count] == 2) {
						// Marshal.SizeOf of a ushort is 2, so two bytes are read and
						// RawDeserialize turns them into the ushort.
						byte[] btUWordArr = new byte[System.Convert.ToInt32(System.Runtime.InteropServices.Marshal.SizeOf(_alarmusNoOfAlarmTextPixels))];
						pfilestream.Read(btUWordArr, 0, btUWordArr.Length);
						_alarmusNoOfAlarmTextPixels = (ushort) CommonConstants.RawDeserialize(btUWordArr, _alarmusNoOfAlarmTextPixels.GetType());
						btUWordArr = null;
					} else {
						_alarmLenghtOfColumn[count] = Convert.ToByte(pfilestream.ReadByte());
					}
				} else { //'' FP3030
					// In the older layout every column, text columns included, has a one-byte
					// length.
					_alarmLenghtOfColumn[count] = Convert.ToByte(pfilestream.ReadByte());
                    // The single _alarmusNoOfAlarmTextPixels field holds the pixel count of
                    // whichever text column comes last.
                    if (_alarmSequenceID[count] == 2) {
						_alarmusNoOfAlarmTextPixels = _alarmLenghtOfColumn[count];
                        decimal decSign = System.Convert.ToDecimal(ACKDATEID);
						decimal decReqSign = System.Convert.ToDecimal(_alarmusNoOfAlarmTextPixels);
						decimal decValue = System.Convert.ToDecimal(104);
						decimal decRes = (decValue * decReqSign) / decSign;
						decimal vA = Math.Round(decRes);
                        // The pixel count is 6 per character, so a text column of length 20 gives
                        // 120 pixels.
                        _alarmusNoOfAlarmTextPixels = (ushort)(6 * _alarmusNoOfAlarmTextPixels);
					}
				}
			}

			// Five one-byte fields follow the last column record.
			_alarmWindowSeverity = Convert.ToByte(pfilestream.ReadByte());
			_AckAlarmColor = Convert.ToByte(pfilestream.ReadByte());
			_alarmWindowActiveAlarmColor = Convert.ToByte(pfilestream.ReadByte());
			_alarmwindowInActiveAlarmColor = Convert.ToByte(pfilestream.ReadByte());
			_alarmOrder = Convert.ToByte(pfilestream.ReadByte());
            // For the listed product families, an order value of 1 in a file with
            // ProjectReadVersion below 93 is reset to 0. Other values, and newer files, are kept
            // as read.
            if ((CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4020MR(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4030MR(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier)) && CommonConstants.ProjectReadVersion < 93 && _alarmOrder == 1)
            {
                _alarmOrder = 0;
            }
			// The style decides which scroll rectangles follow: 1 for vertical, 2 for horizontal,
			// 3 for both with vertical first. Any other value means none are read.
			_alarmScrollBarStyle = Convert.ToByte(pfilestream.ReadByte());

			// Only element 0 of PictureAddress is written here. The address sum near the end of
			// this method uses it to find the picture data.
			pfilestream.Read(btUIntArray, 0, 4);
			PictureAddress[0] = CommonConstants.MAKEINT(btUIntArray);

            // Both button arrays are replaced with four all-zero rectangles on each read, so a bar
            // the style omits keeps zero-sized buttons. The box rectangles are not reset and keep
            // whatever value they had before.
            HScrollbtnRect = new Rectangle[4];
            VScrollbtnRect = new Rectangle[4];

			byte[] btRectTemparr = null;

//            As Vertical Scroll bar
			if (_alarmScrollBarStyle == 1) {
					// Each bar takes 20 words, 40 bytes in all: the box rectangle followed by four
					// button rectangles, each in X, Y, Width, Height order.
					btRectTemparr = new byte[2];

					pfilestream.Read(btRectTemparr, 0, 2);
					VScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					VScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					VScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					VScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                    for (int count = 0; count < 4; count++)
                    {
						pfilestream.Read(btRectTemparr, 0, 2);
						VScrollbtnRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
						pfilestream.Read(btRectTemparr, 0, 2);
						VScrollbtnRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
						pfilestream.Read(btRectTemparr, 0, 2);
						VScrollbtnRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
						pfilestream.Read(btRectTemparr, 0, 2);
						VScrollbtnRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					}
			}
			//            As HorizontalScroll bar

			if (_alarmScrollBarStyle == 2)
            {
				// The horizontal bar uses the same 40-byte layout as the vertical one.
				btRectTemparr = new byte[2];

				pfilestream.Read(btRectTemparr, 0, 2);
				HScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
				pfilestream.Read(btRectTemparr, 0, 2);
				HScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
				pfilestream.Read(btRectTemparr, 0, 2);
				HScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
				pfilestream.Read(btRectTemparr, 0, 2);
				HScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

				for (int count = 0; count < 4; count++)
                {
					pfilestream.Read(btRectTemparr, 0, 2);
					HScrollbtnRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					HScrollbtnRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					HScrollbtnRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
					pfilestream.Read(btRectTemparr, 0, 2);
					HScrollbtnRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
				}
			}

            // Style 3 reads the vertical block and then the horizontal block, 80 bytes in total.
            if (_alarmScrollBarStyle == 3)
            {
                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }

                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }
            }



            // Continuous-scroll settings are present only for alarm type 2 on products outside the
            // QT group. Otherwise none of these bytes are read, and the fields keep their earlier
            // values.
            if (_alarmType == 2 && !(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))
            {
                btupword = new byte[2];
                // The pixel-shift tag arrays are allocated whenever this block runs, whereas the
                // speed and hold-time tag arrays are allocated only when their type is 1.
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr = new byte[6];
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr = new byte[6];

                //            As Continous Scroll Properties
                _NoOfAlarmToScroll = Convert.ToByte(pfilestream.ReadByte());
                // Each of the three settings is a type byte followed by data. Type 0 has a 2-byte
                // constant, type 1 has a 6-byte direct tag address and a 6-byte indirect one, and
                // any other type has no data.
                _pixelShiftType = Convert.ToByte(pfilestream.ReadByte());

                if (_pixelShiftType == 0)
                {
                    pfilestream.Read(btupword, 0, 2);
                    // This MAKEWORD overload takes the whole 2-byte array, and the result is
                    // stored as an unsigned 16-bit value.
                    _pixelShiftValue = (ushort)CommonConstants.MAKEWORD(btupword);
                }
                else if (_pixelShiftType == 1)
                {
                    // One temporary buffer is reused for both addresses, and the
                    // element-by-element copies keep the direct and indirect addresses separate.
                    byte[] pixelShiftTagTmpArr = new byte[6];
                    pfilestream.Read(pixelShiftTagTmpArr, 0, 6);
                    int totalByteLength = 6;
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr[j] = pixelShiftTagTmpArr[j];
                    }

                    totalByteLength = 6;
                    pfilestream.Read(pixelShiftTagTmpArr, 0, 6);
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr[j] = pixelShiftTagTmpArr[j];
                    }
                }
                // The scroll speed follows the same type-then-data pattern, 3 bytes for type 0 and
                // 13 bytes for type 1.
                _scrollSpeedType = Convert.ToByte(pfilestream.ReadByte());
                if (_scrollSpeedType == 0)
                {
                    pfilestream.Read(btupword, 0, 2);
                    _scrollSpeedValue = (ushort)CommonConstants.MAKEWORD(btupword);
                }
                else if (_scrollSpeedType == 1)
                {
                    byte[] scrollSpeedTagTmpArr = new byte[6];
                    pfilestream.Read(scrollSpeedTagTmpArr, 0, 6);
                    int totalByteLength = 6;
                    _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr = new byte[6];
                    _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr = new byte[6];
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr[j] = scrollSpeedTagTmpArr[j];
                    }
                    totalByteLength = 6;
                    pfilestream.Read(scrollSpeedTagTmpArr, 0, 6);
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr[j] = scrollSpeedTagTmpArr[j];
                    }
                }
                // The hold time is the last setting in this block and follows the same pattern.
                _holdTimeType = Convert.ToByte(pfilestream.ReadByte());
                if (_holdTimeType == 0)
                {
                    pfilestream.Read(btupword, 0, 2);
                    _holdTimeValue = (ushort)CommonConstants.MAKEWORD(btupword);
                }
                else if (_holdTimeType == 1)
                {
                    byte[] holdTimeTagTmpArr = new byte[6];
                    pfilestream.Read(holdTimeTagTmpArr, 0, 6);
                    int totalByteLength = 6;
                    _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr = new byte[6];
                    _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr = new byte[6];
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr[j] = holdTimeTagTmpArr[j];
                    }
                    totalByteLength = 6;
                    pfilestream.Read(holdTimeTagTmpArr, 0, 6);
                    for (int j = 0; j < totalByteLength; j++)
                    {
                        _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr[j] = holdTimeTagTmpArr[j];
                    }
                }
            }

            long lnPictureAddress = 0;
            long lnCurrPos;
            byte[] btInt32Value = new byte[4];
            // Saves the position just after the record, because the picture lookup below moves the
            // stream elsewhere.
            lnCurrPos = pfilestream.Position;


            // One byte per pixel of the inclusive bounding box. For example, TL (10,20) and BR
            // (109,69) give 50 rows by 100 columns, which is 5000 bytes.
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            // Copies the corners as 16-bit values into _shapeEV3Shape, where
            // IsAlarmObjectsFits_WithinScreen reads _TopLeftX.
            _shapeEV3Shape._TopLeftX = System.Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = System.Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = System.Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = System.Convert.ToInt16(_shapeBR.Y);

            // Adds each PictureAddress entry shifted left by its index in bits. Element 0 is
            // unshifted, so when only it is non-zero the address equals that value.
            for (int Picaddrss = 0; Picaddrss < PictureAddress.Length; Picaddrss++)
            {
                lnPictureAddress += PictureAddress[Picaddrss] << Picaddrss;
            }

            // The picture address is an offset from the start of the file.
            pfilestream.Seek(lnPictureAddress, System.IO.SeekOrigin.Begin);

            //dont know first 4 bytes
            pfilestream.Read(btInt32Value, 0, btInt32Value.Length);
            pfilestream.Read(btInt32Value, 0, btInt32Value.Length);

            // Returns to the saved position, so the caller continues reading right after this
            // record.
            pfilestream.Seek(lnCurrPos, System.IO.SeekOrigin.Begin);
        }
        
        /// <summary>
        /// Reads the Prizm layout of the same record. It has no heading-size words, no version
        /// check on column lengths, an extra severity list after the picture address, no
        /// alarm-order adjustment and no continuous-scroll block. After the fields it decodes the
        /// run-length picture data into _rectanglePixelArray and then restores the stream position.
        /// </summary>
        public void Read_Prizm(System.IO.FileStream pfilestream)
        {
            // ReadAnimation must consume the shared shape data first, as in Read.
            ReadAnimation(pfilestream);
            _AlmVScrollPictAddr = new int[4];
            _AlmHScrollPictAddr = new int[4];
            _AlmVScrollPictSize =  new int[4];
            _arrAlmVTaskID = new int[4];
            _arrAlmHTaskID = new int[4];

            byte[] btupword = new byte[2];

            byte[] btUIntArray = new byte[4];
            // Reads as many bytes as ShapeIndirectAddressTag already holds, so it must be
            // allocated beforehand.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            _alarmType = Convert.ToByte(pfilestream.ReadByte());
            _alarmShowHeadings = Convert.ToByte(pfilestream.ReadByte());
            _alarmInterColumnDistance = Convert.ToByte(pfilestream.ReadByte());
            _alarmTotalNoOfColumn = Convert.ToByte(pfilestream.ReadByte());

            _alarmSequenceID = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingSize = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingTextChar = new short[_alarmTotalNoOfColumn][];
            _alarmLenghtOfColumn = new Byte[_alarmTotalNoOfColumn];
            _AlmTextPictAddr = new int[_alarmTotalNoOfColumn];
            _AlmTextPictSize = new int[_alarmTotalNoOfColumn];


            // The heading rectangles are fixed at SEVERITYID entries. With headings shown, a
            // column count above SEVERITYID makes the indexing below throw
            // IndexOutOfRangeException.
            ColHeadingTextRect = new Rectangle[SEVERITYID];


            for (int count = 0; count < _alarmTotalNoOfColumn; count++)
            {
                // A Prizm column record is a sequence ID, an optional heading block that starts
                // directly with the size byte, and then the length field.
                _alarmSequenceID[count] = Convert.ToByte(pfilestream.ReadByte());

                if (_alarmShowHeadings == 1)
                {
                    byte[] btColumnHeadings = new byte[2];
                    _alarmHeadingSize[count] = Convert.ToByte(pfilestream.ReadByte());

                    _alarmHeadingTextChar[count] = new short[_alarmHeadingSize[count]];


                    for (int i = 0; i < _alarmHeadingSize[count]; i++)
                    {
                        pfilestream.Read(btupword, 0, 2);
                        _alarmHeadingTextChar[count][i] = CommonConstants.MAKEWORD(btupword[0], btupword[1]);
                    }
                    // The first 4-byte address and size pair is stored through AlmTextPictAddr and
                    // AlmTextPictSize.
                    pfilestream.Read(btAlmtxtPictAddrTemparr4, 0, 4);
                    AlmTextPictAddr[count] = CommonConstants.MAKEINT(btAlmtxtPictAddrTemparr4);

                    pfilestream.Read(btAlmtxtPictSizeTemparr4, 0, 4);
                    AlmTextPictSize[count] = CommonConstants.MAKEINT(btAlmtxtPictSizeTemparr4);

                    // Before each of the next two 4-byte fields is read, its file offset is
                    // appended to the shared CommonConstants.BitMapObjectAddress list. That adds
                    // two entries per column with a heading, and the list grows with every call.
                    byte[] btAlmTxtPictAddrTemparr = new byte[4];


                    // '1. 10Line failure -  bitsmap of the text should eb displayed when scrolling  

                    CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
                    pfilestream.Read(btAlmTxtPictAddrTemparr, 0, 4);
                    // The second pair is written into the _AlmTextPictAddr and _AlmTextPictSize
                    // fields for the same column.
                    _AlmTextPictAddr[count] = CommonConstants.MAKEINT(btAlmTxtPictAddrTemparr);


                    byte[] btAlmTxtPictSizeTemparr = new byte[4];

                    CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
                    pfilestream.Read(btAlmTxtPictSizeTemparr, 0, 4);
                    _AlmTextPictSize[count] = CommonConstants.MAKEINT(btAlmTxtPictSizeTemparr);

                    // The heading rectangle is four words in X, Y, Width, Height order, updated in
                    // place through the array index.
                    pfilestream.Read(btColumnHeadings, 0, 2);
                    ColHeadingTextRect[count].X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                    pfilestream.Read(btColumnHeadings, 0, 2);
                    ColHeadingTextRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                    pfilestream.Read(btColumnHeadings, 0, 2);
                    ColHeadingTextRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));

                    pfilestream.Read(btColumnHeadings, 0, 2);
                    ColHeadingTextRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btColumnHeadings[0], btColumnHeadings[1]));
                }

                //'' FP3035 Lengths are of 4 bytes
                if (_alarmSequenceID[count] == 2)
                {
                    // Every Prizm record gives a text column (ID 2) a 2-byte pixel count instead
                    // of a length byte, and gives other columns a one-byte length.
                    byte[] btUWordArr = new byte[System.Convert.ToInt32(System.Runtime.InteropServices.Marshal.SizeOf(_alarmusNoOfAlarmTextPixels))];
                    pfilestream.Read(btUWordArr, 0, btUWordArr.Length);
                    _alarmusNoOfAlarmTextPixels = (ushort)CommonConstants.RawDeserialize(btUWordArr, _alarmusNoOfAlarmTextPixels.GetType());
                    btUWordArr = null;
                }
                else
                {
                    _alarmLenghtOfColumn[count] = Convert.ToByte(pfilestream.ReadByte());
                }
            }


            // The same five one-byte fields as in Read, in the same order.
            _alarmWindowSeverity = Convert.ToByte(pfilestream.ReadByte());
            _AckAlarmColor = Convert.ToByte(pfilestream.ReadByte());
            _alarmWindowActiveAlarmColor = Convert.ToByte(pfilestream.ReadByte());
            _alarmwindowInActiveAlarmColor = Convert.ToByte(pfilestream.ReadByte());
            _alarmOrder = Convert.ToByte(pfilestream.ReadByte());
            _alarmScrollBarStyle = Convert.ToByte(pfilestream.ReadByte());


            pfilestream.Read(btUIntArray, 0, 4);
            // Only element 0 is written. The address sum below uses it to locate the pixel data.
            PictureAddress[0] = CommonConstants.MAKEINT(btUIntArray);


            // The severity list is a 2-byte count followed by that many 2-byte words, which are
            // read only to move past them. A count of 3 skips 6 more bytes, 8 in total.
            pfilestream.Read(btupword, 0, 2);
            int _value_Severity = CommonConstants.MAKEWORD(btupword[0], btupword[1]);
            for (int i = 0; i < _value_Severity; i++)
            {
                pfilestream.Read(btupword, 0, 2);
            }

            // The button arrays start each read as four all-zero rectangles.
            HScrollbtnRect = new Rectangle[4];
            VScrollbtnRect = new Rectangle[4];

            byte[] btRectTemparr = null;
            // The scroll layouts match Read: style 1 is vertical, 2 is horizontal, 3 is vertical
            // then horizontal, and 40 bytes per bar.
            if (_alarmScrollBarStyle == 1)
            {
                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].X = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }
            }



            if (_alarmScrollBarStyle == 2)
            {
                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].X = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Y = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Width = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Height = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }


            }



            if (_alarmScrollBarStyle == 3)
            {
                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                VScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].X = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Y = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Width = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    VScrollbtnRect[count].Height = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }

                btRectTemparr = new byte[2];

                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.X = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Y = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Width = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                pfilestream.Read(btRectTemparr, 0, 2);
                HScrollboxRect.Height = System.Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));

                for (int count = 0; count < 4; count++)
                {
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].X = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Y = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Width = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                    pfilestream.Read(btRectTemparr, 0, 2);
                    HScrollbtnRect[count].Height = Convert.ToInt32(CommonConstants.MAKEWORD(btRectTemparr[0], btRectTemparr[1]));
                }
            }



            long lnPictureAddress = 0;
            long lnCurrPos;
            short _BlkBytes, _Rpt;
            // One iterator is shared by all runs, so each run continues filling where the previous
            // one stopped.
            uint pixelArrayIterator = 0;
            byte[] btInt32Value = new byte[4];
            lnCurrPos = pfilestream.Position;


            // One byte per pixel of the inclusive bounding box, so TL (0,0) and BR (9,4) give 5 *
            // 10 = 50 bytes.
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            // The shape corners go into _shapeEV3Shape as 16-bit values for the screen-width
            // check.
            _shapeEV3Shape._TopLeftX = System.Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = System.Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = System.Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = System.Convert.ToInt16(_shapeBR.Y);

            // Each PictureAddress entry is shifted left by its index in bits and added, so element
            // 0 contributes its value unchanged.
            for (int Picaddrss = 0; Picaddrss < PictureAddress.Length; Picaddrss++)
            {
                lnPictureAddress += PictureAddress[Picaddrss] << Picaddrss;
            }

            pfilestream.Seek(lnPictureAddress, System.IO.SeekOrigin.Begin);

            //dont know first 4 bytes
            pfilestream.Read(btInt32Value, 0, btInt32Value.Length);
            // The second 4-byte value is the byte length of the run data, and each run takes 4
            // bytes.
            pfilestream.Read(btInt32Value, 0, btInt32Value.Length);
            // Integer division below means a length of 10 yields 2 runs.
            int max = CommonConstants.MAKEINT(btInt32Value);
            // The loop stops when all runs are consumed or the pixel array is full. Runs beyond
            // the array are ignored, and short data leaves the remaining pixels at 0.
            for (int i = 0; (i < max / 4) && ((_rectanglePixelArray.Length > pixelArrayIterator)); i++)
            {
                // Stops if the stream no longer supports reading.
                if (!(pfilestream.CanRead))
                {
                    break;
                }
                pfilestream.Read(btInt32Value, 0, 2);
                // Each run is a 2-byte pixel value followed by a 2-byte repeat count.
                _BlkBytes = CommonConstants.MAKEWORD(btInt32Value[0], btInt32Value[1]);

                pfilestream.Read(btInt32Value, 0, 2);
                _Rpt = CommonConstants.MAKEWORD(btInt32Value[0], btInt32Value[1]);

                // Writes the value _Rpt times. A zero or negative count writes nothing. Example:
                // the runs (0x0012, 3) and (0x0005, 2) fill 0x12, 0x12, 0x12, 0x05, 0x05.
                for (int j = 0; j < _Rpt && ((_rectanglePixelArray.Length > pixelArrayIterator)); j++, pixelArrayIterator++)
                {
                    if (!(pixelArrayIterator < _rectanglePixelArray.Length))
                    {
                        break;
                    }
                    else if ((pixelArrayIterator < _rectanglePixelArray.Length))
                    {
                        // Only the low 8 bits are stored, so a run value of 0x0112 writes 0x12.
                        _rectanglePixelArray[pixelArrayIterator] = Convert.ToByte(_BlkBytes & 0XFF);
                    }
                }
            }

            // Returns to the saved position so the caller resumes just after the record.
            pfilestream.Seek(lnCurrPos, System.IO.SeekOrigin.Begin);

        }
		#endregion


    }


}
