namespace ClassList
{
    /// <summary>
    /// Product IDs that the alarm window compares with the product ID to choose its default alarm
    /// order. Guess: the tree shows no ID for these products, so each takes the number in its
    /// name, which no other product ID in the tree uses.
    /// </summary>
    public enum ProductIDs
    {
        LT2205MR = 2205,
        LT2501MR = 2501,
        LT2502MR = 2502,
        LT2604MR = 2604
    }
}
