/*
 * Builds the serial-communication settings screen for one port, with rows for baud rate, parity,
 * data bits and stop bits, and picks one of three layouts from the product identifier. Products
 * compatible with 4043 or 4070 go through SetPropertiesOf... helper calls: each call receives the
 * shared _objZLevel counter, which is then advanced, so call order sets the z-order. Every other
 * product takes a longer path that creates TextObject, BitWizard, RectangleShape, Line and
 * RegisterTextDisplayData instances, appends them to _screenShapes and sets geometry per product.
 * That path assigns literal z-levels between 1 and 31 and draws each shape into a memory Graphics
 * surface, which it disposes at the end. The screen number chooses the port caption and the label
 * of the button that switches to the other port.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// This class belongs Screen Object
    /// </summary>
    public partial class Screen
    {
        /// <summary>
        /// Adds the <b>Serial Comm.Port 1 / 2</b> parameters on to the <b>Screen Object</b> based on the product identifier and screen number
        /// </summary>
        /// <param name="piProductId">Product Identifier</param>
        /// <param name="piScreenNo">Screen number</param>
        public void AddSerialPara1OnScreen(int piProductId, int piScreenNo)
        {
            // use arrays for storing data which helps while supplying as parameters in shapes
            uint[] lLowLimitOfRegisterText1ForBaudRate = new uint[] { 17, 34, 51, 68, 85, 102, 119, 136, 153, 63 };
            // These three tables are read only by the RegisterTextDisplayData loops in the final
            // branch, where they fill LowLimit and HighLimit. Those loops index a table by
            // position up to the number of texts, so each table must be at least as long as its
            // text list. The baud table has 10 entries for 10 texts, this parity table has 4 for 4
            // texts, and the next table has 3 entries for lists of 3 texts.
            uint[] lLowLimitOfRegisterText2ForParityFor1and2 = new uint[] { 17, 34, 51, 63 };
            // This three-entry table is copied into both the data-bit and the stop-bit register
            // text displays near the end of the final branch. Changing its length or order
            // therefore changes both displays at once. Shortening it below three entries would
            // make those loops index past its end.
            uint[] lLowLimitOfRegisterText2ForParityForLCD1043x4043 = new uint[] { 17, 34, 63 };
            
            // The branches are tried in order, so a product that passes both compatibility tests
            // takes the 4043 layout. In the first two branches every coordinate is a literal
            // passed straight to a helper. Nothing derives one position from another, so moving
            // one element means adjusting its neighbours by hand.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // The caption depends on the screen number. ControllerSCP1 gets the Port 1
                // caption, and ControllerSCP3 and ControllerSCP4 both get the Port 2 caption.
                // ControllerSCP2, or any other value, adds no caption in this branch. The
                // increment below still runs, so later elements get the same z-levels whichever
                // caption was chosen.
                if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                {
                    SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16, 57, 475, 20, 5, 4, "Serial Communication Parameters:Port 1",_objZLevel, false);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3))
                {
                    SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16, 57, 475, 20, 5, 4, "Serial Communication Parameters:Port 2",_objZLevel, false);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4))
                {
                    SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16, 57, 475, 20, 5, 4, "Serial Communication Parameters:Port 2",_objZLevel, false);
                }
                // _objZLevel is a field, not a local. Each element receives the current value, and
                // the counter moves on before the next element. The method never resets it, so the
                // levels handed out here continue from whatever value earlier screen-building
                // calls left behind. Inserting a new element anywhere in this list shifts the
                // level of everything after it by one.
                _objZLevel++;
                // The four row labels alternate between White and GreyscaleLevel1: Baud Rate and D
                // Bits are White, Parity and S Bit are GreyscaleLevel1. The four register text
                // displays added at the end of this branch repeat the same alternation. When a
                // row's colour changes, its label and its display should change together.
                SetPropertiesOfTextObject4030((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 126, 78, 6, 52, "Baud Rate",_objZLevel, false);
                _objZLevel++;
                // In this layout the unit text (bps) is its own text element next to the Baud Rate
                // label. The 4070 layout instead uses one label, Baud Rate(bps).
                SetPropertiesOfTextObject4030((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 77, 106, 6, 81, "(bps)",_objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 98, 157, 6, 131, "Parity",_objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 98, 191, 6, 165, "D Bits",_objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 98, 228, 6, 201, "S Bit",_objZLevel, false);
                _objZLevel++;
                // The rectangle is the only element in this branch that receives the screen number
                // as well as the product identifier. Lines and buttons receive only the product
                // identifier, and the text helpers receive neither.
                SetPropertiesOfRectangleObject(458, 121, 238, 29, _objZLevel, piProductId, piScreenNo);
                _objZLevel++;
                // The three line calls differ only in their second and fourth arguments, which are
                // equal within each call: 127, 160 and 196. Adding another row means adding
                // another call here with its own z-level step.
                SetPropertiesOfLineObject(479, 127, 0, 127,_objZLevel, piProductId);
                _objZLevel++;
                SetPropertiesOfLineObject(479, 160, 0, 160,_objZLevel, piProductId);
                _objZLevel++;
                SetPropertiesOfLineObject(479, 196, 0, 196,_objZLevel, piProductId);
                _objZLevel++;
                // Nine baud buttons follow, in three groups of three keyed by their first
                // coordinate: 304, 377 and 450. They show the same nine rates, 1200 through
                // 187500, as the baud register text list built by hand in the final branch. The
                // label string is the only thing that tells the buttons apart apart from their
                // coordinates.
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 304, 57, 246, 34, "1200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 304, 86, 246, 63, "2400", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 304, 116, 246, 93, "4800", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 57, 319, 34, "9600", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 86, 319, 63, "19200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 115, 319, 92, "38400", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 56, 392, 33, "57600", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 85, 392, 62, "115200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 115, 392, 92, "187500", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The parity buttons None, Even and Odd use the same three first-coordinate
                // columns as the baud buttons. They are coloured GreyscaleLevel1, like the Parity
                // label.
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 304, 155, 246, 132, "None", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 155, 319, 132, "Even", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 154, 392, 131, "Odd", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The data-bit and stop-bit rows have two buttons each, in the second and third
                // columns (377 and 450), so their first column stays empty. All four of these
                // buttons are White, including the stop-bit buttons, although the S Bit label is
                // GreyscaleLevel1.
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 189, 319, 166, "DBit-7", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 189, 392, 166, "DBit-8", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 377, 224, 319, 201, "SBit-1", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 450, 224, 392, 201, "SBit-2", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The System Setup Menu button is LightGrey, while the port-switch and Confirm
                // buttons added next are LightBlue.
                SetPropertiesOfBitButtonObject((int)eColor.LightGrey, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 475, 267, 306, 231, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // The port-switch button names the other port. On ControllerSCP1 it reads Serial
                // Port 2; on ControllerSCP3 and ControllerSCP4 it reads Serial Port 1. For any
                // other screen number no switch button is added.
                if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                {
                    SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 119, 267, 5, 231, "Serial Port 2", _objZLevel, 0, 0, piProductId);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3))
                {
                    SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 119, 267, 5, 231, "Serial Port 1", _objZLevel, 0, 0, piProductId);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4))
                {
                    SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 119, 267, 5, 231, "Serial Port 1", _objZLevel, 0, 0, piProductId);
                }
                // Confirm is added after the screen-number test and does not depend on it, so
                // every screen built by this branch gets a Confirm button.
                SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 263, 268, 149, 232, "Confirm", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // Four register text displays close this branch. They alternate White and
                // GreyscaleLevel1 like the four row labels, and each one receives its own z-level
                // step.
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.White, (int)eFonts.Font_8x16, 220, 91, 144, 71, 10, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.GreyscaleLevel1, (int)eFonts.Font_8x16, 196, 153, 144, 133, 4, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.White, (int)eFonts.Font_8x16, 268, 188, 144, 168, 3, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.GreyscaleLevel1, (int)eFonts.Font_8x16, 268, 225, 144, 205, 3, _objZLevel);
                // After this last increment, _objZLevel is one past the highest level used here.
                // Whatever the caller adds next starts from that value.
                _objZLevel++;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // The 4070 layout splits the caption in two: a fixed Serial Communication
                // Parameters: text, then a separate port text. Each part has its own z-level, and
                // both use Font_8x16Bold.
                SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16Bold, 57, 784, 35, 4, 3, "Serial Communication Parameters:",_objZLevel, false);
                _objZLevel++;
                // Here ControllerSCP2 selects Port 2, whereas the 4043 branch uses ControllerSCP3
                // and ControllerSCP4 for port 2. Any other screen number leaves out the port text,
                // but the increment after this block still runs.
                if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                {
                    SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16Bold, 57, 150, 75, 6, 43, "Port 1", _objZLevel, false);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                {
                    SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel4, (int)eAlignment.CENTER, (int)eFonts.Font_8x16Bold, 57, 150, 75, 6, 43, "Port 2", _objZLevel, false);
                }
                _objZLevel++;
                // The row labels keep the Baud, Parity, D Bits, S Bit order and the White and
                // GreyscaleLevel1 alternation of the 4043 layout. The unit is folded into a single
                // Baud Rate(bps) label.
                SetPropertiesOfTextObject4030((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 184, 160, 5, 127, "Baud Rate(bps)", _objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 90, 263, 5, 231, "Parity",_objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 91, 320, 5, 288, "D Bits",_objZLevel, false);
                _objZLevel++;
                SetPropertiesOfTextObject4030((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16, 97, 79, 378, 5, 345, "S Bit",_objZLevel, false);
                _objZLevel++;
                // As in the 4043 path, the rectangle receives the screen number, while the three
                // lines receive only the product identifier. Within each line call the second
                // argument again equals the fourth: 220, 276 and 332.
                SetPropertiesOfRectangleObject(765, 212, 440, 74, _objZLevel, piProductId, piScreenNo);
                _objZLevel++;
                SetPropertiesOfLineObject(800, 220, 1, 220,_objZLevel, piProductId);
                _objZLevel++;
                SetPropertiesOfLineObject(800, 276, 1, 276,_objZLevel, piProductId);
                _objZLevel++;
                SetPropertiesOfLineObject(800, 332, 1, 332,_objZLevel, piProductId);
                _objZLevel++;
                // The nine baud buttons form three columns keyed by first coordinate 542, 648 and
                // 753, with three buttons in each. The parity, data-bit and stop-bit buttons below
                // reuse these columns, and data and stop bits again use only the second and third.
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 542, 115, 452, 80, "1200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 542, 160, 452, 125, "2400", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 542, 205, 452, 170, "4800", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 115, 558, 80, "9600", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 160, 558, 125, "19200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 205, 558, 170, "38400", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 115, 663, 80, "57600", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 160, 663, 125, "115200", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 205, 663, 170, "187500", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // As in the 4043 layout, the parity buttons are GreyscaleLevel1 and the data-bit
                // and stop-bit buttons are White.
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 542, 264, 452, 229, "None", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 265, 558, 230, "Even", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.GreyscaleLevel1, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 264, 663, 229, "Odd", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 323, 558, 288, "DBit-7", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 322, 663, 287, "DBit-8", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 648, 379, 558, 344, "SBit-1", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.White, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 753, 378, 663, 343, "SBit-2", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // In this branch the register text displays are added before the System Setup
                // Menu, Confirm and port-switch buttons, the reverse of the 4043 order. Because
                // _objZLevel only grows, these displays get lower levels than the buttons that
                // follow.
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.White, (int)eFonts.Font_8x16Bold, 415, 161, 267, 125, 10, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.GreyscaleLevel1, (int)eFonts.Font_8x16Bold, 415, 266, 315, 230, 4, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.White, (int)eFonts.Font_8x16Bold, 415, 322, 171, 286, 3, _objZLevel);
                _objZLevel++;
                SetPropertiesOfRegTextDisplayData((int)eAlignment.LEFT, (int)eColor.GreyscaleLevel1, (int)eFonts.Font_8x16Bold, 415, 378, 171, 342, 3, _objZLevel);
                _objZLevel++;
                // System Setup Menu and Confirm are added on every call through this branch. Only
                // the switch button below depends on the screen number.
                SetPropertiesOfBitButtonObject((int)eColor.LightGrey, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 756, 472, 564, 413, "System Setup Menu", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 487, 472, 313, 413, "Confirm", _objZLevel, 0, 0, piProductId);
                _objZLevel++;
                // ControllerSCP1 offers Serial Port 2, and ControllerSCP2 offers Serial Port 1.
                // Other screen numbers add no switch button, and _objZLevel is still advanced once
                // afterwards.
                if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                {
                    SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 211, 472, 37, 413, "Serial Port 2", _objZLevel, 0, 0, piProductId);
                }
                else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                {
                    SetPropertiesOfBitButtonObject((int)eColor.LightBlue, (int)eAlignment.LEFT, (int)eFonts.Font_8x16Bold, 211, 472, 37, 413, "Serial Port 1", _objZLevel, 0, 0, piProductId);
                }
                _objZLevel++;
            }
            else
            {
                // Products that fail both compatibility tests come here. This path builds each
                // shape object directly and draws it into a memory Graphics surface made from the
                // Prizm3ScreenStructure corner coordinates. Every Draw below uses this same
                // screenDC, and disposing it is the last statement of the branch, so all drawing
                // must happen before that. _objZLevel is neither read nor changed in this branch;
                // z-levels are written as literals.
                Graphics screenDC = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
                // The title object is appended to _screenShapes before its properties are set.
                // TextObject is a class derived from Shape, so the collection holds a reference,
                // and the assignments that follow change the same instance that sits in the
                // collection.
                TextObject textobject = new TextObject();
                _screenShapes.Add(textobject);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                // ShapeFont starts as Font_12x24. It is replaced by Font_8x16Bold below only for
                // ID_1230_SmartHandHeldAPI when the global product is 4070- or 4121-compatible.
                textobject.ShowHideAnimation = false;
                textobject.ShapeBorder = 0;
                textobject.ShapeFont = (Byte)(eFonts.Font_12x24);

                // Geometry and text of the title are chosen from piProductId.
                // ID_4018_DIGITALALLINONE and ID_4014_ALLINONE get the short text Serial
                // Communication, and a second text object further down adds the rest of the
                // caption. ID_4018 also calls SetColorOfText and gets a GreyscaleLevel4
                // background; ID_4014 gets a Black background without SetColorOfText.
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject.SetBottomRight(202, 31);
                    textobject.SetTopLeft(34, 7);
                    textobject.TextObjectText = "Serial Communication";

                    textobject.SetColorOfText("Serial Communication");
                    if (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE))
                    {
                        textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                    }
                    else if (piProductId == (int)(ProductID.ID_4014_ALLINONE))
                    {
                        textobject.ShapeBgColor = (byte)(eColor.Black);
                    }
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) 
                    || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    // ID_1253, ID_1241, ID_1252 and ID_3801 share one title box, and their caption
                    // includes the port number. Products in the first inner test call
                    // SetColorOfText and get GreyscaleLevel4. Those in the second get a Black
                    // background and no SetColorOfText call, the same split the later row labels
                    // use.
                    textobject.SetBottomRight(316, 27);
                    textobject.SetTopLeft(4, 3);

                    // If the screen number is neither ControllerSCP1 nor ControllerSCP2, these
                    // products get no caption text or background here. The object stays in
                    // _screenShapes and is still sized and drawn.
                    if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                    {
                        if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))

                        {
                            textobject.TextObjectText = "Serial Communication Parameters:Port 1";
                            textobject.SetColorOfText("Serial Communication Parameters:Port 1");
                            textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                        {
                            textobject.TextObjectText = "Serial Communication Parameters:Port 1";
                            textobject.ShapeBgColor = (byte)(eColor.Black);
                        }
                    }
                    else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                    {
                        if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                        {
                            textobject.TextObjectText = "Serial Communication Parameters:Port 2";
                            textobject.SetColorOfText("Serial Communication Parameters:Port 2");
                            textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                        {
                            textobject.TextObjectText = "Serial Communication Parameters:Port 2";
                            textobject.ShapeBgColor = (byte)(eColor.Black);
                        }
                    }
                }
                else if (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    // ID_1230_SmartHandHeldAPI picks its title geometry from the global
                    // CommonConstants.ProductIdentifier, not from piProductId. The checks run in
                    // order: ID_1243_P3_CompactOEM, then 4070-compatible, then 4121-compatible,
                    // then a default box. The same piProductId can therefore produce different
                    // layouts depending on the globally selected product, and a global product
                    // that passes both the 4070 and 4121 tests takes the 4070 box.
                    if (CommonConstants.ProductIdentifier == (int)ProductID.ID_1243_P3_CompactOEM)
                    {
                        textobject.SetBottomRight(414, 27);
                        textobject.SetTopLeft(102, 3);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // For a 4070-compatible global product the title box runs from (19, 11) to
                        // (793, 43), 774 wide and 32 high. The font drops to Font_8x16Bold, as it
                        // does for 4121.
                        textobject.SetBottomRight(793, 43);
                        textobject.SetTopLeft(19, 11);
                        textobject.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textobject.SetBottomRight(784, 48);
                        textobject.SetTopLeft(15, 12);
                        textobject.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else
                    {
                        // This default box is the same one used for ID_1253 and its group above
                        // and for ID_1250_Prizm3 below, from (4, 3) to (316, 27).
                        textobject.SetBottomRight(316, 27);
                        textobject.SetTopLeft(4, 3);
                    }
                    // For ID_1230, all four screens ControllerSCP1 to ControllerSCP4 get a caption
                    // without a port number. The port is shown by the separate Port text that is
                    // created after this title is drawn.
                    if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)) 
                        || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4)))
                    {
                        textobject.TextObjectText = "Serial Communication Parameters:";
                        textobject.SetColorOfText("Serial Communication Parameters:");
                        textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                    }
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3))
                {
                    // ID_1250_Prizm3 uses the shared default box and sets its caption only for
                    // ControllerSCP1 and ControllerSCP2. Like ID_1230, it shows the port in a
                    // second text object.
                    textobject.SetBottomRight(316, 27);
                    textobject.SetTopLeft(4, 3);

                    if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)))
                    {
                        textobject.TextObjectText = "Serial Communication Parameters:";
                        textobject.SetColorOfText("Serial Communication Parameters:");
                        textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                    }
                }
                else if (piProductId == (int)(ProductID.ID_1240_Prizm3_CT))
                {
                        // ID_1240_Prizm3_CT gets its own title box and, like ID_1250, a caption
                        // only for ControllerSCP1 and ControllerSCP2. None of the later blocks in
                        // this branch tests piProductId against ID_1240_Prizm3_CT. Most shapes
                        // added for it afterwards are therefore drawn without their own
                        // SetBottomRight and SetTopLeft calls.
                        textobject.SetBottomRight(89, 264);
                        textobject.SetTopLeft(10, 242);

                    if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)))
                    {
                        textobject.TextObjectText = "Serial Communication Parameters:";
                        textobject.SetColorOfText("Serial Communication Parameters:");
                        textobject.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                    }
                }

                // SetTotalSize runs after the title's text and box are set. _shapeID and the
                // z-level 1 are written just before Draw, so the drawn title already carries them.
                textobject.SetTotalSize();
                textobject._shapeID = DrawingObjects.TEXTOBJECT;
                textobject._shapeZLevel = 1;

                // Draw renders into the shared memory surface. Shapes are drawn one at a time, in
                // the order they are built in this branch.
                textobject.Draw(screenDC);

                // A second text object carries the port number for ID_1230_SmartHandHeldAPI on all
                // four SCP screens, and for ID_1250_Prizm3 on ControllerSCP1 and ControllerSCP2.
                // For those products the title above leaves the port out.
                if (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                        || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4)))
                    {
                        TextObject textobject1 = new TextObject();
                        _screenShapes.Add(textobject1);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                        textobject1.ShowHideAnimation = false;
                        textobject1.ShapeBorder = 0;
                        textobject1.ShapeFont = (Byte)(eFonts.Font_12x24);

                        // The Port text's geometry follows the same global-product order as the
                        // title: ID_1243_P3_CompactOEM, then 4070, then 4121, then a default box.
                        // The 4070 and 4121 cases switch to Font_8x16Bold.
                        if (CommonConstants.ProductIdentifier == (int)ProductID.ID_1243_P3_CompactOEM)
                        {
                            textobject1.SetBottomRight(166, 45);
                            textobject1.SetTopLeft(102, 21);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            textobject1.SetBottomRight(171, 94);
                            textobject1.SetTopLeft(24, 59);
                            textobject1.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            textobject1.SetBottomRight(164, 91);
                            textobject1.SetTopLeft(14, 57);
                            textobject1.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        }
                        else
                        {
                            textobject1.SetBottomRight(69, 45);
                            textobject1.SetTopLeft(5, 21);
                        }
                        // ControllerSCP1 shows Port 1. ControllerSCP2, ControllerSCP3 and
                        // ControllerSCP4 all show Port 2, consistent with the 4043 branch, where
                        // SCP3 and SCP4 also stand for port 2.
                        if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                        {
                            textobject1.TextObjectText = "Port 1";
                            textobject1.SetColorOfText("Port 1");
                            textobject1.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3))
                            || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4)))
                        {
                            textobject1.TextObjectText = "Port 2";
                            textobject1.SetColorOfText("Port 2");
                            textobject1.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        // The title and this Port text both get z-level 1.
                        textobject1.SetTotalSize();
                        textobject1._shapeID = DrawingObjects.TEXTOBJECT;
                        textobject1._shapeZLevel = 1;

                        textobject1.Draw(screenDC);
                    }
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3))
                {
                    // ID_1250_Prizm3 gets a fixed Port text box from (5, 21) to (69, 45) without
                    // consulting the global product. The text is shown only for ControllerSCP1 and
                    // ControllerSCP2.
                    if ((piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)) || (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)))
                    {
                        TextObject textobject1 = new TextObject();

                        _screenShapes.Add(textobject1);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                        textobject1.ShowHideAnimation = false;
                        textobject1.ShapeBorder = 0;
                        textobject1.ShapeFont = (Byte)(eFonts.Font_12x24);

                        textobject1.SetBottomRight(69, 45);
                        textobject1.SetTopLeft(5, 21);

                        if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                        {
                            textobject1.TextObjectText = "Port 1";
                            textobject1.SetColorOfText("Port 1");
                            textobject1.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                        {
                            textobject1.TextObjectText = "Port 2";
                            textobject1.SetColorOfText("Port 2");
                            textobject1.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        textobject1.SetTotalSize();
                        textobject1._shapeID = DrawingObjects.TEXTOBJECT;
                        textobject1._shapeZLevel = 1;

                        textobject1.Draw(screenDC);
                    }
                }

                // For ID_4018_DIGITALALLINONE and ID_4014_ALLINONE, a second caption line
                // completes the short Serial Communication title with Parameters:Port 1 or
                // Parameters:Port 2. SetTotalSize is called here before the text is assigned,
                // whereas the title above sets its text first.
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    TextObject textobject2 = new TextObject();

                    _screenShapes.Add(textobject2);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textobject2.ShowHideAnimation = false;
                    textobject2.ShapeBorder = 0;
                    textobject2.ShapeFont = (Byte)(eFonts.Font_12x24);

                    textobject2.SetBottomRight(201, 47);
                    textobject2.SetTopLeft(33, 23);
                    textobject2.SetTotalSize();
                    textobject2._shapeID = DrawingObjects.TEXTOBJECT;

                    // Other screen numbers leave this second caption line without text for these
                    // products. It is still appended and drawn at z-level 2.
                    if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                    {
                        textobject2.TextObjectText = "Parameters:Port 1";
                        if (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE))
                        {
                            textobject2.SetColorOfText("Parameters:Port 1");
                            textobject2.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if (piProductId == (int)(ProductID.ID_4014_ALLINONE))
                        {
                            textobject2.ShapeBgColor = (byte)(eColor.Black);
                        }
                    }
                    else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2))
                    {
                        textobject2.TextObjectText = "Parameters:Port 2";
                        if (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE))
                        {
                            textobject2.SetColorOfText("Parameters:Port 2");
                            textobject2.ShapeBgColor = (byte)(eColor.GreyscaleLevel4);
                        }
                        else if (piProductId == (int)(ProductID.ID_4014_ALLINONE))
                        {
                            textobject2.ShapeBgColor = (byte)(eColor.Black);
                        }
                    }
                    textobject2._shapeZLevel = 2;

                    textobject2.Draw(screenDC);
                }

                // Three mutually exclusive tests choose the port-switch button. ID_1252, ID_1241,
                // ID_4018, ID_4014 and ID_1250 get Serial Port 2 on ControllerSCP1 and Serial Port
                // 1 on ControllerSCP2. Otherwise, when the global product is 4070- or
                // 4121-compatible, the third block adds one. If none of the tests passes, no
                // switch button is added.
                if (((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) ||
                    (piProductId == (int)(ProductID.ID_4014_ALLINONE)) || (piProductId == (int)(ProductID.ID_1250_Prizm3))) && (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1)))
                {
                    BitWizard portbitwizard = new BitWizard();
                    _screenShapes.Add(portbitwizard);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    // SetDefaultProperties is called first, so the border style, button style,
                    // text colour and position assigned after it take effect over the defaults.
                    // The label is set last, through SetBitButtonValues with the product
                    // identifier.
                    portbitwizard.SetDefaultProperties();
                    portbitwizard.LanguageIndex = 0;
                    portbitwizard.OnTextBorderStyle = Constants.RectBorderStyle.Raised;

                    portbitwizard._shapeID = DrawingObjects.BITBUTTON;
                    portbitwizard.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                    portbitwizard.SetTextColor(System.Drawing.Color.Black);
                    // ID_4018 and ID_4014 share a box from (4, 257) to (79, 279). The other
                    // products admitted by the outer test share a box from (5, 212) to (84, 236).
                    if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                    {
                        portbitwizard.SetBottomRight(79, 279);
                        portbitwizard.SetTopLeft(4, 257);
                    }
                    else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                        (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)))
                    {
                        portbitwizard.SetBottomRight(84, 236);
                        portbitwizard.SetTopLeft(5, 212);
                    }
                    portbitwizard.SetBitButtonValues("Serial Port 2", piProductId);
                    portbitwizard._shapeZLevel = 2;

                    portbitwizard.Draw(screenDC);
                }
                else if (((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) ||
                    (piProductId == (int)(ProductID.ID_4014_ALLINONE)) || (piProductId == (int)(ProductID.ID_1250_Prizm3))) && (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP2)))
                {
                    BitWizard portbitwizard = new BitWizard();
                    _screenShapes.Add(portbitwizard);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    // This block matches the ControllerSCP1 block in style and geometry; only the
                    // label differs, naming port 1.
                    portbitwizard.LanguageIndex = 0;
                    portbitwizard.SetDefaultProperties();
                    portbitwizard.OnTextBorderStyle = Constants.RectBorderStyle.Raised;

                    portbitwizard._shapeID = DrawingObjects.BITBUTTON;
                    portbitwizard.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                    portbitwizard.SetTextColor(System.Drawing.Color.Black);
                    if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                    {
                        portbitwizard.SetBottomRight(79, 279);
                        portbitwizard.SetTopLeft(4, 257);
                    }
                    else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                        (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)))
                    {
                        portbitwizard.SetBottomRight(84, 236);
                        portbitwizard.SetTopLeft(5, 212);
                    }
                    portbitwizard.SetBitButtonValues("Serial Port 1", piProductId);

                    portbitwizard._shapeZLevel = 2;

                    portbitwizard.Draw(screenDC);
                }
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) || CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    BitWizard portbitwizard = new BitWizard();
                    _screenShapes.Add(portbitwizard);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                    portbitwizard.SetDefaultProperties();
                    portbitwizard.LanguageIndex = 0;
                    portbitwizard.OnTextBorderStyle = Constants.RectBorderStyle.Raised;

                    portbitwizard._shapeID = DrawingObjects.BITBUTTON;
                    portbitwizard.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                    portbitwizard.SetTextColor(System.Drawing.Color.Black);
                    // The 4070 check comes first, so a global product that passes both tests takes
                    // the 4070 box, from (11, 408) to (175, 472). The 4121 box runs from (11, 529)
                    // to (231, 593).
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        portbitwizard.SetBottomRight(175, 472);
                        portbitwizard.SetTopLeft(11, 408);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        portbitwizard.SetBottomRight(231, 593);
                        portbitwizard.SetTopLeft(11, 529);
                    }
                    if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP1))
                    {
                        portbitwizard.SetBitButtonValues("Serial Port 2", piProductId);
                    }
                    else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP3))
                    {
                        portbitwizard.SetBitButtonValues("Serial Port 1", piProductId);
                    }
                    else if (piScreenNo == (int)(ControllerMenuEncoding.ControllerSCP4))
                    {
                        portbitwizard.SetBitButtonValues("Serial Port 1", piProductId);
                    }

                    portbitwizard._shapeZLevel = 2;

                    portbitwizard.Draw(screenDC);
                }

                /* STRUCTURE DATA 1:BASED ON BAUD RATE FOR REGISTER TEXT */
                TextObject textobject3 = new TextObject();

                // Every product in this branch gets the Baud Rate label, but text and geometry are
                // set only for the product groups listed. ID_4018 and ID_4014 show Baud Rate and
                // add (bps) as a separate text object below. The others show Baud Rate(bps) as one
                // text.
                _screenShapes.Add(textobject3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textobject3.ShowHideAnimation = false;
                // The row labels use ShapeBorder 1, while the caption texts above use ShapeBorder
                // 0.
                textobject3.ShapeBorder = 1;
                textobject3.ShapeFont = (Byte)(eFonts.Font_12x24);
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject3.SetBottomRight(83, 81);
                    textobject3.SetTopLeft(3, 57);
                    textobject3.TextObjectText = "Baud Rate";
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || 
                    (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    textobject3.SetBottomRight(125, 54);
                    textobject3.SetTopLeft(5, 30);
                    textobject3.TextObjectText = "Baud Rate(bps)";
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3) || piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    // For ID_1250 and ID_1230 the box and font depend on the global product. 4070
                    // uses Font_8x16, 4121 uses Font_8x16Bold, and the default keeps the
                    // Font_12x24 set above.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textobject3.SetBottomRight(333, 150);
                        textobject3.SetTopLeft(141, 106);
                        textobject3.TextObjectText = "Baud Rate(bps)";
                        textobject3.ShapeFont = (Byte)(eFonts.Font_8x16);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textobject3.SetBottomRight(284, 217);
                        textobject3.SetTopLeft(55, 147);
                        textobject3.TextObjectText = "Baud Rate(bps)";
                        textobject3.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else
                    {
                        textobject3.SetBottomRight(135, 76);
                        textobject3.SetTopLeft(4, 52);
                        textobject3.TextObjectText = "Baud Rate(bps)";
                    }
                }
                textobject3.SetTotalSize();
                textobject3._shapeID = DrawingObjects.TEXTOBJECT;
                // Colour follows two product groups that recur through the rest of this branch.
                // ID_1253, ID_1241, ID_1250 and ID_1230, joined by ID_4018 in later blocks, call
                // SetColorOfText with the label's own string and get a White or GreyscaleLevel1
                // background. ID_1252, ID_3801 and ID_4014 get Black and no SetColorOfText call.
                // ID_4018 is handled separately here only because its text is Baud Rate, not Baud
                // Rate(bps).
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) 
                    || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                        textobject3.SetColorOfText("Baud Rate(bps)");
                        textobject3.ShapeBgColor = (byte)(eColor.White);
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                        textobject3.ShapeBgColor = (byte)(eColor.Black);
                }
                else if (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE))
                {
                    textobject3.SetColorOfText("Baud Rate");
                    textobject3.ShapeBgColor = (byte)(eColor.White);
                }
                // Label z-levels rise row by row: Baud 3, Parity 4, D Bits 5, S Bit 6. The (bps)
                // text below also takes 3.
                textobject3._shapeZLevel = 3;

                textobject3.Draw(screenDC);

                // Only ID_4018 and ID_4014 get this (bps) text, with a box from (3, 84) to (51,
                // 108). Its background follows the same White-versus-Black split as the other row
                // labels.
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    TextObject textobject12 = new TextObject();

                    _screenShapes.Add(textobject12);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    textobject12.ShowHideAnimation = false;
                    textobject12.ShapeBorder = 1;
                    textobject12.ShapeFont = (Byte)(eFonts.Font_12x24);
                    textobject12.SetBottomRight(51, 108);
                    textobject12.SetTopLeft(3, 84);
                    textobject12.TextObjectText = "(bps)";
                    textobject12.SetColorOfText("(bps)");
                    textobject12.SetTotalSize();
                    textobject12._shapeID = DrawingObjects.TEXTOBJECT;
                    if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)))
                    {
                        textobject12.ShapeBgColor = (byte)(eColor.White);
                    }
                    else if ((piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                    {
                        textobject12.ShapeBgColor = (byte)(eColor.Black);
                    }
                    textobject12._shapeZLevel = 3;

                    textobject12.Draw(screenDC);
                }

                // The Parity label is positioned and passed to SetTotalSize before its text is
                // assigned; the D Bits and S Bit labels follow the same order. A product outside
                // the listed groups still gets the Parity text and is drawn without a box from
                // this block.
                TextObject textobject4 = new TextObject();

                _screenShapes.Add(textobject4);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textobject4.ShowHideAnimation = false;
                textobject4.ShapeBorder = 1;
                textobject4.ShapeFont = (Byte)(eFonts.Font_12x24);

                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject4.SetBottomRight(60, 175);
                    textobject4.SetTopLeft(4, 151);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || 
                    (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    textobject4.SetBottomRight(61, 144);
                    textobject4.SetTopLeft(5, 120);
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3) || piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    // For ID_1250 and ID_1230, the global 4070 and 4121 checks choose their own
                    // boxes with Font_8x16 and Font_8x16Bold, as for the Baud Rate label.
                    // Otherwise the default box keeps Font_12x24.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textobject4.SetBottomRight(222, 283);
                        textobject4.SetTopLeft(119, 243);
                        textobject4.ShapeFont = (Byte)(eFonts.Font_8x16);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textobject4.SetBottomRight(209, 350);
                        textobject4.SetTopLeft(47, 308);
                        textobject4.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else
                    {
                        textobject4.SetBottomRight(67, 144);
                        textobject4.SetTopLeft(5, 120);
                    }
                }
                textobject4.SetTotalSize();
                textobject4.TextObjectText = "Parity";
                textobject4._shapeID = DrawingObjects.TEXTOBJECT;
                // The Parity row takes GreyscaleLevel1 where the Baud row took White. D Bits
                // (White) and S Bit (GreyscaleLevel1) continue this alternation, and the register
                // text displays at the end repeat it.
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    textobject4.SetColorOfText("Parity");
                    textobject4.ShapeBgColor = (byte)(eColor.GreyscaleLevel1);
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject4.ShapeBgColor = (byte)(eColor.Black);
                }
                // The z-level comes one after the Baud Rate and (bps) labels' level 3.
                textobject4._shapeZLevel = 4;

                textobject4.Draw(screenDC);

                // The D Bits label is built the same way as the Parity label, with its own boxes
                // and z-level 5. The S Bit label after it uses z-level 6.
                TextObject textobject5 = new TextObject();

                _screenShapes.Add(textobject5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textobject5.ShowHideAnimation = false;
                textobject5.ShapeBorder = 1;
                textobject5.ShapeFont = (Byte)(eFonts.Font_12x24);

                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    // For ID_4018 and ID_4014 the top-left y values of the Parity, D Bits and S
                    // Bit labels are 151, 183 and 215, so the rows are 32 apart.
                    textobject5.SetBottomRight(60, 207);
                    textobject5.SetTopLeft(4, 183);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) 
                    || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    textobject5.SetBottomRight(61, 176);
                    textobject5.SetTopLeft(5, 152);
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3) || piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textobject5.SetBottomRight(219, 337);
                        textobject5.SetTopLeft(119, 293);
                        textobject5.ShapeFont = (Byte)(eFonts.Font_8x16);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textobject5.SetBottomRight(211, 426);
                        textobject5.SetTopLeft(46, 386);
                        textobject5.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else
                    {
                        textobject5.SetBottomRight(66, 176);
                        textobject5.SetTopLeft(5, 152);
                    }
                }
                textobject5.SetTotalSize();
                textobject5.TextObjectText = "D Bits";
                textobject5._shapeID = DrawingObjects.TEXTOBJECT;
                // ID_4018 joins the first colour group directly here, because its D Bits text is
                // the same as the other products' text.
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    textobject5.SetColorOfText("D Bits");
                    textobject5.ShapeBgColor = (byte)(eColor.White);
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject5.ShapeBgColor = (byte)(eColor.Black);
                }
                textobject5._shapeZLevel = 5;

                textobject5.Draw(screenDC);

                TextObject textobject6 = new TextObject();

                _screenShapes.Add(textobject6);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                textobject6.ShowHideAnimation = false;
                textobject6.ShapeBorder = 1;
                textobject6.ShapeFont = (Byte)(eFonts.Font_12x24);

                // The S Bit label box for ID_4018 and ID_4014 starts at y 215, one 32-pixel step
                // below D Bits at 183.
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject6.SetBottomRight(52, 239);
                    textobject6.SetTopLeft(4, 215);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) 
                    || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    textobject6.SetBottomRight(55, 208);
                    textobject6.SetTopLeft(5, 184);
                }
                else if (piProductId == (int)(ProductID.ID_1250_Prizm3) || piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        textobject6.SetBottomRight(198, 396);
                        textobject6.SetTopLeft(120, 356);
                        textobject6.ShapeFont = (Byte)(eFonts.Font_8x16);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        textobject6.SetBottomRight(212, 508);
                        textobject6.SetTopLeft(46, 470);
                        textobject6.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                    }
                    else
                    {
                        textobject6.SetBottomRight(66, 209);
                        textobject6.SetTopLeft(5, 185);
                    }
                }
                textobject6.SetTotalSize();
                textobject6.TextObjectText = "S Bit";
                textobject6._shapeID = DrawingObjects.TEXTOBJECT;

                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    textobject6.SetColorOfText("S Bit");
                    textobject6.ShapeBgColor = (byte)(eColor.GreyscaleLevel1);
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    textobject6.ShapeBgColor = (byte)(eColor.Black);
                }

                // The label z-levels end at 6. The rectangle, when present, takes 7.
                textobject6._shapeZLevel = 6;

                textobject6.Draw(screenDC);

                /*STRUCTURE DATA 2: Rectangle Data */
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    // The rectangle is added only for ID_1253, ID_1241, ID_4018, ID_1250 and
                    // ID_1230. ID_1252, ID_3801 and ID_4014 get none, so z-level 7 is left unused
                    // for them.
                    RectangleShape rectangle = new RectangleShape();
                    _screenShapes.Add(rectangle);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;

                    if (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE))
                    {
                        rectangle.SetBottomRight(236, 142);
                        rectangle.SetTopLeft(84, 57);
                    }
                    else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                        (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                    {
                        // Inside this block, ID_4018 has its own box. The products in the second
                        // test choose by global product: 4070 first, then 4121, then the default
                        // box from (139, 27) to (317, 112).
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                        {
                            rectangle.SetBottomRight(758, 223);
                            rectangle.SetTopLeft(354, 57);
                        }
                        else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            rectangle.SetBottomRight(771, 292);
                            rectangle.SetTopLeft(349, 56);
                        }
                        else
                        {
                            rectangle.SetBottomRight(317, 112);
                            rectangle.SetTopLeft(139, 27);
                        }
                    }

                    // SetRectangleValues receives both the product identifier and the screen
                    // number, matching the rectangle helper calls in the 4043 and 4070 branches.
                    // The box is set before this call.
                    rectangle.SetRectangleValues(piProductId, piScreenNo);

                    rectangle._shapeZLevel = 7;

                    rectangle.Draw(screenDC);
                }

                // Every baud button follows one template: create, append, SetDefaultProperties,
                // name Bit Button, set the box by product, set border and button style, set the
                // label through SetBitButtonValues, centre the label, set LanguageIndex 0, set the
                // z-level, draw. ID_4018 and ID_4014 have fixed boxes. The other listed products
                // choose by global product, 4070 before 4121 before a default box.
                BitWizard bitwizard = new BitWizard();
                _screenShapes.Add(bitwizard);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard.SetDefaultProperties();
                bitwizard.ShapeName = "Bit Button";
                bitwizard._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    // For ID_4018 and ID_4014 the baud grid's top-left corners are at x 87, 137
                    // and 187 and y 61, 88 and 115, a step of 50 across and 27 down. 1200, 2400
                    // and 4800 fill the first column.
                    bitwizard.SetBottomRight(133, 84);
                    bitwizard.SetTopLeft(87, 61);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                    (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // In the 4070 layout each baud button is 120 by 45 (484 - 364 and 109 -
                        // 64). Successive rows start at y 64, 116 and 169, 52 and then 53 apart.
                        bitwizard.SetBottomRight(484, 109);
                        bitwizard.SetTopLeft(364, 64);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard.SetBottomRight(483, 132);
                        bitwizard.SetTopLeft(363, 62);
                    }
                    else
                    {
                        // The default boxes are 51 by 23 here (193 - 142 and 54 - 31). The next
                        // rows in this column start at y 58 and 85, 27 apart.
                        bitwizard.SetBottomRight(193, 54);
                        bitwizard.SetTopLeft(142, 31);
                    }
                }
                bitwizard.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                // SetBitButtonValues is called after the style is set, with the label and the
                // product identifier. The label is the only setting that differs among the nine
                // baud buttons apart from their box and z-level.
                bitwizard.SetBitButtonValues("1200", piProductId);
                bitwizard.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard.LanguageIndex = 0;
                bitwizard._shapeZLevel = 8;

                bitwizard.Draw(screenDC);

                BitWizard bitwizard1 = new BitWizard();
                _screenShapes.Add(bitwizard1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard1.SetDefaultProperties();
                bitwizard1.ShapeName = "Bit Button";
                bitwizard1._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard1.SetBottomRight(133, 111);
                    bitwizard1.SetTopLeft(87, 88);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    // 4070 is tested before 4121 here and in every later button, line and display
                    // block in this branch, so the precedence stays the same throughout.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard1.SetBottomRight(484, 161);
                        bitwizard1.SetTopLeft(364, 116);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard1.SetBottomRight(483, 209);
                        bitwizard1.SetTopLeft(363, 139);
                    }
                    else
                    {
                        bitwizard1.SetBottomRight(194, 81);
                        bitwizard1.SetTopLeft(143, 58);
                    }
                }
                bitwizard1.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard1.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard1.SetBitButtonValues("2400", piProductId);
                bitwizard1.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard1.LanguageIndex = 0;
                bitwizard1._shapeZLevel = 9;

                bitwizard1.Draw(screenDC);

                BitWizard bitwizard2 = new BitWizard();

                _screenShapes.Add(bitwizard2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard2.SetDefaultProperties();
                bitwizard2.ShapeName = "Bit Button";
                bitwizard2._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard2.SetBottomRight(133, 138);
                    bitwizard2.SetTopLeft(87, 115);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard2.SetBottomRight(484, 214);
                        bitwizard2.SetTopLeft(364, 169);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard2.SetBottomRight(483, 286);
                        bitwizard2.SetTopLeft(363, 216);
                    }
                    else
                    {
                        bitwizard2.SetBottomRight(194, 108);
                        bitwizard2.SetTopLeft(143, 85);
                    }
                }
                bitwizard2.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard2.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard2.SetBitButtonValues("4800", piProductId);
                bitwizard2.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard2.LanguageIndex = 0;
                bitwizard2._shapeZLevel = 10;

                bitwizard2.Draw(screenDC);

                BitWizard bitwizard3 = new BitWizard();

                _screenShapes.Add(bitwizard3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard3.SetDefaultProperties();
                bitwizard3.ShapeName = "Bit Button";
                bitwizard3._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard3.SetBottomRight(183, 84);
                    bitwizard3.SetTopLeft(137, 61);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard3.SetBottomRight(618, 109);
                        bitwizard3.SetTopLeft(498, 64);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // The 4121 boxes are taller than the 4070 ones: this one is 120 wide (623
                        // - 503) and 70 high (132 - 62), against 45 high for 4070.
                        bitwizard3.SetBottomRight(623, 132);
                        bitwizard3.SetTopLeft(503, 62);
                    }
                    else
                    {
                        bitwizard3.SetBottomRight(253, 54);
                        bitwizard3.SetTopLeft(201, 31);
                    }
                }
                bitwizard3.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard3.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                // The second column holds 9600, 19200 and 38400.
                bitwizard3.SetBitButtonValues("9600", piProductId);
                bitwizard3.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard3.LanguageIndex = 0;
                bitwizard3._shapeZLevel = 11;

                bitwizard3.Draw(screenDC);

                BitWizard bitwizard4 = new BitWizard();

                _screenShapes.Add(bitwizard4);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard4.SetDefaultProperties();
                bitwizard4.ShapeName = "Bit Button";
                bitwizard4._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard4.SetBottomRight(183, 111);
                    bitwizard4.SetTopLeft(137, 88);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard4.SetBottomRight(618, 161);
                        bitwizard4.SetTopLeft(498, 116);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard4.SetBottomRight(623, 209);
                        bitwizard4.SetTopLeft(503, 139);
                    }
                    else
                    {
                        bitwizard4.SetBottomRight(253, 81);
                        bitwizard4.SetTopLeft(202, 58);
                    }
                }
                bitwizard4.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard4.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard4.SetBitButtonValues("19200", piProductId);
                bitwizard4.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard4.LanguageIndex = 0;
                bitwizard4._shapeZLevel = 12;

                bitwizard4.Draw(screenDC);

                BitWizard bitwizard5 = new BitWizard();

                _screenShapes.Add(bitwizard5);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard5.SetDefaultProperties();
                bitwizard5.ShapeName = "Bit Button";
                bitwizard5._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard5.SetBottomRight(183, 138);
                    bitwizard5.SetTopLeft(137, 115);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard5.SetBottomRight(618, 214);
                        bitwizard5.SetTopLeft(498, 169);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard5.SetBottomRight(626, 286);
                        bitwizard5.SetTopLeft(504, 216);
                    }
                    else
                    {
                        bitwizard5.SetBottomRight(253, 108);
                        bitwizard5.SetTopLeft(202, 85);
                    }
                }
                bitwizard5.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard5.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard5.SetBitButtonValues("38400", piProductId);
                bitwizard5.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard5.LanguageIndex = 0;
                bitwizard5._shapeZLevel = 12;

                bitwizard5.Draw(screenDC);

                BitWizard bitwizard6 = new BitWizard();

                _screenShapes.Add(bitwizard6);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard6.SetDefaultProperties();
                bitwizard6.ShapeName = "Bit Button";
                bitwizard6._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard6.SetBottomRight(233, 84);
                    bitwizard6.SetTopLeft(187, 61);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard6.SetBottomRight(749, 109);
                        bitwizard6.SetTopLeft(629, 64);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard6.SetBottomRight(761, 132);
                        bitwizard6.SetTopLeft(641, 62);
                    }
                    else
                    {
                        bitwizard6.SetBottomRight(312, 54);
                        bitwizard6.SetTopLeft(261, 31);
                    }
                }
                bitwizard6.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard6.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                // The third column holds 57600, 115200 and 187500, with top-left x 629 for 4070
                // and 641 for 4121.
                bitwizard6.SetBitButtonValues("57600", piProductId);
                bitwizard6.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard6.LanguageIndex = 0;
                bitwizard6._shapeZLevel = 13;

                bitwizard6.Draw(screenDC);

                BitWizard bitwizard7 = new BitWizard();

                _screenShapes.Add(bitwizard7);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard7.SetDefaultProperties();
                bitwizard7.ShapeName = "Bit Button";
                bitwizard7._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard7.SetBottomRight(233, 111);
                    bitwizard7.SetTopLeft(187, 88);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                    (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard7.SetBottomRight(749, 161);
                        bitwizard7.SetTopLeft(629, 116);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard7.SetBottomRight(761, 208);
                        bitwizard7.SetTopLeft(642, 138);
                    }
                    else
                    {
                        bitwizard7.SetBottomRight(313, 81);
                        bitwizard7.SetTopLeft(262, 58);
                    }
                }
                bitwizard7.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard7.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard7.SetBitButtonValues("115200", piProductId);
                // 115200 is one of two buttons in this branch given SetFillColor(Color.Black); the
                // other is the Even parity button. The call comes after SetBitButtonValues.
                bitwizard7.SetFillColor(Color.Black);
                bitwizard7.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard7.LanguageIndex = 0;
                bitwizard7._shapeZLevel = 14;

                bitwizard7.Draw(screenDC);

                BitWizard bitwizard8 = new BitWizard();

                _screenShapes.Add(bitwizard8);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard8.SetDefaultProperties();
                bitwizard8.ShapeName = "Bit Button";
                bitwizard8._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard8.SetBottomRight(233, 138);
                    bitwizard8.SetTopLeft(187, 115);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard8.SetBottomRight(749, 214);
                        bitwizard8.SetTopLeft(629, 169);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard8.SetBottomRight(761, 286);
                        bitwizard8.SetTopLeft(641, 216);
                    }
                    else
                    {
                        bitwizard8.SetBottomRight(313, 108);
                        bitwizard8.SetTopLeft(262, 85);
                    }
                }
                bitwizard8.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard8.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard8.SetBitButtonValues("187500", piProductId);
                bitwizard8.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard8.LanguageIndex = 0;
                bitwizard8._shapeZLevel = 15;

                bitwizard8.Draw(screenDC);

                // This separator is appended without the cast-and-assign step used for the other
                // shapes; its _shapeID is set directly on the variable. Colour, flash and
                // show-hide animations are switched off before the line is positioned.
                Line line = new Line();

                _screenShapes.Add(line);
                line._shapeID = DrawingObjects.LINE;
                line.ColorAnimation = false;
                line.FlashAnimation = false;
                line.ShowHideAnimation = false;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    // Each separator has the same y at both ends. Here it sits at y 147 for
                    // ID_4018 and ID_4014, between the last baud row, which ends at 138, and the
                    // parity buttons, which start at 153.
                    line.SetBottomRight(240, 147);
                    line.SetTopLeft(1, 147);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        // For 4070 the line runs from x 109 to 759 at y 230, above the parity
                        // buttons starting at y 238. For 4121 it runs from 45 to 771 at y 297,
                        // above buttons starting at 302.
                        line.SetBottomRight(759, 230);
                        line.SetTopLeft(109, 230);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line.SetBottomRight(771, 297);
                        line.SetTopLeft(45, 297);
                    }
                    else
                    {
                        line.SetBottomRight(319, 116);
                        line.SetTopLeft(2, 116);
                    }
                }
                line._shapeZLevel = 16;

                line.Draw(screenDC);

                BitWizard bitwizard9 = new BitWizard();

                _screenShapes.Add(bitwizard9);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard9.SetDefaultProperties();
                bitwizard9.ShapeName = "Bit Button";
                bitwizard9._shapeID = DrawingObjects.BITBUTTON;

                // For ID_4018 and ID_4014 the parity buttons are smaller than the baud buttons: 37
                // wide (149 - 112) and 20 high (173 - 153).
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard9.SetBottomRight(149, 173);
                    bitwizard9.SetTopLeft(112, 153);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard9.SetBottomRight(484, 283);
                        bitwizard9.SetTopLeft(364, 238);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard9.SetBottomRight(483, 372);
                        bitwizard9.SetTopLeft(363, 302);
                    }
                    else
                    {
                        bitwizard9.SetBottomRight(203, 144);
                        bitwizard9.SetTopLeft(152, 121);
                    }
                }
                bitwizard9.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard9.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                // In the 4070 layout None, Even and Odd start at x 364, 498 and 629, the same left
                // edges as the three baud columns.
                bitwizard9.SetBitButtonValues("None", piProductId);
                bitwizard9.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard9.LanguageIndex = 0;
                bitwizard9._shapeZLevel = 17;

                bitwizard9.Draw(screenDC);

                BitWizard bitwizard10 = new BitWizard();

                _screenShapes.Add(bitwizard10);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard10.SetDefaultProperties();
                bitwizard10.ShapeName = "Bit Button";
                bitwizard10._shapeID = DrawingObjects.BITBUTTON;

                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard10.SetBottomRight(192, 172);
                    bitwizard10.SetTopLeft(155, 152);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard10.SetBottomRight(618, 283);
                        bitwizard10.SetTopLeft(498, 238);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard10.SetBottomRight(624, 372);
                        bitwizard10.SetTopLeft(504, 302);
                    }
                    else
                    {
                        bitwizard10.SetBottomRight(258, 144);
                        bitwizard10.SetTopLeft(207, 121);
                    }
                }
                bitwizard10.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard10.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard10.SetBitButtonValues("Even", piProductId);
                // Even receives SetFillColor(Color.Black) like 115200. None and Odd keep the fill
                // from SetDefaultProperties.
                bitwizard10.SetFillColor(Color.Black);
                bitwizard10.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard10.LanguageIndex = 0;
                bitwizard10._shapeZLevel = 18;

                bitwizard10.Draw(screenDC);

                BitWizard bitwizard11 = new BitWizard();

                _screenShapes.Add(bitwizard11);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard11.SetDefaultProperties();
                bitwizard11.ShapeName = "Bit Button";
                bitwizard11._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard11.SetBottomRight(235, 172);
                    bitwizard11.SetTopLeft(198, 152);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard11.SetBottomRight(749, 283);
                        bitwizard11.SetTopLeft(629, 238);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard11.SetBottomRight(761, 372);
                        bitwizard11.SetTopLeft(641, 302);
                    }
                    else
                    {
                        bitwizard11.SetBottomRight(313, 144);
                        bitwizard11.SetTopLeft(262, 121);
                    }
                }
                bitwizard11.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard11.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard11.SetBitButtonValues("Odd", piProductId);
                bitwizard11.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard11.LanguageIndex = 0;
                bitwizard11._shapeZLevel = 19;

                bitwizard11.Draw(screenDC);
                // The second separator lies between the parity and data-bit rows. For ID_4018 and
                // ID_4014 it is at y 179, between parity buttons ending at 172 and data-bit
                // buttons starting at 185.
                Line line1 = new Line();

                _screenShapes.Add(line1);
                line1._shapeID = DrawingObjects.LINE;
                line1.ColorAnimation = false;
                line1.FlashAnimation = false;
                line1.ShowHideAnimation = false;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    line1.SetBottomRight(239, 179);
                    line1.SetTopLeft(0, 179);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        line1.SetBottomRight(766, 290);
                        line1.SetTopLeft(109, 290);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line1.SetBottomRight(770, 376);
                        line1.SetTopLeft(45, 376);
                    }
                    else
                    {
                        line1.SetBottomRight(317, 148);
                        line1.SetTopLeft(0, 148);
                    }
                }
                line1._shapeZLevel = 20;

                line1.Draw(screenDC);

                // DBit-7 and DBit-8 take the second and third columns and leave the first empty,
                // as in the 4043 and 4070 layouts. For 4070 their left edges are x 498 and 629.
                BitWizard bitwizard12 = new BitWizard();

                _screenShapes.Add(bitwizard12);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard12.SetDefaultProperties();
                bitwizard12.ShapeName = "Bit Button";
                bitwizard12._shapeID = DrawingObjects.BITBUTTON;

                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard12.SetBottomRight(191, 205);
                    bitwizard12.SetTopLeft(152, 185);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard12.SetBottomRight(618, 341);
                        bitwizard12.SetTopLeft(498, 296);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard12.SetBottomRight(624, 450);
                        bitwizard12.SetTopLeft(504, 380);
                    }
                    else
                    {
                        bitwizard12.SetBottomRight(258, 176);
                        bitwizard12.SetTopLeft(207, 153);
                    }
                }
                bitwizard12.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard12.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard12.SetBitButtonValues("DBit-7", piProductId);
                bitwizard12.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard12.LanguageIndex = 0;
                bitwizard12._shapeZLevel = 21;

                bitwizard12.Draw(screenDC);

                BitWizard bitwizard13 = new BitWizard();

                _screenShapes.Add(bitwizard13);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard13.SetDefaultProperties();
                bitwizard13.ShapeName = "Bit Button";
                bitwizard13._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard13.SetBottomRight(235, 205);
                    bitwizard13.SetTopLeft(196, 185);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard13.SetBottomRight(749, 341);
                        bitwizard13.SetTopLeft(629, 296);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard13.SetBottomRight(761, 450);
                        bitwizard13.SetTopLeft(641, 380);
                    }
                    else
                    {
                        bitwizard13.SetBottomRight(313, 176);
                        bitwizard13.SetTopLeft(262, 153);
                    }
                }
                bitwizard13.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard13.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard13.SetBitButtonValues("DBit-8", piProductId);
                bitwizard13.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard13.LanguageIndex = 0;
                bitwizard13._shapeZLevel = 22;

                bitwizard13.Draw(screenDC);

                // SBit-1 and SBit-2 repeat the data-bit placement one row lower. For 4070 they
                // start at y 353, 57 below the data-bit row at 296.
                BitWizard bitwizard14 = new BitWizard();

                _screenShapes.Add(bitwizard14);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard14.SetDefaultProperties();
                bitwizard14.ShapeName = "Bit Button";
                bitwizard14._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard14.SetBottomRight(191, 238);
                    bitwizard14.SetTopLeft(153, 218);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard14.SetBottomRight(618, 398);
                        bitwizard14.SetTopLeft(498, 353);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard14.SetBottomRight(624, 527);
                        bitwizard14.SetTopLeft(504, 457);
                    }
                    else
                    {
                        bitwizard14.SetBottomRight(258, 208);
                        bitwizard14.SetTopLeft(207, 185);
                    }
                }
                bitwizard14.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard14.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard14.SetBitButtonValues("SBit-1", piProductId);
                bitwizard14.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard14.LanguageIndex = 0;
                bitwizard14._shapeZLevel = 23;

                bitwizard14.Draw(screenDC);

                BitWizard bitwizard15 = new BitWizard();

                _screenShapes.Add(bitwizard15);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard15.SetDefaultProperties();
                bitwizard15.ShapeName = "Bit Button";
                bitwizard15._shapeID = DrawingObjects.BITBUTTON;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard15.SetBottomRight(235, 238);
                    bitwizard15.SetTopLeft(197, 218);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard15.SetBottomRight(749, 398);
                        bitwizard15.SetTopLeft(629, 353);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard15.SetBottomRight(761, 527);
                        bitwizard15.SetTopLeft(641, 457);
                    }
                    else
                    {
                        bitwizard15.SetBottomRight(313, 207);
                        bitwizard15.SetTopLeft(262, 184);
                    }
                }
                bitwizard15.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard15.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard15.SetBitButtonValues("SBit-2", piProductId);
                bitwizard15.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard15.LanguageIndex = 0;
                bitwizard15._shapeZLevel = 24;

                bitwizard15.Draw(screenDC);

                // The third separator lies between the data-bit and stop-bit rows and is the last
                // line in this branch. For ID_4018 and ID_4014 it is at y 211, between 205 and
                // 218.
                Line line2 = new Line();

                _screenShapes.Add(line2);
                line2._shapeID = DrawingObjects.LINE;
                line2.ColorAnimation = false;
                line2.FlashAnimation = false;
                line2.ShowHideAnimation = false;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    line2.SetBottomRight(240, 211);
                    line2.SetTopLeft(0, 211);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        line2.SetBottomRight(765, 346);
                        line2.SetTopLeft(109, 346);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        line2.SetBottomRight(769, 455);
                        line2.SetTopLeft(39, 455);
                    }
                    else
                    {
                        line2.SetBottomRight(319, 180);
                        line2.SetTopLeft(2, 180);
                    }
                }
                line2._shapeZLevel = 25;

                line2.Draw(screenDC);

                // Confirm uses product groups different from the baud buttons. ID_1241, ID_1252
                // and ID_1250 share one fixed box. ID_1253, ID_3801 and ID_1230 choose by global
                // product. ID_4018 and ID_4014 have a third box. Any other product gets the button
                // without a box.
                BitWizard bitwizard16 = new BitWizard();

                _screenShapes.Add(bitwizard16);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard16.SetDefaultProperties();
                bitwizard16.ShapeName = "Bit Button";
                bitwizard16._shapeID = DrawingObjects.BITBUTTON;

                // ID_1241, ID_1252 and ID_1250 place Confirm from x 101 to 180 on the same row as
                // the port-switch button at x 5 to 84, which these products receive on
                // ControllerSCP1 and ControllerSCP2.
                if ((piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)))
                {
                    bitwizard16.SetBottomRight(180, 236);
                    bitwizard16.SetTopLeft(101, 212);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard16.SetBottomRight(443, 472);
                        bitwizard16.SetTopLeft(279, 400);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard16.SetBottomRight(444, 593);
                        bitwizard16.SetTopLeft(280, 521);
                    }
                    else
                    {
                        // The default box for ID_1253, ID_3801 and ID_1230 puts Confirm in the
                        // left slot, from (6, 212) to (85, 236). None of these three products gets
                        // a switch button from the first two switch blocks above.
                        bitwizard16.SetBottomRight(85, 236);
                        bitwizard16.SetTopLeft(6, 212);
                    }
                }
                else if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard16.SetBottomRight(235, 276);
                    bitwizard16.SetTopLeft(164, 254);
                }

                bitwizard16.OnTextBorderStyle = Constants.RectBorderStyle.Raised;
                bitwizard16.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);
                bitwizard16.SetBitButtonValues("Confirm", piProductId);
                bitwizard16.LblPosition = (Byte)(eBitButtonLblPosition.Center);
                bitwizard16.LanguageIndex = 0;
                bitwizard16._shapeZLevel = 26;

                bitwizard16.Draw(screenDC);

                // The System Setup Menu button sets LanguageIndex and its border style right after
                // SetDefaultProperties. It never sets LblPosition or ShapeName, unlike the
                // parameter buttons.
                BitWizard bitwizard17 = new BitWizard();
                _screenShapes.Add(bitwizard17);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                bitwizard17.SetDefaultProperties();
                bitwizard17.LanguageIndex = 0;
                bitwizard17.OnTextBorderStyle = Constants.RectBorderStyle.Raised;

                bitwizard17._shapeID = DrawingObjects.BITBUTTON;
                bitwizard17.ButtonStyle = (Byte)(eBitButtonStyle.Basic_3D);

                if ((piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)))
                {
                    bitwizard17.SetBottomRight(315, 237);
                    bitwizard17.SetTopLeft(196, 213);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        bitwizard17.SetBottomRight(792, 472);
                        bitwizard17.SetTopLeft(551, 404);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        bitwizard17.SetBottomRight(793, 593);
                        bitwizard17.SetTopLeft(485, 533);
                    }
                    else
                    {
                        bitwizard17.SetBottomRight(315, 236);
                        bitwizard17.SetTopLeft(190, 212);
                    }
                }
                // This is a separate if rather than an else-if. The product groups do not overlap,
                // so ID_4018 and ID_4014 get only this box, from (61, 292) to (179, 316).
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    bitwizard17.SetBottomRight(179, 316);
                    bitwizard17.SetTopLeft(61, 292);
                }

                // The text colour is set to Black before the label, as for the port-switch
                // buttons. No parameter button in this branch calls SetTextColor.
                bitwizard17.SetTextColor(System.Drawing.Color.Black);
                bitwizard17.SetBitButtonValues("System Setup Menu", piProductId);
                bitwizard17._shapeZLevel = 27;

                bitwizard17.Draw(screenDC);

                // The baud register text display holds ten pairs, each a value range with a text.
                // The first product group calls SetTextDisplayDataProperties and then gets a White
                // background. The second group gets Black and skips that call.
                RegisterTextDisplayData registertextdisplaydata = new RegisterTextDisplayData();

                _screenShapes.Add(registertextdisplaydata);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                registertextdisplaydata.ShapeBorder = 1;
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    registertextdisplaydata.SetTextDisplayDataProperties();
                    registertextdisplaydata.ShapeBgColor = (byte)(eColor.White);
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata.ShapeBgColor = (byte)(eColor.Black);
                }
                registertextdisplaydata._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    // Fonts differ by group. ID_4018 and ID_4014 use Font_6x8. The next group, and
                    // the default box for ID_1250 and ID_1230, use Font_8x16. The 4070 and 4121
                    // layouts use Font_8x16Bold.
                    registertextdisplaydata.ShapeFont = (Byte)(eFonts.Font_6x8);
                    registertextdisplaydata.SetBottomRight(55, 127);
                    registertextdisplaydata.SetTopLeft(4, 113);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) 
                    || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)))
                {
                    registertextdisplaydata.ShapeFont = (Byte)(eFonts.Font_8x16);
                    registertextdisplaydata.SetBottomRight(88, 87);
                    registertextdisplaydata.SetTopLeft(7, 66);
                }
                else if ((piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        registertextdisplaydata.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata.SetBottomRight(294, 207);
                        registertextdisplaydata.SetTopLeft(146, 171);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        registertextdisplaydata.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata.SetBottomRight(204, 273);
                        registertextdisplaydata.SetTopLeft(56, 237);
                    }
                    else
                    {
                        registertextdisplaydata.ShapeFont = (Byte)(eFonts.Font_8x16);
                        registertextdisplaydata.SetBottomRight(86, 107);
                        registertextdisplaydata.SetTopLeft(5, 86);
                    }
                }

                // The count is kept equal to the length of Text, and LenOfText,
                // ValueOfBytesForEachPair, LowLimit and HighLimit are all sized from Text.Length.
                // Changing the list means changing the count, the Text size, the LenOfText lines
                // and the baud limit table together.
                registertextdisplaydata.TotalNoOfPairsOfRangeAndTexts = 10;
                registertextdisplaydata.Text = new byte[10][];
                
                // ASCIIEncoding.GetBytes stores one byte per character, so each byte count equals
                // the label's character count. The encoder replaces any character outside ASCII
                // with a question mark.
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                registertextdisplaydata.Text[0] = encoding.GetBytes("1200");
                registertextdisplaydata.Text[1] = encoding.GetBytes("2400");
                registertextdisplaydata.Text[2] = encoding.GetBytes("4800");
                registertextdisplaydata.Text[3] = encoding.GetBytes("9600");
                registertextdisplaydata.Text[4] = encoding.GetBytes("19200");
                registertextdisplaydata.Text[5] = encoding.GetBytes("38400");
                registertextdisplaydata.Text[6] = encoding.GetBytes("57600");
                registertextdisplaydata.Text[7] = encoding.GetBytes("115200");
                registertextdisplaydata.Text[8] = encoding.GetBytes("187500");
                // The last text, ?, is the tenth pair and takes the tenth entry of the baud limit
                // table. This gives the display a text for one more value besides the nine rates.
                registertextdisplaydata.Text[9] = encoding.GetBytes("?");
                // LenOfText records each text's byte count as a byte: 4 for 1200, 2400, 4800 and
                // 9600; 5 for 19200, 38400 and 57600; 6 for 115200 and 187500; 1 for ?.
                registertextdisplaydata.LenOfText = new byte[registertextdisplaydata.Text.Length];
                registertextdisplaydata.LenOfText[0] = (byte)registertextdisplaydata.Text[0].Length;
                registertextdisplaydata.LenOfText[1] = (byte)registertextdisplaydata.Text[1].Length;
                registertextdisplaydata.LenOfText[2] = (byte)registertextdisplaydata.Text[2].Length;
                registertextdisplaydata.LenOfText[3] = (byte)registertextdisplaydata.Text[3].Length;
                registertextdisplaydata.LenOfText[4] = (byte)registertextdisplaydata.Text[4].Length;
                registertextdisplaydata.LenOfText[5] = (byte)registertextdisplaydata.Text[5].Length;
                registertextdisplaydata.LenOfText[6] = (byte)registertextdisplaydata.Text[6].Length;
                registertextdisplaydata.LenOfText[7] = (byte)registertextdisplaydata.Text[7].Length;
                registertextdisplaydata.LenOfText[8] = (byte)registertextdisplaydata.Text[8].Length;
                registertextdisplaydata.LenOfText[9] = (byte)registertextdisplaydata.Text[9].Length;
                registertextdisplaydata.ValueOfBytesForEachPair = new byte[registertextdisplaydata.Text.Length];
                registertextdisplaydata.LowLimit = new uint[registertextdisplaydata.Text.Length];
                registertextdisplaydata.HighLimit = new uint[registertextdisplaydata.Text.Length];

                // Each pair's byte size is 8 plus its text length, so 1200 gives 12, 115200 gives
                // 14 and ? gives 9. LowLimit and HighLimit receive the same table entry, so each
                // pair's range is a single value. Convert.ToByte would throw OverflowException
                // above 255, far beyond these short texts.
                for (int scoll = 0; scoll < registertextdisplaydata.ValueOfBytesForEachPair.Length; scoll++)
                {
                    registertextdisplaydata.ValueOfBytesForEachPair[scoll] = Convert.ToByte(8 + registertextdisplaydata.LenOfText[scoll]);
                    registertextdisplaydata.LowLimit[scoll] = lLowLimitOfRegisterText1ForBaudRate[scoll];
                    registertextdisplaydata.HighLimit[scoll] = lLowLimitOfRegisterText1ForBaudRate[scoll];
                }
                // SetTotalSize runs only after every pair array is filled. z-level 28 follows the
                // System Setup Menu button's 27.
                registertextdisplaydata.SetTotalSize();
                registertextdisplaydata._shapeZLevel = 28;

                registertextdisplaydata.Draw(screenDC);

                /*STRUCTURE DATA 3:BASED ON PARITY FOR REGISTER TEXT */
                RegisterTextDisplayData registertextdisplaydata1 = new RegisterTextDisplayData();

                // The parity display follows the baud pattern: four pairs (None, Even, Odd and ?),
                // limits from the four-entry parity table, and GreyscaleLevel1 for the first
                // group. Here the background is assigned before SetTextDisplayDataProperties, the
                // opposite order from the baud display.
                _screenShapes.Add(registertextdisplaydata1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                registertextdisplaydata1.ShapeBorder = 1;
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    registertextdisplaydata1.ShapeBgColor = (byte)(eColor.GreyscaleLevel1);
                    registertextdisplaydata1.SetTextDisplayDataProperties();
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata1.ShapeBgColor = (byte)(eColor.Black);
                }
                registertextdisplaydata1._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata1.ShapeFont = (Byte)(eFonts.Font_6x8);
                    registertextdisplaydata1.SetBottomRight(103, 170);
                    registertextdisplaydata1.SetTopLeft(68, 156);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) || 
                    (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        registertextdisplaydata1.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata1.SetBottomRight(337, 281);
                        registertextdisplaydata1.SetTopLeft(237, 245);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        registertextdisplaydata1.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata1.SetBottomRight(339, 355);
                        registertextdisplaydata1.SetTopLeft(239, 319);
                    }
                    else
                    {
                        registertextdisplaydata1.ShapeFont = (Byte)(eFonts.Font_8x16);
                        registertextdisplaydata1.SetBottomRight(125, 141);
                        registertextdisplaydata1.SetTopLeft(70, 120);
                    }
                }

                registertextdisplaydata1.TotalNoOfPairsOfRangeAndTexts = 4;
                registertextdisplaydata1.Text = new byte[4][];
                System.Text.ASCIIEncoding encoding1 = new System.Text.ASCIIEncoding();
                registertextdisplaydata1.Text[0] = encoding1.GetBytes("None");
                registertextdisplaydata1.Text[1] = encoding1.GetBytes("Even");
                registertextdisplaydata1.Text[2] = encoding1.GetBytes("Odd");
                registertextdisplaydata1.Text[3] = encoding1.GetBytes("?");
                registertextdisplaydata1.LenOfText = new byte[registertextdisplaydata1.Text.Length];
                registertextdisplaydata1.LenOfText[0] = (byte)registertextdisplaydata1.Text[0].Length;
                registertextdisplaydata1.LenOfText[1] = (byte)registertextdisplaydata1.Text[1].Length;
                registertextdisplaydata1.LenOfText[2] = (byte)registertextdisplaydata1.Text[2].Length;
                registertextdisplaydata1.LenOfText[3] = (byte)registertextdisplaydata1.Text[3].Length;
                registertextdisplaydata1.ValueOfBytesForEachPair = new byte[registertextdisplaydata1.Text.Length];
                registertextdisplaydata1.LowLimit = new uint[registertextdisplaydata1.Text.Length];
                registertextdisplaydata1.HighLimit = new uint[registertextdisplaydata1.Text.Length];

                for (int scoll = 0; scoll < registertextdisplaydata1.ValueOfBytesForEachPair.Length; scoll++)
                {
                    // Byte sizes here come to 12 for None and Even, 11 for Odd and 9 for ?.
                    registertextdisplaydata1.ValueOfBytesForEachPair[scoll] = Convert.ToByte(8 + registertextdisplaydata1.LenOfText[scoll]);
                    registertextdisplaydata1.LowLimit[scoll] = lLowLimitOfRegisterText2ForParityFor1and2[scoll];
                    registertextdisplaydata1.HighLimit[scoll] = lLowLimitOfRegisterText2ForParityFor1and2[scoll];
                }
                registertextdisplaydata1.SetTotalSize();
                registertextdisplaydata1._shapeZLevel = 29;

                registertextdisplaydata1.Draw(screenDC);

                /* STRUCTURE DATA 4: BASED ON DATA BITS REGISTER TEXT */
                RegisterTextDisplayData registertextdisplaydata2 = new RegisterTextDisplayData();
                // The data-bit display has three pairs: Data Bit 7, Data Bit 8 and ?. Its limits
                // come from the three-entry table, which the stop-bit display reuses. Its
                // background is White for the first group, continuing the row alternation.
                _screenShapes.Add(registertextdisplaydata2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                registertextdisplaydata2.ShapeBorder = 1;
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    registertextdisplaydata2.ShapeBgColor = (byte)(eColor.White);
                    registertextdisplaydata2.SetTextDisplayDataProperties();
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata2.ShapeBgColor = (byte)(eColor.Black);
                }
                registertextdisplaydata2._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata2.ShapeFont = (Byte)(eFonts.Font_6x8);
                    registertextdisplaydata2.SetBottomRight(146, 202);
                    registertextdisplaydata2.SetTopLeft(63, 188);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        registertextdisplaydata2.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata2.SetBottomRight(479, 336);
                        registertextdisplaydata2.SetTopLeft(235, 300);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        registertextdisplaydata2.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata2.SetBottomRight(475, 427);
                        registertextdisplaydata2.SetTopLeft(231, 391);
                    }
                    else
                    {
                        registertextdisplaydata2.ShapeFont = (Byte)(eFonts.Font_8x16);
                        registertextdisplaydata2.SetBottomRight(203, 173);
                        registertextdisplaydata2.SetTopLeft(70, 152);
                    }
                }

                // SetTotalSize is called here before any pair array exists, and again after the
                // loop. The later call is the one made with the filled arrays. The stop-bit
                // display repeats this double call.
                registertextdisplaydata2.SetTotalSize();
                registertextdisplaydata2.TotalNoOfPairsOfRangeAndTexts = 3;
                registertextdisplaydata2.Text = new byte[3][];
                System.Text.ASCIIEncoding encoding2 = new System.Text.ASCIIEncoding();
                registertextdisplaydata2.Text[0] = encoding2.GetBytes("Data Bit 7");
                registertextdisplaydata2.Text[1] = encoding2.GetBytes("Data Bit 8");
                registertextdisplaydata2.Text[2] = encoding2.GetBytes("?");
                registertextdisplaydata2.LenOfText = new byte[registertextdisplaydata2.Text.Length];
                registertextdisplaydata2.LenOfText[0] = (byte)registertextdisplaydata2.Text[0].Length;
                registertextdisplaydata2.LenOfText[1] = (byte)registertextdisplaydata2.Text[1].Length;
                registertextdisplaydata2.LenOfText[2] = (byte)registertextdisplaydata2.Text[2].Length;
                registertextdisplaydata2.ValueOfBytesForEachPair = new byte[registertextdisplaydata2.Text.Length];
                registertextdisplaydata2.LowLimit = new uint[registertextdisplaydata2.Text.Length];
                registertextdisplaydata2.HighLimit = new uint[registertextdisplaydata2.Text.Length];

                for (int scoll = 0; scoll < registertextdisplaydata2.ValueOfBytesForEachPair.Length; scoll++)
                {
                    // Data Bit 7 and Data Bit 8 are 10 bytes each, so their pair sizes are 18; ?
                    // gives 9.
                    registertextdisplaydata2.ValueOfBytesForEachPair[scoll] = Convert.ToByte(8 + registertextdisplaydata2.LenOfText[scoll]);
                    registertextdisplaydata2.LowLimit[scoll] = lLowLimitOfRegisterText2ForParityForLCD1043x4043[scoll];
                    registertextdisplaydata2.HighLimit[scoll] = lLowLimitOfRegisterText2ForParityForLCD1043x4043[scoll];
                }
                registertextdisplaydata2.SetTotalSize();
                registertextdisplaydata2._shapeZLevel = 30;

                registertextdisplaydata2.Draw(screenDC);
                /* STRUCTURE DATA 4: BASED ON STOP BITS REGISTER TEXT */
                RegisterTextDisplayData registertextdisplaydata3 = new RegisterTextDisplayData();

                // The stop-bit pairs are Stop Bit 1, Stop Bit 2 and ?, sized 18, 18 and 9, with
                // the same limits as the data-bit display. GreyscaleLevel1 completes the White and
                // GreyscaleLevel1 alternation.
                _screenShapes.Add(registertextdisplaydata3);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                registertextdisplaydata3.ShapeBorder = 1;
                if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) 
                    || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    registertextdisplaydata3.ShapeBgColor = (byte)(eColor.GreyscaleLevel1);
                    registertextdisplaydata3.SetTextDisplayDataProperties();
                }
                else if ((piProductId == (int)(ProductID.ID_1252_P3_Mono)) || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata3.ShapeBgColor = (byte)(eColor.Black);
                }
                registertextdisplaydata3._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                if ((piProductId == (int)(ProductID.ID_4018_DIGITALALLINONE)) || (piProductId == (int)(ProductID.ID_4014_ALLINONE)))
                {
                    registertextdisplaydata3.ShapeFont = (Byte)(eFonts.Font_6x8);
                    registertextdisplaydata3.SetBottomRight(148, 235);
                    registertextdisplaydata3.SetTopLeft(65, 221);
                }
                else if ((piProductId == (int)(ProductID.ID_1253_P3_Compact)) || (piProductId == (int)(ProductID.ID_1241_Prizm3_CP)) || (piProductId == (int)(ProductID.ID_1252_P3_Mono)) 
                    || (piProductId == (int)(ProductID.ID_3801_SmartTabletAPI)) || (piProductId == (int)(ProductID.ID_1250_Prizm3)) || (piProductId == (int)(ProductID.ID_1230_SmartHandHeldAPI)))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)) //for 4070 images
                    {
                        registertextdisplaydata3.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata3.SetBottomRight(479, 393);
                        registertextdisplaydata3.SetTopLeft(235, 357);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        registertextdisplaydata3.ShapeFont = (Byte)(eFonts.Font_8x16Bold);
                        registertextdisplaydata3.SetBottomRight(483, 507);
                        registertextdisplaydata3.SetTopLeft(239, 471);
                    }
                    else
                    {
                        registertextdisplaydata3.ShapeFont = (Byte)(eFonts.Font_8x16);
                        registertextdisplaydata3.SetBottomRight(203, 205);
                        registertextdisplaydata3.SetTopLeft(70, 184);
                    }
                }
                registertextdisplaydata3.SetTotalSize();
                registertextdisplaydata3.TotalNoOfPairsOfRangeAndTexts = 3;
                registertextdisplaydata3.Text = new byte[3][];
                System.Text.ASCIIEncoding encoding3 = new System.Text.ASCIIEncoding();
                registertextdisplaydata3.Text[0] = encoding3.GetBytes("Stop Bit 1");
                registertextdisplaydata3.Text[1] = encoding3.GetBytes("Stop Bit 2");
                registertextdisplaydata3.Text[2] = encoding3.GetBytes("?");
                registertextdisplaydata3.LenOfText = new byte[registertextdisplaydata3.Text.Length];
                registertextdisplaydata3.LenOfText[0] = (byte)registertextdisplaydata3.Text[0].Length;
                registertextdisplaydata3.LenOfText[1] = (byte)registertextdisplaydata3.Text[1].Length;
                registertextdisplaydata3.LenOfText[2] = (byte)registertextdisplaydata3.Text[2].Length;
                registertextdisplaydata3.ValueOfBytesForEachPair = new byte[registertextdisplaydata3.Text.Length];
                registertextdisplaydata3.LowLimit = new uint[registertextdisplaydata3.Text.Length];
                registertextdisplaydata3.HighLimit = new uint[registertextdisplaydata3.Text.Length];

                for (int scoll = 0; scoll < registertextdisplaydata3.ValueOfBytesForEachPair.Length; scoll++)
                {
                    registertextdisplaydata3.ValueOfBytesForEachPair[scoll] = Convert.ToByte(8 + registertextdisplaydata3.LenOfText[scoll]);
                    registertextdisplaydata3.LowLimit[scoll] = lLowLimitOfRegisterText2ForParityForLCD1043x4043[scoll];
                    registertextdisplaydata3.HighLimit[scoll] = lLowLimitOfRegisterText2ForParityForLCD1043x4043[scoll];
                }
                registertextdisplaydata3.SetTotalSize();
                // 31 is the highest literal z-level in this branch.
                registertextdisplaydata3._shapeZLevel = 31;

                registertextdisplaydata3.Draw(screenDC);

                // The memory surface is released after the last shape is drawn. It is created and
                // disposed only inside this branch, so the 4043 and 4070 paths never allocate one.
                screenDC.Dispose();//Release the memory
            }
        }
    }
}
