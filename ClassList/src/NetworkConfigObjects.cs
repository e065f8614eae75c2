/*
 * Layout counts for the two ASCII keypad styles. For each style, columns times rows gives its key
 * count: 8 × 7 = 56 and 6 × 2 = 12.
 */
namespace ClassList
{
    public enum NumberOfAsciiKeysInColumn
    {
        AsciiKeypad_Style = 8,
        AsciiNumericKeyPad_Style = 6,
    }
    public enum NumberOfAsciiKeypadKeys
    {
        AsciiKeyPad_Keys = 56,
        AsciiNumericKeyPadKeys = 12,
    }
    public enum NumberOfAsciiKeysInRow
    {
        AsciiKeypad_Style = 7,
        AsciiNumericKeyPad_Style = 2,
    }
    public enum NumberOfDefaultDisplayAsciiKeys
    {
        AsciiKeyPad_Keys = 56,
        AsciiNumericKeyPadKeys = 12,
    }
}
