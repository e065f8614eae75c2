/*
 * Models an alarm display object as a rectangle that draws a preview of its column layout and
 * serialises its column settings to a file stream. Columns are described by parallel arrays:
 * SequenceID holds the kind of data each column shows, LengthOfColumn holds its width or format
 * choice, and optional per-column headings hold text. Draw turns those arrays into a sample text
 * row, fills and borders the box, and records the exported corners in the shape's screen object.
 * Read and Write share one byte layout, and SetTotalSize derives the byte sizes from
 * _alarmTotalNoOfColumn, which both Read and Draw update.
 */
#region NameSpaces
using System;
using System.IO;
#endregion

namespace ClassList
{
    /// <summary>
    /// Inherits the corner, colour, font and screen-object fields from Rectangular; its own state
    /// is the column layout held in the members below.
    /// </summary>
    [Serializable] 
    //! A class representing an Alarm display object.
    public class 
    AlarmWindow : Rectangular
    {
        #region Private Consts
        /// <summary>
        /// Column kinds stored in each SequenceID entry; Draw chooses a placeholder by comparing
        /// against these, and kinds 9 to 11 have no branch there, so they add only the inter-column
        /// spacing.
        /// </summary>
        private const int ALARMNUMBERID = 0;
        private const int ALARMTAG = 1;
        private const int ALARMTEXTID = 2;
        private const int ONTIMEID = 3;
        private const int OFFTIMEID = 4;
        private const int ACTIVEID = 5;
        private const int ACKNOWLEDGEID = 6;
        private const int ONDATEID = 7;
        private const int OFFDATEID = 8;
        private const int ACKTIMEID = 9;
        private const int ACKDATEID = 10;
        private const int SEVERITYID = 11;
        private const int CLEARDATEID = 12;
        private const int CLEARTIMEID = 13;

        /// <summary>
        /// Identifiers for screen-button entries, numbered separately from the column kinds above,
        /// so equal values mean different things in the two sequences.
        /// </summary>
        private const int AcknowledgeID = 1;
        private const int AcknowledgeAllID = 2;
        private const int ResetID = 3;
        private const int ResetAllID = 4;
        private const int NextID = 5;
        private const int PreviousID = 6;
        private const int SoundID = 7;
        private const int AlarmLogID = 8;
        #endregion

        #region Private Data Members
        // Specifies the type of display of the alarm window.
        private byte _alarmType;

        // Specifies whether or the headings are to be initially displayed.
        private byte _alarmShowHeadings;

        // No. of blank column positions in between columns.
        private byte _alarmInterColumnDistance;

        /*! Total No. of columns of alarm data to be displayed on the
        alarm screen.*/
        private byte _alarmTotalNoOfColumn;

        /*! This character array list specifies data to be displayed
        and the sequence of display.*/
        private byte[] _alarmSequenceID;

        /*! This character array list specifies options or buttons
        to be displayed on the alarm screen and the sequence of display.*/
        private byte[] _alarmSequenceIDScreenButton;

        //! This attribute specifies size of Head attribute string
        private byte[] _alarmHeadingSize;

        //! This attribute specifies the characters of the Head attribute string
        private short[][] _alarmHeadingTextChar;

        // No. of characters reserved for each column in the alarm window.
        private byte[] _alarmLenghtOfColumn;

        // No. of characters reserved for each column on the alarm screen.
        private byte[] _alarmLenghtOfColumnScreenButton;

        // Font size in which the alarm window is to be displayed.
        private float _alarmFontSize;

        // Font Name in which the alarm window is to be displayed.
        private string _alarmFont = "Courier New";
        #endregion

        /*!
          Default Constructor
        */
        public
        AlarmWindow
        (
        )
        {
            // The default geometry is a 10-by-10 box at the origin; ACKDATEID is used here only as
            // the number 10.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = ACKDATEID;
            _shapeBR.Y = ACKDATEID;

            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ALARM;

            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            // The screen-object size counts the marshalled structure, the indirect address tag and
            // 2 bytes, minus 4, while the object size below is the same sum without the minus 4,
            // so the two differ by 4. Convert.ToByte throws OverflowException if either exceeds
            // 255.
            _shapeEV3Shape._ScreenObjectSize =
                Convert.ToByte( ( System.Runtime.InteropServices.Marshal.SizeOf( 
                    _shapeEV3Shape ) +
                    ShapeIndirectAddressTag.Length - 4 + 2)
                );

            _shapeObjectSize = Convert.ToByte(
                System.Runtime.InteropServices.Marshal.SizeOf(
                    _shapeEV3Shape ) +
                    ShapeIndirectAddressTag.Length + 2
                );

            _shapeEV3Shape._Thickness = 0;

            // The starting fill colour comes from the product palette: the helper receives the
            // palette's row count and 26, and the returned row supplies the red, green and blue
            // components.
            int InitializationColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0),26));
            _shapeFillColor= System.Drawing.Color.FromArgb(
                CommonConstants.ProductDataInfo.ColorArray[InitializationColorIndex, 0],
                CommonConstants.ProductDataInfo.ColorArray[InitializationColorIndex, 1],
                CommonConstants.ProductDataInfo.ColorArray[InitializationColorIndex, 2]
            );

            // One column by default: sequence entry 2 is ALARMTEXTID with a width of 10, so Draw
            // shows ten text placeholders and no trailing spacing.
            _alarmTotalNoOfColumn = 1;
            _alarmInterColumnDistance = 1;

            _alarmSequenceID = new byte[1];
            _alarmSequenceID[0] = 2;
 
            _alarmLenghtOfColumn = new byte[1];
            _alarmLenghtOfColumn[0] = ACKDATEID;

            if( CommonConstants.IsFixedGridSizeProduct( CommonConstants.ProductDataInfo.iProductID ) )
            {
                _shapeEV3Shape._Border = (byte)BorderType.NONE; //0 = border off in fixed grid products
            }
        }

        /*!
          \param pStartX X coordinate of the top left corner of the display object.
          \param pStartY Y coordinate of the top left corner of the display object.
          \param pEndX X coordinate of the bottom right corner of the display object.
          \param pEndY Y coordinate of the bottom right corner of the display object.
        */
        public
        AlarmWindow
        (
            int pStartX,
            int pStartY,
            int pEndX,
            int pEndY
        )
        {
            // Corners are stored as given; if the end lies left of or above the start, height and
            // width are negative until Draw swaps the corners and recomputes them.
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeHeight = pEndY - pStartY;
            _shapeWidth = pEndX - pStartX;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ALARM;
            ShapeName = CommonConstants.StrAlarm;

            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            _shapeEV3Shape._ScreenObjectSize =
            Convert.ToByte(
                (System.Runtime.InteropServices.Marshal.SizeOf
                       (
                       _shapeEV3Shape
                       )
                  +
                  ShapeIndirectAddressTag.Length
                  ) - 4 + 2
                                   );
            _shapeObjectSize =
                Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf
                       (
                          _shapeEV3Shape
                       )
                          +
                          ShapeIndirectAddressTag.Length + 2
                                       );

            // No fill colour or column count is set here, so _alarmTotalNoOfColumn stays 0 until
            // Draw copies SequenceID.Length into it; Write or SetTotalSize called before Draw
            // therefore sees no columns.
            _alarmSequenceID = new byte[1];
            _alarmSequenceID[0] = 2;

            _alarmLenghtOfColumn = new byte[1];
            _alarmLenghtOfColumn[0] = ACKDATEID;
            // Only this constructor creates the screen-button length array; the copy constructor
            // copies each screen-button array only when the source has one.
            _alarmLenghtOfColumnScreenButton = new byte[1];
        }

        /*!
          Copy Constructor
        */
        public
        AlarmWindow
        (
            AlarmWindow pAlarm
        )
        {
            // Sizes are first computed from this instance's screen object; the lines below then
            // take the geometry, colours and column layout from the source.
            _shapeID = DrawingObjects.ALARM;
            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            _shapeEV3Shape._ScreenObjectSize =
            Convert.ToByte(
                (System.Runtime.InteropServices.Marshal.SizeOf
                       (
                       _shapeEV3Shape
                       )
                  +
                  ShapeIndirectAddressTag.Length
                  ) - 4 + 2
                                   );
            _shapeObjectSize =
                Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf
                       (
                          _shapeEV3Shape
                       )
                          +
                          ShapeIndirectAddressTag.Length + 2
                                       );

            // Only corners and colours come from the base shape of the source; other base fields
            // such as the name and Z level are not set here.
            _shapeTL.X = pAlarm._shapeTL.X;
            _shapeTL.Y = pAlarm._shapeTL.Y;
            _shapeBR.X = pAlarm._shapeBR.X;
            _shapeBR.Y = pAlarm._shapeBR.Y;
            _shapeFillColor = pAlarm._shapeFillColor;
            _shapeLineColor = pAlarm._shapeLineColor;

            // update the palette color properties
            _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex( pAlarm._shapeFillColor );
            _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex( pAlarm._shapeLineColor );

            // The source's screen object then replaces this one as a whole, so the type, sizes and
            // palette indices assigned just before give way to the values the source holds.
            _shapeEV3Shape._ScreenObjectSize = pAlarm.ev3ScreenObject._ScreenObjectSize;
            _shapeEV3Shape = pAlarm.ev3ScreenObject;
            _alarmType = pAlarm._alarmType;
            _alarmShowHeadings = pAlarm._alarmShowHeadings;
            _alarmInterColumnDistance = pAlarm._alarmInterColumnDistance;
            _alarmTotalNoOfColumn = pAlarm._alarmTotalNoOfColumn;
            _alarmFontSize = pAlarm._alarmFontSize;

            // Copy Sequences into this alarm
            _alarmSequenceID = new byte[pAlarm._alarmSequenceID.Length];
            // Column kind and length arrays are copied into new arrays, so later edits to either
            // alarm leave the other unchanged; both must be non-null on the source.
            for (int i = 0; i < pAlarm._alarmSequenceID.Length; i++)
                _alarmSequenceID[i] = pAlarm._alarmSequenceID[i];

            _alarmLenghtOfColumn =
                new byte[pAlarm._alarmLenghtOfColumn.Length];
            for (int i = 0; i < pAlarm._alarmLenghtOfColumn.Length; i++)
                _alarmLenghtOfColumn[i] = pAlarm._alarmLenghtOfColumn[i];

            // Heading arrays are null on alarms built only by the constructors, so they are cloned
            // only when present, each inner heading separately, and null entries stay null.
            if (pAlarm._alarmHeadingSize != null)
                _alarmHeadingSize = (byte[])pAlarm._alarmHeadingSize.Clone();
            if (pAlarm._alarmHeadingTextChar != null)
            {
                _alarmHeadingTextChar = new short[pAlarm._alarmHeadingTextChar.Length][];
                for (int i = 0; i < pAlarm._alarmHeadingTextChar.Length; i++)
                    if (pAlarm._alarmHeadingTextChar[i] != null)
                        _alarmHeadingTextChar[i] = (short[])pAlarm._alarmHeadingTextChar[i].Clone();
            }

            // Copy Sequences into this alarm screen
            if (pAlarm._alarmSequenceIDScreenButton != null)
            {
                // The screen-button arrays are likewise copied only when the source has them.
                _alarmSequenceIDScreenButton =
                    new byte[pAlarm._alarmSequenceIDScreenButton.Length];
                for (int i = 0; i <
                    pAlarm._alarmSequenceIDScreenButton.Length; i++)
                    _alarmSequenceIDScreenButton[i] =
                        pAlarm._alarmSequenceIDScreenButton[i];
            }

            if (pAlarm._alarmLenghtOfColumnScreenButton != null)
            {
                _alarmLenghtOfColumnScreenButton =
                    new byte[pAlarm._alarmLenghtOfColumnScreenButton.Length];
                for (int i = 0; i <
                    pAlarm._alarmLenghtOfColumnScreenButton.Length; i++)
                    _alarmLenghtOfColumnScreenButton[i] =
                        pAlarm._alarmLenghtOfColumnScreenButton[i];
            }
        }

        /*!
          \param pG Graphics surface to draw on.
        */
        public override void
        Draw
        (
            System.Drawing.Graphics pG
        )
        {
            // space ends up as the index of the last text row drawn and, after the loop, becomes
            // the row count used for the exported bottom edge.
            int space = 0;

            // Line width correction factor ( in pixels ).
            int ilinewidthcorrectionX = 0;
            int ilinewidthcorrectionY = 0;

            System.Drawing.StringFormat se = new System.Drawing.StringFormat();
            // Local copies of the corners are swapped so (iTLX, iTLY) is the smaller corner; the
            // stored corners are not reordered. For example TL (50, 40) and BR (10, 20) give a box
            // at (10, 20) of width 40 and height 20.
            int iTLX = _shapeTL.X;
            int iTLY = _shapeTL.Y;
            int iBRX = _shapeBR.X;
            int iBRY = _shapeBR.Y;

            int tmp;

            if( iTLX > iBRX )
            {
                tmp = iTLX;
                iTLX = iBRX;
                iBRX = tmp;
            }

            if( iTLY > iBRY )
            {
                tmp = iTLY;
                iTLY = iBRY;
                iBRY = tmp;
            }

            // The base-class height, width and size are refreshed from the normalized corners on
            // every draw.
            _shapeHeight = iBRY - iTLY;
            _shapeWidth = iBRX - iTLX;

            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            // calculates the string whose length will be displayed on the
            // alarm display area.
            String TempDisplayString = "";                    // to be displayed
            // Builds one sample row by appending a placeholder for each column in SequenceID
            // order; LengthOfColumn is read at the same index, so it must be at least as long as
            // SequenceID.
            for (int i = 0; i < _alarmSequenceID.Length; i++)
            {
                if (_alarmSequenceID[i] == ALARMNUMBERID)
                {
                    // only one blank is displayed for an alarm to be displayed.
                    TempDisplayString += CommonConstants.AlarmAlarmNumberDisplay;
                }
                else if (_alarmSequenceID[i] == ALARMTAG)
                {
                    // Tag columns repeat their placeholder once per reserved character.
                    for (int j = 0; j < _alarmLenghtOfColumn[i]; j++)
                        TempDisplayString += CommonConstants.AlarmOtherDisplay;
                }
                else if (_alarmSequenceID[i] == ALARMTEXTID)
                {
                    // Text columns also repeat per character, but time columns below use the
                    // length as an index into AlarmTimeFormats, so there it selects a format
                    // rather than a width.
                    for (int j = 0; j < _alarmLenghtOfColumn[i]; j++)
                        TempDisplayString +=CommonConstants.AlarmTextStringDisplay;
                }
                else if (_alarmSequenceID[i] == ONTIMEID ||
                    _alarmSequenceID[i] == OFFTIMEID || 
                    _alarmSequenceID[i] == CLEARTIMEID)
                    TempDisplayString += CommonConstants.AlarmTimeFormats[_alarmLenghtOfColumn[i]];

                else if (_alarmSequenceID[i] == ACTIVEID ||
                    _alarmSequenceID[i] == ACKNOWLEDGEID)
                {
                    {
                        // For Active and Acknowledge columns the length picks a Y/N format counted
                        // from 1; since the length is a byte, the "?" branch is taken only when it
                        // is 0. Length 2, for example, uses AlarmYNFormat[1].
                        if (_alarmLenghtOfColumn[i] - 1 < 0)
                            TempDisplayString += "?";
                        else
                            TempDisplayString += CommonConstants.AlarmYNFormat[_alarmLenghtOfColumn[i] - 1];
                    }
                }
                else if (_alarmSequenceID[i] == ONDATEID ||
                    _alarmSequenceID[i] == OFFDATEID||
                    _alarmSequenceID[i] == CLEARDATEID)
                    TempDisplayString += CommonConstants.AlarmDateFormat;

                // Spacing follows every column except the last: three columns with a distance of 2
                // add four spaces in total.
                for (int j = 0; j < _alarmInterColumnDistance &&
                    i < _alarmSequenceID.Length - 1; j++)
                    TempDisplayString += " ";
            }

            // Single and double borders shift the text right by 2 or 4 pixels so it clears the
            // border lines.
            if ( ev3ScreenObject._Border == (byte)BorderType.SINGLE )
            {
                ilinewidthcorrectionX = 2;
            }
            else if ( ev3ScreenObject._Border == (byte)BorderType.DOUBLE )
            {
                ilinewidthcorrectionX = 4;
            }

            // On fixed-grid products the font is forced to 10x14 before sizing, which changes the
            // stored ShapeFont and not only this draw.
            if ( CommonConstants.IsFixedGridSizeProduct( CommonConstants.ProductDataInfo.iProductID ) &&
                    ShapeFont != Convert.ToByte(PrizmFont.TENxFOURTEEN) )
            {
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);
            }

            // Each font sets a preview point size and a per-character pitch for the right edge,
            // e.g. a 10-character row in 10x14 gives TL.X + 120. A font not listed leaves
            // _alarmFontSize at its previous value.
            if( ShapeFont ==
                Convert.ToInt32(PrizmFont.FIVExSEVEN) )
            {
                //5x7 font
                _shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeTL.X + TempDisplayString.Length * 6 );
                _alarmFontSize = 7.2f;
            }
            else
                if( ShapeFont ==
                Convert.ToInt32(PrizmFont.SEVENxFOURTEEN) )
            {
                //7x14 font
                _shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeTL.X + TempDisplayString.Length * 8 );
                _alarmFontSize = 10f;
            }
            else
                    if( ShapeFont ==
                Convert.ToInt32(PrizmFont.TENxFOURTEEN) )
            {
                //10x14 font
                _shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeTL.X + TempDisplayString.Length * 12 );
                _alarmFontSize = 14f;
            }
            else
                if( ShapeFont ==
                Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR) )
            {
                //20x24 font
                _shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeTL.X + TempDisplayString.Length * 22 );
                _alarmFontSize = 27f;
            }

            // The fill is re-derived from the screen object's background palette index, so that
            // index, not an earlier _shapeFillColor, decides the colour drawn.
            _shapeFillColor = System.Drawing.Color.FromArgb(
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 1],
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._BGColor, 2]
            );

            // Create font and brush.
            System.Drawing.Font drawFont = new System.Drawing.Font(_alarmFont, _alarmFontSize * pG.PageScale);
            System.Drawing.SizeF textSize = pG.MeasureString(TempDisplayString, drawFont);

            System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(iTLX, iTLY, iBRX - iTLX, iBRY - iTLY);

            // The column count is resynchronised from SequenceID here, which is how a replaced
            // SequenceID array reaches Write and SetTotalSize.
            _alarmTotalNoOfColumn = Convert.ToByte(SequenceID.Length);
            pG.FillRectangle(new System.Drawing.SolidBrush(_shapeFillColor), rect1);

            se.LineAlignment = System.Drawing.StringAlignment.Center;

            if ( ev3ScreenObject._Border == (byte)BorderType.SINGLE )
            {
                pG.DrawRectangle( System.Drawing.Pens.Black, rect1 );
            }
            else if ( ev3ScreenObject._Border == (byte)BorderType.DOUBLE )
            {
                // A double border draws the outer rectangle 2 pixels wider, then one inset by 2 on
                // each side, then restores rect1 to the widened outer box.
                rect1.Width = rect1.Width + 2;
                pG.DrawRectangle( System.Drawing.Pens.Black, rect1);
                rect1 = new System.Drawing.Rectangle( rect1.X + 2, rect1.Y + 2, rect1.Width - 4, rect1.Height - 4);
                pG.DrawRectangle( System.Drawing.Pens.Black, rect1);
                rect1 = new System.Drawing.Rectangle( rect1.X - 2, rect1.Y - 2, rect1.Width + 4, rect1.Height + 4);
            }

            // NoWrap keeps each row on one line, clipped to its layout rectangle instead of
            // wrapping.
            System.Drawing.StringFormat DrawFormat = new System.Drawing.StringFormat( System.Drawing.StringFormatFlags.NoWrap );

            // The text colour comes from the foreground palette index in the same way as the fill.
            _shapeTextColor = System.Drawing.Color.FromArgb(
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 1],
                CommonConstants.ProductDataInfo.ColorArray[(int)ev3ScreenObject._FGColor, 2]
            );

            System.Drawing.Brush br1 = new System.Drawing.SolidBrush(_shapeTextColor);

            // Draw string to screen.
            for ( int i = 0; iTLY + _alarmFontSize * (i+1) < iBRY; i++ )
            {
                // The same row is drawn repeatedly, one font size lower each time, while the next
                // row's bottom stays above iBRY. With size 14, iTLY 0 and iBRY 50, rows start at
                // 0, 14 and 28, since 56 is not below 50. Spacing uses the unscaled size while the
                // font itself is scaled by PageScale.
                System.Drawing.Rectangle rect1a =
                    new System.Drawing.Rectangle( iTLX + ilinewidthcorrectionX,
                                                  iTLY + Convert.ToInt32( _alarmFontSize * i ),
                                                  rect1.Width + ilinewidthcorrectionX,
                                                  _shapeHeight );

                       pG.DrawString( TempDisplayString, drawFont, br1, rect1a, DrawFormat );
                space = i;
            }
            drawFont.Dispose();
            // space becomes the row count: three rows leave it at 2, giving 3, and when no row
            // fits it is still 1.
            space++;
            // For fonts not matched below, the bottom edge stays one past the stored bottom
            // corner.
            _shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeBR.Y + 1);

            // Otherwise the bottom edge is the stored top plus the row count times a per-font line
            // height: 8 for 5x7, 16 for 7x14 and 10x14, 32 for 20x24. Three rows in 10x14 give
            // TL.Y + 48.
            if ( ShapeFont ==
                Convert.ToInt32(PrizmFont.FIVExSEVEN) )
            {
                //5x7 font
                _shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeTL.Y + (Convert.ToInt32(space * 7) + space) );
            }
            else
                if ( ShapeFont ==
                Convert.ToInt32(PrizmFont.SEVENxFOURTEEN) )
            {
                //7x14 font
                _shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeTL.Y + (Convert.ToInt32(space * 14) + Convert.ToInt32(space * 2)));
            }
            else
                if ( ShapeFont ==
                Convert.ToInt32(PrizmFont.TENxFOURTEEN) )
            {
                //10x14 font
                _shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeTL.Y + (Convert.ToInt32(space * 14) + Convert.ToInt32(space * 2)));
            }
            else
                if ( ShapeFont ==
                Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR) )
            {
                //20x24 font
                _shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeTL.Y + (Convert.ToInt32(space * 28) + Convert.ToInt32(space * 4)));
            }

            // The exported top-left follows the stored corner, with X shifted by the border
            // correction; Convert.ToInt16 throws OverflowException outside -32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16( _shapeTL.X + ilinewidthcorrectionX );
            _shapeEV3Shape._TopLeftY = Convert.ToInt16( _shapeTL.Y );
            // The exported right edge is finally taken from the stored bottom-right corner, not
            // from the text width computed for the font.
            _shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeBR.X );
        }

        /*!
          \param pfilestream Stream to read the alarm window data from.
        */
        public override void
        Read
        (
            System.IO.FileStream pfilestream
        )
        {
          // Animation data comes first, then the indirect address tag, then four header bytes, in
          // the order Write uses. Convert.ToByte throws OverflowException when ReadByte returns -1
          // at the end of the stream.
          ReadAnimation(pfilestream);
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            _alarmType = Convert.ToByte(pfilestream.ReadByte());
            _alarmShowHeadings = Convert.ToByte(pfilestream.ReadByte());
            _alarmInterColumnDistance = Convert.ToByte(pfilestream.ReadByte());
            _alarmTotalNoOfColumn = Convert.ToByte(pfilestream.ReadByte());

            // The per-column arrays are reallocated to the column count just read, replacing any
            // set by a constructor; heading entries stay null when headings are off.
            _alarmSequenceID = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingSize = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingTextChar = new short[_alarmTotalNoOfColumn][];
            _alarmLenghtOfColumn = new byte[_alarmTotalNoOfColumn];

            for (int i = 0; i < _alarmTotalNoOfColumn; i++)
            {
                _alarmSequenceID[i] = Convert.ToByte(pfilestream.ReadByte());
                // Each column record holds the kind, a padding byte read and discarded, an
                // optional heading, the length and a second padding byte.
                int rByte = pfilestream.ReadByte();

                // Headings are present only when the flag byte is exactly 1; each is a size byte
                // followed by that many one-byte characters, widened to short.
                if (_alarmShowHeadings == 1)
                {
                    _alarmHeadingSize[i] = Convert.ToByte(pfilestream.ReadByte());
                    _alarmHeadingTextChar[i] = new short[_alarmHeadingSize[i]];
                    for (int j = 0; j < _alarmHeadingSize[i]; j++)
                        _alarmHeadingTextChar[i][j] = Convert.ToByte(pfilestream.ReadByte());
                    }
                _alarmLenghtOfColumn[i] = Convert.ToByte(pfilestream.ReadByte());
                rByte = pfilestream.ReadByte();
            }
        }

        /*!
          \param pfilestream Stream to write the alarm window data to.
        */
        public override void
        Write
        (
            System.IO.FileStream pfilestream
        )
        {
            // Mirrors Read byte for byte, writing zero wherever Read discards padding.
            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            pfilestream.WriteByte(_alarmType);
            pfilestream.WriteByte(_alarmShowHeadings);
            pfilestream.WriteByte(_alarmInterColumnDistance);
            pfilestream.WriteByte(_alarmTotalNoOfColumn);

            byte filler = 0;
            // Writes _alarmTotalNoOfColumn records, so SequenceID, LengthOfColumn and, with
            // headings on, the heading arrays must hold at least that many entries.
            for (int i = 0; i < _alarmTotalNoOfColumn; i++)
            {
                pfilestream.WriteByte(_alarmSequenceID[i]);
                pfilestream.WriteByte(filler);

                // Heading characters are narrowed back to bytes; Convert.ToByte throws
                // OverflowException for any value above 255 or below 0.
                if (_alarmShowHeadings == 1)
                {
                    pfilestream.WriteByte(_alarmHeadingSize[i]);
                    for (int j = 0; j < _alarmHeadingSize[i]; j++)
                        pfilestream.WriteByte(Convert.ToByte(_alarmHeadingTextChar[i][j]));
                }
                pfilestream.WriteByte(_alarmLenghtOfColumn[i]);
                pfilestream.WriteByte(filler);
            }
        }

        public override void
        SetTotalSize
        (
        )
        {
            // len counts the four header bytes plus four per column, the record Write emits when
            // headings are off; three columns give 16. Animation bytes join both sizes, and the
            // screen-object size again stays 4 below the object size.
            int len = 0;
            int animation = GetShapeAnimationBytes();

            len += 4;
            len += 4 * _alarmTotalNoOfColumn;

            _shapeEV3Shape._ScreenObjectSize =
                Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(
                    _shapeEV3Shape) +
                    ShapeIndirectAddressTag.Length - 4 + animation + len);

            _shapeObjectSize =
                Convert.ToByte(System.Runtime.InteropServices.Marshal.SizeOf(
                    _shapeEV3Shape) +
                    ShapeIndirectAddressTag.Length + animation + len);
        }

        public byte
        AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                _alarmType = value;
            }
        }

        /// <summary>
        /// Replacing SequenceID neither resizes LengthOfColumn nor updates the column count; Draw
        /// recomputes the count from this array, and LengthOfColumn must be kept at least as long.
        /// </summary>
        public byte[]
        SequenceID
        {
            get
            {
                return _alarmSequenceID;
            }
            set
            {
                _alarmSequenceID = value;
            }
        }

        /// <summary>
        /// The screen-button arrays are not read, written or drawn by this class; they are only
        /// stored and copied.
        /// </summary>
        public byte[]
        SequenceIDsScreenButton
        {
            get
            {
                return _alarmSequenceIDScreenButton;
            }
            set
            {
                _alarmSequenceIDScreenButton = value;
            }
        }

        /// <summary>
        /// Entries are widths for tag and text columns but format indices for time, Active and
        /// Acknowledge columns, as Draw interprets them.
        /// </summary>
        public byte[]
        LengthOfColumn
        {
            get
            {
                return _alarmLenghtOfColumn;
            }
            set
            {
                _alarmLenghtOfColumn = value;
            }
        }

        /// <summary>
        /// Null on alarms from the default constructor, and on copies whose source had none.
        /// </summary>
        public byte[]
        LengthOfColumnScreenButton
        {
            get
            {
                return _alarmLenghtOfColumnScreenButton;
            }
            set
            {
                _alarmLenghtOfColumnScreenButton = value;
            }
        }

    }   // End class AlarmWindow
}   // End namespace ClassList
