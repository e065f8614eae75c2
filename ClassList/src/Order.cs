namespace ClassList
{
    /// <summary>
    /// Represents the order in which a widget label is to be sent to the panel.
    /// </summary>
    public enum Order
    {
        /// <summary>
        /// Widgets marked with ascending order are the first to be sent to the panel.
        /// </summary>
        Ascending,

        /// <summary>
        /// Widgets marked with descending order are the last to be sent to the panel.
        /// </summary>
        Descending
    }
}
