/*
 * Describes an expansion module by ID, name and version strings. Serial starts at 1, so MPI is 2
 * and 0 has no name.
 */
namespace ClassList
{
    #region ExpansionDataInfo
    public enum ExpansionType
    {
        Serial = 1,
        MPI
    }

    /// <summary>
    /// Prizm Expansion Information 
    /// </summary>
    public struct ExpansionDataInfo
    {
        public bool blTemp;
        public int iExpID;
        public string strExpName;
        public string strExp_BootblockVersion;
        public string strExp_FWVersion;
    }
    #endregion
}
