/*
 * Keeps an in-memory list of Straton tags and converts between the StTagInfo struct that callers
 * use and the StTag class stored in the list. Adding copies the struct's fields into a new StTag.
 * Update, delete and lookup find a tag by exact, case-sensitive name. Tags handed back are built
 * as fresh structs, so callers never get a reference into the stored list.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace ClassList
{
    /// <summary>
    /// StCommonConstant contains structure and enums required for Straton tag Info.
    /// </summary>
    public class StCommonConstant 
    {
        /// <summary>
        /// Sequential layout with Pack = 1 only matters when the struct is marshalled to unmanaged
        /// code; inside .NET the string fields are references. StTagManager copies the name, the
        /// retain byte and the data type, but no StTag field holds intInitValue.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct StTagInfo
        {

            public string strStTagName;
            public Byte btStTagRETGlobal;
            public string strStTagDataType;
            public string intInitValue;
        }
    }
    /// <summary>
    /// StTag represents a Straton tag.
    /// </summary>
    public class StTag
    {
        /// <summary>
        /// Starts as an empty string, so a StTag that was created but never named does not match a
        /// null name in lookups.
        /// </summary>
        private string strStTagName = "";
        private Byte btStTagType;
        private String btStTagDataType;

        public string StTagName
        {
            get { return strStTagName; }
            set { strStTagName = value; }
        }
        public byte StGlobalRetainType
        {
            get { return btStTagType; }
            set { btStTagType = value; }
        }
        public string StDataType
        {
            get { return btStTagDataType; }
            set { btStTagDataType = value; }
        }
        
    }
    /// <summary>
    /// StratonBlock represents a Block in a PRG File.
    /// </summary>
    public class StratonBlock
    {
        private string _blockType;
        private string _dataType;
        private string _blockName;
        private int _serialNo;

        public string BlockName
        {
            get { return _blockName; }
            set { _blockName = value; }
        }
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public string BlockType
        {
            get { return _blockType; }
            set { _blockType = value; }
        }
        public int Number
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }


        public StratonBlock(int num, string name, string datatype, string blockType)
        {
            Number = num;
            BlockName = name;
            DataType = datatype;
            BlockType = blockType;
        }
    }
    /// <summary>
    /// StTagManager stores and manages all the Straton Tags
    /// </summary>
    public class StTagManager
    {
        /// <summary>
        /// An insertion-ordered list whose names are not checked for uniqueness, so the same name
        /// can be stored more than once.
        /// </summary>
        private List<StTag> lstStTag = new List<StTag>();

        public StTagManager()
        {
        }
        /// <summary>
        /// Adds a StTag into list.
        /// </summary>
        /// <param name="pobjStTagInfo">Object of StCommonConstant.StTagInfo</param>
        public void StAddTag(StCommonConstant.StTagInfo pobjStTagInfo)
        {
            // Creates a new StTag on every call, even when a tag with this name already exists.
            StTag tag = new StTag();
            tag.StTagName = pobjStTagInfo.strStTagName;
            tag.StGlobalRetainType = pobjStTagInfo.btStTagRETGlobal;
            tag.StDataType = pobjStTagInfo.strStTagDataType;
            lstStTag.Add(tag);
        }
        /// <summary>
        /// Deletes StTag from list.
        /// </summary>
        /// <param name="pstrTagName">String tag name</param>
        public void StDeleteTag(string pstrTagName)
        {
            // Stops at the first exact match, so only the earliest of several duplicates is
            // removed. An unknown name leaves the list unchanged.
            for (int index = 0; index < lstStTag.Count; index++)
            {
                if (lstStTag[index].StTagName == pstrTagName)
                {
                    lstStTag.RemoveAt(index);
                    break;
                }

            }

        }
        /// <summary>
        /// Updates StTag on list.
        /// </summary>
        /// <param name="pstrTagName">String tag name</param>
        /// <param name="pobjStTagInfo">Object of StCommonConstant.StTagInfo</param>
        public void StUpdateTag(string pstrTagName, StCommonConstant.StTagInfo pobjStTagInfo)
        {
            for (int index = 0; index < lstStTag.Count; index++)
            {
                if (lstStTag[index].StTagName == pstrTagName)
                {
                    // The name can be changed too, after which the tag is found only under its new
                    // name. If no tag has the given name, nothing happens.
                    lstStTag[index].StTagName = pobjStTagInfo.strStTagName;
                    lstStTag[index].StGlobalRetainType = pobjStTagInfo.btStTagRETGlobal;
                    lstStTag[index].StDataType = pobjStTagInfo.strStTagDataType;
                    break;
                }
            }

        }
        public void DeleteAllStTag()
        {
            lstStTag.Clear();
        }
        public void AddTagInStratonVMDB(StCommonConstant.StTagInfo pobjStTagInfo)
        { }
        public void RemoveTagFromStratonVMDB(string pstrTagName)
        { }
        public int GetOffSetFromStratonVMDB(string pstrTagName)
        {
            return 0;
        }
        public ArrayList GetStratonTagInfo()
        {
            // Each entry is a new boxed StTagInfo, so editing items in the returned ArrayList
            // changes nothing in lstStTag. intInitValue is left null in every entry.
            ArrayList temp = new ArrayList();
            for (int index = 0; index < lstStTag.Count; index++)
            {
                StCommonConstant.StTagInfo tagInfo = new StCommonConstant.StTagInfo();
                tagInfo.strStTagDataType = lstStTag[index].StDataType;
                tagInfo.strStTagName = lstStTag[index].StTagName;
                tagInfo.btStTagRETGlobal = lstStTag[index].StGlobalRetainType;
                temp.Add(tagInfo);
            }
            return temp;
        }
        public StCommonConstant.StTagInfo StGetTagInformation(string pstrTagName)
        {
            int index = 0;
            // Returned unchanged when no tag matches, as a struct with null strings and a zero
            // retain byte. Callers can test strStTagName for null to detect a miss.
            StCommonConstant.StTagInfo stTaginfo = new StCommonConstant.StTagInfo();

            for (index = 0; index < lstStTag.Count; index++)
            {
                if (lstStTag[index].StTagName == pstrTagName)
                {
                    stTaginfo.strStTagName = lstStTag[index].StTagName;
                    stTaginfo.btStTagRETGlobal = lstStTag[index].StGlobalRetainType;
                    stTaginfo.strStTagDataType = lstStTag[index].StDataType;                    
                    break;
                }

            }
            return stTaginfo;
        }
       
    }
}
