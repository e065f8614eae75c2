/*
 * Enums for resize handle positions, scroll modes, screen kinds, meter and scale styles, and a
 * filter for showing system or user tags.
 */
namespace ClassList
{
    public enum ShapeDirection
    {
        TopLeft = 1,
        RightBottom = 2,
        TopRight = 3,
        LeftBottom = 4,
        LeftCenter = 5,
        RightCenter = 6,
        TopCenter = 7,
        BottomCenter = 8,

        /// <summary>
        /// At 100 and 101, line end points stay clear of the box handles 1 to 8; ControlPoint sits
        /// at 11.
        /// </summary>
        StartPoint = 100,
        EndPoint = 101,
        ControlPoint = 11
    }

    public enum ScrollType
    {
        NONE, VERTICAL, HORIZENTAL, BOTH
    }
    public enum ScreenType
    {
        /// <summary>
        /// The aliases share values, so ToString on such a value may return either name.
        /// </summary>
        Base, Popup, Ladder, Template, Factory, GSM, WebScreen,EmailScreen,
        // Other names the screen code uses for Popup and Ladder.
        PopUp = Popup, LadderScreen = Ladder
    }

    public enum TotalizerFlowType
    {
        Mass_Flow_Meter
    }

    public enum SpeedoMeterStyle
    {
        Left_Meter, Right_Meter, Center_Meter, Top_Meter
    }

    public enum ScaleStyle
    {
        VERTICAL, HORIZONTAL
    }

    public enum ScaleMarkUpDown
    {
        Up, Down
    }

    public enum ScaleMark
    {
        Left, Right, Up, Down
    }

    public enum ShowHideSystemTag
    {
        Both, SystemOnly, UserDefinedOnly, None
    }
}
