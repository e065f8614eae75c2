/*
 * Writes a bit button or bit lamp object into a binary file stream and paints it on a Graphics
 * surface. WriteCommonInfo emits a header of counts, flags, per-language picture addresses, style
 * bytes and the raw property struct. The label, On-text and Off-text writers each emit a raw
 * text-info struct with palette adjustments, then a raw font struct, the face name and one
 * length-prefixed string per language, with every character written as a 2-byte word. The two draw
 * methods pick the On or Off state and store its colors, pattern, inner rectangle, corner colors
 * and frame alignment in instance fields, then dispatch on ButtonStyle to a shape, invisible or
 * bitmap routine.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;




namespace ClassList
{
	public partial class BitWizard : Rectangular
	{

		#region Methods
		/// <summary>
		/// Reads exactly as many bytes as the marshalled size of the passed struct and rebuilds the
		/// struct from them through RawDeserialize, replacing the caller's value through the ref
		/// parameter. The incoming value only supplies the size and the type, so the stream must be
		/// positioned at the start of a font record written by WriteFontInfo.
		/// </summary>
		private void ReadFontInfo(FileStream pFileStream, ref CommonConstants.FontInfo pFontInfo)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(pFontInfo)];
			pFileStream.Read(m_StructSize, 0, m_StructSize.Length);
			pFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(m_StructSize, pFontInfo.GetType());
		}

		/// <summary>
		/// Turns a stored border-style byte into the enum: 0 None, 1 Raised, 2 Etched, 3 Bump, 4
		/// Sunken, 5 Frame, 6 Flat. GetButtonStyleByte below is its inverse and the two tables must
		/// stay in step.
		/// </summary>
		private RectBorderStyle GetButtonStyle(byte pbtButtonStyle)
		{
			switch (pbtButtonStyle) {
				case 0:
					return RectBorderStyle.None;
				case 1:
					return RectBorderStyle.Raised;
				case 2:
					return RectBorderStyle.Etched;
				case 3:
					return RectBorderStyle.Bump;
				case 4:
					return RectBorderStyle.Sunken;
				case 5:
					return RectBorderStyle.Frame;
				case 6:
					return RectBorderStyle.Flat;
				// Any byte above 6 falls back to None, so a byte of 9 reads as None and would be
				// written back as 0.
				default:
					return RectBorderStyle.None;
			}
		}

		/// <summary>
		/// Inverse of GetButtonStyle; an enum value not listed maps to 0, which reads back as None.
		/// </summary>
		private byte GetButtonStyleByte(RectBorderStyle pobjRectBorderStyle)
		{
			switch (pobjRectBorderStyle) {
				case RectBorderStyle.None:
					return 0;
				case RectBorderStyle.Raised:
					return 1;
				case RectBorderStyle.Etched:
					return 2;
				case RectBorderStyle.Bump:
					return 3;
				case RectBorderStyle.Sunken:
					return 4;
				case RectBorderStyle.Frame:
					return 5;
				case RectBorderStyle.Flat:
					return 6;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Writes the fixed header of the object: language count, the FB tag flag, ButtonStyle,
		/// picture addresses, ShapeID, the On and Off text border styles, text alignment, six zero
		/// bytes and finally the serialized ObjProp struct. OnPictAddr and, when the tag is set,
		/// OffPictAddr must each hold at least NoOfLanguage entries.
		/// </summary>
		private void WriteCommonInfo(FileStream fp)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(ObjProp)];
			byte[] ushortByte = new byte[2];
			byte[] intByte = new byte[4];
			byte bwOn_Button3DstyleByte = 0;
			byte bwOff_Button3DstyleByte = 0;


			// NoOfLanguage goes out as a 2-byte word and sets how many address slots follow here
			// and how many strings each text writer emits later.
			CommonConstants.BREAKWORD(ushortByte, NoOfLanguage);
			fp.Write(ushortByte, 0, 2);
			// A bool converts to byte 1 for true and 0 for false, so this byte tells a reader
			// whether Off addresses are interleaved in the table below.
			fp.WriteByte(Convert.ToByte(_bitwizardFBTag));
			fp.WriteByte(Convert.ToByte(ButtonStyle));

			// With the tag set, each language gets an On and an Off address, 8 bytes per language:
			// 2 languages give 16 bytes ordered On0, Off0, On1, Off1. Without the tag only On
			// addresses are written, 4 bytes per language.
			if (_bitwizardFBTag) {
				for (var iIndex = 0; iIndex < NoOfLanguage; iIndex++) {
					// The stream offset of every address slot is appended to the shared
					// BitMapObjectAddress list before the slot is written, so each recorded
					// position points at the first of that slot's 4 bytes. These entries
					// accumulate across every object written in the same run.
					CommonConstants.BitMapObjectAddress.Add(fp.Position);
					CommonConstants.BREAKINT(intByte, OnPictAddr[iIndex]);
					fp.Write(intByte, 0, 4);

					CommonConstants.BitMapObjectAddress.Add(fp.Position);
					CommonConstants.BREAKINT(intByte, OffPictAddr[iIndex]);
					fp.Write(intByte, 0, 4);
				}
			} else {
				for (var iIndex = 0; iIndex < NoOfLanguage; iIndex++) {
					CommonConstants.BitMapObjectAddress.Add(fp.Position);
					CommonConstants.BREAKINT(intByte, OnPictAddr[iIndex]);
					fp.Write(intByte, 0, 4);
				}
			}

			// The two border styles go out as bytes from GetButtonStyleByte, so an unlisted style
			// is stored as 0.
			fp.WriteByte(ShapeID);
			bwOn_Button3DstyleByte = GetButtonStyleByte(_bwOnTextBorder3DStyle);
			fp.WriteByte(bwOn_Button3DstyleByte);
			bwOff_Button3DstyleByte = GetButtonStyleByte(_bwOffTextBorder3DStyle);
			fp.WriteByte(bwOff_Button3DstyleByte);
			fp.WriteByte(m_Text_Alignmnet);

			// Six zero bytes follow the alignment byte, placing the ObjProp struct 6 bytes after
			// it.
			for (byte iIndex = 0; iIndex < 6; iIndex++)
				fp.WriteByte(0x00);

			// The struct is written in its raw marshalled layout, so its field order and packing
			// fix the file layout from here on.
			m_StructSize = CommonConstants.RawSerialize(ObjProp);
			fp.Write(m_StructSize, 0, m_StructSize.Length);
		}

		/// <summary>
		/// Writes the label block only when the label flag in ObjProp converts to true; otherwise
		/// it writes nothing, so a reader must test the same flag to know whether the block exists.
		/// </summary>
		private void WriteLabelInfo(FileStream fp)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(LblTextInfo)];
			byte[] arrByte = new byte[2];
	
			// Convert.ToBoolean treats any nonzero value as true.
			if (Convert.ToBoolean(ObjProp._opObjLabel)) {
				// Block order: position byte, serialized LblTextInfo, adjust byte, font struct,
				// face-name words, then per-language strings.
				fp.WriteByte(LblPosition);

				m_StructSize = CommonConstants.RawSerialize(LblTextInfo);

				// The bytes at offsets 0, 1 and 3 of the serialized text struct are run through
				// ReverseByte when the product sets IsColorReverse. This happens before the
				// two-row check below, so that check sees the reversed values.
				if (CommonConstants.ProductDataInfo.IsColorReverse) {
					m_StructSize[0] = CommonConstants.ReverseByte(m_StructSize[0]);
					m_StructSize[1] = CommonConstants.ReverseByte(m_StructSize[1]);
					m_StructSize[3] = CommonConstants.ReverseByte(m_StructSize[3]);
				}
				// When the product color table has exactly two rows, a value of 1 in any of the
				// same three bytes is stored as 100 instead; other values pass through unchanged.
				if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2) {
					if (m_StructSize[0] == 1)
						m_StructSize[0] = 100;
					if (m_StructSize[1] == 1)
						m_StructSize[1] = 100;
					if (m_StructSize[3] == 1)
						m_StructSize[3] = 100;
				}

				fp.Write(m_StructSize, 0, m_StructSize.Length);
				fp.WriteByte(LblAdjByte);

				WriteFontInfo(fp, LblFontInfo);

				// The face name is written as _fLenOfFaceName words of 2 bytes each, so
				// LblCharOfFaceName needs at least that many entries.
				for (var iIndex = 0; iIndex < LblFontInfo._fLenOfFaceName; iIndex++) {
					CommonConstants.BREAKWORD(arrByte, LblCharOfFaceName[iIndex]);
					fp.Write(arrByte, 0, 2);
				}

				// Each language string is a length byte, a font adjust byte and then that many
				// 2-byte characters: a 3-character string takes 1 + 1 + 6 = 8 bytes. Because the
				// length is a single byte, at most 255 characters can be stored per language.
				for (var jIndex = 0; jIndex < NoOfLanguage; jIndex++) {
					fp.WriteByte(LblTextLength[jIndex]);
					// Element 0 of the adjust array is written for every language, whatever the
					// value of jIndex.
					fp.WriteByte(LblTextFontAdjByte[0]);
					for (var kIndex = 0; kIndex < LblTextLength[jIndex]; kIndex++) {
						CommonConstants.BREAKWORD(arrByte, LblTextChar[jIndex][kIndex]);
						fp.Write(arrByte, 0, 2);
					}
				}
			}
		}

		/// <summary>
		/// Writes the On-state text block with the same layout as the label block but without its
		/// leading position byte and trailing adjust byte, and unconditionally. Serializing, byte
		/// adjustment, font, face name and per-language strings follow the order of WriteLabelInfo.
		/// </summary>
		private void WriteOnTextInfo(FileStream fp)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(OnTextInfo)];
			byte[] arrByte = new byte[2];

			m_StructSize = CommonConstants.RawSerialize(OnTextInfo);

			// Same adjustment of offsets 0, 1 and 3 as in the label block: reverse first, then map
			// 1 to 100 for a two-row color table.
			if (CommonConstants.ProductDataInfo.IsColorReverse) {
				m_StructSize[0] = CommonConstants.ReverseByte(m_StructSize[0]);
				m_StructSize[1] = CommonConstants.ReverseByte(m_StructSize[1]);
				m_StructSize[3] = CommonConstants.ReverseByte(m_StructSize[3]);
			}
			if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2) {
				if (m_StructSize[0] == 1)
					m_StructSize[0] = 100;
				if (m_StructSize[1] == 1)
					m_StructSize[1] = 100;
				if (m_StructSize[3] == 1)
					m_StructSize[3] = 100;
			}
			fp.Write(m_StructSize, 0, m_StructSize.Length);
			WriteFontInfo(fp, OnTextFontInfo);

			for (var iIndex = 0; iIndex < OnTextFontInfo._fLenOfFaceName; iIndex++) {
				CommonConstants.BREAKWORD(arrByte, OnTextCharOfFaceName[iIndex]);
				fp.Write(arrByte, 0, 2);
			}

			// OnTextChar[jIndex] must hold at least OnTextLength[jIndex] entries, and the adjust
			// byte is always taken from element 0.
			for (var jIndex = 0; jIndex < NoOfLanguage; jIndex++) {
				fp.WriteByte(OnTextLength[jIndex]);
				fp.WriteByte(OnTextFontAdjByte[0]);
				for (var kIndex = 0; kIndex < OnTextLength[jIndex]; kIndex++) {
					CommonConstants.BREAKWORD(arrByte, OnTextChar[jIndex][kIndex]);
					fp.Write(arrByte, 0, 2);
				}
			}
		}

		/// <summary>
		/// Off-state counterpart of WriteOnTextInfo, with an identical byte layout fed from the Off
		/// text fields.
		/// </summary>
		private void WriteOffTextInfo(FileStream fp)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(OffTextInfo)];
			byte[] arrByte = new byte[2];

			m_StructSize = CommonConstants.RawSerialize(OffTextInfo);

			// Offsets 0, 1 and 3 get the same reverse-then-remap treatment as the On-text and
			// label blocks.
			if (CommonConstants.ProductDataInfo.IsColorReverse) {
				m_StructSize[0] = CommonConstants.ReverseByte(m_StructSize[0]);
				m_StructSize[1] = CommonConstants.ReverseByte(m_StructSize[1]);
				m_StructSize[3] = CommonConstants.ReverseByte(m_StructSize[3]);
			}
			if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2) {
				if (m_StructSize[0] == 1)
					m_StructSize[0] = 100;
				if (m_StructSize[1] == 1)
					m_StructSize[1] = 100;
				if (m_StructSize[3] == 1)
					m_StructSize[3] = 100;
			}

			fp.Write(m_StructSize, 0, m_StructSize.Length);
			WriteFontInfo(fp, OffTextFontInfo);

			for (var iIndex = 0; iIndex < OffTextFontInfo._fLenOfFaceName; iIndex++) {
				CommonConstants.BREAKWORD(arrByte, OffTextCharOfFaceName[iIndex]);
				fp.Write(arrByte, 0, 2);
			}

			// One length byte, the element-0 adjust byte and the 2-byte characters for each
			// language, as in the On block.
			for (var jIndex = 0; jIndex < NoOfLanguage; jIndex++) {
				fp.WriteByte(OffTextLength[jIndex]);
				fp.WriteByte(OffTextFontAdjByte[0]);
				for (var kIndex = 0; kIndex < OffTextLength[jIndex]; kIndex++) {
					CommonConstants.BREAKWORD(arrByte, OffTextChar[jIndex][kIndex]);
					fp.Write(arrByte, 0, 2);
				}
			}
		}

		/// <summary>
		/// Writes the font struct in its raw marshalled form; ReadFontInfo reads back the same
		/// number of bytes.
		/// </summary>
		private void WriteFontInfo(FileStream fp, CommonConstants.FontInfo pFontInfo)
		{
			byte[] m_StructSize = new byte[Marshal.SizeOf(pFontInfo)];
			m_StructSize = CommonConstants.RawSerialize(pFontInfo);
			fp.Write(m_StructSize, 0, m_StructSize.Length);
		}

		/// <summary>
		/// Paints a bit button or bit lamp. The state-selection blocks fill the shared shape fields
		/// and the text string, and the switch then picks the routine that draws with them. A shape
		/// ID matching neither block leaves both strings empty and the fields as they were.
		/// </summary>
		private void DrawBitWizard(Graphics pG, Rectangle pRect)
		{
			string m_Text = "";
			string m_OffText = "";

			// A bit button without the FB tag always shows its On text and colors, whatever the
			// simulation state.
			if (_shapeID == DrawingObjects.BITBUTTON && !_bitwizardFBTag) {
				m_Text = CommonConstants.UShortArrayToString(OnTextChar[IndexSimLang]);
				// QT-capable products take true-color values directly, so FromArgb(int) also takes
				// the alpha from the top byte; other products look up red, green and blue in the
				// palette by index with alpha 255.
				if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)) {
					_shapeTextColor = Color.FromArgb((int)_onTxtTrueCol);
					_shapeFillColor = Color.FromArgb((int)_onTxtBgTrueCol);
					_shapePatternColor = Color.FromArgb((int)_onTxtPatternTrueCol);
					// Here transparency replaces the fill with Color.Transparent; the lamp branch
					// below only swaps the alpha.
					if (Transparency)
						_shapeFillColor = Color.Transparent;
				} else {
					_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 2]);
					_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
					_shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 2]);
					// On palette products the transparent fill is used only when m_BitmapDraw is
					// false; it keeps the palette color and sets alpha to _Transparency_Key.
					if (m_BitmapDraw == false) {
						if (Transparency)
							_shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
					}
				}
				GetPatternBrush(OnTextInfo._txtinfoLblTxtPatternIndex);
				// The inner rectangle is inset by the frame width on every side: a 100x40
				// rectangle at (10,10) with width 3 becomes 94x34 at (13,13). A frame wider than
				// half the size gives a negative width or height.
				_bwInnerRect = new Rectangle(pRect.X + OnTextFrameWidth, pRect.Y + OnTextFrameWidth, pRect.Width - (2 * OnTextFrameWidth), pRect.Height - (2 * OnTextFrameWidth));
				// Corner colors and frame alignment are copied from the On set into the shared
				// fields, so the drawing call below sees only the chosen state.
				_bwTopLeftColor = _bwOnTextTopLeftColor;
				_bwTopRightColor = _bwOnTextTopRightColor;
				_bwBottomLeftColor = _bwOnTextBottomLeftColor;
				_bwBottomRightColor = _bwOnTextBottomRightColor;
				_bwframeAlignment = _bwOnTextFrameAlignment;

			}


			// Lamps, and buttons with the FB tag, switch between On and Off by the simulation
			// string; only the exact value "On" selects the On state, and any other value, null
			// included, selects Off.
			if (_shapeID == DrawingObjects.BITLAMP || (_shapeID == DrawingObjects.BITBUTTON && _bitwizardFBTag)) {
				if (_bitwizardSimulation == "On") {
					m_Text = CommonConstants.UShortArrayToString(OnTextChar[IndexSimLang]);
					if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)) {
						_shapeTextColor = Color.FromArgb((int)_onTxtTrueCol);
						_shapeFillColor = Color.FromArgb((int)_onTxtBgTrueCol);
						if (Transparency) {
							// The fill keeps its RGB and takes _Transparency_Key as its alpha.
							_shapeFillColor = Color.FromArgb(_Transparency_Key, (int)_shapeFillColor.R, (int)_shapeFillColor.G, (int)_shapeFillColor.B);
						}
						_shapePatternColor = Color.FromArgb((int)_onTxtPatternTrueCol);
					} else {
						_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 2]);
						_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
						_shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 2]);
						if (m_BitmapDraw == false) {
							if (Transparency)
								_shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
						}
					}

					GetPatternBrush(OnTextInfo._txtinfoLblTxtPatternIndex);

					_bwInnerRect = new Rectangle(pRect.X + OnTextFrameWidth, pRect.Y + OnTextFrameWidth, pRect.Width - (2 * OnTextFrameWidth), pRect.Height - (2 * OnTextFrameWidth));
					_bwTopLeftColor = _bwOnTextTopLeftColor;
					_bwTopRightColor = _bwOnTextTopRightColor;
					_bwBottomLeftColor = _bwOnTextBottomLeftColor;
					_bwBottomRightColor = _bwOnTextBottomRightColor;
					_bwframeAlignment = _bwOnTextFrameAlignment;
				}
                else {
                    // The Off text goes into m_OffText, not m_Text, and the switch below passes
                    // that string for the Off state.
                    m_OffText = CommonConstants.UShortArrayToString(OffTextChar[IndexSimLang]);
					if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)) {
						_shapeFillColor = Color.FromArgb((int)_oFFTxtBgTrueCol);
						_shapeTextColor = Color.FromArgb((int)_oFFTxtTrueCol);
						_shapePatternColor = Color.FromArgb((int)_oFFTxtPatternTrueCol);
						if (Transparency) {
							_shapeFillColor = Color.FromArgb(_Transparency_Key, (int)_shapeFillColor.R, (int)_shapeFillColor.G, (int)_shapeFillColor.B);
							// With transparency on a QT product the Off border style is set to
							// None on the object itself, so the change persists after this draw
							// and into later saves.
							OffTextBorderStyle = RectBorderStyle.None;
						}
					} else {
						_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 2]);
						_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 2]);
						_shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 2]);
						if (m_BitmapDraw == false) {
							if (Transparency)
								_shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 2]);
						}
					}
					GetPatternBrush(OffTextInfo._txtinfoLblTxtPatternIndex);
					_bwInnerRect = new Rectangle(pRect.X + OffTextFrameWidth, pRect.Y + OffTextFrameWidth, pRect.Width - (2 * OffTextFrameWidth), pRect.Height - (2 * OffTextFrameWidth));
					_bwTopLeftColor = _bwOffTextTopLeftColor;
					_bwTopRightColor = _bwOffTextTopRightColor;
					_bwBottomLeftColor = _bwOffTextBottomLeftColor;
					_bwBottomRightColor = _bwOffTextBottomRightColor;
					_bwframeAlignment = _bwOffTextFrameAlignment;
				}
			}

			// ButtonStyle is cast to WizardDrawStyle; the three plain shapes share DrawBWShape,
			// and a value outside the listed cases draws nothing.
			switch ((CommonConstants.WizardDrawStyle)ButtonStyle) {
				case CommonConstants.WizardDrawStyle.RECTANGLE:
				case CommonConstants.WizardDrawStyle.ELLIPSE:
				case CommonConstants.WizardDrawStyle.ROUNDEDRECTANGLE:
					// The same shape-ID test as above decides between the On and Off text, font
					// and border style.
					if (_shapeID == DrawingObjects.BITLAMP || (_shapeID == DrawingObjects.BITBUTTON && _bitwizardFBTag)) {
						if (_bitwizardSimulation == "On")
							DrawBWShape(pG, pRect, m_Text, OnTextMappedFont, OnTextBorderStyle);
						else
							DrawBWShape(pG, pRect, m_OffText, OffTextMappedFont, OffTextBorderStyle);
					}

					// Untagged buttons always draw with the On text, font and border style,
					// matching the state chosen earlier.
					if (_shapeID == DrawingObjects.BITBUTTON && !_bitwizardFBTag)
						DrawBWShape(pG, pRect, m_Text, OnTextMappedFont, OnTextBorderStyle);

					break;
				case CommonConstants.WizardDrawStyle.INVISIBLE:
					DrawInvisible(pG, pRect);
					break;
				case CommonConstants.WizardDrawStyle.BITMAP:
				case CommonConstants.WizardDrawStyle.USERDEFINEDIMAGES:
				case CommonConstants.WizardDrawStyle.FROMPICTURELIBRARY:
				case CommonConstants.WizardDrawStyle.FLIPPABLE:
					DrawBitmap(pG, pRect);
					break;
			}
		}

		/// <summary>
		/// Paints simple and navigation buttons. It follows the same On/Off selection as
		/// DrawBitWizard but keys it on Simulation instead of _bitwizardSimulation, sets m_Text in
		/// both states, and sends each plain shape to its own drawing routine.
		/// </summary>
		private void DrawSimpleAndNavigationButton(Graphics pG, Rectangle pRect)
		{
			string m_Text = "";

			// Only the exact string "On" selects the On colors, text and frame; every other value
			// selects Off.
			if (Simulation == "On") {
				if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)) {
					_shapeTextColor = Color.FromArgb((int)_onTxtTrueCol);
					_shapeFillColor = Color.FromArgb((int)_onTxtBgTrueCol);
					_shapePatternColor = Color.FromArgb((int)_onTxtPatternTrueCol);
					if (Transparency)
						_shapeFillColor = Color.Transparent;
				} else {
					_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoTxtColIndex, 2]);
					_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
					_shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtPatternColIndex, 2]);
					if (m_BitmapDraw == false) {
						if (Transparency)
							_shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OnTextInfo._txtinfoLblTxtBgColIndex, 2]);
					}
				}

				GetPatternBrush(OnTextInfo._txtinfoLblTxtPatternIndex);

				_bwInnerRect = new Rectangle(pRect.X + OnTextFrameWidth, pRect.Y + OnTextFrameWidth, pRect.Width - (2 * OnTextFrameWidth), pRect.Height - (2 * OnTextFrameWidth));
				_bwTopLeftColor = _bwOnTextTopLeftColor;
				_bwTopRightColor = _bwOnTextTopRightColor;
				_bwBottomLeftColor = _bwOnTextBottomLeftColor;
				_bwBottomRightColor = _bwOnTextBottomRightColor;
				_bwframeAlignment = _bwOnTextFrameAlignment;
				m_Text = CommonConstants.UShortArrayToString(OnTextChar[IndexSimLang]);
			} else {
				if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)) {
					_shapeTextColor = Color.FromArgb((int)_oFFTxtTrueCol);
					_shapeFillColor = Color.FromArgb((int)_oFFTxtBgTrueCol);
					_shapePatternColor = Color.FromArgb((int)_oFFTxtPatternTrueCol);
					// As in DrawBitWizard's Off branch, a transparent QT button loses its Off
					// border style for good, while the fill becomes fully transparent here rather
					// than keyed.
					if (Transparency) {
						_shapeFillColor = Color.Transparent;
						OffTextBorderStyle = RectBorderStyle.None;
					}
				} else {
					_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoTxtColIndex, 2]);
					_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 2]);
					_shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtPatternColIndex, 2]);
					if (m_BitmapDraw == false) {
						if (Transparency)
							_shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 0], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 1], CommonConstants.ProductDataInfo.ColorArray[OffTextInfo._txtinfoLblTxtBgColIndex, 2]);
					}
				}
				// Pattern brush, inset rectangle, corner colors and alignment come from the Off
				// set, so a drawing routine sees the Off frame only in this state.
				GetPatternBrush(OffTextInfo._txtinfoLblTxtPatternIndex);
				_bwInnerRect = new Rectangle(pRect.X + OffTextFrameWidth, pRect.Y + OffTextFrameWidth, pRect.Width - (2 * OffTextFrameWidth), pRect.Height - (2 * OffTextFrameWidth));
				_bwTopLeftColor = _bwOffTextTopLeftColor;
				_bwTopRightColor = _bwOffTextTopRightColor;
				_bwBottomLeftColor = _bwOffTextBottomLeftColor;
				_bwBottomRightColor = _bwOffTextBottomRightColor;
				_bwframeAlignment = _bwOffTextFrameAlignment;
				m_Text = CommonConstants.UShortArrayToString(OffTextChar[IndexSimLang]);

			}

			// Only the rectangle routine receives a border style; ellipse and rounded-rectangle
			// calls pass just the text and font, and an unlisted style value draws nothing.
			switch ((CommonConstants.WizardDrawStyle)ButtonStyle) {
				case CommonConstants.WizardDrawStyle.RECTANGLE:
					if (Simulation == "On")
						DrawRect(pG, pRect, m_Text, OnTextMappedFont, OnTextBorderStyle);
					else
						DrawRect(pG, pRect, m_Text, OffTextMappedFont, OffTextBorderStyle);
					break;
				case CommonConstants.WizardDrawStyle.ELLIPSE:
					if (Simulation == "On")
						DrawCircle(pG, pRect, m_Text, OnTextMappedFont);
					else
						DrawCircle(pG, pRect, m_Text, OffTextMappedFont);
					break;
				case CommonConstants.WizardDrawStyle.ROUNDEDRECTANGLE:
					if (Simulation == "On")
						DrawRoundedRectangle(pG, pRect, m_Text, OnTextMappedFont);
					else
						DrawRoundedRectangle(pG, pRect, m_Text, OffTextMappedFont);
					break;
				case CommonConstants.WizardDrawStyle.INVISIBLE:
					DrawInvisible(pG, pRect);
					break;
				case CommonConstants.WizardDrawStyle.BITMAP:
				case CommonConstants.WizardDrawStyle.USERDEFINEDIMAGES:
				case CommonConstants.WizardDrawStyle.FROMPICTURELIBRARY:
				case CommonConstants.WizardDrawStyle.FLIPPABLE:
					DrawBitmap(pG, pRect);
					break;
			}
		}
		#endregion
	}
}
