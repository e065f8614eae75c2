/*
 * Keeps an ordered list of access-level users and stores it either as a binary record stream or as
 * rows of an XML DataSet. Each user's AccessNumber is its 1-based position in the list. Edit and
 * delete find a user by _userID - 1, so they depend on that numbering, which delete restores by
 * renumbering. The binary writer and reader share one layout: user count word, two pad bytes, home
 * screen word, then, only when users exist, a packed auto-logoff word and each user's record. Both
 * readers append to the current list without clearing it, and the binary reader also overwrites
 * shared CommonConstants settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ClassList
{
    public class AccessLvlUserMGR
    {
        private ResourceManager userMgrResString;
        /// <summary>
        /// List order defines each user's AccessNumber and the order of records in both file
        /// formats.
        /// </summary>
        SortableBindingList<AccessLvlUser> userMgrList = new SortableBindingList<AccessLvlUser>();

        public AccessLvlUserMGR()
        {
            userMgrList = new SortableBindingList<AccessLvlUser>();
            userMgrResString = new ResourceManager(typeof(AccessLvlUserMGR));
        }
        ~AccessLvlUserMGR()
        {
            userMgrList.Clear();
            userMgrList = null;
        }

        /* Add a new user onto the user list */
        public void AddUser(CommonConstants.AccessLevelUserData pUserFormData)
        {
            AccessLvlUser tAddUser = new AccessLvlUser(pUserFormData);
            // TotalUsers is the count after this add, e.g. 3 existing users give 4.
            TotalUsers = userMgrList.Count + 1;
            // Overrides the _userID copied by the constructor, so a new user always gets the next
            // position number: with 3 users it becomes 4.
            tAddUser.AccessNumber = userMgrList.Count + 1;
            userMgrList.Add(tAddUser);
            DirtyFlag = true;
        }

        /* Access user user details from user mgr*/
        public SortableBindingList<AccessLvlUser> Username
        {
            get
            {
                // Builds a new list holding the same user objects: adding or removing on the
                // returned list leaves userMgrList unchanged, but editing a returned user edits
                // the stored one.
                SortableBindingList<AccessLvlUser> userAccessList = new SortableBindingList<AccessLvlUser>();
                for (int iCount = 0; iCount < userMgrList.Count; iCount++)
                {
                    userAccessList.Add(userMgrList[iCount]);
                }
                return userAccessList;
            }
        }

        /* Update an existing user with the edited information */
        public void EditAccessLvlUser(CommonConstants.AccessLevelUserData pUserFormData)
        {
            AccessLvlUser eUserinfo = new AccessLvlUser(pUserFormData);
            // Maps the 1-based ID to a list index, e.g. ID 2 gives index 1; an ID of 0 or above
            // the count gives an index outside the list. AccessNumber is not changed, so the user
            // keeps its position.
            int index = Convert.ToInt32(pUserFormData._userID - 1);
            userMgrList[index].AccessLVLUserName = pUserFormData._userName;
            userMgrList[index].AccessLvlPassword = pUserFormData._userPassword;
            userMgrList[index].AccessLevel = pUserFormData._userAccessLevel;
            userMgrList[index].AccessLVLDsc = pUserFormData._userDsc;
            DirtyFlag = true;
        }

        /* fill existing information for Delete User operation */
        public void DeleteAccessLvlUser(CommonConstants.AccessLevelUserData pUserFormData)
        {
            // Same ID-to-index mapping as in edit.
            int index = Convert.ToInt32(pUserFormData._userID - 1);
            userMgrList.RemoveAt(index);
            TotalUsers = userMgrList.Count;
            // Renumbers the users that remain so AccessNumber again equals position + 1: deleting
            // ID 2 from IDs 1, 2, 3 leaves IDs 1 and 2.
            for (int iCount = 0; iCount < userMgrList.Count; iCount++)
            {
                userMgrList[iCount].AccessNumber = iCount + 1;
            }
            DirtyFlag = true;
        }

        /* write User Management onto the binary file */
        public void WriteAccessLvlUserInfo(FileStream pFileStream)
        {
            ASCIIEncoding pEncoder;
            int iCount;
            pEncoder = new ASCIIEncoding();
            /*  Total no of users  */
            byte[] Totalusers = new byte[2];
            // Count is written as an unsigned 16-bit word; the reader takes exactly two bytes
            // here.
            Totalusers = CommonConstants.RawSerialize(Convert.ToUInt16(userMgrList.Count));
            pFileStream.Write(Totalusers, 0, Totalusers.Length);
            //Pad the Data to align with Word
            pFileStream.WriteByte(0x0);
            pFileStream.WriteByte(0x0);
            /* Home Screen Number */
            byte[] Homescrno = new byte[2];
            // Home screen number comes from shared CommonConstants state, not from this list.
            Homescrno = CommonConstants.RawSerialize(Convert.ToUInt16(CommonConstants._AccLvlHomScrNum));
            pFileStream.Write(Homescrno, 0, Homescrno.Length);
            //Write the User data if there are Entries
            if (userMgrList.Count > 0)
            {
                // Packs the auto-logoff settings into one word: the top bit is the enabled flag
                // and the low bits are the timeout. For example, enabled with timeout 30 gives (1
                // << 15) | 30 = 0x801E. A timeout above 32767 makes Convert.ToInt16 throw.
                short AutoLog_BitInfo = 0;
                short AutoLog_TimeOut = Convert.ToInt16(CommonConstants._AccLvlAutoLogOffTime);
                if (CommonConstants._AccLvlAutoLogOff == true)
                {
                    AutoLog_BitInfo = 1;
                }
                else
                {
                    AutoLog_BitInfo = 0;
                }
                UInt16 tempAutoOff = Convert.ToUInt16((AutoLog_BitInfo << 15) | (AutoLog_TimeOut));
                byte[] AutoLogOff = BitConverter.GetBytes(tempAutoOff);
                pFileStream.Write(AutoLogOff, 0, Homescrno.Length);
                // Users are written in list order, which the reader turns back into AccessNumber
                // values.
                for (iCount = 0; iCount < userMgrList.Count; iCount++)
                {
                    /* write each user information */
                    userMgrList[iCount].writeAccessLvlUserInfo(pFileStream);
                }
            }

        }

        /* read user management information form binary file */
        public void ReadAccessLvlUserInfo(FileStream pFileStream)
        {
            int iCount = 0;
            /* Read the total no of users */
            byte[] Totalusers = new byte[2];
            pFileStream.Read(Totalusers, 0, Totalusers.Length);
            // MAKEUSHORT rebuilds the 16-bit count from the two bytes written by RawSerialize.
            iCount = Convert.ToInt32(CommonConstants.MAKEUSHORT(Totalusers[0], Totalusers[1]));
            //Pad Data
            pFileStream.ReadByte();
            pFileStream.ReadByte();
            /* Read the home screen no */
            byte[] Homescrno = new byte[2];
            pFileStream.Read(Homescrno, 0, Homescrno.Length);
            // Overwrites the shared home screen number for the whole program.
            CommonConstants._AccLvlHomScrNum = Convert.ToInt32(CommonConstants.MAKEUSHORT(Homescrno[0], Homescrno[1]));
            //Read the User management if the user count is >0
            if (iCount > 0)
            {
                // When the count is zero, no auto-logoff word is present and the shared
                // auto-logoff settings keep their previous values.
                byte[] autoLogsOff = new byte[2];
                pFileStream.Read(autoLogsOff, 0, autoLogsOff.Length);
                UInt16 temp = BitConverter.ToUInt16(autoLogsOff, 0);
                // Masks the low 15 bits (0x7FFF) for the timeout and shifts out the top bit for
                // the flag, so 0x801E gives timeout 30 with auto-logoff enabled.
                CommonConstants._AccLvlAutoLogOffTime = Convert.ToInt16(temp & Convert.ToUInt16("0111111111111111", 2));
                Int16 Auto_LogOffBitInfo = Convert.ToInt16((temp & Convert.ToUInt16("1000000000000000", 2)) >> 15);
                if (Auto_LogOffBitInfo == 1)
                {
                    CommonConstants._AccLvlAutoLogOff = true;
                }
                else
                {
                    CommonConstants._AccLvlAutoLogOff = false;
                }
                ASCIIEncoding pEncoder = new ASCIIEncoding();
                for (int eCount = 0; eCount < iCount; eCount++)
                {
                    AccessLvlUser rUserAccessinfo  = new AccessLvlUser();
                    // Passing the loop index makes the loaded user's AccessNumber eCount + 1. Its
                    // description is rebuilt from the level rather than read from the file.
                    rUserAccessinfo.ReadAccessLvlUserInfo(pFileStream, eCount);
                    userMgrList.Add(rUserAccessinfo);
                }
            } // end of if
        } // End of ReadAccessLvlUserInfo

        /* User Information in XML format */

        /* Write the XML Data to file */
        public void WriteAccessLvlUserInfoXML(FileStream fStream)
        {
            // Derives the project data folder from the stream's file name with its extension
            // removed, plus the XProjectData folder name; the XML file lives there.
            FileInfo tempProjInf = new FileInfo(fStream.Name);
            string tempPrjName = fStream.Name.Remove(fStream.Name.LastIndexOf(tempProjInf.Extension));
            string filePath = tempPrjName + "\\" + CommonConstants.XProjectData + "\\";
            try
            {
                using (DataSet readXmlConvert = new DataSet())
                {
                    //read from template folder
                    string tempPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" +
                                      CommonConstants.AccessLvluserXML;
                    readXmlConvert.ReadXml(tempPath);
                    DataTable userRow = readXmlConvert.Tables["UInfo"];
                    userRow.Rows.Clear();

                    //now write to the file
                    string tempFilename = filePath + CommonConstants.AccessLvluserXML;
                    for (int iCount = 0; iCount < userMgrList.Count; iCount++)
                    {
                        DataRow tRow = userRow.NewRow();
                        // The ID column is the position number, which the XML reader later uses to
                        // look rows up.
                        tRow["ID"] = Convert.ToInt32(userMgrList[iCount].AccessNumber);
                        tRow["UsrNm"] = userMgrList[iCount].AccessLVLUserName;
                        tRow["Pwd"] = userMgrList[iCount].AccessLvlPassword;
                        tRow["AccLvl"] = userMgrList[iCount].AccessLevel;
                        tRow["Dsc"] = userMgrList[iCount].AccessLVLDsc;
                        userRow.Rows.Add(tRow);
                    }
                    // Writes the whole DataSet, template tables included, into the project data
                    // folder.
                    readXmlConvert.WriteXml(tempFilename);
                }
            }
            catch (Exception Ex)
            {
                // Any failure while reading the template or writing the file is logged with the
                // folder path and not rethrown, so the caller is not told that the save failed.
                string tempString = "Error occured for Access Level User Information";
                ExceptionLogger.log(Ex, tempString, "Access Lvl User Info Save Error", filePath);
            }
        }

        /* Read the XML Data from File */ 
        public void ReadAccessLvlUserInfoXML(FileStream pFilestream)
        {
            DataSet readUserXmlData = new DataSet();
            FileInfo tempProjInf = new FileInfo(pFilestream.Name);
            string tempPrjName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(tempProjInf.Extension));
            string filePath = tempPrjName + "\\" + CommonConstants.XProjectData + "\\";
            // With no XML file present, nothing is loaded and the list is left as it was.
            if (File.Exists(filePath + CommonConstants.AccessLvluserXML) == true)
            {
                readUserXmlData.ReadXml(filePath + CommonConstants.AccessLvluserXML);
                if (readUserXmlData.Tables.Contains("UInfo") == true)
                {
                    DataTable usertable = readUserXmlData.Tables["UInfo"];
                    try
                    {
                        // Rows are looked up by ID value from 1 to the row count, so users load in
                        // ID order, not file order. Only IDs in that range are found, and only the
                        // first row is used when an ID repeats.
                        for (int iCount = 1; iCount <= usertable.Rows.Count; iCount++)
                        {
                            DataRow[] usrrow = usertable.Select("ID='" + iCount.ToString() + "'");
                            if (usrrow.Length > 0)
                            {
                                AccessLvlUser userinfo = new AccessLvlUser();
                                // AccessNumber is taken from the file's ID column, not from the
                                // list position.
                                userinfo.AccessNumber = Convert.ToInt32(usrrow[0]["ID"]);
                                userinfo.AccessLVLUserName = Convert.ToString(usrrow[0]["UsrNm"]);
                                userinfo.AccessLvlPassword = Convert.ToString(usrrow[0]["Pwd"]);
                                userinfo.AccessLevel = Convert.ToInt32(usrrow[0]["AccLvl"]);
                                userinfo.AccessLVLDsc = Convert.ToString(usrrow[0]["Dsc"]);
                                userMgrList.Add(userinfo);
                            }
                        }
                        if (usertable != null)
                        {
                            usertable.Dispose();
                        }
                    }
                    catch (Exception Ex)
                    {
                        // A row that fails to convert stops the load, but users added before it
                        // stay in the list.
                        ExceptionLogger.Readlog(Ex, "Error occured during Access Lvl User Read operation", "Access Lvl User Read", filePath);
                    }
                } // End of Contains
            }
            if (readUserXmlData != null)
            {
                readUserXmlData.Dispose();
            }
        }

        /*
         * property which returns the DirtyFlag
        */
        public bool DirtyFlag
        {
            get { return userManagerDirtyFlag; }
            set { userManagerDirtyFlag = value; }
        }

        /*
         * property which returns the TotalUsers
        */
        public int TotalUsers
        {
            get { return userManagerTotalUsers; }
            set { userManagerTotalUsers = value; }
        }

        /*
         * property which returns the userMgrList
        */
        public SortableBindingList<AccessLvlUser> UserList
        {
            // Replacing the list through this setter does not recompute TotalUsers or set
            // DirtyFlag.
            get { return userMgrList; }
            set { userMgrList = value; }
        }

        /* Is the information changed */
        public bool IsFlagDirty()
        {
            // When the manager flag is clear, the first dirty user sets it and the scan stops.
            // Once true, it stays true until a caller resets DirtyFlag; nothing here clears the
            // users' own flags.
            if (DirtyFlag == false)
            {
                for (int i = 0; i < userMgrList.Count; i++)
                {
                    if (userMgrList[i].IsFlagDirty() == true)
                    {
                        DirtyFlag = true;
                        break;
                    }
                }
            }
            return DirtyFlag;
        }


        private bool userManagerDirtyFlag = false;
        private int userManagerTotalUsers = 0;

    }
}
