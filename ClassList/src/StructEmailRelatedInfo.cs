using System;

namespace ClassList
{
    // Class for Email Contact Info
    public struct EmailContactInfo
    {
        #region Email Contact Details
        // Email Contact Type : Group / Individual
        public int _EmailContactType;
        // Email Contact for : To / CC / Bcc
        public int _EmailContactFor;
        // Email Contact IDs
        public string _EmailContactFixedID;
        /// <summary>
        /// A contact can be given by a fixed ID, a tag, or a group name. Fields that do not apply
        /// may be left null.
        /// </summary>
        public int _EmailContactTagID;
        public string _EmailContactTagName;
        /// <summary>
        /// Byte arrays are reference types, so copying this struct shares the same arrays. Writing
        /// into one copy's array changes the other.
        /// </summary>
        public byte[] _EmailContactDirectTagAddress;
        public byte[] _EmailContactInDirectTagAddress;
        public string _EmailContactGroupName;
        #endregion
    }

    /// <summary>
    /// struct mainly used as for second dimension ArrayList that holds tagname and direct and indirect address
    /// of paritcular email address
    /// </summary>
    public struct EmailAddressAssginment
    {
        /// <summary>
        /// This struct holds the tag name and both addresses for one e-mail address. Its array
        /// fields are shared between copies, as in EmailContactInfo.
        /// </summary>
        public string _TagName;
        public byte[] _DirectTagAddress;
        public byte[] _InDirectTagAddress;
    }
}
