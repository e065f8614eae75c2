namespace ClassList
{
    /// <summary>
    /// Fill pattern numbers of the non-QT products, as stored in the pattern byte of an object
    /// (0 is no fill). The order follows the "pattern1".."pattern8" notes in
    /// SingleBargraph.GetPatternBrush; the numbers of the "1" duplicates that BitWizard also
    /// accepts are a guess (they follow the eight).
    /// </summary>
    public enum PatternBrush : byte
    {
        NOFILL = 0,
        ONE_BLACK_ONE_WHITE,
        THREE_BLACK_ONE_WHITE,
        ONE_BLACK_THREE_WHITE,
        ONE_WHITE_ONE_BLACK,
        HORIZONTAL,
        VERTICAL,
        CROSS,
        ONE_BLACK_ONE_WHITE1,
        THREE_BLACK_ONE_WHITE1,
        ONE_BLACK_THREE_WHITE1,
        ONE_WHITE_ONE_BLACK1,
        VERTICAL1,
        CROSS1
    }

    /// <summary>
    /// Fill pattern numbers of the QT products (0 is no fill), in the order of the
    /// "pattern1".."pattern11" notes in SingleBargraph.GetPatternBrush. The names BitWizard uses
    /// for the same patterns are aliases; FOUR_BLACK_ONE_WHITE taking the last number is a guess.
    /// </summary>
    public enum PatternBrushQT : byte
    {
        NOFILL = 0,
        THREE_BLACK_ONE_WHITE,
        ONE_WHITE_ONE_BLACK,
        HORIZONTAL,
        VERTICAL,
        CROSS,
        BACKWORD_DIAGONAL,
        DIAGONAL_CROSS,
        FORWORD_DIAGONAL,
        PERCENT20,
        PERCENT30,

        BACKWARD_DIAGONAL = BACKWORD_DIAGONAL,
        FORWARD_DIAGONAL = FORWORD_DIAGONAL,
        ONE_BLACK_FOUR_WHITE = PERCENT20,
        FOUR_BLACK_ONE_WHITE = PERCENT30
    }
}
