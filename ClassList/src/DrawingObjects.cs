/*
 * Lists the kinds of objects and button actions a screen can hold, from shapes and meters to
 * tag-writing tasks. Only NOOBJECT has an explicit value, so every later member is one more than
 * the one before it.
 */
using System;

namespace ClassList
{
    /// <summary>
    /// The attribute lets the enum be serialized, which stores its underlying int, so inserting or
    /// reordering members would change what saved values mean.
    /// </summary>
    [Serializable]
    public enum DrawingObjects
    {
        /// <summary>
        /// Position sets each value here: TEXTOBJECT is 1 and ADVBARGRAPH is 88.
        /// </summary>
        NOOBJECT = 0,
        TEXTOBJECT,
        DATAENTRYCOIL,
        DATAENTRYREGISTER,
        DISPLAYDATACOIL,
        DISPLAYDATAREGISTER,
        DISPLAYDATAREGISTERTEXT,
        TIME,
        DATE,
        SINGLEBARGRAPH,
        ALARM,
        EDITPASSWORD,
        LINE,
        ELLIPSE,
        RECTANGLE,
        ROUNDRECT,
        BITMAP,
        BITLAMP,
        WORDLAMP,
        TEXTWIZARD,
        ANALOGMETER,
        MULTIPLEBARGRAPH,
        TREND,
        NUMERICKEYPAD,
        BITBUTTON,
        WORDBUTTON,
        HISTORICALTRENDS,
        POLYLINES,
        POLYLINE,
        POLYGON,
        PIE,
        ARC,
        CHORD,
        GROUP,
        KEYPAD,
        GOTO,
        NEXT,
        PREV,
        GOTOPOPUPSCREEN,
        HIDEPOPUPSCREEN,
        SET,
        RESET,
        TOGGLE,
        HOLDON,
        HOLDOFF,
        WRITEVALUETOTAG,
        ADDVALUETOTAG,
        SUBTRACTVALUEFROMTAG,
        ADDTAGS,
        SUBTRACTTAGS,
        PRINT,
        KEYPADPASSWORD,
        ASCIIKEYPAD,
        CUSTOMKEYPAD,
        BIT_INSTRUCTION,
        NEXT_ALARM,
        PREV_ALARM,
        ACKNOWLEDGE_ALARM,
        ACKNOWLEDGE_ALL_ALARMS,
        COUNTER_INSTRUCTION,
        COPY_PRIZMBLOCKTOPLCBLOCK,
        COPY_PLCBLOCKTOPRIZMBLOCK,
        TIMER_INSTRUCTION,
        DATA_TRANSFER,
        MULTIPLEXER,
        MATH,
        SHIFT_BIT,
        SHIFT_MBITS,
        SHIFT_REG,
        COMPARE_INSTRUCTION,
        PROGRAMCONTROL_INSTRUCTION,
        DATA_CONVERSION,
        DATA_PROCESSING,
        FUNCTIONS,
        FLIP_FLOP_INSTRUCTION,
        ADVANCEDPICTURE,
        UPLOADLOGGEDDATA_INSTRUCTION,
        FLOAT_DATA_CONVERSION,
        LOGANTILOG,
        XYTREND,
        EXPONENTIAL,
        KEYPADWITHTAG,
        SPEEDOMETER,
        MOMENTARY,
        BLOCK_COPY,
        CURSOR,
        EMAILLOG,
        ADVANGMETER,
        ADVBARGRAPH,
        /// <summary>
        /// New members go after SCALE, so each takes the next free value without renumbering
        /// the others.
        /// </summary>
        SCALE,
        /// <summary>
        /// Counts on from SCALE at 89, so this is 90 and SQLITEWRITE is 91.
        /// </summary>
        RESETTAGTODEFAULTVALUES,
        /// <summary>
        /// Kind the SQLite converter gets for add/subtract-value buttons, which write to the
        /// database (Screen.GetSqliteObjShapeList).
        /// </summary>
        SQLITEWRITE
    }
}
