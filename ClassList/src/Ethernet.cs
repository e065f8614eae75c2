using System;

namespace ClassList
{
    /// <summary>
    /// Downloads to and uploads from a unit over Ethernet (the start frame, the data frames and,
    /// for a QT unit, the hand-over to the TCP protocol), as the project and the application
    /// start them. The frame protocol is the one BootupEthernet speaks.
    /// </summary>
    public class Ethernet : BootupEthernet
    {
        #region "Constructor"

        public Ethernet(Int16 pProductID)
            : base(pProductID)
        {
        }

        public Ethernet(Int16 pProductID, byte[] _setupFrameMode)
            : base(pProductID, _setupFrameMode)
        {
        }

        #endregion
    }
}
