namespace ClassList
{
    /// <summary>
    /// LogActionID enum
    /// </summary>
    public enum LogActionID : byte
    {
        /// <summary>
        /// LogActionID NEWPROJECT
        /// </summary>
        NEWPROJECT = (byte)51,//0x33
        /// <summary>
        /// LogActionID OPENPROJECT
        /// </summary>
        OPENPROJECT = (byte)52,//0x34
        /// <summary>
        /// LogActionID SAVEPROJECT
        /// </summary>
        SAVEPROJECT = (byte)53,//0x35
        /// <summary>
        /// LogActionID CLOSEPROJECT
        /// </summary>
        CLOSEPROJECT = (byte)54,//0x36
        /// <summary>
        /// LogActionID NEWSCREEN
        /// </summary>
        NEWSCREEN = (byte)55,//0x37
        /// <summary>
        /// LogActionID OPENSCREEN
        /// </summary>
        OPENSCREEN = (byte)56,//0x38
        /// <summary>
        /// LogActionID SAVESCREEN
        /// </summary>
        SAVESCREEN = (byte)57,//0x39
        /// <summary>
        /// LogActionID CLOSESCREEN
        /// </summary>
        CLOSESCREEN = (byte)58,//0x3A
        /// <summary>
        /// LogActionID LOGIN
        /// </summary>
        LOGIN = (byte)59,//0x3B
        /// <summary>
        /// LogActionID LOGOFF
        /// </summary>
        LOGOFF = (byte)60,//0x3C
        /// <summary>
        /// LogActionID FORGOTPASSWORD
        /// </summary>
        FORGOTPASSWORD = (byte)61,//0x3D
    }
}
