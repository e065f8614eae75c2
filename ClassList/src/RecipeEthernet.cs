using System;
using System.Net.Sockets;
using System.Threading;

namespace ClassList
{
    /// <summary>
    /// Recipe download and upload over Ethernet. The unit is first asked with the start frame of
    /// BootupEthernet; a QT unit answers "QE" and the recipe database then goes down or comes up
    /// through RecipeTCPEthernetQT. Other units do not support recipes over Ethernet.
    /// </summary>
    public class RecipeEthernet : BootupEthernet
    {
        #region "Variables"

        /// <summary>
        /// True while the thread moves a recipe down (ReceiveRecipe), false for an upload
        /// (ReceiveFile).
        /// </summary>
        private bool _recipeDownload;

        #endregion

        #region "Constructor"

        public RecipeEthernet(Int16 pProductID)
            : base(pProductID)
        {
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Downloads the recipe database (RecipeTCPEthernetQT.TCPEthernetDownload); pFileID is the
        /// DownloadData value handed to the QT protocol. Returns once the unit has answered the
        /// start frame.
        /// </summary>
        public int ReceiveRecipe(string pFileName, int pFileID)
        {
            _recipeDownload = true;
            return StartRecipeTransfer(pFileName, pFileID);
        }

        /// <summary>
        /// Uploads the recipe database (RecipeTCPEthernetQT.USBUpload); pFileID is the
        /// DownloadData value handed to the QT protocol. Returns once the unit has answered the
        /// start frame.
        /// </summary>
        public override int ReceiveFile(string pFileName, int pFileID)
        {
            _recipeDownload = false;
            return StartRecipeTransfer(pFileName, pFileID);
        }

        #endregion

        #region "Recipe Functions"

        /// <summary>
        /// Starts RecipeFunc on its own thread and waits, as ReceiveBootupPageSettings does, until
        /// it reports that the unit has answered.
        /// </summary>
        private int StartRecipeTransfer(string pFileName, int pFileID)
        {
            _deviceFileCheckInfo = pFileID;
            _deviceFileName = pFileName;
            _EthernetThread = new Thread(new ThreadStart(RecipeFunc));
            _EthernetThread.Priority = ThreadPriority.Highest;
            Thread.Sleep(FRAMEDIFFERENCE);
            CommonConstants.EthernetMainThreadExitForUploadPassword = false;
            _EthernetThread.Start();
            while (!CommonConstants.EthernetMainThreadExitForUploadPassword)
                Thread.Sleep(FRAMEDIFFERENCE);
            return 0;
        }

        /// <summary>
        /// Sends the start frame and, when the unit answers as a QT unit over TCP ("QE"), hands
        /// the transfer over to RecipeTCPEthernetQT on the same address and ports.
        /// </summary>
        private void RecipeFunc()
        {
            CommonConstants.communicationStatus = 2;
            _ethernetSendBuff = new byte[DATAFRAMESIZE];
            _ethernetRecvBuff = new byte[DATAFRAMESIZE];
            Thread.Sleep(2000);
            GetSetFrameIntoBuff(1);
            try
            {
                _ethernetServerSock.Send(_ethernetSendBuff, STARTFRAMESIZE, SocketFlags.None);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogForUpload("Recipe Ethernet exception  : " + ex.StackTrace + " Message : " + ex.ToString());
                CommonConstants.communicationType = 0;
                CommonConstants.communicationStatus = -1;
                _deviceLastError = ex.Message;
                CommonConstants.EthernetMainThreadExitForUploadPassword = true;
                StatusForQT__deviceDownloadStatusTCPQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                Close();
                return;
            }

            int reply = ReceiveFrame(0);
            CommonConstants.EthernetMainThreadExitForUploadPassword = true;
            Close();
            if (reply != 1816)
            {
                CommonConstants.communicationStatus = -1;
                LogWriter.WriteLogForUpload("Recipe Download/Upload supported only for FP4 products.");
                StatusForQT__deviceDownloadStatusTCPQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                return;
            }

            RecipeTCPEthernetQT recipeTCPQT = new RecipeTCPEthernetQT(_ethernetIpAdd.ToString(), _devicePortNo, _ftpPortNumber);
            recipeTCPQT._deviceDownloadEthernetStatus += new RecipeTCPEthernetQT.DownloadStatusForQT(StatusForQT__deviceDownloadStatusTCPQT);
            recipeTCPQT._deviceDownloadEthernetPercentage += new RecipeTCPEthernetQT.DownloadPercentage(StatusForQT__GetPercentageTCPQT);
            if (recipeTCPQT.connect(true) != 0)
            {
                StatusForQT__deviceDownloadStatusTCPQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                return;
            }
            recipeTCPQT.UploadDataInformation = _deviceFileCheckInfo;
            if (_recipeDownload)
                recipeTCPQT.TCPEthernetDownload();
            else
                recipeTCPQT.USBUpload();
        }

        #endregion
    }
}
