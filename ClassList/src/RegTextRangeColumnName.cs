namespace ClassList
{
    //
    // Define the column names in DataTable for registered text widget ranges.
    //
    public enum RegTextRangeColumnName
    {
        /// <summary>
        /// Member names serve as column names, so renaming a member changes the column it refers
        /// to.
        /// </summary>
        LOWLIMIT,
        HIGHLIMIT,
        TEXT
    }
}
