using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Management;


namespace ClassList
{
    public partial class Application
    {
        #region << Functional Methods >>

        public ProjectType GetProjectType(int pProjectID)
        {
            // GetProjectIndex returns -1 when no project has this ID. Every method below then
            // returns a neutral value or does nothing instead of indexing the list.
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).Projecttype;
            }
            else
            {
                return ProjectType.Invalid;
            }
        }

        public bool IsEv3Product(int pProjectID)
        {
            int projectIndex = GetProjectIndex(pProjectID);
            if (projectIndex != -1)
            {
                // The cast to ProjectPrizm3 throws InvalidCastException if the project at this
                // index is a different Project type. The same applies to every ProjectPrizm3 cast
                // in this class.
                return ((ProjectPrizm3)_appProjects[projectIndex]).IsEv3Product();
            }
            else
            {
                return false;
            }
        }

        public void SetOrientation(int pProjectID, bool blOrientation)
        {
            // This method has no -1 check, so the project must exist. An index of -1 makes the
            // ArrayList indexer throw ArgumentOutOfRangeException.
            int projectIndex = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[projectIndex]).SetOrientation(blOrientation);
        }

        /// <summary>
        /// Method to add node.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pNodeInfo">Configured node information passed.</param>
        /// <returns>Returns an error if any while adding a new node, returns none if no error.</returns>
        public AddNode AddNode(int pProjectID, CommonConstants.NodeInfo pNodeInfo)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).AddNode(pNodeInfo);
            }
            else
            {
                // When the project is missing, the result is None, which is also what a successful
                // add returns, so a caller cannot tell the two apart.
                return ClassList.AddNode.None;
            }
        }

        /// <summary>
        /// Method to add node.
        /// </summary>
        /// <param name="pNodeInfo">Configured node information passed.</param>
        public void AddNode(CommonConstants.NodeInfo pNodeInfo)
        {            
            ((Project)_appProjects[0]).AddNode(pNodeInfo);
        }

        /// <summary>
        /// Method to add default node name in open new project to set it in properties window.
        /// </summary>
        public void AssignDefaultNodeName(int newModelID)
        {
            ((ProjectPrizm3)_appProjects[0]).AssignDefaultNodeName(newModelID);
        }

        /// <summary>
        /// Method to set node name as it is during import to the same model.
        /// </summary>
        /// <param name="newModelID"></param>
        public void SetDeviceNodeName_OldProjects(int newModelID)
        {
            ((ProjectPrizm3)_appProjects[0]).SetDeviceNodeName_OldProjects(newModelID);
        }

        /// <summary>
        /// Method to get total number of nodes in the screen.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <returns>Returns the total number of nodes in the screen.</returns>
        public int GetTotalNoOfNodes(int pProjectID)
        {
            int projectIndex = GetProjectIndex(pProjectID);
            
            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).GetTotalNoOfNodes();
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Method to get all the node information from existing nodes.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <returns>Returns list of all nodes from currently available node list.</returns>
        public ArrayList GetCommNodeInfo(int pProjectID)
        {
            // An empty list is returned when no project matches, never null.
            ArrayList CommNodeInfoList = new ArrayList();
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                CommNodeInfoList = ((Project)_appProjects[projectIndex]).GetCommNodeInfo();
            }

            return CommNodeInfoList;
        }

        /// <summary>
        /// Method to move selected screen objects to front.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        public void MoveToFront(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).MoveToFront(pScreenNumber);
            }
        }

        /// <summary>
        /// Method to move selected screen objects to back.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pScreenNumber">Screen number of the currently selected screen.</param>
        public void SendToBack(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);
            
            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).SendToBack(pScreenNumber);
            }
        }

        /// <summary>
        /// Method to update node.
        /// </summary>
        /// <param name="pstrNodeName">Existing node name.</param>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pNodeInfo">Updated node information.</param>
        /// <returns>Returns an error if any while updating node, else returns none.</returns>
        public AddNode UpdateNode(string pstrNodeName, int pProjectID, CommonConstants.NodeInfo pNodeInfo)
        {
            // This starts as None, so a missing project looks the same as a successful update.
            AddNode enErrorFlag = ClassList.AddNode.None;
            
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                enErrorFlag = ((Project)_appProjects[projectIndex]).UpdateNode(pstrNodeName, pNodeInfo);
            }

            return enErrorFlag;
        }

        /// <summary>
        /// Method to update node on same port for Aromat CLP4EN device.
        /// </summary>
        /// <param name="pstrNodeName">Existing node name.</param>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pNodeInfo">Updated node information.</param>
        /// <returns>Returns an error if any while updating node, else returns none.</returns>
        public AddNode UpdateAllNodeOnSamePort(string pstrNodeName, int pProjectID, CommonConstants.NodeInfo pNodeInfo)
        {
            // As in UpdateNode, a missing project yields None.
            AddNode enErrorFlag = ClassList.AddNode.None;

            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                enErrorFlag = ((Project)_appProjects[projectIndex]).UpdateAllNodeOnSamePort(pstrNodeName, pNodeInfo);
            }

            return enErrorFlag;
        }

        /// <summary>
        /// Method to delete node.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pstrNodeName">Name of the node to be deleted.</param>
        public void DeleteNode(int pProjectID, string pstrNodeName)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).DeleteNode(pstrNodeName);
            }
        }

        /// <summary>
        /// Method to get node count for specified port for CLP4EN device in CAT Tool.
        /// </summary>
        /// <param name="pProjectID">Current project ID</param>
        /// <param name="pbtPort">Selected port</param>
        /// <returns>Returns the node count for selected port</returns>
        public int GetNodeCountForThisPort(int pProjectID, byte pbtPort)
        {
            int projectIndex;
            int returnCount = 0;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                returnCount = ((ProjectPrizm3)_appProjects[projectIndex]).GetNodeCountForThisPort(pbtPort);
            }

            return returnCount;
        }

        /// <summary>
        /// Method to flip the selected object horizontally.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pScreenNumber">Current screen number</param>
        public void HorizontalFlip(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).HorizontalFlip( pScreenNumber);
            }
        }

        /// <summary>
        /// Method to flip the selected object vertically.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pScreenNumber">Current screen number</param>
        public void VerticalFlip(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).VerticalFlip(pScreenNumber);
            }
        }

        /// <summary>
        /// Method to perform the undo action of current action.
        /// </summary>
        /// <param name="pProjectID">current project ID</param>
        /// <param name="pScreenNumber">current screen number</param>
        public void UndoAction(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).UndoAction(pScreenNumber);
            }
        }

        /// <summary>
        /// Method to get the protocol detail on specified port from CAT Tool.
        /// </summary>
        /// <param name="piProjectID">Current project ID.</param>
        /// <param name="pbtPort">Selected port number.</param>
        /// <returns>Returns the protocol detail of the selected port.</returns>
        public byte GetProtocolonPort(int piProjectID, byte pbtPort)
        {
            int projectIndex = GetProjectIndex(piProjectID);

            if (projectIndex != -1)
            {
                return ((ProjectPrizm3)_appProjects[projectIndex]).GetProtocolonPort(pbtPort);
            }
            else
            {
                // 0 is returned when no project matches.
                return 0;
            }
        }

        /// <summary>
        /// Method to get the undo action ID.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pScreenNumber">Current screen number.</param>
        /// <returns>Returns the current undo action id.</returns>
        public ActionID GetUndoActionID(int pProjectID, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).GetUndoActionID(pScreenNumber);
            }
            else
            {
                return ActionID.None;
            }
        }

        /// <summary>
        /// Method to replace node.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pstrPrevNodeName">Existing node name to be selected for replacement.</param>
        /// <param name="pNodeInfo">New node details to be configured.</param>
        public void ReplaceNode(int pProjectID, string pstrPrevNodeName, CommonConstants.NodeInfo pNodeInfo)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).ReplaceNode(pstrPrevNodeName, pNodeInfo);
            }
        }

        /// <summary>
        /// Method to set line color.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pColor">Color value selected.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        public void SetLineColor(int pProjectID, System.Drawing.Color pColor, int piScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).SetLineColor(pColor, piScreenNumber);
            }
        }

        /// <summary>
        /// Method to set fill color.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pColor">Color value selected.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        public void SetFillColor(int pProjectID, System.Drawing.Color pColor, int piScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).SetFillColor(pColor, piScreenNumber);
            }
        }

        /// <summary>
        /// Method to set pattern color.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pColor">Color value selected.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        public void SetPatternColor(int pProjectID, System.Drawing.Color pColor, int piScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).SetPatternColor(pColor, piScreenNumber);
            }
        }

        /// <summary>
        /// Method to get color supported value.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <returns>Returns color supported value as an int.</returns>
        public int GetColorSupportedValue(int pProjectID)
        {
            int projectIndex;
            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).ColorSupportedValue;
            }

            // -1 marks a missing project, which sets it apart from any color value the project
            // itself reports.
            return -1;
        }

        /// <summary>
        /// Method to get whether pattern is supported for selected project.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <returns>Returns yes if pattern supported else returns no.</returns>
        public bool IsPatternSupported(int pProjectID)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).PatternSupported;
            }

            return false;
        }

        /// <summary>
        /// Methof to fill pattern.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pBrushType">Brush type selected.</param>
        /// <param name="pBrushValue">Brush value selected.</param>
        /// <param name="pScreenNumber">Current screen number.</param>
        public void FillPattern(int pProjectID, BrushType pBrushType, object pBrushValue, int pScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).FillPattern(pBrushType, pBrushValue, pScreenNumber);
            }

        }

        /// <summary>
        /// Method to set the line width.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="pLineWidth">Line width selected.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        public void SetLineWidth(int pProjectID, LineWidth pLineWidth, int piScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).SetLineWidth(pLineWidth, piScreenNumber);
            }
        }

        /// <summary>
        /// Methof to add or clear bookmark
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        /// <param name="blAddOrClearBookmark">Bookmark variable to add or remove bookmark</param>
        /// <param name="blClearAllBookmarkFlag">Flag to get whether clear all bookmark will work</param>
        public void AddClearBookmark(int pProjectID, int piScreenNumber, bool blAddOrClearBookmark, bool blClearAllBookmarkFlag)
        {
            int projectIndex;
            ArrayList lbmList = new ArrayList();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).AddClearBookmark(piScreenNumber, blAddOrClearBookmark, blClearAllBookmarkFlag);
            }
        }

        /// <summary>
        /// Methos to upload file via serial from display to CAT tool.
        /// </summary>
        /// <param name="pProjectID">Current project index</param>
        /// <param name="pDownloadData">Download data to get which file to be downloaded</param>
        /// <param name="pComNoOrIpAddress">Com number or Ip Address of the communication can</param>
        /// <param name="pFileName">File name</param>
        /// <param name="pProductID">Current product ID</param>
        /// <param name="pBaudRate">Current baud rate</param>
        /// <param name="pParity">Current parity</param>
        /// <param name="pByteSize">Current byte size</param>
        /// <param name="pStopBits">Current stop bits</param>
        /// <returns>Returns whether uplaod is sucessful or not</returns>
        public int OnSeriaUpload(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress, string pFileName, int pProductID, int pBaudRate, Byte pParity, Byte pByteSize, Byte pStopBits)
        {
            Byte[] pbytInfoData = new Byte[10];
            int iSuccess = -1;
            // Preparing the Serial object.
            Serial mySerial = new Serial(pComNoOrIpAddress, pBaudRate, pParity, pByteSize, pStopBits, pbytInfoData);

            mySerial._deviceDownloadPercentage += GetPercentage;
            mySerial._deviceDownloadStatus += new Serial.DownloadStatus(serial__deviceDownloadStatus);

            if (mySerial.Connect() == 0)
            {
                // Data is received only when the Application flag is set. Without it the method
                // returns -1 even after a successful connect. The whole flag set is still passed
                // on as an int.
                if ((pDownloadData & DownloadData.Application) == DownloadData.Application)
                {
                    // The target file name is published globally before the transfer starts.
                    CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                    if (mySerial.ReceiveFile(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                        iSuccess = 0;
                    else
                        iSuccess = -1;
                }
            }

            return iSuccess;
        }

        /// <summary>
        /// Methos to upload file via ethernet from display to CAT tool.
        /// </summary>
        /// <param name="pProjectID">Current project index</param>
        /// <param name="pDownloadData">Download data to get which file to be downloaded</param>
        /// <param name="pComNoOrIpAddress">Com number or Ip Address of the communication can</param>
        /// <param name="pFileName">File name</param>
        /// <param name="pProductID">Current product ID</param>
        /// <param name="pBaudRate">Current baud rate</param>
        /// <param name="pParity">Current parity</param>
        /// <param name="pByteSize">Current byte size</param>
        /// <param name="pStopBits">Current stop bits</param>
        /// <returns>Returns whether uplaod is sucessful or not</returns>
        public int OnEthernetUpload(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress, string pFileName, int pProductID, int pBaudRate, Byte pParity, Byte pByteSize, Byte pStopBits)
        {
            int iSuccess = -1;

            Ethernet myEthernet = new Ethernet(Convert.ToInt16(pProductID));
            myEthernet.SetIpAndPort(pComNoOrIpAddress, CommonConstants.ETHERNET_PORT_NUMBER, CommonConstants.FTP_PORT_NUMBER);
            myEthernet._deviceDownloadEthernetPercentage += GetPercentage;
            myEthernet._deviceDownloadEthernetStatus += new Ethernet.DownloadStatus(serial__deviceDownloadStatus);
            myEthernet._deviceDownloadEthernetStatusForTCPQT += new Ethernet.DownloadStatusForTCPQT(StatusMsgQT__deviceDownloadStatusForQT);
            // The Ethernet path has no ResponseTimeOut parameter of its own, so the pBaudRate
            // argument is used as the response time-out.
            myEthernet.ResponseTimeOut = pBaudRate;
            myEthernet.OperationType = CommunicationOperationType.UPLOAD;

            // Unlike the serial and USB paths, this path does not check the Application flag
            // before receiving.
            if (myEthernet.Connect() == 0)
            {
                CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                if (myEthernet.ReceiveFile(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                    iSuccess = 0;
                else
                    iSuccess = -1;
            }

            return iSuccess;
        }
        #region << Set Get Ethernet, Ftp address and also ftp port >>

        public void SetEthernetSettings(int pProjectID, CommonConstants.EthernetSettings pEthernetSettings)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).Ethernetsettings = pEthernetSettings;
            }
        }

        public void SetFTPInformation(int pProjectID, CommonConstants.structFTPInfo pstFTPInfo)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).SetFTPInformation(pstFTPInfo);
            }
        }

        public CommonConstants.structFTPInfo GetFTPInformation(int pProjectID)
        {
            int projectIndex;
            CommonConstants.structFTPInfo FTPInformation;
            FTPInformation = new CommonConstants.structFTPInfo();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                FTPInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetFTPInformation();
            }

            return FTPInformation;
        }

        public void SetFTPHostInformation(int pProjectID, CommonConstants.structFTPHostInfo pstFTPHostInfo)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).SetFTPHostInformation(pstFTPHostInfo);
            }
        }

        public CommonConstants.structFTPHostInfo GetFTPHostInformation(int pProjectID)
        {
            int projectIndex;
            CommonConstants.structFTPHostInfo FTPHostInformation;
            FTPHostInformation = new CommonConstants.structFTPHostInfo();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                FTPHostInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetFTPHostInformation();
            }

            return FTPHostInformation;
        }


        public void SetMQTTBrokerInformation(int pProjectID, CommonConstants.structMQTTBrokerInfo pstMQTTBrokerInfo)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).SetMQTTBrokerInformation(pstMQTTBrokerInfo);
            }
        }

        public CommonConstants.structMQTTBrokerInfo GetMQTTBrokerInformation(int pProjectID)
        {
            int projectIndex;
            CommonConstants.structMQTTBrokerInfo MQTTBrokerInformation;
            MQTTBrokerInformation = new CommonConstants.structMQTTBrokerInfo();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                MQTTBrokerInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetMQTTBrokerInformation();
            }

            return MQTTBrokerInformation;
        }

        public void SetMQTTPublishInformation(int pProjectID, CommonConstants.structMQTTPublishInfo pstMQTTPublishInfo)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).SetMQTTPublishInformation(pstMQTTPublishInfo);
            }
        }

        public CommonConstants.structMQTTPublishInfo GetMQTTPublishInformation(int pProjectID)
        {
            int projectIndex;
            CommonConstants.structMQTTPublishInfo MQTTPublishInformation;
            MQTTPublishInformation = new CommonConstants.structMQTTPublishInfo();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                MQTTPublishInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetMQTTPublishInformation();
            }

            return MQTTPublishInformation;
        }

        public List<CommonConstants.PublishTopicInfo> GetPublishTopicList(int pProjectID)
        {
            int projectIndex;
            List<CommonConstants.PublishTopicInfo> PublishTopicInformation;
            PublishTopicInformation = new List<CommonConstants.PublishTopicInfo>();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                PublishTopicInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetPublishTopicList();
            }

            return PublishTopicInformation;
        }

        public void SetMQTTSubscribeInformation(int pProjectID, CommonConstants.structMQTTSubscribeInfo pstMQTTSubscribeInfo)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).SetMQTTSubscribeInformation(pstMQTTSubscribeInfo);
            }
        }

        public CommonConstants.structMQTTSubscribeInfo GetMQTTSubscribeInformation(int pProjectID)
        {
            int projectIndex;
            CommonConstants.structMQTTSubscribeInfo MQTTSubscribeInformation;
            MQTTSubscribeInformation = new CommonConstants.structMQTTSubscribeInfo();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                MQTTSubscribeInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetMQTTSubscribeInformation();
            }

            return MQTTSubscribeInformation;
        }

        public List<CommonConstants.SubscribeTopicInfo> GetSubscribeTopicList(int pProjectID)
        {
            int projectIndex;
            List<CommonConstants.SubscribeTopicInfo> SubscribeTopicInformation;
            SubscribeTopicInformation = new List<CommonConstants.SubscribeTopicInfo>();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                SubscribeTopicInformation = ((ProjectPrizm3)_appProjects[projectIndex]).GetSubscribeTopicList();
            }

            return SubscribeTopicInformation;
        }

        public CommonConstants.EthernetSettings GetEthernetSettings(int pProjectID)
        {
            int projectIndex;
            CommonConstants.EthernetSettings pReturnStruct;
            pReturnStruct = new CommonConstants.EthernetSettings();
            // These defaults are returned only when no project matches pProjectID. Otherwise the
            // project's own settings replace them completely.
            pReturnStruct._DHCP = false;
            pReturnStruct._DownloadPort = 5000;
            pReturnStruct._IPAdderess = "192.168.0.254";
            pReturnStruct._SubnetMask = "255.255.255.0";
            pReturnStruct._DefaultGateway = "0.0.0.0";
            pReturnStruct._MonitoringPort = 1100;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                pReturnStruct = ((ProjectPrizm3)_appProjects[projectIndex]).Ethernetsettings;
            }

            return pReturnStruct;
        }

        /// <summary>
        /// to upload files from PLC to the PC using the USB interface
        /// </summary>
        /// <param name="pProjectID">Current project ID</param> 
        /// <param name="pDownloadData">What kind of file to download like application/unity</param> 
        /// <param name="pFileName">The destination file name on the PC</param> 
        /// <returns></returns>
        public int OnUSBUpload(int pProjectID, DownloadData pDownloadData, string pFileName)
        {
            int iSuccess = -1;
            // The product ID comes from the project, not from a parameter. Connect_ForFirstTime
            // must return 0 before any transfer is attempted.
            USB2 myUSB = new USB2((short)GetProductID(pProjectID));
            myUSB._deviceDownloadUSBPercentage += GetPercentage;
            myUSB._deviceDownloadUSBStatus += new USB2.DownloadStatus(serial__deviceDownloadStatus);
            if (myUSB.Connect_ForFirstTime() == 0)
            {
                if ((pDownloadData & DownloadData.Application) == DownloadData.Application)
                {
                    CommonConstants.TEMP_DOWNLOAD_FILENAME = pFileName;
                    if (myUSB.ReceiveFile(pFileName, Convert.ToInt32(pDownloadData)) == 0)
                        iSuccess = 0;
                    else
                        iSuccess = -1;
                }
            }
            return iSuccess;
        }

        #endregion

        /// <summary>
        /// Method to get objects present in the current screen.
        /// </summary>
        /// <param name="pProjectID">Current project index</param>
        /// <param name="piScreenNumber">Current screen number</param>
        /// <returns>Returns what are the objects present in the screen</returns>
        public ArrayList GetObjectList(int pProjectID, int piScreenNumber)
        {
            int projectIndex;
            ArrayList objectList = new ArrayList();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                objectList = ((Project)_appProjects[projectIndex]).GetObjectList(piScreenNumber);
            }

            return objectList;
        }

        /// <summary>
        /// Method to get selected objects present in the current screen.
        /// </summary>
        /// <param name="pProjectID">Current project index</param>
        /// <param name="piScreenNumber">Current screen number</param>
        /// <returns>Returns what are the selected objects present in the screen</returns>
        public ArrayList GetSelectedObjectList(int pProjectID, int piScreenNumber)
        {
            int projectIndex;
            ArrayList objectList = new ArrayList();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                objectList = ((Project)_appProjects[projectIndex]).GetSelectedObjectList(piScreenNumber);
            }

            return objectList;
        }

        public int GetSelectedObjectCount(int pProjectIndex, int piScreenNumber)
        {
            return GetSelectedObjectList(pProjectIndex, piScreenNumber).Count;
        }

        /// <summary>
        /// Method to read winxp file
        /// </summary>
        public void ReadApplicationFile()
        {
            System.IO.FileStream objFileStream = null; // File Stream init null values

            try
            {
                objFileStream = new FileStream(_appFileType, FileMode.Open, FileAccess.Read); // Open the file in read mode

                objFileStream.Seek(0, System.IO.SeekOrigin.Begin);  // Set the pointer to the start of the file

                // Read the file header information        
                ReadApplicationFileHeader(objFileStream);

                // These reads must stay in the same order as the writes in WriteApplicationFile.
                // Any exception is swallowed, so fields read before the failure keep their new
                // values and the rest keep their old ones.
                this.AuthenticateUser = Convert.ToBoolean(ReadData(objFileStream));
                this.AuditTrail = Convert.ToBoolean(ReadData(objFileStream));
                this.Language = Convert.ToString(ReadData(objFileStream));
                this.UserID = Convert.ToInt32(ReadData(objFileStream));
                this.LastUser = Convert.ToString(ReadData(objFileStream));
                this.Password = Convert.ToString(ReadData(objFileStream));
                this.RememberMe = Convert.ToBoolean(ReadData(objFileStream));
                this.LastLoginDateTime = Convert.ToDateTime(ReadData(objFileStream));

                objFileStream.Close(); // close the file stream
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method to read header of winxp file
        /// </summary>
        /// <param name="fp">FileStream</param>
        public void ReadApplicationFileHeader(System.IO.FileStream fp)
        {
            // Seven header records are skipped, one for each record WriteApplicationFileHeader
            // writes. If a header field is added or removed, this count must change with it.
            for (int iCtr = 0; iCtr < 7; iCtr++)
            {
                ReadData(fp);
            }
        }

        /// <summary>
        /// Method to read the data from the winxp file
        /// </summary>
        /// <param name="fp">FileStream</param>
        /// <returns>read from the winxp file</returns>
        public object ReadData(System.IO.FileStream fp)
        {
            Byte[] ucTempBuffer = new Byte[4]; // Array to store the data read from the file
            int iTagID; // int to store Tag ID
            Byte[] ubCharBuffer = new Byte[2];
            Byte[] ubMessageName;
            Byte byTagType; // byte to store tag type.
            Byte ubMsgNameLength; // Stores message length. Expected maximum value is 255.
            object objReturnValue = new object();

            UnicodeEncoding objUTFCoding = new UnicodeEncoding();

            // read Tag id
            fp.Read(ucTempBuffer, 0, 4);
            iTagID = CommonConstants.MAKEINT(ucTempBuffer);

            // read tag Type
            byTagType = Convert.ToByte(fp.ReadByte());

            // Each record is a 4-byte tag ID, a 1-byte type and a payload. The tag ID is read but
            // never checked, so a caller gets fields back only by reading them in the same order
            // they were written. Past the end of the stream ReadByte returns -1, and
            // Convert.ToByte(-1) throws OverflowException, which ends the loop in ReadLoginFile.
            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.STRING))
            {
                // The length byte counts UTF-16 bytes, not characters, so a string holds at most
                // 255 bytes, which is 127 characters.
                ubMsgNameLength = Convert.ToByte(fp.ReadByte());
                ubMessageName = new Byte[ubMsgNameLength];
                fp.Read(ubMessageName, 0, ubMsgNameLength);
                objReturnValue = objUTFCoding.GetString(ubMessageName);
            }

            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.BYTE))
            {
                objReturnValue = Convert.ToByte(fp.ReadByte());
            }

            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.SHORT))
            {
                fp.Read(ubCharBuffer, 0, 2);
                objReturnValue = CommonConstants.MAKEWORD(ubCharBuffer[0], ubCharBuffer[1]);
            }
            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.USHORT))
            {
                fp.Read(ubCharBuffer, 0, 2);
                objReturnValue = CommonConstants.MAKEWORD(ubCharBuffer[0], ubCharBuffer[1]);
            }
            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.INT))
            {
                fp.Read(ucTempBuffer, 0, 4);
                objReturnValue = CommonConstants.MAKEINT(ucTempBuffer);
            }
            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.UINT))
            {
                fp.Read(ucTempBuffer, 0, 4);
                objReturnValue = CommonConstants.MAKEINT(ucTempBuffer);
            }
            if (byTagType == Convert.ToByte(FileConstants.TypeConstants.BOOLEAN))
            {
                objReturnValue = Convert.ToBoolean(fp.ReadByte());
            }

            // A type byte that matches none of the branches returns a bare object, and callers
            // then convert that object to the field's type.
            return objReturnValue;
        }

        /// <summary>
        /// Method to write winxp file
        /// </summary>
        public void WriteApplicationFile()
        {
            System.IO.FileStream objFileStream = null;

            try
            {
                // Open the file in create mode for write
                objFileStream = new FileStream(_appFileType, FileMode.Create, FileAccess.Write);

                // Write the header
                WriteApplicationFileHeader(objFileStream);

                // This order must match the reads in ReadApplicationFile exactly, because reading
                // follows position and never matches tags.
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.AUTHENTICATEUSERS), Convert.ToByte(FileConstants.TypeConstants.BOOLEAN), this.AuthenticateUser);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.AUDITTRAILS), Convert.ToByte(FileConstants.TypeConstants.BOOLEAN), this.AuditTrail);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.LANGUAGE), Convert.ToByte(FileConstants.TypeConstants.STRING), this.Language);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.USERID), Convert.ToByte(FileConstants.TypeConstants.INT), this.UserID);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.LASTUSER), Convert.ToByte(FileConstants.TypeConstants.STRING), this.LastUser);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.PASSWORD), Convert.ToByte(FileConstants.TypeConstants.STRING), this.Password);
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.REMEMBERME), Convert.ToByte(FileConstants.TypeConstants.BOOLEAN), this.RememberMe);
                // The date is stored as a STRING in the current culture's format, and
                // ReadApplicationFile parses it back with Convert.ToDateTime. The round trip
                // relies on both sides running under the same culture.
                WriteData(objFileStream, Convert.ToInt32(FileConstants.ApplicationFileConstants.DATETIMELASTLOGIN), Convert.ToByte(FileConstants.TypeConstants.STRING), this.LastLoginDateTime);

                objFileStream.Close();
            }
            catch (IOException objIOExeption) // File is been used by another process 
            {
                MessageBox.Show(objIOExeption.Message);
            }
        }

        /// <summary>
        /// Methos to write winxp file header
        /// </summary>
        /// <param name="fp">filestream</param>
        public void WriteApplicationFileHeader(System.IO.FileStream fp)
        {

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.SIGNATURE), Convert.ToByte(FileConstants.TypeConstants.STRING), _appSignature);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.FILETYPE), Convert.ToByte(FileConstants.TypeConstants.STRING), _appFileType);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.PRODUCT), Convert.ToByte(FileConstants.TypeConstants.STRING), _appProduct);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.MAJORVERSION), Convert.ToByte(FileConstants.TypeConstants.BYTE), _appMajorVersion);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.MINORVERSION), Convert.ToByte(FileConstants.TypeConstants.BYTE), _appMinorVersion);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.BUILD), Convert.ToByte(FileConstants.TypeConstants.SHORT), _appBuild);
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.CRC), Convert.ToByte(FileConstants.TypeConstants.BYTE), _appCRC);
        }

        /// <summary>
        /// Writes Tag ID - Tag Type - Tag Value t o the file
        /// </summary>
        /// <param name="fp">FileStream</param>
        /// <param name="pTagID">Tag ID</param>
        /// <param name="pTagType">Tag Type</param>
        /// <param name="pTagValue">Tag Value</param>
        public void WriteData(System.IO.FileStream fp, Int32 pTagID, Byte pTagType, object pTagValue)
        {
            Byte[] objTempBuffer = new Byte[4];
            Byte[] objShortBuffer = new Byte[2];
            Byte[] objLongBuffer = new Byte[8];
            Byte[] tempBuff;

            UnicodeEncoding objUTFCoding = new UnicodeEncoding();

            CommonConstants.BREAKINT(objTempBuffer, pTagID);

            fp.Write(objTempBuffer, 0, 4); // 4 bytes of tag id

            if (pTagType == Convert.ToByte(FileConstants.TypeConstants.STRING))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.STRING)); // 1 byte of Tag type
                // The length byte holds at most 255 UTF-16 bytes, so a string longer than 127
                // characters is cut to its first 127 characters before it is written. For example,
                // 128 characters would make 256 bytes.
                string strTagValue = Convert.ToString(pTagValue);
                if (objUTFCoding.GetByteCount(strTagValue) > Byte.MaxValue)
                    strTagValue = strTagValue.Substring(0, Byte.MaxValue / 2);
                fp.WriteByte(Convert.ToByte(objUTFCoding.GetByteCount(strTagValue))); // 1 byte of messagename length
                tempBuff = new Byte[objUTFCoding.GetByteCount(strTagValue)];
                tempBuff = objUTFCoding.GetBytes(strTagValue);
                fp.Write(tempBuff, 0, objUTFCoding.GetByteCount(strTagValue));

            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.BYTE))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.BYTE)); // 1 byte of Tag type
                fp.WriteByte(Convert.ToByte(pTagValue)); // 1 byte
            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.SHORT))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.SHORT)); // 1 byte of Tag type

                CommonConstants.BREAKWORD(objShortBuffer, Convert.ToInt16(pTagValue));

                fp.Write(objShortBuffer, 0, 2); // 2 bytes
            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.USHORT))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.USHORT)); // 1 byte of Tag type

                CommonConstants.BREAKWORD(objShortBuffer, Convert.ToInt16(pTagValue));

                fp.Write(objShortBuffer, 0, 2); // 2 bytes
            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.INT))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.INT)); // 1 byte of Tag type

                CommonConstants.BREAKINT(objTempBuffer, Convert.ToInt32(pTagValue));

                fp.Write(objTempBuffer, 0, 4); // 4 bytes
            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.UINT))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.UINT)); // 1 byte of Tag type

                CommonConstants.BREAKINT(objTempBuffer, Convert.ToInt32(pTagValue));

                fp.Write(objTempBuffer, 0, 4); // 4 bytes
            }
            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.LONG))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.LONG)); // 1 byte of Tag type
            }

            else if (pTagType == Convert.ToByte(FileConstants.TypeConstants.ULONG))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.ULONG)); // 1 byte of Tag type
            }
            else
            {
                // Any type code not handled above is stored as BOOLEAN with a 1-byte payload,
                // whatever type the caller asked for.
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.BOOLEAN)); // 1 byte of Tag type
                fp.WriteByte(Convert.ToByte(pTagValue)); // 1 bytes
            }
        }

        /// <summary>
        /// Method to show 16 point linearization
        /// </summary>
        /// <param name="piProjectIndex">current project index.</param>
        public void Show16PointLinearization(int piProjectIndex)
        {
            ((ProjectPrizm3)_appProjects[piProjectIndex]).Show16PointLinearization();
        }

        /// <summary>
        /// Method to make the objects selected as group
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="piScreenNumber">Current screen number.</param>
        public void MakeGroup(int pProjectID, int piScreenNumber)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).MakeGroup(piScreenNumber);
            }
        }

        /// <summary>
        /// Method to get the communication protocol information
        /// </summary>
        /// <param name="pProjectID">current project ID</param>
        /// <returns>Returns list of communication protocol</returns>
        public ArrayList GetProtocol(int pProjectID)
        {
            int projectIndex;
            ArrayList protocolList = new ArrayList();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                protocolList = ((Project)_appProjects[projectIndex]).GetProtocol();
            }

            return protocolList;
        }

        /// <summary>
        /// Method to get the model names
        /// </summary>
        /// <param name="pProjectID">current project ID</param>
        /// <returns>Returns list of model names</returns>
        public ArrayList GetModelNames(int pProjectID)
        {
            int projectIndex;
            ArrayList protocolList = new ArrayList();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                protocolList = ((Project)_appProjects[projectIndex]).GetModelNames();
            }

            return protocolList;
        }

        /// <summary>
        /// Method to redo action
        /// </summary>
        /// <param name="pProjectID">Current project ID</param>
        /// <param name="piScreenNumber">Current screen number</param>
        public void RedoAction(int pProjectID, int piScreenNumber)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).RedoAction(piScreenNumber);
            }
        }

        /// <summary>
        /// Method to get redo action 
        /// </summary>
        /// <param name="pProjectID">Current project ID</param>
        /// <param name="piScreenNumber">Current screen number</param>
        /// <returns>Reurns what is the redo action</returns>
        public ActionID GetRedoActionID(int pProjectID, int piScreenNumber)
        {
            int projectIndex;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).GetRedoActionID(piScreenNumber);
            }
            else
            {
                return ActionID.None;
            }
        }

        /// <summary>
        /// Method to add tag. This is used in both when adding tag as screen objects as well as from connect with device option inside PLC.
        /// </summary>
        /// <param name="pProjectID">Current project index.</param>
        /// <param name="pTagStructure">Structure of tag name to be used if this method is called from PLC.</param>
        /// <param name="pBlockStructure">Structure of block name to be used if this method is called from PLC.</param>
        /// <param name="pblUndefinedTag">true if this method is called from within PLC, false if from monitoring screen object.</param>
        /// <param name="piUndefinedTag">Tag count if this method is called from PLC.</param>
        public void AddTag(int pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, bool pblUndefinedTag, int piUndefinedTag)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((Project)_appProjects[projectIndex]).AddTag(pTagStructure, pBlockStructure, GetProductID(pProjectID), pblUndefinedTag, piUndefinedTag);
            }
        }

        /// <summary>
        /// Method to add tag to the first project
        /// </summary>
        /// <param name="pTagStructure"></param>
        /// <param name="pBlockStructure"></param>
        /// <param name="pblUndefinedTag"></param>
        /// <param name="piUndefinedTag"></param>
        public void AddTag(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, bool pblUndefinedTag, int piUndefinedTag)
        {
            ((Project)_appProjects[0]).AddTag(pTagStructure, pBlockStructure, GetProductID(((Project)_appProjects[0]).ProjectID), pblUndefinedTag, piUndefinedTag);
        }

        /// <summary>
        /// Method to add tag. This is used if the connection is made through screen import.
        /// </summary>
        /// <param name="pProjectID">Current project index.</param>
        /// <param name="pTagStructure">Structure of tag name.</param>
        /// <param name="pBlockStructure">Structure of block name.</param>
        /// <param name="pblUndefinedTag">true if this method is called from within PLC, false if from monitoring screen object.</param>
        /// <param name="piUndefinedTag">Tag count.</param>
        /// <returns></returns>
        public int AddTag_ScreenImport(int pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, bool pblUndefinedTag, int piUndefinedTag)
        {
            int returnVal;
            int projectIndex;

            // -1 is returned unchanged when no project matches pProjectID.
            returnVal = -1;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                returnVal = ((Project)_appProjects[projectIndex]).AddTag_ScreenImport(pProjectID, pTagStructure, pBlockStructure, GetProductID(pProjectID), pblUndefinedTag, piUndefinedTag);
            }

            return returnVal;
        }

        /// <summary>
        /// Method to get node for importing screen from one PLC to another total screen.
        /// </summary>
        /// <param name="pProjectID">Current project index.</param>
        /// <param name="pNodeinfo">Current node information.</param>
        /// <returns>Returns the total node information based on the node name.</returns>
        public CommonConstants.NodeInfo GetNode_ScreenImport(int pProjectID, CommonConstants.NodeInfo pNodeinfo)
        {
            int projectIndex;
            CommonConstants.NodeInfo nodeinfo;

            nodeinfo = new CommonConstants.NodeInfo();
            // A node ID of -1 tells the caller that no project matched and no node was looked up.
            nodeinfo._iNodeId = -1;

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                nodeinfo = ((Project)_appProjects[projectIndex]).GetNode_ScreenImport(pNodeinfo);
            }

            return nodeinfo;
        }

        /// <summary>
        /// Method to get the list of base screen numbers.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <returns>Returns the list of base screen numbers.</returns>
        public List<int> GetBaseScreenNumbersList(int pProjectID)
        {
            int projectIndex;
            List<int> baseScreenNoList;

            baseScreenNoList = new List<int>();

            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                baseScreenNoList = ((Project)_appProjects[projectIndex]).GetBaseScreenNumbersList();
            }

            return baseScreenNoList;
        }

        /// <summary>
        /// Method to check whether node address is already present.
        /// </summary>
        /// <param name="pProjectID">Current project index</param>
        /// <param name="pNodeAdd">Nodeaddress to be checked</param>
        /// <returns>Returns if nodeaddress is already present</returns>
        public Boolean IsNodeAddressPresent(int pProjectID, UInt16 pNodeAdd, string pNodeName, byte pPort, byte pPLCCode)
        {
            int projectIndex;
            projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).IsNodeAddressPresent(pNodeAdd, pNodeName, pPort, pPLCCode);
            }

            return false;
        }

        /// <summary>
        /// Method to check whether tag name or address is already present.
        /// </summary>
        /// <param name="pProjectID">Current project index.</param>
        /// <param name="pstrTagAddress">Tag address to be checked.</param>
        /// <param name="pTagStructure">Tag structure</param>
        /// <returns>Returns whether tag name and address is already prersent.</returns>
        public Boolean IsTagAddressPresent(int pProjectID, string pstrTagAddress, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).IsTagAddressPresent(pstrTagAddress, pTagStructure);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Method to check whether tag name is already present.
        /// </summary>
        /// <param name="pProjectID">Current project index.</param>
        /// <param name="pstrTagName">Tag name to be checked.</param>
        /// <returns>Returns whether tag name is already present.</returns>
        public Boolean IsTagNamePresent(int pProjectID, string pstrTagName)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                return ((Project)_appProjects[projectIndex]).IsTagNamePresent(pstrTagName);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Method to modify the tag count as per the block size.
        /// </summary>
        /// <param name="pProjectID">Current project ID.</param>
        /// <param name="objTagIDList">List of tag ID.</param>
        public void ModifyTagForBlockSize(int pProjectID, ArrayList objTagIDList)
        {
            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projectIndex]).ModifyTagForBlockSize(objTagIDList);
            }
        }

        public void ReadLoginFile()
        {
            System.IO.FileStream objFileStream = null; // File Stream init null values

            // The file is opened outside the try block, so a missing Login.dat throws to the
            // caller instead of being swallowed.
            objFileStream = new FileStream("Login.dat", FileMode.Open, FileAccess.Read); // Open the file in read mode

            objFileStream.Seek(0, System.IO.SeekOrigin.Begin);  // Set the pointer to the start of the file

            try
            {
                // Each record is three entries in order: user ID, user name, password. Records
                // that are fully read before an exception stay in _appLoginList, and the exception
                // itself is swallowed.
                while (objFileStream.Position != objFileStream.Length)
                {
                    _appLoginInfo.iUserID = Convert.ToInt32(ReadData(objFileStream));
                    _appLoginInfo.strUserName = Convert.ToString(ReadData(objFileStream));
                    _appLoginInfo.strPwd = Convert.ToString(ReadData(objFileStream));
                    _appLoginList.Add(_appLoginInfo);
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (objFileStream != null)
                    objFileStream.Close(); // close the file stream
            }
        }

        #endregion
    }
}
