/*
 * Gives the alarm, e-mail, FTP, MQTT and Bluetooth members of the project. Most members just
 * forward to the matching manager object and do not touch DirtyFlag. The members that keep data in
 * _projectSettings store it there and set DirtyFlag. Lists going into or out of the settings are
 * copied into new List objects, so the caller and the settings never hold the same list instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Alarms (alarm manager)
        public List<CommonConstants.AlarmParameters> GetAlarmParameters()
        {
            return _projectAlarmManager.GetAlarmParameters();
        }

        /// <summary>
        /// The alarm manager fills the three ref values (export flag and two tag IDs);
        /// updateExportAlarmData below stores them again.
        /// </summary>
        public void GetExportHistAlarmInfo(ref bool pblIsExport, ref int pBitTagID, ref int pRegTagID)
        {
            _projectAlarmManager.GetExportHistAlarmInfo(ref pblIsExport, ref pBitTagID, ref pRegTagID);
        }

        public void SetAlarmParameters(string[] parrstrY, string[] parrstrN, string[] parrstrYes, string[] parrstrNo)
        {
            _projectAlarmManager.SetAlarmParameters(parrstrY, parrstrN, parrstrYes, parrstrNo);
        }

        public void updateExportAlarmData(bool blIsExport, int pBitTagID, int pStatusTagID)
        {
            _projectAlarmManager.updateExportAlarmData(blIsExport, pBitTagID, pStatusTagID);
        }

        /// <summary>
        /// The alarm settings of the project (type, acknowledge, scan time, error text, action
        /// when the buffer is full); the alarm manager asks for them through
        /// _evtGetAlarmConfigInfo.
        /// </summary>
        public CommonConstants.AlarmConfigInfo ProjectAlarmConfigInfo
        {
            get
            {
                // Read through _projectSettings on every access, so once a project is opened
                // (SettingsFromXml replaces _projectSettings) this returns the loaded values.
                return _projectSettings.AlarmConfigInfo;
            }
            set
            {
                _projectSettings.AlarmConfigInfo = value;
                // Any assignment marks the project changed, even one that repeats the old value.
                DirtyFlag = true;
            }
        }

        public AlarmType ProjectAlarmType
        {
            get
            {
                return _projectSettings.AlarmType;
            }
            set
            {
                // The header file written by WriteHeaderXML stores this value as an int in the
                // AlmTy column.
                _projectSettings.AlarmType = value;
                DirtyFlag = true;
            }
        }

        /// <summary>
        /// The alarm settings of QT units: one entry per alarm and the common settings.
        /// </summary>
        public void QT_Set_AlarmConfigInfo(List<CommonConstants.QT_AlarmConfigInfo> plstAlarmConfigInfo, CommonConstants.QT_AlarmSettings pobjAlarmSettings)
        {
            // The list is copied, so later edits to the caller's list do not reach the saved
            // settings until this is called again.
            _projectSettings.QTAlarmConfigInfo = new List<CommonConstants.QT_AlarmConfigInfo>(plstAlarmConfigInfo);
            _projectSettings.QTAlarmSettings = pobjAlarmSettings;
            DirtyFlag = true;
        }

        public void QT_Get_AlarmConfigInfo(ref List<CommonConstants.QT_AlarmConfigInfo> plstAlarmConfigInfo, ref CommonConstants.QT_AlarmSettings pobjAlarmSettings)
        {
            // The List constructor throws on null, so QTAlarmConfigInfo must be set before this is
            // called; the caller receives a copy.
            plstAlarmConfigInfo = new List<CommonConstants.QT_AlarmConfigInfo>(_projectSettings.QTAlarmConfigInfo);
            pobjAlarmSettings = _projectSettings.QTAlarmSettings;
        }

        /// <summary>
        /// The e-mail groups the QT alarms send to: the text fields of the alarm entries whose
        /// name holds "Group", without repeats.
        /// </summary>
        public List<string> Get_AlarmUsedGroupro()
        {
            List<string> lstGroups = new List<string>();
            foreach (CommonConstants.QT_AlarmConfigInfo objAlarm in _projectSettings.QTAlarmConfigInfo)
            {
                // Every public instance string field whose name contains "Group" (any case)
                // counts, so a new group field on QT_AlarmConfigInfo is picked up without changes
                // here; properties are not inspected.
                foreach (FieldInfo objField in typeof(CommonConstants.QT_AlarmConfigInfo).GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (objField.FieldType != typeof(string) || objField.Name.IndexOf("Group", StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    string strGroup = (string)objField.GetValue(objAlarm);
                    // Empty and null values are skipped, and Contains compares with case, so "Ops"
                    // and "ops" both appear. Example: two alarms each holding "Ops" in EmailGroup1
                    // give one entry. Order is the order first seen.
                    if (!string.IsNullOrEmpty(strGroup) && !lstGroups.Contains(strGroup))
                        lstGroups.Add(strGroup);
                }
            }
            return lstGroups;
        }

        /// <summary>
        /// One entry per alarm of the project, for the printout.
        /// </summary>
        public List<CommonConstants.AlarmInformation> GetAlarmInformationForPrinting()
        {
            List<CommonConstants.AlarmInformation> lstAlarms = new List<CommonConstants.AlarmInformation>();
            // The count is asked of the alarm manager on every pass; a count of zero gives an
            // empty list.
            for (int i = 0; i < _projectAlarmManager.GetTotalNoofAlarms(); i++)
                lstAlarms.Add(new CommonConstants.AlarmInformation());
            return lstAlarms;
        }
        #endregion

        #region E-mail (e-mail manager)
        public void AddNewEmail(string pEmailName, int pNumber)
        {
            // Forwarding calls such as this leave DirtyFlag as it is; only DeleteEmail in this
            // region sets it.
            _projectEmailManager.AddNewEmail(pEmailName, pNumber);
        }

        public void DuplicateEmail(string pEmailName, int pNumber)
        {
            _projectEmailManager.DuplicateEmail(pEmailName, pNumber);
        }

        public List<Email> GetAllEmailList()
        {
            return _projectEmailManager.GetAllEmailList();
        }

        public DataTable GetContactGroups()
        {
            return _projectEmailManager.GetContactGroups();
        }

        public Email GetEmail(string pEmailName)
        {
            return _projectEmailManager.GetEmail(pEmailName);
        }

        public EmailConfigInfo GetEmailConfiguration()
        {
            return _projectEmailManager.GetEmailConfiguration();
        }

        public void SetEmailConfiguration(EmailConfigInfo emConIn)
        {
            _projectEmailManager.SetEmailConfiguration(emConIn);
        }

        public void SetEmailContacts(string pEmailName, List<EmailContactInfo> pListOfToContacts, List<EmailContactInfo> pListOfCcContacts, List<EmailContactInfo> pListOfBccContacts, string pSubject, string pBody, bool pDataLog, bool pAlarmData)
        {
            _projectEmailManager.SetEmailContacts(pEmailName, pListOfToContacts, pListOfCcContacts, pListOfBccContacts, pSubject, pBody, pDataLog, pAlarmData);
        }

        /// <summary>
        /// Deletes the e-mail by name and, when it still stands under its number, by number.
        /// </summary>
        public void DeleteEmail(string pstrEmailName, int piNumber)
        {
            // Deletes by name first, then checks whether an e-mail still carries the number.
            // Example: deleting "Mail1" with number 3 also deletes by number whatever entry still
            // has EmailNumber 3. The break stops at the first match, so at most one deletion by
            // number happens.
            _projectEmailManager.DeleteEmail(pstrEmailName);
            foreach (Email objEmail in _projectEmailManager.GetAllEmailList())
            {
                if (objEmail.EmailNumber == piNumber)
                {
                    _projectEmailManager.DeleteEmail(piNumber);
                    break;
                }
            }
            // Set whether or not anything was found.
            DirtyFlag = true;
        }

        /// <summary>
        /// The e-mail data set of the project (contact groups at table 3).
        /// </summary>
        public DataSet Get_EmailDatasetpro()
        {
            return _projectEmailManager.ContactGroups;
        }

        /// <summary>
        /// The contact groups of the e-mail dialogs, and the e-mail data set they were edited in.
        /// </summary>
        public void Set_ProEmailContacts(List<ContactManager> plstContacts, DataSet pobjContactDataSet)
        {
            // The contacts list is copied. A null data set keeps the e-mail manager's current
            // ContactGroups while the contacts are still replaced.
            _projectSettings.EmailContacts = new List<ContactManager>(plstContacts);
            if (pobjContactDataSet != null)
                _projectEmailManager.ContactGroups = pobjContactDataSet;
            DirtyFlag = true;
        }

        public List<ContactManager> Get_ProEmailContacts()
        {
            // A copy, so adding or removing groups in the result does not change the settings.
            return new List<ContactManager>(_projectSettings.EmailContacts);
        }

        /// <summary>
        /// Names of the e-mail contact groups.
        /// </summary>
        public List<string> GetAllEmailGroupInfo()
        {
            List<string> lstGroups = new List<string>();
            foreach (ContactManager objGroup in _projectSettings.EmailContacts)
            {
                // Same rule as Get_AlarmUsedGroupro: empty names are skipped and duplicates are
                // matched with case.
                if (!string.IsNullOrEmpty(objGroup.m_groupName) && !lstGroups.Contains(objGroup.m_groupName))
                    lstGroups.Add(objGroup.m_groupName);
            }
            return lstGroups;
        }

        /// <summary>
        /// Deletes the contact group, and its rows in the group table of the e-mail data set;
        /// true when it was there.
        /// </summary>
        public bool EmailGroupDelete(string pstrGroupName)
        {
            // == matches the whole name with case; the number of removed groups starts the count.
            int iRemoved = _projectSettings.EmailContacts.RemoveAll(delegate(ContactManager objGroup) { return objGroup.m_groupName == pstrGroupName; });
            DataTable objGroups = _projectEmailManager.GetContactGroups();
            // Rows are walked from the end, so RemoveAt does not shift rows not yet visited. A row
            // goes when any of its cells equals the name. An empty name matches DBNull cells,
            // since Convert.ToString turns DBNull into "".
            for (int i = objGroups.Rows.Count - 1; i >= 0; i--)
            {
                foreach (object objValue in objGroups.Rows[i].ItemArray)
                {
                    if (Convert.ToString(objValue) == pstrGroupName)
                    {
                        objGroups.Rows.RemoveAt(i);
                        // The count mixes groups and table rows; it is only tested for being above
                        // zero.
                        iRemoved++;
                        break;
                    }
                }
            }
            // Unlike DeleteEmail, the project is marked changed only when something was removed.
            if (iRemoved > 0)
                DirtyFlag = true;
            return iRemoved > 0;
        }

        public void Set_EmailConfigInfo(CommonConstants.EmailConfigData pobjConfig)
        {
            // Stored as given, with no checks.
            _projectSettings.EmailConfigData = pobjConfig;
            DirtyFlag = true;
        }

        public void Get_EmailConfigInfo(ref CommonConstants.EmailConfigData pobjConfig)
        {
            pobjConfig = _projectSettings.EmailConfigData;
        }
        #endregion

        #region FTP, MQTT, Bluetooth
        /// <summary>
        /// The FTP, FTP host, MQTT broker and Bluetooth members only forward to their managers. The
        /// project writes and reads these managers' own XML files in WriteXMLSections and
        /// ReadXMLProject.
        /// </summary>
        public CommonConstants.structFTPHostInfo GetFTPHostInformation()
        {
            return _projectFTPHostConfig.GetFTPHostInformation();
        }

        public CommonConstants.structFTPInfo GetFTPInformation()
        {
            return _projectFTPConfig.GetFTPInformation();
        }

        public CommonConstants.structMQTTBrokerInfo GetMQTTBrokerInformation()
        {
            return _projectMQTTBrokerConfig.GetMQTTBrokerInformation();
        }

        /// <summary>
        /// The broker manager holds the publish and subscribe settings as well as the topic lists;
        /// ReadXMLProject reads these in the order broker, publish, subscribe.
        /// </summary>
        public CommonConstants.structMQTTPublishInfo GetMQTTPublishInformation()
        {
            return _projectMQTTBrokerConfig.GetMQTTPublishInformation();
        }

        public CommonConstants.structMQTTSubscribeInfo GetMQTTSubscribeInformation()
        {
            return _projectMQTTBrokerConfig.GetMQTTSubscribeInformation();
        }

        public List<CommonConstants.PublishTopicInfo> GetPublishTopicList()
        {
            return _projectMQTTBrokerConfig.GetPublishTopicList();
        }

        public List<CommonConstants.SubscribeTopicInfo> GetSubscribeTopicList()
        {
            return _projectMQTTBrokerConfig.GetSubscribeTopicList();
        }

        /// <summary>
        /// Setters here do not set DirtyFlag, so a change made only through them does not mark the
        /// project changed.
        /// </summary>
        public void SetFTPHostInformation(CommonConstants.structFTPHostInfo pstFTPHostInfo)
        {
            _projectFTPHostConfig.SetFTPHostInformation(pstFTPHostInfo);
        }

        public void SetFTPInformation(CommonConstants.structFTPInfo pstFTPInfo)
        {
            _projectFTPConfig.SetFTPInformation(pstFTPInfo);
        }

        public void SetMQTTBrokerInformation(CommonConstants.structMQTTBrokerInfo pstMQTTBrokerInfo)
        {
            _projectMQTTBrokerConfig.SetMQTTBrokerInformation(pstMQTTBrokerInfo);
        }

        public void SetMQTTPublishInformation(CommonConstants.structMQTTPublishInfo pstMQTTPublishInfo)
        {
            _projectMQTTBrokerConfig.SetMQTTPublishInformation(pstMQTTPublishInfo);
        }

        public void SetMQTTSubscribeInformation(CommonConstants.structMQTTSubscribeInfo pstMQTTSubscribeInfo)
        {
            _projectMQTTBrokerConfig.SetMQTTSubscribeInformation(pstMQTTSubscribeInfo);
        }

        /// <summary>
        /// Bluetooth settings can only be read here; the Bluetooth manager writes them with the
        /// project and with the download file.
        /// </summary>
        public stBluetoothConfig getBluetoothConfigInfo()
        {
            return _projectBluetoothConfigManager.getBluetoothConfigInfo();
        }
        #endregion
    }
}
