using System;
using System.Text;
using System.IO;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ClassList
{
    public class AccessLvlUser
    {
        private int _accessID;       // private member to store variable AccessNumber
        private int _userAccessLevel;         // private member to store variable AccessLevel
        private string _AccessLvluserName;        // private member to store variable AccessUserName
        private string _AccessLvlPassword;        // private member to store variable AccessPassword

        private string _AccessLvlDsc;     // private member to store variable AccessDsc
        private bool _AccessLvlDirtyFlag = false; //DirtyFlag indicator

        /* Default constructor */
        public AccessLvlUser()
        {
              _accessID = 0;
              _AccessLvluserName = string.Empty;
              _AccessLvlPassword = string.Empty;
              _userAccessLevel  = 0;
        }

        /* Parameterised constructor */
        public AccessLvlUser(CommonConstants.AccessLevelUserData pUserFormData)
        {
            _accessID = pUserFormData._userID;
            _AccessLvluserName = pUserFormData._userName;
            _AccessLvlPassword = pUserFormData._userPassword;
            _userAccessLevel = pUserFormData._userAccessLevel;
            _AccessLvlDsc = pUserFormData._userDsc;
        }

        /*
         * property which returns the Access Lvl User Information No
        */
        public int AccessNumber
        {
            get { return _accessID; }
            set { _accessID = value; }
        }

        /*
         * property which returns the Access Lvl User Information Level
        */
        public int AccessLevel
        {
            get { return _userAccessLevel; }
            set { _userAccessLevel = value; }
        }

        /*
         * property which returns the Acces Level User Name
        */
        public string AccessLVLUserName
        {
            get { return _AccessLvluserName; }
            set { _AccessLvluserName = value; }
        }

        /*
         * property which returns the Acces Level Password
         */
        public string AccessLvlPassword
        {
            get { return _AccessLvlPassword; }
            set { _AccessLvlPassword = value; }
        }

        /*
         * property which returns the Acces Level User Description
         */
        public string AccessLVLDsc
        {
            get { return _AccessLvlDsc; }
            set { _AccessLvlDsc = value; }
        }

        /*
         * property which returns the DirtyFlag
         */
        public bool DirtyFlag
        {
            get { return _AccessLvlDirtyFlag; }
            set { _AccessLvlDirtyFlag = value; }
        }

        /* Is the information changed */
        public bool IsFlagDirty()
        {
            return DirtyFlag;
        } 

        /* Write the information in binary file */
        public void writeAccessLvlUserInfo(FileStream pFileStream)
        {
            ASCIIEncoding pEncoder = new ASCIIEncoding();
            /*  UserName Length */
            pFileStream.WriteByte(Convert.ToByte(_AccessLvluserName.Length));
            pFileStream.WriteByte(0x0);
            pFileStream.WriteByte(0x0);
            /* Split the user name length into a word */
            byte[] bytePoint = new byte[2];
            short nameLength = Convert.ToInt16(_AccessLvluserName.Length);
            CommonConstants.BREAKWORD(bytePoint, nameLength);
            /* Write the user name as binary data onto the file */
            pFileStream.Write(pEncoder.GetBytes(_AccessLvluserName), 0, pEncoder.GetBytes(_AccessLvluserName).Length);
            string paddedPassword = _AccessLvlPassword;
            while (paddedPassword.Length < 12)
            {
                paddedPassword = paddedPassword + "\0";
            }
            /*  Password Length */
            pFileStream.WriteByte(Convert.ToByte(paddedPassword.Length));
            pFileStream.WriteByte(0x0);
            pFileStream.WriteByte(0x0);
            /* Split the password length into a word */
            bytePoint = new byte[2];
            nameLength = Convert.ToInt16(paddedPassword.Length);
            CommonConstants.BREAKWORD(bytePoint, nameLength);
            /* Write the  password as binary data onto the file */
            pFileStream.Write(pEncoder.GetBytes(paddedPassword), 0, pEncoder.GetBytes(paddedPassword).Length); 
            /* Write the access level */
            byte[] passLvl = new byte[2];
            passLvl = CommonConstants.RawSerialize(Convert.ToUInt16(_userAccessLevel));
            pFileStream.Write(passLvl, 0, passLvl.Length);
            /* padding bytes */
            pFileStream.WriteByte(0x0);
            pFileStream.WriteByte(0x0);
        }

        /*  Read the information from the binary file */
        public void ReadAccessLvlUserInfo(FileStream pFileStream, int userCount)
        {
            ASCIIEncoding pEncoder = new ASCIIEncoding();
            /* Read the user name length */
            int ncharacter = pFileStream.ReadByte();
            pFileStream.ReadByte();
            pFileStream.ReadByte();
            byte[] byt = new byte[ncharacter];
            pFileStream.Read(byt, 0, byt.Length);
            AccessLVLUserName = pEncoder.GetString(byt, 0, byt.Length);
            /* Read the Password length */
            ncharacter = pFileStream.ReadByte();
            pFileStream.ReadByte();
            pFileStream.ReadByte();
            byt = new byte[ncharacter];
            pFileStream.Read(byt, 0, byt.Length);
            AccessLvlPassword = pEncoder.GetString(byt, 0, byt.Length);
            byt = new byte[2];
            pFileStream.Read(byt, 0, byt.Length);
            _userAccessLevel = Convert.ToInt32(CommonConstants.MAKEUSHORT(byt[0], byt[1]));
            //Padded bytes.
            pFileStream.ReadByte();
            pFileStream.ReadByte();
            //Access permission
            if (AccessLevel == 0)
            {
                AccessLVLDsc = "This user can access screens having Access Level 0.     ";
            }
            else
            {
                AccessLVLDsc = "This user can access screens having Access Level 0 to " + AccessLevel +  ".     ";
            }
            AccessNumber = userCount + 1;
        }
    }
}
