/*
 * Holds outgoing email and modem settings. Most settings come as a fixed value paired with a tag
 * ID and tag name, so the value can be given directly or taken from a tag.
 */
namespace ClassList
{
    /// <summary>
    /// As a struct, assigning it copies every field, so edits to a copy don't reach the stored
    /// settings. In default(EmailConfigInfo) the strings are null and the numbers are 0.
    /// </summary>
    public struct EmailConfigInfo
    {
        public int OutGoingServerPortNo;
        public int OutGoingServerPortNoTagID;
        public string OutGoingServerPortNoTagName;
        // Out going Server SMTP
        public string OutGoingServerSMTP;
        public int OutGoingServerSMTPTagID;
        public string OutGoingServerSMTPTagName;
        // UserName
        public string UserName;
        public int UserNameTagID;
        public string UserNameTagName;
        // Password
        public string Password;
        public int PasswordTagID;
        public string PasswordTagName;
        // ScreenNo to Send
        public int ScreenNumberToSendTagID;
        public string ScreenNumberToSendTagName;
        // Trigger Email Sending
        public int TriggerEmailSendTagID;
        public string TriggerEmailSendTagName;
        // Email Sending Status
        public int SendingStatusTagID;
        public string SendingStatusTagName;

        /// <summary>
        /// These flags, the two indexes and the COM port and APN fields come after the pairs above
        /// and follow the same value, tag ID and tag name pattern where they have a tag.
        /// </summary>
        public bool OutGoingServerPortNoType;
        public bool OutGoingServerSMTPType;
        public bool UserNmType;
        public bool PasswordType;
        public int SecurityIndex;
        public int GatewayPortIndex;
        public int COMPortNumber;
        public int COMPortNumberTagID;
        public string COMPortNumberTagName;
        public string APNName;
        public int APNNameTagID;
        public string APNNameTagName;
    }
}
