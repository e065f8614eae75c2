/*
 * Lays out a clock-setting screen on this Screen. It holds a date display, a time display and a
 * horizontal divider. It has a pair of "+" and "-" step buttons for each of day of week, date,
 * month, year, hour, minute and second, plus a button carrying the text "System Setup Menu".
 * AddSetRTCOnScreen picks one of three layouts from the product. The first two hand each object to
 * SetPropertiesOf... helpers in a fixed order and take z-levels from the shared _objZLevel
 * counter, which they advance after every object. The third builds every Date, Time, BitWizard and
 * Line itself, appends each to _screenShapes, gives it a fixed z-level and draws it into one
 * memory Graphics that is released at the end. In that third branch the outer choice reads
 * piProductId while the inner resolution choice reads the global
 * CommonConstants.ProductIdentifier, so the layout there depends on both values.
 */
using System;
using System.Drawing;

namespace ClassList
{
    #region Used_Name_Spaces

    #endregion Used_Name_Spaces

    public partial class Screen
    {

        #region AddSetRTCOnScreen
        /// <summary>
        /// Chooses a layout from piProductId and builds the whole screen in one call. In the last
        /// branch every call creates new Date, Time, Line and BitWizard objects and appends them to
        /// _screenShapes without removing anything, so running it twice on one Screen leaves two
        /// full sets in the list. No value is returned; the result is the shapes added and, in that
        /// branch, what they drew.
        /// </summary>
        public void AddSetRTCOnScreen(int piProductId, int piScreenNo)
        {
            // The compatibility tests run in order, so a product that passes both the 4043 and the
            // 4070 check gets the 4043 layout. A product that passes neither falls through to the
            // hand-built branch, whatever its ID. The two helper branches place the same eighteen
            // objects in the same order and differ only in their numeric arguments.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // Each helper receives the current _objZLevel and the counter is bumped right
                // after, so the eighteen objects here get consecutive z-levels in call order.
                // Starting from 5, the menu button gets 5, the date 6, the time 7, the divider 8
                // and the last "-" Sec button 22, leaving the field at 23 for whatever is added
                // next. Dropping any one increment would give two neighbouring objects the same
                // level, and moving a call would change its level.
                SetPropertiesOfBitButtonObject(240, 1, 2, 475, 267, 312, 225, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // The date and time displays come straight after the menu button, so their
                // z-levels are lower than those of every step button created below. The date
                // helper takes seven arguments and the time helper six, both ending with the
                // current level and the product ID.
                SetPropertiesOfDateObject(2, 373, 40, 91, 5, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // Like every helper call in these two branches, this one gets piProductId as its
                // last argument, so the helper sees the same product that chose the branch.
                SetPropertiesOfTimeObject(274, 783, 81, 148, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // This call receives the same four numbers as the divider call in the 4070 branch.
                // Every other object in the two layouts gets different coordinates.
                SetPropertiesOfLineObject(479, 137, 1, 137, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // The fourteen step buttons follow in pairs, "+" before "-", with the field name
                // as the second string. Across each pair only the third and fifth numbers, the
                // "+"/"-" text and the ninth argument change. For Day of Week the third number
                // goes from 74 to 113 and the fifth from 42 to 81, a step of 39 in both.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 170, 74, 90, 42, "+", "Day of Week", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;

                // The ninth argument is 1 on every "+" call and 0 on every "-" call in both helper
                // branches, so a new field's pair would follow the same 1-then-0 pattern to match
                // its neighbours.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 170, 113, 90, 81, "-", "Day of Week", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Date +,-
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 230, 74, 191, 41, "+", "Date", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // Date keeps the 74 and 113 values of Day of Week and changes only the second
                // number, from 170 to 230. Month uses 295 and Year 362, so that number steps right
                // by 60, then 65, then 67 across the top row.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 230, 113, 191, 80, "-", "Date", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Month +,-
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 295, 74, 256, 41, "+", "Month", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // Month's "-" uses 256 and 80 as its fourth and fifth numbers, the same
                // fifth-number value as the Date "-" call above, keeping the top row's "-" buttons
                // aligned.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 295, 113, 256, 80, "-", "Month", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //year +,-
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 362, 74, 323, 41, "+", "Year", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // Year's "-" closes the date row. The hour, minute and second pairs below switch
                // the third number to 223 for "+" and 263 for "-", 40 apart instead of the 39
                // between 74 and 113.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 362, 113, 323, 80, "-", "Year", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Hour +,-
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 131, 223, 92, 190, "+", "Hour", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // Hour starts the lower row at a second number of 131, left of where Day of Week
                // began at 170, so the time row is not a copy of the date row shifted down.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 131, 263, 92, 230, "-", "Hour", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Min +,- 
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 198, 223, 159, 190, "+", "Min", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // Min sits at 198, between Hour at 131 and Sec at 265, so each step along the time
                // row is 67.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 198, 263, 159, 230, "-", "Min", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Sec +,-
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 265, 223, 226, 192, "+", "Sec", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 265, 263, 226, 230, "-", "Sec", _objZLevel, 0, 0, piProductId);
                // After this last increment _objZLevel is one past the level given to the "-" Sec
                // button. That is the value the next object added to this screen through the
                // helpers receives.
                _objZLevel = _objZLevel + 1;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // This branch is reached only when the 4043 check fails. It repeats the eighteen
                // calls in the same order with larger coordinates, for example 792 and 472 on the
                // menu button against 475 and 267, so relative z-levels come out the same as in
                // the first branch.
                SetPropertiesOfBitButtonObject(240, 1, 2, 792, 472, 600, 413, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // The date helper here gets 2, 541, 55, 259 and 20 before the level. The leading 2
                // matches the first branch, while the remaining numbers are all larger.
                SetPropertiesOfDateObject(2, 541, 55, 259, 20, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // The time helper's four numbers, 497, 284, 304 and 249, differ from the first
                // branch in every position. The time display is placed only through these
                // arguments.
                SetPropertiesOfTimeObject(497, 284, 304, 249, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfLineObject(479, 137, 1, 137, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;

                // For Day of Week the "+" and "-" calls differ by 70 in both the third and fifth
                // numbers, 136 to 206 and 81 to 151, against 39 in the 4043 branch.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 304, 136, 164, 81, "+", "Day of Week", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;

                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 304, 206, 164, 151, "-", "Day of Week", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Date +, -
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 409, 136, 339, 81, "+", "Date", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // The Date "-" call uses 410 as its second number while its "+" uses 409. Both
                // share 339 as the fourth number.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 410, 206, 339, 151, "-", "Date", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Month +, -
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 514, 136, 444, 81, "+", "Month", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 524, 204, 444, 149, "-", "Month", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //year +, -
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 622, 136, 551, 81, "+", "Year", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 622, 206, 551, 151, "-", "Year", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Hour +, -
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 304, 350, 233, 295, "+", "Hour", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                // The time pairs use 350 and 421 for the third number, 71 apart. Hour, Min and Sec
                // step right by 131 and then 132, from 304 to 435 to 567.
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 304, 421, 233, 366, "-", "Hour", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Min +, - 
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 435, 350, 364, 295, "+", "Min", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 435, 421, 364, 366, "-", "Min", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                //Sec +, -
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 567, 350, 496, 295, "+", "Sec", _objZLevel, 1, 0, piProductId);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(0, 567, 421, 496, 366, "-", "Sec", _objZLevel, 0, 0, piProductId);
                // As in the 4043 branch, the counter ends one past the "-" Sec button's level,
                // eighteen more than it was on entry.
                _objZLevel = _objZLevel + 1;
            }
            else
            {
                // Every shape in this branch draws into this one Graphics, created over the bounds
                // held in Prizm3ScreenStructure. It is disposed only after the home button draws,
                // so any new shape must be drawn before that Dispose call. _objZLevel is never
                // read or changed in this branch; its z-levels are literal numbers.
                Graphics graphObj = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
                // Each shape is appended to _screenShapes and then tagged with its DrawingObjects
                // ID through the list's last entry. Because Add appends, Count - 1 is the object
                // just added, so the tag lands on date1 itself.
                Date date1 = new Date();
                _screenShapes.Add(date1);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.DATE;
                //6612H3 code implementations
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    // For the two PX5 IDs the date box runs from (42,16) to (191,38), 149 wide and
                    // 22 high. Here, and for every shape in this method, the bottom-right corner
                    // is set before the top-left.
                    date1.SetBottomRight(191, 38);  //Top left x and y similar as 01.generate12 values.
                    date1.SetTopLeft(42, 16);
                    date1.ShapeFont = 1;//id 7.83
                    // SetDateValues is called after the bounds and font and before SetTotalSize in
                    // all three date layouts. An ID matching neither group skips bounds, font and
                    // values and goes straight to SetTotalSize.
                    date1.SetDateValues(piProductId);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                  piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                  piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    // The inner test reads CommonConstants.ProductIdentifier rather than
                    // piProductId, so within the PX3/T/Touch group the resolution follows the
                    // global product setting. 4070 is tested before 4121, so a product passing
                    // both gets the 4070 box.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 date box spans (256,12) to (538,47), 282 wide and 35 high, and
                        // uses ShapeFont 2 like the other two boxes in this group.
                        date1.SetBottomRight(538, 47);  //Top left x and y from generate12 values
                        date1.SetTopLeft(256, 12);
                        date1.ShapeFont = 2; //ID=8 153.2135
                        date1.SetDateValues(piProductId);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // The 4121 box is the 4070 box moved 42 to the right: 298 minus 256 and
                        // 580 minus 538 both give 42. It keeps the same rows, 12 to 47, and the
                        // same font value.
                        date1.SetBottomRight(580, 47);  //Top left x and y from generate12 values
                        date1.SetTopLeft(298, 12);
                        date1.ShapeFont = 2; //ID=8 153.2135
                        date1.SetDateValues(piProductId);
                    }
                    else
                    {
                        // Any group ID compatible with neither 4070 nor 4121 gets the smallest
                        // box, (26,5) to (306,34), which is 280 wide and 29 high.
                        date1.SetBottomRight(306, 34);  //Top left x and y similar as 01.generate12 values.
                        date1.SetTopLeft(26, 5);
                        date1.ShapeFont = 2;//id=7 136.67value
                        date1.SetDateValues(piProductId);
                    }
                }
                // SetTotalSize runs for every product, including IDs that set no bounds above. The
                // z-level of 1 is the smallest number used in this branch.
                date1.SetTotalSize();
                date1._shapeZLevel = 1;
                // Each shape is drawn as soon as it is configured, so the memory Graphics receives
                // shapes in creation order rather than sorted by z-level. Here that order also
                // matches the numbering, since levels rise with creation apart from the gap before
                // the home button.
                date1.Draw(graphObj);
                // The Time shape follows the same add-then-tag pattern as the date. Its ShapeFont
                // is set only in the 4070 and 4121 cases, so the PX5 and smallest layouts keep
                // whatever ShapeFont the object already holds.
                Time time = new Time();
                _screenShapes.Add(time);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.TIME;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    time.SetBottomRight(163, 170);//Top left x and y similar as 01.generate12 values.
                    // The PX5 time box runs from (61,148) to (163,170), 102 wide and 22 high, the
                    // same height as the PX5 date box.
                    time.SetTopLeft(61, 148);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 time box spans (265,215) to (458,250), 193 wide and 35 high,
                        // the same height as the 4070 date box from 12 to 47.
                        time.SetBottomRight(458, 250);//Top left x and y from generate12 values.
                        time.SetTopLeft(265, 215);
                        time.ShapeFont = 2; //(153.2135)
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // The 4121 time box is the 4070 one moved 46 right and 62 down: 311 minus
                        // 265 and 504 minus 458 give 46, while 277 minus 215 and 312 minus 250
                        // give 62.
                        time.SetBottomRight(504, 312);  //Top left x and y from generate12 values
                        time.SetTopLeft(311, 277);
                        time.ShapeFont = 2; //ID=8 153.2135
                    }
                    else
                    {
                        // The smallest time box, (121,124) to (313,153), is 192 wide and 29 high,
                        // the same height as the smallest date box.
                        time.SetBottomRight(313, 153);//Top left x and y similar as 01.generate12 values.
                        time.SetTopLeft(121, 124);
                    }
                }
                // Unlike the date, the time object is sized before SetTimeValues is called. Both
                // calls still come after the bounds and before Draw.
                time.SetTotalSize();
                time.SetTimeValues(piProductId);
                // A z-level of 2 puts the time directly after the date in the numbering. The step
                // buttons take 3 through 17.
                time._shapeZLevel = 2;
                time.Draw(graphObj);

                //Static bitbutton +

                BitWizard bitbutton = new BitWizard();
                // This is the first of fourteen step buttons, all built the same way. Each is
                // created, added, tagged, given defaults, named and re-tagged. Then come its
                // bounds, style and SetDateTimeScrAdvanceBitBtnValues with "+" or "-", two
                // nine-pass loops for label and button text, a z-level and Draw.
                _screenShapes.Add(bitbutton);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                // SetDefaultProperties runs before any customisation, so the values assigned after
                // it are the ones kept. _shapeID is assigned again afterwards, so it reads
                // BITBUTTON whatever the defaults leave in it.
                bitbutton.SetDefaultProperties();
                bitbutton.ShapeName = "Bit Button";
                bitbutton._shapeID = DrawingObjects.BITBUTTON;
                // The PX5 "+" Day of Week button spans (4,52) to (83,86), 79 wide and 34 high, the
                // widest of the PX5 step buttons.
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton.SetBottomRight(83, 86);//Top left x and y similar as 01.generate12 values.
                    bitbutton.SetTopLeft(4, 52);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // In the 4070 layout this button spans (48,58) to (201,119), 153 by 61.
                        // The other date-row "+" buttons in this layout share its bottom edge of
                        // 119.
                        bitbutton.SetBottomRight(201, 119);
                        bitbutton.SetTopLeft(48, 58);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // This 4121 button is 197 wide and 90 high (236 minus 39, 153 minus 63),
                        // as is its "-" partner. The other 4121 step buttons are 155 wide with the
                        // same 90 height.
                        bitbutton.SetBottomRight(236, 153); //Top left x and y from generate12 values
                        bitbutton.SetTopLeft(39, 63);
                    }
                    else
                    {
                        // In the smallest layout the button spans (31,42) to (111,74), 80 by 32.
                        // Its "-" partner starts at y 82, 8 below.
                        bitbutton.SetBottomRight(111, 74);//Top left x and y similar as 01.generate12 values.
                        bitbutton.SetTopLeft(31, 42);
                    }
                }
                // The button gets no text border, ButtonStyle 0 and a black fill. LblPosition is 1
                // here and 0 on the "-" partner built next.
                bitbutton.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton.ButtonStyle = 0;
                bitbutton.LblPosition = 1;
                bitbutton.SetFillColor(Color.Black);
                // SetDateTimeScrAdvanceBitBtnValues receives "+" here and "-" on the partner,
                // together with piProductId. It runs before the text loops, so anything it writes
                // into the first nine text slots or the mapped fonts is replaced by those loops.
                bitbutton.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                // LanguageIndex is set to 0 on every step button, while the loops below still fill
                // all nine text slots with the same strings.
                bitbutton.LanguageIndex = 0;
                // data holds "+" and label holds "Day Of Week", and both are reused later. data is
                // the button text of every "+" button, and label is also the label of the "-" Day
                // of Week button.
                string data = "+";
                string label = "Day Of Week";
                // Each pass fills one slot. The length byte is the label's character count, the
                // char array is allocated to exactly that length, and StringToUShortArray is
                // handed that array. All nine slots receive the same text.
                for (int i = 0; i < 9; i++)
                {
                    // Convert.ToByte takes the string length, 11 for "Day Of Week". A text longer
                    // than 255 characters would make it throw an OverflowException, so label
                    // strings must stay within a byte.
                    bitbutton.LblTextLength[i] = Convert.ToByte(label.Length);
                    bitbutton.LblTextChar[i] = new ushort[bitbutton.LblTextLength[i]];
                    // The font choice runs inside the loop, so nine Font objects are created per
                    // loop and only the last assignment stays on the button. 4070 gives Tahoma 18
                    // to both fonts and 4121 gives Tahoma 22 to both; otherwise this loop sets
                    // only the label font, to Arial 9.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);

                    // The array passed here is the one just allocated for slot i, so its length
                    // already equals label.Length when the characters are written.
                    CommonConstants.StringToUShortArray(label, bitbutton.LblTextChar[i]);
                }
                // The second loop does the same for the button's own text, "+". In the case that
                // is neither 4070 nor 4121 it sets only OnTextMappedFont to Arial 9, so after both
                // loops both fonts are Arial 9 there.
                for (int i = 0; i < 9; i++)
                {
                    // "+" has length 1, so each of the nine slots gets a one-element array.
                    bitbutton.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton.OnTextChar[i] = new ushort[bitbutton.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    // The button text is written slot by slot into arrays sized from data.Length,
                    // matching the byte stored in OnTextLength for that slot.
                    CommonConstants.StringToUShortArray(data, bitbutton.OnTextChar[i]);
                }
                // The fixed z-level is 3. The fourteen step buttons take 3 to 10 and 12 to 17 in
                // creation order, with the divider at 11.
                bitbutton._shapeZLevel = 3;
                bitbutton.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton2 = new BitWizard();
                // bitbutton2 is the "-" partner of the Day of Week "+". It differs in its bounds,
                // LblPosition 0, the "-" passed to SetDateTimeScrAdvanceBitBtnValues, minus as its
                // button text and z-level 4.
                _screenShapes.Add(bitbutton2);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton2.SetDefaultProperties();
                bitbutton2.ShapeName = "Bit Button";
                bitbutton2._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code monversion
                    bitbutton2.SetBottomRight(84, 129);//Top left x and y similar as 01.generate12 values.
                    // The PX5 "-" button spans (4,97) to (84,129) and sits under the "+" at 52 to
                    // 86, with 11 pixels between 86 and 97.
                    bitbutton2.SetTopLeft(4, 97);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 "-" button spans (48,134) to (201,192), 58 high and 15 below
                        // the "+" button's bottom edge of 119.
                        bitbutton2.SetBottomRight(201, 192);
                        bitbutton2.SetTopLeft(48, 134);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton2.SetBottomRight(236, 257); //Top left x and y from generate12 values
                        // The 4121 "-" button spans (39,167) to (236,257), starting 14 below the
                        // "+" button's bottom edge of 153.
                        bitbutton2.SetTopLeft(39, 167);
                    }
                    else
                    {
                        bitbutton2.SetBottomRight(111, 114);//Top left x and y similar as 01.generate12 values.
                        bitbutton2.SetTopLeft(31, 82);
                    }
                }
                bitbutton2.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton2.ButtonStyle = 0;
                bitbutton2.LblPosition = 0;
                bitbutton2.SetFillColor(Color.Black);
                bitbutton2.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton2.LanguageIndex = 0;
                // minus holds "-" and is reused as the button text of every "-" button that
                // follows.
                string minus = "-";
                for (int i = 0; i < 9; i++)
                {
                    // The label loop reuses label, so this button carries the same "Day Of Week"
                    // text as its "+" partner.
                    bitbutton2.LblTextLength[i] = Convert.ToByte(label.Length);
                    bitbutton2.LblTextChar[i] = new ushort[bitbutton2.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton2.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton2.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton2.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton2.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton2.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(label, bitbutton2.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    // minus.Length is 1, the same slot size as the "+" text of the partner.
                    bitbutton2.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton2.OnTextChar[i] = new ushort[bitbutton2.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton2.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton2.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton2.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton2.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton2.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton2.OnTextChar[i]);
                }
                // Z-level 4 follows the partner's 3, so each "+"/"-" pair stays adjacent in the
                // numbering.
                bitbutton2._shapeZLevel = 4;
                bitbutton2.Draw(graphObj);

                // This is the Date "+" button. Each later pair repeats the pattern of the Day of
                // Week pair with its own label string, coordinates and next two z-levels.
                BitWizard bitbutton3 = new BitWizard();
                _screenShapes.Add(bitbutton3);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton3.SetDefaultProperties();
                bitbutton3.ShapeName = "Bit Button";
                bitbutton3._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton3.SetBottomRight(129, 86);//Top left x and y similar as 01.generate12 values.
                    // The PX5 Date "+" spans (95,54) to (129,86), 34 wide, much narrower than the
                    // 79-wide Day of Week button to its left.
                    bitbutton3.SetTopLeft(95, 54);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.SetBottomRight(414, 119);
                        // The 4070 Date "+" spans (261,61) to (414,119), 153 wide like Day of
                        // Week, and starts 60 to the right of where that button ends at 201.
                        bitbutton3.SetTopLeft(261, 61);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.SetBottomRight(426, 153);    //Top left x and y from generate12 values
                        bitbutton3.SetTopLeft(271, 63);
                    }
                    else
                    {
                        bitbutton3.SetBottomRight(174, 75);//Top left x and y similar as 01.generate12 values.
                        bitbutton3.SetTopLeft(135, 42);
                    }
                }
                bitbutton3.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton3.ButtonStyle = 0;
                bitbutton3.LblPosition = 1;
                bitbutton3.SetFillColor(Color.Black);
                bitbutton3.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton3.LanguageIndex = 0;
                // "Date" has 4 characters, so its label slots are 4 long. The string is declared
                // before the "+" loop and reused by the "-" button.
                string date = "Date";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton3.LblTextLength[i] = Convert.ToByte(date.Length);
                    bitbutton3.LblTextChar[i] = new ushort[bitbutton3.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton3.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton3.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton3.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(date, bitbutton3.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton3.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton3.OnTextChar[i] = new ushort[bitbutton3.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton3.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton3.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton3.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton3.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton3.OnTextChar[i]);
                }
                // Z-level 5.
                bitbutton3._shapeZLevel = 5;
                bitbutton3.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton4 = new BitWizard();
                // This is the Date "-" button. It reuses the date string for its label and minus
                // for its button text.
                _screenShapes.Add(bitbutton4);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton4.SetDefaultProperties();
                bitbutton4.ShapeName = "Bit Button";
                bitbutton4._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code monversion
                    bitbutton4.SetBottomRight(129, 128);//Top left x and y similar as 01.generate12 values.
                    // The PX5 button spans (96,96) to (129,128) and sits 10 below its "+"
                    // partner's bottom edge at 86.
                    bitbutton4.SetTopLeft(96, 96);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.SetBottomRight(414, 192);
                        // The 4070 button spans (261,134) to (414,192): the same columns as its
                        // "+" partner and the same rows as the Day of Week "-".
                        bitbutton4.SetTopLeft(261, 134);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.SetBottomRight(426, 257);    //Top left x and y from generate12 values
                        bitbutton4.SetTopLeft(271, 167);
                    }
                    else
                    {
                        bitbutton4.SetBottomRight(174, 114);//Top left x and y similar as 01.generate12 values.
                        bitbutton4.SetTopLeft(135, 81);
                    }
                }
                bitbutton4.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton4.ButtonStyle = 0;
                bitbutton4.LblPosition = 0;
                bitbutton4.SetFillColor(Color.Black);
                bitbutton4.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton4.LanguageIndex = 0;
                for (int i = 0; i < 9; i++)
                {
                    bitbutton4.LblTextLength[i] = Convert.ToByte(date.Length);
                    bitbutton4.LblTextChar[i] = new ushort[bitbutton4.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton4.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton4.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton4.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(date, bitbutton4.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton4.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton4.OnTextChar[i] = new ushort[bitbutton4.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton4.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton4.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton4.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton4.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton4.OnTextChar[i]);
                }
                // Z-level 6.
                bitbutton4._shapeZLevel = 6;
                bitbutton4.Draw(graphObj);

                // This is the Month "+" button.
                BitWizard bitbutton5 = new BitWizard();
                _screenShapes.Add(bitbutton5);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton5.SetDefaultProperties();
                bitbutton5.ShapeName = "Bit Button";
                bitbutton5._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton5.SetBottomRight(181, 87);//Top left x and y similar as 01.generate12 values.
                    // The PX5 button spans (142,55) to (181,87), 39 wide, 13 to the right of the
                    // Date pair, which ends at 129.
                    bitbutton5.SetTopLeft(142, 55);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.SetBottomRight(597, 119);
                        // The 4070 button spans (444,61) to (597,119), again 153 wide, with a gap
                        // of 30 after the Date button ending at 414.
                        bitbutton5.SetTopLeft(444, 61);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.SetBottomRight(600, 153); //Top left x and y from generate12 values
                        bitbutton5.SetTopLeft(445, 63);
                    }
                    else
                    {
                        bitbutton5.SetBottomRight(237, 75);//Top left x and y similar as 01.generate12 values.
                        bitbutton5.SetTopLeft(198, 42);
                    }
                }
                bitbutton5.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton5.ButtonStyle = 0;
                bitbutton5.LblPosition = 1;
                bitbutton5.SetFillColor(Color.Black);
                bitbutton5.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton5.LanguageIndex = 0;
                // "Month" has 5 characters, so each label slot is 5 long. The string is shared
                // with the Month "-" button.
                string month = "Month";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton5.LblTextLength[i] = Convert.ToByte(month.Length);
                    bitbutton5.LblTextChar[i] = new ushort[bitbutton5.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton5.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton5.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton5.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);

                    CommonConstants.StringToUShortArray(month, bitbutton5.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton5.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton5.OnTextChar[i] = new ushort[bitbutton5.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton5.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton5.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton5.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton5.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton5.OnTextChar[i]);
                }
                // Z-level 7.
                bitbutton5._shapeZLevel = 7;
                bitbutton5.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton6 = new BitWizard();
                // This is the Month "-" button.
                _screenShapes.Add(bitbutton6);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton6.SetDefaultProperties();
                bitbutton6.ShapeName = "Bit Button";
                bitbutton6._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code monversion
                    bitbutton6.SetBottomRight(181, 128);//Top left x and y similar as 01.generate12 values.
                    bitbutton6.SetTopLeft(142, 96);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.SetBottomRight(597, 192);
                        // The 4070 button spans (444,134) to (597,192), in the same columns as its
                        // "+" and level with the other date-row "-" buttons.
                        bitbutton6.SetTopLeft(444, 134);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.SetBottomRight(600, 257);    //Top left x and y from generate12 values
                        bitbutton6.SetTopLeft(445, 167);
                    }
                    else
                    {
                        bitbutton6.SetBottomRight(237, 114);//Top left x and y similar as 01.generate12 values.
                        bitbutton6.SetTopLeft(198, 81);
                    }
                }
                bitbutton6.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton6.ButtonStyle = 0;
                bitbutton6.LblPosition = 0;
                bitbutton6.SetFillColor(Color.Black);
                bitbutton6.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton6.LanguageIndex = 0;

                for (int i = 0; i < 9; i++)
                {
                    bitbutton6.LblTextLength[i] = Convert.ToByte(month.Length);
                    bitbutton6.LblTextChar[i] = new ushort[bitbutton6.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton6.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton6.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton6.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(month, bitbutton6.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton6.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton6.OnTextChar[i] = new ushort[bitbutton6.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton6.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton6.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton6.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton6.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton6.OnTextChar[i]);
                }

                // Z-level 8.
                bitbutton6._shapeZLevel = 8;
                bitbutton6.Draw(graphObj);

                // This is the Year "+" button, the last field of the date row.
                BitWizard bitbutton7 = new BitWizard();
                _screenShapes.Add(bitbutton7);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton7.SetDefaultProperties();
                bitbutton7.ShapeName = "Bit Button";
                bitbutton7._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton7.SetBottomRight(233, 87);//Top left x and y similar as 01.generate12 values.
                    bitbutton7.SetTopLeft(194, 55);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.SetBottomRight(782, 119);
                        // The 4070 button spans (629,61) to (782,119), the rightmost in the date
                        // row. Its 4121 version ends at 778.
                        bitbutton7.SetTopLeft(629, 61);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.SetBottomRight(778, 153); //Top left x and y from generate12 values
                        bitbutton7.SetTopLeft(623, 63);
                    }
                    else
                    {
                        bitbutton7.SetBottomRight(300, 75);//Top left x and y similar as 01.generate12 values.
                        bitbutton7.SetTopLeft(261, 42);
                    }
                }
                bitbutton7.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton7.ButtonStyle = 0;
                bitbutton7.LblPosition = 1;
                bitbutton7.SetFillColor(Color.Black);
                bitbutton7.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton7.LanguageIndex = 0;
                // "Year" has 4 characters. The string is shared with the Year "-" button.
                string year = "Year";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton7.LblTextLength[i] = Convert.ToByte(year.Length);
                    bitbutton7.LblTextChar[i] = new ushort[bitbutton7.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton7.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton7.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton7.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);

                    CommonConstants.StringToUShortArray(year, bitbutton7.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton7.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton7.OnTextChar[i] = new ushort[bitbutton7.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton7.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton7.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton7.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton7.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton7.OnTextChar[i]);
                }
                // Z-level 9.
                bitbutton7._shapeZLevel = 9;
                bitbutton7.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton8 = new BitWizard();
                // This is the Year "-" button.
                _screenShapes.Add(bitbutton8);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton8.SetDefaultProperties();
                bitbutton8.ShapeName = "Bit Button";
                bitbutton8._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code monversion
                    bitbutton8.SetBottomRight(233, 128);//Top left x and y similar as 01.generate12 values.
                    // The PX5 button spans (194,96) to (233,128), 10 below its "+" partner, which
                    // ends at 87.
                    bitbutton8.SetTopLeft(194, 96);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.SetBottomRight(782, 192);
                        bitbutton8.SetTopLeft(630, 134);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.SetBottomRight(778, 257);    //Top left x and y from generate12 values
                        bitbutton8.SetTopLeft(623, 167);
                    }
                    else
                    {
                        bitbutton8.SetBottomRight(300, 115);//Top left x and y similar as 01.generate12 values.
                        bitbutton8.SetTopLeft(261, 82);
                    }
                }
                bitbutton8.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton8.ButtonStyle = 0;
                bitbutton8.LblPosition = 0;
                bitbutton8.SetFillColor(Color.Black);
                bitbutton8.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton8.LanguageIndex = 0;
                for (int i = 0; i < 9; i++)
                {
                    bitbutton8.LblTextLength[i] = Convert.ToByte(year.Length);
                    bitbutton8.LblTextChar[i] = new ushort[bitbutton8.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton8.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton8.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton8.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(year, bitbutton8.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton8.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton8.OnTextChar[i] = new ushort[bitbutton8.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton8.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton8.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton8.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton8.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton8.OnTextChar[i]);
                }
                // Z-level 10, the last date-row button before the divider.
                bitbutton8._shapeZLevel = 10;
                bitbutton8.Draw(graphObj);

                // The divider is a Line, not a BitWizard. It gets no SetDefaultProperties call and
                // is tagged directly rather than through the list's last entry. Its colour, flash
                // and show/hide animations are switched off before its bounds are set.
                Line line1 = new Line();
                _screenShapes.Add(line1);
                line1._shapeID = DrawingObjects.LINE;
                line1.ColorAnimation = false;
                line1.FlashAnimation = false;
                line1.ShowHideAnimation = false;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    line1.SetBottomRight(240, 140);//Top left x and y similar as 01.generate12 values.
                    // Every layout gives both ends of the line the same y, so it is horizontal. In
                    // PX5 it spans x 0 to 240 at y 140, between the date-row "-" bottoms at 128
                    // and 129 and the hour "+" top at 185.
                    line1.SetTopLeft(0, 140);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        line1.SetBottomRight(797, 207);
                        // In the 4070 layout the line is at y 207, between the date-row "-"
                        // bottoms at 192 and the time-row "+" tops at 250 to 260.
                        line1.SetTopLeft(2, 207);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line1.SetBottomRight(781, 271);    //Top left x and y from generate12 values
                        // In the 4121 layout the line is at y 271, between the date-row bottoms at
                        // 257 and the time-row tops at 318.
                        line1.SetTopLeft(10, 271);
                    }
                    else
                    {
                        line1.SetBottomRight(317, 119);//Top left x and y similar as 01.generate12 values.
                        // In the smallest layout the line is at y 119, between the date-row
                        // bottoms at 114 and 115 and the time-row tops at 161.
                        line1.SetTopLeft(1, 119);
                    }
                }
                // Z-level 11 places the line between the date-row buttons (3 to 10) and the
                // time-row buttons (12 to 17).
                line1._shapeZLevel = 11;
                line1.Draw(graphObj);

                //Static bitbutton +
                BitWizard bitbutton9 = new BitWizard();
                // This is the Hour "+" button, the first of the time row.
                _screenShapes.Add(bitbutton9);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton9.SetDefaultProperties();
                bitbutton9.ShapeName = "Bit Button";
                bitbutton9._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton9.SetBottomRight(75, 218);//Top left x and y similar as 01.generate12 values.
                    // The PX5 button spans (36,185) to (75,218), 39 wide and 33 high.
                    bitbutton9.SetTopLeft(36, 185);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.SetBottomRight(414, 318);
                        // The 4070 button spans (261,260) to (414,318): the same columns as the
                        // Date pair above it, in rows below the divider.
                        bitbutton9.SetTopLeft(261, 260);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.SetBottomRight(426, 408);   //Top left x and y from generate12 values
                        bitbutton9.SetTopLeft(271, 318);
                    }
                    else
                    {
                        bitbutton9.SetBottomRight(177, 194);//Top left x and y similar as 01.generate12 values.
                        bitbutton9.SetTopLeft(138, 161);
                    }
                }
                bitbutton9.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton9.ButtonStyle = 0;
                bitbutton9.LblPosition = 1;
                bitbutton9.SetFillColor(Color.Black);
                bitbutton9.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton9.LanguageIndex = 0;
                // "Hour" has 4 characters. The string is shared with the Hour "-" button.
                string hour = "Hour";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton9.LblTextLength[i] = Convert.ToByte(hour.Length);
                    bitbutton9.LblTextChar[i] = new ushort[bitbutton9.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton9.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton9.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton9.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(hour, bitbutton9.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton9.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton9.OnTextChar[i] = new ushort[bitbutton9.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton9.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton9.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton9.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton9.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton9.OnTextChar[i]);
                }
                // Z-level 12.
                bitbutton9._shapeZLevel = 12;
                bitbutton9.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton10 = new BitWizard();
                // This is the Hour "-" button.
                _screenShapes.Add(bitbutton10);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton10.SetDefaultProperties();
                bitbutton10.ShapeName = "Bit Button";
                bitbutton10._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton10.SetBottomRight(75, 264);//Top left x and y similar as 01.generate12 values.
                    // The PX5 button spans (36,231) to (75,264), 13 below its "+" partner's bottom
                    // edge at 218.
                    bitbutton10.SetTopLeft(36, 231);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.SetBottomRight(414, 395);
                        bitbutton10.SetTopLeft(261, 337);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.SetBottomRight(426, 514);    //Top left x and y from generate12 values
                        bitbutton10.SetTopLeft(271, 424);
                    }
                    else
                    {
                        bitbutton10.SetBottomRight(177, 234);//Top left x and y similar as 01.generate12 values.
                        bitbutton10.SetTopLeft(138, 201);
                    }
                }
                bitbutton10.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton10.ButtonStyle = 0;
                bitbutton10.LblPosition = 0;
                bitbutton10.SetFillColor(Color.Black);
                bitbutton10.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton10.LanguageIndex = 0;
                for (int i = 0; i < 9; i++)
                {
                    bitbutton10.LblTextLength[i] = Convert.ToByte(hour.Length);
                    bitbutton10.LblTextChar[i] = new ushort[bitbutton10.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton10.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton10.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton10.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(hour, bitbutton10.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton10.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton10.OnTextChar[i] = new ushort[bitbutton10.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton10.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton10.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton10.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton10.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton10.OnTextChar[i]);
                }
                // Z-level 13.
                bitbutton10._shapeZLevel = 13;
                bitbutton10.Draw(graphObj);

                //Static bitbutton +
                BitWizard bitbutton11 = new BitWizard();
                // This is the Min "+" button.
                _screenShapes.Add(bitbutton11);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton11.SetDefaultProperties();
                bitbutton11.ShapeName = "Bit Button";
                bitbutton11._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton11.SetBottomRight(138, 217);//Top left x and y similar as 01.generate12 values.
                    bitbutton11.SetTopLeft(99, 184);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.SetBottomRight(597, 316);
                        // The 4070 button spans (444,258) to (597,316), in the same columns as the
                        // Month pair above it.
                        bitbutton11.SetTopLeft(444, 258);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.SetBottomRight(600, 408);    //Top left x and y from generate12 values
                        bitbutton11.SetTopLeft(445, 318);
                    }
                    else
                    {
                        bitbutton11.SetBottomRight(238, 194);//Top left x and y similar as 01.generate12 values.
                        bitbutton11.SetTopLeft(199, 161);
                    }
                }
                bitbutton11.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton11.ButtonStyle = 0;
                bitbutton11.LblPosition = 1;
                bitbutton11.SetFillColor(Color.Black);
                bitbutton11.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton11.LanguageIndex = 0;
                // "Min" has 3 characters. The string is shared with the Min "-" button.
                string min = "Min";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton11.LblTextLength[i] = Convert.ToByte(min.Length);
                    bitbutton11.LblTextChar[i] = new ushort[bitbutton11.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton11.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton11.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton11.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);

                    CommonConstants.StringToUShortArray(min, bitbutton11.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton11.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton11.OnTextChar[i] = new ushort[bitbutton11.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton11.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton11.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton11.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton11.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton11.OnTextChar[i]);
                }
                // Z-level 14.
                bitbutton11._shapeZLevel = 14;
                bitbutton11.Draw(graphObj);
                //Static bitbutton -
                BitWizard bitbutton12 = new BitWizard();
                // This is the Min "-" button.
                _screenShapes.Add(bitbutton12);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton12.SetDefaultProperties();
                bitbutton12.ShapeName = "Bit Button";
                bitbutton12._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton12.SetBottomRight(139, 263);//Top left x and y similar as 01.generate12 values.
                    bitbutton12.SetTopLeft(100, 230);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.SetBottomRight(597, 399);
                        bitbutton12.SetTopLeft(444, 341);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.SetBottomRight(600, 514);    //Top left x and y from generate12 values
                        bitbutton12.SetTopLeft(445, 424);
                    }
                    else
                    {
                        bitbutton12.SetBottomRight(238, 234);//Top left x and y similar as 01.generate12 values.
                        bitbutton12.SetTopLeft(199, 201);
                    }
                }
                bitbutton12.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton12.ButtonStyle = 0;
                bitbutton12.LblPosition = 0;
                bitbutton12.SetFillColor(Color.Black);
                bitbutton12.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton12.LanguageIndex = 0;
                for (int i = 0; i < 9; i++)
                {
                    bitbutton12.LblTextLength[i] = Convert.ToByte(min.Length);
                    bitbutton12.LblTextChar[i] = new ushort[bitbutton12.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton12.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton12.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton12.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(min, bitbutton12.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton12.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton12.OnTextChar[i] = new ushort[bitbutton12.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton12.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton12.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton12.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton12.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton12.OnTextChar[i]);
                }
                // Z-level 15.
                bitbutton12._shapeZLevel = 15;

                bitbutton12.Draw(graphObj);

                // This is the Sec "+" button.
                BitWizard bitbutton13 = new BitWizard();
                _screenShapes.Add(bitbutton13);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton13.SetDefaultProperties();
                bitbutton13.ShapeName = "Bit Button";
                bitbutton13._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    bitbutton13.SetBottomRight(204, 217);//Top left x and y similar as 01.generate12 values.
                    bitbutton13.SetTopLeft(165, 184);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.SetBottomRight(783, 316);

                        bitbutton13.SetTopLeft(630, 250);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.SetBottomRight(778, 408);   //Top left x and y from generate12 values
                        bitbutton13.SetTopLeft(623, 318);
                    }
                    else
                    {
                        bitbutton13.SetBottomRight(300, 194);//Top left x and y similar as 01.generate12 values.
                        // The smallest-layout button spans (261,161) to (300,194), in the same
                        // columns as the Year pair above it.
                        bitbutton13.SetTopLeft(261, 161);
                    }
                }
                bitbutton13.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton13.ButtonStyle = 0;
                bitbutton13.LblPosition = 1;
                bitbutton13.SetFillColor(Color.Black);
                bitbutton13.SetDateTimeScrAdvanceBitBtnValues("+", piProductId);
                bitbutton13.LanguageIndex = 0;
                // "Sec" has 3 characters. The string is shared with the Sec "-" button.
                string sec = "Sec";
                for (int i = 0; i < 9; i++)
                {
                    bitbutton13.LblTextLength[i] = Convert.ToByte(sec.Length);
                    bitbutton13.LblTextChar[i] = new ushort[bitbutton13.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton13.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton13.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton13.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(sec, bitbutton13.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton13.OnTextLength[i] = Convert.ToByte(data.Length);
                    bitbutton13.OnTextChar[i] = new ushort[bitbutton13.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton13.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton13.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton13.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton13.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(data, bitbutton13.OnTextChar[i]);
                }
                // Z-level 16.
                bitbutton13._shapeZLevel = 16;
                bitbutton13.Draw(graphObj);

                //Static bitbutton -
                BitWizard bitbutton14 = new BitWizard();
                // This is the Sec "-" button, the last of the fourteen step buttons.
                _screenShapes.Add(bitbutton14);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                bitbutton14.SetDefaultProperties();
                bitbutton14.ShapeName = "Bit Button";
                bitbutton14._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    bitbutton14.SetBottomRight(204, 263);//Top left x and y similar as 01.generate12 values.
                    bitbutton14.SetTopLeft(165, 230);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8 || piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.SetBottomRight(783, 397);
                        bitbutton14.SetTopLeft(630, 339);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.SetBottomRight(778, 514);    //Top left x and y from generate12 values
                        bitbutton14.SetTopLeft(623, 424);
                    }
                    else
                    {
                        bitbutton14.SetBottomRight(300, 234);//Top left x and y similar as 01.generate12 values.
                        bitbutton14.SetTopLeft(261, 201);
                    }
                }
                bitbutton14.OnTextBorderStyle = RectBorderStyle.None;
                bitbutton14.ButtonStyle = 0;
                bitbutton14.LblPosition = 1;
                bitbutton14.SetFillColor(Color.Black);
                bitbutton14.SetDateTimeScrAdvanceBitBtnValues("-", piProductId);
                bitbutton14.LanguageIndex = 0;
                for (int i = 0; i < 9; i++)
                {
                    bitbutton14.LblTextLength[i] = Convert.ToByte(sec.Length);
                    bitbutton14.LblTextChar[i] = new ushort[bitbutton14.LblTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton14.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton14.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton14.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(sec, bitbutton14.LblTextChar[i]);
                }
                for (int i = 0; i < 9; i++)
                {
                    bitbutton14.OnTextLength[i] = Convert.ToByte(minus.Length);
                    bitbutton14.OnTextChar[i] = new ushort[bitbutton14.OnTextLength[i]];
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.OnTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                        bitbutton14.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 18, FontStyle.Regular);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitbutton14.OnTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                        bitbutton14.LabelTextMappedFont = new System.Drawing.Font("Tahoma", 22, FontStyle.Regular);
                    }
                    else
                        bitbutton14.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    CommonConstants.StringToUShortArray(minus, bitbutton14.OnTextChar[i]);
                }
                // Z-level 17 is the highest step-button level. The home button below takes 19.
                bitbutton14._shapeZLevel = 17;
                bitbutton14.Draw(graphObj);

                /*************************** Home button ****************/
                BitWizard HomeBitButton = new BitWizard();
                // The home button is set up differently from the step buttons. It has a raised
                // text border, ButtonStyle 2 and black text instead of a black fill, and it has no
                // text loops. Its text comes from SetBitButtonValues.
                _screenShapes.Add(HomeBitButton);
                ((Shape)(_screenShapes[_screenShapes.Count - 1]))._shapeID = DrawingObjects.BITBUTTON;
                HomeBitButton.SetDefaultProperties();
                HomeBitButton.LanguageIndex = 0;  //0 - English
                HomeBitButton.OnTextBorderStyle = RectBorderStyle.Raised;
                HomeBitButton._shapeID = DrawingObjects.BITBUTTON;
                HomeBitButton.ButtonStyle = 2;
                HomeBitButton.SetTextColor(Color.Black);
                // The PX5 button spans (118,292) to (236,316), 118 wide and 24 high, below the Sec
                // "-" bottom at 263.
                if (piProductId == (int)CommonConstants.ProductIDCodes.PX5_512_384 || piProductId == (int)CommonConstants.ProductIDCodes.PX5_256_192)
                {
                    //6612H3 code implementations
                    HomeBitButton.SetBottomRight(236, 316); //Top left x and y similar as 01.generate12 values.
                    HomeBitButton.SetTopLeft(118, 292);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3_HMI_3_8 || piProductId == (int)CommonConstants.ProductIDCodes.T2_T3_T6 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_4_8)
                {
                    // For PX3_PV3_HMI_3_8, T2_T3_T6 and Touch_4_8 the bounds are fixed, (5,208) to
                    // (121,235), 116 by 27, with no 4070 or 4121 test. The other shapes treat all
                    // six group IDs in one branch instead.
                    HomeBitButton.SetBottomRight(121, 235);//Top left x and y similar as 01.generate12 values.
                    HomeBitButton.SetTopLeft(5, 208);
                }
                else if (piProductId == (int)CommonConstants.ProductIDCodes.PX3_PV3 || piProductId == (int)CommonConstants.ProductIDCodes.T40_Prv3 ||
                    piProductId == (int)CommonConstants.ProductIDCodes.Touch_5_4)
                {
                    // PX3_PV3, T40_Prv3 and Touch_5_4 do test the resolution, and their fallback
                    // bounds equal the fixed bounds of the other three IDs. An ID outside both
                    // groups sets no bounds here.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        HomeBitButton.SetBottomRight(250, 472); //values from generate12 feature
                        // The 4070 button spans (8,397) to (250,472), 242 wide and 75 high, below
                        // the time-row "-" bottoms at 395 to 399.
                        HomeBitButton.SetTopLeft(8, 397);
                    }
                    else if(CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        HomeBitButton.SetBottomRight(331, 593);    //Top left x and y from generate12 values
                        // The 4121 button spans (5,526) to (331,593), 326 wide and 67 high, below
                        // the time-row "-" bottoms at 514.
                        HomeBitButton.SetTopLeft(5, 526);
                    }
                    else
                    {
                        HomeBitButton.SetBottomRight(121, 235);//Top left x and y similar as 01.generate12 values.
                        HomeBitButton.SetTopLeft(5, 208);
                    }
                }
                // SetBitButtonValues gets "System Setup Menu", the same text the helper branches
                // pass to SetPropertiesOfBitButtonObject for their first object.
                HomeBitButton.SetBitButtonValues("System Setup Menu", piProductId);
                // 19 is the highest z-level in this branch. No shape here is given 18.
                HomeBitButton._shapeZLevel = 19;
                HomeBitButton.Draw(graphObj);
                // Releases the memory Graphics once the date, time, fourteen step buttons, divider
                // and home button have all drawn into it. The two helper branches create no
                // Graphics here, so there is nothing to release on their paths.
                graphObj.Dispose();
            }
        }
        #endregion
    }
}
