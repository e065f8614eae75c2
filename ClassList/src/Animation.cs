namespace ClassList
{
    /// <summary>
    /// The animation byte of a screen object header (_shapeEV3Shape._Animation) and its colour
    /// animation flag (_ColorAnimation). 0 means no animation; AdvancedPicture compares the same
    /// byte with the literals 1, 2 and 3. The other names are the same three values as the
    /// object kinds and the SQLite writer call them (the aliases are a guess from those uses).
    /// </summary>
    public enum Animation
    {
        SHOWHIDEANIMATION = 1,
        FLASH = 2,
        BOTH = 3,

        /// <summary>
        /// Set in _ColorAnimation, a byte of its own, so it can go with any of the above.
        /// </summary>
        COLORANIMATION = 1,

        Show_or_Hide = SHOWHIDEANIMATION,
        Flash_or_Scroll = FLASH,
        Show_and_Flash_or_Scroll = BOTH,

        Bit = SHOWHIDEANIMATION,
        Reg = FLASH,
        Flicker = BOTH,

        TOGGLE = SHOWHIDEANIMATION,
        SLIDER = FLASH,
        BOUNCING = BOTH
    }
}
