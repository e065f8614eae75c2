/*
 * Allocates the per-state storage of a word button or word lamp and draws the control for its
 * current state. The draw methods index the arrays that AllocateMemory creates: by CurrState, and
 * for text by CurrState and IndexSimLang. DrawWordWizard resolves text, fill and gradient colors
 * into the shared _shape* fields. It then dispatches on the state's button style to a shape
 * drawer, an invisible drawer or one of two picture drawers. The picture drawers keep one cached
 * Picture or AdvancedPicture, chosen by whether the product is color-reverse or two-color, and
 * point it at the current state's file name on each draw.
 */
using System;
using System.Drawing;
using System.IO;

namespace ClassList
{
	public partial class WordWizard : Rectangular
	{
		/// <summary>
		/// Most arrays get one entry per state from ComProp.btNoOfStates, but the text character
		/// and text length tables use Constants.MAX_NO_OF_STATES, and the language dimension is
		/// Constants.MAX_LANG. Calling this again replaces every array and discards earlier
		/// contents.
		/// </summary>
		private void AllocateMemory()
		{
			_wwPictStateButtonAddr = new int[ComProp.btNoOfStates, Constants.MAX_LANG];
			_wwLowLimit = new ushort[ComProp.btNoOfStates];
			_wwHighLimit = new ushort[ComProp.btNoOfStates];

			_wwBtnStyle = new byte[ComProp.btNoOfStates];
			_wwTextCol = new byte[ComProp.btNoOfStates];
			_wbStateTextTrueColor = new uint[ComProp.btNoOfStates];
			_wbStateTextTrueBackgroundColor = new uint[ComProp.btNoOfStates];
			
			_wwTextBGColor = new byte[ComProp.btNoOfStates];
			_wwGradientCheck = new bool[ComProp.btNoOfStates];
			_wwOnClickActionCheck = new string[ComProp.btNoOfStates];
			_wwMouseHoverCheck = new bool[ComProp.btNoOfStates];
			_gradientTrueCol = new uint[ComProp.btNoOfStates];
			_onClickActionTrueCol = new uint[ComProp.btNoOfStates];
			_MouseHoverTrueCol = new uint[ComProp.btNoOfStates];

			_wwTextBottamRightColor = new byte[ComProp.btNoOfStates];
			_wwTextBottamLeftColor = new byte[ComProp.btNoOfStates];
			_wwTextTopLeftColor = new byte[ComProp.btNoOfStates];
			_wwTextTopRightColor = new byte[ComProp.btNoOfStates];
			_wwBorderColor = new byte[ComProp.btNoOfStates];

			_wwPictAddr = new int[ComProp.btNoOfStates];
			_wwTextCheck = new bool[ComProp.btNoOfStates];

			_wwTextChar = new UInt16[Constants.MAX_NO_OF_STATES][][];
			_wwTextCharOfFaceName = new Int16[ComProp.btNoOfStates][];
			// This array is sized from _wwComProp rather than ComProp.
			_wwTextFont = new CommonConstants.FontInfo[_wwComProp.btNoOfStates];
			_wwTextLength = new byte[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];
			_wwLabelTextLength = new byte[Constants.MAX_LANG];
			_wwLabelTextChar = new UInt16[Constants.MAX_LANG][];
			_wwTextMappedFont = new Font[ComProp.btNoOfStates];
			_wwTL4ES = new CommonConstants.TaskListInfo4ES[ComProp.btNoOfStates];
			_wwReleaseTaskID = new int[ComProp.btNoOfStates][];
			_wwPressTaskID = new int[ComProp.btNoOfStates][];
			_wwPressedTaskID = new int[ComProp.btNoOfStates][];

			_wwBorder3DStyle = new RectBorderStyle[ComProp.btNoOfStates];
			_wwFrameAllignmentValue = new byte[ComProp.btNoOfStates];


			// Task ID lists start as empty arrays, not null, so code walking them sees zero tasks.
			// Every state's border starts as Raised.
			for (int i = 0; i < ComProp.btNoOfStates; i++)
			{
				_wwReleaseTaskID[i] = new int[0];
				_wwPressTaskID[i] = new int[0];
				_wwPressedTaskID[i] = new int[0];
				_wwBorder3DStyle[i] = RectBorderStyle.Raised;
			}
			// Only the language level is created here, so each _wwTextChar[state][lang] stays null
			// until text is assigned.
			for (int i = 0; i < Constants.MAX_NO_OF_STATES; i++)
			{
				_wwTextChar[i] = new UInt16[Constants.MAX_LANG][];
			}
			_wwCondTL.btIndirectAddrOfTask = new byte[6];

		}
		/// <summary>
		/// Only WORDBUTTON and WORDLAMP resolve colors and text, and the two branches run the same
		/// steps. For any other shape ID, sTextChar stays empty and the colors keep their previous
		/// values, but the style switch still runs.
		/// </summary>
		private void DrawWordWizard(Graphics pG, Rectangle pRect)
		{
			string sTextChar = "";

			// Saved so the temporary two-color remap of the background index below can be undone
			// once the colors are resolved.
			byte tempTextBGColor;
			tempTextBGColor = _wwTextBGColor[CurrState];

			uint tempTextBGTrueColor;
			tempTextBGTrueColor = _wbStateTextTrueBackgroundColor[CurrState];

			// Text String
			if (this._shapeID == DrawingObjects.WORDBUTTON)
			{
                // A two-entry palette has only rows 0 and 1, so a stored index of 100 is read as 1
                // while the colors are resolved. For example, 100 becomes 1 here and goes back to
                // 100 at the restore step.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (_wwTextBGColor[CurrState] == 100)
                        _wwTextBGColor[CurrState] = 1;
                }
				// QT products store a full 32-bit ARGB value per state. Other products store
				// palette indexes, whose RGB comes from ColorArray columns 0 to 2 and gives an
				// opaque color.
				if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
				{
					_shapeTextColor = Color.FromArgb((int)StateTextTrueColor[CurrState]);
					_shapeFillColor = Color.FromArgb((int)StateTextTrueBackgroundColor[CurrState]);
					// Transparency keeps the fill's RGB and replaces only its alpha with
					// _Transparency_Key.
					if (Transparency)
					{
						_shapeFillColor = Color.FromArgb(_Transparency_Key, _shapeFillColor.R, _shapeFillColor.G, _shapeFillColor.B);
					}
				}
				else
				{
					_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 0], 
														  CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 1], 
														  CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 2]
														 );
					_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 0], 
														  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 1], 
														  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 2]
														 );
					// For palette products the alpha override is skipped while m_BitmapDraw is
					// set, which leaves the fill opaque.
					if (!m_BitmapDraw)
					{
						if (Transparency)
						{
							_shapeFillColor = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 0],
															  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 1],
															  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 2]
															 );
						}
					}
				}

                // Both arms of the condition make the same ARGB conversion, so the gradient is the
                // stored true color for every product.
                _shapeGradientFillTrueColor = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) ? Color.FromArgb((int)GradientTrueCol[CurrState]) : 
					Color.FromArgb((int)GradientTrueCol[CurrState]);
                

				// These assignments share the corner color arrays by reference rather than copying
				// them.
				_wwTopLeftColor = _wwTextTopLeftColor;
				_wwTopRightColor = _wwTextTopRightColor;
				_wwBottamLeftColor = _wwTextBottamLeftColor;
				_wwBottamRightColor = _wwTextBottamRightColor;
				_wwBorderColor = _wwBorderColor;

                // Undoes the remap: a value of 1 is put back to the saved index. If the saved
                // index was already 1, this writes 1 again and nothing changes.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (_wwTextBGColor[CurrState] == 1)
                        _wwTextBGColor[CurrState] = tempTextBGColor;
                }
				// Text is read only when the state's text flag is set, in the current simulation
				// language. Otherwise the shape is drawn with an empty string.
				if (_wwTextCheck[CurrState])
				{
					sTextChar = CommonConstants.UShortArrayToString(TextChar[CurrState][IndexSimLang]);
				}
				// Transparency overrides the gradient color that was resolved above.
				if (Transparency)
				{
					_shapeGradientFillTrueColor = System.Drawing.Color.Transparent;
				}
			}
			else if (this._shapeID == DrawingObjects.WORDLAMP)
			{
                // Same two-color remap, color resolution and restore as the word-button branch.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (_wwTextBGColor[CurrState] == 100)
                        _wwTextBGColor[CurrState] = 1;
                }

				if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
				{
					_shapeTextColor = Color.FromArgb((int)StateTextTrueColor[CurrState]);
					_shapeFillColor = Color.FromArgb((int)StateTextTrueBackgroundColor[CurrState]);
					if (Transparency)
					{
						_shapeFillColor = Color.FromArgb(_Transparency_Key, _shapeFillColor.R, _shapeFillColor.G, _shapeFillColor.B);
					}
				}
				else
				{
					_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 0], 
														  CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 1], 
														  CommonConstants.ProductDataInfo.ColorArray[TextColor[CurrState], 2]
														 );
					_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 0], 
														  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 1], 
														  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 2]
														 );
					if (!m_BitmapDraw)
					{
						if (Transparency)
						{
							_shapeFillColor = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 0],
															  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 1],
															  CommonConstants.ProductDataInfo.ColorArray[TextBGColor[CurrState], 2]
															 );
						}
					}
				}

                _shapeGradientFillTrueColor = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) ? Color.FromArgb((int)GradientTrueCol[CurrState]) : Color.FromArgb((int)GradientTrueCol[CurrState]);

				_wwTopLeftColor = _wwTextTopLeftColor;
				_wwTopRightColor = _wwTextTopRightColor;
				_wwBottamLeftColor = _wwTextBottamLeftColor;
				_wwBottamRightColor = _wwTextBottamRightColor;
				_wwBorderColor = _wwBorderColor;

                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (_wwTextBGColor[CurrState] == 1)
                        _wwTextBGColor[CurrState] = tempTextBGColor;
                }

                if (_wwTextCheck[CurrState])
				{
					sTextChar = CommonConstants.UShortArrayToString(TextChar[CurrState][IndexSimLang]);
				}
				if (Transparency)
				{
					_shapeGradientFillTrueColor = System.Drawing.Color.Transparent;
				}

			}
			// Styles 0 to 2 draw a shape with text. The bitmap and picture-library styles use the
			// per-state picture file names, and the user-defined and flippable styles use the
			// per-state file names. A value that matches no case draws nothing.
			switch ((WizardDrawStyle)ButtonStyle[CurrState])
			{
				case WizardDrawStyle.RECTANGLE://0 
				case WizardDrawStyle.ELLIPSE://1 
				case WizardDrawStyle.ROUNDEDRECTANGLE://2 

					DrawWWShape(pG, pRect, sTextChar);
					break;
				case WizardDrawStyle.INVISIBLE:
					DrawInvisible(pG, pRect);
					break;
				case WizardDrawStyle.BITMAP:
				case WizardDrawStyle.FROMPICTURELIBRARY:

					DrawPicImage(pG, pRect);
					break;
				case WizardDrawStyle.USERDEFINEDIMAGES:
				case WizardDrawStyle.FLIPPABLE:

					DrawUserImage(pG, pRect);
					break;
			}

		}

		/// <summary>
		/// Copies pRect's corners into the shape fields that the picture object reads. The loop
		/// runs over the length of _wwFileName, and each pass whose _wwPicFileName[i] is non-null
		/// draws the current state's picture.
		/// </summary>
		private void DrawPicImage(Graphics pG, Rectangle pRect)
		{
			_shapeTL.X = pRect.Left;
			_shapeTL.Y = pRect.Top;
			_shapeBR.X = pRect.Right;
			_shapeBR.Y = pRect.Bottom;
			Rectangle pTextRect = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;

			for (int i = 0; i < _wwFileName.Length; i++)
			{
				if (_wwPicFileName[i] != null)
				{
					// The name is rebuilt only when it is non-empty and differs from the name held
					// by the cached picture, so repeated draws of the same state do no file work.
					if (_wwPicFileName[CurrState] != null && _wwPicFileName[CurrState] != "")
					{
	                    if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
						{
							//For ColorReverse products, when the state is changed, assigning the old
							//filename to _wwPict object.
							if (_wwPict != null)
								if (_wwPict.ImageName != _wwPicFileName[CurrState])
								{
									// Rejoins the directory with the text after the last
									// backslash. For example, C:\img\a.bmp gives a.bmp and C:\img,
									// and rejoins to the same path. A bare a.bmp has no backslash,
									// so the whole string is kept, and FileInfo resolves it
									// against the current directory.
									string tempName = _wwPicFileName[CurrState].Substring(_wwPicFileName[CurrState].LastIndexOf(@"\") + 1);
									FileInfo fInfo = new FileInfo(_wwPicFileName[CurrState]);
									String path = fInfo.Directory.ToString();
									_wwPicFileName[CurrState] = path + @"\" + tempName;
									string[] splitPath = tempName.Split('.');
									_wwPict.ImageName = _wwPicFileName[CurrState];
								}
						}
						else
						{
							if (_wwAddPict != null)
								if (_wwAddPict.ImageName != _wwPicFileName[CurrState])
								{
									string tempName = _wwPicFileName[CurrState].Substring(_wwPicFileName[CurrState].LastIndexOf(@"\") + 1);
									FileInfo fInfo = new FileInfo(_wwPicFileName[CurrState]);
									String path = fInfo.Directory.ToString();
									_wwPicFileName[CurrState] = path + @"\" + tempName;
									_wwAddPict.ImageName = _wwPicFileName[CurrState];
									// AdvancedPicture also records the new name as OldImageName.
									_wwAddPict.OldImageName = _wwPicFileName[CurrState];
								}
						}
					}
					// Color-reverse and two-color products draw through a plain Picture. Others
					// draw through AdvancedPicture, which also takes _wwFlag as its mouse-up and
					// picture-changed flags. The cached object is created on first use and reused
					// afterwards.
					if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
					{
						if (_wwPict == null)
							_wwPict = new Picture();

						_wwPict.ImageName = _wwPicFileName[CurrState];
						_wwPict.ShapeTL = ShapeTL;
						_wwPict.ShapeBR = ShapeBR;
						_wwPict.Draw(pG);
					}
					else
					{
						if (_wwAddPict == null)
							_wwAddPict = new AdvancedPicture();

						_wwAddPict.ImageName = _wwPicFileName[CurrState];
						_wwAddPict.ShapeTL = ShapeTL;
						_wwAddPict.ShapeBR = ShapeBR;
						_wwAddPict.MouseUpFlag = _wwFlag;
						_wwAddPict.PictureChanged = _wwFlag;
						_wwAddPict.Draw(pG);

					}
				}
			}
		}

		/// <summary>
		/// Follows the same flow as DrawPicImage but reads _wwFileName and draws once, not in a
		/// loop. For color-reverse or two-color products it redirects the file to a _T bitmap
		/// variant. It tests the product with ProductIdentifier, while DrawPicImage uses
		/// ProductDataInfo.iProductID.
		/// </summary>
		private void DrawUserImage(Graphics pG, Rectangle pRect)
		{
			_shapeTL.X = pRect.Left;
			_shapeTL.Y = pRect.Top;
			_shapeBR.X = pRect.Right;
			_shapeBR.Y = pRect.Bottom;
			Rectangle hRect = new Rectangle(pRect.X, pRect.Y, pRect.Width, pRect.Height / 2);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			if (_wwFileName != null)
			{
				if (_wwFileName[CurrState] != null && _wwFileName[CurrState] != "")
				{
                    if ((CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier)))
					{
                        // The XML name is set from the current file name only while it is null, so
                        // the first name seen for a state is kept.
                        if (_wwFileNameXML[(int)CurrState] == null)
                            _wwFileNameXML[(int)CurrState] = _wwFileName[(int)CurrState];

						//For ColorReverse products, when the state is changed, assigning the old
						//filename to _wwPict object.
						if (_wwPict != null)
							if (_wwPict.ImageName != _wwFileName[CurrState])
							{
								string tempName = _wwFileName[CurrState].Substring(_wwFileName[CurrState].LastIndexOf(@"\") + 1);
								FileInfo fInfo = new FileInfo(_wwFileName[CurrState]);
								String path = fInfo.Directory.ToString();
								// Keeps the text before the first dot, so btn.bmp gives btn.
								// Unless that base already has the _T form, the file becomes
								// path\Picture\btn plus UnderscoreTBmp, or path\btn plus
								// UnderscoreTBmp when the directory already contains \Picture.
								string[] splitPath = tempName.Split('.');
								tempName = splitPath[0];
								if (!(CommonConstants.IsFileNameContains_T(tempName)))
								{
									if (!(path.Contains(@"\Picture")))
										_wwFileName[CurrState] = path + @"\Picture\" + tempName + CommonConstants.UnderscoreTBmp;
									else
										_wwFileName[CurrState] = path + @"\" + tempName + CommonConstants.UnderscoreTBmp;
								}
								_wwPict.ImageName = _wwFileName[CurrState];
							}

					}
					else
					{
						if (_wwAddPict != null)
							if (_wwAddPict.ImageName != _wwFileName[CurrState])
							{
								string tempName = _wwFileName[CurrState].Substring(_wwFileName[CurrState].LastIndexOf(@"\") + 1);
								FileInfo fInfo = new FileInfo(_wwFileName[CurrState]);
								String path = fInfo.Directory.ToString();
								_wwFileName[CurrState] = path + @"\" + tempName;
								_wwAddPict.ImageName = _wwFileName[CurrState];

								_wwAddPict.OldImageName = _wwFileName[CurrState];
							}
					}
				}

                // This runs whenever the file name array exists, even when the current entry is
                // null or empty, and the picture object receives that name as it is.
                if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
				{
					if (_wwPict == null)
						_wwPict = new Picture();
					_wwPict.ImageName = _wwFileName[CurrState];
					_wwPict.ShapeTL = ShapeTL;
					_wwPict.ShapeBR = ShapeBR;
					_wwPict.Draw(pG);
				}
				else
				{
					if (_wwAddPict == null)
						_wwAddPict = new AdvancedPicture();

                    _wwAddPict.ImageName = _wwFileName[CurrState];
					_wwAddPict.ShapeTL = ShapeTL;
					_wwAddPict.ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);
					_wwAddPict.MouseUpFlag = _wwFlag;
					_wwAddPict.PictureChanged = _wwFlag;
					_wwAddPict.Draw(pG);

				}
			}
		}
		/// <summary>
		/// With the label enabled, 20 pixels are taken from the shape for the label strip. A true
		/// LabelPosition keeps the shape at the top: an 80-high rect gives a 60-high shape at Top
		/// and the label at Bottom-20. A false LabelPosition moves the shape down 20. Only the
		/// rectangle style passes a border style, and the label is drawn after the shape.
		/// </summary>
		private void DrawWWShape(Graphics pG, Rectangle pRect, string pStrText)
		{
			if (Convert.ToBoolean(ComProp.btLabelCheck))
			{
				Rectangle wwRect;
				if (Convert.ToBoolean(LabelPosition))
					wwRect = new Rectangle(pRect.Left, pRect.Top, pRect.Width, pRect.Height - 20);
				else
					wwRect = new Rectangle(pRect.Left, pRect.Top + 20, pRect.Width, pRect.Height - 20);
				{
					// Styles other than 0 to 2 draw no shape here, though the label is still
					// drawn.
					switch ((WizardDrawStyle)ButtonStyle[CurrState])
					{
						case WizardDrawStyle.RECTANGLE://0 
							DrawRect(pG, wwRect, pStrText, false, TextMappedFont[CurrState], BorderStyle[CurrState]);
							break;
						case WizardDrawStyle.ELLIPSE://1 
						    DrawCircle(pG, wwRect, pStrText, false, TextMappedFont[CurrState]);
							break;
						case WizardDrawStyle.ROUNDEDRECTANGLE://2 
							DrawRoundedRectangle(pG, wwRect, pStrText, false, TextMappedFont[CurrState]);
							break;
					}
				}

				DrawLabel(pG, pRect);
			}
			else
			{
				switch ((WizardDrawStyle)ButtonStyle[CurrState])
				{
					case WizardDrawStyle.RECTANGLE://0 
						DrawRect(pG, pRect, pStrText, false, TextMappedFont[CurrState], BorderStyle[CurrState]);
						break;
					case WizardDrawStyle.ELLIPSE://1 
                        DrawCircle(pG, pRect, pStrText, false, TextMappedFont[CurrState]);
						break;
					case WizardDrawStyle.ROUNDEDRECTANGLE://2 
						DrawRoundedRectangle(pG, pRect, pStrText, false, TextMappedFont[CurrState]);
						break;
				}
			}
		}
		/// <summary>
		/// Label colors always come from the palette, even for QT products, and they overwrite the
		/// shared text and fill colors set by DrawWordWizard.
		/// </summary>
		private void DrawLabel(Graphics pG, Rectangle pRect)
		{
			_shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 0], CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 1], CommonConstants.ProductDataInfo.ColorArray[LabelTextColor, 2]);
			_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[LabelBGColor, 0], CommonConstants.ProductDataInfo.ColorArray[LabelBGColor, 1], CommonConstants.ProductDataInfo.ColorArray[LabelBGColor, 2]);
			string pLabelText = CommonConstants.UShortArrayToString(LabelTextChar[IndexSimLang]);
			Rectangle wwRect;
			if (Convert.ToBoolean(LabelPosition))
			{
				// The bottom label fills the last 20 pixels and is always drawn. The top label is
				// drawn only when the rect is taller than 20.
				wwRect = new Rectangle(pRect.Left, (pRect.Bottom - 20), pRect.Width, 20);
				DrawRect(pG, wwRect, pLabelText, true, LabelTextMappedFont, RectBorderStyle.None);
			}
			else
			{
				wwRect = new Rectangle(pRect.Left, pRect.Top, pRect.Width, 20);
				if (wwRect.Height < pRect.Height)
					DrawRect(pG, wwRect, pLabelText, true, LabelTextMappedFont, RectBorderStyle.None);
			}
			// After drawing, the font is converted to a log font so its face name can be stored as
			// 16-bit values in an array sized by _fLenOfFaceName.
			CommonConstants.ConvertFontToLogFont(LabelTextMappedFont, _wwLabelTextLogFont, ref _wwLabelFont);

			_wwLabelCharOfFaceName = new Int16[_wwLabelFont._fLenOfFaceName];
			CommonConstants.StringToShortArray(_wwLabelTextLogFont.lfFaceName, _wwLabelCharOfFaceName);

			// The device context has to be released before this Graphics is used again, because
			// GDI+ rejects drawing calls on it while the handle is held.
			IntPtr hdcLabel = pG.GetHdc();
			GetTextMetrics(hdcLabel, _wwLabelTextTextMetric);

			// ConvertFontToLogFont has set the point size; its height is the negative character
			// height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.
			pG.ReleaseHdc();
		}
	}
}
