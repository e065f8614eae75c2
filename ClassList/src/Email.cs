/*
 * Holds one e-mail definition: name, number, subject, attachment flags, a body that can embed
 * "$(name:fields)#" tag references, and To, Cc and Bcc lists of contacts whose type is 0 for a
 * fixed address, 1 for a tag and 2 for a named group. Write turns it into a binary record with
 * back-patched sizes, and Read parses that same layout back field by field. WriteXML and ReadXML
 * map it to the EmIn and EmDtl tables of a DataSet. Address bytes must be assigned to tag contacts
 * and to the body addressing list before Write, because Write emits them. Compile reports problems
 * as a list and changes nothing.
 */
using System;
using System.Xml.XPath;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Collections.Generic;

namespace ClassList
{
    /// <summary>
    /// Every constructor creates all three contact lists, so the list methods can assume they are
    /// non-null unless a property setter later replaces one with null.
    /// </summary>
    public class Email
    {
        #region Private_data_members_of_Email

        /// <summary>
        /// Compile only warns when this is null or empty. Write reads its Length, so Write needs it
        /// non-null; Read always leaves a string here.
        /// </summary>
        private String _EmailSubject;
        /// <summary>
        /// Copied by the copy constructor, but neither Write nor WriteXML stores it, so it does not
        /// survive either round trip.
        /// </summary>
        private int    _EmailSubjectTagID;
        /// <summary>
        /// The copy constructor shares this array with its source rather than duplicating it.
        /// </summary>
        private byte[] _EmailSubjectTagAddress;
        /// <summary>
        /// Stored as the first flag byte by Write and as the alrm column by WriteXML.
        /// </summary>
        private bool _EmailAttachAlarm;
        /// <summary>
        /// Stored as the second flag byte by Write and as the lgr column by WriteXML.
        /// </summary>
        private bool _EmailAttachDataLog;
        private bool _EmailDataLogGroupNumberType;
        /// <summary>
        /// Copied by the copy constructor. Neither the binary record nor the XML rows include it.
        /// </summary>
        private int _EmailDataLogGroupNumber;         
        private int _EmailDataLogGroupNumberTagID;
        private byte[] _EmailDataLogGroupNumberTagAddress;
        
        /// <summary>
        /// Write stores this as a 16-bit word, so Convert.ToInt16 throws for values above 32767. It
        /// also keys the EmIn and EmDtl rows and selects the target in AddToContact(int, ...).
        /// </summary>
        private int _EmailNumber;
        /// <summary>
        /// Tag references inside the body take the form "$(name:fields)#". Write, Compile and the
        /// tag-name scan all split each reference at its first ':'. The constructors start the body
        /// as "", so the Regex calls never receive null.
        /// </summary>
        private string _EmailBody;
        /// <summary>
        /// Set only by WriteAssignTagAddressBytesForEmailScreensBody, and stored by neither
        /// serialization path.
        /// </summary>
        private string _EmailDownloadBody;
        /// <summary>
        /// Written with a 2-byte length and one byte per character. AddToContact(string, ...)
        /// compares it with ordinal string equality.
        /// </summary>
        private string _EmailName;
        /// <summary>
        /// Copied by the copy constructor only. No serialization method here stores it.
        /// </summary>
        private string _EmailComment;

        /// <summary>
        /// To recipients. The same type codes apply to Cc and Bcc: type 0 uses the fixed ID, type 1
        /// uses the tag ID and both address arrays, and type 2 uses the group name.
        /// </summary>
        private List<EmailContactInfo> _emailListOfToContacts;
        private List<EmailContactInfo> _emailListOfCcContacts;
        private List<EmailContactInfo> _emailListOfBccContacts;
        /// <summary>
        /// Address bytes for the body references. AssignTagAddressBytesForEmailScreensBody replaces
        /// the list, Read appends one entry per body reference without clearing it, and Write looks
        /// entries up by tag name.
        /// </summary>
        private List<EmailAddressAssginment> _emailListOfEmailAddressing = new List<EmailAddressAssginment>();
                
        #endregion

        /// <summary>
        /// Starts with empty lists and an empty body. Name and subject stay null and the number
        /// stays 0, so a name and subject must be set before Write reads their lengths.
        /// </summary>
        public Email()
        {
            ListOfToContacts = new List<EmailContactInfo>();
            ListOfCcContacts = new List<EmailContactInfo>();
            ListOfBccContacts = new List<EmailContactInfo>();
            EmailBody = "";
        }

        /// <summary>
        /// Contacts are rebuilt entry by entry so the copy's lists can be changed without affecting
        /// the source. Byte arrays are still shared by reference, and the data log group fields,
        /// the subject tag fields and the body addressing list are not copied.
        /// </summary>
        public Email(Email pEmail)
        {
            // The lists are created before the loops below add to them. The source's lists are
            // only read, never modified.
            ListOfToContacts   = new List<EmailContactInfo>();
            ListOfCcContacts = new List<EmailContactInfo>();
            ListOfBccContacts = new List<EmailContactInfo>();
            _EmailSubject = pEmail._EmailSubject;
            _EmailSubjectTagID = pEmail._EmailSubjectTagID;
            _EmailSubjectTagAddress = pEmail._EmailSubjectTagAddress;
            _EmailAttachAlarm = pEmail._EmailAttachAlarm;
            _EmailAttachDataLog = pEmail._EmailAttachDataLog ;
            _EmailDataLogGroupNumber = pEmail._EmailDataLogGroupNumber; 
            _EmailNumber = pEmail._EmailNumber;
            _EmailBody = pEmail._EmailBody ;
            _EmailName = pEmail._EmailName;
            _EmailComment = pEmail._EmailComment;
            // One index counter serves all three loops and is reset to 0 before each one.
            int i = 0;
            EmailContactInfo emailInfo;
            while (i < pEmail.ListOfToContacts.Count)
            {
                // To  Fields  //
                emailInfo = new EmailContactInfo();
                // Each field is copied one at a time into a fresh entry. A field added to
                // EmailContactInfo needs a line here and in each Set*Contact method, or it will
                // not be copied.
                emailInfo._EmailContactType =pEmail.ListOfToContacts[i]._EmailContactType;
                emailInfo._EmailContactFor = pEmail.ListOfToContacts[i]._EmailContactFor;
                emailInfo._EmailContactFixedID =pEmail.ListOfToContacts[i]._EmailContactFixedID;
                emailInfo._EmailContactTagID = pEmail.ListOfToContacts[i]._EmailContactTagID ;
                emailInfo._EmailContactTagName = pEmail.ListOfToContacts[i]._EmailContactTagName;
                emailInfo._EmailContactInDirectTagAddress = pEmail.ListOfToContacts[i]._EmailContactInDirectTagAddress;
                emailInfo._EmailContactDirectTagAddress = pEmail.ListOfToContacts[i]._EmailContactDirectTagAddress;
                emailInfo._EmailContactGroupName = pEmail.ListOfToContacts[i]._EmailContactGroupName;
                this.ListOfToContacts.Add(emailInfo);
                i++;
            }
            // Cc Fields //       
            i = 0;
            // Same per-field copy as the To loop, applied to the Cc list.
            while (i < pEmail.ListOfCcContacts.Count)
            {                
                emailInfo = new EmailContactInfo();
                emailInfo._EmailContactType = pEmail.ListOfCcContacts[i]._EmailContactType;
                emailInfo._EmailContactFor = pEmail.ListOfCcContacts[i]._EmailContactFor;
                emailInfo._EmailContactFixedID = pEmail.ListOfCcContacts[i]._EmailContactFixedID;
                emailInfo._EmailContactTagID = pEmail.ListOfCcContacts[i]._EmailContactTagID;
                emailInfo._EmailContactTagName = pEmail.ListOfCcContacts[i]._EmailContactTagName;
                emailInfo._EmailContactDirectTagAddress = pEmail.ListOfCcContacts[i]._EmailContactDirectTagAddress;
                emailInfo._EmailContactInDirectTagAddress = pEmail.ListOfCcContacts[i]._EmailContactInDirectTagAddress ;
                emailInfo._EmailContactGroupName = pEmail.ListOfCcContacts[i]._EmailContactGroupName;
                this.ListOfCcContacts.Add(emailInfo);
                i++;
            }            
            // BCc Fields // 
            i = 0;
            // Bcc copy. Each list keeps its entry order, which matters because Write emits
            // contacts in list order within each type section.
            while (i < pEmail.ListOfBccContacts.Count)
            {
                emailInfo = new EmailContactInfo();
                emailInfo._EmailContactType = pEmail.ListOfBccContacts[i]._EmailContactType;
                emailInfo._EmailContactFor = pEmail.ListOfBccContacts[i]._EmailContactFor ;
                emailInfo._EmailContactFixedID = pEmail.ListOfBccContacts[i]._EmailContactFixedID;
                emailInfo._EmailContactTagID = pEmail.ListOfBccContacts[i]._EmailContactTagID;
                emailInfo._EmailContactTagName = pEmail.ListOfBccContacts[i]._EmailContactTagName;
                emailInfo._EmailContactDirectTagAddress = pEmail.ListOfBccContacts[i]._EmailContactDirectTagAddress;
                emailInfo._EmailContactInDirectTagAddress = pEmail.ListOfBccContacts[i]._EmailContactInDirectTagAddress;
                emailInfo._EmailContactGroupName = pEmail.ListOfBccContacts[i]._EmailContactGroupName;
                this.ListOfBccContacts.Add(emailInfo);
                i++;
           }
        }

        /// <summary>
        /// Same as the parameterless constructor, and also sets the name that AddToContact(string,
        /// ...) matches against.
        /// </summary>
        public Email(string pEmailName)
        {
            ListOfToContacts = new List<EmailContactInfo>();
            ListOfCcContacts = new List<EmailContactInfo>();
            ListOfBccContacts = new List<EmailContactInfo>();
            EmailName = pEmailName;
            EmailBody = "";
        }

        /// <summary>
        /// Also sets the number used by AddToContact(int, ...), by Write and by the XML rows.
        /// </summary>
        public Email(string pEmailName, int pNumber)
        {
            ListOfToContacts = new List<EmailContactInfo>();
            ListOfCcContacts = new List<EmailContactInfo>();
            ListOfBccContacts = new List<EmailContactInfo>();
            EmailName = pEmailName;
            EmailNumber = pNumber;
            EmailBody = "";
        }


        /// <summary>
        /// Collects the distinct tag IDs of tag-type (1) contacts across To, Cc and Bcc, in the
        /// order they first appear.
        /// </summary>
        public ArrayList GetTagIDListForEmailScreen()
        {
            ArrayList pEmailTagIDList = new ArrayList();                        
            
            // To fields // 
            int i = 0;
            // Only type 1 entries are collected; fixed (0) and group (2) contacts are skipped. For
            // example, To tags 5 and 7, Cc tag 5 and Bcc tag 9 give [5, 7, 9].
            while(i < ListOfToContacts.Count)
            {
                if(ListOfToContacts[i]._EmailContactType == 1)
                {
                    // ArrayList.Contains compares the boxed ints with Equals, so duplicates are
                    // detected by value. Each check is a linear scan of the result so far.
                    if(!pEmailTagIDList.Contains(ListOfToContacts[i]._EmailContactTagID))
                        pEmailTagIDList.Add(ListOfToContacts[i]._EmailContactTagID);
                }
                i++;
            }
            
            // Cc fields 
            i = 0;
            while(i < ListOfCcContacts.Count)
            {
                if(ListOfCcContacts[i]._EmailContactType == 1)
                {
                     if(!pEmailTagIDList.Contains(ListOfCcContacts[i]._EmailContactTagID))
                        pEmailTagIDList.Add(ListOfCcContacts[i]._EmailContactTagID);
                }
                i++;
            }            
            // BCc fields 
            i = 0;
            while(i < ListOfBccContacts.Count)
            {
                if(ListOfBccContacts[i]._EmailContactType == 1)
                {
                     if(!pEmailTagIDList.Contains(ListOfBccContacts[i]._EmailContactTagID))
                         pEmailTagIDList.Add(ListOfBccContacts[i]._EmailContactTagID);
                }
                i++;
            }
            // TrimToSize only drops spare capacity; the contents and their order are unchanged.
            pEmailTagIDList.TrimToSize();
            return pEmailTagIDList;          
        }

        /// <summary>
        /// Returns the tag names used in the body, in body order and with repeats. For the body "a
        /// $(T1:x)# b $(T2:y)# $(T1:z)#" the result is T1, T2, T1. A reference whose inner text has
        /// no ':' makes Remove receive -1 and throw ArgumentOutOfRangeException.
        /// </summary>
        public ArrayList GetTagNameListForEmailScreenBody()
        {
            ArrayList pEmailTagNameList = new ArrayList();
            // A tag reference has the form "$(name:...)#". Group 1 is the text inside the
            // parentheses, and it must contain a ':'.
            Match m = Regex.Match(EmailBody, @"\$\(([^)]*)\)\#");            
            // Because of [^)]* the group stops at the first ')', so "$(...)" with no '#' right
            // after that ')' is not matched.
            while (m.Success)
            {      
                // Keeps only the tag name, the part before the first ':'. Duplicates are kept, in
                // body order.
                pEmailTagNameList.Add(m.Groups[1].Value.Remove(m.Groups[1].Value.IndexOf(":")));                
                // NextMatch continues after the end of the current match, so overlapping
                // references are never returned.
                m = m.NextMatch();
            }
            
            pEmailTagNameList.TrimToSize();

            return pEmailTagNameList;
        }

        /// <summary>
        /// Sets the direct address bytes on every tag-type contact whose tag ID matches, in all
        /// three lists. The same array instance is shared by each contact updated.
        /// </summary>
        public void AssignDirectTagAddressBytesForEmail(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            int i =0;
            EmailContactInfo emailContactInfo;

            // Entries of type 0 or 2 are left alone, even if their tag ID field happens to equal
            // piTagID.
            while (i < ListOfToContacts.Count)
            {
                if (ListOfToContacts[i]._EmailContactType == 1)
				{
                    if (ListOfToContacts[i]._EmailContactTagID == piTagID)
                    {                      
                        // The entry is read out, changed and stored back at the same index.
                        // Storing it back keeps the change in the list whether EmailContactInfo is
                        // a reference type or a value type.
                        emailContactInfo = ListOfToContacts[i];
                        emailContactInfo._EmailContactDirectTagAddress = pbtTagDirectAddBytes;
                        ListOfToContacts[i] = emailContactInfo;
                    }
                }
                i++;
            }
            i = 0;
            // Cc pass, with the same type and ID test as the To pass.
            while (i < this.ListOfCcContacts.Count)
            {
                if (ListOfCcContacts[i]._EmailContactType == 1)
				{
                    if (ListOfCcContacts[i]._EmailContactTagID == piTagID)
                    {                       
                        emailContactInfo = ListOfCcContacts[i];
                        emailContactInfo._EmailContactDirectTagAddress = pbtTagDirectAddBytes;
                        ListOfCcContacts[i] = emailContactInfo;
                    }
                }
                i++;
            }
            i = 0;

            // Bcc pass, with the same test again. Contacts with the same tag ID in several lists
            // all receive the same array.
            while (i < this.ListOfBccContacts.Count)
            {
                if (ListOfBccContacts[i]._EmailContactType == 1)
				{
                    if (this.ListOfBccContacts[i]._EmailContactTagID == piTagID)
                    {
                        emailContactInfo = ListOfBccContacts[i];
                        emailContactInfo._EmailContactDirectTagAddress = pbtTagDirectAddBytes;                       
                        ListOfBccContacts[i] = emailContactInfo;
                    }
                }
                i++;
            }

            
        }

        /// <summary>
        /// Same as the direct variant but for the indirect address bytes. The parameter holds the
        /// indirect bytes despite its name.
        /// </summary>
        public void AssignInDirectTagAddressBytesForEmail(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            int i = 0;
            EmailContactInfo emailContactInfo;
            // Only the indirect array is replaced and the direct array on each contact is left as
            // it was, so the direct and indirect Assign calls can run in either order.
            while (i < ListOfToContacts.Count)
            {
                if (ListOfToContacts[i]._EmailContactType == 1)
                {
                        if (ListOfToContacts[i]._EmailContactTagID == piTagID)
                        {
                            // Same read, change and store-back step as in the direct variant.
                            emailContactInfo = ListOfToContacts[i];
                            emailContactInfo._EmailContactInDirectTagAddress = pbtTagDirectAddBytes;
                            this.ListOfToContacts[i] = emailContactInfo;                           
                        }
                    }
                i++;
            }
            i = 0;
            while (i < ListOfCcContacts.Count)
            {
                if (ListOfCcContacts[i]._EmailContactType == 1)
                {           
                        if (ListOfCcContacts[i]._EmailContactTagID == piTagID)
                        {                          
                            emailContactInfo = ListOfCcContacts[i];
                            emailContactInfo._EmailContactInDirectTagAddress = pbtTagDirectAddBytes;
                            ListOfCcContacts[i] = emailContactInfo;
                        }                  
                }
                i++;
            }
            i = 0;
            while (i < ListOfBccContacts.Count)
            {
                if (ListOfBccContacts[i]._EmailContactType == 1)
                {
                    if (ListOfBccContacts[i]._EmailContactTagID == piTagID)
                    {
                        emailContactInfo = ListOfBccContacts[i];
                        emailContactInfo._EmailContactInDirectTagAddress = pbtTagDirectAddBytes;
                        ListOfBccContacts[i] = emailContactInfo;
                    }
                }
                    
                i++;
            }
          
            
        }

        /// <summary>
        /// Replaces the whole body addressing list with new entries. The byte arrays are shared
        /// with the source entries, not duplicated.
        /// </summary>
        public void AssignTagAddressBytesForEmailScreensBody(List<EmailAddressAssginment> pEmailAddressList)
        {

            // A new list is created instead of clearing the old one, so code still holding the old
            // list does not see it emptied. Entries that Read appended earlier are dropped.
            _emailListOfEmailAddressing = new List<EmailAddressAssginment>();

            // Order is kept. Write searches this list by name and uses the first match, so a later
            // entry with the same name is never written.
            for (int i = 0; i < pEmailAddressList.Count; i++)
            {
                // Each item gets a new entry, so later renaming an item in the passed list does
                // not change the name stored here.
                EmailAddressAssginment emailAddress = new EmailAddressAssginment();
                emailAddress._TagName = pEmailAddressList[i]._TagName;
                emailAddress._DirectTagAddress = pEmailAddressList[i]._DirectTagAddress;
                emailAddress._InDirectTagAddress = pEmailAddressList[i]._InDirectTagAddress;
                _emailListOfEmailAddressing.Add(emailAddress);
            }            
        }
		
        /// <summary>
        /// Adds the contact only when the name matches this e-mail; otherwise it does nothing.
        /// </summary>
        public void AddToContact(string pEmailName,EmailContactInfo pContactInfo)
        {
            // The given contact instance is added, not a copy. Nothing prevents the same contact
            // from being added twice.
            if (this.EmailName == pEmailName) this.ListOfToContacts.Add(pContactInfo);
            return;

        }
	
        /// <summary>
        /// Adds the contact only when the number matches this e-mail; otherwise it does nothing.
        /// </summary>
        public void AddToContact(int pEmailNumber,EmailContactInfo pContactInfo)
        {
            // Matching is by number alone; the name is not checked.
            if (this.EmailNumber == pEmailNumber) this.ListOfToContacts.Add(pContactInfo);
            return;

        }

        /// <summary>
        /// Clears and refills the To list with new entries, so later changes to the passed list do
        /// not show up here.
        /// </summary>
        public void SetToContact(List<EmailContactInfo> pListOfToContacts)
        {
            // Clear runs before the copy loop reads the source, so passing this e-mail's own To
            // list leaves it empty.
            this.ListOfToContacts.Clear();
            for (int i = 0; i < pListOfToContacts.Count; i++)
            {
                // Fields are copied one by one into a new entry. The byte arrays inside are shared
                // with the source entries.
                EmailContactInfo emailField = new EmailContactInfo();
                emailField._EmailContactType = pListOfToContacts[i]._EmailContactType ;
                emailField._EmailContactFor = pListOfToContacts[i]._EmailContactFor ;
                emailField._EmailContactFixedID = pListOfToContacts[i]._EmailContactFixedID;
                emailField._EmailContactTagID = pListOfToContacts[i]._EmailContactTagID;
                emailField._EmailContactTagName = pListOfToContacts[i]._EmailContactTagName;
                emailField._EmailContactDirectTagAddress = pListOfToContacts[i]._EmailContactDirectTagAddress;
                emailField._EmailContactInDirectTagAddress = pListOfToContacts[i]._EmailContactInDirectTagAddress;
                emailField._EmailContactGroupName = pListOfToContacts[i]._EmailContactGroupName;
                this.ListOfToContacts.Add(emailField);
               
            }

        }

        /// <summary>
        /// Clears and refills the Cc list; the parameter name is shared with SetToContact.
        /// </summary>
        public void SetCcContact(List<EmailContactInfo> pListOfToContacts)
        {
            // As with SetToContact, passing this e-mail's own Cc list leaves it empty, because the
            // list is cleared before it is read.
            this.ListOfCcContacts.Clear();
            for (int i = 0; i < pListOfToContacts.Count; i++)
            {
                // Each entry is rebuilt from the same eight fields that SetToContact copies.
                EmailContactInfo emailField = new EmailContactInfo();
                emailField._EmailContactType = pListOfToContacts[i]._EmailContactType;
                emailField._EmailContactFor = pListOfToContacts[i]._EmailContactFor;
                emailField._EmailContactFixedID = pListOfToContacts[i]._EmailContactFixedID;
                emailField._EmailContactTagID = pListOfToContacts[i]._EmailContactTagID;
                emailField._EmailContactTagName = pListOfToContacts[i]._EmailContactTagName;
                emailField._EmailContactInDirectTagAddress = pListOfToContacts[i]._EmailContactInDirectTagAddress;
                emailField._EmailContactDirectTagAddress = pListOfToContacts[i]._EmailContactDirectTagAddress;
                emailField._EmailContactGroupName = pListOfToContacts[i]._EmailContactGroupName;
                this.ListOfCcContacts.Add(emailField);

            }

        }
        /// <summary>
        /// Clears and refills the Bcc list with new entries taken from the given list.
        /// </summary>
        public void SetBccContact(List<EmailContactInfo> pListOfToContacts)
        {
            // Same clearing rule as the other setters. An empty source gives an empty Bcc list.
            this.ListOfBccContacts.Clear();
            for (int i = 0; i < pListOfToContacts.Count; i++)
            {
                EmailContactInfo emailField = new EmailContactInfo();
                emailField._EmailContactType = pListOfToContacts[i]._EmailContactType;
                emailField._EmailContactFor = pListOfToContacts[i]._EmailContactFor;
                emailField._EmailContactFixedID = pListOfToContacts[i]._EmailContactFixedID;
                emailField._EmailContactTagID = pListOfToContacts[i]._EmailContactTagID;
                emailField._EmailContactTagName = pListOfToContacts[i]._EmailContactTagName;
                emailField._EmailContactDirectTagAddress = pListOfToContacts[i]._EmailContactDirectTagAddress;
                emailField._EmailContactInDirectTagAddress = pListOfToContacts[i]._EmailContactInDirectTagAddress;
                emailField._EmailContactGroupName = pListOfToContacts[i]._EmailContactGroupName;
                this.ListOfBccContacts.Add(emailField);
            }

        }

        /// <summary>
        /// Consumes one group entry in the layout Write produces and returns only its name. Member
        /// data is skipped, not loaded.
        /// </summary>
        private string ReadGroupContact(System.IO.FileStream pFilestream)
        {
            byte[] btstmp = new byte[2];
            // The first byte is the one-byte position value Write emits before each group name. It
            // is discarded here.
            pFilestream.ReadByte();
            pFilestream.Read(btstmp, 0, 2);
            // Name length in characters, one byte per character.
            int iLen = CommonConstants.MAKEWORD(btstmp);
            string strName = "";
            for (int i = 0; i < iLen; i++)
                strName += (char)pFilestream.ReadByte();
            pFilestream.Read(btstmp, 0, 2);
            // Member count, which Write took from the number of matching rows in the contact-group
            // table.
            int iMembers = CommonConstants.MAKEWORD(btstmp);
            for (int a = 0; a < iMembers; a++)
            {
                // Each member has two length-prefixed fields, and each seek jumps over one field's
                // characters. The second length already counts its ';' terminator, so seeking by
                // it also skips that byte. A member written as length 3 "abc" then length 4 "xyz;"
                // takes 2 + 3 + 2 + 4 = 11 bytes.
                pFilestream.Read(btstmp, 0, 2);
                pFilestream.Seek(CommonConstants.MAKEWORD(btstmp), SeekOrigin.Current);
                pFilestream.Read(btstmp, 0, 2);
                pFilestream.Seek(CommonConstants.MAKEWORD(btstmp), SeekOrigin.Current);
            }
            // Members are not kept on the contact. Write looks them up again in the data set by
            // group name.
            return strName;
        }

        //To get all data for the Email
        public int Read(System.IO.FileStream pFilestream, Int16 pProductID)
        {
            // Fields are parsed in exactly the order Write emits them, so a layout change in one
            // method must be mirrored in the other.
            int iIndex                      = 0;
            // Stream position at the start of this record. The first field read there is the
            // record size written by Write.
            int StaticComposeEmailSizeIndex = (int)pFilestream.Position;
            // A 2-byte scratch buffer reused for every word read and every single-byte read.
            byte[] btstmp                   = new byte[2];
            
            // Record size: the count of bytes from the number field up to and including the body
            // terminator, as back-patched by Write.
            pFilestream.Read(btstmp, 0, 2);

            Int16 iSize = CommonConstants.MAKEWORD(btstmp);

            pFilestream.Read(btstmp, 0, 2);

            // Read back as a 16-bit word, matching the Int16 that Write emits.
            this.EmailNumber = (int)CommonConstants.MAKEWORD(btstmp);

            this.EmailName = "";

            pFilestream.Read(btstmp, 0, 2);

            Int32 iLen = CommonConstants.MAKEWORD(btstmp);

            // The name length is a character count, one byte per character, matching Write.
            for (iIndex = 0; iIndex < iLen; iIndex++)
            {
                // Casting a byte to char gives the character with that code, from 0 to 255. This
                // reverses Write's one-byte-per-character output for characters up to 255.
                this.EmailName += (char)pFilestream.ReadByte();
            }


            pFilestream.Read(btstmp, 0, 2);

            // The first flag byte is the alarm attachment and the second is the data log
            // attachment. Only a value of 1 means true.
            if (btstmp[0] == 1)                        
                this.EmailAttachAlarm = true;
            else
                this.EmailAttachAlarm = false;
            
            if (btstmp[1] == 1)
                this.EmailAttachDataLog = true;
            else
                this.EmailAttachDataLog = false;

            // The flags are cleared before the reserved fields are read; the bytes read next are
            // not inspected.
            btstmp[0] = 0;
            btstmp[1] = 0;
            // These two reads skip the two reserved 2-byte fields that Write emits as zeros.
            pFilestream.Read(btstmp, 0, 2);

            pFilestream.Read(btstmp, 0, 2);

            //To Fields

            this.ListOfToContacts = new List<EmailContactInfo>();
            // Each list stores a fixed count and its entries, then a tag count and its entries,
            // then a group count and its entries. The rebuilt list therefore holds fixed contacts
            // first, then tags, then groups, whatever order the list had before Write.
            pFilestream.Read(btstmp, 0, 2);

            Int16 iNoOfStatic = CommonConstants.MAKEWORD(btstmp);

            // Records read here get both _EmailContactFor and _EmailContactType set, so type-based
            // code such as Write and Compile sees them with their stored kind.
            for (iIndex = 0; iIndex < iNoOfStatic; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();

                pFilestream.Read(btstmp, 0, 2);
                Int16 iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                // The first length belongs to a field that Write always emits as empty. Nothing
                // follows it in the stream.
                for (int iIndexI = 0; iIndexI < iStaticIDSize; iIndexI++)
                {
                    //Skipping empty string for Register ID
                }

                pFilestream.Read(btstmp, 0, 2);
                // For a fixed ID "abc", Write stored 4 here: three characters plus the ';'.
                iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                utEmailInfo._EmailContactFixedID = "";
                // The stored length includes the ';' terminator, so one character fewer is read,
                // and the terminator is skipped on the next line.
                for (int iIndexI = 0; iIndexI < iStaticIDSize - 1; iIndexI++)
                {
                    utEmailInfo._EmailContactFixedID += (char)pFilestream.ReadByte();
                }
                
                pFilestream.ReadByte();
                utEmailInfo._EmailContactFor = 0;
                utEmailInfo._EmailContactType = 0;
                this.ListOfToContacts.Add(utEmailInfo);
            }

            pFilestream.Read(btstmp, 0, 2);
            // Tag contact count. Only the 12 address bytes are stored for each tag, so
            // _EmailContactTagID and _EmailContactTagName keep their defaults after Read.
            Int16 iNofTags = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNofTags; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                // Tag contacts are fixed at 6 direct plus 6 indirect address bytes, as Write emits
                // for each tag entry.
                utEmailInfo._EmailContactDirectTagAddress = new byte[6];
                utEmailInfo._EmailContactInDirectTagAddress = new byte[6];
                // FileStream.Read can return fewer bytes than asked near the end of the stream.
                // Any bytes not filled stay zero in the new array.
                pFilestream.Read(utEmailInfo._EmailContactDirectTagAddress, 0, 6);
                pFilestream.Read(utEmailInfo._EmailContactInDirectTagAddress, 0, 6);
                utEmailInfo._EmailContactFor = 1;
                utEmailInfo._EmailContactType = 1;
                this.ListOfToContacts.Add(utEmailInfo);
            }

            pFilestream.Read(btstmp, 0, 2);
            Int16 iNofGroups = CommonConstants.MAKEWORD(btstmp);
            // Each counted group entry is consumed and added as a group contact with its name.
            for (iIndex = 0; iIndex < iNofGroups; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                utEmailInfo._EmailContactType = 2;
                // ReadGroupContact leaves the stream just past the group's last member, ready for
                // the next group or for the Cc counts.
                utEmailInfo._EmailContactGroupName = ReadGroupContact(pFilestream);
                utEmailInfo._EmailContactFor = 2;                
                this.ListOfToContacts.Add(utEmailInfo);
            }
	
            //Cc Fields
            this.ListOfCcContacts = new List<EmailContactInfo>();
            // The Cc section repeats the To layout: fixed count and entries, tag count and 12-byte
            // entries, group count and group entries.
            pFilestream.Read(btstmp, 0, 2);

            iNoOfStatic = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNoOfStatic; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();

                pFilestream.Read(btstmp, 0, 2);
                Int16 iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                for (int iIndexI = 0; iIndexI < iStaticIDSize; iIndexI++)
                {
                    //Skipping empty string for Register ID
                }

                pFilestream.Read(btstmp, 0, 2);
                iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                utEmailInfo._EmailContactFixedID = "";
                for (int iIndexI = 0; iIndexI < iStaticIDSize - 1; iIndexI++)
                {
                    utEmailInfo._EmailContactFixedID += (char)pFilestream.ReadByte();
                }
                
                pFilestream.ReadByte();
                utEmailInfo._EmailContactFor = 0;
                utEmailInfo._EmailContactType = 0;
                this.ListOfCcContacts.Add(utEmailInfo);
            }

            pFilestream.Read(btstmp, 0, 2);
            iNofTags = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNofTags; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                utEmailInfo._EmailContactDirectTagAddress = new byte[6];
                utEmailInfo._EmailContactInDirectTagAddress = new byte[6];
                pFilestream.Read(utEmailInfo._EmailContactDirectTagAddress, 0, 6);
                pFilestream.Read(utEmailInfo._EmailContactInDirectTagAddress, 0, 6);
                utEmailInfo._EmailContactFor = 1;
                utEmailInfo._EmailContactType = 1;
                this.ListOfCcContacts.Add(utEmailInfo);
            }

            pFilestream.Read(btstmp, 0, 2);
            // This count reuses iNofTags, but it is the Cc group count and is followed by group
            // entries.
            iNofTags = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNofTags; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                utEmailInfo._EmailContactFor = 2;
                utEmailInfo._EmailContactType = 2;
                utEmailInfo._EmailContactGroupName = ReadGroupContact(pFilestream);
                this.ListOfCcContacts.Add(utEmailInfo);
            }
	    
            //BCc Fields

            this.ListOfBccContacts = new List<EmailContactInfo>();

            // The Bcc section has the same layout as To and Cc.
            pFilestream.Read(btstmp, 0, 2);

            iNoOfStatic = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNoOfStatic; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                pFilestream.Read(btstmp, 0, 2);
                Int16 iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                for (int iIndexI = 0; iIndexI < iStaticIDSize; iIndexI++)
                {
                    //Skipping empty string for Register ID
                }

                pFilestream.Read(btstmp, 0, 2);
                iStaticIDSize = CommonConstants.MAKEWORD(btstmp);

                utEmailInfo._EmailContactFixedID = "";
                for (int iIndexI = 0; iIndexI < iStaticIDSize - 1; iIndexI++)
                {
                    utEmailInfo._EmailContactFixedID += (char)pFilestream.ReadByte();
                }
                utEmailInfo._EmailContactFor = 0;

                utEmailInfo._EmailContactType = 0;
                this.ListOfBccContacts.Add(utEmailInfo);
                // Here the ';' terminator is consumed after the entry is added. The stream
                // position ends up the same as in the To and Cc loops.
                pFilestream.ReadByte();
            }

            pFilestream.Read(btstmp, 0, 2);

            iNofTags = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNofTags; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                utEmailInfo._EmailContactDirectTagAddress = new byte[6];
                utEmailInfo._EmailContactInDirectTagAddress = new byte[6];
                pFilestream.Read(utEmailInfo._EmailContactDirectTagAddress, 0, 6);
                pFilestream.Read(utEmailInfo._EmailContactInDirectTagAddress, 0, 6);
                utEmailInfo._EmailContactFor = 1;
                utEmailInfo._EmailContactType = 1;
                this.ListOfBccContacts.Add(utEmailInfo);
            }

            pFilestream.Read(btstmp, 0, 2);

            iNofTags = CommonConstants.MAKEWORD(btstmp);

            for (iIndex = 0; iIndex < iNofTags; iIndex++)
            {
                EmailContactInfo utEmailInfo = new EmailContactInfo();
                utEmailInfo._EmailContactFor = 2;
                utEmailInfo._EmailContactType = 2;
                utEmailInfo._EmailContactGroupName = ReadGroupContact(pFilestream);
                this.ListOfBccContacts.Add(utEmailInfo);
            }
			
            //Getting Subject

            pFilestream.Read(btstmp, 0, 2);
            // Subject is a 2-byte length followed by one byte per character, with no terminator.
            Int16 iSubjectLength = CommonConstants.MAKEWORD(btstmp);
			
            this.EmailSubject = "";
            for (iIndex = 0; iIndex < iSubjectLength; iIndex++)
            {
                this.EmailSubject += (char)pFilestream.ReadByte();
            }    


            pFilestream.Read(btstmp,0,2);

            // This is the byte count of the encoded body as back-patched by Write. It covers the
            // rewritten references and the zero terminator, not the character count of the
            // original text.
            iLen = CommonConstants.MAKEWORD(btstmp);

            EmailBody = "";         
            string str1,str2;
            int i,j;
            // The terminator is left out of the loop. A plain body "Hi" is stored with iLen 3, so
            // lBodyEnd is two bytes past the current position and exactly 'H' and 'i' are read
            // before the terminator.
            long lBodyEnd = pFilestream.Position + iLen - 1;
            // The loop tests stream position instead of counting characters, because one reference
            // can consume many bytes in a single pass.
            for (iIndex = 0; pFilestream.Position < lBodyEnd; iIndex++)
            {                  
                // str1 collects the tag name and str2 the type and address text for one reference.
                // Both are reset on every pass.
                str1 = "";
                str2 = "";

                // The body is rebuilt character by character. After each "$(", the binary address
                // block that Write inserted is read back.
                EmailBody += (char)pFilestream.ReadByte();       
                           
                //Check for the start of a tag reference "$("
                if (EmailBody[EmailBody.Length - 1] == '(')
                    if (EmailBody.Length > 1 && EmailBody[EmailBody.Length - 2] == '$')
                    {
                        EmailAddressAssginment emailAddress = new EmailAddressAssginment();
                        emailAddress._DirectTagAddress = new byte[6];
                        emailAddress._InDirectTagAddress = new byte[6];
                        emailAddress._TagName = "";

                        // These are the same 6 + 6 address bytes Write put directly after "$(".
                        // Each body reference adds one entry to the addressing list in body order.
                        pFilestream.Read(emailAddress._DirectTagAddress, 0, 6);
                        pFilestream.Read(emailAddress._InDirectTagAddress, 0, 6);

                        // This entry's _TagName stays empty; only the address bytes are recovered.
                        this._emailListOfEmailAddressing.Add(emailAddress);
                        
                        // Skips forward to the first ':' or ')' that follows the address block.
                        // The byte after it is the type code read next.
                        do
                        {
                            pFilestream.Read(btstmp, 0, 1);
                        }
                        while (btstmp[0] != ':' && btstmp[0] != ')');                                                
                                        
                        pFilestream.Read(btstmp, 0, 1);                       

                        // The layout after the type byte depends on the IEC ladder setting, so the
                        // file must be read with the same setting used when it was written.
                        if (CommonConstants.g_Support_IEC_Ladder)
                        {
                            // Appending a byte to a string appends its decimal text, so type byte
                            // 1 becomes "1" and the binary type is turned back into text.
                            if (btstmp[0] == 1)
                            {
                                str2 += ":";
                                str2 += btstmp[0];

                                // For type 1, three fields are read up to a ':' or ')' delimiter
                                // each, and the final delimiter is then dropped.
                                for (j = 0; ; j++)
                                {
                                    // Each of these runs is read one byte at a time, up to and
                                    // including the next ':' or ')'.
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                for (j = 0; ; j++)
                                {
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                for (j = 0; ; j++)
                                {
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                // Only the last delimiter is removed; the delimiters that ended
                                // the first two runs stay in str2.
                                str2 = str2.Remove(str2.Length - 1);                                                              
                            }
                            else if (btstmp[0] == 9)
                            {
                                str2 += ":";
                                str2 += btstmp[0];                                
                                // Type 9 carries one more byte, appended as a character.
                                str2 += ((char)pFilestream.ReadByte());
                            }
                            else if (btstmp[0] == 2 || btstmp[0] == 3 || btstmp[0] == 4 || btstmp[0] == 5 || btstmp[0] == 6 || btstmp[0] == 7 || btstmp[0] == 8)
                            {
                                // Types 2 to 8 alternate a character with a byte shown as decimal
                                // text, so byte 12 is appended as "12". A fifth byte is then read
                                // and discarded.
                                str2 += ":";
                                str2 += btstmp[0];

                                str2 += ((char)pFilestream.ReadByte());
                                str2 += pFilestream.ReadByte().ToString();                                
                                str2 += ((char)pFilestream.ReadByte());
                                str2 += pFilestream.ReadByte().ToString();
                                pFilestream.ReadByte();
                            }
                            else //Discrete

                            {
                                // The type digits are followed by the same pattern: character,
                                // decimal byte, character, decimal byte.
                                str2 += btstmp[0];                                
                                str2 += ((char)pFilestream.ReadByte());
                                str2 += pFilestream.ReadByte().ToString();
                                str2 += ((char)pFilestream.ReadByte());
                                str2 += pFilestream.ReadByte().ToString();

                                //For Bit type Tags
                                if (btstmp[0] == 3)
                                {
                                    str2 += ((char)pFilestream.ReadByte());                                                                        
                                }
                            }
                        }
                        else
                        {
                            // Without IEC ladder support, type 1 uses the same three-run text read
                            // as the IEC branch.
                            if (btstmp[0] == 1)
                            {
                                str2 += ":";
                                str2 += btstmp[0];

                                for (j = 0; ; j++)
                                {
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                for (j = 0; ; j++)
                                {
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                for (j = 0; ; j++)
                                {
                                    str2 += ((char)pFilestream.ReadByte());

                                    if ((str2[str2.Length - 1] == ':') || (str2[str2.Length - 1] == ')'))
                                    {
                                        break;
                                    }
                                }
                                str2 = str2.Remove(str2.Length - 1);
                            }
                            else if (btstmp[0] == 4 || btstmp[0] == 7 || btstmp[0] == 11)
                            {
                                // Types 4, 7 and 11 carry one character and one byte shown as
                                // decimal text, then a trailing byte that is skipped.
                                str2 += ":";
                                str2 += btstmp[0];

                                str2 += ((char)pFilestream.ReadByte());
                                byte bTemp = (byte)pFilestream.ReadByte();
                                str2 += bTemp.ToString();
                                pFilestream.ReadByte();
                            }
                            else //Discrete
                            {
                                // Every other type carries character, byte, character, byte, then
                                // a trailing byte that is skipped. Each byte is turned into
                                // decimal text with ToString.
                                str2 += ":";
                                str2 += btstmp[0];

                                str2 += ((char)pFilestream.ReadByte());
                                byte bTemp = (byte)pFilestream.ReadByte();
                                str2 += bTemp.ToString();

                                str2 += ((char)pFilestream.ReadByte());
                                bTemp = (byte)pFilestream.ReadByte();
                                str2 += bTemp.ToString();
                                pFilestream.ReadByte();
                            }

                        }
                    }
   
                // str2 is non-empty only after a tag reference. Next come a one-byte length and
                // that many name characters, which are inserted ahead of the address text.
                if (str2 != "")
                {
                    
                    // The name length is one byte, so the name is at most 255 characters, matching
                    // the one-byte length Write emits.
                    pFilestream.Read(btstmp, 0, 1);
                         //Get Static

                    str1 = "";

                    for (i = 0; i < btstmp[0]; i++)
                        str1 += (char)pFilestream.ReadByte();

                    // The tag name and the type/address text are appended to the body after the
                    // "$(" already added.
                    this.EmailBody += str1 +  str2 ;                    
                        

                } //Static+Dynamic
               
            } //Total string
                    
            // Consumes the zero terminator that Write places after the body.
            pFilestream.Read(btstmp, 0, 1);
            
                               
            // Returns 0 whatever was parsed.
            return 0;
        }

        //To Store all data of the Email
        public int Write(System.IO.FileStream pFilestream, Int16 pProductID, DataSet dsContactGroup)
        {
            // Stream position of the size placeholder, used when back-filling the size at the end.
            int iStaticEmailSizeIndex          = (int)pFilestream.Position;
            // Scratch buffer: BREAKWORD fills it, and a write count of 1 or 2 decides how much of
            // it goes to the stream.
            byte[] btstmp                      = new byte[2];
            int i                              = 0;
            int staticEmailSizeIndex           = 0;                        
            int EmailBodySizeIndex;
            // Per-list counts of fixed, tag and group contacts, recomputed for To, Cc and Bcc.
            // Each count is written before its section so Read knows how many entries follow.
            int StaticToContacts               = 0;
            int DynamicToContacts              = 0;
            int GroupToContacts                = 0;
	       
            // Placeholder for the record size, patched at the end once the full length is known.
            pFilestream.Write(btstmp, 0, 2);
	
            // Convert.ToInt16 throws OverflowException for numbers above 32767, so the number must
            // fit a signed 16-bit word.
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(EmailNumber));
            pFilestream.Write(btstmp, 0, 2);
			
            // The name length is a character count. Each character takes one byte, so it is also
            // the number of bytes that follow.
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(EmailName.Length));
            pFilestream.Write(btstmp, 0, 2);
            for (i = 0; i < EmailName.Length; i++)
            {
                // Each character is written as one byte, so characters above one byte in value are
                // written only by their low byte or as the byte BREAKWORD puts first.
                CommonConstants.BREAKWORD(btstmp, EmailName[i]);
                pFilestream.Write(btstmp, 0, 1);
            }

            if (EmailAttachAlarm)
                btstmp[0] = 1;
            else
                btstmp[0] = 0;

            if (EmailAttachDataLog)
                btstmp[1] = 1;
            else
                btstmp[1] = 0;

            // Both flags go out in one 2-byte write: alarm first, then data log.
            pFilestream.Write(btstmp, 0, 2);

            btstmp[0] = 0;
            btstmp[1] = 0;

            // Two 2-byte zero fields are written here. Read skips the same four bytes after the
            // attachment flags.
            pFilestream.Write(btstmp, 0, 2);           
            pFilestream.Write(btstmp, 0, 2);

            //To Fields

            for (i = 0; i < ListOfToContacts.Count; i++)
            {
                // A contact whose type is not 0, 1 or 2 falls in no section and is not written at
                // all.
                if (ListOfToContacts[i]._EmailContactType == 0)
                    StaticToContacts++;
                if (ListOfToContacts[i]._EmailContactType == 1)
                    DynamicToContacts++;
                if (ListOfToContacts[i]._EmailContactType == 2)
                    GroupToContacts++;
            }

            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(StaticToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfToContacts.Count; i++)
            {
                if (ListOfToContacts[i]._EmailContactType == 0)
                {                     
		            // A zero-length field comes before each fixed address. Read reads this length
		            // and then moves on without consuming any content for it.
		            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(0));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int j = 0; j < 0; j++)
                    {
                        //Writting empty string for Register IP
                    }

                    // Convert.ToInt16 limits the fixed ID to 32766 characters, because one is
                    // added for the ';'.
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfToContacts[i]._EmailContactFixedID.Length + 1));
                    pFilestream.Write(btstmp, 0, 2);
                    for (int j = 0; j < ListOfToContacts[i]._EmailContactFixedID.Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfToContacts[i]._EmailContactFixedID[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                    pFilestream.Write(btstmp, 0, 1);
                }
            }
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(DynamicToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfToContacts.Count; i++)
            {
                if (ListOfToContacts[i]._EmailContactType == 1)
                {                    
                    // Tag contacts write whatever bytes were assigned through
                    // AssignDirectTagAddressBytesForEmail and
                    // AssignInDirectTagAddressBytesForEmail. Read expects exactly 6 + 6 bytes
                    // here.
                    pFilestream.Write(ListOfToContacts[i]._EmailContactDirectTagAddress, 0, ListOfToContacts[i]._EmailContactDirectTagAddress.Length);
                    pFilestream.Write(ListOfToContacts[i]._EmailContactInDirectTagAddress, 0, ListOfToContacts[i]._EmailContactInDirectTagAddress.Length);
                }
            }

            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(GroupToContacts));
            pFilestream.Write(btstmp, 0, 2);

            // When every contact has type 0, 1 or 2, the three counts add up to Count, so the byte
            // written below equals i. For a To list [fixed, tag, group], the group at index 2
            // writes 2.
            for (i = 0; i < ListOfToContacts.Count; i++)
            {                
                if (ListOfToContacts[i]._EmailContactType == 2)
                { 
                    // One byte derived from the list position. Convert.ToByte throws if the result
                    // is outside 0..255.
                    btstmp[0] = Convert.ToByte(ListOfToContacts.Count - StaticToContacts -DynamicToContacts -GroupToContacts + i);
                    pFilestream.Write(btstmp, 0, 1);

                    // The group name gets a 2-byte length and one byte per character;
                    // ReadGroupContact reads it back in the same form.
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfToContacts[i]._EmailContactGroupName.ToString().Length));
                    pFilestream.Write(btstmp, 0, 2);
                    for (int j = 0; j < ListOfToContacts[i]._EmailContactGroupName.ToString().Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfToContacts[i]._EmailContactGroupName.ToString()[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }
                    // Group members come from the fourth table of the contact-group data set,
                    // matched on emGpNm. Quotes are doubled so a name containing ' still forms a
                    // valid filter expression.
                    DataRow[] drContactField = dsContactGroup.Tables[3].Select("emGpNm='" + ListOfToContacts[i]._EmailContactGroupName.ToString().Replace("'", "''") + "'");

                    // Member count is the number of matching rows. A group with no rows writes 0
                    // and no member data.
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField.Length.ToString()));
                    pFilestream.Write(btstmp, 0, 2);

                    // Each member is written as a plain length-prefixed string from column 2, then
                    // column 3 with a ';' terminator counted in its length, the same layout as
                    // fixed addresses.
                    for (int a = 0; a < drContactField.Length; a++)
                    {
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][2].ToString().Length));
                        pFilestream.Write(btstmp, 0, 2);

                        for (int j = 0; j < drContactField[a][2].ToString().Length; j++)
		                {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][2].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
		                }

                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][3].ToString().Length + 1));
                        pFilestream.Write(btstmp, 0, 2);
                        for (int j = 0; j < drContactField[a][3].ToString().Length; j++)
                        {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][3].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
                        }
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                        pFilestream.Write(btstmp, 0, 1);
                    }					                   
                }
            }          
   

            //Cc Fields

            StaticToContacts = 0;
            // The To counters are reused for Cc. They must be reset here, or the Cc counts and the
            // group position byte would include To contacts.
            DynamicToContacts = 0;
            GroupToContacts = 0;

            for (i = 0; i < ListOfCcContacts.Count; i++)
            {
                if (ListOfCcContacts[i]._EmailContactType == 0)
                    StaticToContacts++;
                if (ListOfCcContacts[i]._EmailContactType == 1)
                    DynamicToContacts++;
                if (ListOfCcContacts[i]._EmailContactType == 2)
                    GroupToContacts++;
            }

            // Cc sections follow in the same order as To: fixed, then tag, then group.
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(StaticToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfCcContacts.Count; i++)
            {
                if (ListOfCcContacts[i]._EmailContactType == 0)
                {
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(0));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int j = 0; j < 0; j++)
                    {
                        //Writting empty string for Register IP
                    }

                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfCcContacts[i]._EmailContactFixedID.Length + 1));
                    pFilestream.Write(btstmp, 0, 2);
                    for (int j = 0; j < ListOfCcContacts[i]._EmailContactFixedID.Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfCcContacts[i]._EmailContactFixedID[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                    pFilestream.Write(btstmp, 0, 1);
                }
            }
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(DynamicToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfCcContacts.Count; i++)
            {
                if (ListOfCcContacts[i]._EmailContactType == 1)
                {
                    pFilestream.Write(ListOfCcContacts[i]._EmailContactDirectTagAddress, 0, ListOfCcContacts[i]._EmailContactDirectTagAddress.Length);
                    pFilestream.Write(ListOfCcContacts[i]._EmailContactInDirectTagAddress, 0, ListOfCcContacts[i]._EmailContactInDirectTagAddress.Length);
                }
            }

            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(GroupToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfCcContacts.Count; i++)
            {
                if (ListOfCcContacts[i]._EmailContactType == 2)
                {
                    // Same position byte as in the To section, computed from the Cc counts.
                    btstmp[0] = Convert.ToByte(ListOfCcContacts.Count - StaticToContacts - DynamicToContacts - GroupToContacts + i);
                    pFilestream.Write(btstmp, 0, 1);

                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfCcContacts[i]._EmailContactGroupName.ToString().Length));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int j = 0; j < ListOfCcContacts[i]._EmailContactGroupName.ToString().Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfCcContacts[i]._EmailContactGroupName.ToString()[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }

                    // Cc groups are looked up in the same table and column, with the same quote
                    // doubling.
                    DataRow[] drContactField = dsContactGroup.Tables[3].Select("emGpNm='" + ListOfCcContacts[i]._EmailContactGroupName.ToString().Replace("'", "''") + "'");

                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField.Length.ToString()));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int a = 0; a < drContactField.Length; a++)
                    {
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][2].ToString().Length));
                        pFilestream.Write(btstmp, 0, 2);

                        for (int j = 0; j < drContactField[a][2].ToString().Length; j++)
                        {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][2].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
                        }

                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][3].ToString().Length + 1));
                        pFilestream.Write(btstmp, 0, 2);
                        for (int j = 0; j < drContactField[a][3].ToString().Length; j++)
                        {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][3].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
                        }
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                        pFilestream.Write(btstmp, 0, 1);
                    }
                }
            }           


            //BCc Fields

            StaticToContacts = 0;
            // The counters are reset again for the Bcc list.
            DynamicToContacts = 0;
            GroupToContacts = 0;

            for (i = 0; i < ListOfBccContacts.Count; i++)
            {
                if (ListOfBccContacts[i]._EmailContactType == 0)
                    StaticToContacts++;
                if (ListOfBccContacts[i]._EmailContactType == 1)
                    DynamicToContacts++;
                if (ListOfBccContacts[i]._EmailContactType == 2)
                    GroupToContacts++;
            }

            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(StaticToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfBccContacts.Count; i++)
            {
                if (ListOfBccContacts[i]._EmailContactType == 0)
                {
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(0));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int j = 0; j < 0; j++)
                    {
                        //Writting empty string for Register IP
                    }
                    
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfBccContacts[i]._EmailContactFixedID.Length + 1));
                    pFilestream.Write(btstmp, 0, 2);
                    for (int j = 0; j < ListOfBccContacts[i]._EmailContactFixedID.Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfBccContacts[i]._EmailContactFixedID[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }
                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                    pFilestream.Write(btstmp, 0, 1);
                }
            }
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(DynamicToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfBccContacts.Count; i++)
            {
                if (ListOfBccContacts[i]._EmailContactType == 1)
                {                    
                    pFilestream.Write(ListOfBccContacts[i]._EmailContactDirectTagAddress, 0, ListOfBccContacts[i]._EmailContactDirectTagAddress.Length);
                    pFilestream.Write(ListOfBccContacts[i]._EmailContactInDirectTagAddress, 0, ListOfBccContacts[i]._EmailContactInDirectTagAddress.Length);
                }
            }

            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(GroupToContacts));
            pFilestream.Write(btstmp, 0, 2);

            for (i = 0; i < ListOfBccContacts.Count; i++)
            {
                if (ListOfBccContacts[i]._EmailContactType == 2)
                {
                    // Position byte for a Bcc group, computed by the same rule as for To.
                    btstmp[0] = Convert.ToByte(ListOfBccContacts.Count - StaticToContacts - DynamicToContacts - GroupToContacts + i);
                    pFilestream.Write(btstmp, 0, 1);

                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(ListOfBccContacts[i]._EmailContactGroupName.ToString().Length));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int j = 0; j < ListOfBccContacts[i]._EmailContactGroupName.ToString().Length; j++)
                    {
                        CommonConstants.BREAKWORD(btstmp, ListOfBccContacts[i]._EmailContactGroupName.ToString()[j]);
                        pFilestream.Write(btstmp, 0, 1);
                    }

                    DataRow[] drContactField = dsContactGroup.Tables[3].Select("emGpNm='" + ListOfBccContacts[i]._EmailContactGroupName.ToString().Replace("'", "''") + "'");

                    CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField.Length.ToString()));
                    pFilestream.Write(btstmp, 0, 2);

                    for (int a = 0; a < drContactField.Length; a++)
                    {
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][2].ToString().Length));
                        pFilestream.Write(btstmp, 0, 2);

                        for (int j = 0; j < drContactField[a][2].ToString().Length; j++)
                        {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][2].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
                        }

                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(drContactField[a][3].ToString().Length + 1));
                        pFilestream.Write(btstmp, 0, 2);
                        for (int j = 0; j < drContactField[a][3].ToString().Length; j++)
                        {
                            CommonConstants.BREAKWORD(btstmp, drContactField[a][3].ToString()[j]);
                            pFilestream.Write(btstmp, 0, 1);
                        }
                        CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(';'));
                        pFilestream.Write(btstmp, 0, 1);
                    }
                }
            }


            // Subject	
        
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(EmailSubject.Length));
            // Subject length, then one byte per character, with no terminator.
            pFilestream.Write(btstmp, 0, 2);
            for (int j = 0; j < EmailSubject.Length; j++)
            {
                CommonConstants.BREAKWORD(btstmp, EmailSubject[j]);
                pFilestream.Write(btstmp, 0, 1);
            }

            //Email Body

            EmailBodySizeIndex = (int)pFilestream.Position;

            // Convert.ToInt16 throws for a body longer than 32767 characters, even though this
            // value is replaced later.
            CommonConstants.BREAKWORD(btstmp, Convert.ToInt16(EmailBody.Length));
            pFilestream.Write(btstmp, 0, 2);			
			
            int iDataStart   = 0;

            // The body is copied one character at a time. At each "$(...)#" reference the text
            // inside the parentheses is replaced by address bytes, an optional type and address
            // part, and a length-prefixed tag name.
            for (int j = 0; j < EmailBody.Length; j++)
            {
                // Only "$(" starts a reference. A lone '$', or a '$' in the last position, goes to
                // the plain write at the end of the loop.
                if (EmailBody[j] == '$')
                    if (j + 1 < EmailBody.Length && EmailBody[j+1] == '(')
                    {
                        // "$(" is written as text, followed by the address block, so Read can find
                        // the reference by these two characters.
                        CommonConstants.BREAKWORD(btstmp, EmailBody[j]);
                        pFilestream.Write(btstmp, 0, 1);
                        CommonConstants.BREAKWORD(btstmp, EmailBody[j+1]);			                    		
                        pFilestream.Write(btstmp, 0, 1);

                        string staticestr = "";

                        // staticestr gathers every character after "$(" up to the ')' of the first
                        // ")#", including any ')' that is not followed by '#'.
                        for (i = j + 2; i < EmailBody.Length; i++)
                        {
                            if (EmailBody[i] == ')')
                                if (i + 1 < EmailBody.Length && EmailBody[i+1] == '#')
                                {
                                    // The reference text must contain a ':'. The tag name is the
                                    // text before the first colon, and the rest, colon included,
                                    // holds the type and address fields.
                                    string TagAddressString = staticestr.Remove(0, staticestr.IndexOf(":"));
                                    // For "Tank:1:2:3", TagAddressString becomes ":1:2:3" and
                                    // staticestr becomes "Tank".
                                    staticestr = staticestr.Remove(staticestr.IndexOf(":"));                                                                                                            

                                    //Write assigned tag address bytes
                                    for (int k = 0; k < _emailListOfEmailAddressing.Count; k++)
                                    {
                                        // Address bytes come from the list filled by
                                        // AssignTagAddressBytesForEmailScreensBody, matched by tag
                                        // name. When no entry matches, only the surrounding "$("
                                        // and ")#" are written for this reference.
                                        if (_emailListOfEmailAddressing[k]._TagName == staticestr)
                                        {
                                            // Six direct address bytes and then six indirect
                                            // address bytes. Read takes back exactly 6 + 6 bytes
                                            // after each "$(".
                                            pFilestream.Write(_emailListOfEmailAddressing[k]._DirectTagAddress, 0, 6);
                                            pFilestream.Write(_emailListOfEmailAddressing[k]._InDirectTagAddress, 0, 6);

                                            // Splitting ":a:b:c:d" gives an empty first element.
                                            // So strArray[1] is the first field, and the last
                                            // three elements are read as type, then two address
                                            // parts.
                                            string[] strArray = TagAddressString.Split(new char[] { ':' });

                                            //Write slave id and tag address
                                            if (strArray.Length > 3)
                                            {
                                                // For ":1:2:3" the split gives ["", "1", "2", "3"],
                                                // length 4. So ':', byte 1 and ':' are written here,
                                                // and strArray[1] is also the element checked as the
                                                // type below.
                                                pFilestream.WriteByte(Convert.ToByte(':'));
                                                // Convert.ToByte on a string throws FormatException
                                                // for text that is not a number and
                                                // OverflowException above 255, so these fields must
                                                // be numbers from 0 to 255.
                                                pFilestream.WriteByte(Convert.ToByte(strArray[1]));
                                                pFilestream.WriteByte(Convert.ToByte(':'));

                                                if (CommonConstants.g_Support_IEC_Ladder)
                                                {
                                                    // Type 1 writes both address parts as raw characters
                                                    // separated by ':'. The other types write each part
                                                    // as a single numeric byte.
                                                    if (Convert.ToByte(strArray[strArray.Length - 3]) == 1)
                                                    {
                                                        // Each character goes through Convert.ToByte(char),
                                                        // which throws for characters above 255.
                                                        for (int a = 0; a < strArray[strArray.Length - 2].Length; a++)
                                                        {
                                                            pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 2][a]));
                                                        }

                                                        pFilestream.WriteByte(Convert.ToByte(':'));

                                                        for (int a = 0; a < strArray[strArray.Length - 1].Length; a++)
                                                        {
                                                            pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 1][a]));
                                                        }
                                                    }
                                                    else if (Convert.ToByte(strArray[strArray.Length - 3]) == 9)
                                                    {
                                                        // Type 9 writes fixed zero bytes around ':' in place
                                                        // of the two address parts.
                                                        pFilestream.WriteByte(Convert.ToByte(0));
                                                        pFilestream.WriteByte(Convert.ToByte(':'));
                                                        pFilestream.WriteByte(Convert.ToByte(0));
                                                    }
                                                    else
                                                    {
                                                        pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 2]));
                                                        pFilestream.WriteByte(Convert.ToByte(':'));
                                                        pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 1]));
                                                    }
                                                }
                                                else
                                                {
                                                    // Without IEC support, types 4, 7 and 11 write both
                                                    // parts as numeric bytes, type 1 writes them as
                                                    // characters, and every other type writes them as
                                                    // numeric bytes.
                                                    if ((Convert.ToByte(strArray[strArray.Length - 3])) == 4 || (Convert.ToByte(strArray[strArray.Length - 3])) == 7 || (Convert.ToByte(strArray[strArray.Length - 3])) == 11)
                                                    {
                                                        pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 2]));
                                                        pFilestream.WriteByte(Convert.ToByte(':'));
                                                        pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 1]));
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToByte(strArray[strArray.Length - 3]) == 1)
                                                        {
                                                            for (int a = 0; a < strArray[strArray.Length - 2].Length; a++)
                                                            {
                                                                pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 2][a]));
                                                            }

                                                            pFilestream.WriteByte(Convert.ToByte(':'));

                                                            for (int a = 0; a < strArray[strArray.Length - 1].Length; a++)
                                                            {
                                                                pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 1][a]));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 2]));
                                                            pFilestream.WriteByte(Convert.ToByte(':'));
                                                            pFilestream.WriteByte(Convert.ToByte(strArray[strArray.Length - 1]));
                                                        }
                                                    }
                                                }
                                            }
                                            else if (strArray.Length == 3 && !CommonConstants.g_Support_IEC_Ladder && ((Convert.ToByte(strArray[1])) == 4 || (Convert.ToByte(strArray[1])) == 7 || (Convert.ToByte(strArray[1]) == 11)))
                                            {                                                                                                
                                                // Three elements, for example ":4:9" split into ["",
                                                // "4", "9"], are written as ':', 4, ':', 9 when IEC
                                                // support is off and the type is 4, 7 or 11.
                                                pFilestream.WriteByte(Convert.ToByte(':'));
                                                pFilestream.WriteByte(Convert.ToByte(strArray[1]));
                                                pFilestream.WriteByte(Convert.ToByte(':'));
                                                pFilestream.WriteByte(Convert.ToByte(strArray[2]));
                                            }
                                            else if (strArray.Length == 3 && CommonConstants.g_Support_IEC_Ladder && Convert.ToByte(strArray[1]) == 9)
                                            {
                                                // With IEC support and type 9, only ':' and the type
                                                // are written; the third element is not stored.
                                                pFilestream.WriteByte(Convert.ToByte(':'));
                                                pFilestream.WriteByte(Convert.ToByte(strArray[1]));
                                            }
                                            else
                                            {
                                                //Keep Empty
                                            }
                                              
                                            //Write tag name
                                            pFilestream.WriteByte(Convert.ToByte(':'));
                                            // The tag name is prefixed by a one-byte length, so
                                            // names longer than 255 characters do not fit this
                                            // field.
                                            pFilestream.WriteByte((byte)staticestr.Length);

                                            // Tag name characters, one byte each.
                                            // Convert.ToByte(char) throws for characters above
                                            // 255.
                                            for (int b = 0; b < staticestr.Length; b++)
                                            {
                                                pFilestream.WriteByte(Convert.ToByte(staticestr[b]));
                                            }                                      

                                            // Only the first matching address entry is written for
                                            // a tag name.
                                            break;
                                        }
                                    }                                    

                                    // This reduces to j = i + 2, where i is the index of ')'. For
                                    // "$(T:1)#x" with "$(" at index 0, i is 5 and j becomes 7.
                                    j = j + i - j + 2;
                                    // Leaves the scan for this reference. The outer loop resumes
                                    // from the updated j.
                                    break;
                                }
                            staticestr += EmailBody[i];
                        }                       

                        // The inner loop leaves i on the ')' of ")#" and sets j to i + 2, so these
                        // two writes emit that ")#" pair and the write below the block continues
                        // with the character after it.
                        CommonConstants.BREAKWORD(btstmp, EmailBody[j-2]);
                        pFilestream.Write(btstmp, 0, 1);
                        CommonConstants.BREAKWORD(btstmp, EmailBody[j-1]);			                    		
                        pFilestream.Write(btstmp, 0, 1);                                                

                    }

                // After a reference, j points at the character just after ")#", which is written
                // here before the for loop moves past it. If ")#" ends the body, j equals Length
                // and nothing more is written.
                if (j < EmailBody.Length)
                {
                    CommonConstants.BREAKWORD(btstmp, EmailBody[j]);
                    pFilestream.Write(btstmp, 0, 1);
                }
            }

            // A single zero byte ends the body. Read consumes it after the body loop.
            btstmp[0] = 0;
            pFilestream.Write(btstmp, 0, 1);

            //To write Protocol string size 
            Int16 PrtSize = Convert.ToInt16(pFilestream.Position - iStaticEmailSizeIndex - 2);
            // The size counts every byte after the 2-byte size field itself. Convert.ToInt16
            // throws if a record grows past 32767 bytes.
            CommonConstants.BREAKWORD(btstmp, PrtSize);
            // This seeks back to patch the size and then returns to the end of the stream, so
            // later records are appended after this one.
            pFilestream.Seek(iStaticEmailSizeIndex, SeekOrigin.Begin);
            pFilestream.Write(btstmp, 0, 2);
            pFilestream.Seek(0, SeekOrigin.End);

            // The body size is patched the same way, counting from the body length field to the
            // end. It replaces the character count written earlier with the byte count actually
            // emitted, including the address bytes and the terminator.
            PrtSize = Convert.ToInt16(pFilestream.Position - EmailBodySizeIndex - 2);
            // A plain body "Hi" emits two characters and one zero terminator, so the body size
            // field becomes 3.
            CommonConstants.BREAKWORD(btstmp, PrtSize);
            pFilestream.Seek(EmailBodySizeIndex, SeekOrigin.Begin);
            pFilestream.Write(btstmp, 0, 2);
            pFilestream.Seek(0, SeekOrigin.End);			

            // Returns 0 and leaves the stream positioned at its end.
            return 0;
        }

        /// <summary>
        /// Builds EmailDownloadBody from the body, walking references in order and pairing the i-th
        /// reference with the i-th list entry. The list needs at least as many entries as there are
        /// references, each with 6 + 6 bytes.
        /// </summary>
        public void WriteAssignTagAddressBytesForEmailScreensBody(List<EmailAddressAssginment> pEmailAddressList)
        {
           
            // Holds the decimal text of the 12 address bytes for the current reference.
            string TagAddresssStr = "";
            // Starts from the unmodified body on each call, so repeated calls do not stack
            // replacements.
            EmailDownloadBody = EmailBody;
            // Matches are found in this starting string, which later edits do not change. Their
            // indexes are shifted by iOffset because each replacement changes the length of the
            // text before later matches.
            Match m = Regex.Match(EmailDownloadBody, @"\$\(([^)]*)\)\#");
            int iOffset = 0;
            int i = 0;            
            while (m.Success)
            {
                // Only the text between the parentheses is swapped; "$(" and ")#" stay in place.
                EmailDownloadBody = EmailDownloadBody.Remove(m.Groups[1].Index + iOffset, m.Groups[1].Length);

                // Each byte becomes one to three decimal digits with no separator. Direct bytes 1
                // to 6 and indirect bytes 7 to 12 give "123456789101112", which is 15 characters.
                for (int j = 0; j < 6; j++)
                    TagAddresssStr += pEmailAddressList[i]._DirectTagAddress[j].ToString();

                for (int j = 0; j < 6; j++)
                    TagAddresssStr += pEmailAddressList[i]._InDirectTagAddress[j].ToString();

                EmailDownloadBody = EmailDownloadBody.Insert(m.Groups[1].Index + iOffset, TagAddresssStr);
                // In that example, for "$(T:1)#" the group "T:1" has length 3, so iOffset grows by
                // 15 - 3 = 12 and every later match shifts right by 12.
                iOffset += TagAddresssStr.Length - m.Groups[1].Length;

                m = m.NextMatch();
                TagAddresssStr = "";
                // Moves to the list entry for the next reference.
                i++;
            }

        }

        /// <summary>
        /// Loads header fields from the EmIn row and contacts from the EmDtl rows whose number
        /// matches pEmailNumber. Returns 0.
        /// </summary>
        public int ReadXML(System.IO.FileStream pFilestream, Int16 pProductID, DataSet xmlDataSet, int pEmailNumber)
        {              
            // Everything below runs only when the EmIn table exists. Header fields stay unchanged
            // if no row has this number.
            DataTable dtXMLMsg = xmlDataSet.Tables["EmIn"];
            if (xmlDataSet.Tables.Contains("EmIn"))
            {

                dtXMLMsg = xmlDataSet.Tables["EmIn"];
                DataRow[] drarrXMLMessage = dtXMLMsg.Select("EmN='" + pEmailNumber + "'");
                if (drarrXMLMessage.Length > 0)
                {
                    // Only the first matching header row is used.
                    DataRow drXML = drarrXMLMessage[Convert.ToInt32(0)];                    
                
                    EmailNumber = Convert.ToInt32 (drXML["emN"]);
                    EmailName = drXML["emNm"].ToString();
                    EmailSubject = drXML["sb"].ToString();
                    // Convert.ToBoolean accepts the "True" and "False" text that WriteXML stores
                    // from bool.ToString().
                    EmailAttachDataLog = Convert.ToBoolean(drXML["lgr"]);
                    EmailAttachAlarm = Convert.ToBoolean(drXML["alrm"]);                    
                    EmailBody = drXML["bd"].ToString();
                }

                if (xmlDataSet.Tables.Contains("EmDtl"))
                {           
                    // dtXMLMsg now refers to EmDtl; the Cnst column check below tests this table.
                    dtXMLMsg = xmlDataSet.Tables["EmDtl"];
                    DataRow[] drarrXMLDetail = dtXMLMsg.Select("EmN = '" + pEmailNumber + "'");
                    if (drarrXMLDetail.Length > 0)
                    {                        
                        DataRow drXML = drarrXMLDetail[Convert.ToInt32(0)];
                        // The To list is recreated, but Cc and Bcc are appended to the existing
                        // lists.
                        ListOfToContacts = new List<EmailContactInfo>();
                        // Rows are handled in the order Select returns them. emDtlN is not used to
                        // sort them.
                        for (int i = 0; i < drarrXMLDetail.Length; i++)
                        {
                            drXML = drarrXMLDetail[Convert.ToInt32(i)];
                            EmailContactInfo emailContact = new EmailContactInfo();
                            emailContact._EmailContactType = Convert.ToInt32(drXML["tp"]);

                            if (emailContact._EmailContactType == 0)
                            {
                                // Older data without a Cnst column loads fixed addresses as empty,
                                // which Compile reports as an empty field.
                                emailContact._EmailContactFixedID = dtXMLMsg.Columns.Contains("Cnst") ? drXML["Cnst"].ToString() : "";
                            }
                            else if (emailContact._EmailContactType == 1)
                            {
                                // Only the tag ID is loaded. The address bytes must be assigned
                                // again before Write.
                                emailContact._EmailContactTagID = Convert.ToInt32(drXML["tg"]);
                                emailContact._EmailContactType = 1;
                            }
                            else if (emailContact._EmailContactType == 2)
                            { 
                                // The group name is kept as text. Write resolves the members from
                                // the contact-group data set.
                                emailContact._EmailContactGroupName = drXML["gp"].ToString(); 
                                emailContact._EmailContactType = 2; 
                            }
                 
                            // One detail row can go to several lists through the t, c and bc
                            // flags. In that case the same contact object is shared between those
                            // lists.
                            if (drXML["t"].ToString() == "1")
                                ListOfToContacts.Add(emailContact);
                            // The flags are compared with the exact text "1"; any other value
                            // leaves the contact out of that list.
                            if (drXML["c"].ToString() == "1")
                                ListOfCcContacts.Add(emailContact);
                            if (drXML["bc"].ToString() == "1")
                                ListOfBccContacts.Add(emailContact);                      
			    
                        }	
                    }
                }
                
            }
            return 0;
        }

        //To Store all data of the Email
        public int WriteXML(System.IO.FileStream pFilestream, DataSet xmlDataSet)
        {
            // EmIn and EmDtl must already exist with every column named below. A missing column
            // makes the DataRow indexer throw ArgumentException.
            DataTable dtXMLMsg = xmlDataSet.Tables["EmIn"];
            DataRow drXML = dtXMLMsg.NewRow();
            // Values are stored as strings, and the bools become "True" or "False", which ReadXML
            // converts back.
            drXML["emN"] = EmailNumber.ToString();
            drXML["emNm"] = EmailName ;
            drXML["sb"] = EmailSubject ;                        
            drXML["lgr"] = EmailAttachDataLog.ToString();
            drXML["alrm"] = EmailAttachAlarm.ToString();
            drXML["bd"] = EmailBody.ToString();                       

            // One header row is added per call, so calling twice for the same e-mail adds a second
            // header row with the same number.
            dtXMLMsg.Rows.Add(drXML);

            dtXMLMsg = xmlDataSet.Tables["EmDtl"];

            for (int i = 0; i < ListOfToContacts.Count; i++)
            {
                drXML = dtXMLMsg.NewRow();
                drXML["emN"] = EmailNumber.ToString();               
                // emDtlN restarts at 0 for each list, so a detail row is identified only by the
                // number, the index and the t/c/bc flag together.
                drXML["emDtlN"] = i.ToString();
                drXML["tp"] = ListOfToContacts[i]._EmailContactType.ToString();
                // Every field is written regardless of contact type. ReadXML uses only the field
                // that fits the tp value.
                drXML["Cnst"] = ListOfToContacts[i]._EmailContactFixedID;
                drXML["tg"] = ListOfToContacts[i]._EmailContactTagID.ToString();
                drXML["gp"] = ListOfToContacts[i]._EmailContactGroupName;
                // Exactly one of t, c and bc is "1" in each row, so a contact that ReadXML shared
                // across lists is written back as separate rows.
                drXML["t"] = "1";
                drXML["c"] = "0";
                drXML["bc"] = "0";
                dtXMLMsg.Rows.Add(drXML);
            }

            for (int i = 0; i < ListOfCcContacts.Count; i++)
            {
                drXML = dtXMLMsg.NewRow();
                drXML["emN"] = EmailNumber.ToString();
                drXML["emDtlN"] = i.ToString();
                drXML["tp"] = ListOfCcContacts[i]._EmailContactType.ToString();
                drXML["Cnst"] = ListOfCcContacts[i]._EmailContactFixedID;
                drXML["tg"] = ListOfCcContacts[i]._EmailContactTagID.ToString();
                drXML["gp"] = ListOfCcContacts[i]._EmailContactGroupName;
                drXML["t"] = "0";
                drXML["c"] = "1";
                drXML["bc"] = "0";
                dtXMLMsg.Rows.Add(drXML);
            }

            for (int i = 0; i < ListOfBccContacts.Count; i++)
            {
                drXML = dtXMLMsg.NewRow();
                drXML["emN"] = EmailNumber.ToString();
                drXML["emDtlN"] = i.ToString();
                drXML["tp"] = ListOfBccContacts[i]._EmailContactType.ToString();
                drXML["Cnst"] = ListOfBccContacts[i]._EmailContactFixedID;
                drXML["tg"] = ListOfBccContacts[i]._EmailContactTagID.ToString();
                drXML["gp"] = ListOfBccContacts[i]._EmailContactGroupName;
                drXML["t"] = "0";
                drXML["c"] = "0";
                drXML["bc"] = "1";
                dtXMLMsg.Rows.Add(drXML);
            }
            
                          
            return 0;
        }

        /// <summary>
        /// Returns error and warning entries and never throws for an invalid definition. An empty
        /// subject is a warning; missing recipients and unassigned tags are errors.
        /// </summary>
        public virtual ArrayList Compile()
        {
            // Entries are added in a fixed order: subject, empty recipients, the checks for each
            // To, Cc and Bcc contact, then the body references.
            ArrayList errorStructureList = new ArrayList();
            
            // Error - No subject
            if (EmailSubject == "" || EmailSubject == null)
                errorStructureList.Add(FillErrorStructure(0, "Subject field empty", this.EmailName, Convert.ToByte(ErrorType.NONE), Convert.ToByte(WarningType.EMAIL_EMPTY_SUBJECT)));

            // Error - no contact is specified in any of the fields
            if (this.ListOfToContacts.Count == 0 && this.ListOfCcContacts.Count == 0 && this.ListOfBccContacts.Count == 0)
                errorStructureList.Add(FillErrorStructure(0, "To field empty", this.EmailName, Convert.ToByte(ErrorType.EMAIL_EMPTY_TO), Convert.ToByte(WarningType.NONE)));

            // Error - one tag is not assigned
            int i = 0;            
            for (; i < ListOfToContacts.Count; i++)
            {
                // A tag contact counts as unassigned when its ID is 0 or the default register tag
                // ID.
                if ((ListOfToContacts[i]._EmailContactTagID == CommonConstants.DefaultRegTagId || ListOfToContacts[i]._EmailContactTagID == 0) && ListOfToContacts[i]._EmailContactType == 1)
                    errorStructureList.Add(FillErrorStructure(0, "To tag not assgined", this.EmailName, Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

                // Error - fixed address is empty
                if(ListOfToContacts[i]._EmailContactFixedID  == "" && ListOfToContacts[i]._EmailContactType == 0)
                    errorStructureList.Add(FillErrorStructure(0, "To field empty", this.EmailName, Convert.ToByte(ErrorType.EMAIL_EMPTY_TO), Convert.ToByte(WarningType.NONE)));

            }
            // The Cc and Bcc checks use the same messages and codes as To, so the message alone
            // does not tell which list holds the contact.
            i =0;
            for (; i < ListOfCcContacts.Count; i++)
            {
                if ((ListOfCcContacts[i]._EmailContactTagID == CommonConstants.DefaultRegTagId || ListOfCcContacts[i]._EmailContactTagID == 0) && ListOfCcContacts[i]._EmailContactType == 1)
                    errorStructureList.Add(FillErrorStructure(0, "To tag not assgined", this.EmailName, Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

                // Error - fixed address is empty
                if(ListOfCcContacts[i]._EmailContactFixedID  == "" && ListOfCcContacts[i]._EmailContactType == 0)
                    errorStructureList.Add(FillErrorStructure(0, "To field empty", this.EmailName, Convert.ToByte(ErrorType.EMAIL_EMPTY_TO), Convert.ToByte(WarningType.NONE)));
            }
             i =0;
            for (; i < ListOfBccContacts.Count; i++)
            {
                if ((ListOfBccContacts[i]._EmailContactTagID == CommonConstants.DefaultRegTagId || ListOfBccContacts[i]._EmailContactTagID == 0) && ListOfBccContacts[i]._EmailContactType == 1)
                    errorStructureList.Add(FillErrorStructure(0, "To tag not assgined", this.EmailName, Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));

                // Error - fixed address is empty
                if(ListOfBccContacts[i]._EmailContactFixedID  == "" && ListOfBccContacts[i]._EmailContactType == 0)
                    errorStructureList.Add(FillErrorStructure(0, "To field empty", this.EmailName, Convert.ToByte(ErrorType.EMAIL_EMPTY_TO), Convert.ToByte(WarningType.NONE)));
            }


            //To check if any tags used directly in the body have been assigned
            Match m = Regex.Match(EmailBody, @"\$\(([^)]*)\)\#");
            // Each reference is checked on its own, so an unknown tag used twice produces two
            // entries.
            while (m.Success)
            {
                // Any body reference whose tag name cannot be resolved in the selected project
                // (lookup below 0) is reported as an error, with the full reference text in the
                // message.
                if (ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, m.Groups[1].Value.Remove(m.Groups[1].Value.IndexOf(":"))) < 0)    
        errorStructureList.Add(FillErrorStructure(0, "Invalid tag name " + m.Groups[1].Value.ToString(), this.EmailName, Convert.ToByte(ErrorType.TAG_NOT_ASSIGNED), Convert.ToByte(WarningType.NONE)));
                m = m.NextMatch();
            }
            
            return errorStructureList;
        }

        /// <summary>
        /// ErrorInfo is a value type here, since err is filled without new. Every field must be
        /// assigned before it is returned, and the caller receives its own copy.
        /// </summary>
        public CommonConstants.ErrorInfo FillErrorStructure(uint pObjID, string pShapeName, string pScreenNotDefName, byte pErrorType, byte pWarningType)
        {
            CommonConstants.ErrorInfo err;
            // Screen number 0 marks an error that does not belong to a screen. The e-mail name
            // goes in the screen name field.
            err.usScreenNumber = 0; //Internal error
            err.strScreenName = pScreenNotDefName;
            err.uiErrorSourceID = pObjID;
            err.strErrorSourceName = pShapeName;
            err.btErrorType = pErrorType;
            err.btWarningType = pWarningType;
            // Always empty for e-mail errors.
            err.strScreenNotDefined = "";

            return err;
        }


        ////////// PROPERTIES ///////////////

        public String EmailSubject
        {
            get
            {
                return _EmailSubject;
            }
            set
            {
                _EmailSubject = value;
            }
        }

        public int EmailSubjectTagID
        {
            get
            {
                return _EmailSubjectTagID;
            }
            set
            {
                _EmailSubjectTagID = value;
            }
        }

        public byte[] EmailSubjectTagAddress
        {
            get
            {
                return _EmailSubjectTagAddress;
            }
            set
            {
                _EmailSubjectTagAddress = value;
            }
        }
        public bool EmailAttachAlarm
        {
            get
            {
                return _EmailAttachAlarm;
            }
            set
            {
                _EmailAttachAlarm = value;
            }
        }
        public bool EmailAttachDataLog
        {
            get
            {
                return _EmailAttachDataLog;
            }
            set
            {
                _EmailAttachDataLog = value;
            }
        }

        public int EmailDataLogGroupNumber
        {
            get
            {
                return _EmailDataLogGroupNumber;
            }
            set
            {
                _EmailDataLogGroupNumber = value;
            }
        }

        /// <summary>
        /// The setter stores the given list itself, unlike SetToContact, so later changes made by
        /// the caller show up here. A null value makes the list methods throw.
        /// </summary>
        public List<EmailContactInfo> ListOfToContacts
        {
            get
            {
                return _emailListOfToContacts;
            }
            set
            {
                _emailListOfToContacts = value;
            }
        }

        /// <summary>
        /// Same sharing rule as ListOfToContacts. ReadXML appends to whatever list is held here.
        /// </summary>
        public List<EmailContactInfo> ListOfCcContacts
        {
            get
            {
                return _emailListOfCcContacts;
            }
            set
            {
                _emailListOfCcContacts = value;
            }
        }

        /// <summary>
        /// Same sharing rule. Read replaces this list with a new one.
        /// </summary>
        public List<EmailContactInfo> ListOfBccContacts
        {
            get
            {
                return _emailListOfBccContacts;
            }
            set
            {
                _emailListOfBccContacts = value;
            }
        }

        /// <summary>
        /// Read rebuilds the body character by character, so afterwards it holds the decoded text
        /// with tag names restored, not the bytes stored in the file.
        /// </summary>
        public string EmailBody
        {
            get
            {
                return _EmailBody;
            }
            set
            {
                _EmailBody = value;
            }
        }

        public string EmailDownloadBody
        {
            get
            {
                return _EmailDownloadBody;
            }
            set
            {
                _EmailDownloadBody = value;
            }
        }

        public int EmailNumber
        {
            get
            {
                return _EmailNumber;
            }
            set
            {
                _EmailNumber = value;
            }
        }

        public String EmailName
        {
            get
            {
                return _EmailName;
            }
            set
            {
                _EmailName = value;
            }
        }
        public String EmailComment
        {
            get
            {
                return _EmailComment;
            }
            set
            {
                _EmailComment = value;
            }
        }
    }
}
