namespace ClassList
{
    /// <summary>
    /// Scroll bar style byte of an alarm window (_alarmScrollBarStyle): 0 none, 1 vertical,
    /// 2 horizontal, 3 both, as the readers and writers of NewAlarmWindow test it.
    /// </summary>
    public enum AlarmScrollBarType
    {
        Hide = 0,
        VSB = 1,
        HSB = 2,
        HVSB = 3
    }

    /// <summary>
    /// Alarm type byte of an alarm window (_alarmType). Type 2 is the history log, the one that
    /// carries the continuous-scroll block; guess: the active alarm log is 1.
    /// </summary>
    public enum AlarmHistAlarmLog
    {
        ActiveAlarmLog = 1,
        HistoryAlarmLog = 2
    }

    /// <summary>
    /// Pixel shift of a scrolling alarm window: 0 a constant word, 1 a tag address.
    /// </summary>
    public enum AlarmPixelShift
    {
        Constant = 0,
        Tag = 1
    }

    /// <summary>
    /// Scroll speed of a scrolling alarm window: 0 a constant word, 1 a tag address.
    /// </summary>
    public enum AlarmScrollSpeed
    {
        Constant = 0,
        Tag = 1
    }

    /// <summary>
    /// Hold time of a scrolling alarm window: 0 a constant word, 1 a tag address.
    /// </summary>
    public enum AlarmHoldTime
    {
        Constant = 0,
        Tag = 1
    }

    /// <summary>
    /// The address-driven animation kinds of an object (_shapeEV3Shape._Animation 1, 2 and 3, the
    /// values its siblings test before they write their animation rows).
    /// </summary>
    public enum Animate
    {
        LeftRightAdress = 1,
        RightLeftAdress = 2,
        UpDownAdress = 3
    }

    /// <summary>
    /// Object type numbers that name an object's XML file (&lt;number&gt;.xml). The alarm window
    /// reads its data back from 16.xml (NewAlarmWindow.ReadXML).
    /// </summary>
    public enum Com_ObjType
    {
        OBJ_NEWALARM = 16
    }
}
