/*
 * Bundles a group's index, name and description with three recipient lists, To, Cc and Bcc, each
 * entry a string array.
 */
using System;
using System.Collections.Generic;

namespace ClassList
{
    public class ContactManager 
    {
        public Int32 m_groupindex;
        public String m_groupName;
        public String m_groupDesc;
        public List<string[]> m_LstContact_To = null;
        public List<string[]> m_LstContact_Cc = null;
        public List<string[]> m_LstContact_Bcc = null;
        /// <summary>
        /// Lists start empty, not null, while the name and description strings stay null.
        /// </summary>
        public ContactManager()
        {
            m_LstContact_To = new List<string[]>();
            m_LstContact_Cc = new List<string[]>();
            m_LstContact_Bcc = new List<string[]>();
        }
    }
}
