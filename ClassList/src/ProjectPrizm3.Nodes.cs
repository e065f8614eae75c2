/*
 * Forwards node, broadcast and serial-driver calls for the project to its node manager and
 * universal serial driver manager, and adds a few operations of its own. Those operations remove
 * every node on a port along with its tags, keep the four per-port Modbus slave address maps in
 * the project settings, and write and read the key=value Ethernet settings file. The file writer
 * and reader share the EthernetSettingKeys table, so a file written by CreateETH_SETTING can be
 * read back by GetUploadedEthernetSettings. DeleteAllNodesOnPort, SetModbusSlaveComData and
 * GetUploadedEthernetSettings set DirtyFlag after they change the project; the plain forwarders
 * don't set it themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Nodes (node manager)
        public void AssignDefaultNodeName(int pProductID)
        {
            _projectNodeManager.AssignDefaultNodeName(pProductID);
        }

        public bool CheckDuplicateG9SPEthernetSettings(byte[] pG9SPSrcAddress, byte[] pG9SPDestAddress, uint pIpaddress, string pnodename, bool pAddOrEdit)
        {
            return _projectNodeManager.CheckDuplicateG9SPEthernetSettings(pG9SPSrcAddress, pG9SPDestAddress, pIpaddress, pnodename, pAddOrEdit);
        }

        public List<CommonConstants.NodeInfo> Copy_GetNodeList()
        {
            return _projectNodeManager.Copy_GetNodeList();
        }

        public List<bool> GetBroadcastForceCommandFlags(byte pbtPort, int nodeId)
        {
            return _projectNodeManager.GetBroadcastForceCommandFlags(pbtPort, nodeId);
        }

        public CommonConstants.BroadcastSettings GetBroadcastSettings(byte pbtPort)
        {
            return _projectNodeManager.GetBroadcastSettings(pbtPort);
        }

        public List<byte> GetFormatTypeFlags(byte pbtPort, int nodeId)
        {
            return _projectNodeManager.GetFormatTypeFlags(pbtPort, nodeId);
        }

        public CommonConstants.G9SPNodeInfo GetG9SPNodeInfoByComPortNodeName(byte piComPort, string pstrNodeName)
        {
            return _projectNodeManager.GetG9SPNodeInfoByComPortNodeName(piComPort, pstrNodeName);
        }

        public CommonConstants.G9SPNodeInfo GetG9SPNodeInformation(string pstrNodeName)
        {
            return _projectNodeManager.GetG9SPNodeInformation(pstrNodeName);
        }

        public void GetMITSQSettings(ref CommonConstants.MITQSettings objSettings)
        {
            _projectNodeManager.GetMITSQSettings(ref objSettings);
        }

        public byte[] GetNodeAddressForDefComm(int _nodeID)
        {
            return _projectNodeManager.GetNodeAddressForDefComm(_nodeID);
        }

        public int GetNodeCountForThisPort(byte pbtPort)
        {
            return _projectNodeManager.GetNodeCountForThisPort(pbtPort);
        }

        public CommonConstants.NodeInfo GetNodeInfoByComPortNodeName(byte piComPort, string pstrNodeName)
        {
            return _projectNodeManager.GetNodeInfoByComPortNodeName(piComPort, pstrNodeName);
        }

        public List<CommonConstants.NodeInfo> GetNodeList()
        {
            return _projectNodeManager.GetNodeList();
        }

        public List<CommonConstants.PropertyGridNodeInfo> GetPropertyGridNodeInfo()
        {
            return _projectNodeManager.GetPropertyGridNodeInfo();
        }

        public List<CommonConstants.PropertyGridRegCoilType> GetPropertyGridRegCoilTypeList()
        {
            return _projectNodeManager.GetPropertyGridRegCoilTypeList();
        }

        public List<CommonConstants.NodeInfo> GetProtocolInformation()
        {
            return _projectNodeManager.GetProtocolInformation();
        }

        public bool GetProtocolLastAdderess(byte pbtPort, out int piLastAdderess)
        {
            return _projectNodeManager.GetProtocolLastAdderess(pbtPort, out piLastAdderess);
        }

        public byte GetProtocolonPort(byte pbtPort)
        {
            return _projectNodeManager.GetProtocolonPort(pbtPort);
        }

        /// <summary>
        /// Unlike the node-manager forwarders around it, this one and the IEC variant below are
        /// served by the universal serial driver manager, which is given the node's info.
        /// </summary>
        public CommonConstants.UniversalSerialDriver GetSerialDriverStructure(CommonConstants.NodeInfo pobjNodeInfo)
        {
            return _projectUniversalSerDriverManager.GetSerialDriverStructure(pobjNodeInfo);
        }

        public CommonConstants.UniversalSerialDriverIEC GetSerialDriverStructureIEC(CommonConstants.NodeInfo pobjNodeInfo)
        {
            return _projectUniversalSerDriverManager.GetSerialDriverStructureIEC(pobjNodeInfo);
        }

        public void GetUSSDriverSettings(ref CommonConstants.USSDriverInfo objUSSSettings)
        {
            _projectNodeManager.GetUSSDriverSettings(ref objUSSSettings);
        }

        public List<CommonConstants.NodeInfo> GetUniqueProtocolInfo()
        {
            return _projectNodeManager.GetUniqueProtocolInfo();
        }

        public bool IsSameProtocolExceedConvertModel(string strCopySourceFrom)
        {
            return _projectNodeManager.IsSameProtocolExceedConvertModel(strCopySourceFrom);
        }

        public void SetBroadcastSettings(CommonConstants.BroadcastSettings pobjBroadcastSettings, byte pbtPort, List<bool> plstFLags)
        {
            _projectNodeManager.SetBroadcastSettings(pobjBroadcastSettings, pbtPort, plstFLags);
        }

        public void SetDeviceNodeName_OldProjects(int pProductID)
        {
            _projectNodeManager.SetDeviceNodeName_OldProjects(pProductID);
        }

        public void SetMITSQSettings(CommonConstants.MITQSettings objSettings)
        {
            _projectNodeManager.SetMITSQSettings(objSettings);
        }

        public void SetModbus_NodeSpecial_PLCData()
        {
            _projectNodeManager.SetModbus_NodeSpecial_PLCData();
        }

        public void SetNodePort(int PlCCode, int newPort)
        {
            _projectNodeManager.SetNodePort(PlCCode, newPort);
        }

        public void SetUSSDriverSettings(CommonConstants.USSDriverInfo objUSSSettings)
        {
            _projectNodeManager.SetUSSDriverSettings(objUSSSettings);
        }

        /// <summary>
        /// Forwards to the node manager's GetNodeName, so the public name and the manager's name
        /// differ.
        /// </summary>
        public string GetNodeNameFromNodeID(int piNodeID)
        {
            return _projectNodeManager.GetNodeName(piNodeID);
        }

        /// <summary>
        /// Every node of the project, the operator panel (node 0) included.
        /// </summary>
        public List<CommonConstants.NodeInfo> GetNodeListAll()
        {
            return _projectNodeManager.GetNodeInformation();
        }

        /// <summary>
        /// The nodes on the port.
        /// </summary>
        public List<CommonConstants.NodeInfo> GetNodeInformationPort(byte pbtPort)
        {
            return _projectNodeManager.GetNodeInfoByComPort(pbtPort);
        }

        /// <summary>
        /// true when a node speaks the first Toshiba inverter protocol (before Rev1).
        /// </summary>
        public bool IsOldToshibaInverterNodePresent()
        {
            // Stops at the first node whose PLC code is TOSHIBA_INVERTERS; an empty node list
            // gives false.
            foreach (CommonConstants.NodeInfo objNode in _projectNodeManager.GetNodeInformation())
            {
                if (objNode._btPLCCode == (byte)PLCCode.TOSHIBA_INVERTERS)
                    return true;
            }
            return false;
        }

        public void SetNodeAddress(int piNodeID, byte pbtAddress, byte pbtRegLength, byte pbtTagSize, byte pbtAddress1, bool pblIsTagPresent)
        {
            _projectNodeManager.SetNodeAddress(piNodeID, pbtAddress, pbtRegLength, pbtTagSize, pbtAddress1, pblIsTagPresent);
        }

        public void SetNodeAddressForFlexiMaster(int piNodeID, byte pbtAddress, byte pbtRegLength, byte pbtTagSize, byte pbtAddress1, bool pblIsTagPresent)
        {
            _projectNodeManager.SetNodeAddressForFlexiMaster(piNodeID, pbtAddress, pbtRegLength, pbtTagSize, pbtAddress1, pblIsTagPresent);
        }

        /// <summary>
        /// Deletes the nodes on the port with their tags (the tag IDs the caller lists), except
        /// the two tags it keeps (the register and coil tag IDs it passes), and the serial driver
        /// of the port.
        /// </summary>
        public void DeleteAllNodesOnPort(int piPort, ArrayList parrTagIDList, int piRegID, int piCoilID)
        {
            // A null tag list only skips the tag deletions; the port's serial driver and nodes are
            // still removed below.
            if (parrTagIDList != null)
            {
                foreach (object objID in parrTagIDList)
                {
                    // Each entry is converted with Convert.ToInt32, so boxed ints and numeric
                    // strings both work. Example: list {5, 7, 9} with piRegID 7 and piCoilID 9
                    // deletes only tag 5. An entry that can't be converted throws, and any tags
                    // deleted before it stay deleted while the nodes are kept.
                    int iTagID = Convert.ToInt32(objID);
                    if (iTagID != piRegID && iTagID != piCoilID)
                        ProjectTagInformation.DeleteTag(_projectID, iTagID);
                }
            }
            // The driver manager takes the port as a byte, so the cast keeps only the low 8 bits,
            // whereas the node manager below gets the full int.
            _projectUniversalSerDriverManager.DeleteNode((byte)piPort);
            _projectNodeManager.DeleteAllNodesOnPort(piPort);
            // The project is marked dirty only after the tags, the driver and the nodes are all
            // gone; if an earlier step throws, the flag is not set.
            DirtyFlag = true;
        }
        #endregion

        #region Serial drivers
        public void SetSerialDriverSettings(CommonConstants.UniversalSerialDriver pobjSerialDriver, byte pbtPort)
        {
            _projectUniversalSerDriverManager.SetSerialDriverList(pobjSerialDriver, pbtPort);
        }

        public void UpdateSerialDriverSettings(CommonConstants.UniversalSerialDriver pobjSerialDriver, byte pbtPort, bool pblUpdateFlag)
        {
            _projectUniversalSerDriverManager.UpdateSerialDriverList(pobjSerialDriver, pbtPort, pblUpdateFlag);
        }

        public void SetSerialDriverSettingsIEC(CommonConstants.UniversalSerialDriverIEC pobjSerialDriver, byte pbtPort)
        {
            _projectUniversalSerDriverManager.SetSerialDriverListIEC(pobjSerialDriver, pbtPort);
        }

        public void UpdateSerialDriverSettingsIEC(CommonConstants.UniversalSerialDriverIEC pobjSerialDriver, byte pbtPort, bool pblUpdateFlag)
        {
            _projectUniversalSerDriverManager.UpdateSerialDriverListIEC(pobjSerialDriver, pbtPort, pblUpdateFlag);
        }
        #endregion

        #region Modbus slave data
        /// <summary>
        /// The Modbus slave address maps of COM1, COM2, Ethernet and COM4, in that order.
        /// </summary>
        public void SetModbusSlaveComData(Hashtable pobjCom1, Hashtable pobjCom2, Hashtable pobjCom3, Hashtable pobjCom4)
        {
            // Each call replaces the stored list with a new four-entry ArrayList. Which port an
            // entry belongs to is given by its position (0 COM1, 1 COM2, 2 Ethernet, 3 COM4), not
            // by a key. The Hashtables themselves are stored as they are passed.
            _projectSettings.ModbusSlaveComData = new ArrayList(new object[] { pobjCom1, pobjCom2, pobjCom3, pobjCom4 });
            DirtyFlag = true;
        }

        public ArrayList GetModbusSlaveComData()
        {
            // Returns a shallow copy: a caller can add, remove or reorder entries without touching
            // the settings, but the Hashtables inside are the stored objects. If
            // ModbusSlaveComData is null, the ArrayList constructor throws ArgumentNullException.
            return new ArrayList(_projectSettings.ModbusSlaveComData);
        }
        #endregion

        #region Ethernet settings file
        /// <summary>
        /// Key names of the Ethernet settings file (one "key=value" line each).
        /// </summary>
        private static readonly string[] EthernetSettingKeys = { "IPAddress", "DHCP", "DownloadPort", "SubnetMask", "DefaultGateway", "MonitoringPort" };
        /// <summary>
        /// Bare file name without extension; CreateETH_SETTING joins it to the product folder with
        /// a backslash.
        /// </summary>
        private const string EthernetSettingsFile = "ETH_SETTING";

        /// <summary>
        /// Writes the Ethernet settings of the project into the ETH_SETTING file of the product's
        /// folder under the application path, the folder the download takes its files from.
        /// </summary>
        public void CreateETH_SETTING(int piProductID, ProjectInfo pobjProjectInfo)
        {
            string strFolder = GetProductDownloadFolder(piProductID);
            // The folder is created first so that File.WriteAllText below doesn't fail with
            // DirectoryNotFoundException.
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            CommonConstants.EthernetSettings objSettings = _projectSettings.EthernetSettings;
            StringBuilder objBuilder = new StringBuilder();
            // One line per key, in the order of EthernetSettingKeys. A null string setting still
            // writes its key with an empty value, e.g. "SubnetMask=". DHCP is written as 1 or 0,
            // and the ports as decimal, e.g. a download port of 5000 gives "DownloadPort=5000".
            objBuilder.Append(EthernetSettingKeys[0]).Append('=').AppendLine(objSettings._IPAdderess ?? "");
            objBuilder.Append(EthernetSettingKeys[1]).Append('=').AppendLine(objSettings._DHCP ? "1" : "0");
            objBuilder.Append(EthernetSettingKeys[2]).Append('=').AppendLine(objSettings._DownloadPort.ToString());
            objBuilder.Append(EthernetSettingKeys[3]).Append('=').AppendLine(objSettings._SubnetMask ?? "");
            objBuilder.Append(EthernetSettingKeys[4]).Append('=').AppendLine(objSettings._DefaultGateway ?? "");
            objBuilder.Append(EthernetSettingKeys[5]).Append('=').AppendLine(objSettings._MonitoringPort.ToString());
            // WriteAllText replaces any existing file. ASCII encoding turns each non-ASCII
            // character into '?'.
            File.WriteAllText(strFolder + "\\" + EthernetSettingsFile, objBuilder.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// Takes the Ethernet settings from a settings file uploaded from a unit (the layout
        /// CreateETH_SETTING writes); keys that are missing keep their values.
        /// </summary>
        public void GetUploadedEthernetSettings(string pstrFileName)
        {
            // A missing file returns at once, with the settings and DirtyFlag unchanged.
            if (!File.Exists(pstrFileName))
                return;
            CommonConstants.EthernetSettings objSettings = _projectSettings.EthernetSettings;
            foreach (string strLine in File.ReadAllLines(pstrFileName))
            {
                int iEquals = strLine.IndexOf('=');
                // A line without '=', or with '=' as its first character (an empty key), is
                // skipped. "DHCP=" is still read, as key DHCP with an empty value.
                if (iEquals <= 0)
                    continue;
                // Key and value are trimmed, so "IPAddress = value" matches. The key comparison is
                // exact and case-sensitive. Unknown keys are ignored, and for a repeated key the
                // last line wins.
                string strKey = strLine.Substring(0, iEquals).Trim();
                string strValue = strLine.Substring(iEquals + 1).Trim();
                int iValue;
                // DHCP becomes true only for the exact value "1"; anything else, "true" included,
                // sets false. A port value that int.TryParse rejects leaves the old port, because
                // no later branch matches that key.
                if (strKey == EthernetSettingKeys[0])
                    objSettings._IPAdderess = strValue;
                else if (strKey == EthernetSettingKeys[1])
                    objSettings._DHCP = strValue == "1";
                else if (strKey == EthernetSettingKeys[2] && int.TryParse(strValue, out iValue))
                    objSettings._DownloadPort = iValue;
                else if (strKey == EthernetSettingKeys[3])
                    objSettings._SubnetMask = strValue;
                else if (strKey == EthernetSettingKeys[4])
                    objSettings._DefaultGateway = strValue;
                else if (strKey == EthernetSettingKeys[5] && int.TryParse(strValue, out iValue))
                    objSettings._MonitoringPort = iValue;
            }
            // Assigning back is what stores the edits if EthernetSettings is a struct, since the
            // local would then hold a copy.
            _projectSettings.EthernetSettings = objSettings;
            DirtyFlag = true;
        }
        #endregion
    }
}
