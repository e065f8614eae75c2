using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// Contain All Application Data and Process
    /// </summary>
    public partial class Application
    {

        #region        --Property Methods--
        /// <summary>
        /// Writing the login file
        /// </summary>
        public void WriteLoginFile()
        {
            FileStream pFileStream = null;

            pFileStream = new FileStream("Login.dat", FileMode.Create, FileAccess.Write);

            for (int loopCounter = 0; loopCounter < LoginList.Count; loopCounter++)
            {
                WriteData(pFileStream, Convert.ToInt32(FileConstants.UserFileConstants.USERID), Convert.ToByte(FileConstants.TypeConstants.UINT), ((Application.LoginInfo)LoginList[loopCounter]).iUserID);

                WriteData(pFileStream, Convert.ToInt32(FileConstants.UserFileConstants.USERNAME), Convert.ToByte(FileConstants.TypeConstants.STRING), ((Application.LoginInfo)LoginList[loopCounter]).strUserName);

                WriteData(pFileStream, Convert.ToInt32(FileConstants.UserFileConstants.PASSWORD), Convert.ToByte(FileConstants.TypeConstants.STRING), ((Application.LoginInfo)LoginList[loopCounter]).strPwd);
            }

            pFileStream.Close();

        }


        /// <summary>
        /// Sets the user's right to create a new project
        /// </summary>
        /// <param name="pValidUserID"></param>
        public void SetRightToCreateNewProject(int pValidUserID)
        {
            CommonConstants.UserData pUserData = new CommonConstants.UserData();

            pUserData = GetUserData(pValidUserID);

            _appRtToCreateNewProj = pUserData._userPermToCreateNewProject;
        }

        /// <summary>
        /// Updates the user password 
        /// </summary>
        public void UpdateUserPassword()
        {
            _appUserManager.UserList = UserList;
        }

        /// <summary>
        /// Sets the User Name
        /// </summary>
        /// <param name="pUserID"></param>
        public void SetUserName(int pUserID)
        {
            CommonConstants.UserData pUserData = new CommonConstants.UserData();

            pUserData = GetUserData(pUserID);
            AuditTrails.UserName = pUserData._userName;
        }

        /// <summary>
        /// Assigns the Power On and Global tasks ID lists to the Project.
        /// </summary>
        /// <param name="pPowerOnTaskIDList"></param>
        /// <param name="pGlobalTaskIDList"></param>
        public void SetPowerOnAndGlobalTasksIDList(int pProjectID, List<int> pPowerOnTaskIDList, List<int> pGlobalTaskIDList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetPowerOnAndGlobalTasksIDList(pPowerOnTaskIDList, pGlobalTaskIDList);
        }

        /// <summary>
        /// Assigns the global keys list to the project
        /// </summary>
        public void SetGlobalKeysList(int pProjectID, List<GlobalKeys> pGlobalKeysList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetGlobalKeysList(pGlobalKeysList);
        }

        /// <summary>
        /// Assigns screenkeys list
        /// </summary>
        public void SetScreenKeysList(int pProjectID, int pScreenNumber, List<GlobalKeys> pScreenKeysList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetScreenKeysList(pScreenNumber, pScreenKeysList);
        }

        /// <summary>
        /// Sets the username and password.
        /// </summary>
        /// <param name="pUserID"></param>
        public void UpdateUserNamePassword(int pUserID)
        {
            CommonConstants.UserData pUserData = new CommonConstants.UserData();

            pUserData = GetUserData(pUserID);
            LastUser = pUserData._userName;
            Password = pUserData._userPassword;
        }

        /// <summary>
        /// Retrieving User Name.
        /// </summary>
        /// <param name="pUserID"></param>
        /// <returns></returns>
        public string GetValidUserName(int pUserID)
        {
            CommonConstants.UserData pUserData = new CommonConstants.UserData();

            pUserData = GetUserData(pUserID);
            return pUserData._userName;
        }

        /// <summary>
        /// Get the tag information
        /// </summary>
        /// <param name="pstrTagAddress"></param>
        /// <param name="pstrNodeName"></param>
        /// <param name="pbtTagBytes"></param>
        /// <param name="pbtHighLow"></param>
        /// <returns></returns>
        public CommonConstants.Prizm3TagStructure GetTagInformation(int pProjectID, string pstrTagAddress, string pstrNodeName, byte pbtTagBytes, byte pbtHighLow)
        {
            CommonConstants.Prizm3TagStructure pTagStruct = new CommonConstants.Prizm3TagStructure();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pTagStruct = ((Project)_appProjects[index]).GetTagInformation(pstrTagAddress, pstrNodeName, pbtTagBytes, pbtHighLow);
            return pTagStruct;
        }

        /// <summary>
        /// Gets the tag information based on node id.
        /// </summary>
        /// <param name="piNodeID"></param>
        /// <returns></returns>
        public ArrayList GetTagInformation(int pProjectID, int piNodeID)
        {
            int index;
            ArrayList pTagList = new ArrayList();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pTagList = ((Project)_appProjects[index]).GetTagInformation(piNodeID);
            return pTagList;
        }

        /// <summary>
        /// Deletes the Tag
        /// </summary>
        /// <param name="pstrTagAddress"></param>
        /// <param name="pstrTagName"></param>
        /// <returns></returns>
        public DeleteTagMessage DeleteTag(int pProjectID, string pstrTagAddress, string pstrTagName)
        {
            int index;
            DeleteTagMessage enuMessage = DeleteTagMessage.None;
            index = GetProjectIndex(pProjectID);
            if (index != -1) enuMessage = ((ProjectPrizm3)_appProjects[index]).DeleteTag(pstrTagAddress, pstrTagName);
            return enuMessage;
        }

        /// <summary>
        /// Deletes the Tag F100
        /// </summary>
        public void DeleteTag_FL100(int pProjectID, int tagID)
        {
            int index;
            index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).DeleteTag_FL100(tagID);
        }

        /// <summary>
        /// Deletes all the node and tags of a project.
        /// </summary>
        /// <param name="piProjectIndex"></param>
        public void DeleteTag(int piProjectIndex)
        {
            ((Project)_appProjects[piProjectIndex]).DeleteTag();
        }

        /// <summary>
        /// Breaks the group into individual shapes
        /// </summary>
        /// <param name="piScreenNumber"></param>
        public void BreakGroup(int pProjectID, int piScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).BreakGroup(piScreenNumber);
        }

        /// <summary>
        /// Retrieves the Power On tasks name list from Project.
        /// </summary>
        /// <returns></returns>
        public List<int> GetPowerOnTaskIDList(int pProjectID)
        {
            List<int> pPowerOnTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pPowerOnTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetPowerOnTaskIDList();
            return pPowerOnTaskIDList;
        }

        /// <summary>
        /// Retrieves the Global tasks ID list from Project.
        /// </summary>
        /// <returns></returns>
        public List<int> GetGlobalTaskIDList(int pProjectID)
        {
            List<int> pGlobalTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pGlobalTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetGlobalTaskIDList();
            return pGlobalTaskIDList;
        }

        /// <summary>
        /// Retrieves all Ladder Screen Names
        /// </summary>
        public void GetLadderScreenName(int pProjectID, ref System.Collections.ArrayList objList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).GetLadderScreenName(ref objList);
        }

        /// <summary>
        /// Checks whether the tag is used for IO and not used any objects.
        /// </summary>
        /// <param name="pstrTagAddress"></param>
        /// <returns></returns>
        public bool IsSystemTag(int pProjectID, string pstrTagAddress)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsSystemTag(pstrTagAddress);
            return false;
        }

        /// <summary>
        /// validates tag information
        /// </summary>
        /// <param name="pobjTagStructure"></param>
        /// <returns></returns>
        public bool SystemTagCheck(int pProjectID, CommonConstants.Prizm3TagStructure pobjTagStructure)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).SystemTagCheck(pobjTagStructure);
            return false;
        }
        /// <summary>
        /// Checks whether the tag is used in a project.
        /// </summary>
        /// <param name="pstrTagAddress"></param>
        /// <returns></returns>
        public bool IsUsedTag(int pProjectID, string pstrTagAddress)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsUsedTag(pstrTagAddress);
            return false;
        }

        /// <summary>
        /// Updates the Tag Information
        /// </summary>
        /// <param name="pTagStruct"></param>
        /// <param name="pstrTagAddress"></param>
        public UpdateTag UpdateTagData(int pProjectID, CommonConstants.Prizm3TagStructure pTagStruct, string pstrTagAddress)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).UpdateTagData(pTagStruct, pstrTagAddress);
            return UpdateTag.NONE;
        }

        /// <summary>
        /// Get the tag information by tag name
        /// </summary>
        /// <param name="pTagnm"></param>
        /// <returns></returns>
        public CommonConstants.Prizm3TagStructure getTagInfoByTagName(int pProjectID, string pTagnm)
        {
            CommonConstants.Prizm3TagStructure pTagStruct = new CommonConstants.Prizm3TagStructure();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).getTagInfoByTagName(pTagnm);
            return pTagStruct;
        }

        /// <summary>
        /// Retrieves the count of used tags in a project.
        /// </summary>
        /// <returns></returns>
        public int GetUsedTagCount(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetUsedTagCount();
            return 0;
        }

        /// <summary>
        /// Retrieves the node ID list.
        /// </summary>
        /// <returns></returns>
        public List<int> GetNodeIDList(int pProjectID)
        {
            int index;
            List<int> pNodeIDList = new List<int>();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pNodeIDList = ((Project)_appProjects[index]).GetNodeIDList();
            return pNodeIDList;
        }

        /// <summary>
        /// Retrieves the node ID list.
        /// </summary>
        /// <returns></returns>
        public List<int> GetNodeIDList(int pProjectID, List<string> pNodeNames)
        {
            int index;
            List<int> pNodeIDList = new List<int>();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pNodeIDList = ((Project)_appProjects[index]).GetNodeIDList(pNodeNames);
            return pNodeIDList;
        }

        /// <summary>
        /// Retrieves the NodeID based on the node name
        /// </summary>
        /// <param name="pstrNodeName"></param>
        /// <returns></returns>
        public int GetNodeID(int pProjectID, string pstrNodeName)
        {
            int index;
            int iNodeID = -1;
            index = GetProjectIndex(pProjectID);
            if (index != -1) iNodeID = ((Project)_appProjects[index]).GetNodeID(pstrNodeName);
            return iNodeID;
        }

        /// <summary>
        /// Gets the tags.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetTagNames(int pProjectID)
        {
            int index;
            ArrayList pTagNames = new ArrayList();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pTagNames = ((Project)_appProjects[index]).GetTagNames();
            return pTagNames;
        }

        /// <summary>
        /// Inserts the tag name based on the ID.
        /// </summary>
        /// <param name="piTagNameIndex"></param>
        /// <param name="pstrTagName"></param>
        /// <param name="pblFlagUpdate"></param>
        public void InsertTagName(int pProjectID, int piTagNameIndex, string pstrTagName, bool pblFlagUpdate)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).InsertTagName(piTagNameIndex, pstrTagName, pblFlagUpdate);
        }

        /// <summary>
        /// Inserts the tag name into the first project.
        /// </summary>
        public void InsertTagName(int piTagNameIndex, string pstrTagName, bool pblFlagUpdate)
        {
            ((Project)_appProjects[0]).InsertTagName(piTagNameIndex, pstrTagName, pblFlagUpdate);
        }


        /// <summary>
        /// Assign tag ID for the tag info list
        /// </summary>
        /// <param name="pTagInfoList"></param>
        /// <returns></returns>
        public ArrayList GetTagIDList(int pProjectID, ArrayList pTagInfoList)
        {
            ArrayList pTagIDList = new ArrayList();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pTagIDList = ((Project)_appProjects[index]).GetTagIDList(pTagInfoList);
            return pTagIDList;
        }

        /// <summary>
        /// get the tag name by block
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piTagID"></param>
        /// <param name="piBlockNumber"></param>
        /// <returns></returns>
        public string GetTagName(int pProjectID, int piTagID, int piBlockNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTagName(piTagID, piBlockNumber);
            else return "";
        }

        /// <summary>
        /// Performs no action.
        /// </summary>
        /// <param name="piProjectIndex"></param>
        /// <param name="piTagID"></param>
        /// <param name="piNodePort"></param>
        /// <param name="piNodeAddress"></param>
        /// <param name="piBlockNumber"></param>
        /// <param name="piTagNumber"></param>
        public void SetTagInfo(int piProjectIndex, int piTagID, int piNodePort, int piNodeAddress, int piBlockNumber, int piTagNumber)
        {
        }

        /// <summary>
        /// Gets the Total Number of Screen
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public int GetTotalNumberOfScreens(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTotalNumberOfScreens();
            return 0;
        }

        /// <summary>
        /// Gets the Total Number of Screen
        /// </summary>
        /// <returns></returns>
        public int GetTotalScreens(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTotalScreens();
            return 0;
        }


        /// <summary>
        /// Gets the Total Number of Web Screen
        /// </summary>
        /// <returns></returns>
        public int GetTotalWebScreens(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTotalWebScreens();
            return 0;
        }

        /// <summary>
        /// Gets the list of web screens present in a project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<CommonConstants.ScreenInfo> GetAllWebScreensInfoExceptFactory(int pProjectID)
        {
            int index;
            List<CommonConstants.ScreenInfo> pConstants = new List<CommonConstants.ScreenInfo>();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pConstants = ((ProjectPrizm3)_appProjects[index]).GetAllWebScreensInfoExceptFactory();
            return pConstants;
        }

        /// <summary>
        /// Generates HTML Pages
        /// </summary>
        /// <param name="scrNumber"></param>
        public void GenerateHTMLPages(string _prizmMDISelProjectNameWithPath, int pProjectID, ushort scrNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).GenerateHTMLPages(_prizmMDISelProjectNameWithPath, scrNumber);
        }

        /// <summary>
        /// Delete Particular Web Screen when ever there is type conversion in product.
        /// </summary>
        public void DeleteWebScreenOnProductConversion(int pProjectID, int ScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).DeleteWebScreenOnProductConversion(ScreenNumber);
        }

        /// <summary>
        /// Gets the list of Email screens present in a project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<CommonConstants.ScreenInfo> GetAllEmailScreensInfoExceptFactory(int pProjectID)
        {
            int index;
            List<CommonConstants.ScreenInfo> pEmails = new List<CommonConstants.ScreenInfo>();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pEmails = ((ProjectPrizm3)_appProjects[index]).GetAllEmailScreensInfoExceptFactory();
            return pEmails;
        }

        /// <summary>
        /// Gets the Total Number of Email Screen
        /// </summary>
        /// <returns></returns>
        public int GetTotalEmailScreens(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTotalEmailScreens();
            return 0;
        }
        public List<string> GetTotalEmailGroups(int pProjectID)
        {
            int index;
            List<string> pEmnames = new List<string>();
            index = GetProjectIndex(pProjectID);
            if (index != -1) pEmnames = ((ProjectPrizm3)_appProjects[index]).GetAllEmailGroupInfo();
            return pEmnames;
        }

        /// <summary>
        /// Gets the list of emails present in a project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<Email> GetAllEmailList(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetAllEmailList();
            else return new List<Email>();
        }

        /// <summary>
        /// Gets the email present in a project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public Email GetEmail(int pProjectID, string pEmailName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetEmail(pEmailName);
            else return new Email();
        }


        /// <summary>
        /// Add new email in a project
        /// </summary> 
        public void AddNewEmail(int pProjectID, string pEmailName, int pNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).AddNewEmail(pEmailName, pNumber);
        }

        /// <summary>
        /// Gets email configuration
        /// </summary> 
        public EmailConfigInfo GetEmailConfiguration(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetEmailConfiguration();
        }

        /// <summary>
        /// Sets email configuration
        /// </summary> 
        public void SetEmailConfiguration(EmailConfigInfo pEmConf, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetEmailConfiguration(pEmConf);
        }

        /// <summary>
        /// Sets the contacts and content of an email in a project
        /// </summary> 
        public void SetEmailContacts(int pProjectID, string pEmailName, List<EmailContactInfo> pListOfToContacts, List<EmailContactInfo> pListOfCcContacts, List<EmailContactInfo> pListOfBccContacts, string pSubject, string pBody, bool pDataLog, bool pAlarmData)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetEmailContacts(pEmailName, pListOfToContacts, pListOfCcContacts, pListOfBccContacts, pSubject, pBody, pDataLog, pAlarmData);
        }

        /// <summary>
        /// Delete email in a project
        /// </summary> 
        public void DeleteEmail(int pProjectID, string pEmailName, int pNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).DeleteEmail(pEmailName, pNumber);
        }

        /// <summary>
        /// Duplicates an email in a project
        /// </summary> 
        public void DuplicateEmail(int pProjectID, string pEmailName, int pNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).DuplicateEmail(pEmailName, pNumber);
        }

        /// <summary>
        /// Gets list of contact groups added for alarams
        /// </summary>
        public DataTable GetContactGroups(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetContactGroups();
            else return null;
        }

        /// <summary>
        /// Gets the tag count
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public int GetTotalNumberOfTags(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTotalNumberOfTags();
            return 0;
        }

        /// <summary>
        /// Gets the total number of user.
        /// </summary>
        /// <returns></returns>
        public int GetTotalNumberOfUsers(int pProjectID)
        {
            int index;
            index = GetProjectIndex(pProjectID);
            if (index != -1) return Convert.ToInt32(_appUserManager.TotalUsers);
            return 0;
        }

        /// <summary>
        /// Removes the Project
        /// </summary>
        /// <param name="pProjectID"></param>
        public void RemoveProject(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (CommonConstants.g_Save_Project)
                    {
                        if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                        {
                            ((ProjectPrizm3)_appProjects[index]).RemoveUnusedImagesFromProject(((Project)_appProjects[index]).ProjectPath);
                        }
                    }
                }
                else
                {
                    if (File.Exists("DeveloperDebug.txt"))
                    {

                        StreamReader pStreamReader = new StreamReader("DeveloperDebug.txt");
                        if (pStreamReader.ReadLine() == "4")
                        {
                            if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                            {
                                ((ProjectPrizm3)_appProjects[index]).RemoveUnusedImagesFromProject(((Project)_appProjects[index]).ProjectPath);
                            }
                        }
                        pStreamReader.Close();
                    }
                }
                /// This will remove copied image objects from clip board when project is closed
                System.Windows.Forms.IDataObject MyObject = Clipboard.GetDataObject();
                // GetDataObject gives null when the clipboard holds nothing.
                string[] TransferredFormats = MyObject?.GetFormats();
                if (Clipboard.ContainsData("System.Collections.ArrayList"))
                {
                    if (MyObject.GetDataPresent("System.Collections.ArrayList"))
                        Clipboard.Clear();
                }

                ((ProjectPrizm3)_appProjects[index]).RemoveTagSelectionInfoObject();
                _appProjects.RemoveAt(index);
                ProjectTagInformation.RemoveProject(pProjectID);
                GC.Collect();
            }
        }

        /// <summary>
        /// Confirms it is a new project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public bool IsNewProject(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsNewProject;
            return false;
        }

        /// <summary>
        /// Gets the count of HIO Blocks
        /// </summary>
        /// <returns></returns>
        public int GetTotalHIOBlock()
        {
            return _appHIOLibrary.TotalBlocks;
        }

        /// <summary>
        /// Gets the Block Number
        /// </summary>
        /// <param name="piBlockIndex"></param>
        /// <returns></returns>
        public int GetBlockNumber(int piBlockIndex)
        {
            return _appHIOLibrary.BlockNo[piBlockIndex];
        }

        /// <summary>
        /// Gets the Block Name
        /// </summary>
        /// <param name="piBlockIndex"></param>
        /// <returns></returns>
        public string GetBlockName(int piBlockIndex)
        {
            return _appHIOLibrary.BlockName[piBlockIndex];
        }

        /// <summary>
        /// Gets the Block Comment
        /// </summary>
        /// <param name="piBlockIndex"></param>
        /// <returns></returns>
        public string GetBlockComment(int piBlockIndex)
        {
            return _appHIOLibrary.BlockComment[piBlockIndex];
        }

        /// <summary>
        /// Reads the HIO Data
        /// </summary>
        public void ReadHIOData()
        {
            _appHIOLibrary.ReadHIOLibrary();
        }

        /// <summary>
        /// Gets the Project ID
        /// </summary>
        /// <param name="piProjectIndex"></param>
        /// <returns></returns>
        public int GetProjectID(int piProjectIndex)
        {
            if (piProjectIndex > _appProjects.Count - 1)
                piProjectIndex = _appProjects.Count - 1;
            return ((Project)_appProjects[piProjectIndex]).ProjectID;
        }

        /// <summary>
        /// gets the tag ID and assignes it to the shapes.
        /// </summary>
        /// <param name="pstrTagAddress"></param>
        /// <param name="piScreenNumber"></param>
        public void AssignTagIDToSelShapes(int pProjectID, string pstrTagAddress, int piScreenNumber)
        {
            int index;
            ArrayList pObjectList = new System.Collections.ArrayList();
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pObjectList = ((ProjectPrizm3)_appProjects[index]).GetSelectedObjShapeID(piScreenNumber);
                for (int i = 0; i < pObjectList.Count; i++)
                {
                    if ((DrawingObjects)pObjectList[i] == DrawingObjects.SINGLEBARGRAPH ||
                        (DrawingObjects)pObjectList[i] == DrawingObjects.ANALOGMETER ||
                        (DrawingObjects)pObjectList[i] == DrawingObjects.ADVANGMETER ||
                        (DrawingObjects)pObjectList[i] == DrawingObjects.ADVBARGRAPH ||
                        (DrawingObjects)pObjectList[i] == DrawingObjects.SCALE)
                        ((ProjectPrizm3)_appProjects[index]).AssignTagIDToSelShapes(pstrTagAddress, piScreenNumber);
                    else ((ProjectPrizm3)_appProjects[index]).AssignTagIDToSelectedShapePressedTasks(pstrTagAddress, piScreenNumber);
                }
            }
        }

        /// <summary>
        /// Gets the screen names that are associated with tags.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetTagAssociatedScreenList(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            ArrayList pScreenNames = new ArrayList();

            if (index != -1) pScreenNames = ((Project)_appProjects[index]).GetTagAssociatedScreenNames();
            return pScreenNames;
        }

        /// <summary>
        /// Gets the tag information of a screen.
        /// </summary>
        /// <param name="pstrScreenName"></param>
        /// <returns></returns>
        public ArrayList GetScreenTagInformation(int pProjectID, string pstrScreenName)
        {
            int index = GetProjectIndex(pProjectID);
            ArrayList pScreenObjects = new ArrayList();
            if (index != -1)
                pScreenObjects = ((Project)_appProjects[index]).GetScreenTagInformation(pstrScreenName);
            return pScreenObjects;
        }

        /// <summary>
        /// Gets the tag information of the screens.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetScreenTagInformation(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            ArrayList pScreenObjects = new ArrayList();
            if (index != -1)
                pScreenObjects = ((Project)_appProjects[index]).GetScreenTagInformation();
            return pScreenObjects;
        }

        /// <summary>
        /// Gets the object list of a screen.
        /// </summary>
        /// <param name="pstrScreenName"></param>
        /// <returns></returns>
        public ArrayList GetScreenObjectList(int pProjectID, string pstrScreenName)
        {
            int index = GetProjectIndex(pProjectID);
            ArrayList pScreenObjects = new ArrayList();
            if (index != -1)
                pScreenObjects = ((Project)_appProjects[index]).GetScreenObjectList(pstrScreenName);
            return pScreenObjects;
        }

        /// <summary>
        /// Gets the list of Integer,Real,String,Msg blocks present in project for web
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public ArrayList GetBlockList(int pProjectID, int type)
        {
            int index;
            ArrayList pconstree = new ArrayList();
            index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetBlockList(type);
            else return pconstree;
        }


        /// <summary>
        /// Gets the count of Integer,Real,String,Msg blocks present in project for web
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetBlockCount(int pProjectID, int type)
        {
            int index;
            index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetBlockCount(type);
            else return 0;
        }

        /// <summary>
        /// Gets the Screen Number
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetScreenNumber(int pProjectID, string name)
        {
            int index;
            index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).GetScreenNumber(name);
            else return 0;
        }



        /// <summary>
        /// Gets the number of objects on a screen.
        /// </summary>
        /// <param name="pstrScreenName"></param>
        /// <returns></returns>
        public int GetScreenObjectCount(int pProjectID, string pstrScreenName)
        {
            int index = GetProjectIndex(pProjectID);
            int iObjectCount = 0;
            if (index != -1)
                iObjectCount = ((Project)_appProjects[index]).GetScreenObjectCount(pstrScreenName);
            return iObjectCount;
        }

        /// <summary>
        /// Gets the tag information of an object on a screen.
        /// </summary>
        /// <param name="pstrScreenName"></param>
        /// <param name="pstrObjectName"></param>
        /// <returns></returns>
        public ArrayList GetObjectTagInformation(int pProjectID, string pstrScreenName, string pstrObjectName)
        {
            int index = GetProjectIndex(pProjectID);
            ArrayList pObjectTagList = new ArrayList();
            if (index != -1)
                pObjectTagList = ((Project)_appProjects[index]).GetObjectTagInformation(pstrScreenName, pstrObjectName);
            return pObjectTagList;
        }

        /// <summary>
        /// Checks whether the node name is already present.
        /// </summary>
        /// <param name="pstrNodeName"></param>
        /// <returns></returns>
        public bool IsNodeNamePresent(int pProjectID, string pstrNodeName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).IsNodeNamePresent(pstrNodeName);
            return false;
        }

        /// <summary>
        /// Checks whether the Project Flag is dirty.
        /// </summary>
        /// <returns></returns>
        public bool IsProjectFlagDirty(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).IsProjectFlagDirty();
            return false;
        }

        /// <summary>
        /// Restores the Dirty Flag
        /// </summary>
        public void RestoreProjectDirtyFlag(int pProjectID, bool flag)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).RestoreDirtyFlag(flag);
        }

        /// <summary>
        /// directly to set dirty flag
        /// </summary>
        public void IsProjectDirtyFlagUpload(int pProjectID, bool bvalue)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).DirtyFlag = bvalue;
        }

        /// <summary>
        /// Checks whether the screen flag is dirty.
        /// </summary>
        /// <returns></returns>
        public bool IsScreenFlagDirty(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsScreenFlagDirty();
            return false;
        }


        /// <summary>
        /// Checks whether any of the Flag is dirty.
        /// </summary>
        /// <returns></returns>
        public byte IsFlagDirty()
        {
            bool pblIsProjectFlagDirty = false;
            for (int loopCounter = 0; loopCounter < _appProjects.Count; loopCounter++)
            {
                if (((Project)_appProjects[loopCounter]).IsProjectFlagDirty())
                {
                    pblIsProjectFlagDirty = true;
                    break;
                }
            }
            if (_appUserManager.DirtyFlag && pblIsProjectFlagDirty)
                return Convert.ToByte(DirtyFlagType.BOTH);
            else if (_appUserManager.DirtyFlag)
                return Convert.ToByte(DirtyFlagType.USER);
            else if (pblIsProjectFlagDirty)
                return Convert.ToByte(DirtyFlagType.PROJECT);
            else
                return Convert.ToByte(DirtyFlagType.NONE);
        }

        /// <summary>
        /// Store the Define tasks id list to the project.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <param name="pBeforeShowingTaskIDList"></param>
        /// <param name="pWhileShowingTaskIDList"></param>
        /// <param name="pAfterHidingTaskIDList"></param>
        public void SetScreenTasksListIDList(int pProjectID, int pScreenNumber, List<int> pBeforeShowingTaskIDList, List<int> pWhileShowingTaskIDList, List<int> pAfterHidingTaskIDList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetScreenTasksListIDList(pScreenNumber, pBeforeShowingTaskIDList, pWhileShowingTaskIDList, pAfterHidingTaskIDList);
        }

        /// <summary>
        /// Store the Define tasks id list to the project.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <param name="pShapeIndex"></param>
        /// <param name="pPressTaskIDList"></param>
        /// <param name="pPressedTaskIDList"></param>
        /// <param name="pReleasedTaskIDList"></param>
        public void SetTouchScreenTasksListIDList(int pProjectID, int pScreenNumber, int pShapeIndex, List<int> pPressTaskIDList, List<int> pPressedTaskIDList, List<int> pReleasedTaskIDList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetTouchScreenTasksListIDList(pScreenNumber, pShapeIndex, pPressTaskIDList, pPressedTaskIDList, pReleasedTaskIDList);
        }

        /// <summary>
        /// Get the Before Show Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetBeforeShowingTaskIDList(int pScreenNumber, int pProjectID)
        {
            List<int> pBeforeShowTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pBeforeShowTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetBeforeShowingTaskIDList(pScreenNumber);
            return pBeforeShowTaskIDList;
        }

        #region KTP Script

        /// <summary>
        /// AssignStratonDatatype
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="TagName"></param>
        /// <param name="TagDataType"></param>
        public void AssignStratonDatatype(int pProjectID, string TagName, string TagDataType)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).AssignStratonDatatype(TagName, TagDataType);
        }

        #endregion


        /// <summary>
        /// Get the While Show Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetWhileShowingTaskIDList(int pScreenNumber, int pProjectID)
        {
            List<int> pWhileShowingTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pWhileShowingTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetWhileShowingTaskIDList(pScreenNumber);
            return pWhileShowingTaskIDList;
        }

        /// <summary>
        /// Get the After Hide Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetAfterHidingTaskIDList(int pScreenNumber, int pProjectID)
        {
            List<int> pAfterHidingTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pAfterHidingTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetAfterHidingTaskIDList(pScreenNumber);
            return pAfterHidingTaskIDList;
        }

        /// <summary>
        /// Get the Press Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetPressTaskIDList(int pScreenNumber, int pProjectID, int pShapeIndex)
        {
            List<int> pPressTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pPressTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetPressTaskIDList(pScreenNumber, pShapeIndex);
            return pPressTaskIDList;
        }

        /// <summary>
        /// Get the Pressed Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetPressedTaskIDList(int pScreenNumber, int pProjectID, int pShapeIndex)
        {
            List<int> pPressedTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pPressedTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetPressedTaskIDList(pScreenNumber, pShapeIndex);
            return pPressedTaskIDList;
        }

        /// <summary>
        /// Get the Released Task id list.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<int> GetReleasedTaskIDList(int pScreenNumber, int pProjectID, int pShapeIndex)
        {
            List<int> pReleasedTaskIDList = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                pReleasedTaskIDList = ((ProjectPrizm3)_appProjects[index]).GetReleasedTaskIDList(pScreenNumber, pShapeIndex);
            return pReleasedTaskIDList;
        }

        /// <summary>
        /// Executes the Batch file
        /// </summary>
        /// <param name="pProjectName"></param>
        public byte ExecuteBatchFile(string pProjectName, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index == -1) return Convert.ToByte(SimulationErrorType.BATCH_FILE_NOT_PRESENT);
            byte btResult = ((ProjectPrizm3)_appProjects[index]).ExecuteBatchFile(pProjectName, pProjectID);
            // The project has run the batch file to its end; the simulator starts as it does when
            // the batch process exits.
            if (btResult == Convert.ToByte(SimulationErrorType.NONE))
                _appBatchProcess_Exited(_appBatchProcess, EventArgs.Empty);
            return btResult;
        }


        /// <summary>
        /// Starts the simulation executable when the batch process has exited.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _appBatchProcess_Exited(object sender, EventArgs e)
        {
            try
            {
                string strExecutable = "Simulation.exe";
                _appSimulationProcess.EnableRaisingEvents = false;
                _appSimulationProcess.StartInfo.FileName = strExecutable;
                _appSimulationProcess.Start();
            }
            #region            --Catch Block--
            catch (System.ComponentModel.Win32Exception win32Exception)
            {
                if (win32Exception.NativeErrorCode == 2)
                {
                    ExceptionLogger.Operationslog(win32Exception, CoreConstStrings.ExFileNotFound, CoreConstStrings.ExGlobalErrorHdr);
                }
            }
            #endregion
        }

        /// <summary>
        /// Kill the Simulation executable
        /// </summary>
        public void KillSimulationExecutable()
        {
            if (File.Exists(_appSimulationProcess.StartInfo.FileName))
                if (!_appSimulationProcess.HasExited)
                    _appSimulationProcess.Kill();
        }

        /// <summary>
        /// GetAllProjectID
        /// </summary>
        /// <returns></returns>
        public ArrayList GetAllProjectID()
        {
            ArrayList pProjectIDList = new ArrayList();
            for (int i = 0; i < _appProjects.Count; i++)
                pProjectIDList.Add(((Project)_appProjects[i]).ProjectID);
            return pProjectIDList;
        }

        /// <summary>
        /// Get access level home screen name list
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<KeyValuePair<string, int>> GetAccessLvlHomeScreenNamesList(int pProjectID)
        {
            List<KeyValuePair<string, int>> pAccscrNames = new List<KeyValuePair<string, int>>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pAccscrNames = ((Project)_appProjects[index]).GetAccLvlHomScrNamesLst();
            return pAccscrNames;
        }

        /// <summary>
        /// Gets the screen name list
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<string> GetScreenNamesList(int pProjectID)
        {
            List<string> pScrnNames = new List<string>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pScrnNames = ((Project)_appProjects[index]).GetScreenNamesList();
            return pScrnNames;
        }

        /// <summary>
        /// Gets the screen numbers list
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<int> GetScreenNumbersList(int pProjectID)
        {
            List<int> pScreenNumbers = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pScreenNumbers = ((Project)_appProjects[index]).GetScreenNumbersList();
            return pScreenNumbers;
        }

        /// <summary>
        /// Retrieves the assigned Global Key list assigned to Project. 
        /// </summary>
        /// <returns></returns>
        public List<GlobalKeys> GetGlobalKeysList(int pProjectID)
        {
            List<GlobalKeys> pGlobalKeysList = new List<GlobalKeys>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pGlobalKeysList = ((ProjectPrizm3)_appProjects[index]).GetGlobalKeysList();
            return pGlobalKeysList;
        }
        #endregion

    }
}
