/*
 * Keeps an in-memory list of user accounts and saves or loads that list as a tagged binary file.
 * Each account holds profile fields, an access level, a type and six permission flags. UserManager
 * wraps each UserData in a User and stores them in one ArrayList. A user's position in that list
 * is the index used by EditUser, DeleteUser, GetUserData and the parallel column properties.
 * WriteUsersFile emits eight header records and then sixteen records per user through WriteData;
 * ReadUsersFile walks the same sequence through ReadData, matching fields by position rather than
 * by tag id.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Text;

namespace ClassList
{
	/// <summary>
	/// Holds one user's data; it is set only by the copying constructor or through
	/// UserdataProperty.
	/// </summary>
	public class User
	{
		private CommonConstants.UserData _userData;

	    /// <summary>
	    /// Leaves _userData at its default value until UserdataProperty assigns it.
	    /// </summary>
	    public User()
		{
		}

		/// <summary>
		/// Copies the sixteen fields one by one into _userData. A field added to UserData needs a
		/// line here too, or it stays at its default in every User built by AddUser, EditUser and
		/// ReadUsersFile.
		/// </summary>
		public User(CommonConstants.UserData pUserFormData)
		{
            _userData._userID = pUserFormData._userID;
            _userData._userName = pUserFormData._userName;
            _userData._userDescription = pUserFormData._userDescription;
            _userData._userPassword = pUserFormData._userPassword;
            _userData._userEmail = pUserFormData._userEmail;
            _userData._userTelephone = pUserFormData._userTelephone;
            _userData._userSecretQuestion = pUserFormData._userSecretQuestion;
            _userData._userAnswer = pUserFormData._userAnswer;
            _userData._userAccessLevel = pUserFormData._userAccessLevel;
            _userData._userType = pUserFormData._userType;
            _userData._userConfigure = pUserFormData._userConfigure;
            _userData._userExecute = pUserFormData._userExecute;
            _userData._userPermToDownload = pUserFormData._userPermToDownload;
            _userData._userPermToUpload = pUserFormData._userPermToUpload;
            _userData._userPermToConfLadderLogic = pUserFormData._userPermToConfLadderLogic;
            _userData._userPermToCreateNewProject = pUserFormData._userPermToCreateNewProject;
		}

        /// <summary>
        /// The getter returns the stored data as a single value, and the setter replaces it whole.
        /// </summary>
        public CommonConstants.UserData UserdataProperty
		{
			get
			{
				return _userData;
			}
			set
			{
				 _userData = value;
			}
		}
	}

	public class UserManager
	{
		/// <summary>
		/// Users in the order they were added or read. An entry's position is the index the other
		/// methods take, and every reader casts each element to User, so only User objects may be
		/// stored here.
		/// </summary>
		private ArrayList _userMgrList;

		/// <summary>
		/// Starts with an empty list, so TotalUsers is 0 and DirtyFlag is false until a change or a
		/// file read.
		/// </summary>
		public UserManager()
		{
			_userDataTemp = new CommonConstants.UserData();
			_userMgrList = new ArrayList();
			_UserMgrResString = new ResourceManager(typeof(UserManager));
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the manager, at a time the program does not
        /// control; it empties the list and drops the reference.
        /// </summary>
        ~UserManager()
		{
			_userMgrList.Clear();
			_userMgrList = null;
		}

        /// <summary>
        /// Appends at the end, so the new user's index is the old count, and TotalUsers is
        /// re-synced from the list. Example: with 3 users the new one gets index 3 and TotalUsers
        /// becomes 4.
        /// </summary>
        public void AddUser(CommonConstants.UserData pUserFormData)
        {
            User User = new User(pUserFormData);
            _userMgrList.Add(User);
            this.TotalUsers = _userMgrList.Count;
            DirtyFlag = true;
        }

        /// <summary>
        /// Removes the entry and inserts the new User at the same position, so the other users keep
        /// their indexes and the count, and hence TotalUsers, is unchanged. A pIndex outside
        /// 0..Count-1 makes RemoveAt throw ArgumentOutOfRangeException before anything changes.
        /// </summary>
        public void EditUser(int pIndex, CommonConstants.UserData pUserFormData)
        {
            User User = new User(pUserFormData);
            _userMgrList.RemoveAt(pIndex);
            _userMgrList.Insert(pIndex, User);
            DirtyFlag = true;
        }

        /// <summary>
        /// Removal shifts every later user down one place, so indexes taken earlier from FindUser
        /// or from the column lists are stale after this call.
        /// </summary>
        public void DeleteUser(int pIndex)
        {
            _userMgrList.RemoveAt(pIndex);
            this.TotalUsers = _userMgrList.Count;
            DirtyFlag = true;
        }

        /// <summary>
        /// Scans in order and returns the index of the first user whose name equals pName under
        /// ordinal, case-sensitive comparison, or -1 when none matches. With duplicate names the
        /// lowest index wins.
        /// </summary>
        public int FindUser(string pName)
        {
            for (int i = 0; i < _userMgrList.Count; i++)
            {
                if (((User)_userMgrList[i]).UserdataProperty._userName == pName)
                    return i;
            }
            return (-1);
        }

        /// <summary>
        /// Same scan on the numeric ID. Nothing enforces unique IDs, so the first match is
        /// returned, and -1 means no match.
        /// </summary>
        public int FindUser(int pID)
        {
            for (int i = 0; i < _userMgrList.Count; i++)
            {
                if (((User)_userMgrList[i]).UserdataProperty._userID == pID)
                    return i;
            }
            return (-1);
        }

        /// <summary>
        /// Builds a fresh list on every read, one name per user in list order, so element i lines
        /// up with GetUserData(i). Adding to or removing from the returned list does not change the
        /// stored users.
        /// </summary>
        public ArrayList UserName
        {
            get
            {
                ArrayList newList = new ArrayList();

                for (int i = 0; i < _userMgrList.Count; i++)
                    newList.Add(((User)_userMgrList[i]).UserdataProperty._userName);
                return newList;
            }
        }

        /// <summary>
        /// User types as a parallel column, index-aligned with UserName and rebuilt on every get.
        /// </summary>
        public ArrayList UserType
        {
            get
            {
                ArrayList newList = new ArrayList();

                for (int i = 0; i < _userMgrList.Count; i++)
                    newList.Add(((User)_userMgrList[i]).UserdataProperty._userType);
                return newList;
            }
        }

        /// <summary>
        /// Access levels as a parallel column, index-aligned with UserName and rebuilt on every
        /// get.
        /// </summary>
        public ArrayList UserAccessLevel
        {
            get
            {
                ArrayList newList = new ArrayList();

                for (int i = 0; i < _userMgrList.Count; i++)
                    newList.Add(((User)_userMgrList[i]).UserdataProperty._userAccessLevel);
                return newList;
            }
        }

        /// <summary>
        /// User IDs as boxed ints, index-aligned with the other columns.
        /// </summary>
        public ArrayList UserIDList
        {
            get
            {
                ArrayList newList = new ArrayList();

                for (int i = 0; i < _userMgrList.Count; i++)
                    newList.Add(((User)_userMgrList[i]).UserdataProperty._userID);
                return newList;
            }
        }

        /// <summary>
        /// Returns one six-byte array per user, index-aligned with the other columns. The slots are
        /// fixed: 0 configure, 1 execute, 2 upload, 3 download, 4 ladder-logic configuration, 5
        /// create new project. Each slot holds that right's AdditionalRights value or NORIGHTS.
        /// Example: a user with only execute and download set yields NORIGHTS, CANEXECUTE,
        /// NORIGHTS, CANDOWNLOAD, NORIGHTS, NORIGHTS.
        /// </summary>
        public ArrayList UserAdditionalRights
        {
            get
            {
                ArrayList newList = new ArrayList();
                byte[] rights;

                for (int i = 0; i < _userMgrList.Count; i++)
                {
                    // A new array is needed for each user because the list stores references;
                    // reusing one array would make every entry show the last user's rights.
                    rights = new byte[6];
                    if (((User)_userMgrList[i]).UserdataProperty._userConfigure)
                        rights[0] = Convert.ToByte(AdditionalRights.CANCONFIGURE);
                    else
                        rights[0] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    if (((User)_userMgrList[i]).UserdataProperty._userExecute)
                        rights[1] = Convert.ToByte(AdditionalRights.CANEXECUTE);
                    else
                        rights[1] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    if (((User)_userMgrList[i]).UserdataProperty._userPermToUpload)
                        rights[2] = Convert.ToByte(AdditionalRights.CANUPLOAD);
                    else
                        rights[2] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    if (((User)_userMgrList[i]).UserdataProperty._userPermToDownload)
                        rights[3] = Convert.ToByte(AdditionalRights.CANDOWNLOAD);
                    else
                        rights[3] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    if (((User)_userMgrList[i]).UserdataProperty._userPermToConfLadderLogic)
                        rights[4] = Convert.ToByte(AdditionalRights.CANCONFIGURELADDERLOGIC);
                    else
                        rights[4] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    if (((User)_userMgrList[i]).UserdataProperty._userPermToCreateNewProject)
                        rights[5] = Convert.ToByte(AdditionalRights.CANCREATENEWPROJECT);
                    else
                        rights[5] = Convert.ToByte(AdditionalRights.NORIGHTS);
                    newList.Add(rights);
                }

                return newList;
            }
        }

        /// <summary>
        /// An index outside 0..Count-1 makes the ArrayList indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CommonConstants.UserData GetUserData(int puserindex)
		{
			return ((User)_userMgrList[puserindex]).UserdataProperty;
		}

        /// <summary>
        /// Loads Users.dat and appends each record to the list without clearing it first. The
        /// header read sets the user count that bounds the loop. FileMode.Open throws
        /// FileNotFoundException if the file does not exist.
        /// </summary>
        public void ReadUsersFile()
        {
            FileStream Fp = null;

            Fp = new FileStream(FileType, FileMode.Open, FileAccess.Read);
            Fp.Seek(0, SeekOrigin.Begin);
            ReadUsersFileHeader(Fp);
            try
            {
                // The loop bound comes from the header's total-users record, not from the file
                // length.
                for (int i = 0; i < _userManagerTotalUsers; i++)
                {
                    // Values are assigned by position, since ReadData does not use the tag id to
                    // pick a field. This sequence must therefore match the WriteData calls in
                    // WriteUsersFile one for one.
                    _userDataTemp._userID = Convert.ToInt32(ReadData(Fp));
                    _userDataTemp._userName = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userDescription = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userPassword = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userEmail = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userTelephone = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userSecretQuestion = Convert.ToString(ReadData(Fp));
                    _userDataTemp._userAnswer = Convert.ToString(ReadData(Fp));
                    // Access level and user type are written as BYTE records, so ReadData returns
                    // a byte for each.
                    _userDataTemp._userAccessLevel = Convert.ToByte(ReadData(Fp));
                    _userDataTemp._userType = Convert.ToByte(ReadData(Fp));
                    _userDataTemp._userConfigure = Convert.ToBoolean(ReadData(Fp));
                    _userDataTemp._userExecute = Convert.ToBoolean(ReadData(Fp));
                    _userDataTemp._userPermToUpload = Convert.ToBoolean(ReadData(Fp));
                    _userDataTemp._userPermToDownload = Convert.ToBoolean(ReadData(Fp));
                    _userDataTemp._userPermToConfLadderLogic = Convert.ToBoolean(ReadData(Fp));
                    _userDataTemp._userPermToCreateNewProject = Convert.ToBoolean(ReadData(Fp));
                    // The User constructor copies the scratch fields, which lets the next pass
                    // overwrite _userDataTemp.
                    User User = new User(_userDataTemp);
                    _userMgrList.Add(User);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether the loop finishes or stops on an exception. Any failure inside the
                // loop, such as a truncated file, ends reading, and the users read so far stay in
                // the list.
                Fp.Close();
            }
        }

        /// <summary>
        /// Consumes the eight header records in the order WriteUsersFileHeader writes them.
        /// Signature, file type, product, major, minor and build are read and discarded, the
        /// seventh record sets the user count, and the CRC record is read only to move past it.
        /// Example: a file saved with 2 users sets _userManagerTotalUsers to 2.
        /// </summary>
        public void ReadUsersFileHeader(FileStream fp)
        {
            for (int i = 0; i < 6; i++)
                ReadData(fp);
            _userManagerTotalUsers = Convert.ToInt32(ReadData(fp));
            ReadData(fp);
        }

        /// <summary>
        /// Reads one tagged record: a 4-byte tag id, a 1-byte type, then a payload sized by the
        /// type, returned boxed. STRING has a length byte followed by that many UTF-16 bytes, BYTE
        /// and BOOLEAN take one byte, SHORT and USHORT two, INT and UINT four. A type matching none
        /// of these reads no payload and returns a new plain object.
        /// </summary>
        public Object ReadData(FileStream fp)
        {
            byte[] str = new byte[4];
            byte[] shortstr = new byte[2];
            byte[] hexstring;
            int tagid;
            byte tagtype, length;
            object tagvalue = new object();

            // Default UnicodeEncoding is little-endian UTF-16 with no byte-order mark, the same
            // form WriteData encodes.
            UnicodeEncoding Encoding = new UnicodeEncoding();
            fp.Read(str, 0, 4);
            // The tag id is decoded but never consulted; only the type byte decides what follows.
            tagid = CommonConstants.MAKEINT(str);
            // At end of stream ReadByte returns -1, and Convert.ToByte throws OverflowException,
            // which ends ReadUsersFile's loop through its catch.
            tagtype = Convert.ToByte(fp.ReadByte());
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.STRING))
            {
                // The length is a byte count, not a character count: "abc" is stored as 6 followed
                // by six bytes, since each UTF-16 code unit takes two.
                length = Convert.ToByte(fp.ReadByte());
                hexstring = new byte[length];
                fp.Read(hexstring, 0, length);
                tagvalue = Encoding.GetString(hexstring);
            }
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.BYTE))
                tagvalue = Convert.ToByte(fp.ReadByte());
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.SHORT))
            {
                fp.Read(shortstr, 0, 2);
                tagvalue = CommonConstants.MAKEWORD(shortstr[0], shortstr[1]);
            }
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.USHORT))
            {
                fp.Read(shortstr, 0, 2);
                tagvalue = CommonConstants.MAKEWORD(shortstr[0], shortstr[1]);
            }
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.INT))
            {
                fp.Read(str, 0, 4);
                tagvalue = CommonConstants.MAKEINT(str);
            }
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.UINT))
            {
                fp.Read(str, 0, 4);
                tagvalue = CommonConstants.MAKEINT(str);
            }
            // Convert.ToBoolean on the byte read gives true for any nonzero value.
            if (tagtype == Convert.ToByte(FileConstants.TypeConstants.BOOLEAN))
                tagvalue = Convert.ToBoolean(fp.ReadByte());
            return tagvalue;
        }

        /// <summary>
        /// Writes the header first because WriteUsersFileHeader sets _userManagerTotalUsers from
        /// the list's current count, and this loop uses that count. Without the header call the
        /// loop would use whatever count was last stored. FileMode.Create replaces any existing
        /// Users.dat.
        /// </summary>
        public void WriteUsersFile()
        {
            FileStream Fp = null;

            Fp = new FileStream(FileType, FileMode.Create, FileAccess.Write);
            WriteUsersFileHeader(Fp);

            for (int i = 0; i < _userManagerTotalUsers; i++)
            {
                // Sixteen records per user in a fixed order. ReadUsersFile reads them back by
                // position, so any reorder, insertion or removal here must be mirrored there.
                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.USERID),
                               Convert.ToByte(FileConstants.TypeConstants.INT),
                               ((User)_userMgrList[i]).UserdataProperty._userID);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.USERNAME),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userName);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.DESCRIPTION),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userDescription);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.PASSWORD),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userPassword);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.EMAIL),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userEmail);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.TELNO),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userTelephone);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.SECRETQUES),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userSecretQuestion);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.ANSWER),
                               Convert.ToByte(FileConstants.TypeConstants.STRING),
                               ((User)_userMgrList[i]).UserdataProperty._userAnswer);

                // Access level and user type go out as BYTE records, so their values must fit
                // 0..255 or Convert.ToByte throws.
                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.ACCESSLEVEL),
                               Convert.ToByte(FileConstants.TypeConstants.BYTE),
                               ((User)_userMgrList[i]).UserdataProperty._userAccessLevel);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.USERTYPE),
                               Convert.ToByte(FileConstants.TypeConstants.BYTE),
                               ((User)_userMgrList[i]).UserdataProperty._userType);

                // Permission flags are BOOLEAN records, written as 1 for true and 0 for false.
                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANCONFIGURE),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userConfigure);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANEXECUTE),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userExecute);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANUPLOAD),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userPermToUpload);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANDOWNLOAD),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userPermToDownload);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANCONFIGURELADDERLOGIC),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userPermToConfLadderLogic);

                WriteData(Fp, Convert.ToInt32(FileConstants.UserFileConstants.CANCREATENEWPROJECT),
                               Convert.ToByte(FileConstants.TypeConstants.BOOLEAN),
                               ((User)_userMgrList[i]).UserdataProperty._userPermToCreateNewProject);
            }
            Fp.Close();
        }

        /// <summary>
        /// Refreshes _userManagerTotalUsers from the list before writing, so the stored count
        /// matches the user blocks that follow. Example: with 5 users in the list, TOTALUSERS holds
        /// 5 and WriteUsersFile writes 5 blocks.
        /// </summary>
        public void WriteUsersFileHeader(FileStream fp)
        {
            _userManagerTotalUsers = Convert.ToInt32(_userMgrList.Count);

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.SIGNATURE),
                           Convert.ToByte(FileConstants.TypeConstants.STRING),
                           Signature);

            // The file name doubles as the file-type string.
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.FILETYPE),
                           Convert.ToByte(FileConstants.TypeConstants.STRING),
                           FileType);

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.PRODUCT),
                           Convert.ToByte(FileConstants.TypeConstants.STRING),
                           Product);

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.MAJORVERSION),
                           Convert.ToByte(FileConstants.TypeConstants.BYTE),
                           MajorVersion);

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.MINORVERSION),
                           Convert.ToByte(FileConstants.TypeConstants.BYTE),
                           MinorVersion);

            // Build goes out as a two-byte SHORT record.
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.BUILD),
                           Convert.ToByte(FileConstants.TypeConstants.SHORT),
                           Build);

            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.TOTALUSERS),
                           Convert.ToByte(FileConstants.TypeConstants.INT),
                           _userManagerTotalUsers);

            // ReadUsersFileHeader reads this record only to skip past it.
            WriteData(fp, Convert.ToInt32(FileConstants.FileHeaderConstants.CRC),
                           Convert.ToByte(FileConstants.TypeConstants.BYTE),
                           CRC);
        }

        /// <summary>
        /// Writes one tagged record, the reverse of ReadData: the 4-byte tag id from BREAKINT, the
        /// type byte, then a payload chosen by pTagType. A STRING's encoded size must fit in the
        /// one length byte, 0..255, which is at most 127 basic-plane characters; otherwise
        /// Convert.ToByte throws OverflowException.
        /// </summary>
        public void WriteData(FileStream fp, int pTagID, byte pTagType, Object pTagValue)
        {
            byte[] header = new byte[4];
            byte[] shortheader = new byte[2];
            byte[] hexstring = new byte[8];

            UnicodeEncoding Encoding = new UnicodeEncoding();
            CommonConstants.BREAKINT(header, pTagID);
            fp.Write(header, 0, 4);
            if (pTagType == Convert.ToByte(FileConstants.TypeConstants.STRING))
            {
                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.STRING));
                // Example: "Admin" encodes to 10 bytes, so the length byte is 10 and ten bytes
                // follow.
                fp.WriteByte(Convert.ToByte(Encoding.GetByteCount(Convert.ToString(pTagValue))));
                hexstring = new byte[Encoding.GetByteCount(Convert.ToString(pTagValue))];
                hexstring = Encoding.GetBytes(Convert.ToString(pTagValue));
                fp.Write(hexstring, 0, Encoding.GetByteCount(Convert.ToString(pTagValue)));
            }
            else
                if (pTagType == Convert.ToByte(FileConstants.TypeConstants.BYTE))
                {
                    fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.BYTE));
                    fp.WriteByte(Convert.ToByte(pTagValue));
                }
                else
                    if (pTagType == Convert.ToByte(FileConstants.TypeConstants.SHORT))
                    {
                        fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.SHORT));
                        // Both SHORT and USHORT pass through Convert.ToInt16, so only
                        // -32768..32767 is accepted; BREAKWORD fills the two bytes written.
                        CommonConstants.BREAKWORD(shortheader, Convert.ToInt16(pTagValue));
                        fp.Write(shortheader, 0, 2);
                    }
                    else
                        if (pTagType == Convert.ToByte(FileConstants.TypeConstants.USHORT))
                        {
                            fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.USHORT));
                            CommonConstants.BREAKWORD(shortheader, Convert.ToInt16(pTagValue));
                            fp.Write(shortheader, 0, 2);
                        }
                        else
                            if (pTagType == Convert.ToByte(FileConstants.TypeConstants.INT))
                            {
                                fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.INT));
                                // INT and UINT share the four-byte BREAKINT layout, so UINT values
                                // above Int32.MaxValue make Convert.ToInt32 throw.
                                CommonConstants.BREAKINT(header, Convert.ToInt32(pTagValue));
                                fp.Write(header, 0, 4);
                            }
                            else
                                if (pTagType == Convert.ToByte(FileConstants.TypeConstants.UINT))
                                {
                                    fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.UINT));
                                    CommonConstants.BREAKINT(header, Convert.ToInt32(pTagValue));
                                    fp.Write(header, 0, 4);
                                }
                                else
                                    if (pTagType == Convert.ToByte(FileConstants.TypeConstants.LONG))
                                        fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.LONG));
                                    else
                                        if (pTagType == Convert.ToByte(FileConstants.TypeConstants.ULONG))
                                            fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.ULONG));
                                        else
                                        {
                                            // Every type not matched above lands here as a
                                            // one-byte BOOLEAN: true becomes 1 and false becomes
                                            // 0.
                                            fp.WriteByte(Convert.ToByte(FileConstants.TypeConstants.BOOLEAN));
                                            fp.WriteByte(Convert.ToByte(pTagValue));
                                        }
        }

		// user manager data members
		private string Signature = "Configuration Software";
		/// <summary>
		/// Serves both as the path for reading and writing and as the FILETYPE header string. As a
		/// relative path it resolves against the current working directory.
		/// </summary>
		private string FileType = "Users.dat";
		private string Product = "Prizm";
		/// <summary>
		/// Header values; ReadUsersFileHeader discards them without checking, so files holding
		/// other values still load.
		/// </summary>
		private byte MajorVersion = 4;
		private byte MinorVersion = 0;
		private short Build = 0;
		private byte CRC = 0;

		/// <summary>
		/// Scratch record that ReadUsersFile fills field by field before building each User.
		/// </summary>
		private CommonConstants.UserData _userDataTemp;
		/// <summary>
		/// Shared user count. AddUser and DeleteUser set it from the list, the header writer resets
		/// it from the list, and the header reader overwrites it with the file's count.
		/// </summary>
		private int _userManagerTotalUsers = 0;
		/// <summary>
		/// Set true by AddUser, EditUser and DeleteUser; the file methods here leave it unchanged.
		/// </summary>
		private bool _userManagerDirtyFlag = false;

		private ResourceManager _UserMgrResString;


		// user manager member functions
        public bool DirtyFlag
		{
			get
			{
				return _userManagerDirtyFlag;
			}
			set
			{
				 _userManagerDirtyFlag = value;
			}
		}

		/// <summary>
		/// Setting this changes only the stored number; the list is not resized.
		/// </summary>
		public int TotalUsers
		{
			get
			{
				return _userManagerTotalUsers;
			}
			set
			{
				 _userManagerTotalUsers = value;
			}
		}

		/// <summary>
		/// Exposes the live list, not a copy. Changes made through it bypass TotalUsers and
		/// DirtyFlag, though WriteUsersFileHeader re-reads the count before saving.
		/// </summary>
		public ArrayList UserList
		{
			get
			{
				return _userMgrList;
			}
			set
			{
				 _userMgrList = value;
			}
		}
	}
}
