/*
 * Holds the project's email settings and its list of Email entries, and loads and saves them as a
 * packed binary stream and as XML datasets. Each of the port, server, user name and password
 * settings is either a literal value or a tag reference, chosen by a flag. Tag IDs are matched
 * against IDs supplied from outside and receive 6-byte direct and indirect address arrays, which
 * Write then emits. Per-email work (screen tags, contacts, body addresses, compile errors, reading
 * and writing) is passed to the Email at a given list index or with a given name. The
 * contact-group DataSet loaded by ReadXML is kept and handed to every Email.Write call. Compile
 * checks the settings for missing tags or empty values and gathers every email's own errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// Owns one list of Email objects and one set of connection settings. Callers look emails up by
    /// name, by number or by list index depending on the method, so the same email can be reached
    /// in three ways.
    /// </summary>
    public class EmailManager
    {

        /// <summary>
        /// Literal outgoing port, used only when the matching Type flag is false; Compile treats 0
        /// as not set.
        /// </summary>
        private int _emailMngrOutGoingServerPortNo;
        /// <summary>
        /// Tag IDs start at CommonConstants.DefaultRegTagId and are compared against it in Compile
        /// to detect an unassigned tag.
        /// </summary>
        private int _emailMngrOutGoingServerPortNoTagID;
        private string _emailMngrOutGoingServerSMTP;
        private int _emailMngrOutGoingServerSMTPTagID;
        private string _emailMngrUserName;
        private int _emailMngrUserNameTagID;
        private string _emailMngrPassword;
        private int _emailMngrPasswordTagID;
        private int _emailMngrScreenNumberToSendTagID;
        private int _emailMngrTriggerEmailSendTagID;
        private int _emailMngrSendingStatusTagID;

        /// <summary>
        /// When a flag is true the setting is taken from a tag (its addresses are read and
        /// written), and when false the literal value is stored instead.
        /// </summary>
        private bool _emailMngrOutGoingServerPortNoType;
        private bool _emailMngrOutGoingServerSMTPType;
        private bool _emailMngrUserNmType;
        private bool _emailMngrPasswordType;

        /// <summary>
        /// Display names of the tags, only copied in and out through EmailConfigInfo.
        /// </summary>
        private string _emailMngrOutGoingServerPortNoTagName;
        private string _emailMngrOutGoingServerSMTPTagName;
        private string _emailMngrUserNameTagName;
        private string _emailMngrPasswordTagName;
        private string _emailMngrScreenNumberToSendTagName;
        private string _emailMngrTriggerEmailSendTagName;
        private string _emailMngrSendingStatusTagName;

        /// <summary>
        /// Six-byte indirect addresses, filled by AssignInDirectTagAddressBytesForEmail or by Read,
        /// and written out by Write.
        /// </summary>
        private byte[] _emailMngrOutGoingServerPortNoTagInDirectAddress;
        private byte[] _emailMngrOutGoingServerSMTPTagInDirectAddress;
        private byte[] _emailMngrUserNameTagInDirectAddress;
        private byte[] _emailMngrPasswordTagInDirectAddress;
        private byte[] _emailMngrScreenNumberToSendTagInDirectAddress;
        private byte[] _emailMngrTriggerEmailSendTagInDirectAddress;
        private byte[] _emailMngrSendingStatusTagInDirectAddress;

        /// <summary>
        /// Six-byte direct addresses, filled by AssignDirectTagAddressBytesForEmail or by Read, and
        /// written out by Write.
        /// </summary>
        private byte[] _emailMngrOutGoingServerPortNoTagDirectAddress;
        private byte[] _emailMngrOutGoingServerSMTPTagDirectAddress;
        private byte[] _emailMngrUserNameTagDirectAddress;
        private byte[] _emailMngrPasswordTagDirectAddress;
        private byte[] _emailMngrScreenNumberToSendTagDirectAddress;
        private byte[] _emailMngrTriggerEmailSendTagDirectAddress;
        private byte[] _emailMngrSendingStatusTagDirectAddress;

        /// <summary>
        /// These settings get no value in the constructor, so ints start at 0 and strings at null
        /// until SetEmailConfiguration sets them.
        /// </summary>
        private int _emailMngrSecurityIndex;

        private int _emailMngrGatewayPortIndex;
        private int _emailMngrCOMPortNumber;
        private int _emailMngrCOMPortNumberTagID;
        private string _emailMngrCOMPortNumberTagName;
        private string _emailMngrAPNName;
        private int _emailMngrAPNNameTagID;
        private string _emailMngrAPNNameTagName;

        /// <summary>
        /// Every per-email method searches this list; its order is the index used by the screen
        /// methods.
        /// </summary>
        private List<Email> _emailMngrListOfEmails;
        /// <summary>
        /// Replaced wholesale by ReadXML with the whole email dataset; its fourth table is what
        /// GetContactGroups returns.
        /// </summary>
        private DataSet _emailMngrContactGroups;
        private DataTable _emailMngrContactGroupsTable;

        #region constructor

        /// <summary>
        /// Puts every tag in the unassigned state and every literal in the empty state, so that
        /// Compile on a fresh instance with emails reports every required setting.
        /// </summary>
        public EmailManager()
        {
            _emailMngrOutGoingServerPortNo = 0;
            _emailMngrOutGoingServerPortNoTagID = CommonConstants.DefaultRegTagId;
            _emailMngrOutGoingServerSMTP = "";
            _emailMngrOutGoingServerSMTPTagID = CommonConstants.DefaultRegTagId;
            _emailMngrUserName = "";
            _emailMngrUserNameTagID = CommonConstants.DefaultRegTagId;
            _emailMngrPassword = "";
            _emailMngrPasswordTagID = CommonConstants.DefaultRegTagId;
            _emailMngrScreenNumberToSendTagID = CommonConstants.DefaultRegTagId;
            _emailMngrTriggerEmailSendTagID = CommonConstants.DefaultRegTagId;
            _emailMngrSendingStatusTagID = CommonConstants.DefaultRegTagId;

            _emailMngrOutGoingServerPortNoType = false;
            _emailMngrUserNmType = false;
            _emailMngrOutGoingServerSMTPType = false;
            _emailMngrPasswordType = false;

            _emailMngrOutGoingServerPortNoTagName = CommonConstants.DefaultRegTagName;
            _emailMngrOutGoingServerSMTPTagName = CommonConstants.DefaultRegTagName;
            _emailMngrUserNameTagName = CommonConstants.DefaultRegTagName;
            _emailMngrPasswordTagName = CommonConstants.DefaultRegTagName;
            _emailMngrScreenNumberToSendTagName = CommonConstants.DefaultRegTagName;
            _emailMngrTriggerEmailSendTagName = CommonConstants.DefaultRegTagName;
            _emailMngrSendingStatusTagName = CommonConstants.DefaultRegTagName;

            // Six bytes each because Read fills exactly six bytes into these arrays in place, so
            // they must exist before Read is called.
            _emailMngrOutGoingServerPortNoTagDirectAddress = new byte[6];
            _emailMngrOutGoingServerSMTPTagDirectAddress = new byte[6];
            _emailMngrUserNameTagDirectAddress = new byte[6];
            _emailMngrPasswordTagDirectAddress = new byte[6];
            _emailMngrScreenNumberToSendTagDirectAddress = new byte[6];
            _emailMngrTriggerEmailSendTagDirectAddress = new byte[6];
            _emailMngrSendingStatusTagDirectAddress = new byte[6];

            _emailMngrOutGoingServerPortNoTagInDirectAddress = new byte[6];
            _emailMngrOutGoingServerSMTPTagInDirectAddress = new byte[6];
            _emailMngrUserNameTagInDirectAddress = new byte[6];
            _emailMngrPasswordTagInDirectAddress = new byte[6];
            _emailMngrScreenNumberToSendTagInDirectAddress = new byte[6];
            _emailMngrTriggerEmailSendTagInDirectAddress = new byte[6];
            _emailMngrSendingStatusTagInDirectAddress = new byte[6];

            _emailMngrListOfEmails = new List<Email>();
            _emailMngrContactGroups = new DataSet();
            _emailMngrContactGroupsTable = new DataTable();
        }

        #endregion

        #region destructor

        ~EmailManager()
        {

        }

        #endregion

        #region public functions

        /// <summary>
        /// Copies the scalar settings (values, tag IDs, type flags, tag names, index and COM/APN
        /// fields) into a new EmailConfigInfo; the address arrays and the email list are not part
        /// of it.
        /// </summary>
        public EmailConfigInfo GetEmailConfiguration()
        {
            EmailConfigInfo emConIn = new EmailConfigInfo()
            {
                OutGoingServerPortNo = this.OutGoingServerPortNo,
                OutGoingServerPortNoTagID = this.OutGoingServerPortNoTagID,
                OutGoingServerSMTP = this.OutGoingServerSMTP,
                OutGoingServerSMTPTagID = this.OutGoingServerSMTPTagID,
                UserName = this.UserName,
                UserNameTagID = this.UserNameTagID,
                Password = this.Password,
                PasswordTagID = this.PasswordTagID,
                ScreenNumberToSendTagID = this.ScreenNumberToSendTagID,
                TriggerEmailSendTagID = this.TriggerEmailSendTagID,
                SendingStatusTagID = this.SendingStatusTagID,

                OutGoingServerPortNoType = this.OutGoingServerPortNoType,
                UserNmType = this.UserNmType,
                OutGoingServerSMTPType = this.OutGoingServerSMTPType,
                PasswordType = this.PasswordType,

                OutGoingServerPortNoTagName = this.OutGoingServerPortNoTagName,
                OutGoingServerSMTPTagName = this.OutGoingServerSMTPTagName,
                UserNameTagName = this.UserNameTagName,
                PasswordTagName = this.PasswordTagName,
                ScreenNumberToSendTagName = this.ScreenNumberToSendTagName,
                TriggerEmailSendTagName = this.TriggerEmailSendTagName,
                SendingStatusTagName = this.SendingStatusTagName,

                SecurityIndex = this.SecurityIndex,
                GatewayPortIndex = this.GatewayPortIndex,

                COMPortNumber = this.COMPortNumber,
                COMPortNumberTagID = this.COMPortNumberTagID,
                COMPortNumberTagName = this.COMPortNumberTagName,

                APNName = this.APNName,
                APNNameTagID = this.APNNameTagID,
                APNNameTagName = this.APNNameTagName,
            };

            return emConIn;
        }

        /// <summary>
        /// Overwrites the same set of scalar settings that GetEmailConfiguration exports, leaving
        /// addresses, emails and contact groups as they were.
        /// </summary>
        public void SetEmailConfiguration(EmailConfigInfo emConIn)
        {
            this.OutGoingServerPortNo = emConIn.OutGoingServerPortNo;
            this.OutGoingServerPortNoTagID = emConIn.OutGoingServerPortNoTagID;
            this.OutGoingServerSMTP = emConIn.OutGoingServerSMTP;
            this.OutGoingServerSMTPTagID = emConIn.OutGoingServerSMTPTagID;
            this.UserName = emConIn.UserName;
            this.UserNameTagID = emConIn.UserNameTagID;
            this.Password = emConIn.Password;
            this.PasswordTagID = emConIn.PasswordTagID;
            this.ScreenNumberToSendTagID = emConIn.ScreenNumberToSendTagID;
            this.TriggerEmailSendTagID = emConIn.TriggerEmailSendTagID;
            this.SendingStatusTagID = emConIn.SendingStatusTagID;

            this.OutGoingServerPortNoType = emConIn.OutGoingServerPortNoType;
            this.UserNmType = emConIn.UserNmType;
            this.OutGoingServerSMTPType = emConIn.OutGoingServerSMTPType;
            this.PasswordType = emConIn.PasswordType;

            this.OutGoingServerPortNoTagName = emConIn.OutGoingServerPortNoTagName;
            this.OutGoingServerSMTPTagName = emConIn.OutGoingServerSMTPTagName;
            this.UserNameTagName = emConIn.UserNameTagName;
            this.PasswordTagName = emConIn.PasswordTagName;
            this.ScreenNumberToSendTagName = emConIn.ScreenNumberToSendTagName;
            this.TriggerEmailSendTagName = emConIn.TriggerEmailSendTagName;
            this.SendingStatusTagName = emConIn.SendingStatusTagName;

            this.SecurityIndex = emConIn.SecurityIndex;
            this.GatewayPortIndex = emConIn.GatewayPortIndex;

            this.COMPortNumber = emConIn.COMPortNumber;
            this.COMPortNumberTagID = emConIn.COMPortNumberTagID;
            this.COMPortNumberTagName = emConIn.COMPortNumberTagName;

            this.APNName = emConIn.APNName;
            this.APNNameTagID = emConIn.APNNameTagID;
            this.APNNameTagName = emConIn.APNNameTagName;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Finds the lowest email number from 1 to 254 that no existing email uses; an empty list
        /// gives 1, and if all of 1 to 254 are taken the result is 255 even if 255 is also taken.
        /// </summary>
        private ushort GetDefaultNewEmailNumber()
        {
            ushort usEmailNumber = 0;
            ushort usEmailNumberCounter = 0;
            ushort MaxEmailNumberAllowed = 0;


            List<Email> emailList = this.GetAllEmailList();

            usEmailNumberCounter = 1;
            MaxEmailNumberAllowed = 255;

            // With numbers {1, 2, 4} the outer loop tries 1 and 2, finds both, then tries 3,
            // reaches the end of the inner loop with no match and returns 3; an empty list skips
            // the search and returns 1.
            if (emailList.Count != 0)
            {
                int i, j;
                ArrayList alTemp = new ArrayList();

                // The outer loop stops below 255, so 255 is never found as a gap; it is reached
                // only by the fallback after the loop.
                for (j = usEmailNumberCounter; j < MaxEmailNumberAllowed; ++j)
                {
                    for (i = 0; i < emailList.Count; ++i )
                    {
                        if (j == emailList[i].EmailNumber)
                            break;
                    }
                    // The inner loop ran to the end without a break, so no email has number j.
                    if (i == emailList.Count)
                    {
                        // add here
                        usEmailNumber = Convert.ToUInt16(j);
                        break;
                    }
                }
                // Only true when the outer loop ran out without a break, meaning every number from
                // 1 to 254 is in use.
                if (j == MaxEmailNumberAllowed)
                    usEmailNumber = Convert.ToUInt16(MaxEmailNumberAllowed);
            }
            else
                usEmailNumber = usEmailNumberCounter;

            return usEmailNumber;
        }

        /// <summary>
        /// Builds a name from the given number and adds a counter in the form "EmailN ( k )" until
        /// no existing email has that name.
        /// </summary>
        private String GetDefaultNewEmailName(int pScreenNumber)
        {
            int i = 0;
            int iCount = 2;

            String strEmailName = "";

            strEmailName = "Email" + pScreenNumber.ToString();

            List<Email> emailList = this.GetAllEmailList();

            // The index is reset to 0 whenever the candidate changes, so the final name is checked
            // against every email. With "Email3" and "Email3 ( 2 )" present, number 3 gives
            // "Email3 ( 3 )".
            while (i < emailList.Count)
            {
                if (emailList[i].EmailName == strEmailName)
                {
                    i = 0;
                    strEmailName = "Email" + pScreenNumber.ToString() + " ( " + iCount.ToString() + " )";
                    ++iCount;
                }
                else
                    ++i;
            }
            return strEmailName;
        }

        /// <summary>
        /// Gathers the configuration's seven tag IDs, skipping -1 and repeats, in a fixed order:
        /// port, server, user name, password, screen number, trigger, status.
        /// </summary>
        public ArrayList GetTagIDListForEmail()
        {
            ArrayList TagIDList = new ArrayList();

            // The Contains check keeps a tag shared by several settings from appearing twice, so
            // the list size can be less than seven.
            if (OutGoingServerPortNoTagID != -1 && !TagIDList.Contains(OutGoingServerPortNoTagID))
                TagIDList.Add(OutGoingServerPortNoTagID);

            if (OutGoingServerSMTPTagID != -1 && !TagIDList.Contains(OutGoingServerSMTPTagID))
                TagIDList.Add(OutGoingServerSMTPTagID);

            if (UserNameTagID != -1 && !TagIDList.Contains(UserNameTagID))
                TagIDList.Add(UserNameTagID);

            if (PasswordTagID != -1 && !TagIDList.Contains(PasswordTagID))
                TagIDList.Add(PasswordTagID);

            if (ScreenNumberToSendTagID != -1 && !TagIDList.Contains(ScreenNumberToSendTagID))
                TagIDList.Add(ScreenNumberToSendTagID);

            if (TriggerEmailSendTagID != -1 && !TagIDList.Contains(TriggerEmailSendTagID))
                TagIDList.Add(TriggerEmailSendTagID);

            if (SendingStatusTagID != -1 && !TagIDList.Contains(SendingStatusTagID))
                TagIDList.Add(SendingStatusTagID);

            // Frees unused capacity; the list is at most seven entries.
            TagIDList.TrimToSize();

            return TagIDList;
        }

        /// <summary>
        /// Every setting whose tag ID equals piTagID gets the given array; the reference itself is
        /// stored, so settings sharing one tag ID also share one array, and a later change to it
        /// shows in all of them.
        /// </summary>
        public void AssignDirectTagAddressBytesForEmail(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            if (OutGoingServerPortNoTagID == piTagID)
            {
                OutGoingServerPortNoTagDirectAddress = pbtTagDirectAddBytes;
            }
            // The new array is replaced at once by the caller's reference, so only the caller's
            // array remains.
            if (OutGoingServerSMTPTagID == piTagID)
            {
                OutGoingServerSMTPTagDirectAddress = new byte[6];
                OutGoingServerSMTPTagDirectAddress = pbtTagDirectAddBytes;
            }
            if (UserNameTagID == piTagID)
                UserNameTagDirectAddress = pbtTagDirectAddBytes;
            if (PasswordTagID == piTagID)
                PasswordTagDirectAddress = pbtTagDirectAddBytes;
            if (ScreenNumberToSendTagID == piTagID)
                ScreenNumberToSendTagDirectAddress = pbtTagDirectAddBytes;
            if (TriggerEmailSendTagID == piTagID)
                TriggerEmailSendTagDirectAddress = pbtTagDirectAddBytes;
            if (SendingStatusTagID == piTagID)
                SendingStatusTagDirectAddress = pbtTagDirectAddBytes;
        }

        /// <summary>
        /// Same matching as the direct version, but fills the indirect address slots; several slots
        /// can end up holding the same array reference.
        /// </summary>
        public void AssignInDirectTagAddressBytesForEmail(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            if (OutGoingServerPortNoTagID == piTagID)
            {
                OutGoingServerPortNoTagInDirectAddress = pbtTagDirectAddBytes;
            }
            if (OutGoingServerSMTPTagID == piTagID)
            {
                OutGoingServerSMTPTagInDirectAddress = new byte[6];
                OutGoingServerSMTPTagInDirectAddress = pbtTagDirectAddBytes;
            }
            if (UserNameTagID == piTagID)
                UserNameTagInDirectAddress = pbtTagDirectAddBytes;
            if (PasswordTagID == piTagID)
                PasswordTagInDirectAddress = pbtTagDirectAddBytes;
            if (ScreenNumberToSendTagID == piTagID)
                ScreenNumberToSendTagInDirectAddress = pbtTagDirectAddBytes;
            if (TriggerEmailSendTagID == piTagID)
                TriggerEmailSendTagInDirectAddress = pbtTagDirectAddBytes;
            if (SendingStatusTagID == piTagID)
                SendingStatusTagInDirectAddress = pbtTagDirectAddBytes;
        }

        #region Email Screen functions

        /// <summary>
        /// pScreenNumber is used as a zero-based index into ListOfEmails, not as an email number;
        /// an index at or beyond the count gives an empty list.
        /// </summary>
        public ArrayList GetTagIDListForEmailScreen(int pScreenNumber)
        {
            ArrayList TagIDList = new ArrayList();
            // Checks only the upper bound; the index must not be negative.
            if (ListOfEmails.Count > pScreenNumber)
            {
                TagIDList = ListOfEmails[pScreenNumber].GetTagIDListForEmailScreen();
            }
            TagIDList.TrimToSize();
            return TagIDList;
        }

        /// <summary>
        /// Returns the tag names the indexed email takes from its body, or an empty list when the
        /// index is past the end.
        /// </summary>
        public ArrayList GetTagNameListForEmailScreenBody(int pScreenNumber)
        {
            ArrayList TagNameList = new ArrayList();
            if (ListOfEmails.Count > pScreenNumber)
            {
                TagNameList = ListOfEmails[pScreenNumber].GetTagNameListForEmailScreenBody();
            }
            TagNameList.TrimToSize();
            return TagNameList;
        }

        /// <summary>
        /// Passes the tag ID and address bytes to the email at the given list index; does nothing
        /// when the index is past the end.
        /// </summary>
        public void AssignDirectTagAddressBytesForEmailScreens(int piTagID,
                                                               byte[] pbtTagDirectAddBytes,
                                                               int pScreenNumber)
        {
            if (ListOfEmails.Count > pScreenNumber)
            {
                ListOfEmails[pScreenNumber].AssignDirectTagAddressBytesForEmail(piTagID,
                                                                                pbtTagDirectAddBytes);
            }
        }

        public void AssignInDirectTagAddressBytesForEmailScreens(int piTagID,
                                                                 byte[] pbtTagDirectAddBytes,
                                                                 int pScreenNumber)
        {
            if (ListOfEmails.Count > pScreenNumber)
            {
                ListOfEmails[pScreenNumber].AssignInDirectTagAddressBytesForEmail(piTagID,
                                                                                 pbtTagDirectAddBytes);
            }
        }

        /// <summary>
        /// Hands the whole address list to the indexed email to place into its body tags; indices
        /// past the end are ignored.
        /// </summary>
        public void AssignTagAddressBytesForEmailScreensBody(List<EmailAddressAssginment> pEmailAddressList, 
                                                             int pScreenNumber)
        {
            if (ListOfEmails.Count > pScreenNumber)
            {
                ListOfEmails[pScreenNumber].AssignTagAddressBytesForEmailScreensBody(pEmailAddressList);
            }

        }

        #endregion

        /// <summary>
        /// Returns the live list, not a copy, so adding or removing through it changes this
        /// manager's emails.
        /// </summary>
        public List<Email> GetAllEmailList()
        {
            return ListOfEmails;
        }

        /// <summary>
        /// Returns the first email with the name, or a new default Email when none matches, so
        /// callers cannot test the result for null to detect a miss.
        /// </summary>
        public Email GetEmail(string pEmailName)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                    return ListOfEmails[i];
            }
            // The new Email returned here is not added to the list.
            return new Email();
        }

        /// <summary>
        /// Returns the matching email's own To list, so changes to it change that email; on a miss
        /// a new empty list is returned.
        /// </summary>
        public List<EmailContactInfo> GetEmailToContactList(string pEmailName)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                    return ListOfEmails[i].ListOfToContacts;
            }
            return new List<EmailContactInfo>();
        }

        /// <summary>
        /// Gives the first matching email's body, or an empty string when no email has that name.
        /// </summary>
        public String GetEmailBody(string pEmailName)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                    return ListOfEmails[i].EmailBody;
            }
            return "";
        }

        /// <summary>
        /// Appends without checking whether the name or number is already in use; callers use
        /// GetDefaultNewEmailNumber and GetDefaultNewEmailName for unused values.
        /// </summary>
        public void AddNewEmail(string pEmailName, int pNumber)
        {
            ListOfEmails.Add(new Email(pEmailName, pNumber));
        }

        /// <summary>
        /// Scans forward and removes the entry at each index whose name matches the given one.
        /// </summary>
        public void DeleteEmail(string pEmailName)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                    ListOfEmails.RemoveAt(i);
            }
        }

        /// <summary>
        /// Copies only the first email with the given name; a name with no match adds nothing.
        /// </summary>
        public void DuplicateEmail(string pEmailName, int pNumber)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                {
                    Email tempEmail = new Email(ListOfEmails[i]);
                    // The copy gets a fresh number and a name built from it. With emails numbered
                    // 1 and 2 named Email1 and Email2, the copy becomes number 3, "Email3".
                    tempEmail.EmailNumber = GetDefaultNewEmailNumber();
                    tempEmail.EmailName = GetDefaultNewEmailName(tempEmail.EmailNumber);
                    ListOfEmails.Add(tempEmail);
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the To, Cc and Bcc lists, subject, body and the two attachment flags of each
        /// email with the given name.
        /// </summary>
        public void SetEmailContacts(string pEmailName, List<EmailContactInfo> pListOfToContacts,
                                                    List<EmailContactInfo> pListOfCcContacts,
                                                    List<EmailContactInfo> pListOfBccContacts,
                                                    string pSubject, string pBody, 
                                                    Boolean pDataLog, Boolean pAlarmData)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                {
                    ListOfEmails[i].SetToContact(pListOfToContacts);
                    ListOfEmails[i].SetCcContact(pListOfCcContacts);
                    ListOfEmails[i].SetBccContact(pListOfBccContacts);
                    ListOfEmails[i].EmailSubject = pSubject;
                    ListOfEmails[i].EmailBody = pBody;
                    ListOfEmails[i].EmailAttachDataLog = pDataLog;
                    ListOfEmails[i].EmailAttachAlarm = pAlarmData;
                }
            }
        }

        /// <summary>
        /// Same removal scan as the name overload, matching on email number instead.
        /// </summary>
        public void DeleteEmail(int pEmailNumber)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailNumber == pEmailNumber)
                    ListOfEmails.RemoveAt(i);
            }
        }

        #region Contacts functions

        /// <summary>
        /// Returns the fourth table of the stored dataset, or a new empty table when the dataset
        /// has four tables or fewer.
        /// </summary>
        public DataTable GetContactGroups()
        {
            if (ContactGroups.Tables.Count > 3)
                return ContactGroups.Tables[3];
            else
                return new DataTable();
        }

        /// <summary>
        /// Each email whose name matches gets the contact; the name is passed on to the email along
        /// with the contact.
        /// </summary>
        public void AddToContact(String pEmailName, EmailContactInfo pContactInfo)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailName == pEmailName)
                    ListOfEmails[i].AddToContact(pEmailName, pContactInfo);
            }
        }

        /// <summary>
        /// Each email whose number matches gets the contact.
        /// </summary>
        public void AddToContact(int pEmailNumber, EmailContactInfo pContactInfo)
        {
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                if (ListOfEmails[i].EmailNumber == pEmailNumber)
                    ListOfEmails[i].AddToContact(pEmailNumber, pContactInfo);
            }
        }

        #endregion

        #region Read & Write Functions

        /// <summary>
        /// Reads the binary layout that Write produces: a 4-byte block, four flagged settings,
        /// three pairs of 6-byte addresses, a 2-byte word, a 2-byte email count, then the emails
        /// themselves. Always returns 0.
        /// </summary>
        public int Read(FileStream pFilestream, Int16 pProductID)
        {
            // temp is reused for every 2-byte word and for each single-byte character; the 4-byte
            // block read first is kept only in a local and not stored.
            byte[] temp = new Byte[2];
            byte[] recipeTransfrBlockAddress = new byte[4];
            byte[] pbtTagDirectAddBytes = new byte[6];

            //Recipe Management transfer block Address
            pFilestream.Read(recipeTransfrBlockAddress, 0, 4);

            // A flag byte of 1 means the setting comes from a tag; any other byte, including -1
            // from ReadByte at end of stream, means a literal follows.
            OutGoingServerPortNoType = ((pFilestream.ReadByte() == 1) ? true : false);

            // A literal port is one 2-byte word; a tag-based port is six direct bytes then six
            // indirect bytes.
            if (!OutGoingServerPortNoType)
            {
                pFilestream.Read(temp, 0, 2);
                OutGoingServerPortNo = (Int32)CommonConstants.MAKEWORD(temp);
            }
            else
            {
                // These reads fill the existing arrays in place, so whatever array the property
                // holds receives the bytes.
                pFilestream.Read(OutGoingServerPortNoTagDirectAddress, 0, 6);
                pFilestream.Read(OutGoingServerPortNoTagInDirectAddress, 0, 6);
            }

            // Strings are cleared first, so a tag-based setting leaves the literal empty rather
            // than keeping an older value.
            OutGoingServerSMTPType = ((pFilestream.ReadByte() == 1) ? true : false);
            OutGoingServerSMTP = "";

            // A literal string is a 2-byte length followed by one byte per character.
            if(!OutGoingServerSMTPType)
            {
                // The count returned by Read is overwritten at once by the decoded length.
                int iLen = pFilestream.Read(temp, 0, 2);
                iLen = CommonConstants.MAKEWORD(temp);
                for (int i = 0; i < iLen; ++i)
                {
                    // Each character is read into the first byte of temp and turned into a char
                    // through MAKEWORD.
                    pFilestream.Read(temp, 0, 1);
                    OutGoingServerSMTP += (char)CommonConstants.MAKEWORD(temp);
                }
            }
            else
            {
                pFilestream.Read(OutGoingServerSMTPTagDirectAddress, 0, 6);
                pFilestream.Read(OutGoingServerSMTPTagInDirectAddress, 0, 6);
            }


            // User name uses the same flag, length and one-byte-per-character layout as the server
            // name.
            UserNmType = ((pFilestream.ReadByte() == 1) ? true : false);
            UserName = "";
            if (!UserNmType)
            {
                int iLen = pFilestream.Read(temp, 0, 2);
                iLen = CommonConstants.MAKEWORD(temp);
                for (int i = 0; i < iLen; ++i)
                {
                    pFilestream.Read(temp, 0, 1);
                    UserName += (char)CommonConstants.MAKEWORD(temp);
                }
            }
            else
            {
                pFilestream.Read(UserNameTagDirectAddress, 0, 6);
                pFilestream.Read(UserNameTagInDirectAddress, 0, 6);
            }

            // Password follows the same layout again.
            PasswordType = ((pFilestream.ReadByte() == 1) ? true : false);
            Password = "";
            if (!PasswordType)
            {
                int iLen = pFilestream.Read(temp, 0, 2);
                iLen = CommonConstants.MAKEWORD(temp);
                for (int i = 0; i < iLen; ++i)
                {
                    pFilestream.Read(temp, 0, 1);
                    Password += (char)CommonConstants.MAKEWORD(temp);
                }
            }
            else
            {
                pFilestream.Read(PasswordTagDirectAddress, 0, 6);
                pFilestream.Read(PasswordTagInDirectAddress, 0, 6);
            }

            // The screen number, trigger and status tags always have both address pairs in the
            // stream, whatever the flags say.
            pFilestream.Read(ScreenNumberToSendTagDirectAddress, 0, 6);
            pFilestream.Read(ScreenNumberToSendTagInDirectAddress, 0, 6);

            pFilestream.Read(TriggerEmailSendTagDirectAddress, 0, 6);
            pFilestream.Read(TriggerEmailSendTagInDirectAddress, 0, 6);

            pFilestream.Read(SendingStatusTagDirectAddress, 0, 6);
            pFilestream.Read(SendingStatusTagInDirectAddress, 0, 6);

            // This word is read and not used; Write puts a zero word in this position.
            pFilestream.Read(temp, 0, 2);

            // The following word is the number of emails that follow.
            pFilestream.Read(temp, 0, 2);

            // The old list is dropped before the emails are read, so a failed read leaves only the
            // emails read so far.
            ListOfEmails = new List<Email>();

            Int32 iEmailCount = CommonConstants.MAKEWORD(temp);

            // Each Email reads its own part of the stream in order, so its layout must match
            // Email.Write exactly.
            for (int i = 0; i < iEmailCount; ++i)
            {
                ListOfEmails.Add(new Email());
                ListOfEmails[i].Read(pFilestream, 0);
            }
            return 0;
        }

        /// <summary>
        /// Writes the layout Read expects. Always returns 0.
        /// </summary>
        public int Write(FileStream pFilestream, Int16 pProductID)
        {
            byte[] temp = new byte[2];
            byte[] recipeTransfrBlockAddress = new byte[4];
            byte[] pbtTagDirectAddBytes = new byte[6];

            // The 4-byte block is always written as zeros, since the array is new and never
            // filled.
            pFilestream.Write(recipeTransfrBlockAddress, 0, 4);

            // With no emails only those four bytes are written and the settings are left out
            // entirely.
            if (ListOfEmails.Count == 0)
            {
                return 0;
            }

            // Flag byte 1 for a tag-based setting, 0 for a literal.
            pFilestream.WriteByte((OutGoingServerPortNoType) ? Convert.ToByte(1) : Convert.ToByte(0));
            if (!OutGoingServerPortNoType)
            {
                // Convert.ToInt16 throws OverflowException for a port above 32767, so literal
                // ports must stay in the Int16 range here.
                CommonConstants.BREAKWORD(temp, Convert.ToInt16(OutGoingServerPortNo));
                pFilestream.Write(temp, 0, 2);
            }
            else
            {
                pFilestream.Write(OutGoingServerPortNoTagDirectAddress, 0, OutGoingServerPortNoTagDirectAddress.Length);
                pFilestream.Write(OutGoingServerPortNoTagInDirectAddress, 0, OutGoingServerPortNoTagInDirectAddress.Length);
            }
            
            pFilestream.WriteByte((OutGoingServerSMTPType) ? Convert.ToByte(1) : Convert.ToByte(0));
            if (!OutGoingServerSMTPType)
            {
                // Length goes out as a 2-byte word, then one byte per character; only the first
                // byte of temp is written for each char, matching Read's one-byte read.
                CommonConstants.BREAKWORD(temp, Convert.ToInt16(OutGoingServerSMTP.Length));
                pFilestream.Write(temp, 0, 2);
                for (int i = 0; i < OutGoingServerSMTP.Length; ++i)
                {
                    // Convert.ToUInt16 of a char keeps its full code; writing one byte of it keeps
                    // only part, so characters that do not fit a byte do not round-trip.
                    CommonConstants.BREAKWORD(temp, Convert.ToUInt16(OutGoingServerSMTP[i]));
                    pFilestream.Write(temp, 0, 1);
                }
            }
            else
            {
                pFilestream.Write(OutGoingServerSMTPTagDirectAddress, 0, OutGoingServerSMTPTagDirectAddress.Length);
                pFilestream.Write(OutGoingServerSMTPTagInDirectAddress, 0, OutGoingServerSMTPTagInDirectAddress.Length);
            }
            
            pFilestream.WriteByte((UserNmType) ? Convert.ToByte(1) : Convert.ToByte(0));
            if (!UserNmType)
            {
                CommonConstants.BREAKWORD(temp, Convert.ToInt16(UserName.Length));
                pFilestream.Write(temp, 0, 2);
                for (int i = 0; i < UserName.Length; ++i)
                {
                    CommonConstants.BREAKWORD(temp, Convert.ToUInt16(UserName[i]));
                    pFilestream.Write(temp, 0, 1);
                }
            }
            else
            {
                pFilestream.Write(UserNameTagDirectAddress, 0, UserNameTagDirectAddress.Length);
                pFilestream.Write(UserNameTagInDirectAddress, 0, UserNameTagInDirectAddress.Length);
            }
            
            pFilestream.WriteByte((PasswordType) ? Convert.ToByte(1) : Convert.ToByte(0));
            if (!PasswordType)
            {
                CommonConstants.BREAKWORD(temp, Convert.ToInt16(Password.Length));
                pFilestream.Write(temp, 0, 2);
                for (int i = 0; i < Password.Length; ++i)
                {
                    CommonConstants.BREAKWORD(temp, Convert.ToUInt16(Password[i]));
                    pFilestream.Write(temp, 0, 1);
                }
            }
            else
            {
                pFilestream.Write(PasswordTagDirectAddress, 0, PasswordTagDirectAddress.Length);
                pFilestream.Write(PasswordTagInDirectAddress, 0, PasswordTagInDirectAddress.Length);
            }

            // The three always-present tags write their whole arrays; Read expects exactly six
            // bytes each.
            pFilestream.Write(ScreenNumberToSendTagDirectAddress, 0, ScreenNumberToSendTagDirectAddress.Length);
            pFilestream.Write(ScreenNumberToSendTagInDirectAddress, 0, ScreenNumberToSendTagInDirectAddress.Length);
            pFilestream.Write(TriggerEmailSendTagDirectAddress, 0, TriggerEmailSendTagDirectAddress.Length);
            pFilestream.Write(TriggerEmailSendTagInDirectAddress, 0, TriggerEmailSendTagInDirectAddress.Length);
            pFilestream.Write(SendingStatusTagDirectAddress, 0, SendingStatusTagDirectAddress.Length);
            pFilestream.Write(SendingStatusTagInDirectAddress, 0, SendingStatusTagInDirectAddress.Length);

            // A zero word fills the position that Read skips.
            CommonConstants.BREAKWORD(temp, (Int16)0);
            pFilestream.Write(temp, 0, 2);

            // The count is cast to Int16, matching the 2-byte count Read decodes.
            CommonConstants.BREAKWORD(temp, (Int16)ListOfEmails.Count);
            pFilestream.Write(temp, 0, 2);

            // Each email writes itself with the contact-group dataset so it can resolve its
            // contacts.
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                ListOfEmails[i].Write(pFilestream, 
                                      0,
                                      ContactGroups);
            }

            return 0;
        }

        /// <summary>
        /// Loads settings from the project's email XML when it exists, otherwise from the template
        /// with its group, detail and info-list rows cleared. Returns -1 after a message box when
        /// the info table has no rows, else 0.
        /// </summary>
        public int ReadXML(FileStream pFilestream)
        {
            int iRetValue = 0;
            int iNumberOfContactCount = 0;

            DataSet RegDs = new DataSet();
            FileInfo Fi = new FileInfo(pFilestream.Name);
            // Strips the extension from the stream's file name. For a project file "proj.ext" the
            // project's XML lives under "proj\<XProjectData>\<EmailInformationXML>".
            string fileName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(Fi.Extension));
            // The template path is built from the current working directory, so it depends on
            // where the process was started.
            string filePath = Directory.GetCurrentDirectory() + "\\" +
                                            CommonConstants.XMLTemplateFolder + "\\" +
                                            CommonConstants.EmailInformationXML;

            string filePathTemp = fileName + "\\" + CommonConstants.XProjectData;
            string strFileNameContactXml = filePathTemp + "\\" + CommonConstants.EmailContactGroupInformationXML;
            filePathTemp = filePathTemp + "\\" + CommonConstants.EmailInformationXML;


            // The project file is checked again further down; only when it exists are settings and
            // emails loaded from it.
            if (File.Exists(filePathTemp))
                RegDs.ReadXml(filePathTemp);
            else
            {
                // The template's emGp, EmDtl and EmIn rows are cleared so that no template entries
                // become project data; EmInfo is kept so the row-count check below can pass.
                RegDs.ReadXml(filePath);
                
                DataTable tableTemp = RegDs.Tables["emGp"];
                tableTemp.Rows.Clear();

                tableTemp = RegDs.Tables["EmDtl"];
                tableTemp.Rows.Clear();

                tableTemp = RegDs.Tables["EmIn"];
                tableTemp.Rows.Clear();

                tableTemp = RegDs.Tables["EmInfo"];
            }
            // Select with no filter returns every row of the info table.
            DataTable overallEmail = RegDs.Tables["EmInfo"];
            DataRow[] rowCollection = overallEmail.Select();

            // An info table with no rows stops the load here and ContactGroups is left unchanged.
            if (rowCollection.Length <= 0)
            {
                MessageBox.Show("No Email information is defined, or error occured.");
                return -1;
            }
            else
            {
                // On the template path the settings and ListOfEmails keep their current values;
                // only ContactGroups is replaced below.
                if (File.Exists(filePathTemp))
                {
                    DataRow emailConfig = rowCollection[0];
                    OutGoingServerPortNo = Convert.ToInt32(emailConfig["OGPrt"]);
                    OutGoingServerPortNoTagID = Convert.ToInt32(emailConfig["OGPrtTgID"]);
                    OutGoingServerSMTP = Convert.ToString(emailConfig["OGSmt"]);
                    OutGoingServerSMTPTagID = Convert.ToInt32(emailConfig["OGSmtTgID"]);
                    UserName = Convert.ToString(emailConfig["UsrNm"]);
                    UserNameTagID = Convert.ToInt32(emailConfig["UsrNmTgID"]);
                    Password = Convert.ToString(emailConfig["Pswd"]);
                    PasswordTagID = Convert.ToInt32(emailConfig["PswdTgID"]);
                    ScreenNumberToSendTagID = Convert.ToInt32(emailConfig["ScrNoTSndTgID"]);
                    TriggerEmailSendTagID = Convert.ToInt32(emailConfig["TrgrEmlSndTgID"]);
                    SendingStatusTagID = Convert.ToInt32(emailConfig["SndngStsTgID"]);

                    OutGoingServerPortNoType = Convert.ToBoolean(emailConfig["OGPrtTp"]);
                    UserNmType = Convert.ToBoolean(emailConfig["UsrNmTp"]);
                    OutGoingServerSMTPType = Convert.ToBoolean(emailConfig["OGSrvrTp"]);
                    PasswordType = Convert.ToBoolean(emailConfig["PasTp"]);

                    // An empty GpCnt is read as zero groups, which later clears the emGp rows.
                    iNumberOfContactCount = 
                        ((emailConfig["GpCnt"].ToString() == "") ? 0 : Convert.ToInt32(emailConfig["GpCnt"]));

                    int iCountEmail = Convert.ToInt32(emailConfig["noEm"]);

                    ListOfEmails = new List<Email>();

                    // Email indices passed to ReadXML are 1-based (i + 1) while the list is
                    // 0-based.
                    for (int i = 0; i < iCountEmail; ++i)
                    {
                        ListOfEmails.Add(new Email());
                        ListOfEmails[i].ReadXML(pFilestream, 0, RegDs, i + 1);
                    }
                }

                // The whole dataset, not only the group table, becomes ContactGroups, so
                // GetContactGroups sees its table order.
                ContactGroups = RegDs;

                // When the saved group count was zero or missing, any emGp rows are dropped so no
                // groups appear.
                if ((iNumberOfContactCount == 0) && (ContactGroups.Tables["emGp"] != null))
                    ContactGroups.Tables["emGp"].Rows.Clear();

                return iRetValue;
            }
        }

        /// <summary>
        /// Rebuilds the email dataset from the project file or template, fills it from the current
        /// state, writes it with schema to the project folder, then writes ContactGroups to the
        /// contact-group file. Always returns 0.
        /// </summary>
        public int WriteXML(FileStream pFilestream, Int16 pProductID)
        {
            FileInfo Fi = new FileInfo(pFilestream.Name);

            string fileName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(Fi.Extension));
            string filePath = Directory.GetCurrentDirectory() + "\\" +
                                            CommonConstants.XMLTemplateFolder + "\\" +
                                            CommonConstants.EmailInformationXML;

            string filePathTemp = fileName + "\\" + CommonConstants.XProjectData;
            string strFileNameContactXml = filePathTemp + "\\" + CommonConstants.EmailContactGroupInformationXML;
            filePathTemp = filePathTemp + "\\" + CommonConstants.EmailInformationXML;

            DataSet RegDs = new DataSet();
            // The project file, if present, supplies the table layout; its row data is cleared
            // next and replaced.
            if (File.Exists(filePathTemp))
                RegDs.ReadXml(filePathTemp);
            else
                RegDs.ReadXml(filePath);

            // The emGp, EmDtl and EmIn rows are emptied so that each save holds only what the
            // current emails and groups add.
            DataTable tableEmGp = RegDs.Tables["emGp"];
            tableEmGp.Rows.Clear();

            DataTable tableEmDtl = RegDs.Tables["EmDtl"];
            tableEmDtl.Rows.Clear();

            DataTable tableEmIn = RegDs.Tables["EmIn"];
            tableEmIn.Rows.Clear();

            // EmInfo ends up with exactly one row holding every setting, the group count and the
            // email count.
            DataTable tableEmInfo = RegDs.Tables["EmInfo"];
            DataRow newRow = tableEmInfo.NewRow();

            newRow["OGPrt"] = OutGoingServerPortNo;
            newRow["OGPrtTgID"] = OutGoingServerPortNoTagID;
            newRow["OGSmt"] = OutGoingServerSMTP;
            newRow["OGSmtTgID"] = OutGoingServerSMTPTagID;
            newRow["UsrNm"] = UserName;
            newRow["UsrNmTgID"] = UserNameTagID;
            newRow["Pswd"] = Password;
            newRow["PswdTgID"] = PasswordTagID;
            newRow["ScrNoTSndTgID"] = ScreenNumberToSendTagID;
            newRow["TrgrEmlSndTgID"] = TriggerEmailSendTagID;
            newRow["SndngStsTgID"] = SendingStatusTagID;

            newRow["OGPrtTp"] = OutGoingServerPortNoType;
            newRow["UsrNmTp"] = UserNmType;
            newRow["OGSrvrTp"] = OutGoingServerSMTPType;
            newRow["PasTp"] = PasswordType;
            // With no emGp table the count is stored as an empty string, which ReadXML reads back
            // as zero groups.
            newRow["GpCnt"] = ((ContactGroups.Tables["emGp"] == null) ? 
                                "" : ContactGroups.Tables["emGp"].Rows.Count.ToString());
            newRow["noEm"] = ListOfEmails.Count.ToString();

            // Old info rows are cleared only after the new row is built and before it is added,
            // leaving one row.
            tableEmInfo.Rows.Clear();
            tableEmInfo.Rows.Add(newRow);

            // Each email adds its own rows to RegDs, so this must run after the tables above were
            // cleared.
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                ListOfEmails[i].WriteXML(pFilestream, RegDs);
            }

            tableEmGp = RegDs.Tables["emGp"];

            // Group rows are copied field by field from the fourth table of ContactGroups, looked
            // up by name as "EmGp"; DataSet table lookup is case-insensitive when no case-exact
            // match exists.
            if (ContactGroups.Tables["emGp"] != null)
            {
                // The loop bound comes from the table found by name while the values come from
                // Tables[3], so both must refer to the same table.
                for (int i = 0; i < ContactGroups.Tables["EmGp"].Rows.Count; ++i)
                {
                    newRow = tableEmGp.NewRow();
                    newRow["emGpNo"] = ContactGroups.Tables[3].Rows[i]["emGpNo"];
                    newRow["emGpNm"] = ContactGroups.Tables[3].Rows[i]["emGpNm"];
                    newRow["emNm"] = ContactGroups.Tables[3].Rows[i]["emNm"];
                    newRow["emAd"] = ContactGroups.Tables[3].Rows[i]["emAd"];
                    newRow["emGpCmt"] = ContactGroups.Tables[3].Rows[i]["emGpCmt"];
                    tableEmGp.Rows.Add(newRow);
                }
            }
            else
            {
                // With no groups a single row of empty strings is written so the emGp table is
                // still present in the file.
                newRow = tableEmGp.NewRow();
                newRow["emGpNo"] = "";
                newRow["emGpNm"] = "";
                newRow["emNm"] = "";
                newRow["emAd"] = "";
                newRow["emGpCmt"] = "";
                tableEmGp.Rows.Add(newRow);
            }

            // WriteSchema stores the table layout so the next ReadXML sees the same column types.
            RegDs.WriteXml(filePathTemp, XmlWriteMode.WriteSchema);

            if (tableEmGp != null)
                tableEmGp.Dispose();
            if (RegDs != null)
                RegDs.Dispose();

            // ContactGroups is written after RegDs and then disposed, so the manager's dataset
            // should not be used again until ReadXML replaces it.
            ContactGroups.WriteXml(strFileNameContactXml);

            if (ContactGroups != null)
                ContactGroups.Dispose();

            return 0;
        }
        #endregion

        /// <summary>
        /// Returns nothing when there are no emails, so settings are only checked once at least one
        /// email exists. Each entry is built by FillErrorStructure with TAG_NOT_ASSIGNED and no
        /// warning.
        /// </summary>
        public virtual ArrayList Compile()
        {
            ArrayList alErrorList = new ArrayList();

            // This early return matches Write, which also skips the settings when the list is
            // empty.
            if (ListOfEmails.Count == 0)
            {
                return alErrorList;
            }

            // A tag-based setting whose tag ID is still the default is reported; with a tag-based
            // server whose tag is unassigned and a literal port of 0, two entries are added.
            if (_emailMngrOutGoingServerPortNoType && _emailMngrOutGoingServerPortNoTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "OutGoingServerPortNoTag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (_emailMngrOutGoingServerSMTPType && _emailMngrOutGoingServerSMTPTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "OutGoingServerSMTPTag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (_emailMngrUserNmType && _emailMngrUserNameTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "UserNameTag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (_emailMngrPasswordType && _emailMngrPasswordTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "PasswordTag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            // A literal setting is reported when its value is empty, port 0 or an empty string;
            // the entry names the field rather than a tag.
            if (!_emailMngrOutGoingServerPortNoType && _emailMngrOutGoingServerPortNo == 0)
                alErrorList.Add(FillErrorStructure(0, "_emailMngrOutGoingServerPortNo", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (!_emailMngrOutGoingServerSMTPType && _emailMngrOutGoingServerSMTP == "")
                alErrorList.Add(FillErrorStructure(0, "_emailMngrOutGoingServerSMTP", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (!_emailMngrUserNmType && _emailMngrUserName == "")
                alErrorList.Add(FillErrorStructure(0, "_emailMngrUserName", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (!_emailMngrPasswordType && _emailMngrPassword == "")
                alErrorList.Add(FillErrorStructure(0, "_emailMngrPassword", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));


            // The screen-number, trigger and status tags are required whatever the Type flags say.
            if (_emailMngrScreenNumberToSendTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "Email Number to send tag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (_emailMngrTriggerEmailSendTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "Trigger Email tag", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            if (_emailMngrSendingStatusTagID == CommonConstants.DefaultRegTagId)
                alErrorList.Add(FillErrorStructure(0, "Email status", "",
                    Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

            // Each email's own errors are appended after the configuration errors, in list order.
            for (int i = 0; i < ListOfEmails.Count; ++i)
            {
                ArrayList alTempErrorList = ListOfEmails[i].Compile();

                for (int j = 0; j < alTempErrorList.Count; ++j)
                    alErrorList.Add(alTempErrorList[j]);
            }

            return alErrorList;
        }

        /// <summary>
        /// Builds an error entry with screen number 0 and an empty screen name; only the source ID,
        /// source name, error and warning types and the not-defined name come from the arguments.
        /// </summary>
        public CommonConstants.ErrorInfo FillErrorStructure(uint pObjID, string pShapeName,
            string pScreenNotDefName, byte pErrorType, byte pWarningType)
        {

            CommonConstants.ErrorInfo EIObj;

            EIObj.usScreenNumber = 0;
            EIObj.strScreenName = "";
            EIObj.uiErrorSourceID = pObjID;
            EIObj.strErrorSourceName = pShapeName;
            EIObj.btErrorType = pErrorType;
            EIObj.btWarningType = pWarningType;
            EIObj.strScreenNotDefined = pScreenNotDefName;

            return EIObj;
        }

        /// <summary>
        /// True when any of the seven configuration tag IDs equals pTagID; the COM-port and APN tag
        /// IDs are not checked. Passing DefaultRegTagId returns true whenever any of those seven is
        /// still unassigned.
        /// </summary>
        internal bool IsTagUsedEmailConfig(int pTagID)
        {
            if (OutGoingServerPortNoTagID == pTagID)
                return true;
            if (OutGoingServerSMTPTagID == pTagID)
                return true;
            if (UserNameTagID == pTagID)
                return true;
            if (PasswordTagID == pTagID)
                return true;
            if (ScreenNumberToSendTagID == pTagID)
                return true;
            if (TriggerEmailSendTagID == pTagID)
                return true;
            if (SendingStatusTagID == pTagID)
                return true;

            return false;
        }        
        
        #endregion

        #region Properties

        /// <summary>
        /// Read and used only when OutGoingServerPortNoType is false.
        /// </summary>
        public int OutGoingServerPortNo
        {
            get
            {
                return _emailMngrOutGoingServerPortNo;
            }
            set
            {
                _emailMngrOutGoingServerPortNo = value;
            }
        }

        public int OutGoingServerPortNoTagID
        {
            get
            {
                return _emailMngrOutGoingServerPortNoTagID;
            }
            set
            {
                _emailMngrOutGoingServerPortNoTagID = value;
            }
        }

        public string OutGoingServerSMTP
        {
            get
            {
                return _emailMngrOutGoingServerSMTP;
            }
            set
            {
                _emailMngrOutGoingServerSMTP = value;
            }
        }

        public int OutGoingServerSMTPTagID
        {
            get
            {
                return _emailMngrOutGoingServerSMTPTagID;
            }
            set
            {
                _emailMngrOutGoingServerSMTPTagID = value;
            }
        }

        public string UserName
        {
            get
            {
                return _emailMngrUserName;
            }
            set
            {
                _emailMngrUserName = value;
            }
        }

        public int UserNameTagID
        {
            get
            {
                return _emailMngrUserNameTagID;
            }
            set
            {
                _emailMngrUserNameTagID = value;
            }
        }

        public string Password
        {
            get
            {
                return _emailMngrPassword;
            }
            set
            {
                _emailMngrPassword = value;
            }
        }

        public int PasswordTagID
        {
            get
            {
                return _emailMngrPasswordTagID;
            }
            set
            {
                _emailMngrPasswordTagID = value;
            }
        }

        public int ScreenNumberToSendTagID
        {
            get
            {
                return _emailMngrScreenNumberToSendTagID;
            }
            set
            {
                _emailMngrScreenNumberToSendTagID = value;
            }
        }

        public int TriggerEmailSendTagID
        {
            get
            {
                return _emailMngrTriggerEmailSendTagID;
            }
            set
            {
                _emailMngrTriggerEmailSendTagID = value;
            }
        }

        public int SendingStatusTagID
        {
            get
            {
                return _emailMngrSendingStatusTagID;
            }
            set
            {
                _emailMngrSendingStatusTagID = value;
            }
        }


        /// <summary>
        /// Chooses between the literal and the tag addresses in Read, Write and Compile; changing
        /// it without filling the other side makes Compile report an error.
        /// </summary>
        public bool OutGoingServerPortNoType
        {
            get
            {
                return _emailMngrOutGoingServerPortNoType;
            }
            set
            {
                _emailMngrOutGoingServerPortNoType = value;
            }
        }

        public bool OutGoingServerSMTPType
        {
            get
            {
                return _emailMngrOutGoingServerSMTPType;
            }
            set
            {
                _emailMngrOutGoingServerSMTPType = value;
            }
        }

        public bool UserNmType
        {
            get
            {
                return _emailMngrUserNmType;
            }
            set
            {
                _emailMngrUserNmType = value;
            }
        }

        public bool PasswordType
        {
            get
            {
                return _emailMngrPasswordType;
            }
            set
            {
                _emailMngrPasswordType = value;
            }
        }


        /// <summary>
        /// The setters keep the given array reference; they do not copy it or check its length,
        /// while Read fills six bytes into it.
        /// </summary>
        public byte[] OutGoingServerPortNoTagInDirectAddress
        {
            get
            {
                return _emailMngrOutGoingServerPortNoTagInDirectAddress;
            }
            set
            {
                _emailMngrOutGoingServerPortNoTagInDirectAddress = value;
            }
        }

        public byte[] OutGoingServerSMTPTagInDirectAddress
        {
            get
            {
                return _emailMngrOutGoingServerSMTPTagInDirectAddress;
            }
            set
            {
                _emailMngrOutGoingServerSMTPTagInDirectAddress = value;
            }
        }

        public byte[] UserNameTagInDirectAddress
        {
            get
            {
                return _emailMngrUserNameTagInDirectAddress;
            }
            set
            {
                _emailMngrUserNameTagInDirectAddress = value;
            }
        }

        public byte[] PasswordTagInDirectAddress
        {
            get
            {
                return _emailMngrPasswordTagInDirectAddress;
            }
            set
            {
                _emailMngrPasswordTagInDirectAddress = value;
            }
        }

        public byte[] ScreenNumberToSendTagInDirectAddress
        {
            get
            {
                return _emailMngrScreenNumberToSendTagInDirectAddress;
            }
            set
            {
                _emailMngrScreenNumberToSendTagInDirectAddress = value;
            }
        }

        public byte[] TriggerEmailSendTagInDirectAddress
        {
            get
            {
                return _emailMngrTriggerEmailSendTagInDirectAddress;
            }
            set
            {
                _emailMngrTriggerEmailSendTagInDirectAddress = value;
            }
        }

        public byte[] SendingStatusTagInDirectAddress
        {
            get
            {
                return _emailMngrSendingStatusTagInDirectAddress;
            }
            set
            {
                _emailMngrSendingStatusTagInDirectAddress = value;
            }
        }


        /// <summary>
        /// Write emits the full length of each array, so an array not six bytes long shifts every
        /// later field for Read.
        /// </summary>
        public byte[] OutGoingServerPortNoTagDirectAddress
        {
            get
            {
                return _emailMngrOutGoingServerPortNoTagDirectAddress;
            }
            set
            {
                _emailMngrOutGoingServerPortNoTagDirectAddress = value;
            }
        }

        public byte[] OutGoingServerSMTPTagDirectAddress
        {
            get
            {
                return _emailMngrOutGoingServerSMTPTagDirectAddress;
            }
            set
            {
                _emailMngrOutGoingServerSMTPTagDirectAddress = value;
            }
        }

        public byte[] UserNameTagDirectAddress
        {
            get
            {
                return _emailMngrUserNameTagDirectAddress;
            }
            set
            {
                _emailMngrUserNameTagDirectAddress = value;
            }
        }

        public byte[] PasswordTagDirectAddress
        {
            get
            {
                return _emailMngrPasswordTagDirectAddress;
            }
            set
            {
                _emailMngrPasswordTagDirectAddress = value;
            }
        }

        public byte[] ScreenNumberToSendTagDirectAddress
        {
            get
            {
                return _emailMngrScreenNumberToSendTagDirectAddress;
            }
            set
            {
                _emailMngrScreenNumberToSendTagDirectAddress = value;
            }
        }

        public byte[] TriggerEmailSendTagDirectAddress
        {
            get
            {
                return _emailMngrTriggerEmailSendTagDirectAddress;
            }
            set
            {
                _emailMngrTriggerEmailSendTagDirectAddress = value;
            }
        }

        public byte[] SendingStatusTagDirectAddress
        {
            get
            {
                return _emailMngrSendingStatusTagDirectAddress;
            }
            set
            {
                _emailMngrSendingStatusTagDirectAddress = value;
            }
        }

        /// <summary>
        /// Names only travel through EmailConfigInfo; neither Read nor Write stores them.
        /// </summary>
        public string OutGoingServerPortNoTagName
        {
            get
            {
                return _emailMngrOutGoingServerPortNoTagName;
            }
            set
            {
                _emailMngrOutGoingServerPortNoTagName = value;
            }
        }

        public string OutGoingServerSMTPTagName
        {
            get
            {
                return _emailMngrOutGoingServerSMTPTagName;
            }
            set
            {
                _emailMngrOutGoingServerSMTPTagName = value;
            }
        }

        public string UserNameTagName
        {
            get
            {
                return _emailMngrUserNameTagName;
            }
            set
            {
                _emailMngrUserNameTagName = value;
            }
        }

        public string PasswordTagName
        {
            get
            {
                return _emailMngrPasswordTagName;
            }
            set
            {
                _emailMngrPasswordTagName = value;
            }
        }

        public string ScreenNumberToSendTagName
        {
            get
            {
                return _emailMngrScreenNumberToSendTagName;
            }
            set
            {
                _emailMngrScreenNumberToSendTagName = value;
            }
        }

        public string TriggerEmailSendTagName
        {
            get
            {
                return _emailMngrTriggerEmailSendTagName;
            }
            set
            {
                _emailMngrTriggerEmailSendTagName = value;
            }
        }

        public string SendingStatusTagName
        {
            get
            {
                return _emailMngrSendingStatusTagName;
            }
            set
            {
                _emailMngrSendingStatusTagName = value;
            }
        }

        /// <summary>
        /// Replaced by Read and ReadXML, so references taken earlier through GetAllEmailList no
        /// longer track the manager afterwards.
        /// </summary>
        public List<Email> ListOfEmails
        {
            get
            {
                return _emailMngrListOfEmails;
            }
            set
            {
                _emailMngrListOfEmails = value;
            }
        }

        /// <summary>
        /// Passed to each Email.Write and written to its own XML file by WriteXML.
        /// </summary>
        public DataSet ContactGroups
        {
            get
            {
                return _emailMngrContactGroups;
            }
            set
            {
                _emailMngrContactGroups = value;
            }
        }

        /// <summary>
        /// Carried through EmailConfigInfo only; not part of the binary or XML files.
        /// </summary>
        public int SecurityIndex
        {
            get { return _emailMngrSecurityIndex; }
            set { _emailMngrSecurityIndex = value; }
        }

        public int GatewayPortIndex
        {
            get { return _emailMngrGatewayPortIndex; }
            set { _emailMngrGatewayPortIndex = value; }
        }

        /// <summary>
        /// Copied through EmailConfigInfo; not checked by Compile or IsTagUsedEmailConfig.
        /// </summary>
        public int COMPortNumber
        {
            get { return _emailMngrCOMPortNumber; }
            set { _emailMngrCOMPortNumber = value; }
        }

        public int COMPortNumberTagID
        {
            get { return _emailMngrCOMPortNumberTagID; }
            set { _emailMngrCOMPortNumberTagID = value; }
        }

        public string COMPortNumberTagName
        {
            get { return _emailMngrCOMPortNumberTagName; }
            set { _emailMngrCOMPortNumberTagName = value; }
        }

        /// <summary>
        /// Copied through EmailConfigInfo; not written by Write or WriteXML.
        /// </summary>
        public string APNName
        {
            get { return _emailMngrAPNName; }
            set { _emailMngrAPNName = value; }
        }

        public int APNNameTagID
        {
            get { return _emailMngrAPNNameTagID; }
            set { _emailMngrAPNNameTagID = value; }
        }

        public string APNNameTagName
        {
            get { return _emailMngrAPNNameTagName; }
            set { _emailMngrAPNNameTagName = value; }
        }
        #endregion
    }
}
