/*
 * Holds one shared TagInformation object that lists project tags, nodes, blocks, ports and
 * data-type names, and filters tags for other parts of the application. getTagInformationInstance
 * builds the object on first use. On each later call it resets the fixed lists, rebuilds the port
 * list from the recent-project unit table for the current product, and raises
 * _evntUpdateTagDatabase so a subscriber can refill the tag data. Tag-usage checks also go through
 * an event, _evntIsTagUsed, so both events need a subscriber before the methods that raise them
 * run. GetFilteredTags narrows a copy of Tags through five criteria in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// A trivial singleton class that would provide the Tag Information to the other clients.
    /// </summary>
    public sealed class TagInformation 
    {
        #region Delegate Defination(s)

        /// <summary>
        /// The handler receives the tag and returns a DeleteTagMessage. When several handlers are
        /// attached, only the last one's return value reaches IsTagUsed.
        /// </summary>
        public delegate DeleteTagMessage CheckTagUsage(CommonConstants.Prizm3TagStructure ptagstruct);
        public delegate void UpdateTagDatabase();

        #endregion

        #region Instance(s)

        /// <summary>
        /// Static, so the instance and its event subscriptions live until ResetInstance clears this
        /// reference.
        /// </summary>
        private static TagInformation TagInformationInstance = null;

        #endregion

        #region Event(s)

        /// <summary>
        /// An event that refreshes the tag database.
        /// </summary>
        public event UpdateTagDatabase _evntUpdateTagDatabase;

        /// <summary>
        /// An event that would check if a tag is being used. This will always be subscribed from 
        /// Controller class
        /// </summary>
        public event CheckTagUsage _evntIsTagUsed;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Tags
        /// </summary>
        public List<CommonConstants.Prizm3TagStructure> Tags
        {
            // The setter stores the caller's list itself rather than a copy, so later changes made
            // by either side are shared.
            get { return _lstTags; }
            set { _lstTags = value; }
        }

        /// <summary>
        /// Gets or sets Node Names
        /// </summary>
        public List<string> NodeNames
        {
            get { return _lstNodeNames; }
            set { _lstNodeNames = value; }
        }

        /// <summary>
        /// Gets or sets List of all possible Blocks.
        /// </summary>
        public List<string> BlockNames
        {
            get { return _lstBlockNames; }
            set { _lstBlockNames = value; }
        }

        /// <summary>
        /// Gets or sets TagTypes
        /// </summary>
        public List<int> TagTypes
        {
            // Because the setter keeps the caller's list, the next setDefaultValues clears and
            // refills that same list object in place. The same applies to TagSizes, Ports and the
            // three data-type lists.
            get { return _lstTagTypes; }
            set { _lstTagTypes = value; }
        }

        /// <summary>
        /// Gets or sets TagSizes
        /// </summary>
        public List<int> TagSizes
        {
            get { return _lstTagSizes; }
            set { _lstTagSizes = value; }
        }

        /// <summary>
        /// Gets or sets Ports
        /// </summary>
        public List<int> Ports
        {
            get { return _lstPorts; }
            set { _lstPorts = value; }
        }

        /// <summary>
        /// Gets or sets IECDataTypes
        /// </summary>
        public List<string> IECDataTypes
        {
            get { return _lstIECDataTypes; }
            set { _lstIECDataTypes = value; }
        }
        /// <summary>
        /// Gets or sets IEC Ladder DataTypes
        /// </summary>
        public List<string> IECLadderDataTypes
        {
            get { return _lstIECLadderDataTypes; }
            set { _lstIECLadderDataTypes = value; }
        }

        /// <summary>
        /// Gets or sets NativeDataTypes
        /// </summary>
        public List<string> NativeDataTypes
        {
            get { return _lstNativeDataTypes; }
            set { _lstNativeDataTypes = value; }
        }

        /// <summary>
        /// Gets or sets Tag Group List
        /// </summary>
        public SortableBindingList<stTagGroup> TagGroup
        {
            get { return _lstPrizmTagGroup; }
            set { _lstPrizmTagGroup = value; }
        }

        /// <summary>
        /// Gets or sets ExpansionModuletype
        /// </summary>
        public byte ExpansionModuletype
        {
            get { return _addNodeExptype; }
            set { _addNodeExptype = value; }
        }
        #endregion

        #region instance Variable(s)

        private List<CommonConstants.Prizm3TagStructure> _lstTags = new List<CommonConstants.Prizm3TagStructure>();

        private List<string> _lstNodeNames = new List<string>();

        private List<string> _lstBlockNames = new List<string>();

        private List<int> _lstTagTypes = new List<int>();

        private List<int> _lstTagSizes = new List<int>();

        private List<int> _lstPorts = new List<int>();

        private List<string> _lstIECDataTypes = new List<string>();

        private List<string> _lstIECLadderDataTypes = new List<string>();

        private List<string> _lstNativeDataTypes = new List<string>();

        private SortableBindingList<stTagGroup> _lstPrizmTagGroup = new SortableBindingList<stTagGroup>();

        /// <summary>
        /// Read by FillPortList. Field initializers run before the constructor body, so the first
        /// port list is built with this value of 1; a later refresh uses whatever
        /// ExpansionModuletype holds by then.
        /// </summary>
        private byte _addNodeExptype = 1;

        #endregion

        #region Constructor(s)

        private TagInformation()
        {
            // The first construction fills the fixed lists and the ports but does not raise
            // _evntUpdateTagDatabase. Tags therefore stays empty until a later refresh or an
            // explicit FillTagInformationData call.
            setDefaultValues();
        }

        /// <summary>
        /// Resets the type, size, port, data-type and group lists. Tags, NodeNames and BlockNames
        /// are not touched, so their contents survive a refresh unless the update event's handler
        /// changes them.
        /// </summary>
        private void setDefaultValues()
        {
            // Clear All Lists
            _lstTagTypes.Clear();
            _lstTagTypes.AddRange(new[] { 0, 1 });

            _lstTagSizes.Clear();
            _lstTagSizes.AddRange(new[] { 1, 2, 4 });

            _lstPorts.Clear();
            FillPortList();
           
            _lstIECDataTypes.Clear();
            _lstIECDataTypes.AddRange(new[] { "BOOL", "BYTE", "DINT", "DWORD", "INT", "REAL", "SINT", "TIME", "UDINT", "UINT", "USINT", "WORD", "STRING", "LREAL" });

            _lstIECLadderDataTypes.Clear();
            // The ladder list includes LINT, which the IEC list lacks. GetFilteredTags checks only
            // _lstNativeDataTypes and _lstIECDataTypes, so a LINT filter matches no tag.
            _lstIECLadderDataTypes.AddRange(new[] { "BOOL", "BYTE", "DINT", "DWORD", "INT", "LINT", "LREAL", "REAL", "SINT", "TIME", "UDINT", "UINT", "USINT", "WORD" ,"STRING"});

            _lstNativeDataTypes.Clear();
            // These three strings are the names that GetFilteredTags maps to TagTypeList values,
            // so renaming one here changes which filter values it recognises.
            _lstNativeDataTypes.AddRange(new[] { "Register", "Register-Bit", "Coil" });

            _lstPrizmTagGroup.Clear();
        }

        private void FillPortList()
        {
            // Builds a DataTable.Select filter by joining the product id into the expression text,
            // then uses only the first matching row. If no row matches, the port list stays empty.
            var dr = CommonConstants.dsRecentProjectList.Tables["UnitInformation"].Select("ModelNo = '" + CommonConstants.ProductDataInfo.iProductID + "'");
            if (dr.Length > 0)
            {
                DataRow drSelected = dr[0];
                // Each flag column is turned into text with ToString and compared with "True",
                // which is how a bool true prints. Any other content, including DBNull, adds no
                // port. COM1, COM2 and Ethernet become ports 1, 2 and 3.
                if (drSelected["COM1"].ToString() == "True") _lstPorts.Add(1);
                if (drSelected["COM2"].ToString() == "True") _lstPorts.Add(2);
                if (drSelected["Ethernet"].ToString() == "True") _lstPorts.Add(3);
                // COM4 is checked only for these two product ids.
                if (CommonConstants.ProductDataInfo.iProductID == 1860 || CommonConstants.ProductDataInfo.iProductID == 992)
                {
                    if (drSelected["COM4"].ToString() == "True") _lstPorts.Add(4);
                }
                if (drSelected["ExpansionPort"].ToString() == "True")
                {
                    // Serial and MPI expansion modules both add port 4, as COM4 does, so port 4 is
                    // listed twice when both conditions hold.
                    if (ExpansionModuletype == Convert.ToByte(ExpansionType.Serial)) { _lstPorts.Add(4); }
                    else if (ExpansionModuletype == Convert.ToByte(ExpansionType.MPI)) { _lstPorts.Add(4); }
                }
            }
        }
        #endregion

        #region Method(s) [ Public ]

        /// <summary>
        /// The trivial singleton for Tag Information
        /// </summary>
        /// <returns></returns>
        public static TagInformation getTagInformationInstance()
        {
            // The first call only constructs the object. Every later call resets the defaults and
            // raises _evntUpdateTagDatabase, which throws NullReferenceException if nothing has
            // subscribed.
            if (TagInformationInstance == null)
            {
                // Create the instance
                TagInformationInstance = new TagInformation();
            }
            else
            {
                TagInformationInstance.setDefaultValues();
                TagInformationInstance.FillTagInformationData();
            }
            return TagInformationInstance;
        }

        /// <summary>
        /// Resets the current instance
        /// </summary>
        public void ResetInstance()
        {
            // Clears only the static reference. The next getTagInformationInstance builds a new
            // object with no event subscribers and ExpansionModuletype back at 1, while code still
            // holding the old object can go on using it.
            TagInformationInstance = null;
        }

        /// <summary>
        /// This would return a list of tags depending on the filter criteria
        /// </summary>
        /// <param name="pPrts"></param>
        /// <param name="pNodenames"></param>
        /// <param name="pTagtypes"></param>
        /// <param name="pDatatypes"></param>
        /// <param name="pTagSizes"></param>
        /// <returns></returns>
        public List<CommonConstants.Prizm3TagStructure> GetFilteredTags(ArrayList pPrts, ArrayList pNodenames, ArrayList pTagtypes, ArrayList pDatatypes, ArrayList pTagSizes)
        {
            List<CommonConstants.Prizm3TagStructure> lstAllTags = new List<CommonConstants.Prizm3TagStructure>();
            List<CommonConstants.Prizm3TagStructure> lstFilterTags = new List<CommonConstants.Prizm3TagStructure>();
            // Works on a copy of the list, so filtering never shortens or reorders the stored Tags
            // list.
            lstAllTags.AddRange(Tags);

            // An empty criterion list skips that stage. Example: with pPrts {3}, pTagSizes {2} and
            // the others empty, the ports stage keeps tags with _ComID 3, and the sizes stage then
            // keeps only those with _NoOfBytes 2.
            if (pPrts.Count > 0)
            {
                for (int i = 0; i < lstAllTags.Count; i++)
                {
                    for (int j = 0; j < pPrts.Count; j++)
                    {
                        // A tag is added once per matching filter value, so a value repeated in
                        // pPrts duplicates the tag in the result. Convert.ToInt32 throws on an
                        // entry that is not numeric.
                        if (lstAllTags[i]._ComID == Convert.ToInt32(pPrts[j])) lstFilterTags.Add(lstAllTags[i]);
                    }
                }

                // Both branches leave lstAllTags equal to lstFilterTags. When nothing matched, the
                // result is empty, and every later stage keeps it empty.
                if (lstFilterTags.Count > 0)
                {
                    lstAllTags.Clear();
                    lstAllTags.AddRange(lstFilterTags);
                }
                else
                {
                    lstAllTags.Clear();
                }
            }

            // Cleared before each stage so that matches from the previous stage are not carried
            // into this one.
            lstFilterTags.Clear();
            if (pNodenames.Count > 0)
            {
                for (int i = 0; i < lstAllTags.Count; i++)
                {
                    for (int j = 0; j < pNodenames.Count; j++)
                    {
                        if (lstAllTags[i]._NodeName == pNodenames[j].ToString()) lstFilterTags.Add(lstAllTags[i]);
                    }
                }

                if (lstFilterTags.Count > 0)
                {
                    lstAllTags.Clear();
                    lstAllTags.AddRange(lstFilterTags);
                }
                else
                {
                    lstAllTags.Clear();
                }
            }

            lstFilterTags.Clear();
            if (pTagtypes.Count > 0)
            {
                for (int i = 0; i < lstAllTags.Count; i++)
                {
                    for (int j = 0; j < pTagtypes.Count; j++)
                    {
                        if (lstAllTags[i]._TagBy == Convert.ToByte(pTagtypes[j])) lstFilterTags.Add(lstAllTags[i]);
                    }
                }

                if (lstFilterTags.Count > 0)
                {
                    lstAllTags.Clear();
                    lstAllTags.AddRange(lstFilterTags);
                }
                else
                {
                    lstAllTags.Clear();
                }
            }

            lstFilterTags.Clear();
            if (pDatatypes.Count > 0)
            {
                for (int i = 0; i < lstAllTags.Count; i++)
                {
                    for (int j = 0; j < pDatatypes.Count; j++)
                    {
                        // Native names are mapped to TagTypeList values and compared with
                        // _TagType. For example, "Register-Bit" keeps the tags whose _TagType
                        // equals TagTypeList.Mapped.
                        if (_lstNativeDataTypes.Contains(pDatatypes[j].ToString()))
                        {
                            byte bytTagType = 0;
                            switch (pDatatypes[j].ToString())
                            {
                                case "Coil":
                                    bytTagType = (byte)TagTypeList.Bit;
                                    break;
                                case "Register":
                                    bytTagType = (byte)TagTypeList.Word;
                                    break;
                                case "Register-Bit":
                                    bytTagType = (byte)TagTypeList.Mapped;
                                    break;
                            }
                            if (lstAllTags[i]._TagType == bytTagType) lstFilterTags.Add(lstAllTags[i]);
                        }
                        else
                        {
                            // IEC names are compared directly with _StratonDataType. A name found
                            // in neither list matches nothing.
                            if (_lstIECDataTypes.Contains(pDatatypes[j].ToString()))
                            {
                                if (lstAllTags[i]._StratonDataType == pDatatypes[j].ToString()) lstFilterTags.Add(lstAllTags[i]);
                            }
                        }
                    }
                }

                if (lstFilterTags.Count > 0)
                {
                    lstAllTags.Clear();
                    lstAllTags.AddRange(lstFilterTags);
                }
                else
                {
                    lstAllTags.Clear();
                }
            }

            lstFilterTags.Clear();
            if (pTagSizes.Count > 0)
            {
                for (int i = 0; i < lstAllTags.Count; i++)
                {
                    for (int j = 0; j < pTagSizes.Count; j++)
                    {
                        // Convert.ToByte throws OverflowException for a size outside 0 to 255.
                        if (lstAllTags[i]._NoOfBytes == Convert.ToByte(pTagSizes[j])) lstFilterTags.Add(lstAllTags[i]);
                    }
                }

                if (lstFilterTags.Count > 0)
                {
                    lstAllTags.Clear();
                    lstAllTags.AddRange(lstFilterTags);
                }
                else
                {
                    lstAllTags.Clear();
                }
            }
            return lstAllTags;
        }


        public void FillTagInformationData()
        {
            // Raises the event directly, so calling this without a subscriber throws
            // NullReferenceException.
            _evntUpdateTagDatabase();
        }


        /// <summary>
        /// This would check if the passed tag is being used
        /// </summary>
        /// <param name="ptagstruct"></param>
        /// <returns>The message describing the usage of the tag.</returns>
        public DeleteTagMessage IsTagUsed(CommonConstants.Prizm3TagStructure ptagstruct)
        {
             // Returns the last subscriber's result. Without any subscriber, this call throws
             // NullReferenceException.
             return _evntIsTagUsed(ptagstruct);
        }

        #endregion
    }
}
