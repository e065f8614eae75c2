namespace ClassList
{
    /// <summary>
    /// This enum is used to determine the type of invocation of Save() function of project.
    ///
    /// Used in ExpansionConfiguration-> ConfigurationProject -> Save, ConfigurationProject -> SaveAs,
    /// ConfigurationProject -> Link.
    /// </summary>
    public enum ProjectSaveInvocation
    {
        ///<summary>
        /// Indicates invocation by Save option on the menu bar.
        ///</summary>
        SAVE,

        ///<summary>
        /// Indicates invocation by Save as option on the menu bar.
        ///</summary>
        SAVEAS,

        ///<summary>
        /// Indicates download is initiated.
        ///</summary>
        DOWNLOAD,

        ///<summary>
        /// Indicates simulation is opened/ is to open.
        ///</summary>
        SIMULATION,

        ///<summary>
        /// Indicates close option on menu bar of prizm configuration application is clicked.
        ///</summary>
        PROJECT_CLOSE,

        ///<summary>
        /// Indicates when application is closing.
        ///</summary>
        APPLICATION_CLOSE
    }
}
