/*
 * Holds the tag tables of every open project in memory and answers all tag queries against them.
 * Each project is one entry in a static list that pairs a project ID with its own DataSet, whose
 * "Prizm3Tag" table takes its columns from a template XML file. AddProject must run for an ID
 * before any other method can see that project, and it also fills the schema-only DefaultSet that
 * ReadTagXML later copies. Public methods map the project ID to a list index with GetProjectIndex,
 * filter the table with DataTable.Select, and turn rows into Prizm3TagStructure values through
 * FillTagStructure, while writes go back through FillDataRow. Editing methods raise the shared
 * _DirtyFlag, and WriteTagXML and ReadTagXML act on whichever project
 * CommonConstants.SelectedProjectID names.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Globalization;

namespace ClassList
{
    /// <summary>
    /// Every member is static, so all callers in the process share one list of project tables, one
    /// template schema and one dirty flag. There is no per-instance state, and nothing here creates
    /// an instance.
    /// </summary>
    public class ProjectTagInformation
    {
        /// <summary>
        /// Entries keep the order in which AddProject appended them. RemoveProject shifts every
        /// later entry down by one, so an index returned by GetProjectIndex stays valid only until
        /// the next add or remove, and no caller should hold it across those calls.
        /// </summary>
        private static List<structProjTagDB> lstprojectTags = new List<structProjTagDB>();
        /// <summary>
        /// Rebuilt on every AddProject from the process's current working directory. If the working
        /// directory changes between two AddProject calls, the second project reads a different
        /// template file, and DefaultSet is refilled from that one.
        /// </summary>
        private static string TemplateXMLFilePath = "";
        /// <summary>
        /// Filled by the first AddProject and refilled by each later one, with its rows cleared so
        /// only the schema remains. ReadTagXML goes on only for a project already in the list, so
        /// once any AddProject has run this set carries the template's columns when it is copied.
        /// </summary>
        private static DataSet DefaultSet = new DataSet();

        /// <summary>
        /// FillTagStructure calls this with a node ID to fill each structure's _NodeName. With
        /// several handlers attached, the multicast delegate returns the value of the last handler
        /// invoked, and the earlier results are dropped.
        /// </summary>
        public static event pTaginfoGetNodeName _evntPTagInfoGetNodeName;
        /// <summary>
        /// Starts true, and this class only ever assigns true to it, on adds, updates, deletes and
        /// loads. Nothing in this class clears it, not even WriteTagXML after a save.
        /// </summary>
        public static bool _DirtyFlag = true;

        /// <summary>
        /// Hands out the live list, not a copy. A caller that adds, removes or replaces entries
        /// through it changes what every method here sees. ReadTagXML itself uses this property to
        /// swap a project's table at its existing index.
        /// </summary>
        public static List<ProjectTagInformation.structProjTagDB> ProjectTags
        {
            get { return ProjectTagInformation.lstprojectTags; }
            set { ProjectTagInformation.lstprojectTags = value; }
        }

        /// <summary>
        /// Signature for the node-name lookup: it takes a node ID and returns the name that
        /// FillTagStructure places into every structure it builds.
        /// </summary>
        public delegate string pTaginfoGetNodeName(int pNodeid);

        /// <summary>
        /// Registers a project with an empty tag table. The template path is recomputed on each
        /// call, and the file is read twice: once into the shared DefaultSet and once into the new
        /// project's own DataSet.
        /// </summary>
        public static void AddProject(int _pProjectID)
        {
            // A Windows-style path built from the working directory, the template folder and the
            // tag file name. ReadXml throws if the file is absent. In that case the exception
            // leaves this method before the project entry is added, so the project stays unknown.
            TemplateXMLFilePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.TagDBXMLFile;
            DefaultSet.ReadXml(TemplateXMLFilePath);
            // The template file is read once into DefaultSet and its rows are cleared, so
            // DefaultSet holds only the tag table schema. ReadTagXML copies it so that loaded
            // files always get every current column.
            DefaultSet.Tables["Prizm3Tag"].Rows.Clear();

            // structProjTagDB is a struct, so the list stores a copy of this local. The DataSet
            // inside is a reference, which is why later code can change a project's rows through
            // lstprojectTags[i].ds without writing the entry back into the list.
            structProjTagDB lproj = new structProjTagDB();
            lproj.projectID = _pProjectID;
            lproj.ds = new DataSet();
            // Each project gets its own DataSet read from the same template file, so one project's
            // edits never reach another project's table.
            lproj.ds.ReadXml(TemplateXMLFilePath);
            // Rows that the template file carries as data are dropped, so a new project always
            // starts with zero tags but with every template column already defined.
            lproj.ds.Tables["Prizm3Tag"].Rows.Clear();
            // Name filters such as TgNm='x' match case-sensitively on this table, so "Tag1" and
            // "TAG1" are two different tags.
            lproj.ds.CaseSensitive = true;

            // Projects are appended in the order they are added. GetProjectIndex returns the first
            // entry whose projectID matches, so a second AddProject with the same ID is never
            // reached by lookups.
            lstprojectTags.Add(lproj);
        }

        /// <summary>
        /// Drops only the first entry with this ID. Every later entry moves down one index, and any
        /// further entry with the same ID stays in the list.
        /// </summary>
        public static void RemoveProject(int _pProjectID)
        {
            // An unknown project ID gives -1 and the method does nothing.
            int _lprojIndex = GetProjectIndex(_pProjectID);
            if (_lprojIndex != -1)
            {
                lstprojectTags.RemoveAt(_lprojIndex);
            }
        }

        /// <summary>
        /// Returns the new TagID, or -1 when the project is not loaded. With pblUpdateTagId false,
        /// the caller's _TagTagID is stored as given, and nothing here checks it against existing
        /// rows.
        /// </summary>
        public static int AddTag(bool pblUpdateTagId, int pID, CommonConstants.Prizm3TagStructure pTag)
        {
            // Stays -1 when the project ID is not in the list, so callers can tell a failed add
            // from a real TagID.
            int returntagid = -1;

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                // Tag.TagIDCount is reached through its type name, so one counter serves every
                // project. IDs handed out to two different projects come from the same sequence.
                if (pblUpdateTagId == true)
                {
                    // Pre-increment, so the new tag takes the counter value after the bump. If
                    // ReadTagXML left the counter at 41, the next new tag gets 42.
                    pTag._TagTagID = ++Tag.TagIDCount;
                }

                // NewRow gives a row with the table's columns that is not yet part of the table.
                // If FillDataRow throws, nothing is added and the table stays as it was.
                DataRow dRow = lstprojectTags[lTagInfoIndex].ds.Tables["Prizm3Tag"].NewRow();
                // The system flag is worked out before FillDataRow so that IsSysTg is written with
                // the row. It is never taken from the caller's structure.
                pTag._IsTagSystem = Convert.ToBoolean(ProjectTagInformation.SystemTagCheck(pID, pTag));
                // FillDataRow turns nulls into "" or "0" and numbers into text, so
                // FillTagStructure can later read every column of this row back.
                ProjectTagInformation.FillDataRow(pTag, ref dRow);

                lstprojectTags[lTagInfoIndex].ds.Tables["Prizm3Tag"].Rows.Add(dRow);
                // When pblUpdateTagId is false this is the caller's own ID from the structure, not
                // a freshly counted one.
                returntagid = pTag._TagTagID;

                if (CommonConstants.g_IEC_OnLine_Edit == true)
                {
                    // While online edit is on, the name is also recorded in the shared added-names
                    // list. Removing the tag later does not take it out of that list.
                    CommonConstants.g_List_Added_TagNames.Add(pTag._TagName);
                }

                // Set only on the success path. An unknown project leaves the flag as it was and
                // returns -1.
                ProjectTagInformation._DirtyFlag = true;
            }

            return returntagid;
        }

        /// <summary>
        /// Overwrites every column of the matched row with pTag's fields, including IsSysTg taken
        /// exactly as the caller gives it. Unlike AddTag, the system flag is not recomputed through
        /// SystemTagCheck here.
        /// </summary>
        public static void UpdateTag(int pID, CommonConstants.Prizm3TagStructure pTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            String filterstr = "";
            if (lTagInfoIndex != -1)
            {
                // The project's live DataSet, so the row is changed in place. No separate save
                // step is needed for the change to be seen by later lookups.
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;

                // TagID is written as a quoted literal. The DataTable converts it to the column
                // type for the comparison, so the quotes do not stop matching.
                filterstr = "TagID= '" + pTag._TagTagID + "'";
                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);
                // Only the first matching row is updated. An unknown TagID changes no row but
                // still sets the dirty flag.
                if (drows.Length > 0)
                {
                    // FillDataRow writes through the row's indexer, so the row object that already
                    // sits in the table is the one changed.
                    FillDataRow(pTag, ref drows[0]);
                }
                ProjectTagInformation._DirtyFlag = true;
            }
        }

        /// <summary>
        /// Removes the first row with this TagID. No system-tag test is made, and an unknown TagID
        /// leaves the dirty flag untouched, unlike UpdateTag, which sets it even when nothing
        /// matched.
        /// </summary>
        public static void DeleteTag(int pID, int pTagid)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                DataSet deletedataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = deletedataseet.Tables["Prizm3Tag"].Select("TagID='" + pTagid + "'");
                if (drows.Length > 0)
                {
                    // Rows.Remove takes the row out of the table at once, so later lookups by this
                    // ID find nothing and count methods return one less.
                    deletedataseet.Tables["Prizm3Tag"].Rows.Remove(drows[0]);
                    ProjectTagInformation._DirtyFlag = true;
                }
            }
        }

        /// <summary>
        /// Looks the tag up by name only. pstrTagAddress is not used.
        /// </summary>
        public static DeleteTagMessage DeleteTag(int pID, string pstrTagAddress, string pstrTagName)
        {
            // None is returned both after a successful delete and when no row has the name, so
            // this value tells apart only the system-tag case.
            DeleteTagMessage msg = DeleteTagMessage.None;
            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                // Select expressions use single quotes as delimiters, so each quote in a name is
                // doubled. O'Neil becomes O''Neil and still matches.
                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");


                DataSet deletedataseet = lstprojectTags[lTagInfoIndex].ds;

                // Matching is case-sensitive because AddProject and ReadTagXML set CaseSensitive
                // on the DataSet, so a request for "Tag1" does not delete a row named "TAG1".
                DataRow[] drows = deletedataseet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");
                if (drows.Length > 0)
                {
                    // The row is turned into a structure only so SystemTagCheck can judge it.
                    // Building it fires the node-name event, so a handler is needed even for
                    // deletion.
                    CommonConstants.Prizm3TagStructure pTagStructure = ProjectTagInformation.FillTagStructure(drows[0]);
                    // A system tag is reported back and kept. The dirty flag is still set in that
                    // case.
                    if (SystemTagCheck(pID, pTagStructure))
                    {
                        msg = DeleteTagMessage.SystemTag;
                    }
                    else
                    {
                        // Only the first row with this name is removed. Any further rows with the
                        // same name stay in the table.
                        deletedataseet.Tables["Prizm3Tag"].Rows.Remove(drows[0]);
                    }
                    ProjectTagInformation._DirtyFlag = true;
                }
            }

            return msg;
        }

        /// <summary>
        /// For every tag on the node, copies the range, part and size fields from the first range
        /// entry whose prefix, suffix and (for PLC nodes) register number match the tag.
        /// </summary>
        public static void UpdateTagRanges(int pID, int piNodeID, List<CommonConstants.PLCRangeInfo> pRangeNodeInfo, CommonConstants.NodeInfo pNodeInfo)
        {
            // Placeholder that is replaced by the project's DataSet below, so all range writes go
            // straight into the live table.
            DataSet ld = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                ld = lstprojectTags[lTagInfoIndex].ds;

                // All rows of the node, in table order. Each row is matched against the range list
                // on its own, and rows of other nodes are never touched.
                DataRow[] drows = ld.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    // An exception in one row's matching is caught after the loop body. That row
                    // keeps any fields already written before the throw, and the loop moves on to
                    // the next row.
                    try
                    {
                        // Prefix, suffix and register number are read once per row as text. The
                        // comparisons below use these local copies, and changes to them reach the
                        // row only through the explicit column writes.
                        String pref = drows[i]["Prfx"].ToString();
                        String suff = drows[i]["Sfx"].ToString();
                        String regno = drows[i]["RegNo"].ToString();

                        // Ranges are tried in list order, and the break after a match means an
                        // earlier entry shadows any later entry with the same keys.
                        for (int j = 0; j < pRangeNodeInfo.Count; j++)
                        {
                            // Node 0 holds internal tags. For these only prefix and suffix are
                            // compared, and the register number is ignored.
                            if (piNodeID == 0)
                            {
                                String dimen = "";
                                String TagArrInfo = "";
                                String struName = "";

                                // DataRow values read through ToString give "" for DBNull, so
                                // these strings are never null, and an empty Dimen counts as
                                // different from "0" and lowers the prefix.
                                dimen = drows[i]["Dimen"].ToString();
                                TagArrInfo = drows[i]["ArrTgInfo"].ToString();

                                // Array, array-element and structure tags are matched through a
                                // lower-case prefix. The lowering applies only to the local copy
                                // used for comparison and is never written to the row.
                                if (dimen != null)
                                {
                                    if (dimen != "0")
                                    {
                                        // Example: a stored prefix "D" with Dimen "3" becomes "d"
                                        // here, and only a range entry whose _Prefix is "d" can
                                        // match this row.
                                        pref = pref.ToLower();
                                    }
                                }

                                // ArrTgInfo values with a comma mark array-element tags; a plain
                                // value does not lower the prefix.
                                if (TagArrInfo != null)
                                {
                                    if (TagArrInfo.Length > 0)
                                    {
                                        if (TagArrInfo.Contains(","))
                                            pref = pref.ToLower();
                                    }
                                }

                                // FillDataRow stores a null structure object name as "0", so only
                                // tags that name a structure object lower the prefix through this
                                // test.
                                struName = drows[i]["StructureObjName"].ToString();
                                if (struName != null)
                                {
                                    if (struName != "0")
                                    {
                                        pref = pref.ToLower();
                                    }
                                }

                                // Plain string equality, so the comparison is case-sensitive. The
                                // suffix is compared as stored, without any lowering.
                                if (pref == pRangeNodeInfo[j]._Prefix && suff == pRangeNodeInfo[j]._Suffix)
                                {
                                    // A null bound is stored as "0" and a null data type as "",
                                    // the same defaults FillDataRow uses, so the row stays
                                    // readable by FillTagStructure.
                                    drows[i]["RMin"] = pRangeNodeInfo[j]._RegMinRange == null ? "0" : pRangeNodeInfo[j]._RegMinRange.ToString();
                                    drows[i]["RMax"] = pRangeNodeInfo[j]._RegMaxRange == null ? "0" : pRangeNodeInfo[j]._RegMaxRange.ToString();

                                    drows[i]["RMin2"] = pRangeNodeInfo[j]._RegMinRange2 == null ? "0" : pRangeNodeInfo[j]._RegMinRange2.ToString();
                                    drows[i]["RMax2"] = pRangeNodeInfo[j]._RegMaxRange2 == null ? "0" : pRangeNodeInfo[j]._RegMaxRange2.ToString();

                                    // Part count, part data types, part lengths and block size are
                                    // copied from the range, so the tag takes its register layout
                                    // from the node's current range table rather than keeping its
                                    // old one.
                                    drows[i]["NoOfPrts"] = (pRangeNodeInfo[j].NoOfParts).ToString();
                                    drows[i]["DTPrt1"] = pRangeNodeInfo[j]._DataTypePart1 == null ? "" : pRangeNodeInfo[j]._DataTypePart1.ToString();
                                    drows[i]["DTPrt2"] = pRangeNodeInfo[j]._DataTypePart2 == null ? "" : pRangeNodeInfo[j]._DataTypePart2.ToString();

                                    drows[i]["LPrt1"] = (pRangeNodeInfo[j]._LengthPart1).ToString();
                                    drows[i]["LPrt2"] = (pRangeNodeInfo[j]._LengthPart2).ToString();

                                    drows[i]["tgsize"] = (pRangeNodeInfo[j]._BlockSize).ToString();

                                    // When the range gives no length for part 1, the length falls
                                    // back to the number of characters in RMax. An RMax of "9999"
                                    // gives an LPrt1 of 4.
                                    if (pRangeNodeInfo[j]._LengthPart1 == 0)
                                        drows[i]["LPrt1"] = drows[i]["RMax"].ToString().Length;

                                    // The first matching range wins, and later entries are not
                                    // checked.
                                    break;
                                }
                            }
                            else
                            {
                                // For PLC nodes the register number also has to match, so two
                                // ranges with the same prefix and suffix can be told apart.
                                int pCode = Convert.ToInt32(drows[i]["PLCCode"]);

                                // For this PLC code and model, register numbers in the stored row
                                // are moved up by one before the comparison (8 to 9 for "N", 9 to
                                // 10 for "F"). Line 271 then writes the range's number back, so
                                // the row ends up stored in the new numbering.
                                if (pCode == 134 && pNodeInfo._btPLCModel == 1)
                                {
                                    if (pref == "N" && suff == "**" && regno == "8")
                                    {
                                        regno = "9";
                                    }
                                    else if (pref == "F" && suff == "**" && regno == "9")
                                    {
                                        regno = "10";
                                    }
                                }

                                // The register number is compared as text, so a range _RegNo of 8
                                // matches a stored "8" but not a stored "08".
                                if (pref == pRangeNodeInfo[j]._Prefix && suff == pRangeNodeInfo[j]._Suffix && regno == pRangeNodeInfo[j]._RegNo.ToString())
                                {
                                    // The same field copy as in the internal branch, followed
                                    // below by the node-specific port, PLC code and register
                                    // number.
                                    drows[i]["RMin"] = pRangeNodeInfo[j]._RegMinRange == null ? "0" : pRangeNodeInfo[j]._RegMinRange.ToString();
                                    drows[i]["RMax"] = pRangeNodeInfo[j]._RegMaxRange == null ? "0" : pRangeNodeInfo[j]._RegMaxRange.ToString();

                                    drows[i]["RMin2"] = pRangeNodeInfo[j]._RegMinRange2 == null ? "0" : pRangeNodeInfo[j]._RegMinRange2.ToString();
                                    drows[i]["RMax2"] = pRangeNodeInfo[j]._RegMaxRange2 == null ? "0" : pRangeNodeInfo[j]._RegMaxRange2.ToString();

                                    drows[i]["NoOfPrts"] = (pRangeNodeInfo[j].NoOfParts).ToString();
                                    drows[i]["DTPrt1"] = pRangeNodeInfo[j]._DataTypePart1 == null ? "" : pRangeNodeInfo[j]._DataTypePart1.ToString();
                                    drows[i]["DTPrt2"] = pRangeNodeInfo[j]._DataTypePart2 == null ? "" : pRangeNodeInfo[j]._DataTypePart2.ToString();

                                    drows[i]["LPrt1"] = (pRangeNodeInfo[j]._LengthPart1).ToString();
                                    drows[i]["LPrt2"] = (pRangeNodeInfo[j]._LengthPart2).ToString();

                                    drows[i]["tgsize"] = (pRangeNodeInfo[j]._BlockSize).ToString();

                                    // The row also takes the node's port and PLC code, so tags
                                    // follow a change of port or controller.
                                    drows[i]["Comport"] = (pNodeInfo._btPort).ToString();
                                    // RMax was written a few lines above in this branch, so the
                                    // fallback length counts the characters of the new range's
                                    // maximum, not the row's old one.
                                    if (pRangeNodeInfo[j]._LengthPart1 == 0)
                                        drows[i]["LPrt1"] = drows[i]["RMax"].ToString().Length;

                                    // pCode was read before this write, so changing PLCCode here
                                    // does not alter the comparison already made for this row in
                                    // this pass.
                                    drows[i]["PLCCode"] = pNodeInfo._btPLCCode.ToString();
                                    // Writes the range's register number. After the shift above,
                                    // this can differ from what the row held before the call.
                                    drows[i]["RegNo"] = (pRangeNodeInfo[j]._RegNo).ToString();


                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Moves every local tag of block pOldName under block pNewName by rewriting the part of
        /// each name before the first slash, then saving each tag by its TagID.
        /// </summary>
        public static void RenameLocalTagName(int pID, string pOldName, string pNewName)
        {
            // Both the block's local tags and the rename itself depend on the "Block/Tag" naming
            // pattern.
            ArrayList arrTagStructure = GetLocalTagOfBlock(pID, pOldName);

            // When the old block has no local tags, the loop does nothing and the dirty flag is
            // not touched by this method.
            for (int i = 0; i < arrTagStructure.Count; i++)
            {
                CommonConstants.Prizm3TagStructure _TagStructure = (CommonConstants.Prizm3TagStructure)arrTagStructure[i];

                // FBD1/ has to be remoed from tagName while rename the block/program.
                int _KeyIndex = _TagStructure._TagName.IndexOf("/");
                // When no slash is found, IndexOf gives -1 and the increment makes it 0, so the
                // whole name is kept. "FBD1/Start" gives "Start".
                _KeyIndex++;
                // Example: "FBD1/Start" has length 10 and _KeyIndex 5 after the increment, so five
                // characters remain, which gives "Start".
                int _KeyLength = _TagStructure._TagName.Length - _KeyIndex;
                String _TagNameWithOutKey = _TagStructure._TagName.Substring(_KeyIndex, _KeyLength);

                // The new block name replaces the whole part before the first slash: renaming to
                // FBD2 gives "FBD2/Start".
                _TagStructure._TagName = pNewName + "/" + _TagNameWithOutKey;

                // The structure came from FillTagStructure, so any value that method adjusted on
                // the way out, such as the forced ReadWrite of 50 or the IEC RMax of 65535, is
                // what UpdateTag writes back into the row.
                UpdateTag(pID, _TagStructure);
                ProjectTagInformation._DirtyFlag = true;
            }
        }

        /// <summary>
        /// Returns boxed Prizm3TagStructure values in table order. The list is empty when the
        /// project is not loaded or the block has no local tags.
        /// </summary>
        public static ArrayList GetLocalTagOfBlock(int pID, String pBlknm)
        {
            ArrayList arrTagStructure = new ArrayList();
            DataSet GetTagOfBlkDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetTagOfBlkDataSet = lstprojectTags[lTagInfoIndex].ds;

                // Local tags are internal (node 0) rows with block type 2.
                DataRow[] drows = GetTagOfBlkDataSet.Tables["Prizm3Tag"].Select("NodeID='0' and StrtnBlkType='2'");

                for (int i = 0; i < drows.Length; i++)
                {
                    String tagName = drows[i]["TgNm"].ToString();

                    // The slash is part of the prefix test, so block "AB" does not pick up tags of
                    // block "ABC".
                    if (tagName.StartsWith(pBlknm + "/"))
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);
                        arrTagStructure.Add(_TagStructure);
                    }
                }
            }

            return arrTagStructure;
        }

        /// <summary>
        /// Checks whether any local tag in any block has this bare name, ignoring the block part.
        /// "Start" is found if "FBD1/Start" or "FBD7/START" exists.
        /// </summary>
        public static bool IsLocalTag_WithSameName_Present(int pID, string strTagName)
        {
            ArrayList arrTagStructure = new ArrayList();
            DataSet GetTagOfBlkDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetTagOfBlkDataSet = lstprojectTags[lTagInfoIndex].ds;

                // The same local-tag filter as GetLocalTagOfBlock: internal node 0 and block type
                // 2.
                DataRow[] drows = GetTagOfBlkDataSet.Tables["Prizm3Tag"].Select("NodeID='0' and StrtnBlkType='2'");

                for (int i = 0; i < drows.Length; i++)
                {
                    String tagName = drows[i]["TgNm"].ToString();

                    // Names without a slash are skipped, since they have no block part to strip
                    // and are not compared.
                    if (tagName.Contains("/"))
                    {
                        string[] strArr = tagName.Split('/');
                        // Only names with exactly one slash are checked. The comparison ignores
                        // case, unlike the case-sensitive table filters.
                        if (strArr.Length == 2)
                        {
                            // The part after the slash becomes the name that is compared, so
                            // "FBD1/Start" yields "Start".
                            tagName = strArr[1];
                            if (strTagName.ToUpper() == tagName.ToUpper())
                                return true;
                        }
                    }
                }
            }

            // Also false when the project is not loaded, so an unknown project reads as "no such
            // local tag".
            return false;
        }

        /// <summary>
        /// Null strings are stored as "" or "0" so that FillTagStructure can read every column back
        /// without a null check. Numeric fields are stored as text and parsed back with Convert.
        /// </summary>
        private static void FillDataRow(CommonConstants.Prizm3TagStructure pTag, ref DataRow pRow)
        {
            // TagID is assigned as an int rather than text. The column type from the template
            // decides how it is held, and every TagID filter compares against that value.
            pRow["TagID"] = pTag._TagTagID;
            // A null name or address becomes "", so Select filters and ToString reads never meet
            // DBNull in these columns.
            pRow["TgNm"] = pTag._TagName == null ? "" : pTag._TagName;
            pRow["TgAddr"] = pTag._TagAddress == null ? "" : pTag._TagAddress;
            pRow["Prfx"] = pTag._strPrefix == null ? "" : pTag._strPrefix;
            pRow["Sfx"] = pTag._strSuffix == null ? "" : pTag._strSuffix;
            // Numeric fields are written with ToString, so filters elsewhere compare them as
            // quoted text, such as NodeID='0'.
            pRow["NodeID"] = pTag._NodeID.ToString();
            pRow["TgType"] = pTag._TagType.ToString();
            pRow["Comport"] = pTag._ComID.ToString();
            pRow["PLCCode"] = pTag._PLCCode.ToString();
            pRow["TgBy"] = pTag._TagBy.ToString();
            pRow["RdWr"] = pTag._ReadWrite.ToString();
            pRow["BitNo"] = pTag._BitNumber.ToString();
            pRow["NoOfBytes"] = pTag._NoOfBytes.ToString();
            pRow["LoHi"] = pTag._LowHigh.ToString();
            pRow["TgVal"] = pTag._TagValue.ToString();
            pRow["TgVal2"] = pTag._TagValue2.ToString();
            pRow["NoOfPrts"] = pTag._NoofParts.ToString();
            pRow["RMin"] = pTag._RegMinRange.ToString();
            pRow["RMin2"] = pTag._RegMinRange2.ToString();

            // With IEC ladder support, internal default tags (node 0, TgBy 0) always store RMax
            // 65535 whatever the structure holds. FillTagStructure applies the same override on
            // the way back.
            if (CommonConstants.g_Support_IEC_Ladder == true && pTag._NodeID == 0 && pTag._TagBy == 0)
                pRow["RMax"] = 65535;
            else
                pRow["RMax"] = pTag._RegMaxRange.ToString();

            pRow["RMax2"] = pTag._RegMaxRange2.ToString();
            pRow["DTPrt1"] = pTag._DataTypePart1 == null ? "" : pTag._DataTypePart1.ToString();
            pRow["DTPrt2"] = pTag._DataTypePart2 == null ? "" : pTag._DataTypePart2.ToString();
            pRow["LPrt1"] = pTag._LengthPart1.ToString();
            pRow["LPrt2"] = pTag._LengthPart2.ToString();
            pRow["IsSplRng"] = pTag._IsSpecialRangePLCTag.ToString();
            pRow["IsSplChr"] = pTag._IsSpecialCharPresentInTagAddr.ToString();
            pRow["RegNo"] = pTag._RegNo.ToString();
            pRow["tgsize"] = pTag._TagSize.ToString();
            pRow["IsLclIOTg"] = pTag.IsLocalIOTag.ToString();
            pRow["IsSysTg"] = pTag._IsTagSystem.ToString();
            pRow["IsExpTg"] = pTag._IsExpansionTag.ToString();
            pRow["StrtnBlkType"] = pTag._StratonBlockType.ToString();
            pRow["InitVal"] = pTag._StratonInitialValue == null ? "0" : pTag._StratonInitialValue;
            // A tag with no data type is saved as WORD.
            pRow["DType"] = pTag._StratonDataType == null ? "WORD" : pTag._StratonDataType;
            pRow["StrLen"] = pTag._StratonDataTypeStringLength.ToString();
            pRow["IsRetR"] = pTag._IsRetentiveRegister.ToString();
            pRow["SlotNo"] = pTag._slotNo.ToString();
            pRow["NPrfx"] = pTag._nativePrefix == null ? "" : pTag._nativePrefix;
            pRow["NAddr"] = pTag._nativeAddress == null ? "" : pTag._nativeAddress;
            pRow["NAddrVal"] = pTag._nativeAddrVal == null ? "" : pTag._nativeAddrVal;
            pRow["TgUsed"] = pTag._IsTagUsed.ToString();
            // bool.ToString gives "True" or "False". getNodeStatusTagInfo filters on
            // IsNodeStTg='True', and Convert.ToBoolean in FillTagStructure reads the same text
            // back.
            pRow["IsNodeStTg"] = pTag._IsNodeStatusTag.ToString();
            pRow["StNodePort"] = pTag._StatusNodePort.ToString();
            pRow["StNodeAddr"] = pTag._StatusNodeAddr.ToString();
            // "0" is the stored meaning of no dimension. UpdateTagRanges and ReadTagXML test
            // against "0" to tell array tags from plain ones.
            pRow["Dimen"] = pTag._Dimension == null ? "0" : pTag._Dimension;
            pRow["ArrTgInfo"] = pTag._ArrTagInfo == null ? "0" : pTag._ArrTagInfo;
            pRow["StructureName"] = pTag._StructureName == null ? "0" : pTag._StructureName;
            // A null structure object name is also stored as "0", which UpdateTagRanges treats as
            // not belonging to a structure.
            pRow["StructureObjName"] = pTag._StructureObjName == null ? "0" : pTag._StructureObjName;

            //Added to support the tag group
            pRow["TgGrp"] = pTag._TagGroup.ToString();
            // Stored as "True" or "False". DeselectAllTagCheckBox later writes "false", which
            // Convert.ToBoolean accepts as well, since the match ignores case.
            pRow["TgExport"] = pTag._ForExport.ToString();

            //Added for publish subscribe options
            pRow["IsPub"] = pTag._IsPublished.ToString();
            pRow["IsSub"] = pTag._IsSubscribed.ToString();
            pRow["SubNd"] = pTag._SubNodeID.ToString();
            pRow["IsMPub"] = pTag._IsMQTTPublish.ToString();
            pRow["IsMSub"] = pTag._IsMQTTSubscribe.ToString();
            // A null topic name becomes "0", the same default that ReadTagXML fills into an empty
            // TopNm cell.
            pRow["TopNm"] = pTag._MQTTTopicName == null ? "0" : pTag._MQTTTopicName;
        }

        /// <summary>
        /// Every column must hold a value that converts. A DBNull or empty numeric field throws
        /// here, which is why ReadTagXML fills defaults for columns added in later formats.
        /// </summary>
        private static CommonConstants.Prizm3TagStructure FillTagStructure(DataRow pRow)
        {
            CommonConstants.Prizm3TagStructure pTag = new CommonConstants.Prizm3TagStructure();
            // Convert on the stored text uses the current culture. "42" gives 42, and text that is
            // not a number throws FormatException.
            pTag._TagTagID = Convert.ToInt32(pRow["TagID"]);
            pTag._TagName = pRow["TgNm"].ToString();
            pTag._TagAddress = pRow["TgAddr"].ToString();
            pTag._strPrefix = pRow["Prfx"].ToString();
            pTag._strSuffix = pRow["Sfx"].ToString();
            pTag._NodeID = Convert.ToInt32(pRow["NodeID"]);
            // Byte columns must hold 0 to 255. A stored "300" throws OverflowException, and the
            // caller gets no structure.
            pTag._TagType = Convert.ToByte(pRow["TgType"]);
            pTag._ComID = Convert.ToInt32(pRow["Comport"]);
            pTag._PLCCode = Convert.ToInt32(pRow["PLCCode"]);
            pTag._TagBy = Convert.ToByte(pRow["TgBy"]);
            pTag._ReadWrite = Convert.ToByte(pRow["RdWr"]);
            pTag._BitNumber = Convert.ToByte(pRow["BitNo"]);
            pTag._NoOfBytes = Convert.ToByte(pRow["NoOfBytes"]);
            pTag._LowHigh = Convert.ToByte(pRow["LoHi"]);
            pTag._TagValue = Convert.ToInt32(pRow["TgVal"]);
            pTag._TagValue2 = Convert.ToInt32(pRow["TgVal2"]);
            pTag._NoofParts = Convert.ToInt32(pRow["NoOfPrts"]);
            pTag._RegMinRange = Convert.ToInt32(pRow["RMin"]);
            pTag._RegMinRange2 = Convert.ToInt32(pRow["RMin2"]);

            if (CommonConstants.g_Support_IEC_Ladder == true && pTag._NodeID == 0 && pTag._TagBy == 0)
                pTag._RegMaxRange = 65535;
            else
                pTag._RegMaxRange = Convert.ToInt32(pRow["RMax"]);

            pTag._RegMaxRange2 = Convert.ToInt32(pRow["RMax2"]);
            pTag._DataTypePart1 = pRow["DTPrt1"].ToString();
            pTag._DataTypePart2 = pRow["DTPrt2"].ToString();
            pTag._LengthPart1 = Convert.ToInt32(pRow["LPrt1"]);
            pTag._LengthPart2 = Convert.ToInt32(pRow["LPrt2"]);
            // Convert.ToBoolean on text accepts only "True" or "False", in any case. A boolean
            // column holding "1" or "" throws here.
            pTag._IsSpecialRangePLCTag = Convert.ToBoolean(pRow["IsSplRng"]);
            pTag._IsSpecialCharPresentInTagAddr = Convert.ToBoolean(pRow["IsSplChr"]);
            pTag._RegNo = Convert.ToInt32(pRow["RegNo"]);
            // tgsize must fit an unsigned 16-bit value, 0 to 65535, or the conversion throws.
            pTag._TagSize = Convert.ToUInt16(pRow["tgsize"]);
            pTag.IsLocalIOTag = Convert.ToByte(pRow["IsLclIOTg"]);
            pTag._IsTagSystem = Convert.ToBoolean(pRow["IsSysTg"]);
            pTag._IsExpansionTag = Convert.ToByte(pRow["IsExpTg"]);
            pTag._StratonBlockType = Convert.ToByte(pRow["StrtnBlkType"]);
            pTag._StratonInitialValue = pRow["InitVal"].ToString();
            pTag._StratonDataType = pRow["DType"].ToString();
            pTag._StratonDataTypeStringLength = Convert.ToInt32(pRow["StrLen"]);
            pTag._IsRetentiveRegister = Convert.ToByte(pRow["IsRetR"]);
            pTag._slotNo = Convert.ToByte(pRow["SlotNo"]);
            pTag._nativePrefix = pRow["NPrfx"].ToString();
            pTag._nativeAddress = pRow["NAddr"].ToString();

            // For these product families, the ReadWrite value read at line 447 is kept, except
            // that the listed native addresses are forced to 50. The override applies only to the
            // returned structure and reaches the row only if the structure is saved again.
            if (CommonConstants.IsProductSupported_FL055(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupported_FL004(CommonConstants.ProductIdentifier))
            {
                // The native address text decides the forced ReadWrite value below. A tag with an
                // empty native address matches none of the address lists.
                String NtvAddress = pTag._nativeAddress;
                // Within this first group, only MW0010 on product 989 is forced. The other
                // addresses in the group keep their stored value.
                if ((NtvAddress == "MW0010") || (NtvAddress == "MW0020") || (NtvAddress == "MW0040") || (NtvAddress == "MW0046") || (NtvAddress == "MW1713") || (NtvAddress == "MW1718")
                        || (NtvAddress == "MW1724") || (NtvAddress ==  "MW1729"))
                {
                    // Modified SelectP and HandWheelP registers to have Read only Option in HMI.
                    if (NtvAddress == "MW0010" && CommonConstants.ProductIdentifier == 989)
                    {
                        pTag._ReadWrite = 50;
                    }
                }
                else if ((NtvAddress == "MW0011") || (NtvAddress == "MW0021") || (NtvAddress == "MW0041") || (NtvAddress == "MW0047") || (NtvAddress == "MW1714") || (NtvAddress == "MW1719") || (NtvAddress == "MW1725") || (NtvAddress == "MW1730"))
                {
                    // In this second address group, the value 50 is set for either product family,
                    // with no check of the product ID.
                    pTag._ReadWrite = 50;
                }
                else if ((CommonConstants.ProductIdentifier == 1312) || (CommonConstants.ProductIdentifier == 1310) || (CommonConstants.ProductIdentifier == 1311)
                        || (CommonConstants.ProductIdentifier == 1872) || (CommonConstants.ProductIdentifier == 1873) || (CommonConstants.ProductIdentifier == 1876)
                        || (CommonConstants.ProductIdentifier == 979) || (CommonConstants.ProductIdentifier == 966) || (CommonConstants.ProductIdentifier == 991)
                        || (CommonConstants.ProductIdentifier == 995) || (CommonConstants.ProductIdentifier == 1886) || (CommonConstants.ProductIdentifier == 997))
                {
                    //"M00823" (Select1), "M00839" (Select2), "M00855" (Select3), "M00863" (Select4)
                    if ((NtvAddress == "M00823") || (NtvAddress == "M00839") || (NtvAddress == "M00855") || (NtvAddress == "M00863"))
                    {
                        // Reached only when the native address is in neither MW group. These four
                        // M addresses are forced to 50 only for the listed product IDs.
                        pTag._ReadWrite = 50;
                    }
                }
            }
            else
                pTag._ReadWrite = Convert.ToByte(pRow["RdWr"]);

            pTag._nativeAddrVal = pRow["NAddrVal"].ToString();
            // TgUsed is turned into text first, and then the same True/False rule applies as for
            // the other boolean columns.
            pTag._IsTagUsed = Convert.ToBoolean(pRow["TgUsed"].ToString());
            pTag._IsNodeStatusTag = Convert.ToBoolean(pRow["IsNodeStTg"]);
            pTag._StatusNodePort = Convert.ToByte(pRow["StNodePort"]);
            // StNodeAddr must fit 0 to 65535. ReadTagXML fills 0 into cells left empty by files of
            // format 82 or lower.
            pTag._StatusNodeAddr = Convert.ToUInt16(pRow["StNodeAddr"]);


            pTag._NodeName = "";
            // A handler must be attached to this event before any tag is read. With no handler the
            // invoke throws, and every lookup that builds a structure fails.
            pTag._NodeName = _evntPTagInfoGetNodeName(pTag._NodeID);
            // Nulls written as "0" by FillDataRow come back as "0", so after a round trip the
            // structure holds "0", not null, for dimension, array info and both structure names.
            pTag._Dimension = pRow["Dimen"].ToString();
            pTag._ArrTagInfo = pRow["ArrTgInfo"].ToString();
            pTag._StructureName = pRow["StructureName"].ToString();
            pTag._StructureObjName = pRow["StructureObjName"].ToString();
            //Added to support the tag group
            pTag._TagGroup = Convert.ToInt32(pRow["TgGrp"]);
            pTag._ForExport = Convert.ToBoolean(pRow["TgExport"]);

            //Added for publish subscribe option
            pTag._IsPublished = Convert.ToBoolean(pRow["IsPub"]);
            pTag._IsSubscribed = Convert.ToBoolean(pRow["IsSub"]);
            pTag._SubNodeID = Convert.ToInt32(pRow["SubNd"]);
            pTag._IsMQTTPublish = Convert.ToBoolean(pRow["IsMPub"]);
            pTag._IsMQTTSubscribe = Convert.ToBoolean(pRow["IsMSub"]);
            // TopNm comes back as stored text, and that is "0" when the name was null at write
            // time.
            pTag._MQTTTopicName = pRow["TopNm"].ToString();

            return pTag;
        }


        /// <summary>
        /// Returns the project's live DataSet, so row edits made by a caller change the project
        /// table directly and do not set the dirty flag. An unknown project gives an empty DataSet
        /// that has no tables.
        /// </summary>
        public static DataSet GetAllTagInformationDataset(int pID)
        {
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

            return getdataseet;
        }

        /// <summary>
        /// Collects the distinct tag values used on one port, node and prefix. A 4-byte tag
        /// occupies two values, so a tag at value 10 adds both 10 and 11.
        /// </summary>
        public static List<int> GetQTComTagInfo(int pID, int piComID, int piNodeID, UInt16 _Prefix)
        {
            // Values appear in the order first seen, not sorted, with no repeats.
            List<Int32>  lstTagID = new List<Int32>();
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                // The prefix is a UInt16 here, so it matches only rows whose Prfx text is that
                // number.
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("Comport='" + piComID + "' AND NodeID = '"+piNodeID+"' AND Prfx = '"+_Prefix+"'");

                for (int i = 0; i < drows.Length; i++)
                {
                    // Each row is converted in full only to read _NoOfBytes and _TagValue, so the
                    // node-name event fires once per row.
                    CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);

                    if (_TagStructure._NoOfBytes == 4)
                    {
                        if (!lstTagID.Contains(_TagStructure._TagValue))
                        {
                            lstTagID.Add(_TagStructure._TagValue);
                        }
                        // The second value a 4-byte tag covers: a tag at 10 adds 11 as well,
                        // unless 11 is already in the list.
                        Int32 sValue = _TagStructure._TagValue + 1;
                        if (!lstTagID.Contains(sValue))
                        {
                            lstTagID.Add(sValue);
                        }
                    }
                    else
                    {
                        if (!lstTagID.Contains(_TagStructure._TagValue))
                            lstTagID.Add(_TagStructure._TagValue);
                    }
                }
            }
            // Empty when the project is missing or no row matches the port, node and prefix.
            return lstTagID;
        }

        /// <summary>
        /// Returns an empty structure when no row matches.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure GetQTTagInfoByValue(int pID, int tagvalue, int comport, int nodeID, UInt16 _prefix)
        {
            // Returned unchanged, with every field at its default, when the project is missing or
            // nothing matches.
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                // Value, port, node and numeric prefix must all match as text.
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TgVal='" + tagvalue + "' AND Comport = '" + comport + "' AND NodeID = '" + nodeID + "' AND Prfx = '" + _prefix + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);

                    // Only the first matching row is examined. If it is a Mapped tag, the method
                    // returns the Word row at the same value where one exists, and otherwise
                    // returns the last row it filled.
                    if (_TagStructure._TagType == (byte)TagTypeList.Mapped)
                    {
                        for (int j = 0; j < drows.Length; j++)
                        {
                            _TagStructure = ProjectTagInformation.FillTagStructure(drows[j]);
                            if (_TagStructure._TagType == (byte)TagTypeList.Word)
                            {
                                // A Word row at the same value is returned before any other row,
                                // even when it comes after the Mapped row in table order.
                                return _TagStructure;
                            }
                        }
                    }
                    // The break limits the outer loop to one pass. Its only job is to load
                    // drows[0].
                    break;
                }
            }

            return _TagStructure;
        }

        /// <summary>
        /// Returns the distinct TagIDs that cover _NoofBlocks consecutive values starting at the
        /// tag's value.
        /// </summary>
        public static ArrayList GetBlockCopyTagInfo(int pID, CommonConstants.Prizm3TagStructure _plctgB, int _NoofBlocks)
        {
            // Overwritten for each row. Only its TagID and type are read before the next row
            // replaces it.
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();
            DataSet getdataseet = new DataSet();
            // Holds boxed TagIDs. ArrayList.Contains uses Equals, so two boxed ints with the same
            // value count as equal and an ID is not added twice.
            ArrayList IDList = new ArrayList();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                // 4-byte tags take two values each, so the addresses step by 2. Starting at 100
                // with 3 blocks looks at 100, 102 and 104.
                if (_plctgB._NoOfBytes == 4)
                {
                    int j = 0;
                    for (int i = 0; i < _NoofBlocks; i++)
                    {
                        // j grows by 2 per block, so the values searched are start, start+2,
                        // start+4 and so on.
                        Int32 value = _plctgB._TagValue + j;

                        // The port, node and prefix of the starting tag limit the search to that
                        // register space.
                        DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TgVal='" + value + "' AND Comport = '" + _plctgB._ComID + "' AND NodeID = '" + _plctgB._NodeID + "' AND Prfx = '" + _plctgB._strPrefix + "'");
                        for (int k = 0; k < drows.Length; k++)
                        {
                            _TagStructure = ProjectTagInformation.FillTagStructure(drows[k]);
                            // The first row at each value is always listed, whatever its type.
                            if (!IDList.Contains(_TagStructure._TagTagID))
                                IDList.Add(_TagStructure._TagTagID);

                            if (_TagStructure._TagType == (byte)TagTypeList.Mapped)
                            {
                                for (int p = 0; p < drows.Length; p++)
                                {
                                    // Scans all rows at this value again, and the Contains check
                                    // keeps each Word row's ID from being listed twice.
                                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[p]);
                                    if (_TagStructure._TagType == (byte)TagTypeList.Word)
                                    {
                                        if (!IDList.Contains(_TagStructure._TagTagID))
                                            IDList.Add(_TagStructure._TagTagID);
                                    }
                                }
                            }
                            // Only the first row at each value is added, plus its Word companions
                            // when that row is Mapped.
                            break;
                        }
                        // Advances past the two values a 4-byte tag occupies.
                        j += 2;
                    }
                }
                else
                {
                    for (int i = 0; i < _NoofBlocks; i++)
                    {
                        // Tags that are not 4 bytes step by 1: 100, 101, 102 for 3 blocks.
                        Int32 value = _plctgB._TagValue + i;

                        // The same search as the 4-byte branch, but one value per block.
                        DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TgVal='" + value + "' AND Comport = '" + _plctgB._ComID + "' AND NodeID = '" + _plctgB._NodeID + "' AND Prfx = '" + _plctgB._strPrefix + "'");
                        for (int k = 0; k < drows.Length; k++)
                        {
                            _TagStructure = ProjectTagInformation.FillTagStructure(drows[k]);
                            // Example: start 100 with 3 blocks lists the TagIDs of the first rows
                            // at 100, 101 and 102, plus their Word companions when those rows are
                            // Mapped.
                            if (!IDList.Contains(_TagStructure._TagTagID))
                                IDList.Add(_TagStructure._TagTagID);

                            if (_TagStructure._TagType == (byte)TagTypeList.Mapped)
                            {
                                for (int p = 0; p < drows.Length; p++)
                                {
                                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[p]);
                                    if (_TagStructure._TagType == (byte)TagTypeList.Word)
                                    {
                                        if (!IDList.Contains(_TagStructure._TagTagID))
                                            IDList.Add(_TagStructure._TagTagID);
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }

            // Empty when the project is missing. IDs keep the order in which they were found.
            return IDList;
        }

        /// <summary>
        /// Converts every row in table order. There is no try here, so one unconvertible row makes
        /// the whole call throw and no list is returned.
        /// </summary>
        public static ArrayList GetAllTagInfoArrayList(int pID)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            ArrayList lArr = new ArrayList();

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                // Rows.Count is read on each pass, so the loop covers the table as it stands while
                // the method runs.
                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();
                    DataRow row = gdataseet.Tables["Prizm3Tag"].Rows[i];

                    _TagStructure = ProjectTagInformation.FillTagStructure(row);

                    lArr.Add(_TagStructure);
                }
            }

            return lArr;
        }

        /// <summary>
        /// Builds the same list as GetAllTagInfoList, row by row in table order, and returns it as
        /// a typed list.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetAllTagInfoArrayListForXYPlot(int pID)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            List<CommonConstants.Prizm3TagStructure> lstTags = new List<CommonConstants.Prizm3TagStructure>();

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();
                    DataRow row = gdataseet.Tables["Prizm3Tag"].Rows[i];

                    _TagStructure = ProjectTagInformation.FillTagStructure(row);

                    lstTags.Add(_TagStructure);
                }
            }

            return lstTags;
        }

        /// <summary>
        /// Every row of the project in table order. Empty when the project is not loaded.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetAllTagInfoList(int pID)
        {
            List<CommonConstants.Prizm3TagStructure> lstTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();
                    DataRow row = gdataseet.Tables["Prizm3Tag"].Rows[i];

                    _TagStructure = ProjectTagInformation.FillTagStructure(row);

                    lstTags.Add(_TagStructure);
                }
            }

            return lstTags;
        }

        /// <summary>
        /// Only rows whose IsExpTg text is "1" are returned, in table order.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetAllExpansionTagInfoList(int pID)
        {
            List<CommonConstants.Prizm3TagStructure> lstTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                // IsExpTg is stored as text, so it is compared with the literal '1'.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("IsExpTg='" + (Byte)1 + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);
                    lstTags.Add(_TagStructure);
                }
            }


            return lstTags;
        }

        /// <summary>
        /// Looks up each ID in turn. A duplicate ID in the input gives the same structure twice.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetTagInfo(int pID, ArrayList parrTagIDList)
        {
            List<CommonConstants.Prizm3TagStructure> lstTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                // IDs that are not found are skipped. The result can be shorter than the input and
                // keeps the input order.
                for (int i = 0; i < parrTagIDList.Count; i++)
                {
                    gdataseet = lstprojectTags[lTagInfoIndex].ds;
                    // The ArrayList item is joined into the filter through its ToString, so any
                    // item that prints as a number can be used.
                    DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TagID='" + parrTagIDList[i] + "'");

                    if (drows.Length > 0)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[0]);
                        lstTags.Add(_TagStructure);
                    }
                }
            }

            return lstTags;
        }

        //This funuction will give all tags pertinent to given node id.
        public static ArrayList GetTagInfo(int pID, int piNodeID)
        {
            // Boxed structures for every row of the node, in table order. Empty for an unknown
            // project or node.
            ArrayList arrTagStructure = new ArrayList();
            DataSet GetTagDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetTagDataSet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = GetTagDataSet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);

                    arrTagStructure.Add(_TagStructure);
                }
            }

            return arrTagStructure;
        }

        //This funuction will give all tags pertinent to given nodeids list.
        public static ArrayList GetTagInfoForAllNodes(int pID, List<int> pLstNodeID)
        {
            ArrayList arrTagStructure = new ArrayList();
            DataSet GetTagDataSet = new DataSet();
            
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetTagDataSet = lstprojectTags[lTagInfoIndex].ds;

                // Nodes are handled in list order, and their rows are appended one node after
                // another. A node ID listed twice gives its tags twice.
                for (int j = 0; j < pLstNodeID.Count; j++)
                {
                    DataRow[] drows = GetTagDataSet.Tables["Prizm3Tag"].Select("NodeID='" + pLstNodeID[j] + "'");

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);

                        arrTagStructure.Add(_TagStructure);
                    }
                }
            }

            return arrTagStructure;
        }

        /// <summary>
        /// An exact, case-sensitive name match on one node. Several rows with the same name on that
        /// node all come back.
        /// </summary>
        public static ArrayList GetTagInfo_HMIOffset(int pID, int piNodeID, string ptagnm)
        {
            ArrayList arrTagStructure = new ArrayList();
            DataSet GetTagDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetTagDataSet = lstprojectTags[lTagInfoIndex].ds;

                // The name is put into the filter as given. A quote in ptagnm is not doubled here.
                DataRow[] drows = GetTagDataSet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "' and TgNm='" + ptagnm + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);

                    arrTagStructure.Add(_TagStructure);
                }
            }

            return arrTagStructure;
        }

        /// <summary>
        /// The same node filter as the ArrayList overload of GetTagInfo, returned as a typed list.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetTagInformationByNode(int pID, int piNodeID)
        {
            List<CommonConstants.Prizm3TagStructure> arrTagStructure = new List<CommonConstants.Prizm3TagStructure>();
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = ProjectTagInformation.FillTagStructure(drows[i]);
                    arrTagStructure.Add(_TagStructure);
                }
            }

            return arrTagStructure;
        }

        /// <summary>
        /// The first row with this TagID, or a default structure when none exists.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure GetTagInformation(int pID, int ptagID)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TagID='" + ptagID + "'");

                if (drows.Length > 0)
                {
                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[0]);
                }
            }

            return _TagStructure;
        }

        /// <summary>
        /// Finds the first row on the node whose address, bit, byte count and low/high flag all
        /// match.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure GetTagInformation(int pID, string pstrTagAddress, int piNodeID, byte pbtTagBytes, byte pbtHighLow)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();

            if (lTagInfoIndex != -1)
            {
                string strTagAddress = "";
                byte bitno = 0;

                // An address such as "X100_3" is split into the register "X100" and bit 3. Without
                // an underscore, bit 0 is used.
                if (pstrTagAddress.Contains("_"))
                {
                    strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                    // Everything after the first underscore must be a byte. "X100_3_1" leaves
                    // "3_1", which throws FormatException.
                    bitno = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
                }
                else
                    strTagAddress = pstrTagAddress;

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                string filter = "";
                // All five keys must match the stored text. A bit number absent from the address
                // is taken as 0.
                filter = "NodeID='" + piNodeID + "' and TgAddr='" + strTagAddress + "' and BitNo='" + bitno + "' and NoOfBytes='" + pbtTagBytes + "' and LoHi='" + pbtHighLow + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                if (drows.Length > 0)
                {
                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[0]);
                }
            }

            return _TagStructure;
        }

        /// <summary>
        /// The first row with this exact name. Quotes are doubled before the filter, and the match
        /// is case-sensitive.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure getTagInfoByTagName(int pID, string ptagnm)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();

            if (lTagInfoIndex != -1)
            {
                if (ptagnm.Contains("'"))
                            ptagnm = ptagnm.Replace("'", "''");

                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgNm='" + ptagnm + "'");

                if (drows.Length > 0)
                {
                    _TagStructure = ProjectTagInformation.FillTagStructure(drows[0]);
                }
            }

            return _TagStructure;
        }

        public static ArrayList getAllStringTypeTags(int pID)
        {
            ArrayList _arrSTRING = new ArrayList();

            // These data-type lists are filled only with IEC ladder support, and they hold user
            // tags (TgBy 1) only.
            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                DataSet gdataseet = new DataSet();

                int lTagInfoIndex = GetProjectIndex(pID);
                if (lTagInfoIndex != -1)
                {
                    gdataseet = lstprojectTags[lTagInfoIndex].ds;

                    // DType must be exactly "STRING". Because the table is case-sensitive, rows
                    // written as "String" are left out.
                    DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("DType='STRING' and TgBy='1'");

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        _arrSTRING.Add(_TagStructure);
                    }
                }
            }


            return _arrSTRING;
        }

        public static ArrayList getAllBoolTypeTags(int pID)
        {
            ArrayList _arrBOOL = new ArrayList();

            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                DataSet gdataseet = new DataSet();

                int lTagInfoIndex = GetProjectIndex(pID);
                if (lTagInfoIndex != -1)
                {
                    gdataseet = lstprojectTags[lTagInfoIndex].ds;

                    // Only exact "BOOL" rows of user tags are returned.
                    DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("DType='BOOL' and TgBy='1'");

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        _arrBOOL.Add(_TagStructure);
                    }
                }
            }

            return _arrBOOL;
        }

        public static ArrayList getAllByteTypeTags(int pID)
        {
            ArrayList _arrBYTE = new ArrayList();

            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                DataSet gdataseet = new DataSet();

                int lTagInfoIndex = GetProjectIndex(pID);
                if (lTagInfoIndex != -1)
                {
                    gdataseet = lstprojectTags[lTagInfoIndex].ds;

                    // Only exact "BYTE" rows of user tags are returned.
                    DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("DType='BYTE' and TgBy='1'");

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        _arrBYTE.Add(_TagStructure);
                    }
                }
            }

            return _arrBYTE;
        }

        public static ArrayList getAllWORDTypeTags(int pID)
        {
            ArrayList _arrWORD = new ArrayList();

            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                DataSet gdataseet = new DataSet();

                int lTagInfoIndex = GetProjectIndex(pID);
                if (lTagInfoIndex != -1)
                {
                    gdataseet = lstprojectTags[lTagInfoIndex].ds;

                    // Exact "WORD" rows. Tags saved with no data type also land here, since
                    // FillDataRow stores WORD for them.
                    DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("DType='WORD' and TgBy='1'");

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        _arrWORD.Add(_TagStructure);
                    }
                }
            }

            return _arrWORD;
        }

        /// <summary>
        /// The prefix text of the first row with this ID, or "" when the project or tag is missing.
        /// </summary>
        public static string GetTagPrefix(int pID, int piTagID)
        {
            DataSet GetTagPrefixDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            ArrayList arrTagStructure = new ArrayList();
            string strTagPrefix = "";
            if (lTagInfoIndex != -1)
            {
                GetTagPrefixDataSet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = GetTagPrefixDataSet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    strTagPrefix = drows[0]["Prfx"].ToString();
                }
            }

            return strTagPrefix;
        }

        /// <summary>
        /// Every default tag of the internal node, in table order.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> getDefaultTags(int pID)
        {
            List<CommonConstants.Prizm3TagStructure> _arrDefaultTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // Default tags are internal rows with TgBy 0, and user-defined internal tags have
                // TgBy 1.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='0' and TgBy='0'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                    _arrDefaultTags.Add(_TagStructure);
                }
            }

            return _arrDefaultTags;
        }

        /// <summary>
        /// User-created tags on the internal node, in table order.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> getUserDefinedInternalTags(int pID)
        {
            List<CommonConstants.Prizm3TagStructure> _arrUserDefineInTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='0' and TgBy='1'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                    _arrUserDefineInTags.Add(_TagStructure);
                }
            }

            return _arrUserDefineInTags;
        }

        public static List<CommonConstants.Prizm3TagStructure> getPLCTags(int pID)
        {
            List<CommonConstants.Prizm3TagStructure> _arrPLCTags = new List<CommonConstants.Prizm3TagStructure>();
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // PLC tags are user tags on any node other than 0.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID <>'0' and TgBy='1'");

                for (int i = 0; i < drows.Length; i++)
                {
                    CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                    _arrPLCTags.Add(_TagStructure);
                }
            }

            return _arrPLCTags;
        }

        public static int GetNodeID(int pID, int piTagID)
        {
            DataSet GetNodeIDDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            // An unknown tag gives node 0, which cannot be told apart from an internal tag.
            int pNodeID = 0;
            if (lTagInfoIndex != -1)
            {
                GetNodeIDDataSet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = GetNodeIDDataSet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    pNodeID = Convert.ToInt32(drows[0]["NodeID"]);
                }
            }

            return pNodeID;
        }

        /// <summary>
        /// The stored address text, without any bit suffix, or "" when the tag is not found.
        /// </summary>
        public static string GetTagAddress(int pID, int pTagID)
        {
            DataSet GetNodeIDDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            string pTagAddress = "";

            if (lTagInfoIndex != -1)
            {
                GetNodeIDDataSet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = GetNodeIDDataSet.Tables["Prizm3Tag"].Select("TagID='" + pTagID + "'");

                if (drows.Length > 0)
                {
                    pTagAddress = drows[0]["TgAddr"].ToString();
                }
            }

            return pTagAddress;
        }

        /// <summary>
        /// Counts every row, including default and system tags. 0 for an unknown project.
        /// </summary>
        public static int GetTagsCount(int pID)
        {
            int pTagsCount = 0;
            DataSet GetNodeIDDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                GetNodeIDDataSet = lstprojectTags[lTagInfoIndex].ds;

                pTagsCount = GetNodeIDDataSet.Tables["Prizm3Tag"].Rows.Count;
            }

            return pTagsCount;
        }

        /// <summary>
        /// The number of rows on one node. 0 when the project is not loaded.
        /// </summary>
        public static int GetTagsCount(int pID, int pNodeid)
        {
            int pTagsCount = 0;
            DataSet gdataset = new DataSet();
            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataset = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataset.Tables["Prizm3Tag"].Select("NodeID='" + pNodeid + "'");

                pTagsCount = drows.Length;
            }

            return pTagsCount;
        }

        /// <summary>
        /// Returns -1 when nothing matches. With several matches, the first row in table order
        /// wins.
        /// </summary>
        public static int GetTagID(int pID, string pstrTagAddress)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                // Text after the underscore must parse as a byte (0 to 255), or Convert throws.
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                // "D100_5" becomes "D100" with bit 5. An address without an underscore keeps bit
                // 0.
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // Only address and bit are matched, across all nodes and types, so the same
                // address on two nodes returns the row that comes first in the table.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgAddr='" + pstrTagAddress + "' and BitNo='" + pbit + "'");

                if (drows.Length > 0)
                {
                    tagid = Convert.ToInt32(drows[0]["TagID"]);
                }
            }

            return tagid;
        }

        /// <summary>
        /// The same address parsing as the overload above, but the node, type, low/high flag and
        /// byte count must also match the given structure.
        /// </summary>
        public static int GetTagID(int pID, CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                String fltr;
                // Node, type, low/high and byte count come from pTagStructure. Only address and
                // bit come from the string.
                fltr = "NodeID='" + pTagStructure._NodeID + "' and TgAddr='" + pstrTagAddress + "' and BitNo='" + pbit + "' and TgType='" + pTagStructure._TagType + "' and LoHi='" + pTagStructure._LowHigh + "' and NoOfBytes='" + pTagStructure._NoOfBytes + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(fltr);

                if (drows.Length > 0)
                {
                    tagid = Convert.ToInt32(drows[0]["TagID"]);
                }
            }

            return tagid;
        }

        /// <summary>
        /// As the previous overload, except that the node ID is passed in instead of taken from the
        /// structure.
        /// </summary>
        public static int GetTagID(int pID, int pNodeid, CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                String fltr;
                fltr = "NodeID='" + pNodeid + "' and TgAddr='" + pstrTagAddress + "' and BitNo='" + pbit + "' and TgType='" + pTagStructure._TagType + "' and LoHi='" + pTagStructure._LowHigh + "' and NoOfBytes='" + pTagStructure._NoOfBytes + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(fltr);

                if (drows.Length > 0)
                {
                    tagid = Convert.ToInt32(drows[0]["TagID"]);
                }
            }

            return tagid;
        }

        /// <summary>
        /// pNodeId only decides the byte count. The row search below is not limited to that node.
        /// </summary>
        public static int GetTagID(int pID, string pstrTagAddress, int pNodeId, byte pLowHighByte, TagType pTagType)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;
            byte tagtype;

            // Internal word addresses that start with "S" and contain "0125" are looked up as
            // 4-byte rows instead of 2-byte rows.
            if (pTagType == TagType.Word && pstrTagAddress.StartsWith("S") && pstrTagAddress.Contains("0125") && pNodeId == 0)
                tagtype = 4;
            else
                tagtype = GetTagByte(pTagType);

            bool istag = pstrTagAddress.Contains("_");

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                // Rows are found by address alone. Byte count, bit and low/high are checked in the
                // loop.
                string query = "TgAddr='" + pstrTagAddress + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(query);

                if (drows.Length > 0)
                {
                    for (int i = 0; i < drows.Length; i++)
                    {
                        // There is no break, so when several rows match, the last one in table
                        // order wins.
                        if (Convert.ToByte(drows[i]["NoOfBytes"]) == tagtype)
                        {
                            DataRow row = drows[i];
                            // Bit types compare only the bit number. Other types must also match
                            // the low/high byte.
                            if (pTagType == TagType.SystemWordBit)
                            {
                                // SystemWordBit and BitOrCoil both compare only the bit number, so
                                // these two branches give the same result.
                                if (Convert.ToByte(row["BitNo"]) == pbit)
                                    tagid = Convert.ToInt32(row["TagID"]);
                            }
                            else if (pTagType == TagType.BitOrCoil)
                            {
                                if (Convert.ToByte(row["BitNo"]) == pbit)
                                    tagid = Convert.ToInt32(row["TagID"]);
                            }
                            else
                            {
                                // Other types also need the low/high byte, so a word at "D100"
                                // stored with LoHi 1 is not found when 0 is asked for.
                                if (pLowHighByte == Convert.ToByte(row["LoHi"]))
                                {
                                    if (Convert.ToByte(row["BitNo"]) == pbit)
                                        tagid = Convert.ToInt32(row["TagID"]);
                                }
                            }
                        }
                    }
                }
            }

            return tagid;
        }

        /// <summary>
        /// Searches by address across all nodes. The type argument only chooses between the
        /// Mapped-only search and the plain bit search.
        /// </summary>
        public static int GetTagID(int pID, String pstrTagAddress, byte pbtTagType)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string query = "TgAddr='" + pstrTagAddress + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(query);

                if (drows.Length > 0)
                {
                    // A type value of 101 restricts the match to Mapped rows. Any other value
                    // takes the first row with the right bit.
                    if (pbtTagType == 101)
                    {
                        for (int i = 0; i < drows.Length; i++)
                        {
                            DataRow row = drows[i];

                            // TgType is converted to int and compared with the Mapped enum value
                            // cast to a byte.
                            if (Convert.ToInt32(row["TgType"]) == (Byte)TagTypeList.Mapped)
                            {
                                if (Convert.ToByte(row["BitNo"]) == pbit)
                                {
                                    tagid = Convert.ToInt32(row["TagID"]);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any type of row at the address qualifies here, and the first one with
                        // the right bit wins.
                        for (int i = 0; i < drows.Length; i++)
                        {
                            DataRow row = drows[i];

                            if (Convert.ToByte(row["BitNo"]) == pbit)
                            {
                                tagid = Convert.ToInt32(row["TagID"]);
                                break;
                            }
                        }
                    }

                }
            }

            return tagid;
        }

        /// <summary>
        /// The same search as the previous overload, limited to one node.
        /// </summary>
        public static int GetTagID(int pID, string pstrTagAddress, byte pbtTagType, int pNodeid)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                String expr = "NodeID='" + pNodeid + "' and  TgAddr='" + pstrTagAddress + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(expr);

                if (drows.Length > 0)
                {
                    if (pbtTagType == 101)
                    {
                        for (int i = 0; i < drows.Length; i++)
                        {
                            DataRow row = drows[i];

                            if (Convert.ToInt32(row["TgType"]) == (Byte)TagTypeList.Mapped)
                            {
                                if (Convert.ToByte(row["BitNo"]) == pbit)
                                {
                                    tagid = Convert.ToInt32(row["TagID"]);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < drows.Length; i++)
                        {
                            DataRow row = drows[i];

                            if (Convert.ToByte(row["BitNo"]) == pbit)
                            {
                                tagid = Convert.ToInt32(row["TagID"]);
                                break;
                            }
                        }
                    }
                }
            }

            return tagid;
        }

        /// <summary>
        /// Only rows whose stored NoOfBytes equals objOperandInfo.intBytes are considered, and then
        /// the first one with the right bit wins.
        /// </summary>
        public static int GetTagID(int pID, string pstrTagAddress, CommonConstants.LadderOperandInfo objOperandInfo)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                string filter = "TgAddr='" + pstrTagAddress + "' and NoOfBytes='" + objOperandInfo.intBytes + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                if (drows.Length > 0)
                {
                    for (int i = 0; i < drows.Length; i++)
                    {
                        DataRow row = drows[i];

                        // The first row with the right bit wins, and later matches are not looked
                        // at.
                        if (Convert.ToByte(row["BitNo"]) == pbit)
                        {
                            tagid = Convert.ToInt32(row["TagID"]);
                            break;
                        }
                    }
                }
            }
            return tagid;
        }
        
        public static int GetTagIDSystemTags(int pID, string pstrTagAddress, int pNodeId, byte pLowHighByte, TagType pTagType)
        {
            int tagid = -1;
            byte pbit = 0;
            int lpos;
            string strtagad = pstrTagAddress;
            byte tagtype;

            // The same byte-count rule as GetTagID with a TagType, so both lookups use the same
            // byte count for the same address.
            if (pTagType == TagType.Word && pstrTagAddress.StartsWith("S") && pstrTagAddress.Contains("0125") && pNodeId == 0)
                tagtype = 4;
            else
                tagtype = GetTagByte(pTagType);

            bool istag = pstrTagAddress.Contains("_");

            if (pstrTagAddress.Contains("_"))
            {
                lpos = pstrTagAddress.IndexOf("_");
                pbit = Convert.ToByte(pstrTagAddress.Substring(lpos + 1, pstrTagAddress.Length - lpos - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, lpos);
            }

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                // NoOfBytes is compared unquoted here, as a number, and NAddr is matched instead
                // of TgAddr.
                string query = "NAddr='" + pstrTagAddress + "' and NoOfBytes=" + tagtype;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(query);

                if (drows.Length > 0)
                {
                    // There is no break, so when several rows match, the last one in table order
                    // sets tagid.
                    for (int i = 0; i < drows.Length; i++)
                    {
                        DataRow row = drows[i];
                        if (pTagType == TagType.SystemWordBit)
                        {
                            if (Convert.ToByte(row["BitNo"]) == pbit)
                                tagid = Convert.ToInt32(row["TagID"]);
                        }
                        else if (pTagType == TagType.BitOrCoil)
                        {
                            if (Convert.ToByte(row["BitNo"]) == pbit)
                                tagid = Convert.ToInt32(row["TagID"]);
                        }
                        else
                        {
                            if (pLowHighByte == Convert.ToByte(row["LoHi"]))
                            {
                                if (Convert.ToByte(row["BitNo"]) == pbit)
                                    tagid = Convert.ToInt32(row["TagID"]);
                            }
                        }
                    }
                }
            }

            return tagid;
        }

        /// <summary>
        /// The first row with this exact, case-sensitive name, or -1 when there is none.
        /// </summary>
        public static int GetTagIDByTagName(int pID, string pstrTagName)
        {
            int tagid = -1;

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");

                if (drows.Length > 0)
                {
                    tagid = Convert.ToInt32(drows[0]["TagID"]);
                }
            }
            return tagid;
        }


        //Function added to clean the error message which is dispalying while adding new animation.
        //Tag display fields in Animation dialogues contains structure name also as in this example ARR1(202) we need to remove ARR1.
        //It may contains '(' and ')' symbols so we need to remove .
        public static int GetTagIDByTagNameForAnimation(int pID, string pstrTagName)
        {
            int tagid = -1;

            // The first '(' and the last ')' bound the name, so "ARR1(A(1))" yields "A(1)".
            int lPos = pstrTagName.IndexOf('(');
            int lBracketClosePos = pstrTagName.LastIndexOf(')');
            // lLen is computed before the check, but it is used only when both brackets were
            // found.
            int lLen = (lBracketClosePos - (lPos + 1));

            // If the last ')' comes before the first '(', lLen is negative and Substring throws.
            if (lPos != -1 && lBracketClosePos != -1)
            {
                lPos= lPos + 1;
                
                // With "ARR1(202)", lPos becomes 5 after the increment and lLen is 8 - 5 = 3, so
                // the name taken is "202".
                pstrTagName = pstrTagName.Substring(lPos,lLen);
                pstrTagName = pstrTagName.Trim();// if in between space is there  removing space 
            }
            else
                pstrTagName = pstrTagName;// Initial tag name will be the tag name selection.

            DataSet lDataSet = new DataSet();
            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");

                lDataSet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = lDataSet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");

                if (drows.Length > 0)
                {
                    tagid = Convert.ToInt32(drows[0]["TagID"]);
                }
            }

            return tagid;
        }
        
        
        /// <summary>
        /// The stored DType of the first row with this name, or "" when not found.
        /// </summary>
        public static string GetStratonDataTypeByTagName(int pID, string pstrTagName)
        {
            string _strDataType = "";
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");

                if (drows.Length > 0)
                {
                    _strDataType = drows[0]["DType"].ToString();
                }
            }

            return _strDataType;
        }

        /// <summary>
        /// Bit types map to 0 bytes. An unlisted type also gives 0.
        /// </summary>
        public static byte GetTagByte(TagType pTagType)
        {
            // 0 is returned for both bit types and also for any type not listed here.
            byte tagtype = 0;

            if (pTagType == TagType.SystemWordBit)
                tagtype = 0;
            else if (pTagType == TagType.BitOrCoil)
                tagtype = 0;
            else if (pTagType == TagType.Byte)
                tagtype = 1;
            else if (pTagType == TagType.Word)
                tagtype = 2;
            else if (pTagType == TagType.DoubleWord)
                tagtype = 4;

            return tagtype;
        }

        /// <summary>
        /// A linear search by project ID. Every public method calls it first and treats -1 as
        /// "project not loaded".
        /// </summary>
        public static int GetProjectIndex(int pID)
        {
            // A linear scan. When an ID appears more than once in the list, the first entry always
            // wins.
            for (int i = 0; i < lstprojectTags.Count; i++)
            {
                if (lstprojectTags[i].projectID == pID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A value type, so copies read from the list share the same DataSet but hold their own
        /// projectID field.
        /// </summary>
        public struct structProjTagDB
        {
            public int projectID;
            public DataSet ds;
        }

        /// <summary>
        /// Every name in table order, duplicates included. Empty for an unknown project.
        /// </summary>
        public static ArrayList GetTagNames(int pID)
        {
            DataSet GetTagNamesDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            ArrayList arrTagNames = new ArrayList();

            if (lTagInfoIndex != -1)
            {
                GetTagNamesDataSet = lstprojectTags[lTagInfoIndex].ds;

                if (GetTagNamesDataSet.Tables["Prizm3Tag"].Rows.Count > 0)
                {
                    for (int i = 0; i < GetTagNamesDataSet.Tables["Prizm3Tag"].Rows.Count; i++)
                        arrTagNames.Add(GetTagNamesDataSet.Tables["Prizm3Tag"].Rows[i]["TgNm"].ToString());
                }
            }

            return arrTagNames;
        }

        /// <summary>
        /// The name of the first row with this ID, or "".
        /// </summary>
        public static string GetTagName(int pID, int piTagID)
        {
            DataSet GetTagPrefixDataSet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            ArrayList arrTagStructure = new ArrayList();
            string strTagName = "";
            if (lTagInfoIndex != -1)
            {
                GetTagPrefixDataSet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = GetTagPrefixDataSet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    strTagName = drows[0]["TgNm"].ToString();
                }
            }

            return strTagName;
        }

        /// <summary>
        /// Maps a tag's stored byte count and prefix to a TagType. Invalid when the project or tag
        /// is missing.
        /// </summary>
        public static TagType GetTagType(int pID, int piTagID)
        {
            // PLC and Ev4 products use their own system-prefix rules.
            if (CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductEv4(CommonConstants.ProductDataInfo.iProductID))
            {
                return GetTagType_Flexi(pID, piTagID);
            }
            else
            {
                // Stays Invalid for a byte count other than 0, 1, 2 or 4, such as 3.
                TagType pTagType = TagType.Invalid;
                DataSet getdataseet = new DataSet();

                int lTagInfoIndex = GetProjectIndex(pID);
                ArrayList arrTagStructure = new ArrayList();

                string strTagPrefix = "";
                if (lTagInfoIndex != -1)
                {
                    getdataseet = lstprojectTags[lTagInfoIndex].ds;
                    DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                    if (drows.Length > 0)
                    {
                        Int32 nobytes = Convert.ToInt32(drows[0]["NoOfBytes"]);
                        String pref = drows[0]["Prfx"].ToString();
                        Int32 tgtype = Convert.ToInt32(drows[0]["TgType"]);

                        // A zero-byte tag counts as a system word bit only with prefix "S" and a
                        // type other than Bit. All other zero-byte tags are bits or coils.
                        if ((nobytes == 0) && (pref == "S") && (tgtype != (Int32)TagTypeList.Bit))
                            pTagType = TagType.SystemWordBit;
                        else if (nobytes == 0)
                            pTagType = TagType.BitOrCoil;
                        else if (nobytes == 1)
                            pTagType = TagType.Byte;
                        else if (nobytes == 2)
                            pTagType = TagType.Word;
                        else if (nobytes == 4)
                            pTagType = TagType.DoubleWord;
                    }
                }
                return pTagType;
            }
        }

        /// <summary>
        /// Like GetTagType, but the system-bit test also needs node 0 and uses the prefix "a" or
        /// "SW" instead of "S".
        /// </summary>
        public static TagType GetTagType_Flexi(int pID, int piTagID)
        {
            TagType pTagType = TagType.Invalid;
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            ArrayList arrTagStructure = new ArrayList();

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    Int32 nobytes = Convert.ToInt32(drows[0]["NoOfBytes"]);
                    String pref = drows[0]["Prfx"].ToString();
                    Int32 tgtype = Convert.ToInt32(drows[0]["TgType"]);
                    Int32 nodeid = Convert.ToInt32(drows[0]["NodeID"]);

                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                        // Under IEC ladder the system prefix is "a", otherwise "SW". Both cases
                        // require node 0.
                        if ((nobytes == 0) && (pref == "a") && (tgtype != (Int32)TagTypeList.Bit) && (nodeid == 0))
                            pTagType = TagType.SystemWordBit;
                        else if (nobytes == 0)
                            pTagType = TagType.BitOrCoil;
                        else if (nobytes == 1)
                            pTagType = TagType.Byte;
                        else if (nobytes == 2)
                            pTagType = TagType.Word;
                        else if (nobytes == 4)
                            pTagType = TagType.DoubleWord;
                    }
                    else
                    {
                        // Without IEC ladder, a zero-byte tag with prefix "SW" on node 0 that is
                        // not a Bit is a system word bit. "S" alone is not enough here.
                        if ((nobytes == 0) && (pref == "SW") && (tgtype != (Int32)TagTypeList.Bit) && (nodeid == 0))
                            pTagType = TagType.SystemWordBit;
                        else if (nobytes == 0)
                            pTagType = TagType.BitOrCoil;
                        else if (nobytes == 1)
                            pTagType = TagType.Byte;
                        else if (nobytes == 2)
                            pTagType = TagType.Word;
                        else if (nobytes == 4)
                            pTagType = TagType.DoubleWord;
                    }
                }
            }
            return pTagType;
        }

        /// <summary>
        /// Picks a drawing object from the tag's type and ReadWrite value. NOOBJECT when the
        /// project or tag is missing.
        /// </summary>
        public static DrawingObjects GetTagTypeForObjects(int pID, int piTagID)
        {
            DrawingObjects pDrawobject = DrawingObjects.NOOBJECT;
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);

            int type = 0;
            int Rw = 0;

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    DataRow row = drows[0];
                    type = Convert.ToInt32(row["TgType"]);
                    Rw = Convert.ToInt32(row["RdWr"]);

                    if (type == (byte)TagTypeList.Word)
                    {
                        // A ReadWrite value of 48 selects a display object, and any other value
                        // selects a data entry object.
                        if (Rw == 48)
                        {
                            pDrawobject = DrawingObjects.DISPLAYDATAREGISTER;
                        }
                        else
                        {
                            pDrawobject = DrawingObjects.DATAENTRYREGISTER;
                        }
                    }
                    else
                    {
                        // Every non-Word type, including Bit and Mapped, gets a coil object.
                        if (Rw == 48)
                        {
                            pDrawobject = DrawingObjects.DISPLAYDATACOIL;
                        }
                        else
                        {
                            pDrawobject = DrawingObjects.DATAENTRYCOIL;
                        }
                    }
                }
            }

            return pDrawobject;
        }

        /// <summary>
        /// The stored TgVal of the tag. 0 when the tag is missing, which cannot be told apart from
        /// a real value of 0.
        /// </summary>
        public static int GetTagValue(int pID, int piTagID)
        {
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            int pvalue = 0;

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + piTagID + "'");

                if (drows.Length > 0)
                {
                    DataRow row = drows[0];
                    pvalue = Convert.ToInt32(row["TgVal"]);
                }
            }

            return pvalue;
        }

        /// <summary>
        /// Adds to the caller's list and returns that same list, so values already in it are kept.
        /// </summary>
        public static List<int> getStratonNextTagAddress(int pID, List<int> plstTagAddress, String pPrefix)
        {
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("NodeID='0' and Prfx='" + pPrefix + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    // The indexer returns DBNull rather than null, and DBNull prints as "", so the
                    // empty-string test is what skips cells with no value.
                    if ((drows[i]["TgVal"] != null) && (drows[i]["TgVal"].ToString() != ""))
                        plstTagAddress.Add(Convert.ToInt32(drows[i]["TgVal"]));
                }
            }

            return plstTagAddress;
        }

        /// <summary>
        /// The stored TgType as an int, or 0 when the tag is not found.
        /// </summary>
        public static int GetRegisterType(int pID, int pTagID)
        {
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            int pType = 0;
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + pTagID + "'");

                if (drows.Length > 0)
                {
                    pType = Convert.ToInt32(drows[0]["TgType"]);
                }
            }

            return pType;
        }

        /// <summary>
        /// Decides from the structure alone whether a tag counts as a system tag. AddTag and the
        /// name-based DeleteTag rely on it.
        /// </summary>
        public static bool SystemTagCheck(int pID, CommonConstants.Prizm3TagStructure pobjTagStructure)
        {
            int startlocation = 0;
            string lrows = "0";

            // Rules are applied in order. User tags (TagBy 1) are never system tags, and default
            // tags (TagBy 0) always are.
            int lTagInfoIndex = pobjTagStructure._TagBy;

            if (lTagInfoIndex == 1)
                return false;
            else
            {
                lTagInfoIndex = pobjTagStructure._TagBy;

                if (lTagInfoIndex == 0)
                    return true;

                // Any suffix or a dotted address rules out a system tag.
                if (pobjTagStructure._strSuffix != null && pobjTagStructure._strSuffix.Length > 0)
                {
                    return false;
                }

                // For TagBy values other than 0 and 1, _TagAddress must not be null, or Contains
                // throws.
                if (pobjTagStructure._TagAddress.Contains("."))
                {
                    return false;
                }

                // An "S"-prefixed tag on node 0 whose range falls within 0 to 127 counts as
                // system. The check ignores case.
                if (pobjTagStructure._strPrefix.StartsWith("S", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    if (pobjTagStructure._NodeID > 0)
                        return false;

                    // A minimum of 0 and a maximum of 127 make a system tag. A maximum of 128
                    // falls through to the test below.
                    if ((pobjTagStructure._RegMinRange >= 0) && (pobjTagStructure._RegMaxRange <= 127))
                        return true;
                }

                // For PLC and Ev4 products, "SW" gets the same test. A tag that failed the "S"
                // range test reaches this point too.
                if (CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductEv4(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (pobjTagStructure._strPrefix.StartsWith("SW", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        if (pobjTagStructure._NodeID > 0)
                            return false;

                        if ((pobjTagStructure._RegMinRange >= 0) && (pobjTagStructure._RegMaxRange <= 127))
                            return true;
                    }
                }

                // Any other TagBy value that no rule matched is not a system tag.
                return false;
            }
        }

        /// <summary>
        /// True when at least one row has this node ID.
        /// </summary>
        public static bool ISNodeContainsTag(int pID, int piNodeID)
        {
            bool pTagPresent = false;
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                if (drows.Length > 0)
                    pTagPresent = true;
            }

            return pTagPresent;
        }

        public static bool IsNodeContainsSinglePLCSettingTag(int pID, int piNodeID, ref String TagAddress)
        {

            bool pTagPresent = false;
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                if (drows.Length > 0)
                {
                    // The loop works on a snapshot array, so removing rows from the table while
                    // iterating does not skip any of them.
                    for (int i = 0; i < drows.Length; i++)
                    {
                        // Columns are read by position (16 and 2), so this depends on the
                        // template's column order. Every such row is removed, and TagAddress ends
                        // up holding the last one's address.
                        if (Convert.ToInt32(drows[i].ItemArray[16]) == 0)
                        {
                            // ItemArray returns a fresh copy of the row's values each time, so
                            // reading position 2 does not change the row.
                            TagAddress = drows[i].ItemArray[2].ToString();
                            getdataseet.Tables["Prizm3Tag"].Rows.Remove(drows[i]);
                        }
                    }

                    // Returns true whenever the node has any tag, whether or not a row was
                    // removed.
                    pTagPresent = true;
                }
            }

            return pTagPresent;
        }

        /// <summary>
        /// Reads the stored IsSysTg of the first row at this address on any node. False when no row
        /// has the address.
        /// </summary>
        public static bool IsSystemTag(int pID, string pstrTagAddress)
        {
            bool Systag = false;

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgAddr='" + pstrTagAddress + "'");

                if (drows.Length > 0)
                {
                    if (Convert.ToBoolean(drows[0]["IsSysTg"]) == true)
                        Systag = true;
                }
            }

            return Systag;
        }

        /// <summary>
        /// True when the node already holds a row with the same address, bit, type, low/high flag
        /// and byte count as pTagStructure.
        /// </summary>
        public static bool IsTagAddressPresent(int pID, string pstrTagAddress, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            string strTagAddress = pstrTagAddress;
            byte pbit = 0; ;

            // Mapped tags default to their own bit number. An underscore suffix in the address
            // overrides it.
            if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                pbit = pTagStructure._BitNumber;

            // An underscore in the address overrides the Mapped bit, so "M10_4" gives bit 4 even
            // if the structure holds 2.
            if (pstrTagAddress.Contains("_"))
            {
                strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                pbit = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }

            int pch = 0;
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // All rows of the node are read and compared in code rather than by filter.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    string natvTagName = drows[i]["NAddr"].ToString();

                    string _TagAddr = drows[i]["TgAddr"].ToString();
                    // Each row's numeric fields are converted up front, so one row with
                    // unconvertible text throws for the whole call.
                    byte _BitNo = Convert.ToByte(drows[i]["BitNo"]);
                    byte _TgType = Convert.ToByte(drows[i]["TgType"]);
                    byte _LoHi = Convert.ToByte(drows[i]["LoHi"]);
                    byte _NoOfBytes = Convert.ToByte(drows[i]["NoOfBytes"]);

                    // Under IEC ladder, expansion and default tags may match on either the native
                    // address or the tag address. Every other tag must match the tag address.
                    if (CommonConstants.g_Support_IEC_Ladder && pTagStructure._IsExpansionTag==1
                        || CommonConstants.g_Support_IEC_Ladder && pTagStructure._TagBy == 0 )
                    {
                        if (natvTagName == strTagAddress && _BitNo == pbit &&
                        _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                        else if (_TagAddr == strTagAddress && _BitNo == pbit &&
                            _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                    }
                    else
                    {
                        if (_TagAddr == strTagAddress && _BitNo == pbit &&
                         _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Returns the TagID of the first row on the node that matches like IsTagAddressPresent,
        /// but the IEC branches also require the same tag name. -1 when there is none.
        /// </summary>
        public static int IsTagAddressPresent_GetTagID(int pID, string pstrTagAddress, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            string strTagAddress = pstrTagAddress;
            byte pbit = 0;

            if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                pbit = pTagStructure._BitNumber;

            if (pstrTagAddress.Contains("_"))
            {
                strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                pbit = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }


            int pch = 0;
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    String pTagName = drows[i]["TgNm"].ToString();
                    string natvTagName = drows[i]["NAddr"].ToString();

                    string _TagAddr = drows[i]["TgAddr"].ToString();
                    byte _BitNo = Convert.ToByte(drows[i]["BitNo"]);
                    byte _TgType = Convert.ToByte(drows[i]["TgType"]);
                    byte _LoHi = Convert.ToByte(drows[i]["LoHi"]);
                    byte _NoOfBytes = Convert.ToByte(drows[i]["NoOfBytes"]);

                    if (CommonConstants.g_Support_IEC_Ladder && pTagStructure._IsExpansionTag == 1
                        || CommonConstants.g_Support_IEC_Ladder && pTagStructure._TagBy == 0)
                    {
                        // The first test uses the passed address. The second compares the row's
                        // native address with the structure's own _nativeAddress instead, so
                        // either one can produce the match.
                        if (natvTagName == strTagAddress && pTagName == pTagStructure._TagName && _BitNo == pbit &&
                       _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return Convert.ToInt32(drows[i]["TagID"]);
                        else if (natvTagName == pTagStructure._nativeAddress && pTagName == pTagStructure._TagName
                             && _BitNo == pbit && _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return Convert.ToInt32(drows[i]["TagID"]);
                    }
                    else
                    {
                        // IEC user tags with PLC code 0 are matched by name instead of by address.
                        if(CommonConstants.g_Support_IEC_Ladder && pTagStructure._PLCCode == 0 && pTagStructure._TagBy == 1)
                        {
                            // Matches by name, bit, type, low/high and bytes. The address plays no
                            // part for these tags.
                            if (pTagName == pTagStructure._TagName && _BitNo == pbit &&
                       _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                                return Convert.ToInt32(drows[i]["TagID"]);
                        }
                        else
                        {
                            if (_TagAddr == strTagAddress && _BitNo == pbit &&
                         _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                                return Convert.ToInt32(drows[i]["TagID"]);
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Sets the tag group of one default tag on the internal node, found by address, bit and
        /// low/high flag.
        /// </summary>
        public static void UpdateDefaultTagGroup(int pID, string pstrTagAddress, int pTagGrp, int pBit, int pLowHigh)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if(lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                
                DataRow[] tagRows;
                // IEC ladder keys default tags by native address, and other modes key them by tag
                // address.
                if (CommonConstants.g_Support_IEC_Ladder)
                    tagRows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='0' and TgBy=0 and NAddr ='" + pstrTagAddress + "' and BitNo ='" + pBit + "' and LoHi='" + pLowHigh + "'");
                else
                    tagRows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='0' and TgBy=0 and TgAddr ='" + pstrTagAddress + "' and BitNo='" + pBit + "' and LoHi='" + pLowHigh + "'");

                if(tagRows.Length>0)
                {
                    // Only the first matching row is updated.
                    int tagId = Convert.ToInt32(tagRows[0]["TagID"]);
                    // The tag is re-read and saved through UpdateTag, so only the group changes
                    // and the dirty flag is set.
                    CommonConstants.Prizm3TagStructure tag = GetTagInformation(pID, tagId);
                    // Only the group is changed on the read-back structure before it is saved.
                    tag._TagGroup = pTagGrp;

                    UpdateTag(pID, tag);
                }
            }
        }

        /// <summary>
        /// Reports whether the node already has a tag at this address and fills pExistingTag from
        /// the first match. Only default tags under IEC ladder may match on the native address.
        /// </summary>
        public static bool IsStatusTagAddressPresent(int pID, string pstrTagAddress, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure, ref CommonConstants.Prizm3TagStructure pExistingTag)
        {
            string strTagAddress = pstrTagAddress;
            byte pbit = 0; ;

            bool Istagpresent = false;
            if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                pbit = pTagStructure._BitNumber;

            if (pstrTagAddress.Contains("_"))
            {
                strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                pbit = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }


            int pch = 0;
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    string natvTagName = drows[i]["NAddr"].ToString();
                    string _TagAddr = drows[i]["TgAddr"].ToString();
                    byte _BitNo = Convert.ToByte(drows[i]["BitNo"]);
                    byte _TgType = Convert.ToByte(drows[i]["TgType"]);
                    byte _LoHi = Convert.ToByte(drows[i]["LoHi"]);
                    byte _NoOfBytes = Convert.ToByte(drows[i]["NoOfBytes"]);

                    if (CommonConstants.g_Support_IEC_Ladder && pTagStructure._TagBy == 0)
                    {
                        if (natvTagName == strTagAddress && _BitNo == pbit &&
                        _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            Istagpresent = true;
                        else if (_TagAddr == strTagAddress && _BitNo == pbit &&
                            _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            Istagpresent = true;
                    }

                    else
                    {
                        if (_TagAddr == strTagAddress && _BitNo == pbit &&
                         _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            Istagpresent = true;
                    }


                    // Returns on the first match and fills pExistingTag from that row.
                    if (Istagpresent == true)
                    {
                        // pExistingTag keeps the caller's value when nothing matches.
                        pExistingTag = FillTagStructure(drows[i]);
                        return Istagpresent;
                    }
                }
            }
            return Istagpresent;
        }

        /// <summary>
        /// Finds a default tag (PLC code 0, TgBy 0) by address, bit, type, byte count and low/high
        /// flag. A default structure when there is none.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure getTagInfoDefaultTag(int pID, string pstrTagAddress, byte pTagtype, byte pNoOfBytes, byte pLowHigh)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();

            if (lTagInfoIndex != -1)
            {
                string strTagAddress = "";
                byte bitno = 0;

                if (pstrTagAddress.Contains("_"))
                {
                    strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                    bitno = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
                }
                else
                    strTagAddress = pstrTagAddress;

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                string filter = "";

                // Default tags are identified by PLC code 0 and TgBy 0. IEC ladder matches NAddr
                // instead of TgAddr.
                if (CommonConstants.g_Support_IEC_Ladder)
                    filter = "PLCCode='0' and TgBy='0' and NAddr='" + strTagAddress + "' and BitNo='" + bitno + "' and TgType='" + pTagtype + "' and NoOfBytes='" + pNoOfBytes + "' and LoHi='" + pLowHigh + "'";
                else
                    filter = "PLCCode='0' and TgBy='0' and TgAddr='" + strTagAddress + "' and BitNo='" + bitno + "' and TgType='" + pTagtype + "' and NoOfBytes='" + pNoOfBytes + "' and LoHi='" + pLowHigh + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                if (drows.Length > 0)
                {
                    _TagStructure = FillTagStructure(drows[0]);
                }
            }

            return _TagStructure;
        }

        /// <summary>
        /// Finds the default status tag for a node port and address. The 'True' text matches how
        /// FillDataRow writes booleans.
        /// </summary>
        public static CommonConstants.Prizm3TagStructure getNodeStatusTagInfo(int pID, byte pbtPort, UInt16 pNodeAddr, String pAddr, byte pBitnmbr)
        {
            DataSet gdataseet = new DataSet();
            CommonConstants.Prizm3TagStructure _TagStructure = new CommonConstants.Prizm3TagStructure();

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                String fltr = "";
                if (CommonConstants.g_Support_IEC_Ladder)
                    fltr = "IsNodeStTg='True' and TgBy='0' and StNodePort='" + pbtPort + "' and StNodeAddr='" + pNodeAddr + "' and NAddr='" + pAddr + "' and BitNo='" + pBitnmbr + "'";
                else
                    fltr = "IsNodeStTg='True' and TgBy='0' and StNodePort='" + pbtPort + "' and StNodeAddr='" + pNodeAddr + "' and TgAddr='" + pAddr + "' and BitNo='" + pBitnmbr + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(fltr);

                if (drows.Length > 0)
                {
                    _TagStructure = FillTagStructure(drows[0]);
                }
            }

            return _TagStructure;
        }

        /// <summary>
        /// For Mapped tags a native-address match also needs the same bit and type. For other tags
        /// the native address alone is enough, on any row of the node.
        /// </summary>
        public static bool IsTagNativeAddressPresent(int pID, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                byte pbit = 0;

                if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                    pbit = pTagStructure._BitNumber;

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("NodeID='" + piNodeID + "'");

                for (int i = 0; i < drows.Length; i++)
                {
                    string natvTagName = drows[i]["NAddr"].ToString();

                    string _TagAddr = drows[i]["TgAddr"].ToString();
                    byte _BitNo = Convert.ToByte(drows[i]["BitNo"]);
                    byte _TgType = Convert.ToByte(drows[i]["TgType"]);
                    byte _LoHi = Convert.ToByte(drows[i]["LoHi"]);
                    byte _NoOfBytes = Convert.ToByte(drows[i]["NoOfBytes"]);

                    if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                    {
                        if (natvTagName == pstrTagAddress && _BitNo == pbit && _TgType == pTagStructure._TagType)
                            return true;
                    }
                    else
                    {
                        // pstrTagAddress is compared whole, with no underscore split, so "M10_4"
                        // only matches a native address stored literally as "M10_4".
                        if (natvTagName == pstrTagAddress)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when any row has this TagID.
        /// </summary>
        public static bool IsTagIdPresent(int pID, int piTagId)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TagID='" + piTagId + "'");

                if (drows.Length > 0)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// An exact-name test. Forcing case sensitivity means "Tag1" is not reported when only
        /// "TAG1" exists.
        /// </summary>
        public static bool IsTagNamePresent(int pID, String pstrTagName)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");

                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                // Case sensitivity is forced on for this lookup and then restored, so the table
                // setting stays as it was.
                bool blCaseSensitive = gdataseet.CaseSensitive;
                // Tables set up by AddProject and ReadTagXML are already case-sensitive. The
                // temporary switch only changes the result for a DataSet placed in the list
                // through the ProjectTags setter.
                gdataseet.CaseSensitive = true;
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");
                gdataseet.CaseSensitive = blCaseSensitive;
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The same test as the other overload, also handing back the matching row as a structure.
        /// </summary>
        public static bool IsTagNamePresent(int pID, String pstrTagName, ref CommonConstants.Prizm3TagStructure existingTagStruct)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                if (pstrTagName.Contains("'"))
                            pstrTagName = pstrTagName.Replace("'", "''");

                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                bool blCaseSensitive = gdataseet.CaseSensitive;
                gdataseet.CaseSensitive = true;
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgNm='" + pstrTagName + "'");
                gdataseet.CaseSensitive = blCaseSensitive;

                // When several rows match, existingTagStruct ends up holding the last one.
                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStruct = FillTagStructure(drows[i]);
                }

                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads TgUsed of the first row at this address on any node. False when the address is
        /// missing.
        /// </summary>
        public static bool IsUsedTag(int pID, string pstrTagAddress)
        {
            bool isSysTag = false;

            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select("TgAddr='" + pstrTagAddress + "'");

                if (drows.Length > 0)
                {
                    if (Convert.ToBoolean(drows[0]["TgUsed"]) == true)
                        isSysTag = true;
                }
            }

            return isSysTag;

        }

        /// <summary>
        /// Narrows the rows by name, raw address and port in the filter, then checks bit, type,
        /// low/high and byte count in code, like IsTagAddressPresent.
        /// </summary>
        public static bool IsTagAddressAndNamePresent(int pID, string pstrTagName, string pstrTagAddress, int piNodeID, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            string strTagAddress = pstrTagAddress;
            int ComPort = pTagStructure._ComID;
            byte pbit = 0;

            if (pTagStructure._TagType == (byte)TagTypeList.Mapped)
                pbit = pTagStructure._BitNumber;

            if (pstrTagAddress.Contains("_"))
            {
                strTagAddress = pstrTagAddress.Substring(0, (pstrTagAddress.IndexOf("_")));
                pbit = Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }

            int pch = 0;
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";
                filter = "TgNm='" + pstrTagName + "' and TgAddr='" + pstrTagAddress + "' and Comport='" + ComPort + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    string natvTagName = drows[i]["NAddr"].ToString();
                    string _TagAddr = drows[i]["TgAddr"].ToString();
                    byte _BitNo = Convert.ToByte(drows[i]["BitNo"]);
                    byte _TgType = Convert.ToByte(drows[i]["TgType"]);
                    byte _LoHi = Convert.ToByte(drows[i]["LoHi"]);
                    byte _NoOfBytes = Convert.ToByte(drows[i]["NoOfBytes"]);

                    if (CommonConstants.g_Support_IEC_Ladder && pTagStructure._IsExpansionTag == 1
                        || CommonConstants.g_Support_IEC_Ladder && pTagStructure._TagBy == 0)
                    {
                        if (natvTagName == strTagAddress && _BitNo == pbit &&
                        _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                        else if (_TagAddr == strTagAddress && _BitNo == pbit &&
                            _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                    }
                    else
                    {
                        if (_TagAddr == strTagAddress && _BitNo == pbit &&
                         _TgType == pTagStructure._TagType && _LoHi == pTagStructure._LowHigh && _NoOfBytes == pTagStructure._NoOfBytes)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when a row has this name and data type. existingTagStruct gets the last such row.
        /// </summary>
        public static bool IsDataTypePresent(int pID, string pstrTagName, string pstrDataType, ref CommonConstants.Prizm3TagStructure existingTagStruct, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            DataSet gdataseet = new DataSet();
            int ComPort = pTagStructure._ComID;

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";
                filter = "TgNm='" + pstrTagName + "' and DType='" + pstrDataType + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStruct = FillTagStructure(drows[i]);
                }
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Matches name, address, port and node, all taken from pTagStructure.
        /// </summary>
        public static bool IsTagAddressPresentForSameName(int pID, ref CommonConstants.Prizm3TagStructure existingTagStruct, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            DataSet gdataseet = new DataSet();
            int ComPort = pTagStructure._ComID;

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";
                filter = "TgAddr='" + pTagStructure._TagAddress + "' and Comport='" + ComPort + "' and NodeID='" + pTagStructure._NodeID + "' and TgNm='" + pTagStructure._TagName + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStruct = FillTagStructure(drows[i]);
                }
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        public static bool IsTagAddressPresentForOtherTag(int pID, string pstrTagAddress, ref CommonConstants.Prizm3TagStructure existingTagStruct, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            DataSet gdataseet = new DataSet();
            int ComPort = pTagStructure._ComID;

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";

                // When array indexes are not supported and the tag has a dimension, any tag at
                // this address and port counts as a match whatever its name. Otherwise the name
                // must match too.
                if (!(CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier)) && pTagStructure._Dimension.ToString() != null && pTagStructure._Dimension.Length > 0 && pTagStructure._Dimension != "0")
                {
                filter = "TgAddr='" + pstrTagAddress + "' and Comport='" + ComPort + "'";
                }
                else
                {
                filter = "TgAddr='" + pstrTagAddress + "' and Comport='" + ComPort + "' and TgNm='" + pTagStructure._TagName + "'";
                }

                // When several rows match, existingTagStruct ends up holding the last one.
                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStruct = FillTagStructure(drows[i]);
                }
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Any tag at this address, port and node, whatever its name.
        /// </summary>
        public static bool IsTagAddressPresentForOtherTag_withDiffTgName(int pID, string pstrTagAddress, ref CommonConstants.Prizm3TagStructure existingTagStruct, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            DataSet gdataseet = new DataSet();
            int ComPort = pTagStructure._ComID;

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";
                filter = "TgAddr='" + pstrTagAddress + "' and Comport='" + ComPort + "' and NodeID='" + pTagStructure._NodeID + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStruct = FillTagStructure(drows[i]);
                }
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A name-only lookup that is case-sensitive. The last match is returned.
        /// </summary>
        public static bool IsTagNamePresentForOtherTag(int pID, string pstrTagName, ref CommonConstants.Prizm3TagStructure existingTagStructFromName, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);

            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;
                string filter = "";
                filter = "TgNm='" + pstrTagName + "'";

                DataRow[] drows = gdataseet.Tables["Prizm3Tag"].Select(filter);

                for (int i = 0; i < drows.Length; i++)
                {
                    existingTagStructFromName = FillTagStructure(drows[i]);
                }
                if (drows.Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps pTag's ID and name but takes address, prefix, value, data type and byte count from
        /// importTag before saving over the row with that ID.
        /// </summary>
        public static void UpdateTagWithTagNameAddressMaching(int pID, CommonConstants.Prizm3TagStructure pTag, CommonConstants.Prizm3TagStructure existingTagStructFromName, CommonConstants.Prizm3TagStructure importTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;
                string filterstr = "TagID= '" + pTag._TagTagID + "'";

                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);

                if (drows.Length > 0)
                {
                    pTag._TagAddress = importTag._TagAddress;
                    pTag._strPrefix = importTag._strPrefix;
                    pTag._TagValue = importTag._TagValue;
                    pTag._StratonDataType = importTag._StratonDataType;
                    pTag._NoOfBytes = importTag._NoOfBytes;
                    // The tag type follows the imported data type: BOOL with 0 bytes becomes Bit,
                    // and everything else becomes Word.
                    if ((importTag._StratonDataType == "BOOL") && (importTag._NoOfBytes == 0))
                        pTag._TagType = (int)TagTypeList.Bit;
                    else
                        pTag._TagType = (int)TagTypeList.Word;
                    // RMax is reset to 65535 on import updates. FillDataRow may override it again
                    // for IEC default tags.
                    pTag._RegMaxRange = 65535;
                    // IsSysTg is written from pTag as given, as in UpdateTag.
                    FillDataRow(pTag, ref drows[0]);

                }
                // Set even when no row has pTag's ID.
                ProjectTagInformation._DirtyFlag = true;
            }
        }
        /// <summary>
        /// Like the address-matching update, but the imported name is taken as well.
        /// </summary>
        public static void UpdateTagWithoutTagNameMaching(int pID, CommonConstants.Prizm3TagStructure pTag, CommonConstants.Prizm3TagStructure importTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;
                string filterstr = "TagID= '" + pTag._TagTagID + "'";

                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);

                if (drows.Length > 0)
                {
                    pTag._TagAddress = importTag._TagAddress;
                    pTag._strPrefix = importTag._strPrefix;
                    pTag._TagValue = importTag._TagValue;
                    pTag._TagName = importTag._TagName;
                    pTag._NoOfBytes = importTag._NoOfBytes;
                    pTag._StratonDataType = importTag._StratonDataType;
                    if ((importTag._StratonDataType == "BOOL") && (importTag._NoOfBytes == 0))
                        pTag._TagType = (int)TagTypeList.Bit;
                    else
                        pTag._TagType = (int)TagTypeList.Word;
                    pTag._RegMaxRange = 65535;
                    FillDataRow(pTag, ref drows[0]);

                }
                ProjectTagInformation._DirtyFlag = true;
            }
        }
        /// <summary>
        /// Only the prefix and the tag type change. Address, value and RMax keep pTag's values.
        /// </summary>
        public static void UpdateTagWithTagNameSameAddressAndPrefixDifferent(int pID, CommonConstants.Prizm3TagStructure pTag, CommonConstants.Prizm3TagStructure existingTagStructFromName, CommonConstants.Prizm3TagStructure importTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;
                string filterstr = "TagID= '" + pTag._TagTagID + "'";

                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);

                if (drows.Length > 0)
                {
                    pTag._strPrefix = importTag._strPrefix;
                    if ((importTag._StratonDataType == "BOOL") && (importTag._NoOfBytes == 0))
                        pTag._TagType = (int)TagTypeList.Bit;
                    else
                        pTag._TagType = (int)TagTypeList.Word;
                    FillDataRow(pTag, ref drows[0]);
                }
                ProjectTagInformation._DirtyFlag = true;
            }
        }
        /// <summary>
        /// The same field copy as UpdateTagWithTagNameAddressMaching.
        /// </summary>
        public static void UpdateTagWithTagNameSameAddressAndDataTypeDifferent(int pID, CommonConstants.Prizm3TagStructure pTag, CommonConstants.Prizm3TagStructure existingTagStructFromName, CommonConstants.Prizm3TagStructure importTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;
                string filterstr = "TagID= '" + pTag._TagTagID + "'";

                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);

                if (drows.Length > 0)
                {
                    pTag._TagAddress = importTag._TagAddress;
                    pTag._strPrefix = importTag._strPrefix;
                    pTag._TagValue = importTag._TagValue;
                    pTag._StratonDataType = importTag._StratonDataType;
                    pTag._NoOfBytes = importTag._NoOfBytes;
                    if ((importTag._StratonDataType == "BOOL") && (importTag._NoOfBytes == 0))
                        pTag._TagType = (int)TagTypeList.Bit;
                    else
                        pTag._TagType = (int)TagTypeList.Word;
                    pTag._RegMaxRange = 65535;
                    FillDataRow(pTag, ref drows[0]);
                }
                ProjectTagInformation._DirtyFlag = true;
            }
        }

        /// <summary>
        /// Removes every other-named row at the same address on the same node, keeping the row
        /// named like pTag.
        /// </summary>
        public static void DuplicateTagDelete(int pID, CommonConstants.Prizm3TagStructure pTag)
        {
            int lTagInfoIndex = GetProjectIndex(pID);
            int ComPort = pTag._ComID;
            if (lTagInfoIndex != -1)
            {
                DataSet updateDataset = lstprojectTags[lTagInfoIndex].ds;
                string filterstr = "";
                // Filters by address only. The node test happens row by row.
                filterstr = "TgAddr='" + pTag._TagAddress + "'";

                DataRow[] drows = updateDataset.Tables["Prizm3Tag"].Select(filterstr);

                if (drows.Length > 0)
                {
                    for (int i = 0; i < drows.Length; i++)
                    {
                        // Columns 1 and 3 are read by position, so this relies on the template's
                        // column order.
                        string tgName = drows[i].ItemArray[1].ToString();
                        string nodeId = drows[i].ItemArray[3].ToString();

                        // Names compare case-sensitively, so "Tag1" and "TAG1" at the same address
                        // count as different, and the other one is removed.
                        if (pTag._TagName != tgName)
                        {
                            if (pTag._NodeID.ToString() == nodeId)
                            {
                                // drows is a snapshot, so removing rows while looping does not
                                // skip any.
                                updateDataset.Tables["Prizm3Tag"].Rows.Remove(drows[i]);
                                ProjectTagInformation._DirtyFlag = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renames every row carrying this ID. No name quoting or uniqueness check happens here.
        /// </summary>
        public static void SetTagName(int pID, string pstrTagName, int piTagId)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // An index loop over the live table. No rows are removed, so the indexes stay
                // valid.
                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    if (Convert.ToInt32(gdataseet.Tables["Prizm3Tag"].Rows[i]["TagID"]) == piTagId)
                        gdataseet.Tables["Prizm3Tag"].Rows[i]["TgNm"] = pstrTagName;
                }

                // Set even when no row had the ID.
                ProjectTagInformation._DirtyFlag = true;
            }
        }

        /// <summary>
        /// Sets the stored initial value of the first row with this exact name. Returns false and
        /// leaves the dirty flag when no row matches.
        /// </summary>
        public static bool SetTagValue(int pID, string pstrName, String strValue)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            bool IsTagPresent = false;

            if (lTagInfoIndex != -1)
            {

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                // Matching is exact and case-sensitive, and only the first row with the name is
                // changed.
                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    if (gdataseet.Tables["Prizm3Tag"].Rows[i]["TgNm"].ToString() == pstrName)
                    {
                        // The text is stored as given. ReadTagXML may later reset IEC values that
                        // contain '#' to "0" for rows with a structure name.
                        gdataseet.Tables["Prizm3Tag"].Rows[i]["InitVal"] = strValue;
                        IsTagPresent = true;
                        ProjectTagInformation._DirtyFlag = true;
                        break;
                    }
                }
            }

            return IsTagPresent;
        }

        /// <summary>
        /// Writes the structure name into every row with this ID.
        /// </summary>
        public static void SetTag_StructName(int pID, string structName, int piTagId)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    if (Convert.ToInt32(gdataseet.Tables["Prizm3Tag"].Rows[i]["TagID"]) == piTagId)
                        gdataseet.Tables["Prizm3Tag"].Rows[i]["StructureName"] = structName;
                }
                 
                ProjectTagInformation._DirtyFlag = true;
            }
        }

        /// <summary>
        /// This setter and DeselectAllTagCheckBox do not set the dirty flag.
        /// </summary>
        public static void SetIsExportTagStatus(int pID, bool pstrIsTagExportStatus, int piTagId)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {

                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
	                // The bool is assigned directly. The column type decides how it is held, and
	                // FillTagStructure reads it back with Convert.ToBoolean.
	                if (Convert.ToInt32(gdataseet.Tables["Prizm3Tag"].Rows[i]["TagID"]) == piTagId)
                        gdataseet.Tables["Prizm3Tag"].Rows[i]["TgExport"] = pstrIsTagExportStatus;
                }
            }
        }

        /// <summary>
        /// Sets TgExport to "false" on every row where it is set.
        /// </summary>
        public static void DeselectAllTagCheckBox(int pID)
        {
            DataSet gdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                gdataseet = lstprojectTags[lTagInfoIndex].ds;

                for (int i = 0; i < gdataseet.Tables["Prizm3Tag"].Rows.Count; i++)
                {
                    // Convert.ToBoolean on DBNull throws, so every row needs a TgExport value.
                    // ReadTagXML fills false into empty cells for this.
                    if (Convert.ToBoolean(gdataseet.Tables["Prizm3Tag"].Rows[i]["TgExport"]))
                        gdataseet.Tables["Prizm3Tag"].Rows[i]["TgExport"] = "false";
                }
            }
        }

        /// <summary>
        /// Returns 0 for bit, 1 for register and -1 when unknown. Under IEC ladder only BOOL counts
        /// as a bit.
        /// </summary>
        public static int IsTagRegOrBit(int pID, int TagId)
        {
            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);
            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;
                DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select("TagID='" + TagId + "'");


                if (drows.Length > 0)
                {
                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                       String tgType = Convert.ToString(drows[0]["DType"]);
                       if (tgType == "BOOL")
                       {
                           return 0;
                       }
                       else
                       {
                           return 1;
                       }
                    }
                    else
                    {
                        // Bit and Mapped count as bits and Word as a register. Any other type
                        // gives -1.
                        int type = Convert.ToInt32(drows[0]["TgType"]);
                        if ((type == (int)TagTypeList.Bit) || (type == (int)TagTypeList.Mapped))
                        {
                            return 0;
                        }
                        else if (type == (int)TagTypeList.Word)
                        {
                            return 1;
                        }
                    }

                }
            }
            return -1;
        }

        /// <summary>
        /// Internal user tags filtered by the register or bit flag. The query strings compare
        /// stored text.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetUserDefinedTagInformation(int pID, bool RegTag, bool BitTag)
        {
            List<CommonConstants.Prizm3TagStructure> pgetTagInformation = new List<CommonConstants.Prizm3TagStructure>();

            DataSet getdataseet = new DataSet();


            int lTagInfoIndex = GetProjectIndex(pID);

            string query = "";
            // When both flags are set, BitTag wins because its query is assigned last. With
            // neither set, the result is empty.
            if (RegTag == true)
                query = "TgBy='1' and TgType='50' and NodeID='0' and NoOfBytes<>'0'";
            // The bit query replaces the register query when both flags are true.
            if (BitTag == true)
                query = "TgBy='1' and TgType<>'50' and NodeID='0' and NoOfBytes='0'";

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                if (query != "")
                {
                    DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select(query);

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        pgetTagInformation.Add(_TagStructure);
                    }
                }
            }

            return pgetTagInformation;
        }

        /// <summary>
        /// PLC-node tags chosen by flags. No flag set gives an empty list.
        /// </summary>
        public static List<CommonConstants.Prizm3TagStructure> GetPLCTagsInfo(int pID, Boolean AllTags, Boolean RegTag, Boolean BitTag)
        {
            List<CommonConstants.Prizm3TagStructure> pgetTagInformation = new List<CommonConstants.Prizm3TagStructure>();

            DataSet getdataseet = new DataSet();

            int lTagInfoIndex = GetProjectIndex(pID);

            string query = "";
            // Later flags override earlier ones: BitTag over RegTag over AllTags.
            if (AllTags == true)
                query = "NodeID<>'0'";

            if (RegTag == true)
                query = "NodeID<>'0' and TgType='50'";

            if (BitTag == true)
                query = "NodeID<>'0' and (TgType='49' or TgType='51') and NoOfBytes='0'";

            if (lTagInfoIndex != -1)
            {
                getdataseet = lstprojectTags[lTagInfoIndex].ds;

                if (query != "")
                {
                    DataRow[] drows = getdataseet.Tables["Prizm3Tag"].Select(query);

                    for (int i = 0; i < drows.Length; i++)
                    {
                        CommonConstants.Prizm3TagStructure _TagStructure = FillTagStructure(drows[i]);

                        pgetTagInformation.Add(_TagStructure);
                    }
                }
            }

            return pgetTagInformation;
        }

        /// <summary>
        /// Saves the selected project's tag table next to the project file. The stream is used only
        /// for its file name, and nothing is written to it.
        /// </summary>
        public static void WriteTagXML(FileStream pFilestream)
        {
            FileInfo _pFileinfo = new FileInfo(pFilestream.Name);
            // The project folder is the file path without its extension. File "a.prj" gives
            // "a\<XProjectData>\".
            String _pProjectName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(_pFileinfo.Extension));

            string _pPath = (_pProjectName + "\\" + CommonConstants.XProjectData + "\\");

            // The data folder is created on first save.
            if (!(Directory.Exists(_pPath)))
                Directory.CreateDirectory(_pPath);

            DataSet gdataset = new DataSet();

            // Always saves the currently selected project's table. With no match, the empty
            // DataSet has no table, and the resulting exception is logged by the catch.
            int lTagInfoIndex = GetProjectIndex(CommonConstants.SelectedProjectID);
            if (lTagInfoIndex != -1)
            {
                gdataset = lstprojectTags[lTagInfoIndex].ds;
            }
            try
            {
            // An empty table is not written. The existing file on disk is left as it is and the
            // user is warned.
            if (gdataset.Tables["Prizm3Tag"].Rows.Count > 0)
            {
                if (CommonConstants.g_Support_IEC_Ladder)
                {
                    for (int i = 0; i < gdataset.Tables["Prizm3Tag"].Rows.Count; i++)
                    {
                        // With IEC ladder, rows with PLC code 187 are saved with RMax 65535. This
                        // changes the in-memory rows as well.
                        if (gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "187")
                        {
                            if (gdataset.Tables["Prizm3Tag"].Columns.Contains("RMax"))
                            {
                                // Only when the column exists. The change stays in memory after
                                // the save.
                                gdataset.Tables["Prizm3Tag"].Rows[i]["RMax"] = 65535;
                            }
                        }
                    }
                }
                // WriteXml with a path writes the rows without an inline schema, so column types
                // on load come from the template copy that ReadTagXML reads into.
                gdataset.WriteXml(_pPath + "\\" + CommonConstants.TagDBXMLFile);
            }
            else
            {
                MessageBox.Show("Tag Database is corrupted.", "Tag DB Error", MessageBoxButtons.OK);
            }
            }
            catch (Exception _pException)
            {
                // The catch logs with the data folder path, and nothing is rethrown.
                ExceptionLogger.log(_pException, CoreConstStrings.ExWrTagInfo, CoreConstStrings.ExWrTagHdr, _pPath);
            }
        }

        /// <summary>
        /// Loads the selected project's tag file, replaces its table and brings rows from older
        /// formats up to date. Returns false for a missing folder, an empty table or any exception,
        /// and true also when the selected project is not in the list, in which case nothing is
        /// loaded.
        /// </summary>
        public static Boolean ReadTagXML(FileStream pFilestream)
        {
            FileInfo _pFileinfo = new FileInfo(pFilestream.Name);
            String _pProjectName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(_pFileinfo.Extension));

            // This path spells the folder as "XProjectData", while WriteTagXML takes the name from
            // CommonConstants.XProjectData. The two must name the same folder for a saved file to
            // load.
            string _pPath = (_pProjectName + "\\XProjectData\\");
            DataSet gdataset = new DataSet();

            try
            {

                int lTagInfoIndex = GetProjectIndex(CommonConstants.SelectedProjectID);
                if (lTagInfoIndex != -1)
                {
                    if (Directory.Exists(_pPath))
                    {

                        // The copy of the template schema goes first, so columns missing from
                        // older files still exist and read as DBNull. The fix-ups below depend on
                        // that.
                        gdataset = DefaultSet.Copy();
                        gdataset.ReadXml(_pPath + "\\" + CommonConstants.TagDBXMLFile);

                        // A file with no rows is treated as corrupt. The project's current table
                        // is kept and false is returned.
                        if (gdataset.Tables["Prizm3Tag"].Rows.Count > 0)
                        {
                            structProjTagDB lproj = new structProjTagDB();
                            lproj.projectID = CommonConstants.SelectedProjectID;
                            lproj.ds = gdataset;
                            // The same case-sensitive setting as AddProject, so name filters
                            // behave the same for new and loaded projects.
                            lproj.ds.CaseSensitive = true;

                            // The table is replaced at the same index, so project order and later
                            // index lookups stay the same.
                            ProjectTags.RemoveAt(lTagInfoIndex);
                            // The entry keeps its index, so project order and index lookups are
                            // unchanged.
                            ProjectTags.Insert(lTagInfoIndex, lproj);

                            //Changes done to set the tag ID count. To avoid duplicate tag ID's getting generated

                            int currentTagIdCount = 0;

                            // These maxima and baseTagId persist across rows, so an element row
                            // takes the maximum indexes of the last array base row before it in
                            // table order.
                            uint maxIndex1 = 0;
                            uint maxIndex2 = 0;
                            uint maxIndex3 = 0;
                            int baseTagId = 0;

                            // The old-array lists are emptied only when this load will refill
                            // them.
                            if (CommonConstants.ProjectReadVersion < 123 && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductDataInfo.iProductID))
                            {
                                CommonConstants._intOldArrayTagID.Clear();
                                CommonConstants._oldArrayDataList.Clear();
                            }


                            // The same DataSet is reached through both ProjectTags and gdataset,
                            // so fixes made through gdataset change the stored table.
                            for (int i = 0; i < ProjectTags[lTagInfoIndex].ds.Tables["Prizm3Tag"].Rows.Count; i++)
                            {
                                // Status-node columns are absent in files up to version 82, and
                                // DBNull would make FillTagStructure throw.
                                if (CommonConstants.ProjectReadVersion <= 82)
                                {
                                    // DBNull status columns become false or 0 so that
                                    // FillTagStructure can convert them.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["IsNodeStTg"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["IsNodeStTg"] = false;
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["StNodePort"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StNodePort"] = 0;
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["StNodeAddr"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StNodeAddr"] = 0;
                                }
                                if (CommonConstants.ProjectReadVersion <= 85)
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"] = "0";
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["ArrTgInfo"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["ArrTgInfo"] = "";
                                }

                                // Array layout data from files before version 123 is collected for
                                // the products that support array indexes.
                                if (CommonConstants.ProjectReadVersion < 123)
                                {
                                    if (CommonConstants.IsArrayIndexSupported(CommonConstants.ProductDataInfo.iProductID))
                                    {

                                        // Remembers the ID of the row named like
                                        // DefaultRegTagName.
                                        if (Convert.ToString(gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"]) == CommonConstants.DefaultRegTagName)
                                            CommonConstants.DefaultRegTagId = Convert.ToInt32(gdataset.Tables["Prizm3Tag"].Rows[i]["TagID"]);

                                        // A conversion failure in this block drops only this row's
                                        // array data, and the load continues with the next row.
                                        try
                                        {
                                            int tagID = Convert.ToInt32(gdataset.Tables["Prizm3Tag"].Rows[i]["TagID"]);
                                            String rsult = "";
                                            String[] array;

                                            if (Convert.ToString(gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"]) != "0")
                                            {
                                                rsult = Convert.ToString(gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"]);
                                                // Dimen holds up to three comma-separated maximum
                                                // indexes. "4,5" gives max 4 and 5, with the third
                                                // left at 0.
                                                array = rsult.Split(',');

                                                if (array.Length == 3)
                                                {
                                                    // baseTagId carries across rows, so element rows
                                                    // that follow are linked to the last dimensioned tag
                                                    // seen.
                                                    baseTagId = tagID;
                                                    // Each maximum must fit 0 to 65535. "70000" throws
                                                    // into the inner catch, and the row's array data is
                                                    // skipped.
                                                    maxIndex1 = Convert.ToUInt16(array[0]);
                                                    maxIndex2 = Convert.ToUInt16(array[1]);
                                                    maxIndex3 = Convert.ToUInt16(array[2]);

                                                    CommonConstants.oldArrayInformation arrTag = new CommonConstants.oldArrayInformation();

                                                    arrTag.TagId = tagID;
                                                    arrTag.baseTagId = baseTagId;
                                                    arrTag.setIndex1 = 0;
                                                    arrTag.setIndex2 = 0;
                                                    arrTag.setIndex3 = 0;
                                                    arrTag.maxIndex1 = maxIndex1;
                                                    arrTag.maxIndex2 = maxIndex2;
                                                    arrTag.maxIndex3 = maxIndex3;

                                                    CommonConstants._intOldArrayTagID.Add(tagID);
                                                    CommonConstants._oldArrayDataList.Add(arrTag);

                                                }
                                                else if (array.Length == 2)
                                                {
                                                    // Two dimensions leave the third maximum at 0.
                                                    baseTagId = tagID;
                                                    maxIndex1 = System.Convert.ToUInt16(array[0]);
                                                    maxIndex2 = System.Convert.ToUInt16(array[1]);

                                                    CommonConstants.oldArrayInformation arrTag = new CommonConstants.oldArrayInformation();

                                                    arrTag.TagId = tagID;
                                                    arrTag.baseTagId = baseTagId;
                                                    arrTag.setIndex1 = 0;
                                                    arrTag.setIndex2 = 0;
                                                    arrTag.setIndex3 = 0;
                                                    arrTag.maxIndex1 = maxIndex1;
                                                    arrTag.maxIndex2 = maxIndex2;
                                                    arrTag.maxIndex3 = 0;

                                                    CommonConstants._intOldArrayTagID.Add(tagID);
                                                    CommonConstants._oldArrayDataList.Add(arrTag);

                                                }
                                                else if (array.Length == 1)
                                                {
                                                    // One dimension keeps only the first maximum and
                                                    // sets the others to 0.
                                                    baseTagId = tagID;
                                                    maxIndex1 = System.Convert.ToUInt16(array[0]);

                                                    CommonConstants.oldArrayInformation arrTag = new CommonConstants.oldArrayInformation();

                                                    arrTag.TagId = tagID;
                                                    arrTag.baseTagId = baseTagId;
                                                    arrTag.setIndex1 = 0;
                                                    arrTag.setIndex2 = 0;
                                                    arrTag.setIndex3 = 0;
                                                    arrTag.maxIndex1 = maxIndex1;
                                                    arrTag.maxIndex2 = 0;
                                                    arrTag.maxIndex3 = 0;

                                                    CommonConstants._intOldArrayTagID.Add(tagID);
                                                    CommonConstants._oldArrayDataList.Add(arrTag);
                                                }
                                            }
                                            if (Convert.ToString(gdataset.Tables["Prizm3Tag"].Rows[i]["ArrTgInfo"]) != "")
                                            {
                                                rsult = Convert.ToString(gdataset.Tables["Prizm3Tag"].Rows[i]["ArrTgInfo"]);

                                                // "0" is the FillDataRow default, so it carries no
                                                // indexes.
                                                if (rsult != "0")
                                                {
                                                    array = rsult.Split(',');
                                                    // In ArrTgInfo the first field is skipped and the
                                                    // rest are indexes. "x,1,2,3" gives indexes 1, 2 and
                                                    // 3.
                                                    if (array.Length == 4)
                                                    {
                                                        // Each index must fit a UInt16. The record links to
                                                        // baseTagId, the last array base row seen.
                                                        UInt16 indexFirst = Convert.ToUInt16(array[1]);
                                                        UInt16 indexSecond = Convert.ToUInt16(array[2]);
                                                        UInt16 indexThird = Convert.ToUInt16(array[3]);


                                                        CommonConstants.oldArrayInformation arrTag1 = new CommonConstants.oldArrayInformation();

                                                        arrTag1.TagId = tagID;
                                                        arrTag1.baseTagId = baseTagId;
                                                        arrTag1.setIndex1 = indexFirst;
                                                        arrTag1.setIndex2 = indexSecond;
                                                        arrTag1.setIndex3 = indexThird;

                                                        arrTag1.maxIndex1 = maxIndex1;
                                                        arrTag1.maxIndex2 = maxIndex2;
                                                        arrTag1.maxIndex3 = maxIndex3;

                                                        CommonConstants._intOldArrayTagID.Add(tagID);
                                                        CommonConstants._oldArrayDataList.Add(arrTag1);

                                                    }
                                                    else if (array.Length == 3)
                                                    {
                                                        // Two indexes. The third index and the third maximum
                                                        // are set to 0.
                                                        UInt16 indexFirst = Convert.ToUInt16(array[1]);
                                                        UInt16 indexSecond = Convert.ToUInt16(array[2]);

                                                        CommonConstants.oldArrayInformation arrTag2 = new CommonConstants.oldArrayInformation();

                                                        arrTag2.TagId = tagID;
                                                        arrTag2.baseTagId = baseTagId;
                                                        arrTag2.setIndex1 = indexFirst;
                                                        arrTag2.setIndex2 = indexSecond;
                                                        arrTag2.setIndex3 = 0;

                                                        arrTag2.maxIndex1 = maxIndex1;
                                                        arrTag2.maxIndex2 = maxIndex2;
                                                        arrTag2.maxIndex3 = 0;

                                                        CommonConstants._intOldArrayTagID.Add(tagID);
                                                        CommonConstants._oldArrayDataList.Add(arrTag2);

                                                    }
                                                    else if (array.Length == 2)
                                                    {
                                                        // One index. Only the first maximum is kept.
                                                        UInt16 indexFirst = Convert.ToUInt16(array[1]);

                                                        CommonConstants.oldArrayInformation arrTag3 = new CommonConstants.oldArrayInformation();

                                                        arrTag3.TagId = tagID;
                                                        arrTag3.baseTagId = baseTagId;
                                                        arrTag3.setIndex1 = indexFirst;
                                                        arrTag3.setIndex2 = 0;
                                                        arrTag3.setIndex3 = 0;

                                                        arrTag3.maxIndex1 = maxIndex1;
                                                        arrTag3.maxIndex2 = 0;
                                                        arrTag3.maxIndex3 = 0;

                                                        CommonConstants._intOldArrayTagID.Add(tagID);
                                                        CommonConstants._oldArrayDataList.Add(arrTag3);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                                // Default WORD rows with the native address "S00091" are stored as
                                // BOOL.
                                if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "S00091" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "WORD"
                                    && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                {
                                    gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "BOOL";
                                }

                                // IEC DINT user tags with prefix "h" that were stored as 2 bytes
                                // are upgraded to 4 bytes with register 27.
                                if (gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "DINT" && gdataset.Tables["Prizm3Tag"].Rows[i]["NoOfBytes"].ToString() == "2" &&
                                    gdataset.Tables["Prizm3Tag"].Rows[i]["Prfx"].ToString() == "h" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "1")
                                {
                                    // Example: a user "h" DINT row with NoOfBytes "2" ends with
                                    // NoOfBytes "4" and RegNo "27".
                                    gdataset.Tables["Prizm3Tag"].Rows[i]["NoOfBytes"] = "4";
                                    gdataset.Tables["Prizm3Tag"].Rows[i]["RegNo"] = "27";
                                }
                                if (CommonConstants.ProductIdentifier == 1860) //FL 320
                                {
                                    // Default BOOL rows with native address "S00066" get block
                                    // type 1 for this product.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "S00066" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "BOOL" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StrtnBlkType"] = 1;
                                }
                                //To handle projects having a version before the Qt changes.
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                {
                                    // The DType change runs first, so the following check sees
                                    // STRING and also sets the block type in the same pass.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "SW0274" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "WORD" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "STRING";
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "SW0274" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "STRING" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StrtnBlkType"] = 1;

                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "SW0275" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "WORD" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "STRING";
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["NAddr"].ToString() == "SW0275" && gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "STRING" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StrtnBlkType"] = 1;
                                }
                                // The largest TagID in the file is tracked so that new IDs do not
                                // collide with loaded ones.
                                Int32 TagIdInfo = Convert.ToInt32(ProjectTags[lTagInfoIndex].ds.Tables["Prizm3Tag"].Rows[i]["TagID"]);
                                // Read through ProjectTags, which holds the same DataSet as
                                // gdataset.
                                if (currentTagIdCount < TagIdInfo)
                                    currentTagIdCount = TagIdInfo;

                                // IEC rows with PLC code 187 get block type "0".
                                if (CommonConstants.g_Support_IEC_Ladder && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "187")
                                    gdataset.Tables["Prizm3Tag"].Rows[i]["StrtnBlkType"] = "0";

                                if (CommonConstants.ProjectReadVersion <= 90)
                                {
                                    // StructureName defaults to "0" for files of format 90 or
                                    // lower.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["StructureName"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StructureName"] = "0";
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["StructureObjName"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["StructureObjName"] = "0";
                                }

                                //To update the default value to check status while upgrade from old project
                                if (gdataset.Tables["Prizm3Tag"].Rows[i]["TgExport"] == System.DBNull.Value ||
                                    (gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "0" && gdataset.Tables["Prizm3Tag"].Rows[i]["TgBy"].ToString() == "0"))
                                {
                                    // Inside the block only DBNull is replaced, so a default tag
                                    // that already has a TgExport value keeps it.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["TgExport"] == System.DBNull.Value)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["TgExport"] = false;
                                }

                                //To fill the default value to check status while checking
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("TgGrp"))
                                {
                                    // Columns added in later formats default to 0 or false, so
                                    // that FillTagStructure can convert them.
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["TgGrp"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["TgGrp"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["TgGrp"] = 0;
                                }

                                // IsPub DBNull becomes false.
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("IsPub"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["IsPub"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["IsPub"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["IsPub"] = false;
                                }
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("IsSub"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["IsSub"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["IsSub"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["IsSub"] = false;
                                }
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("SubNd"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["SubNd"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["SubNd"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["SubNd"] = 0;
                                }
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("IsMPub"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["IsMPub"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["IsMPub"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["IsMPub"] = false;
                                }
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("IsMSub"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["IsMSub"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["IsMSub"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["IsMSub"] = false;
                                }
                                if (gdataset.Tables["Prizm3Tag"].Columns.Contains("TopNm"))
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["TopNm"] == System.DBNull.Value || gdataset.Tables["Prizm3Tag"].Rows[i]["TopNm"] == string.Empty)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["TopNm"] = "0";
                                }
                                // IEC rows with PLC code 187 get RMax 65535, and the BOOL ones
                                // become Bit tags.
                                if (CommonConstants.g_Support_IEC_Ladder && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "187")
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Columns.Contains("RMax"))
                                    {
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["RMax"] = 65535;
                                    }

                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString() == "BOOL")
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["TgType"] = (int)TagTypeList.Bit;

                                }

                                //To allow the input for structure name with out screen changes 
                                //while reading and writing initial value should contain only number we need to filter the string
                                if (CommonConstants.g_Support_IEC_Ladder)
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["StructureName"] != null)
                                    {
                                        if (gdataset.Tables["Prizm3Tag"].Rows[i]["StructureName"].ToString().Length > 0)
                                        {
                                            String pvartype = gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString();

                                            // STRING and TIME values keep their '#'.
                                            if ((pvartype != "STRING") && (pvartype != "TIME"))
                                            {
                                                String initialvalue = "";
                                                initialvalue = gdataset.Tables["Prizm3Tag"].Rows[i]["InitVal"].ToString();

                                                // Outside STRING and TIME, an initial value
                                                // containing '#' is reset to "0" for rows with a
                                                // structure name.
                                                if (initialvalue.Contains("#"))
                                                    gdataset.Tables["Prizm3Tag"].Rows[i]["InitVal"] = "0";
                                            }
                                        }
                                    }
                                }

                                //added to remove the undefined prefix when export xml opened without tag datagridview.
                                if (CommonConstants.g_Support_IEC_Ladder && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "0")
                                {
                                    // An empty prefix is replaced by the address's first
                                    // character, so "X0012" gives "X".
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["Prfx"].ToString() == "")
                                    {
                                        String addstr = gdataset.Tables["Prizm3Tag"].Rows[i]["TgAddr"].ToString();
                                        // An empty prefix is filled from the first character of
                                        // the address. An empty address throws here and the whole
                                        // load returns false.
                                        String gdefprfx = addstr.Substring(0, 1);
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["Prfx"] = gdefprfx;
                                    }
                                }

                                if (CommonConstants.g_Support_IEC_Ladder && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() != "0" && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() != "187")
                                {
                                    // A DBNull byte count counts as 0.
                                    int datalength = (gdataset.Tables["Prizm3Tag"].Rows[i]["NoOfBytes"] == System.DBNull.Value) ? 0 : Convert.ToInt32(gdataset.Tables["Prizm3Tag"].Rows[i]["NoOfBytes"]);

                                    // For IEC PLC tags the data type is derived from the byte
                                    // count: 0 with type 49 or 51 gives BOOL, 1 gives BYTE, 4
                                    // gives DWORD, and anything else gives WORD.
                                    if ((datalength == 0) && (gdataset.Tables["Prizm3Tag"].Rows[i]["TgType"] != System.DBNull.Value) &&
                                        ((gdataset.Tables["Prizm3Tag"].Rows[i]["TgType"].ToString() == "49") || (gdataset.Tables["Prizm3Tag"].Rows[i]["TgType"].ToString() == "51")))
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "BOOL";
                                    else if (datalength == 1)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "BYTE";
                                    else if (datalength == 4)
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "DWORD";
                                    else
                                        gdataset.Tables["Prizm3Tag"].Rows[i]["DType"] = "WORD";
                                }

                                if (CommonConstants.g_Support_IEC_Ladder && gdataset.Tables["Prizm3Tag"].Rows[i]["PLCCode"].ToString() == "0")
                                {
                                    if (gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"] != null)
                                    {
                                        String Dimension = gdataset.Tables["Prizm3Tag"].Rows[i]["Dimen"].ToString();

                                        // Tag renames apply only to files before format 153 and
                                        // only to expansion tags on these products.
                                        if (CommonConstants.ProjectReadVersion < 153)
                                        {
                                            if ((CommonConstants.IsProductFlexiPanels(CommonConstants.ProductIdentifier)) && (gdataset.Tables["Prizm3Tag"].Rows[i]["IsExpTg"].ToString() == "1"))
                                            {
                                                //Change HSC channel Name as client requested as outsource Display tag
                                                if ((gdataset.Tables["Prizm3Tag"].Rows[i]["NAddrVal"].ToString() == "272") && (gdataset.Tables["Prizm3Tag"].Rows[i]["NPrfx"].ToString() == "M"))
                                                {
                                                    // Channel names are built from the slot number, so
                                                    // slot 2 gives "Slot02_CH3_HSC_EnableBit".
                                                    gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"] = "Slot0" + gdataset.Tables["Prizm3Tag"].Rows[i]["SlotNo"].ToString() + "_CH3_HSC_EnableBit";
                                                }
                                                else if ((gdataset.Tables["Prizm3Tag"].Rows[i]["NAddrVal"].ToString() == "273") && (gdataset.Tables["Prizm3Tag"].Rows[i]["NPrfx"].ToString() == "M"))
                                                {
                                                    // Same naming pattern as the channel 3 enable bit,
                                                    // for the reset bit.
                                                    gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"] = "Slot0" + gdataset.Tables["Prizm3Tag"].Rows[i]["SlotNo"].ToString() + "_CH3_HSC_ResetBit";
                                                }
                                                else if ((gdataset.Tables["Prizm3Tag"].Rows[i]["NAddrVal"].ToString() == "368") && (gdataset.Tables["Prizm3Tag"].Rows[i]["NPrfx"].ToString() == "M"))
                                                {
                                                    gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"] = "Slot0" + gdataset.Tables["Prizm3Tag"].Rows[i]["SlotNo"].ToString() + "_CH4_HSC_EnableBit";
                                                }
                                                else if ((gdataset.Tables["Prizm3Tag"].Rows[i]["NAddrVal"].ToString() == "369") && (gdataset.Tables["Prizm3Tag"].Rows[i]["NPrfx"].ToString() == "M"))
                                                {
                                                    gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"] = "Slot0" + gdataset.Tables["Prizm3Tag"].Rows[i]["SlotNo"].ToString() + "_CH4_HSC_ResetBit";
                                                }

                                            }
                                        }

                                        String DimensionalTag = gdataset.Tables["Prizm3Tag"].Rows[i]["TgNm"].ToString();

                                        // Dimensioned IEC internal tags get their prefix from the
                                        // data type, and their value is derived again from the
                                        // address.
                                        if ((Dimension != "0") && (Dimension.Length > 0))
                                        {
                                            string datatypeinfo = gdataset.Tables["Prizm3Tag"].Rows[i]["DType"].ToString();
                                            String PrefixInfo = gdataset.Tables["Prizm3Tag"].Rows[i]["Prfx"].ToString();
                                            // Array tags take the prefix that matches their data
                                            // type, and the value is recomputed from the address.
                                            String TagType = CommonConstants.GetPrefix_From_IECDataType(datatypeinfo, true);

                                            if (PrefixInfo != TagType)
                                            {
                                                gdataset.Tables["Prizm3Tag"].Rows[i]["Prfx"] = TagType;
                                            }

                                            string currAddress = gdataset.Tables["Prizm3Tag"].Rows[i]["TgAddr"].ToString();
                                            string currAddVal = gdataset.Tables["Prizm3Tag"].Rows[i]["TgVal"].ToString();
                                            // The stored TgVal must parse as an unsigned number.
                                            // Empty text throws, and the load fails.
                                            uint currvalue = Convert.ToUInt32(currAddVal);
                                            // The first character is dropped and the rest is the
                                            // value, so address "X0012" gives 12. A non-numeric
                                            // remainder throws and fails the load.
                                            currAddress = currAddress.Remove(0, 1);

                                            uint actualvalue = Convert.ToUInt32(currAddress);

                                            // Only a differing value is rewritten. "X0012" with
                                            // TgVal 10 becomes 12.
                                            if (currvalue != actualvalue)
                                            {
                                                gdataset.Tables["Prizm3Tag"].Rows[i]["TgVal"] = actualvalue.ToString();
                                            }
                                        }
                                    }
                                }

                            }
                            // The counter is set one past the largest loaded ID (40 gives 41), so
                            // AddTag hands out 42 next. The import screen leaves the counter
                            // unchanged.
                            if (!(CommonConstants.ImportScreenFlag))
                                Tag.TagIDCount = ++currentTagIdCount;

                            // Set after a successful load, so a freshly loaded project counts as
                            // changed.
                            _DirtyFlag = true;
                        }


                        else
                        {
                            // The file was read but held no rows.
                            ExceptionLogger.DisplayError(CoreConstStrings.ExRdTagCorruptInfo, CoreConstStrings.ExRdTagHdr);
                            return false;
                        }
                    }
                    else
                    {
                        // The project data folder does not exist.
                        ExceptionLogger.DisplayError(CoreConstStrings.ExRdTagNotFndInfo, CoreConstStrings.ExRdTagHdr);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and reported as false. The project's table may already have been replaced
                // if the exception came after the swap.
                ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdTagInfo, CoreConstStrings.ExRdTagHdr, _pPath);
                return false;
            }
            finally
            {
                if (gdataset != null)
                    gdataset.Dispose();
            }
            // True after a load, or when the selected project is not in the list.
            return true;
        }


    }
}
