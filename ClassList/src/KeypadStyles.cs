/*
 * Keypad layouts numbered from 1 that don't follow their key counts: the 8-key style, for example,
 * is 6.
 */
namespace ClassList
{
    public enum KeypadStyles
    {
        KEYPAD_16_KEYS_STYLE = 1,
        KEYPAD_12_KEYS_STYLE,
        KEYPAD_20_KEYS_STYLE,
        KEYPAD_25_KEYS_STYLE,
        KEYPAD_15_KEYS_STYLE,
        KEYPAD_8_KEYS_STYLE,
        KEYPAD_5_KEYS_STYLE,
        KEYPAD_3_KEYS_STYLE,
        KEYPAD_14_KEYS_STYLE
    };
}
