using System;

namespace ClassList
{
    /// <summary>
    /// Base of the classes that download files to and upload files from a unit over one link
    /// (serial, USB, Ethernet). It keeps the state of the file in transfer that the links share and
    /// the Ethernet settings that go down with an Ethernet-settings download.
    /// </summary>
    public abstract class Device
    {
        #region "Variables"

        /// <summary>
        /// Ethernet settings written into the unit by the Ethernet-settings download; shared by
        /// every link.
        /// </summary>
        public static CommonConstants.EthernetSettings EthernetSettings;

        /// <summary>
        /// Setup frame of the transfer mode, handed over by the caller.
        /// </summary>
        protected byte[] _arrdwnlsetupframe;
        protected byte _deviceFileID;
        protected bool _deviceFileInUse;
        protected string _deviceFileName;
        protected bool _deviceIsConnected;
        protected string _deviceLastError;
        /// <summary>
        /// Length in bytes of the file in transfer.
        /// </summary>
        protected uint _deviceLength;
        protected int _devicePortNo;
        protected short _deviceProdID;
        /// <summary>
        /// Number of data frames the file in transfer takes.
        /// </summary>
        protected uint _deviceTotalFrames;

        #endregion

        #region "Constructor"

        protected Device()
        {
            _deviceFileName = string.Empty;
            _deviceLastError = string.Empty;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Product ID of the unit the link talks to.
        /// </summary>
        public short DeviceProdID
        {
            get { return _deviceProdID; }
            set { _deviceProdID = value; }
        }

        #endregion

        #region "Link"

        /// <summary>
        /// Opens the link; 0 on success.
        /// </summary>
        public abstract int Connect();

        /// <summary>
        /// Starts sending a file with the given file ID; 0 when the transfer started.
        /// </summary>
        public abstract int SendFile(string pFileName, byte pFileID);

        /// <summary>
        /// Starts receiving the file(s) selected by pFileID into pFileName; 0 when the transfer
        /// started.
        /// </summary>
        public abstract int ReceiveFile(string pFileName, int pFileID);

        /// <summary>
        /// Closes the link.
        /// </summary>
        public abstract void Close();

        #endregion
    }
}
