using System;

namespace ClassList
{
    // Names the screen builders (Screen.ModeSelectionMenu, Screen.EthernetTest and the other screen-building pieces)
    // and ScreenManager use and nothing else declares. The values are those the sibling builders
    // write as literals for the same object; where no sibling shows one, the value is marked as a
    // guess.

    /// <summary>
    /// System screen numbers of the erase screens (ScreenManager.FactoryScreenCreation.cs builds 64919/64921,
    /// ScreenManager.SystemSetupScreens.cs 0xFD58/0xFD5A). Which of each pair is the "2"/"ONLY" variant is a guess.
    /// </summary>
    public enum ScreenNumber
    {
        ERASEAPPLICATIONSCREEN = 64919,
        ERASEAPPLICATION2SCREEN = 0xFD58,
        ERASEFIRMWARESCREEN = 64921,
        ERASEFIRMWAREONLYSCREEN = 0xFD5A
    }

    /// <summary>
    /// Screen numbers of the serial-port setting screens: 0xFD53/0xFD54 are port 1/2 of
    /// ScreenManager.SystemSetupScreens.cs, 64925/64923 the port-2 screens of ScreenManager.FactoryScreenCreation.cs. Which of the
    /// last two is SCP3 is a guess.
    /// </summary>
    public enum ControllerMenuEncoding
    {
        ControllerSCP1 = 0xFD53,
        ControllerSCP2 = 0xFD54,
        ControllerSCP3 = 64925,
        ControllerSCP4 = 64923
    }

    /// <summary>
    /// Palette rows used by the serial-port screens (Screen.SerialPortParameters). Black 0 and white 26 are the
    /// rows of the full palette; LightGrey 240 is the "System Setup Menu" button colour of the
    /// sibling screens (Screen.ScreenSaverTime, Screen.BrightnessControl); GreyscaleLevel4 takes the title background 26 of the
    /// sibling titles; GreyscaleLevel1 (the light grey of bit buttons, 19) and LightBlue (101,
    /// the "OK" buttons of Screen.EraseRetentiveMemory) are a guess.
    /// </summary>
    public enum eColor
    {
        Black = 0,
        White = 26,
        GreyscaleLevel4 = 26,
        GreyscaleLevel1 = 19,
        LightBlue = 101,
        LightGrey = 240
    }

    /// <summary>
    /// Passed where the builders take a border: the sibling titles pass 0
    /// and the sibling buttons and labels 1.
    /// </summary>
    public enum eAlignment
    {
        CENTER = 0,
        LEFT = 1
    }

    /// <summary>
    /// Fonts of the serial-port screens, as TextObject cells: 0 is 6x8, 3 is 8x16 (the 16-pixel
    /// title boxes of Screen.SerialPortParameters), 1 the 12-pixel-wide cell (guess for 12x24). Font_8x16Bold is
    /// passed as the button style, where the sibling buttons pass 2.
    /// </summary>
    public enum eFonts
    {
        Font_6x8 = 0,
        Font_12x24 = 1,
        Font_8x16Bold = 2,
        Font_8x16 = 3
    }

    /// <summary>
    /// Fonts of the Ethernet setting screen (Screen.EthernetSettings), from its box sizes: the 19-character
    /// heading fills 24x32 cells with Font_8x16 and 12x16 cells with Font_6x8.
    /// </summary>
    public enum FontType
    {
        Font_4x6 = 0,
        Font_6x8 = 1,
        Font_8x16 = 2
    }

    /// <summary>
    /// Bit button style of the serial-port buttons: the 3D style 2 the sibling buttons use.
    /// </summary>
    public enum eBitButtonStyle
    {
        Basic_3D = 2
    }

    /// <summary>
    /// Label position byte of a bit button (bit 0: 0 left, 1 right). Center 2 is a guess.
    /// </summary>
    public enum eBitButtonLblPosition
    {
        Center = 2,
        OutsideRightTop = 1
    }

    /// <summary>
    /// Fonts of the erase-retentive screen (Screen.EraseRetentiveMemory). Font912 is the 1 of the siblings'
    /// message lines (Screen.EraseApplication); Font13X22 and FontSegmentedStyle are a guess.
    /// </summary>
    public enum DisplayTextFont
    {
        Font912 = 1,
        Font13X22 = 2,
        FontSegmentedStyle = 3
    }

    /// <summary>
    /// Backgrounds of the erase-retentive screen: white 26; Color2 (light grey 19) is a guess.
    /// </summary>
    public enum DisplayColor
    {
        White = 26,
        Color2 = 19
    }

    /// <summary>
    /// Button style of the square OK/Prev buttons: 2, as the sibling buttons pass.
    /// </summary>
    public enum SquareBtnStyle
    {
        Rectangle = 2
    }

    /// <summary>
    /// Language slots of the screen builders; English is the first. The total of 10 is a guess.
    /// </summary>
    public enum LanguageIndex
    {
        English = 0,
        TotalLanguages = 10
    }

    /// <summary>
    /// Backgrounds of the erase-application screen (Screen.EraseApplication): white 26, light grey 19.
    /// </summary>
    public enum Color_Value
    {
        CV_WHITE = 26,
        CV_LIGHTGRAY = 19
    }

    /// <summary>
    /// Backgrounds of the brightness screen (Screen.USBLoopbackTest): white 26, light grey 19.
    /// </summary>
    public enum TrackColorIndex
    {
        WHITE = 26,
        LIGHT_GRAY = 19
    }

    /// <summary>
    /// Button style of the brightness screen buttons: 2, as the sibling buttons pass.
    /// </summary>
    public enum ButtonBorderStyle
    {
        RAISED = 2
    }

    /// <summary>
    /// LCD fonts of the factory screens (Screen.ModeSelectionMenu) as TextObject fonts: the 16-pixel cells 1
    /// (12x16) and 3 (8x16), the 32-pixel bold title 2 (guess).
    /// </summary>
    public enum ConstantsLcdFont
    {
        LCD_1420_CON = 1,
        LCD_FONT_BOLD = 2,
        LCD_1622_COND_HE = 3
    }

    /// <summary>
    /// Border of the factory screen texts: none.
    /// </summary>
    public enum ConstantsBorderType
    {
        NO_BORDER = 0
    }

    /// <summary>
    /// Button styles of the factory screens. BIT_ARROW_LEFT is passed where the siblings pass the
    /// colour 240 ("Exit" buttons); BIT_HOT_TOUCH_ARROW is a guess among the picture styles 4-7.
    /// </summary>
    public enum ConstantsBitButtonStyles
    {
        BIT_HOT_TOUCH_ARROW = 4,
        BIT_ARROW_LEFT = 240
    }

    /// <summary>
    /// Label position of the factory screen buttons: bit 0 clear is left.
    /// </summary>
    public enum ConstantsLblPosition
    {
        POS_LEFT = 0
    }

    /// <summary>
    /// Button styles of the loop-back screen (Screen.FHWTSerialLevelTest), assigned to the byte ButtonStyle.
    /// SoftKeyboard 2 is the 3D style of the siblings, BitButton 0 the plain one (guess).
    /// </summary>
    public static class DrawingItemButton
    {
        public static class ButtonLook
        {
            public const byte BitButton = 0;
            public const byte SoftKeyboard = 2;
        }
    }

    /// <summary>
    /// Bit button styles of the Ethernet screens: maintained and momentary buttons and the plain
    /// rectangle (0, 1, 2: the non-picture styles BitWizard draws; which is which is a guess).
    /// </summary>
    public enum BitButtonStyle
    {
        BIT_BUTTON_MAINTAINED = 0,
        BIT_BUTTON_MOMENTARY = 1,
        Rectangle = 2
    }

    /// <summary>
    /// SetPropertiesOfRegTextDisplayData picks the data-bit texts when the colour is ForestGreen
    /// and the stop-bit texts when it is Red; Screen.SerialPortParameters passes eColor.White and
    /// eColor.GreyscaleLevel1 for those two, so they share those values.
    /// </summary>
    public static class ControlConstants
    {
        public enum ColorIndex : byte
        {
            Red = 19,
            ForestGreen = 26
        }
    }

    /// <summary>
    /// Kind of editor that copied objects to the clipboard (Screen.PasteAndDelete paste: 2 IEC ladder, 1
    /// normal).
    /// </summary>
    public enum SDcDevice
    {
        Normal_Device = 1,
        IEC_LADDER = 2
    }

    /// <summary>
    /// Fill colour row of the factory-test rectangles; 19 is the light grey of the controls
    /// (ElementIndex.exUIbackd_Control), a guess.
    /// </summary>
    public static class RectangleColorValue
    {
        public const int BlackAndGray = 19;
    }

    /// <summary>
    /// Products whose screens keep only keys after the tasks (WriteScreenObjects writes keys
    /// only for 500 and 509); which is which is a guess.
    /// </summary>
    public enum CPUModulesType
    {
        BIT_16 = 500,
        B16_900 = 509
    }

    /// <summary>
    /// Products whose touch area is one pixel smaller than the screen (Screen.Compile). The tree shows
    /// no id for them: the numbers are a guess that no other product uses.
    /// </summary>
    public enum ProductList
    {
        F174PRO_7 = 9101,
        F174SRE_10 = 9102,
        F174SRE_15 = 9103
    }

    /// <summary>
    /// Screen kinds of the download: the web screen type (ScreenType.WebScreen) and the ladder
    /// class in the top two bits of the type.
    /// </summary>
    public static class FlashParameters
    {
        public const int nLADDERSCR = 2;
        public const int nWEBSCR = (int)ScreenType.WebScreen;
    }

    /// <summary>
    /// Unit type of a product (ProductData.UnitType); 0 is the panel itself (ScreenManager.WebEmailScreens.cs
    /// treats any value above 0 as another unit). The others are a guess.
    /// </summary>
    public enum eUnits
    {
        Prizm = 0,
        ePortableTouch = 1,
        eFreescale = 2
    }

    /// <summary>
    /// Ladder block types of the I/O interrupt blocks 1 and 2 (Calculate_LadderProgramType_BlockCount:
    /// 4 and 5).
    /// </summary>
    public enum eBlockType
    {
        DU_PI = 4,
        DU_PII = 5
    }

    /// <summary>
    /// Screen class in the top two bits of the type: 2 marks ladder blocks (block dialogs).
    /// </summary>
    public enum ScreenTypeForDisplay
    {
        LadderScreen = 2,
        BlockDialogScreen = 2
    }

    /// <summary>
    /// Type byte of the screen-saver screen. The screen-saver password screen is built with 4
    /// (ScreenManager.LadderBlocksAndBreakpoints.cs); the one without password takes the same type (guess).
    /// </summary>
    public enum BasePopupType
    {
        SCREEN_SAVER_NO_PASSWORD = 4
    }

    /// <summary>
    /// Popup type of a keypad popup: the popup screen type 1 (WriteScreenInfo looks for the
    /// keypad-with-tag object on type-1 screens).
    /// </summary>
    public enum POPUPTYPE
    {
        KEYPAD_POPUP = 1
    }

    /// <summary>
    /// Attributes of tags. eTagLib is the placeholder a new ladder block starts with (a guess:
    /// nothing reads it back).
    /// </summary>
    public static class TagAttributes
    {
        public enum Ev3Tags
        {
            eTagLib = 1
        }
    }

    /// <summary>
    /// Border styles the serial-port screen (Screen.SerialPortParameters) gives its buttons, by the name the code
    /// uses for them.
    /// </summary>
    public static class Constants
    {
        public static class RectBorderStyle
        {
            public const ClassList.RectBorderStyle Raised = ClassList.RectBorderStyle.Raised;
        }
    }

    /// <summary>
    /// Object type byte of a screen object record (EV3Shape._ObjectType), by the names the binary
    /// screen reader (Screen.ReadScreenObjects) uses. Each value is the one the class built in
    /// that branch writes into its record, so a written screen reads back: the shape classes'
    /// constructors and Keypad.KeypadShapeID; the static shapes are those ReadStaticObjectInfo
    /// tests (10 to 13).
    /// </summary>
    public enum ScreenObjectType
    {
        PICTURE = 0,
        TextObject = 1,
        TEXTOBJECT = 1,
        TIME = 7,
        DATE = 8,
        Rectangle = 10,
        Ellipse = 11,
        RoundRect = 12,
        Line = 13,
        ALARM = 16,
        TextWizard = (int)DrawingObjects.TEXTWIZARD,
        TEXTWIZARD = (int)DrawingObjects.TEXTWIZARD,
        BARDISPLAY = 21,
        TREND = (int)DrawingObjects.TREND,
        HISTORICALTRENDS = (int)DrawingObjects.HISTORICALTRENDS,
        FreeFormLine = (int)DrawingObjects.POLYLINE,
        FreeFormPolygon = (int)DrawingObjects.POLYGON,
        DATAENTRYKEYPAD = (int)DrawingObjects.KEYPAD,
        EDITPASSWORD = 45,
        KEYPAD = (int)DrawingObjects.KEYPADPASSWORD,
        ASCIIKEYPAD = (int)DrawingObjects.ASCIIKEYPAD,
        CUSTOMKEYPAD = (int)DrawingObjects.CUSTOMKEYPAD,
        DATAENTRYCIRCULAR = 65,
        BARGRAPH = 66,
        NUMERICALKEYPADWITHTAG = (int)DrawingObjects.KEYPADWITHTAG,
        ARC = 92,
        PIE = 93,
        ADVANCEDPICTURE = (int)OBJECTTYPE.BITMAP_TYPE_NEW,
        XYTREND = 97,
        SPEEDOMETER = 99,
        ADVANCEDCURSOR = 101,
        ADVANCEDANALOGMETER = 107,
        LINEARBARGRAPH = 108,
        LINEARSCALE = (int)ObjectType.schema_Single_Bar_Graph_Object
    }
}
