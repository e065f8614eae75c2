/*
 * Moves recipe, bootup and logged data between the application and a connected unit over USB
 * serial or Ethernet, and passes editor, user-list and drawing actions on to the project objects.
 * Each USB handshake opens a serial wrapper, sends a four-byte request frame, waits 200 ms, reads
 * a four-byte reply and branches on it. An accepting reply starts the transfer; any other reply
 * reports a status, closes the port and, in the int methods, returns -1. The password branch of
 * OnUSBUploadQT shares state through CommonConstants fields across calls. Most other methods look
 * up a project index by ID and forward the call, doing nothing when the lookup gives -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;

namespace ClassList
{
    public partial class Application
    {
        #region USB Upload for QT

        /// <summary>
        /// Requests an upload of the chosen data kind over USB and returns 0 once the device
        /// accepts and USBUpload has run. It returns -1 on a refusal, a password request, a
        /// password mismatch, a bad reply or a send failure, and also when any exception is thrown,
        /// because the catch logs it and closes the port.
        /// </summary>
        public int OnUSBUploadQT(int pProjectID, DownloadData pDownloadData, string pFileName, string _portName)
        {            
            USBSerialQT serial = new USBSerialQT(_portName);
            // Subscribes the shared progress and status handlers so that reports raised by the
            // serial object during the transfer reach this class.
            serial._deviceDownloadEthernetPercentage += new USBSerialQT.DownloadPercentage(GetPercentage);
            serial._deviceDownloadEthernetStatus += new USBSerialQT.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);

            // The connecting status is shown before the port opens, so the user sees it even when
            // Open throws and the catch returns -1.
            StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

            try
            {
                byte byteMessageType;
                int tempDownloaType;

                // The enum value is logged and stored on the serial object before the switch picks
                // the request code from it.
                tempDownloaType = Convert.ToInt32(pDownloadData);
                LogWriter.WriteLogForUpload("Upload Data : " + tempDownloaType);
                serial.UploadDataInformation = tempDownloaType;
                // Maps the data kind to the second byte of the request frame, and several kinds
                // share a code. LoggedData and ALARMHISTORY both give 0x02, HistAlarmData and
                // PARAMETERHISTORY give 0x03, and AUDITTRAIL and every other kind give 0x01. For
                // example, PARAMETERHISTORY sends the frame 0x04 0x03 'Q' 'T'.
                switch (tempDownloaType)
                {
                    case (int)DownloadData.LoggedData:
                        byteMessageType = 0x02;
                        break;
                    case (int)DownloadData.HistAlarmData:
                        byteMessageType = 0x03;
                        break;
                    case (int)DownloadData.AUDITTRAIL:
                        byteMessageType = 0x01;
                        break;
                    case (int)DownloadData.ALARMHISTORY:
                        byteMessageType = 0x02;
                        break;

                    case (int)DownloadData.PARAMETERHISTORY:
                        byteMessageType = 0x03;
                        break;
                    default:
                        byteMessageType = 0x01;
                        break;
                }

                // The port must be open before the buffer can be cleared and data sent.
                serial.Open();

                // Clearing after Open, and again just before sending, stops stale bytes from being
                // taken as the reply to this request.
                serial.ClearSerialBufferData();

                // Frame layout: lead byte 0x04, then the request code, then the ASCII bytes 'Q'
                // and 'T'.
                Byte[] FrameQTUploadMessage = new byte[4];
                FrameQTUploadMessage[0] = (byte)0x04;
                FrameQTUploadMessage[1] = byteMessageType;
                FrameQTUploadMessage[2] = Convert.ToByte('Q');
                FrameQTUploadMessage[3] = Convert.ToByte('T');
                serial.ClearSerialBufferData();
                // A result of 0 is treated as a successful send. Any other value skips the read
                // and reports a timeout.
                int result = serial.SendData(FrameQTUploadMessage);

                if (result == 0)
                {

                    // The 200 ms pause gives the device time to answer before the reply is read.
                    Thread.Sleep(200);
                    Byte[] bytData = new byte[4];
                    // The array allocated above is replaced by the returned one. Indexes 0 to 3
                    // are read, so a reply shorter than four bytes throws
                    // IndexOutOfRangeException, which the catch turns into -1.
                    bytData = serial.ReadDataForUpload();

                    LogWriter.WriteLogForUpload("Upload fram Data In application class : " + bytData[0] + " , " + bytData[1] + " , "
                        + bytData[2] + " , " + bytData[3]);



                    // A lead byte of 0x04 marks a direct reply. Bytes 1 and 2 must then be 0x51
                    // and 0x54, the same values as the 'Q' and 'T' sent in the request.
                    if (bytData[0] == 0x04)
                    {
                        if (bytData[1] == 0x51 &&
                            bytData[2] == 0x54)
                        {
                            // A fourth byte of 0x59 accepts the request. USBUpload then performs
                            // the transfer, and this method returns 0 without closing the port
                            // itself.
                            if (bytData[3] == 0x59)
                            {
                                serial.USBUpload();
                                return 0;

                                
                            }
                            else if (bytData[3] == 0x4E)
                            {
                                // A fourth byte of 0x4E is reported as application-not-present,
                                // and the port is closed before returning.
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strApplicationNotPresent));
                                serial.Close();
                                return -1;
                            }
                            else if (bytData[3] == 0x50)
                            {
                                // A fourth byte of 0x50 means the device sends a password: first a
                                // length byte, then that many bytes. These bytes are decoded as
                                // UTF-8, NULs become spaces and the ends are trimmed, so "ab\0\0"
                                // becomes "ab".
                                Byte PasswordLength = serial.ReadByteForUpload();
                                Byte[] byteDevicePassword = serial.ReadPasswordForUpload(PasswordLength);

                                CommonConstants.PasswordFromUnit = UTF8Encoding.UTF8.GetString(byteDevicePassword).Replace('\0', ' ').Trim();
                                // Sets the flags so the password prompt can be shown. A later call
                                // can compare the user's entry in the branch below only if
                                // AlreadyAskedPasswrd1 is set by then.
                                CommonConstants.CorrectPaswrdEnterd = false;
                                CommonConstants.Upload_AskPasswordToUser = true;
                                // The short pauses around writing 0x00 separate it from the
                                // password read and let the byte go out before the port is closed.
                                Thread.Sleep(10);
                                serial.WriteByteToDevice(0x00);
                                Thread.Sleep(100);
                                serial.Close();
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strVerifyingPassword));
                                return -1;
                            }
                            else
                            {
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                 serial.Close();
                                return -1;
                            }

                        }
                        else
                        {
                            StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            serial.Close();
                            return -1;
                        }

                    }
                    else if ((bytData[0] > 0x04) && (bytData[0] <= 0x0D))
                    {
                        // A lead byte from 0x05 to 0x0D inclusive, followed by 'Q', 'T' and 0x50,
                        // also carries a password. Any other bytes in this range return -1 without
                        // a status message.
                        if (bytData[1] == 0x51 &&
                            bytData[2] == 0x54 &&
                            bytData[3] == 0x50)
                        {
                            // Reads the length byte and then the password bytes, in that order.
                            Byte PasswordLength = serial.ReadByteForUpload();
                            Byte[] byteDevicePassword = serial.ReadPasswordForUpload(PasswordLength);

                            CommonConstants.PasswordFromUnit = UTF8Encoding.UTF8.GetString(byteDevicePassword).Replace('\0', ' ').Trim();
                            // AlreadyAskedPasswrd1 decides between comparing the unit's password
                            // with the user's entry and asking the user for the first time.
                            if (CommonConstants.AlreadyAskedPasswrd1)
                            {
                                CommonConstants.PasswordFromUnit = UTF8Encoding.UTF8.GetString(byteDevicePassword).Replace('\0', ' ').Trim();
                                // The comparison is an exact, case-sensitive string match. Only
                                // the unit's side has been trimmed and stripped of NULs here.
                                if (CommonConstants.PasswordFromUnit == CommonConstants.PasswordFromUser)
                                {
                                    // On a match, both password strings and both flags are cleared
                                    // so the next upload starts fresh. The device is sent 0x01
                                    // before USBUpload runs, and the method returns 0.
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false; 
                                    serial.WriteByteToDevice(0x01);
                                    serial.USBUpload();
                                    return 0;
                                   
                                }
                                else
                                {
                                    // On a mismatch, the same state is cleared so that a retry
                                    // prompts again. The device is sent 0x00, the port is closed
                                    // and a password-mismatch status is reported.
                                    CommonConstants.PasswordFromUnit = "";
                                    CommonConstants.PasswordFromUser = "";
                                    CommonConstants.Upload_AskPasswordToUser = false;
                                    CommonConstants.AlreadyAskedPasswrd1 = false;
                                    Thread.Sleep(10);
                                    serial.WriteByteToDevice(0x00);
                                    Thread.Sleep(100);
                                    serial.Close();
                                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strPasswordMismatch));
                                    return -1;

                                }

                            }
                            else
                            {

                                // First encounter: stores the unit's password, clears any earlier
                                // user entry and sets the ask flag. The device is sent 0x00, the
                                // port is closed and the verifying-password status is shown.
                                CommonConstants.PasswordFromUnit = UTF8Encoding.UTF8.GetString(byteDevicePassword).Replace('\0', ' ').Trim();
                                CommonConstants.CorrectPaswrdEnterd = false;
                                CommonConstants.Upload_AskPasswordToUser = true;
                                CommonConstants.PasswordFromUser = "";
                                Thread.Sleep(10);
                                serial.WriteByteToDevice(0x00);
                                Thread.Sleep(100);
                                serial.Close();
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strVerifyingPassword));
                                return -1;



                            }


                        }
                        else
                            return -1;

                    }
                    else
                    {
                        // A lead byte outside 0x04 to 0x0D is reported as a communication timeout.
                        StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                        serial.Close();
                        return -1;
                    }





                }
                else
                {
                    // Reached when SendData returns something other than 0.
                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                    serial.Close();
                    return -1;

                }

            }
            catch (Exception e)
            {
                // The stack trace and the full exception text are logged. The port is closed
                // before returning -1, whichever step threw.
                LogWriter.WriteLogForUpload("Exception in Application cs upload USB " + e.StackTrace + " Message : " + e.ToString());

                serial.Close();
                return -1;
            }
        }
        #endregion

        #region Recipe Ethernet Upload

        /// <summary>
        /// Receives a file from the unit over Ethernet and returns 0 only when both Connect and
        /// ReceiveFile return 0; otherwise it returns -1. Convert.ToInt16 throws OverflowException
        /// for a project ID outside -32768 to 32767, and that exception is not caught here.
        /// </summary>
        public int OnRecipeEthernetUpload(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress, string pFileName)
        { 
            int iResult = -1;
            RecipeEthernet threadEthernetDevice = new RecipeEthernet(Convert.ToInt16(pProjectID));
            // The address parameter is used as the IP, with the fixed command and FTP ports from
            // CommonConstants.
            threadEthernetDevice.SetIpAndPort(pComNoOrIpAddress, CommonConstants.ETHERNET_PORT_NUMBER, CommonConstants.FTP_PORT_NUMBER);
            threadEthernetDevice._deviceDownloadEthernetPercentage += new RecipeEthernet.DownloadPercentage(GetPercentage);
            // Two status handlers are attached: the general status one and the one that also
            // serves the USB paths.
            threadEthernetDevice._deviceDownloadEthernetStatus += new RecipeEthernet.DownloadStatus(serial__deviceDownloadStatus);
            threadEthernetDevice._deviceDownloadEthernetStatusForTCPQT += new RecipeEthernet.DownloadStatusForTCPQT(StatusMsgQT__deviceDownloadStatusForQT);                       
            // A response timeout of 3000 is set before Connect, so it applies from the first
            // exchange.
            threadEthernetDevice.ResponseTimeOut = 3000;
            threadEthernetDevice.OperationType = CommunicationOperationType.UPLOAD;
            
            if (threadEthernetDevice.Connect() == 0)
            {
                
                    // The target file name is stored in the shared field before the receive
                    // starts.
                    CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                    // The data kind is passed on as its integer value.
                    if (threadEthernetDevice.ReceiveFile(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                        iResult = 0;
                    else
                        iResult = -1;                
            }

            return iResult;
              
           
        }
        #endregion

        #region USB Recipe Upload

        /// <summary>
        /// Uploads recipe data over USB using the same handshake as OnUSBUploadQT, but without a
        /// password branch. It returns 0 after USBUpload runs and -1 on any refusal, bad reply,
        /// send failure or exception.
        /// </summary>
        public int OnRecipeUSBUploadQT(int pProjectID, DownloadData pDownloadData, string pFileName, string _portName)
        {
            RecipeUSB serial = new RecipeUSB(_portName);
            serial._deviceDownloadEthernetPercentage += new RecipeUSB.DownloadPercentage(GetPercentage);
            serial._deviceDownloadEthernetStatus += new RecipeUSB.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);

            StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

            try
            {
                byte byteMessageType;
                int tempDownloaType;

                tempDownloaType = Convert.ToInt32(pDownloadData);
                LogWriter.WriteLogForUpload("Upload Data : " + tempDownloaType);
                serial.UploadDataInformation = tempDownloaType;
                // Both cases give 0x09, so every data kind sends the frame 0x04 0x09 'Q' 'T'.
                switch (tempDownloaType)
                {
                    case (int)DownloadData.RECIPEDATA:
                        byteMessageType = 0x09;
                        break;
                    default:
                        byteMessageType = 0x09;
                        break;
                }

                serial.Open();

                // Clearing after Open, and again before the send, keeps old bytes from being read
                // as the reply.
                serial.ClearSerialBufferData();

                Byte[] FrameQTUploadMessage = new byte[4];
                FrameQTUploadMessage[0] = (byte)0x04;
                FrameQTUploadMessage[1] = byteMessageType;
                FrameQTUploadMessage[2] = Convert.ToByte('Q');
                FrameQTUploadMessage[3] = Convert.ToByte('T');
                serial.ClearSerialBufferData();
                int result = serial.SendData(FrameQTUploadMessage);

                if (result == 0)
                {

                    // The 200 ms wait gives the device time to reply before the read.
                    Thread.Sleep(200);
                    Byte[] bytData = new byte[4];
                    // A reply shorter than four bytes throws when it is indexed, and the catch
                    // then returns -1.
                    bytData = serial.ReadDataForUpload();

                    LogWriter.WriteLogForUpload("Upload fram Data In application class : " + bytData[0] + " , " + bytData[1] + " , "
                        + bytData[2] + " , " + bytData[3]);



                    // Only a lead byte of 0x04 is accepted here. Every other lead byte, including
                    // the 0x05 to 0x0D range that the upload method above handles, is reported as
                    // a timeout.
                    if (bytData[0] == 0x04)
                    {
                        if (bytData[1] == 0x51 &&
                            bytData[2] == 0x54)
                        {
                            // 0x59 starts the recipe transfer and returns 0 without closing the
                            // port here.
                            if (bytData[3] == 0x59)
                            {
                                serial.USBUpload();
                                return 0;

                                
                            }
                            else if (bytData[3] == 0x4E)
                            {
                                // 0x4E is reported as recipe-not-present rather than
                                // application-not-present.
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));
                                serial.Close();
                                return -1;
                            }
                            else
                            {
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                                serial.Close();
                                return -1;
                            }

                        }
                        else
                        {
                            StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            serial.Close();
                            return -1;
                        }

                    }
                    else
                    {
                        StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                        serial.Close();
                        return -1;
                    }





                }
                else
                {
                    // Reached when the send result is not 0.
                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));
                    serial.Close();
                    return -1;

                }

            }
            catch (Exception e)
            {
                // Logs the exception, closes the port and returns -1.
                LogWriter.WriteLogForUpload("Exception in Application cs upload USB " + e.StackTrace + " Message : " + e.ToString());

                serial.Close();
                return -1;
            }
        }
        #endregion

        #region Recipe Ethernet Download

        /// <summary>
        /// Receives recipe data over Ethernet with the same client setup as OnRecipeEthernetUpload,
        /// calling ReceiveRecipe instead of ReceiveFile. The method returns nothing, so the caller
        /// hears the outcome only through the progress and status handlers subscribed here.
        /// </summary>
        public void OnRecipeFTPEthernetDownload(int pProjectID, DownloadData pDownloadData, string ipAddress, int portNumber, string pFileName)
        {

            int iResult = -1;

            // The project ID is narrowed to Int16. Values outside -32768 to 32767 throw
            // OverflowException, which is not caught here.
            RecipeEthernet threadEthernetDevice = new RecipeEthernet(Convert.ToInt16(pProjectID));
                        
            threadEthernetDevice.SetIpAndPort(ipAddress, CommonConstants.ETHERNET_PORT_NUMBER, CommonConstants.FTP_PORT_NUMBER);
            threadEthernetDevice._deviceDownloadEthernetPercentage += new RecipeEthernet.DownloadPercentage(GetPercentage);
            threadEthernetDevice._deviceDownloadEthernetStatus += new RecipeEthernet.DownloadStatus(serial__deviceDownloadStatus);
            threadEthernetDevice._deviceDownloadEthernetStatusForTCPQT += new RecipeEthernet.DownloadStatusForTCPQT(StatusMsgQT__deviceDownloadStatusForQT);
            
            // The timeout and operation type are set before Connect so that they apply to the
            // whole exchange.
            threadEthernetDevice.ResponseTimeOut = 3000;
            threadEthernetDevice.OperationType = CommunicationOperationType.UPLOAD;
           
                if (threadEthernetDevice.Connect() == 0)
                {
                    // The file name is stored in the shared field before the receive starts.
                    CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                    if (threadEthernetDevice.ReceiveRecipe(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                        iResult = 0;
                    else
                        iResult = -1;
                    }

                
            
        }

        #endregion

        #region USB Recipe Download

        /// <summary>
        /// Sends recipe data to the unit over USB. It finds the port, sends the frame 0x04 0x6F 'p'
        /// 'q', reads four reply bytes and runs USBDownload when the device accepts.
        /// </summary>
        public void OnRecipeUSBDownload(int pProjectID, DownloadType pDownloadType, int pProductID)
        {
            // GetQTProductPort returns "None" when no port is found, and that is the only value
            // this method tests for.
            string prodPort = USBSerialQT.GetQTProductPort();

            if (prodPort != "None")
            {
                RecipeUSB serial = new RecipeUSB(prodPort);
                serial._deviceDownloadEthernetPercentage += new RecipeUSB.DownloadPercentage(GetPercentage);
                serial._deviceDownloadEthernetStatus += new RecipeUSB.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);
                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

                // The port is opened and cleared before _recipeDownloadFlag is checked.
                serial.Open();
                serial.ClearSerialBufferData();
                // The request is sent only when the shared recipe flag is set. Otherwise, a
                // not-connected status is reported.
                if (CommonConstants._recipeDownloadFlag)
                {
                    Byte[] FrameMessage = new byte[4];
                    FrameMessage[0] = (byte)0x04;
                    FrameMessage[1] = 0x6F;
                    FrameMessage[2] = (byte)'p';
                    FrameMessage[3] = (byte)'q';

                    int result = serial.SendData(FrameMessage);

                    // The 200 ms wait lets the device answer before the first read.
                    Thread.Sleep(200);

                    byte first, second, third, fourth;

                    // The reply is read in four separate ReadData calls, and only element 0 of
                    // each is used. Each call must therefore return at least one byte, or indexing
                    // throws, and nothing in this method catches that exception.
                    Byte[] bytData = serial.ReadData();
                    first = bytData[0];

                    Byte[] bytStatus = serial.ReadData();
                    second = bytStatus[0];

                    Byte[] bytEOT = serial.ReadData();
                    third = bytEOT[0];

                    Byte[] bytEOT1 = serial.ReadData();
                    fourth = bytEOT1[0];

                    // The same checks as the uploads apply: a 0x04 lead byte, 0x51 and 0x54 next,
                    // then 0x59 to accept or 0x4E to refuse.
                    if (first == (byte)0x04)
                    {
                        if (second == 0x51 && third == 0x54)
                        {
                            if (fourth == 0x59)
                            {
                                // USBDownload reports success as a bool. A false result becomes a
                                // communication-aborted status.
                                bool boolResult = serial.USBDownload();
                                if (!boolResult)
                                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            }
                            else if (fourth == 0x4E)
                            {
                                // A refusal is reported as recipe-not-present, and the port is
                                // closed.
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strRecipeNotPresent));

                                serial.Close();
                            }

                        }

                    }

                    else
                    {
                        // A lead byte other than 0x04 is reported as a timeout.
                        StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));

                        serial.Close();

                    }
                }
                else
                {
                    new LogWriter(" Not found device");
                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strDeviceIsNotConnected));
                }
            }
            else
            {
                // With no port found, this method shows a modal error box instead of sending a
                // status message, unlike the bootup USB download.
                MessageBox.Show("Check Com port connection.",
                            "Recipe Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion


        /// <summary>
        /// Builds a new converter on each call and asks it to create the recipe tables.
        /// </summary>
        public void CreateRecipeSQLiteTables(int pProjectID)       
        {
            RecipeSqliteConvert objRecipeSqliteConvert = new RecipeSqliteConvert();
            objRecipeSqliteConvert.CreateRecipeSQLiteTables();
        }

        #region Bootup Ethernet Download

        /// <summary>
        /// Receives bootup page settings over Ethernet. The setup matches the recipe Ethernet
        /// download, with ReceiveBootupPageSettings as the receive step. It returns nothing, and
        /// progress reaches the caller through the subscribed handlers.
        /// </summary>
        public void OnBootupFTPEthernetDownload(int pProjectID, DownloadData pDownloadData, string ipAddress, int portNumber, string pFileName)
        {

            int iResult = -1;

            // Narrowing the project ID to Int16 throws OverflowException for values outside the
            // Int16 range.
            BootupEthernet threadEthernetDevice = new BootupEthernet(Convert.ToInt16(pProjectID));

            threadEthernetDevice.SetIpAndPort(ipAddress, CommonConstants.ETHERNET_PORT_NUMBER, CommonConstants.FTP_PORT_NUMBER);
            threadEthernetDevice._deviceDownloadEthernetPercentage += new BootupEthernet.DownloadPercentage(GetPercentage);
            threadEthernetDevice._deviceDownloadEthernetStatus += new BootupEthernet.DownloadStatus(serial__deviceDownloadStatus);
            threadEthernetDevice._deviceDownloadEthernetStatusForTCPQT += new BootupEthernet.DownloadStatusForTCPQT(StatusMsgQT__deviceDownloadStatusForQT);

            threadEthernetDevice.ResponseTimeOut = 3000;
            threadEthernetDevice.OperationType = CommunicationOperationType.UPLOAD;

            // Only a Connect result of 0 leads to the receive step.
            if (threadEthernetDevice.Connect() == 0)
            {
                CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                if (threadEthernetDevice.ReceiveBootupPageSettings(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                    iResult = 0;
                else
                    iResult = -1;
            }

        }

        #endregion


        #region USB Bootup Download

        /// <summary>
        /// Sends bootup splash data over USB. The flow matches OnRecipeUSBDownload, but it sends
        /// the frame 0x04 0x43 'S' 'D' and is gated by _bootupDownloadFlag.
        /// </summary>
        public void OnBootupUSBDownload(int pProjectID, DownloadType pDownloadType, int pProductID)
        {
            string prodPort = USBSerialQT.GetQTProductPort();

            if (prodPort != "None")
            {
                BootupUSB serial = new BootupUSB(prodPort);
                serial._deviceDownloadEthernetPercentage += new BootupUSB.DownloadPercentage(GetPercentage);
                serial._deviceDownloadEthernetStatus += new BootupUSB.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);
                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strConnectingtoPrizm));

                // The port is opened and cleared before the bootup flag is tested.
                serial.Open();
                serial.ClearSerialBufferData();
                if (CommonConstants._bootupDownloadFlag)
                {
                    Byte[] FrameMessage = new byte[4];
                    FrameMessage[0] = (byte)0x04;
                    FrameMessage[1] = 0x43;
                    FrameMessage[2] = (byte)'S';
                    FrameMessage[3] = (byte)'D';

                    // The 200 ms wait after this send comes before the four single-byte reads.
                    int result = serial.SendData(FrameMessage);

                    Thread.Sleep(200);

                    byte first, second, third, fourth;

                    // Each ReadData call gives one reply byte through its element 0, so an empty
                    // result throws on indexing.
                    Byte[] bytData = serial.ReadData();
                    first = bytData[0];

                    Byte[] bytStatus = serial.ReadData();
                    second = bytStatus[0];

                    Byte[] bytEOT = serial.ReadData();
                    third = bytEOT[0];

                    Byte[] bytEOT1 = serial.ReadData();
                    fourth = bytEOT1[0];

                    if (first == (byte)0x04)
                    {
                        if (second == 0x51 && third == 0x54)
                        {
                            if (fourth == 0x59)
                            {
                                // A false result from USBDownload becomes a communication-aborted
                                // status.
                                bool boolResult = serial.USBDownload();
                                if (!boolResult)
                                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationAborted));
                            }
                            else if (fourth == 0x4E)
                            {
                                // A refusal byte of 0x4E is reported as bootup-splash-not-present,
                                // and the port is closed.
                                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strBootupSplashNotPresent));

                                serial.Close();
                            }

                        }

                    }

                    else
                    {
                        StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strCommunicationTimeout));

                        serial.Close();

                    }
                }
                else
                {
                    new LogWriter(" Not found device");
                    StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strDeviceIsNotConnected));
                }
            }
            else
            {
                // With no port found, this method reports not-connected through the status handler
                // instead of showing a message box.
                StatusMsgQT__deviceDownloadStatusForQT(Convert.ToInt32(DownloadingStatusMessagesForQT.strDeviceIsNotConnected));
            }

        }
        #endregion

        #region AGT

        /// <summary>
        /// Forwards a USB download to the project, cast to the derived project type that holds the
        /// transfer methods. The cast throws InvalidCastException if the entry at that index is of
        /// another type.
        /// </summary>
        public void OnUSBDownload(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress,
                                 int pProductID, string pFileName, Byte[] _setupFrameMode)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).Download(pDownloadData, pFileName, pProductID, pComNoOrIpAddress, _setupFrameMode);
        }
        /// <summary>
        /// Fills s_ProductInfo through the project's own reader and returns its result. It returns
        /// false when the project ID is not found.
        /// </summary>
        public bool GetProductInfo(int pProjectID, ref byte[] s_ProductInfo, int pProductID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetProductInfo(ref s_ProductInfo, pProductID);
            return false;
        }
        /// <summary>
        /// This overload also passes the mode and port strings through to the project. Returns
        /// false when the project is not found.
        /// </summary>
        public bool GetProductInfo(int pProjectID, ref byte[] s_ProductInfo, int pProductID, String Mode, String SEPort)
        {
            int index;
            String Mode1 = Mode;
            String SEPort1 = SEPort;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetProductInfo(ref s_ProductInfo, pProductID, Mode1, SEPort1);
            return false;
        }



        /// <summary>
        /// Forwards an expansion download with its setup frame. pIsConvertProcess defaults to false
        /// when it is omitted.
        /// </summary>
        public void OnUSBExpansionDownload(int pProjectID, int pProductID, string pFileName, Byte[] _setupFrameMode , Boolean pIsConvertProcess=false)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).ExpansionDownload(pFileName, pProductID, _setupFrameMode, pIsConvertProcess);
        }

        /// <summary>
        /// Forwards an analog module download with two file names and two selector bytes, in the
        /// order the project method expects.
        /// </summary>
        public void OnUSBExpansionDownload_AnalogModule(int pProjectID, int pProductID, string pFileName1, string pFileName2, byte byteFirst, byte byteSecond, Byte[] _setupFrameMode)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).ExpansionDownload_Analog(pFileName1, pFileName2, byteFirst, byteSecond, pProductID, _setupFrameMode);
        }

        /// <summary>
        /// The project ID must belong to a loaded project. The index is used without the -1 check
        /// the other methods make.
        /// </summary>
        public byte GetHW_Reserved4_ByteValue(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return (((ProjectPrizm3)_appProjects[index]).GetHW_Reserved4_ByteValue());
        }
        /// <summary>
        /// Forwards a serial download together with the baud rate, parity, byte size and stop bits
        /// taken from the caller.
        /// </summary>
        public void OnSerialDownLoad(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress, string pFileName, int pProductID,
                                     int pBaudRate, Byte pParity, Byte pByteSize, Byte pStopBits, Byte[] _setupFrameMode)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).Download(pDownloadData, pComNoOrIpAddress, pFileName, pProductID, pBaudRate, pParity, pByteSize, pStopBits, _setupFrameMode);
        }

        /// <summary>
        /// Returns -1 when the project is not found, so -1 cannot be told apart from a product ID
        /// of -1.
        /// </summary>
        public int GetProductID(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetProductID();
            else return -1;
        }

        /// <summary>
        /// Drawing only needs the base project type, so this method casts to Project rather than
        /// the derived type.
        /// </summary>
        public void DrawShapes(Graphics pG, int pProjectID, int pScreenNumber, Form pFormObject)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).DrawShapes(pG, pScreenNumber, pFormObject);
        }

        /// <summary>
        /// This overload passes a list of associated IDs so the project can draw a preview
        /// restricted to them.
        /// </summary>
        public void DrawShapes(Graphics pG, int pProjectID, int pScreenNumber, List<UInt32> pPreviewAssocaitedList, Form pFormObject)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).DrawShapes(pG, pScreenNumber, pPreviewAssocaitedList, pFormObject);
        }

        /// <summary>
        /// Every transfer method in this file subscribes this method to progress events, and it
        /// forwards each percentage to DownloadPercentageHandler.
        /// </summary>
        public void GetPercentage(Single pPercentage)
        {
            DownloadPercentageHandler(pPercentage);
        }

        /// <summary>
        /// Forwards the mouse event together with the screen number and the form to the matching
        /// project.
        /// </summary>
        public void OnMouseMove(object pSender, MouseEventArgs pEvent, int pScreenNumber, int pProjectID, Form f)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).OnMouseMove(pSender, pEvent, pScreenNumber, f);
        }

        public void OnMouseDown(object pSender, MouseEventArgs pEvent, int pScreenNumber, int pProjectID, Form f)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).OnMouseDown(pSender, pEvent, pScreenNumber, f);
        }

        /// <summary>
        /// Unlike OnMouseMove and OnMouseDown, this method does not pass the form.
        /// </summary>
        public void OnMouseUp(object pSender, MouseEventArgs pEvent, int pScreenNumber, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).OnMouseUp(pSender, pEvent, pScreenNumber);
        }

        /// <summary>
        /// Sets the flag on the project at index 0 without a lookup, so at least one project must
        /// be loaded.
        /// </summary>
        public void NewProject(bool pFlag)
        {
            ((Project)_appProjects[0]).IsNewProject = pFlag;
        }

        /// <summary>
        /// Looks the project up by ID and sets the flag only if the project exists.
        /// </summary>
        public void NewProject(int pProjectID, bool pFlag)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).IsNewProject = pFlag;
        }

        /// <summary>
        /// Returns false both when the project is not new and when it is not found.
        /// </summary>
        public bool GetNewProjectStatus(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).IsNewProject;
            else return false;
        }

        #region User List

        /// <summary>
        /// Adds the user to the manager and then appends a login record built from the shared
        /// _appLoginInfo field, so the two lists grow together.
        /// </summary>
        public void AddUser(CommonConstants.UserData puserData)
        {
            _appUserManager.AddUser(puserData);
            _appLoginInfo.iUserID = puserData._userID;
            _appLoginInfo.strUserName = puserData._userName;
            _appLoginInfo.strPwd = puserData._userPassword;
            _appLoginList.Add(_appLoginInfo);
        }
        /// <summary>
        /// Adds an access-level user to the matching project, and does nothing if the project is
        /// missing.
        /// </summary>
        public void AddAccessLvlUser(int pProjectID, CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AddAccessLvlUser(accessLvlUserData);
        }
        public void EditAccessLvlUser(int pProjectID, CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).EditAccessLvlUser(accessLvlUserData);
        }
        public void DeleteAccessLvlUser(int pProjectID, CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).DeleteAccessLvlUser(accessLvlUserData);
        }
        /// <summary>
        /// The project ID must exist, because the index is used without a -1 check.
        /// </summary>
        public SortableBindingList<AccessLvlUser> GetAccessLvlUserName(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            return ((Project)_appProjects[index]).GetAccessLvlUserName();
        }
        /// <summary>
        /// Returns the manager's list object, not a copy made here.
        /// </summary>
        public ArrayList GetUserName()
        {
            return _appUserManager.UserName;
        }

        public ArrayList GetUserType()
        {
            return _appUserManager.UserType;
        }

        public ArrayList GetUserAdditionalRights()
        {
            return _appUserManager.UserAdditionalRights;
        }

        public ArrayList GetUserID()
        {
            return _appUserManager.UserIDList;
        }

        public ArrayList GetUserAccessLevel()
        {
            return _appUserManager.UserAccessLevel;
        }
        /// <summary>
        /// Finds the user by name and then reads that user's data through the manager.
        /// </summary>
        public CommonConstants.UserData GetUserData(string puserName)
        {
            return _appUserManager.GetUserData(_appUserManager.FindUser(puserName));
        }

        /// <summary>
        /// Finds the user by ID and then reads that user's data through the manager.
        /// </summary>
        public CommonConstants.UserData GetUserData(int pUserID)
        {
            return _appUserManager.GetUserData(_appUserManager.FindUser(pUserID));
        }

        /// <summary>
        /// Edits the manager's record found by the old name, then replaces the first login entry
        /// with that name at the same position. The loop stops at the first match, so later entries
        /// with the same name are left as they are.
        /// </summary>
        public void UpdateUserData(string puserName, CommonConstants.UserData puserData)
        {
            _appUserManager.EditUser(_appUserManager.FindUser(puserName), puserData);

            for (int i = 0; i < LoginList.Count; i++)
            {

                // The search uses the old name, because the new data may carry a different name.
                if (puserName == ((LoginInfo)LoginList[i]).strUserName)
                {
                    _appLoginInfo.iUserID = puserData._userID;
                    _appLoginInfo.strUserName = puserData._userName;
                    _appLoginInfo.strPwd = puserData._userPassword;

                    _appLoginList.RemoveAt(i);
                    _appLoginList.Insert(i, _appLoginInfo);
                    break;
                }
            }
        }


        /// <summary>
        /// Deletes the manager's record, then removes only the first login entry whose name
        /// matches.
        /// </summary>
        public void DeleteUserData(string puserName)
        {
            _appUserManager.DeleteUser(_appUserManager.FindUser(puserName));
            for (int i = 0; i < LoginList.Count; i++)
            {
                if (puserName == ((LoginInfo)LoginList[i]).strUserName)
                {
                    _appLoginList.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// UserList is taken from the manager only after the file has been read, so it reflects the
        /// loaded users.
        /// </summary>
        public void ReadUserData()
        {
            _appUserManager.ReadUsersFile();
            UserList = _appUserManager.UserList;
        }
        /// <summary>
        /// DirtyFlag is cleared only after WriteUsersFile returns. If the write throws, the flag
        /// stays set.
        /// </summary>
        public void WriteUserData()
        {
            _appUserManager.WriteUsersFile();
            _appUserManager.DirtyFlag = false;
        }


        #endregion


        /// <summary>
        /// SetProcessID runs before the key is handled, so the project knows which screen the key
        /// belongs to. Returns false when the project is not found.
        /// </summary>
        public bool ScreenKeyUp(object pSender, KeyEventArgs pEvent, int pProjectID, int pScreenNumber)
        {

            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((Project)_appProjects[index]).SetProcessID(pProjectID, pScreenNumber);
                return ((Project)_appProjects[index]).ScreenKeyUp(pEvent, pScreenNumber);
            }
            return false;
        }

        /// <summary>
        /// Forwards the key-down event to the matching project's screen.
        /// </summary>
        public void ScreenKeyDown(object pSender, KeyEventArgs e, int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).ScreenKeyDown(e, pScreenNumber);
        }

        /// <summary>
        /// The project receives the sender rather than the event arguments.
        /// </summary>
        public void ScreenDoubleClick(object pSender, EventArgs pEvent, int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).ScreenDoubleClick(pSender, pScreenNumber);
        }

        /// <summary>
        /// Forwards the drag-enter event to the matching project's screen.
        /// </summary>
        public void ScreenDragEnter(object pSender, DragEventArgs pEvent, int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).ScreenDragEnter(pEvent, pScreenNumber);
        }

        /// <summary>
        /// Forwards the drop to the matching project's screen.
        /// </summary>
        public void ScreenDragDrop(object pSender, DragEventArgs pEvent, int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).ScreenDragDrop(pEvent, pScreenNumber);
        }

        public void DrawPreview(Graphics pG, int pDivide, int pScreenNumber)
        {
            return;
        }

        /// <summary>
        /// The alignment, spacing, sizing and ordering methods from here to the end of the region
        /// all look up the project and forward only the screen number. They do nothing when the
        /// project ID is not found.
        /// </summary>
        public void AlignLeft(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignLeft(pScreenNumber);
        }

        public void AlignRight(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignRight(pScreenNumber);
        }

        public void AlignTop(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignTop(pScreenNumber);
        }

        public void AlignBottom(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignBottom(pScreenNumber);
        }

        /// <summary>
        /// Centres the selected shapes horizontally on the given screen.
        /// </summary>
        public void AlignMiddleHorizontally(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignMiddleHorizontally(pScreenNumber);
        }

        public void AlignMiddleVertically(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignMiddleVertically(pScreenNumber);
        }

        /// <summary>
        /// This variant aligns relative to a shape rather than to the screen.
        /// </summary>
        public void AlignMiddleHorizontallywrtShape(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignMiddleHorizontallywrtShape(pScreenNumber);
        }

        public void AlignMiddleVerticallywrtShape(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).AlignMiddleVerticallywrtShape(pScreenNumber);
        }

        /// <summary>
        /// Spaces the selected shapes evenly in the horizontal direction on the given screen.
        /// </summary>
        public void SpaceEvenHorizontally(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).SpaceEvenHorizontally(pScreenNumber);
        }

        public void SpaceEvenVertically(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).SpaceEvenVertically(pScreenNumber);
        }

        /// <summary>
        /// Gives the selected shapes equal heights on the given screen.
        /// </summary>
        public void MakeEqualHeight(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).MakeEqualHeight(pScreenNumber);
        }

        public void MakeEqualWidth(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).MakeEqualWidth(pScreenNumber);
        }


        /// <summary>
        /// Gives the selected shapes equal sizes on the given screen.
        /// </summary>
        public void MakeEqualSize(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).MakeEqualSize(pScreenNumber);
        }

        /// <summary>
        /// Moves the selection forward in the drawing order.
        /// </summary>
        public void MoveForword(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).MoveForword(pScreenNumber);
        }

        /// <summary>
        /// Moves the selection backward in the drawing order.
        /// </summary>
        public void MoveBackword(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).MoveBackword(pScreenNumber);
        }

        #endregion

    }
}
