/*
 * Adds navigation bit buttons (Next, Prev and, on the Prev screen, an extra Exit) to the screen,
 * using fixed bounds chosen by product family. Two families go through
 * SetPropertiesOfBitButtonObject, which receives the caption and the shared _objZLevel counter;
 * the counter is advanced after each button. All other products build BitWizard shapes directly.
 * Each one is appended to _screenShapes, given default properties, bounds by product, text-style
 * settings and a caption, then drawn into a memory graphics context that spans the
 * Prizm3ScreenStructure bounds. That context is disposed at the end, and these buttons use fixed z
 * levels 1 and 2 rather than the counter.
 */
using System;
namespace ClassList
{
	public partial class Screen
	{
		/// <summary>
		/// piScreenNo selects the button set: 64957 gives Prev plus Exit, and 64956 or 64958,
		/// depending on the product test, gives Next. Any other screen number adds no button in the
		/// first two branches.
		/// </summary>
		public void AddDisplayResltOnScreen(int piProductId, int piScreenNo)
		{
			if (CommonConstants.IsProductCompatibleWith4043(piProductId))
			{
				if (piScreenNo == 64956)						// Next 
				{
					SetPropertiesOfBitButtonObject(240, 1, 2, 83, 267, 5, 229, "Next", _objZLevel, 0, 0, piProductId);
				}
				else if (piScreenNo == 64957)					// Prev 
				{
					SetPropertiesOfBitButtonObject(240, 1, 2, 83, 267, 5, 229, "Prev", _objZLevel, 0, 0, piProductId);
					// The counter is bumped between the two calls so Prev and Exit get distinct z
					// levels. For example, starting at 5, Prev gets 5 and Exit gets 6, and the
					// increment after the branch leaves the counter at 7.
					_objZLevel++;
					SetPropertiesOfBitButtonObject(240, 1, 2, 475, 267, 397, 229, "Exit", _objZLevel, 0, 0, piProductId);
				}
				// This runs for every screen number, including ones that added no button here.
				_objZLevel++;
			}
			else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
			{
				if (piScreenNo == 64956)						// Next 
				{
					SetPropertiesOfBitButtonObject(240, 1, 2, 97, 474, 5, 429, "Next", _objZLevel, 0, 0, piProductId);
				}
				else if (piScreenNo == 64957)					// Prev 
				{
					SetPropertiesOfBitButtonObject(240, 1, 2, 97, 474, 5 , 429, "Prev", _objZLevel, 0, 0, piProductId);
					_objZLevel++;
					SetPropertiesOfBitButtonObject(240, 1, 2, 793, 474, 701, 429, "Exit", _objZLevel, 0, 0, piProductId);
				}
				_objZLevel++;
			}
			else
			{
				Shape.EV3Shape lobjEV3Shape = new Shape.EV3Shape();
				BitWizard objBitButton;
				// The drawing target covers the whole screen rectangle, and every button built in
				// this branch is drawn into it.
				System.Drawing.Graphics objContext = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
				objBitButton = new BitWizard();
				// The button is appended before its properties are set, so it stays in the list
				// even when no product test below assigns it bounds or a caption. The reference is
				// then configured in place.
				_screenShapes.Add(objBitButton);						// Add it to the Prizm3Screen object 
				((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
				objBitButton.SetDefaultProperties();
				objBitButton.ShapeName = "Bit Button";
				objBitButton._shapeID = DrawingObjects.BITBUTTON;
				// Bounds and captions in this branch are chosen from
				// CommonConstants.ProductIdentifier, while the non-Ethernet branch tests
				// piProductId instead.
				if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))	// SONOMA
				{
					if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
					{
						if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
						{
							objBitButton.SetBottomRight(150, 471);
							objBitButton.SetTopLeft(10, 396);
						}
						else if (CommonConstants.ProductIdentifier == 1281)
						{
							objBitButton.SetBottomRight(151, 593);
							objBitButton.SetTopLeft(11, 518);
						}
						else
						{
							objBitButton.SetBottomRight(57, 236);
							objBitButton.SetTopLeft(4, 224);
						}
						// The caption is set only when the screen number matches; otherwise
						// SetBitButtonValues is not called for this button.
						if (piScreenNo == 64957)						// Prev 
						{
							objBitButton.SetBitButtonValues("Prev", piProductId);
						}
						else if (piScreenNo == 64956)							// Next 
						{
							objBitButton.SetBitButtonValues("Next", piProductId);
						}
					}

					// This test is not exclusive with the one above, so a product matching both
					// ends up with these bounds. On screen 64958 it also gets the Next caption.
					if (CommonConstants.IsProductCompatibleWith4057(CommonConstants.ProductIdentifier))
					{
						objBitButton.SetBottomRight(57, 236);
						objBitButton.SetTopLeft(4, 224);
						if (piScreenNo == 64957)						// Prev 
						{
							objBitButton.SetBitButtonValues("Prev", piProductId);
						}
						else if (piScreenNo == 64958)							// Next 
						{
							objBitButton.SetBitButtonValues("Next", piProductId);
						}
					}

					objBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
					objBitButton.ButtonStyle = 2;				// BUTTONSTYLE_TEXT
					objBitButton.SetFillColor(System.Drawing.Color.Black);
					objBitButton.LblPosition = 0;
					objBitButton.LanguageIndex = 0;
					// The Prev or Next button takes fixed z level 1 and the Exit button takes 2,
					// and neither touches _objZLevel.
					objBitButton._shapeZLevel = 1;
					objBitButton.Draw(objContext);
					// Only the Prev screen gets a second button, Exit, which is built the same way
					// and placed by the same product tests.
					if (piScreenNo == 64957)
					{
						objBitButton = new BitWizard();
						_screenShapes.Add(objBitButton);												// Add it to the Prizm3Screen Object
						((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
						objBitButton.SetDefaultProperties();
						objBitButton.ShapeName = "Bit Button";
						objBitButton._shapeID = DrawingObjects.BITBUTTON;
						if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))	// SONOMA
						{
							if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
							{
								objBitButton.SetBottomRight(791, 471);
								objBitButton.SetTopLeft(651, 396);
							}
							else if (CommonConstants.ProductIdentifier == 1281)
							{
								objBitButton.SetBottomRight(786, 593);
								objBitButton.SetTopLeft(646, 518);
							}
							else
							{
								objBitButton.SetBottomRight(316, 236);
								objBitButton.SetTopLeft(263, 224);
							}
						}

						if (CommonConstants.IsProductCompatibleWith4057(CommonConstants.ProductIdentifier))
						{
							objBitButton.SetBottomRight(316, 236);
							objBitButton.SetTopLeft(263, 224);
						}
						objBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
						objBitButton.ButtonStyle = 2;				// BUTTONSTYLE_TEXT
						objBitButton.SetFillColor(System.Drawing.Color.Black);
						// The caption is set after the style properties here, whereas the first
						// button's caption was set before them.
						objBitButton.SetBitButtonValues("Exit", piProductId);		// to get Exit in 'English' language
						objBitButton.LblPosition = 0;
						objBitButton.LanguageIndex = 0;
						objBitButton._shapeZLevel = 2;
						objBitButton.Draw(objContext);
					}
				}
				else
				{
					// Product ids outside the three groups tested here get no bounds set in this
					// method.
					if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230) // PRIZM-3
					{
						if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
						{
							objBitButton.SetBottomRight(150, 471);
							objBitButton.SetTopLeft(10, 396);
						}
						else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
						{
							objBitButton.SetBottomRight(151, 593);
							objBitButton.SetTopLeft(11, 518);
						}
						else
						{
							objBitButton.SetBottomRight(58, 236);
							objBitButton.SetTopLeft(5, 217);
						}
					}
					else if (piProductId == 5708 || piProductId == 5706 || piProductId == 1250)
					{
						objBitButton.SetBottomRight(57, 236);
						objBitButton.SetTopLeft(4, 224);
					}
					else if (piProductId == 5712 || piProductId == 5710)
					{
						objBitButton.SetBottomRight(57, 316);
						objBitButton.SetTopLeft(4, 302);
					}
					objBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
					objBitButton.ButtonStyle = 2;				// BUTTONSTYLE_TEXT
					objBitButton.SetFillColor(System.Drawing.Color.Black);
					// Only ids 1250 and 1230 receive a caption here, and they differ in which
					// screen number shows Next: 64958 for 1250 and 64956 for 1230.
					if (piProductId == 1250)
					{
						if (piScreenNo == 64957)						// Prev 
						{
							objBitButton.SetBitButtonValues("Prev", piProductId);
						}
						else if (piScreenNo == 64958)					// Next 
						{
							objBitButton.SetBitButtonValues("Next", piProductId);
						}
					}
					else if (piProductId == 1230)
					{
						if (piScreenNo == 64957)						// Prev 
						{
							objBitButton.SetBitButtonValues("Prev", piProductId);
						}
						else if (piScreenNo == 64956)					// Next 
						{
							objBitButton.SetBitButtonValues("Next", piProductId);
						}
					}
					objBitButton.LblPosition = 0;
					objBitButton.LanguageIndex = 0;
					objBitButton._shapeZLevel = 1;
					objBitButton.Draw(objContext);
					// The Exit button mirrors the first button's product tests, using the bounds
					// for the other side of the screen.
					if (piScreenNo == 64957)
					{
						objBitButton = new BitWizard();
						_screenShapes.Add(objBitButton);												// Add it to the Prizm3Screen Object
						((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
						objBitButton.SetDefaultProperties();
						objBitButton.ShapeName = "Bit Button";
						objBitButton._shapeID = DrawingObjects.BITBUTTON;
						if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230) // PRIZM-3
						{
							if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
							{
								objBitButton.SetBottomRight(791, 471);
								objBitButton.SetTopLeft(651, 396);
							}
							else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
							{
								objBitButton.SetBottomRight(786, 593);
								objBitButton.SetTopLeft(646, 518);
							}
							else
							{
								objBitButton.SetBottomRight(316, 236);
								objBitButton.SetTopLeft(263, 217);
							}
						}
						else if (piProductId == 5708 || piProductId == 5706 || piProductId == 1250)
						{
							objBitButton.SetBottomRight(316, 236);
							objBitButton.SetTopLeft(263, 224);
						}
						else if (piProductId == 5712 || piProductId == 5710)
						{
							objBitButton.SetBottomRight(236, 316);
							objBitButton.SetTopLeft(189, 302);
						}
						objBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
						objBitButton.ButtonStyle = 2;				// BUTTONSTYLE_TEXT
						objBitButton.SetFillColor(System.Drawing.Color.Black);
						objBitButton.SetBitButtonValues("Exit", piProductId);		// to get Exit in 'English' language
						objBitButton.LblPosition = 0;
						objBitButton.LanguageIndex = 0;
						objBitButton._shapeZLevel = 2;
						objBitButton.Draw(objContext);
					}
				}
				// The context is disposed once, after the last draw, because both buttons in this
				// branch share it.
				objContext.Dispose();
			}
		}
	}
}
