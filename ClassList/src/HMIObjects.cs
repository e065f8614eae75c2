namespace ClassList
{
    /// <summary>
    /// HMI object numbers used to name the per-type XML files.
    /// </summary>
    public static class HMIObjects
    {
        /// <summary>
        /// BarGraph is the multiple bar graph, object type 66 (BarGraph.cs and the screen XML
        /// reader).
        /// </summary>
        public enum enumObjects
        {
            BarGraph = 66
        };
    }
}
