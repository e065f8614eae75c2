/*
 * Creates shapes on a drawing screen from a template object and handles dragging the current
 * selection off the screen. AddShape reads the global CommonConstants.DRAWOBJECT and builds the
 * matching type, in most cases by copying Tempobject. It appends the new shape to _screenShapes,
 * makes it the only entry in _screenSelectedShapes, pushes an Add undo action and passes it the
 * mouse-down that placed it. MakeTempGroup replaces the selected shapes with one temporary Group
 * at the end of the list. isMovingOutOfScreen calls MakeTempGroup before a drag-and-drop, then
 * either calls delete() or breaks the temp group up again, depending on the drop result. All three
 * methods share _screenShapes and _screenSelectedShapes, which holds indexes into _screenShapes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Xml.Serialization;


namespace ClassList
{
    public partial class Screen
    {
        /*Add Shape Function*/
        public virtual void AddShape(object sender, MouseEventArgs e, Form f, Shape Tempobject)
        {
            
            // The branch is chosen only from the global CommonConstants.DRAWOBJECT, not from the
            // runtime type of Tempobject. Tempobject must therefore be of the class the branch
            // casts it to, or the cast throws InvalidCastException. Every branch of this else-if
            // chain appends one new shape to the end of _screenShapes, and the code after the
            // chain finds it at index Count - 1.
            if (CommonConstants.DRAWOBJECT == DrawingObjects.RECTANGLE)
            {
                // A new RectangleShape is built from the template through its copying constructor
                // instead of adding Tempobject itself, so each click places its own instance in
                // the list.
                _screenShapes.Add(new RectangleShape((RectangleShape)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ELLIPSE)
            {
                _screenShapes.Add(new Ellipse((Ellipse)Tempobject));
           }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.LINE)
            {
                _screenShapes.Add(new Line((Line)Tempobject));

            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.BITLAMP)
            {
                // All bit-type objects use the one BitWizard class. A lamp, a button, SET or RESET
                // differ here only in the _shapeID written after the add, and that id also selects
                // which object counter is incremented.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITLAMP; //BITLAMP object
                // The id is read back from the last list element, which is shape_Object just
                // added, and converted to a byte that keys the counter. Convert.ToByte throws
                // OverflowException if the id's value is outside 0 to 255.
                shape_Object.IncrementObjectCount ( Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for BITLAMP object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.BITBUTTON)
            {
                // Same sequence as the lamp: copy the template, append it, stamp BITBUTTON as the
                // id, then count it under that id.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);
                
                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON; //Bit Button object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));// Increment count for Button object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SET)
            {
                // SET and RESET objects follow the same copy, append, stamp and count steps, each
                // under its own id.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SET; //Set Object
                shape_Object.IncrementObjectCount ( Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for SET object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.RESET)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RESET; // RESET Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));// Increment count for Reset  object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.MOMENTARY)
            {
                // Momentary, toggle, hold-on and hold-off objects repeat the same four steps, so
                // they differ only by the id they are stamped with.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.MOMENTARY; // MOMENTARY Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Momentary
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.TOGGLE)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TOGGLE; // TOGGLE Object
                // In this branch the counter key comes from shape_Object.ShapeID, not from the
                // _shapeID field of the list element as in the other bit branches.
                shape_Object.IncrementObjectCount(Convert.ToByte(shape_Object.ShapeID)); // Increment count for TOGGLE     
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.HOLDON)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HOLDON; // Hold On Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Hold ON Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.HOLDOFF)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HOLDOFF; // Hold Off Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Hold Off Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.WRITEVALUETOTAG)
            {
                // The tag-value objects from here on (write, add, subtract, add tags, subtract
                // tags) are still BitWizard instances, told apart only by the id stamped after the
                // add.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.WRITEVALUETOTAG; // WRITE VALUE TO TAG Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));  // Incrent count for WRITE VALUE TO TAG Object
            }

            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADDVALUETOTAG)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADDVALUETOTAG; // ADD VALUE TO TAG Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SUBTRACTVALUEFROMTAG)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SUBTRACTVALUEFROMTAG; // SUBTRACT VALUE FROM TAG Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
            }

          else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADDTAGS)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADDTAGS; // ADD TAGS Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SUBTRACTTAGS)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SUBTRACTTAGS; // SUBTRACT TAGS Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
            }

            else if (CommonConstants.DRAWOBJECT == DrawingObjects.PRINT)
            {
                // Print and goto objects are counted under their own ids in the same way.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PRINT; // Print Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Print Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.GOTO)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.GOTO; // Goto Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Goto Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.NEXT_ALARM)
            {
                // The alarm navigation and acknowledge objects keep the same pattern of one
                // BitWizard per click, counted by id.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

		       _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.NEXT_ALARM; // Next Alarm Object
                shape_Object.IncrementObjectCount((Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID))); // Increment count for Next Alarm Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.PREV_ALARM)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

		       _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PREV_ALARM; // Prev Alarm Object
                shape_Object.IncrementObjectCount((Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID))); // Increment count for Prev Alarm Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ACKNOWLEDGE_ALARM)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

		       _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ACKNOWLEDGE_ALARM; // Acknowledge Alarm Object
                shape_Object.IncrementObjectCount((Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID))); // Increment count for Acknowledge Alarm Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ACKNOWLEDGE_ALL_ALARMS; // Acknowledge All Alarms Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Acknowledge All Alarm Object
            }
            
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
            {
                // Both block-copy directions are separate ids on the same BitWizard class, so each
                // has its own counter.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK; //COPY_PLCBLOCKTOPRIZMBLOCK Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for COPY_PLCBLOCKTOPRIZMBLOCK object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;//COPY_PRIZMBLOCKTOPLCBLOCK Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for COPY_PRIZMBLOCKTOPLCBLOCK object
            }

            else if (CommonConstants.DRAWOBJECT == DrawingObjects.NEXT)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.NEXT; // NEXT Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for NEXT Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.PREV)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PREV; // PREV Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for PREV Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.GOTOPOPUPSCREEN)
            {
                // The popup show and hide objects close the run of BitWizard branches.
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.GOTOPOPUPSCREEN; // GOTO POPUP SCREEN Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Goto Popup Screen Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.HIDEPOPUPSCREEN)
            {
                BitWizard shape_Object = new BitWizard((BitWizard)Tempobject);

		        _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HIDEPOPUPSCREEN; // HIDE POPUP SCREEN Object
                shape_Object.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID)); // Increment count for Hide Popup Screen Object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.PIE)
            {
                // Pie and Arc are created with their parameterless constructors, so none of
                // Tempobject's settings are copied for these two types.
                _screenShapes.Add(new Pie());
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ARC)
            {
                _screenShapes.Add(new Arc());
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ROUNDRECT)
            {
                // RoundRect, Picture, AdvancedPicture, AdvancedCursor and the meter, bargraph and
                // scale types that follow are copied from the template only. Unlike the wizards,
                // they get no _shapeID stamp and no object count in this method.
                _screenShapes.Add(new RoundRect((RoundRect)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.BITMAP)
                _screenShapes.Add(new Picture((Picture)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADVANCEDPICTURE)
                _screenShapes.Add(new AdvancedPicture((AdvancedPicture)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.CURSOR)
                _screenShapes.Add(new AdvancedCursor((AdvancedCursor)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.EMAILLOG)
            {
                _screenShapes.Add(new EmailLog((EmailLog)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADVANGMETER)
            {
                _screenShapes.Add(new AdvancedAnalogMeter((AdvancedAnalogMeter)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADVBARGRAPH)
                _screenShapes.Add(new AdvancedSingleBargraph((AdvancedSingleBargraph)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SCALE)
                _screenShapes.Add(new Scale((Scale)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.WORDBUTTON)
            {
                // Word objects use WordWizard. Here the counter key comes straight from the
                // DrawingObjects constant instead of being read back from the list. It is the same
                // value, because the id was set to that constant on the line before.
                WordWizard shape_Object = new WordWizard((WordWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.WORDBUTTON; // WordButton object
                shape_Object.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDBUTTON)); // Increment count for WORDBUTTON object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.WORDLAMP)
            {
                WordWizard shape_Object = new WordWizard((WordWizard)Tempobject);

                _screenShapes.Add(shape_Object);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.WORDLAMP; // WordLamp Object
                shape_Object.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDLAMP)); // Increment count for WORDLAMP object
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.TEXTWIZARD)
            {
                // Text wizards, and text objects below, have their _shapeID set, but no object
                // count is incremented for them.
                TextWizard text_obj = new TextWizard((TextWizard)Tempobject);

                _screenShapes.Add(text_obj);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTWIZARD;
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.MULTIPLEBARGRAPH)
            {
                // Bar graph, trend and XY trend objects are copied from the template and appended
                // with no id or count step.
                BarGraph bargraph_obj = new BarGraph((BarGraph)Tempobject);
                _screenShapes.Add(bargraph_obj);
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.TREND)
            {
                Trend nTrendDataItem = new Trend((Trend)Tempobject);
                _screenShapes.Add(nTrendDataItem);
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.XYTREND)
            {
                XYTrend nTrendXYDataItem = new XYTrend((XYTrend)Tempobject);
                _screenShapes.Add(nTrendXYDataItem);
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.HISTORICALTRENDS)
            {
                HistoricalTrend nTrendHistDataItem = new HistoricalTrend((HistoricalTrend)Tempobject);
                _screenShapes.Add(nTrendHistDataItem);
                // The flag records that the screen now holds a historical trend. This method only
                // sets it and never clears it.
                _isHistoricalTrendPresent = true;
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ASCIIKEYPAD)
            {
                AsciiKeypad nAsciiKeypadDataItem = new AsciiKeypad((AsciiKeypad)Tempobject);
                _screenShapes.Add(nAsciiKeypadDataItem);
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.CUSTOMKEYPAD)
            {
                CustomKeypad customKeypad = new CustomKeypad((CustomKeypad)Tempobject);
                _screenShapes.Add(customKeypad);

                // A screen number above 65000 sets DisplayAreaCheck to true on the new keypad, and
                // any other number sets it to false. KeypadWithTag and Keypad below use the same
                // test.
                if (ScreenNumber > 65000)
                {
                    ((CustomKeypad)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = true;
                }
                else
                {
                    ((CustomKeypad)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = false;
                }
            }
             else if (CommonConstants.DRAWOBJECT == DrawingObjects.KEYPADWITHTAG)
            {
                KeypadWithTag keypad = new KeypadWithTag((KeypadWithTag)Tempobject);
                _screenShapes.Add(keypad);
                if (ScreenNumber > 65000)
                {
                    ((KeypadWithTag)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = true;
                }
                else
                {
                    ((KeypadWithTag)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = false;
                }
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.TEXTOBJECT)
            {
                TextObject txtObj = new TextObject((TextObject)Tempobject);

                _screenShapes.Add(txtObj);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SINGLEBARGRAPH)
                _screenShapes.Add(new SingleBargraph((SingleBargraph)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.DATE)
            {
                // Date and time objects are copied from the template like the other display types.
                _screenShapes.Add(new Date((Date)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.TIME)
            {
                _screenShapes.Add(new Time((Time)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ANALOGMETER)
                _screenShapes.Add(new AnalogMeter((AnalogMeter)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADVBARGRAPH)
                _screenShapes.Add(new AdvancedSingleBargraph((AdvancedSingleBargraph)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SCALE)
                _screenShapes.Add(new Scale((Scale)Tempobject));
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ADVANGMETER)
                _screenShapes.Add(new AdvancedAnalogMeter());
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.ALARM)
            {
                _screenShapes.Add(new NewAlarmWindow((NewAlarmWindow)Tempobject));
            }
            else if (CommonConstants.DRAWOBJECT == DrawingObjects.SPEEDOMETER)
                _screenShapes.Add(new SpeedoMeter((SpeedoMeter)Tempobject)); // Creating an object of SpeedoMeter...

            // KEYPAD and the drawing types after it are tested with separate if statements rather
            // than inside the else-if chain. Since DRAWOBJECT holds a single value, these act as
            // further alternatives to the chain.
            if (CommonConstants.DRAWOBJECT == DrawingObjects.KEYPAD)
            {
                _screenShapes.Add(new Keypad((Keypad)Tempobject));
                if (ScreenNumber > 65000)
                {
                    ((Keypad)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = true;
                }
                else
                {
                    ((Keypad)_screenShapes[_screenShapes.Count - 1]).DisplayAreaCheck = false;
                }
            }

            // The selection is emptied before any polyline or polygon is added, so at the end it
            // holds only the index of the last shape in the list.
            _screenSelectedShapes.Clear();
            // A new PolyLine is appended only while _screenNewPolyline is true, and the flag is
            // then cleared. Later clicks in polyline mode therefore add nothing, and the
            // mouse-down at the end goes to whatever shape is last in the list. Starting a
            // polyline sets _screenNewPolygon, and starting a polygon below sets
            // _screenNewPolyline.
            if (CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE && _screenNewPolyline == true)
            {
                _screenNewPolygon = true;
                _screenShapes.Add(new PolyLine());
                _screenNewPolyline = false; // Disable new polyline drawing
            }

            if (CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON && _screenNewPolygon == true)
            {
                _screenNewPolyline = true;
                // Like the polyline, the polygon is created empty from its parameterless
                // constructor, with no template.
                _screenShapes.Add(new Polygon());
                _screenNewPolygon = false; // Disable new polygon drawing
            }

            if (CommonConstants.DRAWOBJECT == DrawingObjects.DISPLAYDATACOIL)
            {
                // Coil, register and register-text display objects are copied from the template
                // with no further setup.
                _screenShapes.Add(new CoilDisplayData((CoilDisplayData)Tempobject));
            }
            if (CommonConstants.DRAWOBJECT == DrawingObjects.DISPLAYDATAREGISTER)
            {
                _screenShapes.Add(new RegisterDisplayData((RegisterDisplayData)Tempobject));
            }

            if (CommonConstants.DRAWOBJECT == DrawingObjects.DISPLAYDATAREGISTERTEXT)
            {
                _screenShapes.Add(new RegisterTextDisplayData((RegisterTextDisplayData)Tempobject));
            }

            
            if (CommonConstants.DRAWOBJECT == DrawingObjects.DATAENTRYCOIL)
            {
                CoilDataEntry coilData = new CoilDataEntry((CoilDataEntry)Tempobject);
                _screenShapes.Add(coilData);

                // Data entry objects are given the screen they belong to and the current
                // _screenObject._ObjectNumber. _screenIsDataEntryObjectPresent then marks the
                // screen as holding at least one data entry object.
                coilData.ScreenNumber = ScreenNumber;
                coilData.ObjectNumber = _screenObject._ObjectNumber;
                _screenIsDataEntryObjectPresent = true;
            }
            if (CommonConstants.DRAWOBJECT == DrawingObjects.DATAENTRYREGISTER)
            {
                RegisterDataEntry registerData = new RegisterDataEntry((RegisterDataEntry)Tempobject);
                _screenShapes.Add(registerData);

                registerData.ScreenNumber = ScreenNumber;
                // Register entries keep the object number in ScreenObjectNumber, whereas coil
                // entries store it in ObjectNumber.
                registerData.ScreenObjectNumber = _screenObject._ObjectNumber;
                _screenIsDataEntryObjectPresent = true;

            }


            if (CommonConstants.DRAWOBJECT != DrawingObjects.POLYLINE && _screenNewPolyline == true)
                _screenNewPolyline = true; //Enable new polyline drawing

            if (CommonConstants.DRAWOBJECT != DrawingObjects.POLYGON && _screenNewPolygon == true)
                _screenNewPolygon = true; //Enable new Polygon drawing

            // The new shape, or the existing last shape after a repeated polyline or polygon
            // click, becomes the sole selection. If the list were empty here, the index would be
            // -1 and the indexing that follows would throw ArgumentOutOfRangeException.
            _screenSelectedShapes.Add(_screenShapes.Count - 1);
            // The Add action is pushed only after the shape is in the list. The selected shape
            // then receives OnMouseDown with the current DRAWOPERATION and the original mouse
            // event, so the placing click is passed on to it.
            _screenUndoActionStack.PushAction(ActionID.Add);
            ((Shape)_screenShapes[((int)_screenSelectedShapes[0])]).OnMouseDown(CommonConstants.DRAWOPERATION, e);
            // For shapes that pass both checks, and for bit lamps, the screen background colour is
            // built from the red, green and blue values in columns 0, 1 and 2 of the ColorArray
            // row at _ScreenBgColorIndex. Word buttons and word lamps store the raw index in
            // ScreenBackGroundColor instead. The first branch reads the last shape as a BitWizard.
            if ((_screenShapes[_screenShapes.Count - 1] as Shape).IsShapeTypeisNotAllowedOverlappedobjects() && !(_screenShapes[_screenShapes.Count - 1] as Shape).IsShapeisNotONandOFFText())
                (_screenShapes[_screenShapes.Count - 1] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
            else if ((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID == DrawingObjects.BITLAMP)//Lamp or button
                (_screenShapes[_screenShapes.Count - 1] as BitWizard).ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
            else if ((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID == DrawingObjects.WORDBUTTON)//Word button
                (_screenShapes[_screenShapes.Count - 1] as WordWizard).ScreenBackGroundColor = _screenPrizm3._ScreenBgColorIndex;
            else if ((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID == DrawingObjects.WORDLAMP)//Lamp for word
                (_screenShapes[_screenShapes.Count - 1] as WordWizard).ScreenBackGroundColor = _screenPrizm3._ScreenBgColorIndex;

        }
        /*Make Temp Group Function*/
        public void MakeTempGroup()
        {
            // If the first selected shape is already a temporary group, the method returns at
            // once, so a second call does not nest one temp group inside another. It reads
            // _screenSelectedShapes[0] and so needs at least one selected shape.
            if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.GROUP)
                if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                    return;
            // The IsTempGroup flag lets isMovingOutOfScreen tell this group from a user-made group
            // and break it up again after a drag.
            Group group = new Group();
            group.IsTempGroup = true;
            System.Collections.IComparer myComparer = new myDescendingClass();
            // RemoveAt below removes by position, so higher indexes must be removed first. For
            // example, removing index 2 before index 5 would shift the shape at 5 down to 4, and
            // the wrong shape would be removed. The removals are only correct if this sort puts
            // the larger indexes first.
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer);
            // The group receives the selected shapes while they are still in _screenShapes, and
            // they are taken out of the list only afterwards.
            group.AddShapeInGroup(_screenShapes, _screenSelectedShapes);
            // Negative entries in the selection are skipped rather than passed to RemoveAt.
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
                if (Convert.ToInt32(_screenSelectedShapes[i]) >= 0)
                    _screenShapes.RemoveAt(Convert.ToInt32(_screenSelectedShapes[i]));

            _screenSelectedShapes.Clear();
            // The group takes the place of its members as a single entry at the end of the list
            // and becomes the only selection.
            _screenShapes.Add(group);
            _screenSelectedShapes.Add(_screenShapes.Count - 1);

        	//----------Updating ShapeZLeval param for class Shape---------
            group._shapeZLevel = _screenShapes.Count;
            // _shapeZLevel is set to the list count, which is the group's 1-based position at the
            // end. For example, with three shapes left plus the group, Count is 4 and so is the
            // level. isMovingOutOfScreen clears this global flag before it breaks up a temp group.
            CommonConstants.isGroupCreated = true;
            //--------------------END------------
        }
        /*is MovingOutOf Screen Function*/
        private void isMovingOutOfScreen(object sender, MouseEventArgs e, Form f)
        {
            // The drag payload starts with five entries: screen number, product id cast to
            // ProductID, project type, and the x1 and y1 position. The shapes are appended after
            // them.
            _screenTmpArrList.Add(ScreenNumber);
            _screenTmpArrList.Add((ProductID)_screenProductID);
            _screenTmpArrList.Add(_screenProjectType);
            _screenTmpArrList.Add(x1);
            _screenTmpArrList.Add(y1);
            // Holding Control or dragging with the right button offers a copy. The source shapes
            // stay on this screen, so the temp group is broken up again afterwards.
            if (_screenIsControlPressed || e.Button == MouseButtons.Right)
            {
                // After grouping, the selection normally holds just the temp group, so the loop
                // places one grouped shape in the payload instead of each member.
                MakeTempGroup();
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                    _screenTmpArrList.Add(_screenShapes[((int)_screenSelectedShapes[i])]);

                // DoDragDrop returns only when the drop completes or is cancelled, and in the copy
                // case its result is not used.
                f.DoDragDrop(_screenTmpArrList, DragDropEffects.Copy);

                // The Count check guards the [0] access. A selected temp group is broken back into
                // its members, with isGroupCreated reset first.
                if (_screenSelectedShapes.Count > 0)
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.GROUP)
                    {
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                        {
                            CommonConstants.isGroupCreated = false;
                            BreakGroup();
                        }
                    }
            }                    
            else
            {
                MakeTempGroup();
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                {
                    _screenTmpArrList.Add(_screenShapes[((int)_screenSelectedShapes[i])]);                    
                }
                // A plain drag offers a move. The effect returned by the drop target decides
                // whether the shapes stay on this screen.
                DragDropEffects dde = f.DoDragDrop(_screenTmpArrList, DragDropEffects.Move);
                
                // A returned Move, or All after a left-button drag, calls delete() on this side.
                // Any other result, such as None after a cancel, keeps the shapes and only breaks
                // up the temp group.
                if ((e.Button == MouseButtons.Left && dde == DragDropEffects.All) || dde == DragDropEffects.Move)
                    delete();
                else
                {
                    // This branch undoes the temp group in the same way as the copy case, so the
                    // shapes return to separate entries in the list.
                    if (((Shape)_screenShapes[(int)_screenSelectedShapes[0]])._shapeID == DrawingObjects.GROUP)
                    {
                        if (((Group)_screenShapes[(int)_screenSelectedShapes[0]]).IsTempGroup)
                        {
                            CommonConstants.isGroupCreated = false;
                            BreakGroup();
                        }
                    }
                }
            }
            // The drawing operation is reset to NONE once the drag has been handled, whichever
            // branch ran.
            CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
        }
    }
}
