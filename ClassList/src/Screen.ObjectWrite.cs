/*
 * Serializes a screen's drawing objects, then its task lists and key definitions, into an open
 * file stream, and also builds the default key set for a login screen. WriteScreenObjects walks
 * _screenShapes in order. Polygon and polyline groups are broken into single shapes by
 * BreakPolyGroupForWrite and rebuilt by RegroupPolyShapeAfterWrite, while other groups have each
 * member written in place. For each written object the EV3Shape record is serialized by
 * RawSerialize, patched (popup offsets, colour bytes, transparency bit) and written, followed by
 * the shape's own Write output. Both poly helpers use _screenSelectedShapes as scratch, so the
 * editor selection is replaced during a write.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;

namespace ClassList
{
	public partial class Screen
	{
		#region Write Screen Objects.

		/// <summary>
		/// Writes every shape record first, then the BS, WS and AH task lists, then data-entry
		/// tasks, object tasks and keys as pProductID allows. The stream position is never reset,
		/// so readers must expect exactly this order. Besides writing, the method changes shared
		/// state: it sets CommonConstants size flags and IsXYExist, adds to ScreenObjectNumber and
		/// rearranges _screenShapes around polygon and polyline groups.
		/// </summary>
		public void WriteScreenObjects(FileStream pFileStream, Int16 pProductID)
		{
			// Used for group members and, for top-level shapes, to hold the record taken before
			// any popup adjustment.
			Shape.EV3Shape shapeScreenObject;
			// Top-level shapes only: the popup-adjusted copy of the record.
			Shape.EV3Shape shapeAdjustedObject;

			Byte[] byteDrawObject = new Byte[Marshal.SizeOf(typeof(Shape.EV3Shape))];

			for(int countLoop=0;countLoop<_screenShapes.Count;countLoop++)
			{
				#region Set Global Booleans

                // Alarm objects record which font size is in use through global flags in
                // CommonConstants. The flags are only ever set to true here, never cleared.
                if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ALARM)
				{
					// The test passes unless all six flags are already set, so once every size has
					// been seen the thickness checks are skipped.
					if (!CommonConstants.blFiveBySeven || !CommonConstants.blTenByFourteen || !CommonConstants.blSevenByFourteen || !CommonConstants.blXLarge || !CommonConstants.blXXLarge || !CommonConstants.blXXXLarge)
					{
                        // Thickness 0, 1, 3, 4, 5 and 6 each map to one flag. Thickness 2 or any
                        // other value sets nothing.
                        if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 0)
							CommonConstants.blFiveBySeven=true;
                        else if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 1)
							CommonConstants.blTenByFourteen=true;
                        else if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 3)
							CommonConstants.blSevenByFourteen=true;
                        else if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 4)
							CommonConstants.blXLarge=true;
                        else if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 5)
							CommonConstants.blXXLarge=true;
                        else if (((Shape)_screenShapes[countLoop]).ev3ScreenObject._Thickness == 6)
							CommonConstants.blXXXLarge=true;
					}
				}

				#endregion

				// A group is never written as one record. Either its members are written one by
				// one, or it is first turned into a single poly shape.
				if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.GROUP)
				{
					if (((Group)_screenShapes[countLoop]).IsPolyGonGroup == true || ((Group)_screenShapes[countLoop]).IsPolyLineGroup == true)
					{           
						// After this call the test for non-groups further down reads the shape at
						// countLoop again. Whatever now sits there is written by that branch if it
						// is no longer a group.
						BreakPolyGroupForWrite(countLoop);
					}
					else
					{
                        // Members are written as separate records in group order. The group's own
                        // record is not written.
                        for (int nCount = 0; nCount < ((Group)_screenShapes[countLoop]).ShapesInGroup.Count; nCount++)
                        {
                            // On fixed-grid products (except when saving for simulation),
                            // SetWriteKeyPadCoordinate here is paired with SetReadKeyPadCoordinate
                            // after the member has been written, including for skipped data-entry
                            // members.
                            if ( (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))  && !CommonConstants.blSaveForSimulation)
								((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).SetWriteKeyPadCoordinate();

							// Two-colour products get the picture-object adjustment for every
							// member. Other products adjust only word buttons and word lamps.
							if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
								((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).AdjustObjectCoordinatesForPictureObject_Write();
							else
							{
								if (((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.WORDBUTTON ||
									((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.WORDLAMP)
								{
									((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).AdjustObjectCoordinatesForWordWizard_Write();
								}
							}
                            
                            // Lines are written with a border of zero whatever their stored
                            // border.
                            if (((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.LINE)
                            {
                                ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeBorder = 0;
                            }
                            // Data-entry register and coil members produce no record here.
                            // Data-entry objects are handled by WriteDataEntryObjectTasks.
                            if (((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID != DrawingObjects.DATAENTRYREGISTER && ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID != DrawingObjects.DATAENTRYCOIL)
                            {
                                shapeScreenObject = new Shape.EV3Shape();
                                shapeScreenObject = ((Shape)_screenShapes[countLoop]).ev3ScreenObject;

                                // Base popup type 1 offsets coordinates by the popup screen's
                                // top-left corner, so positions stored relative to the popup are
                                // written as absolute screen positions.
                                if (Prizm3ScreenStructure._BasePopupType == 1)
                                {
                                    // Text and display-data members include TempBorderDiff in the
                                    // already-offset test below, and get no minus one on the
                                    // bottom edge.
                                    if ( ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.TEXTOBJECT
                                        || ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.DISPLAYDATAREGISTER
                                        || ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT
                                        || ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount])._shapeID == DrawingObjects.DISPLAYDATACOIL
                                        )
                                    {
                                        // The offset is applied unless ShapeTL is non-negative and
                                        // the record's top-left, minus TempBorderDiff and ShapeTL,
                                        // already equals the popup top-left on both axes. Example:
                                        // popup top-left (100,40), ShapeTL (10,5), ShapeBR (60,25)
                                        // give top-left (110,45) and bottom-right (160,65).
                                        if (!(
                                            ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X >= 0
                                            && ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y >= 0
                                            && -((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X + (((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject._TopLeftX - ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).TempBorderDiff) ==
                                            Prizm3ScreenStructure._TopLeftX
                                            && -((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y + (((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject._TopLeftY - ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).TempBorderDiff) ==
                                            Prizm3ScreenStructure._TopLeftY
                                            ))
                                        {

                                            shapeScreenObject = ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject;
                                            // Convert.ToInt16 throws OverflowException when a sum
                                            // falls outside the Int16 range.
                                            shapeScreenObject._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X);
                                            shapeScreenObject._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y);
                                            shapeScreenObject._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeBR.X);
                                            shapeScreenObject._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeBR.Y);
                                            ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject = shapeScreenObject;
                                        }
                                    }
                                    else
                                    {
                                        // Same test as above but without TempBorderDiff.
                                        if (!(
                                            ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X >= 0
                                            && ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y >= 0
                                            && -((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject._TopLeftX ==
                                            Prizm3ScreenStructure._TopLeftX
                                            && -((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject._TopLeftY ==
                                            Prizm3ScreenStructure._TopLeftY
                                            ))
                                        {
                                            shapeScreenObject = ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject;
                                            shapeScreenObject._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.X);
                                            shapeScreenObject._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeTL.Y);
                                            shapeScreenObject._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeBR.X);
                                            // Other member types write the bottom edge one pixel
                                            // higher. With the numbers above, the bottom-right
                                            // becomes (160,64).
                                            shapeScreenObject._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ShapeBR.Y - 1);
                                            ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject = shapeScreenObject;
                                        }
                                    }
                                }

                                
                                // The member's record keeps the adjusted coordinates after the
                                // write. Nothing here restores them.
                                byteDrawObject = CommonConstants.RawSerialize(((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).ev3ScreenObject);
                                // Colour reversal of bytes 17 and 18 comes before the two-colour
                                // mapping below. A byte that equals 1 after reversal is therefore
                                // mapped to 100 as well.
                                if (CommonConstants.ProductDataInfo.IsColorReverse)
                                {
                                    byteDrawObject[17] = CommonConstants.ReverseByte(byteDrawObject[17]);
                                    byteDrawObject[18] = CommonConstants.ReverseByte(byteDrawObject[18]);
                                }

								if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
								{
									// casting of the drawing object value to conform to the byte values of the CMT
									// 1 => 100, i.e Reverese Color option.
									if (byteDrawObject[17] == 1) byteDrawObject[17] = 100;
									if (byteDrawObject[18] == 1) byteDrawObject[18] = 100;
								}

                                // The fixed record comes first and the shape's own data follows it
                                // directly, so readers must parse them in that order.
                                pFileStream.Write(byteDrawObject, 0, byteDrawObject.Length);
                                ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).Write(pFileStream);
                            }

                            // Runs whether or not the member was written, which keeps it paired
                            // with SetWriteKeyPadCoordinate above.
                            if ((CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID)) && !CommonConstants.blSaveForSimulation)
                                ((Shape)((Group)_screenShapes[countLoop]).ShapesInGroup[nCount]).SetReadKeyPadCoordinate();

						}
					}
				}

				// Handles every shape that is not a group at this point, including a poly shape
				// left in the group's place by BreakPolyGroupForWrite.
				if ( !(((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.GROUP) )
				{
                    // Paired with SetReadKeyPadCoordinate at the end of this branch.
                    if ((CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID)) && !CommonConstants.blSaveForSimulation)
						((Shape)_screenShapes[countLoop]).SetWriteKeyPadCoordinate();


					// Unlike group members, top-level shapes on other products get no word-wizard
					// adjustment here.
					if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
						((Shape)_screenShapes[countLoop]).AdjustObjectCoordinatesForPictureObject_Write();
                    
                    if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.LINE)
                    {
                        ((Shape)_screenShapes[countLoop]).ShapeBorder = 0;
                    }
                    // A text wizard's record takes its background colour from
                    // CommonProperty._yBgCol before anything is saved or serialized.
                    if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TEXTWIZARD)
                    {
                        shapeScreenObject = new Shape.EV3Shape();
                        shapeScreenObject = ((Shape)_screenShapes[countLoop]).ev3ScreenObject;
                        shapeScreenObject._BGColor = ((TextWizard)_screenShapes[countLoop])
                            .CommonProperty._yBgCol;
                        ((Shape)_screenShapes[countLoop]).ev3ScreenObject = shapeScreenObject;
                    }
					// Top-level data-entry registers and coils are also skipped here and left to
					// WriteDataEntryObjectTasks.
					if (((Shape)_screenShapes[countLoop])._shapeID != DrawingObjects.DATAENTRYREGISTER && ((Shape)_screenShapes[countLoop])._shapeID != DrawingObjects.DATAENTRYCOIL)
					{
						if (((Shape)_screenShapes[countLoop])._shapeID != DrawingObjects.DATAENTRYREGISTER && ((Shape)_screenShapes[countLoop])._shapeID != DrawingObjects.DATAENTRYCOIL)
						{
							// ScreenObjectNumber is raised by the number of data-entry objects
							// from this index to the end of the list, this one included. Example:
							// for [rectangle, coil entry, text, register entry], the rectangle
							// gets +2 and the text gets +1. The count is masked to 0–255 before
							// conversion.
							int count  = 0;
							for(int countIndex = countLoop;countIndex < _screenShapes.Count;countIndex++)
							{
								if (((Shape)_screenShapes[countIndex])._shapeID == DrawingObjects.DATAENTRYCOIL || ((Shape)_screenShapes[countIndex])._shapeID == DrawingObjects.DATAENTRYREGISTER)
									count++;
							}
                            ((Shape)_screenShapes[countLoop]).ScreenObjectNumber += Convert.ToByte((count & 0xff));
						}
                        shapeScreenObject = new Shape.EV3Shape();
                        // Keeps the record from before the popup adjustment. ev3ScreenObject is
                        // set from this value again once the bytes have been serialized.
                        shapeScreenObject = ((Shape)_screenShapes[countLoop]).ev3ScreenObject;

                        // Same popup offsetting as for group members. Here the result goes into
                        // shapeAdjustedObject.
                        if (Prizm3ScreenStructure._BasePopupType == 1)
                        {
                            if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TEXTOBJECT
                                || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATAREGISTER
                                || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT
                                || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATACOIL
                                )
                            {
                                // Text-like shapes use TempBorderDiff in the already-offset test
                                // and keep the full bottom edge.
                                if (!(
                                    ((Shape)_screenShapes[countLoop]).ShapeTL.X >= 0
                                    && ((Shape)_screenShapes[countLoop]).ShapeTL.Y >= 0
                                    && -((Shape)_screenShapes[countLoop]).ShapeTL.X + (
                                        ((Shape)_screenShapes[countLoop]).ev3ScreenObject._TopLeftX - ((Shape)_screenShapes[countLoop]).TempBorderDiff) ==
                                    Prizm3ScreenStructure._TopLeftX
                                    && -((Shape)_screenShapes[countLoop]).ShapeTL.Y + (
                                        ((Shape)_screenShapes[countLoop]).ev3ScreenObject._TopLeftY - ((Shape)_screenShapes[countLoop]).TempBorderDiff) ==
                                    Prizm3ScreenStructure._TopLeftY
                                    ))
                                {
                                    shapeAdjustedObject = ((Shape)_screenShapes[countLoop]).ev3ScreenObject;
                                    shapeAdjustedObject._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)_screenShapes[countLoop]).ShapeTL.X);
                                    shapeAdjustedObject._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)_screenShapes[countLoop]).ShapeTL.Y);
                                    shapeAdjustedObject._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)_screenShapes[countLoop]).ShapeBR.X);
                                    shapeAdjustedObject._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)_screenShapes[countLoop]).ShapeBR.Y);
                                    ((Shape)_screenShapes[countLoop]).ev3ScreenObject = shapeAdjustedObject;
                                }
                            }
                            else
                            {
                                if (!(
                                    ((Shape)_screenShapes[countLoop]).ShapeTL.X >= 0
                                    && ((Shape)_screenShapes[countLoop]).ShapeTL.Y >= 0
                                    && -((Shape)_screenShapes[countLoop]).ShapeTL.X + ((Shape)_screenShapes[countLoop]).ev3ScreenObject._TopLeftX ==
                                    Prizm3ScreenStructure._TopLeftX
                                    && -((Shape)_screenShapes[countLoop]).ShapeTL.Y + ((Shape)_screenShapes[countLoop]).ev3ScreenObject._TopLeftY ==
                                    Prizm3ScreenStructure._TopLeftY
                                    ))
                                {
                                    shapeAdjustedObject = ((Shape)_screenShapes[countLoop]).ev3ScreenObject;
                                    shapeAdjustedObject._TopLeftX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)_screenShapes[countLoop]).ShapeTL.X);
                                    shapeAdjustedObject._TopLeftY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)_screenShapes[countLoop]).ShapeTL.Y);
                                    // These object types keep the full bottom edge. Every other
                                    // type has one subtracted from the bottom Y.
                                    if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TEXTWIZARD || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ANALOGMETER || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ADVANGMETER || ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TREND ||
                                        ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.XYTREND ||
                                        ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ALARM ||
                                        ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.HISTORICALTRENDS ||
                                        ((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                                    {
                                        shapeAdjustedObject._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)_screenShapes[countLoop]).ShapeBR.X);
                                        shapeAdjustedObject._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)_screenShapes[countLoop]).ShapeBR.Y);
                                    }
                                    else
                                    {
                                        shapeAdjustedObject._BottomRightX = Convert.ToInt16(Prizm3ScreenStructure._TopLeftX + ((Shape)_screenShapes[countLoop]).ShapeBR.X);
                                        shapeAdjustedObject._BottomRightY = Convert.ToInt16(Prizm3ScreenStructure._TopLeftY + ((Shape)_screenShapes[countLoop]).ShapeBR.Y - 1);
                                    }
                                    // A hide-popup-screen object keeps its original record, so it
                                    // is written without the popup offset.
                                    if (!(((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.HIDEPOPUPSCREEN))
                                    {
                                        // Keypads also receive the popup origin and rebuild their
                                        // draw data before the adjusted record is stored.
                                        if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.KEYPAD)
                                        {
                                            ((Rectangular)_screenShapes[countLoop]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                                            ((Rectangular)_screenShapes[countLoop]).PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
                                            ((Rectangular)_screenShapes[countLoop]).getDrawData();
                                        }

                                        ((Shape)_screenShapes[countLoop]).ev3ScreenObject = shapeAdjustedObject;
                                    }
                                }

                            }
                        }

                        // Serialization happens before ev3ScreenObject is set from
                        // shapeScreenObject again. The file therefore gets the popup-adjusted
                        // coordinates and the transparency bit set below.
                        byteDrawObject = CommonConstants.RawSerialize(((Shape)_screenShapes[countLoop]).ev3ScreenObject);


                        // A transparent object sets bit 7 of byte 20 and keeps its low seven bits.
                        // Example: 5 becomes 133. Each case casts to the class that holds its
                        // transparency flag.
                        if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TEXTWIZARD)
                        {
                            if (((TextWizard)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                        {
                            if (((RegisterDisplayData)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                        {
                            if (((CoilDisplayData)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                        {
                            if (((RegisterTextDisplayData)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.RECTANGLE)
                        {
                            if (((RectangleShape)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ROUNDRECT)
                        {
                            if (((RoundRect)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.ELLIPSE)
                        {
                            if (((Ellipse)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.DATE)
                        {
                            if (((Date)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TIME)
                        {
                            if (((Time)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.TEXTOBJECT)
                        {
                            if (((TextObject)_screenShapes[countLoop]).m_b_Transperent)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop]).IsShape_BitWizardObject())
                        {
                            // The bit-wizard test uses IsShape_BitWizardObject instead of a single
                            // id. It is only reached when none of the id checks above matched.
                            if (((BitWizard)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.WORDBUTTON)
                        {
                            if (((WordWizard)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
                        else if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.WORDLAMP)
                        {
                            if (((WordWizard)_screenShapes[countLoop]).Transparency)
                            {
                                byteDrawObject[20] = Convert.ToByte(128 | byteDrawObject[20]);
                            }
                        }
						((Shape)_screenShapes[countLoop]).ev3ScreenObject = shapeScreenObject;
						
						// Same colour-byte handling as for group members: reversal first, then the
						// two-colour 1 to 100 mapping.
						if (CommonConstants.ProductDataInfo.IsColorReverse)
						{
							byteDrawObject[17] = CommonConstants.ReverseByte(byteDrawObject[17]);
							byteDrawObject[18] = CommonConstants.ReverseByte(byteDrawObject[18]);
						}

						if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						{
							// casting of the drawing object value to conform to the byte values of the CMT
							// 1 => 100, i.e Reverese Color option.
							if (byteDrawObject[17] == 1) byteDrawObject[17] = 100;
							if (byteDrawObject[18] == 1) byteDrawObject[18] = 100;
						}

						// The record is followed at once by the shape's own data.
						pFileStream.Write(byteDrawObject,0, byteDrawObject.Length);												
						((Shape)_screenShapes[countLoop]).Write(pFileStream);
											
					}

                    // Runs for data-entry shapes too, matching the earlier
                    // SetWriteKeyPadCoordinate call.
                    if ( (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))  && !CommonConstants.blSaveForSimulation)
						((Shape)_screenShapes[countLoop]).SetReadKeyPadCoordinate();

				}
				
				// Only an XY trend with Style 1 sets IsXYExist. The method never clears it.
				if (((Shape)_screenShapes[countLoop])._shapeID == DrawingObjects.XYTREND)
					if (((XYTrend)_screenShapes[countLoop]).Style==1)
					IsXYExist=true;

				// A polygon or polyline just written goes back into the group the editor keeps it in.
				RegroupPolyShapeAfterWrite(countLoop);

			}

            // Tasks are written by ID in list order: BS first, then WS, then AH. Each count field
            // in _screenPrizm3 must not exceed the length of its ID list.
            for (int countIndex = 0; countIndex < _screenPrizm3._ToalBSTasks; countIndex++)
            {
                TaskManager.WriteTask(pFileStream, Convert.ToInt32(_screenBSTaskIDList[countIndex]));
            }

            for (int countIndex = 0; countIndex < _screenPrizm3._TotalWSTasks; countIndex++)
			{
                TaskManager.WriteTask(pFileStream, Convert.ToInt32(_screenWSTaskIDList[countIndex]));
			}

            for (int countIndex = 0; countIndex < _screenPrizm3._TotalAHTasks; countIndex++)
			{
                TaskManager.WriteTask(pFileStream, Convert.ToInt32(_screenAHTaskIDList[countIndex]));
			}

            int[] iArr = GetButtonIndices();

			bool writeKeysOnly;
			// Products 509 and 500 are keys-only here. Any other ID asks
			// IsProductSupportsKeypadOnly.
			switch(pProductID)
			{
				case 509:
				case 500:
					writeKeysOnly = true;
					break;
				default:
					writeKeysOnly = CommonConstants.IsProductSupportsKeypadOnly(pProductID);
					break;
			}

			// Keys-only products write just the screen keys, without data-entry tasks or object
			// tasks.
			if (writeKeysOnly)
			{
                for (int countIndex = 0; countIndex < _screenScreenKeys.Count; countIndex++)
				{
                    _screenScreenKeys[countIndex].WriteKeys(pFileStream);
				}
			}
			else
			{
				bool writeKeys;
				// The listed IDs, plus touchscreen-only and keypad-and-touchscreen products, also
				// get their screen keys written.
				switch(pProductID)
				{
					case 721:
					case 688:
					case 3503:
					case 3801:
					case 3504:
					case 5706:
					case 5707:
					case 5708:
					case 5709:
					case 5710:
					case 5711:
					case 5712:
					case 5713:
						writeKeys = true;
						break;
					default:
						writeKeys = CommonConstants.IsProductSupportsTouchscreenOnly(pProductID) || CommonConstants.IsProductSupportsKeypadAndTouchscreen(pProductID);
						break;
				}

				// Data-entry tasks, then object tasks, then keys. Readers rely on this order.
				if (writeKeys)
				{
					WriteDataEntryObjectTasks(pFileStream);
					WriteObjectTasks(pFileStream);
                    for (int countIndex = 0; countIndex < _screenScreenKeys.Count; countIndex++)
					{
                        _screenScreenKeys[countIndex].WriteKeys(pFileStream);
					}
				}
				else
				{
					// Same tasks as above, with no key records.
					WriteDataEntryObjectTasks(pFileStream);
					WriteObjectTasks(pFileStream);
				}
			}

            byteDrawObject = null;
		}

		/// <summary>
		/// Turns the polygon or polyline group at piIndex (the form the editor keeps them in) into the
		/// Polygon/PolyLine the writers write; RegroupPolyShapeAfterWrite puts the group back.
		/// </summary>
		private void BreakPolyGroupForWrite(int piIndex)
		{
			// The selection is replaced by just piIndex because BreakGroup is called with no
			// index. Any selection the editor held is lost.
			_screenSelectedShapes.Clear();                        
			_screenSelectedShapes.Add(piIndex);                        
			((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup=false;
			// IsTempGroup is cleared before breaking. Afterwards SetTotalSize is called on
			// whatever shape now sits at the selected index.
			BreakGroup();
			((Shape)_screenShapes[(int)_screenSelectedShapes[0]]).SetTotalSize();  
		}

		/// <summary>
		/// Acts on any polygon or polyline at piIndex, whether or not BreakPolyGroupForWrite
		/// produced it. Each case builds a temporary group from all of the shape's ManyLines,
		/// carrying its animation over through AssignAnimation. The group replaces the shape at the
		/// same index, so the caller's loop index still points at it.
		/// </summary>
		private void RegroupPolyShapeAfterWrite(int piIndex)
		{
			// The polygon case also casts to PolyLine, so a polygon object must be a PolyLine for
			// ManyLines to be read.
			if (((Shape)_screenShapes[piIndex])._shapeID == DrawingObjects.POLYGON)
			{
				Group _Objgroup = new Group();
				ArrayList index=new ArrayList();
				_Objgroup=AssignAnimation(_Objgroup,piIndex);
                    // Indices 0 to ManyLines.Count−1 are collected, so every line goes into the
                    // group.
                    for (int countIndex = 0; countIndex < ((PolyLine)_screenShapes[piIndex]).ManyLines.Count; countIndex++)
                        index.Add(countIndex);

                    _Objgroup.AddShapeInGroup(((PolyLine)_screenShapes[piIndex]).ManyLines, index);
				_Objgroup.IsTempGroup=true;                    

                    // Marks the group so that the next call to WriteScreenObjects breaks it again
                    // instead of writing its members.
                    _Objgroup.IsPolyGonGroup = true;

				// The last selection entry is removed, so the selection must hold at least one
				// entry when this runs.
				_screenShapes.RemoveAt(Convert.ToInt32(piIndex));
				_screenSelectedShapes.RemoveAt(_screenSelectedShapes.Count-1);					

				// After RemoveAt, either way the group ends up at piIndex: Insert when later
				// shapes remain, Add when piIndex was the last position.
				if ((_screenShapes.Count)>piIndex)
					_screenShapes.Insert(piIndex,_Objgroup);
				else
					_screenShapes.Add(_Objgroup);

				// The new selection is the last index of _screenShapes. It equals piIndex only
				// when the shape was last in the list.
				_screenSelectedShapes.Clear();					
				_screenSelectedShapes.Add(_screenShapes.Count-1);

			}

			// Same rebuild for a polyline, with IsPolyLineGroup set instead. The shape at piIndex
			// is read again, after any polygon rebuild above.
			if (((Shape)_screenShapes[piIndex])._shapeID == DrawingObjects.POLYLINE)
			{
				Group _Objgroup = new Group();
				ArrayList index=new ArrayList();
				_Objgroup=AssignAnimation(_Objgroup,piIndex);
                    for (int countIndex = 0; countIndex < ((PolyLine)_screenShapes[piIndex]).ManyLines.Count; countIndex++)
					index.Add(countIndex);

                    _Objgroup.AddShapeInGroup(((PolyLine)_screenShapes[piIndex]).ManyLines, index);
				_Objgroup.IsTempGroup=true;
                    _Objgroup.IsPolyLineGroup = true;
				
				_screenShapes.RemoveAt(Convert.ToInt32(piIndex));
				_screenSelectedShapes.RemoveAt(_screenSelectedShapes.Count-1);					

				if ((_screenShapes.Count)>piIndex)
					_screenShapes.Insert(piIndex,_Objgroup);
				else
					_screenShapes.Add(_Objgroup);

				_screenSelectedShapes.Clear();					
				_screenSelectedShapes.Add(_screenShapes.Count-1);

				
			}
		}
		#endregion		

		#region Adding Screen Default Tasks and Keys
        /// <summary>
        /// Appends the default login-screen keys to _screenScreenKeys without clearing it first,
        /// then sets _TotalKeys to the list's full count.
        /// </summary>
        public void CreateDefaultScreenKeyTaskForAccessLevelLoginScreen()
        {
            // Across all these calls the third arguments use each of 1 to 24 once. The value 3 is
            // given only by the conditional key below.
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF1, 5));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF2, 9));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF3, 13));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF4, 17));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF5, 21));

            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF6, 2));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF7, 6));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF8, 10));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF9, 14));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF10, 18));

            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF11, 7));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF12, 11));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF13, 15));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF14, 19));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF15, 23));

            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF16, 4));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF17, 8));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF18, 12));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF19, 16));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeyF20, 20));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.KeySet, 1));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.BackSpaceKey, 22));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptDataEntry, 24));

            // Every screen except number 49000 also gets a second AcceptDataEntry key with
            // AcceptLoginScreenPassword, for 24 added keys instead of 23.
            if (ScreenNumber != 49000)
            {
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptDataEntry, 3, KeyTaskCode.AcceptLoginScreenPassword));
            }

            // Counts every key in the list, including any added before this call. Convert.ToInt16
            // throws OverflowException above 32767.
            _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
        }

		#endregion

	}
}
