/*
 * Holds one editor project and the managers for its screens, nodes, tags, access-level users,
 * alarms, email, data loggers, serial drivers and FTP/MQTT settings. The constructor wires the
 * screen, alarm and data-logger callbacks to the tag and node managers, so those parts resolve tag
 * names, addresses and node details through this object. Most public methods hand work to one
 * manager. A few combine managers: tag methods attach node details, Compile joins output buffers,
 * and the dirty check polls several flags. A static counter numbers each project, and a
 * per-project list of "use as default" shapes feeds the drawing code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;


namespace ClassList
{
    // Project multiples screens and also tags
    [Serializable]
    public class Project
    {
        /// <summary>
        /// Builds every manager first, because the callbacks wired further down are bound to these
        /// instances. It then resets the static node and tag ID counters unless a screen import is
        /// running, takes the next project ID and registers it with ProjectTagInformation.
        /// </summary>
        public Project()
        {
            // The screen manager is created before any event hookup, since the next line
            // subscribes to one of its events.
            _projectScreenManager = new ScreenManager();
            // The read-screen-blocks request from the screen manager is routed to
            // _projectScreenManager__screenmanagerReadScreenBlocks, whose body returns 0.
            _projectScreenManager._screenmanagerReadScreenBlocks += new ScreenManager.ScreenManagerReadScreenBlocks(_projectScreenManager__screenmanagerReadScreenBlocks);
            // Must exist before the ProjectTagInformation node-name callback is attached below,
            // because that callback binds to this instance's GetNodeName.
            _projectNodeManager = new NodeManager();
            // The tag manager answers nearly every callback wired below, for screens, alarms and
            // all three data loggers.
            _projectTagManager = new TagManager();
            _accessLvlUserMgr = new AccessLvlUserMGR(); ;
            _projectAlarmManager = new AlarmManager();
            _projectEmailManager = new EmailManager();
            // These objects have no callbacks wired in this constructor.
            _projectTar = new TarCreation();
            _projectDataLogger = new DataLogger();
            _projectDataLoggerExternal = new DataLoggerExternal();
            _projectDataLoggerQT = new DataLoggerQT();
            _projectFTPConfig = new FTPConfig();
            _projectFTPHostConfig = new FTPHostConfig();
            _projectMQTTBrokerConfig = new MQTTBrokerConfig();            
            //Project ID is incremented irrespective of whether the application is opened and project is created or opened

            // Reset Node ID to be 1, so that all the nodes are in numerically increasing order after opening a project
            if(!CommonConstants.ImportScreenFlag)
                Node.NodeIDCount = 0;
            // Reset Tag ID to be 1, so that all the tags are in numerically increasing order after opening a project
            if (!CommonConstants.ImportScreenFlag)
                Tag.TagIDCount = 0;

            // _projectCount is static, so IDs are shared across every Project made in the process:
            // the first gets 0, the next 1, and so on. The post-increment hands out the old value.
            _projectID = _projectCount++;
	       // set aside memory slot in Project Tag Information structure in TagManager class.
            ProjectTagInformation.AddProject(_projectID);
            // The event is reached through the type name, so it is shared by all projects. Each
            // construction adds this project's node manager as another node-name source.
            ProjectTagInformation._evntPTagInfoGetNodeName += new ProjectTagInformation.pTaginfoGetNodeName(_projectNodeManager.GetNodeName);
            // Selected Project ID to be setup here which is to be used to store project tag information
            CommonConstants.SelectedProjectID = _projectID;

            // Reset Tag ID to be 1, so that all the tags are in numerically increasing order after opening a project
            if (!CommonConstants.ImportScreenFlag)
                Tag.TagIDCount = 0;

            // Each new project starts with an empty undefined-tag list of its own.
            _projectUndefinedTags = new ArrayList();

            // Clearing all the Copied Task ID list.
            CommonConstants.lstCopyTaskIDs.Clear();

            // Universal Serial Driver Manager constructor has to be called.
            _projectUniversalSerDriverManager = new UniversalSerialDriverManager();

            // The screen manager asks the project for a tag's name and address by ID. The handler
            // fills both through ref parameters from the tag manager.
            _projectScreenManager._getTagAdderessandNameFromTagId += new ScreenManager.GetTagAdderessandNameFromTagId(_projectScreenManager__getTagAdderessandNameFromTagId);
            // Lets the screen manager check whether a tag ID still exists in this project's tag
            // manager.
            _projectScreenManager._getTagId += new ScreenManager.IsTagIDPresent(_projectScreenManager__getTagId);

            // Alarm callbacks from here down map tag IDs, names, values and addresses, and node
            // IDs, ports and addresses, onto the tag and node managers of this project.
            _projectAlarmManager._evtGetTagName += new AlarmManager.GetTagName(_projectAlarmManager__evtGetTagName);
            _projectAlarmManager._evtGetTagId += new AlarmManager.GetTagId(_projectAlarmManager__evtGetTagId);
            _projectAlarmManager._evtGetTagValue += new AlarmManager.GetTagValue(_projectAlarmManager__evtGetTagValue);
            _projectAlarmManager._evtGetTagAddress += new AlarmManager.GetTagAddress(_projectAlarmManager__evtGetTagAddress);
            _projectAlarmManager._evtGetLanguageNames += new AlarmManager.GetLanguageNames(_projectAlarmManager__evtGetLanguageNames);
            // The handler passes both integers straight to the node manager's two-argument
            // GetNodeID.
            _projectAlarmManager._evtGetNodeID += new AlarmManager.GetNodeID(_projectAlarmManager__evtGetNodeID);
            //Alarm manager logic is written by tracing tag Id.
            _projectAlarmManager._evtGetDirectAddressTagID += new AlarmManager.GetDirectAddressTagID(_projectAlarmManager__evtGetDirectAddressTagID);
            // Resolves the owning node of a tag through the tag manager, not the node manager.
            _projectAlarmManager._evtGetNodeIDFromTagID += new AlarmManager.GetNodeIDFromTagID(_projectAlarmManager__evtGetNodeIDFromTagID);
            _projectAlarmManager._evtGetTagIndirectAddressBytes += new AlarmManager.GetTagIndirectAddressBytes(_projectAlarmManager__evtGetTagIndirectAddressBytes);
            _projectAlarmManager._evtGetTagDirectAddressBytesFromTagId += new AlarmManager.GetTagDirectAddressBytesFromTagId(_projectAlarmManager__evtGetTagDirectAddressBytesFromTagId);
            _projectAlarmManager._evtGetNodeCom += new AlarmManager.GetNodeCom(_projectAlarmManager__evtGetNodeCom);
            _projectAlarmManager._evtGetNodeAddress += new AlarmManager.GetNodeAddress(_projectAlarmManager__evtGetNodeAddress);
            // These two callbacks give the alarm manager the tag manager and node manager objects
            // themselves, not single values.
            _projectAlarmManager._evtTagManagerInfo += new AlarmManager.TagManagerInfo(_projectAlarmManager__evtTagManagerInfo);
            _projectAlarmManager._evtNodeManagerInfo += new AlarmManager.NodeManagerInfo(_projectAlarmManager__evtNodeManagerInfo);
            _projectAlarmManager._evtGetTagIdFromTagAddress += new AlarmManager.GetTagIdFromTagAddress(_projectAlarmManager__evtGetTagIdFromTagAddress);
            // All three data loggers get tag names through the same tag-manager lookup, each
            // through its own private handler.
            _projectDataLogger._TagName += new DataLogger.GetTagName(_projectDataLogger__TagName);
            _projectDataLoggerExternal._TagName += new DataLoggerExternal.GetTagName(_projectDataLoggerExternal__TagName);
            _projectDataLoggerQT._TagName += new DataLoggerQT.GetTagName(_projectDataLoggerQT__TagName);

            // Lets the screen manager ask for a tag's TagType by ID.
            _projectScreenManager._getTagTypeByTagId += new ScreenManager.GetTagTypeByTagId(_projectScreenManager__getTagTypeByTagId);
        }

        /// <summary>
        /// Handler for DataLoggerExternal; the body is the same as the other two logger name
        /// handlers.
        /// </summary>
        private string _projectDataLoggerExternal__TagName(int TagID)
        {
            return _projectTagManager.GetTagName(TagID);
        }

        private string _projectDataLoggerQT__TagName(int TagID)
        {
            return _projectTagManager.GetTagName(TagID);
        }

        /// <summary>
        /// Returns whatever TagType the tag manager reports for piTagId.
        /// </summary>
        private TagType _projectScreenManager__getTagTypeByTagId(int piTagId)
        {
            return _projectTagManager.GetTagType(piTagId);
        }

        private string _projectDataLogger__TagName(int TagID)
        {
            return _projectTagManager.GetTagName(TagID);
        }

        /// <summary>
        /// Passes the language text refresh on to the screen manager only; alarms and tags are not
        /// touched here.
        /// </summary>
        public void UpdateTextForLangauge()
        {
            _projectScreenManager.UpdateTextForLanguge();
        }

        /// <summary>
        /// Returns the tag manager's own presence check for the ID.
        /// </summary>
        private bool _projectScreenManager__getTagId(int piTagId)
        {
            return _projectTagManager.IsTagIdPresent(piTagId);
        }

        /// <summary>
        /// Finalizer; it runs only when the garbage collector finalizes the object, and just drops
        /// the references held in these manager fields.
        /// </summary>
        ~Project()
        {
            _projectScreenManager = null;
            _projectNodeManager = null;
            _projectTagManager = null;
            _projectTar = null;
            _projectAlarmManager = null;
            _projectDataLogger = null;
            _projectDataLoggerExternal = null;
            _projectDataLoggerQT = null;
            _projectUniversalSerDriverManager = null;
            _projectFTPConfig = null;
            _projectFTPHostConfig = null;
            _projectMQTTBrokerConfig = null;
            
        }

        /// <summary>
        /// Virtual. This body opens no file and returns 0.
        /// </summary>
        public virtual Int32 Read(string pstrFileName)
        {
            return 0;
        }

        /// <summary>
        /// Virtual. This body writes nothing and returns 0.
        /// </summary>
        public virtual Int32 Write(string pStrFileName)
        {
            return 0;
        }

        /// <summary>
        /// Virtual with an empty body, so calling it on a plain Project does nothing.
        /// </summary>
        public virtual void OnDownload(Int32 pProjectIndex)
        {

        }

        /// <summary>
        /// Replaces all six descriptive fields at once, including the password, and marks the
        /// project dirty even if every value is unchanged.
        /// </summary>
        public void SetProjectInformation(string pTitle, string pAuthor, string pPassword, string pDateLastEdited, string pTimeLastEdited, string pDescription)
        {
            _projectTitle = pTitle;
            _projectAuthor = pAuthor;
            _projectPassword = pPassword;
            _projectDateLastEdited = pDateLastEdited;
            _projectTimeLastEdited = pTimeLastEdited;
            _projectDescription = pDescription;
            // Goes through the DirtyFlag property, which writes _projectDirtyFlag.
            // IsProjectFlagDirty reads this flag fifth.
            DirtyFlag = true;
        }

        /// <summary>
        /// Count as reported by the node manager.
        /// </summary>
        public Int32 GetTotalNoOfNodes()
        {
            return _projectNodeManager.GetTotalNumberOfNodes();
        }

        /// <summary>
        /// Virtual with an empty body, so a plain Project ignores the screen info.
        /// </summary>
        public virtual void AddNewScreen(CommonConstants.ScreenInfo pScreenInfo)
        {
        }

        public virtual void UpdateScreen(CommonConstants.ScreenInfo pScreenInfo, int pIndex)
        {
        }

        /// <summary>
        /// This body removes nothing, returns DeleteScreenMessage.None and leaves
        /// pListOfAssociatedScreens unchanged.
        /// </summary>
        public virtual DeleteScreenMessage DeleteScreen(int pScreenNumber, ref StringBuilder pListOfAssociatedScreens)
        {
            return DeleteScreenMessage.None;
        }

        //Task 209 - Validator Report
        public virtual void AddNewLadderScreen(CommonConstants.ScreenInfo pScreenInfo, Int32 type, Int32 IECBlockType, string blockname)
        {
        }

        public virtual void DuplicateScreen(string pScreenName, int pScreenNumber, int pIndex)
        {
        }

        /// <summary>
        /// Flips within the given screen number; the choice of shapes is up to the screen manager.
        /// </summary>
        public void VerticalFlip(int piScreenNumber)
        {
            _projectScreenManager.VerticalFlip(piScreenNumber);
        }

        public void HorizontalFlip(int piScreenNumber)
        {
            _projectScreenManager.HorizontalFlip(piScreenNumber);
        }

        /// <summary>
        /// Undo and redo state belongs to the screen manager and is kept per screen number.
        /// </summary>
        public void UndoAction(Int32 piScreenNumber)
        {
            _projectScreenManager.UndoAction(piScreenNumber);
        }

        /// <summary>
        /// Lets a caller see which action an undo would reverse before calling UndoAction.
        /// </summary>
        public ActionID GetUndoActionID(Int32 piScreenNumber)
        {
            return _projectScreenManager.GetUndoActionID(piScreenNumber);
        }

        public ActionID GetRedoActionID(Int32 piScreenNumber)
        {
            return _projectScreenManager.GetRedoActionID(piScreenNumber);
        }

        /// <summary>
        /// The project's own flag only; IsProjectFlagDirty combines it with the flags of the
        /// managers.
        /// </summary>
        public bool DirtyFlag
        {
            get
            {
                return _projectDirtyFlag;
            }
            set
            {
                _projectDirtyFlag = value;
            }
        }


        public string ProjectTitle
        {
            get
            {
                return _projectTitle;
            }
            set
            {
                _projectTitle = value;
            }
        }

        public string ProjectAuthor
        {
            get
            {
                return _projectAuthor;
            }
            set
            {
                _projectAuthor = value;
            }
        }

        /// <summary>
        /// Stored and returned as plain text; SetProjectInformation also writes it.
        /// </summary>
        public string ProjectPassword
        {
            get
            {
                return _projectPassword;
            }
            set
            {
                _projectPassword = value;
            }
        }


        /// <summary>
        /// Date and time of the last edit are kept as separate strings with no format check.
        /// </summary>
        public string DateLastEdited
        {
            get
            {
                return _projectDateLastEdited;
            }
            set
            {
                _projectDateLastEdited = value;
            }
        }

        public string TimeLastEdited
        {
            get
            {
                return _projectTimeLastEdited;
            }
            set
            {
                _projectTimeLastEdited = value;
            }
        }

        public string ProjectDescription
        {
            get
            {
                return _projectDescription;
            }
            set
            {
                _projectDescription = value;
            }
        }


        /// <summary>
        /// Starts true for every new instance (see _newProject).
        /// </summary>
        public bool IsNewProject
        {
            get
            {
                return _newProject;
            }
            set
            {
                _newProject = value;
            }
        }

        /// <summary>
        /// Starts false (see _editProject).
        /// </summary>
        public bool EditProject
        {
            get
            {
                return _editProject;
            }
            set
            {
                _editProject = value;
            }
        }

        /// <summary>
        /// Starts as ProjectType.Invalid. AddNode, AddG9SPNode and ReplaceNode pass the current
        /// value to the node manager, so set it before adding nodes.
        /// </summary>
        public ProjectType Projecttype
        {
            get
            {
                return _projectType;
            }
            set
            {
                _projectType = value;
            }

        }

        /// <summary>
        /// Colour, fill, pattern and text setters act on the given screen number through the screen
        /// manager.
        /// </summary>
        public void SetLineColor(Color pColor, int piScreenNumber)
        {
            _projectScreenManager.SetLineColor(pColor, piScreenNumber);
        }

        public void SetFillColor(Color pColor, int piScreenNumber)
        {
            _projectScreenManager.SetFillColor(pColor, piScreenNumber);
        }
        
        public void SetPatternColor(Color pColor, int piScreenNumber)
        {
            _projectScreenManager.SetPatternColor(pColor, piScreenNumber);
        }
        
        /// <summary>
        /// The screen manager's SetLineWidth takes the screen number first, so the arguments are
        /// passed in the reverse order of this method's.
        /// </summary>
        public void SetLineWidth(LineWidth pLineWidth, int piScreenNumber)
        {
            _projectScreenManager.SetLineWidth(piScreenNumber, pLineWidth);
        }

        /// <summary>
        /// Plain stored value; the class applies no range to it.
        /// </summary>
        public Int32 ColorSupportedValue
        {
            get
            {
                return _projectColorSupported;
            }
            set
            {
                _projectColorSupported = value;
            }
        }

        public Boolean PatternSupported
        {
            get
            {
                return _projectPatternSupported;
            }
            set
            {
                _projectPatternSupported = value;
            }
        }

        
        /// <summary>
        /// Set by the constructor from the static counter; the setter lets a caller overwrite it.
        /// </summary>
        public int ProjectID
        {
            set
            {
                _projectID = value;
            }
            get
            {
                return _projectID;
            }
        }

        private string _projectPath;
        /// <summary>
        /// The setter always stores the path here. When CommonConstants.g_Support_IEC_Ladder is set
        /// it also copies the path into the shared CommonConstants.g_ProjectPath, so one project's
        /// path can replace another's there.
        /// </summary>
        public string ProjectPath
        {
            set 
            {
                if (CommonConstants.g_Support_IEC_Ladder)
                {
                    CommonConstants.g_ProjectPath = value;
                }
                _projectPath = value;
            }
            get
            {
                return _projectPath;
            }
    
        }

        /// <summary>
        /// Reports true if any of six flags is set, checked in order: tags, nodes, screens, alarms,
        /// this project, access-level users. Once one is true the later checks are skipped. For
        /// example, a dirty node manager gives true without IsFlagDirty ever being called on the
        /// screen manager.
        /// </summary>
        public bool IsProjectFlagDirty()
        {
            bool blDirty = false;
            // The tag flag is read first and outside the nested checks.
            blDirty |= _projectTagManager.DirtyFlag;
            if (!blDirty)
            {
                blDirty |= _projectNodeManager.DirtyFlag;
                // Each later check runs only while nothing earlier was dirty.
                if (!blDirty)
                    blDirty |= _projectScreenManager.IsFlagDirty();
                if (!blDirty)
                    blDirty |= _projectAlarmManager.DirtyFlag;
                if (!blDirty)
                    blDirty |= DirtyFlag;
                if (!blDirty)
                    blDirty |= _accessLvlUserMgr.DirtyFlag;
            }
            return blDirty;
        }

        /// <summary>
        /// Screen flag only, without the other managers.
        /// </summary>
        public bool IsScreenFlagDirty()
        {
            return _projectScreenManager.IsFlagDirty();
        }

        /// <summary>
        /// Sets the project's own flag to the given value; manager flags are left as they are.
        /// </summary>
        public void RestoreDirtyFlag(bool flag)
        {
            DirtyFlag = flag;
        }


        /// <summary>
        /// Returns the screen manager's list for that screen number.
        /// </summary>
        public ArrayList GetObjectList(int piScreenNumber)
        {
            return _projectScreenManager.GetObjectList(piScreenNumber);
        }

        public ArrayList GetSelectedObjectList(int piScreenNumber)
        {
            return _projectScreenManager.GetSelectedObjectList(piScreenNumber);
        }


        /// <summary>
        /// Grouping and ungrouping act on the shapes the screen manager considers selected on that
        /// screen.
        /// </summary>
        public void MakeGroup(Int32 piScreenNumber)
        {
            _projectScreenManager.MakeGroup(piScreenNumber);
        }

        public void RedoAction(Int32 piScreenNumber)
        {
            _projectScreenManager.RedoAction(piScreenNumber);
        }

        /// <summary>
        /// Adds a tag during download. Unknown node names are ignored. The node's ID, port, name
        /// and PLC code are then written onto the tag structure, and the tag manager entry point is
        /// chosen by PLC code and model.
        /// </summary>
        public void AddTag_Download(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, int piProductID, bool pblUndefinedTag, int piUndefinedTag)
        {
            int iNodeId, retVal;

            // Everything below depends on this lookup; -1 means no node of that name.
            iNodeId = _projectNodeManager.GetNodeID(pTagStructure._NodeName);

            // Returns without adding anything and without touching screens.
            if (iNodeId == -1)
                return;

            // Port, name and PLC code come from the node manager, replacing any values the caller
            // put in the structure.
            pTagStructure._NodeID = iNodeId;
            pTagStructure._ComID = _projectNodeManager.GetNodeCom(iNodeId);
            pTagStructure._NodeName = _projectNodeManager.GetNodeName(iNodeId);
            pTagStructure._PLCCode = _projectNodeManager.GetNodePLCCode(iNodeId);
            // Only PLC code 9 or the TOYOPUC code lead to the model check; every other code takes
            // the general path below.
            if (pTagStructure._PLCCode == 9
                || pTagStructure._PLCCode == (byte)CommonConstants.PLC_INFO.PLC_TOYOPUCk)
            {
                CommonConstants.NodeInfo objNodeInfo = _projectNodeManager.GetNodeInformation(iNodeId);
                // Among those codes, only the CPU223 model uses the Modbus add, which also
                // receives the model byte.
                if (objNodeInfo._btPLCModel
                    == (byte)CommonConstants.Model.eTOYOPUCK_CPU223)
                {
                    retVal = _projectTagManager.AddModbusTag_Download(pTagStructure, pBlockStructure, iNodeId, piProductID, pblUndefinedTag, piUndefinedTag, false, objNodeInfo._btPLCModel);
                }
                else
                {
                    // Same PLC codes but another model: the general add with the same arguments.
                    retVal = _projectTagManager.AddTag_Download(pTagStructure, pBlockStructure, iNodeId, piProductID, pblUndefinedTag, piUndefinedTag, false);
                }
            }
            else
            {
                retVal = _projectTagManager.AddTag_Download(pTagStructure, pBlockStructure, iNodeId, piProductID, pblUndefinedTag, piUndefinedTag, false);
            }

            // retVal is the ID the tag manager returned. When the tag replaces an undefined one,
            // screens referencing piUndefinedTag are pointed at that ID.
            if (pblUndefinedTag)
            {
                _projectScreenManager.ReplaceUndefinedTagID(piUndefinedTag, retVal);
            }
        }

        /// <summary>
        /// Fills node details the same way as AddTag_Download but always uses the general add,
        /// passes true as the last argument, and never updates undefined tag IDs on screens.
        /// </summary>
        public void AddTag(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, Int32 piProductID, bool pblUndefinedTag, Int32 piUndefinedTag)
        {
            int iNodeId;

            iNodeId = _projectNodeManager.GetNodeID(pTagStructure._NodeName);

            // An unknown node name ends the call with nothing added.
            if (iNodeId == -1)
                return;

            pTagStructure._NodeID = iNodeId;
            pTagStructure._ComID = _projectNodeManager.GetNodeCom(iNodeId);
            pTagStructure._NodeName = _projectNodeManager.GetNodeName(iNodeId);
            pTagStructure._PLCCode = _projectNodeManager.GetNodePLCCode(iNodeId);

            Int32 retVal = _projectTagManager.AddTag(pTagStructure, pBlockStructure, iNodeId, piProductID, pblUndefinedTag, piUndefinedTag, true);
        }

        /// <summary>
        /// Returns -1 when the node name is unknown; otherwise it returns the value from the tag
        /// manager's screen-import add, which also receives pProjectID.
        /// </summary>
        public int AddTag_ScreenImport(int pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, Int32 piProductID, bool pblUndefinedTag, Int32 piUndefinedTag)
        {
            int iNodeId, retVal=-1;

            iNodeId = _projectNodeManager.GetNodeID(pTagStructure._NodeName);

            // retVal still holds its initial -1 here.
            if (iNodeId == -1)
                return retVal;

            pTagStructure._NodeID = iNodeId;
            pTagStructure._ComID = _projectNodeManager.GetNodeCom(iNodeId);
            pTagStructure._NodeName = _projectNodeManager.GetNodeName(iNodeId);
            pTagStructure._PLCCode = _projectNodeManager.GetNodePLCCode(iNodeId);

            retVal = _projectTagManager.AddTag_ScreenImport(pProjectID, pTagStructure, pBlockStructure, iNodeId, piProductID, pblUndefinedTag, piUndefinedTag, true);
           
            return retVal;
        }

        /// <summary>
        /// Asks whether another node already has this address on the same port; the name and PLC
        /// code go to the node manager with it.
        /// </summary>
        public bool IsNodeAddressPresent(UInt16 pNodeAdd, string pNodeName,byte pPort,byte pPLCCode)
        {
            return _projectNodeManager.IsNodeAddressPresentOnSamePort(pNodeAdd, pNodeName, pPort, pPLCCode);
        }

        /// <summary>
        /// The node manager receives the current Projecttype together with the node info.
        /// </summary>
        public AddNode AddNode(CommonConstants.NodeInfo pNodeInfo)
        {
            return _projectNodeManager.AddNode(_projectType, pNodeInfo);
        }

        public CommonConstants.NodeInfo GetNode_ScreenImport(CommonConstants.NodeInfo pNodeinfo)
        {
            return _projectNodeManager.GetNode_ScreenImport(pNodeinfo);
        }

        /// <summary>
        /// Calls the same AddNode on the node manager as AddNode above, with the G9SP info
        /// structure instead.
        /// </summary>
        public AddNode AddG9SPNode(CommonConstants.G9SPNodeInfo pG9SPNodeInfo)
        {
            return _projectNodeManager.AddNode(_projectType, pG9SPNodeInfo);
        }
        public AddNode UpdateG9SPNode(string pstrNodeName, CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            return _projectNodeManager.UpdateG9SPNode(pstrNodeName, pNodeInfo);
        }
        /// <summary>
        /// Base screen numbers as listed by the screen manager.
        /// </summary>
        public List<Int32> GetBaseScreenNumbersList()
        {
            return _projectScreenManager.GetBaseScreenNumbersList();
        }

        #region User Management

        /// <summary>
        /// User add, edit and delete go to the access-level user manager, whose DirtyFlag
        /// IsProjectFlagDirty checks and ResetDirtyFlag clears.
        /// </summary>
        public void AddAccessLvlUser(CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            _accessLvlUserMgr.AddUser(accessLvlUserData);
        }

        public void EditAccessLvlUser(CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            _accessLvlUserMgr.EditAccessLvlUser(accessLvlUserData);
        }

        public void DeleteAccessLvlUser(CommonConstants.AccessLevelUserData accessLvlUserData)
        {
            _accessLvlUserMgr.DeleteAccessLvlUser(accessLvlUserData);
        }

        /// <summary>
        /// Returns the manager's Username collection itself, not a new list.
        /// </summary>
        public SortableBindingList<AccessLvlUser> GetAccessLvlUserName()
        {
            return _accessLvlUserMgr.Username;
        }
        #endregion

        #region Tags

        /// <summary>
        /// Handed to the tag manager as one call.
        /// </summary>
        public void ClearBlocklistAndTagNames()
        {
            _projectTagManager.ClearBlocklistAndTagNames();
        }

        /// <summary>
        /// Builds a new list with one new Prizm3TagStructure per tag from the tag manager. Node
        /// name, port and PLC code are looked up again from each tag's node ID; other fields are
        /// assigned from the source entry.
        /// </summary>
        public ArrayList GetTagInfo()
        {
            ArrayList arrTemp = new ArrayList();
            ArrayList tagInfoList = new ArrayList();

            //given tagInfostructure doesnt have node port and address info hence this function
            tagInfoList = _projectTagManager.GetTagInfo();
            // An empty source list gives an empty result.
            for (int index = 0; index < tagInfoList.Count; index++)
            {
                CommonConstants.Prizm3TagStructure tag;
                tag = new CommonConstants.Prizm3TagStructure();
                tag._BitNumber = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._BitNumber;
                tag._TagName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagName;
                tag._TagAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagAddress;
                tag._NoOfBytes = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NoOfBytes;
                // Set from the source here, then set again two lines further down from the node
                // manager.
                tag._NodeName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeName;
                tag._LowHigh = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._LowHigh;
                tag._IsTagSystem = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagSystem;
                tag._IsTagUsed = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagUsed;
                // Replaces the name above with the one the node manager holds for the tag's node
                // ID.
                tag._NodeName = GetNodeName(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                // Port and PLC code are looked up by node ID, so they follow the node's current
                // settings.
                tag._ComID = GetNodeComID(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._PLCCode = GetNodePLCCode(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._ReadWrite = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ReadWrite;
                tag._TagBy = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagBy;
                tag._TagType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagType;
                tag._TagValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagValue;
                tag._TagTagID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagTagID;
                tag._NodeID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID;


                tag._StratonDataType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataType;
                tag._StratonBlockType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonBlockType;
                tag._StratonInitialValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonInitialValue;
                tag._StratonDataTypeStringLength = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataTypeStringLength;
                tag._IsExpansionTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsExpansionTag;
                tag._IsRetentiveRegister = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsRetentiveRegister;
                tag._slotNo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._slotNo;
                tag._nativePrefix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativePrefix;
                tag._nativeAddrVal = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddrVal;
                tag._nativeAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddress;
                tag._IsNodeStatusTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsNodeStatusTag;
                tag._StatusNodePort = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodePort;
                tag._StatusNodeAddr = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodeAddr;
                tag._Dimension=((CommonConstants.Prizm3TagStructure)tagInfoList[index])._Dimension;
                tag._ArrTagInfo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ArrTagInfo;
                tag._StructureName=((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StructureName;
                tag._StructureObjName=((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StructureObjName;
                tag._strPrefix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._strPrefix;
                tag._TagGroup = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagGroup;

                tag._ForExport = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ForExport;

                tag._IsPublished = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsPublished;
                tag._IsSubscribed = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsSubscribed;
                tag._SubNodeID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._SubNodeID;
                tag._IsMQTTPublish = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsMQTTPublish;
                tag._IsMQTTSubscribe = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsMQTTSubscribe;
                tag._MQTTTopicName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._MQTTTopicName;
                // Fields not assigned above keep the new structure's defaults.
                arrTemp.Add(tag);
            }

            // The list returned by the tag manager is cleared after copying, and the local
            // reference is then dropped.
            tagInfoList.Clear();
            tagInfoList = null;

            return arrTemp;
        }

        /// <summary>
        /// Checks by tag address through the tag manager.
        /// </summary>
        public bool IsSystemTag(string pstrTagAddress)
        {
            return _projectTagManager.IsSystemTag(pstrTagAddress);
        }

        public bool SystemTagCheck(CommonConstants.Prizm3TagStructure pobjTagStructure)
        {
            return _projectTagManager.SystemTagCheck(pobjTagStructure);
        }

        public bool IsUsedTag(string pstrTagAddress)
        {
            return _projectTagManager.IsUsedTag(pstrTagAddress);
        }

        /// <summary>
        /// Resolves the node name to an ID, gets the tag from the tag manager by address, node ID,
        /// byte count and high/low flag, then fills PLC code and port from the node ID of the
        /// returned tag.
        /// </summary>
        public CommonConstants.Prizm3TagStructure GetTagInformation(string pstrTagAddress, string pstrNodeName, byte pbtTagBytes, byte pbtHighLow)
        {
            Int32 iNodeID;
            CommonConstants.Prizm3TagStructure pNewStructure;

            // An unknown name gives whatever ID the node manager returns for it, and that ID is
            // passed on unchanged.
            iNodeID = _projectNodeManager.GetNodeID(pstrNodeName);

            pNewStructure = new CommonConstants.Prizm3TagStructure();
            // This result replaces the empty structure made on the line above.
            pNewStructure = _projectTagManager.GetTagInformation(pstrTagAddress, iNodeID, pbtTagBytes, pbtHighLow);
            // Uses the node ID from the returned tag, not iNodeID, for both lookups.
            pNewStructure._PLCCode = GetNodePLCCode(pNewStructure._NodeID);
            pNewStructure._ComID = _projectNodeManager.GetNodeCom(pNewStructure._NodeID);
            return pNewStructure;
        }

        /// <summary>
        /// Builds a copy of the tags of one node with more fields than GetTagInfo, including block
        /// and tag numbers, second value and prefix/suffix strings.
        /// </summary>
        public ArrayList GetTagInformation(Int32 piNodeID)
        {
            ArrayList arrTemp = new ArrayList();
            ArrayList tagInfoList = new ArrayList();

            // The node filter is applied by the tag manager.
            tagInfoList = _projectTagManager.GetTagInfo(piNodeID);
            for (int index = 0; index < tagInfoList.Count; index++)
            {
                CommonConstants.Prizm3TagStructure tag;
                tag = new CommonConstants.Prizm3TagStructure();
                CommonConstants.Prizm3TagStructure tempTagInfo = (CommonConstants.Prizm3TagStructure)tagInfoList[index];
                tag._BitNumber = tempTagInfo._BitNumber;
                tag._TagName = tempTagInfo._TagName;
                tag._TagAddress = tempTagInfo._TagAddress;
                tag._NoOfBytes = tempTagInfo._NoOfBytes;
                // Tags whose stored node name is the device node name are given the product name
                // for the current product ID.
                if(tempTagInfo._NodeName == CommonConstants.strDeviceNodeName)
                {
                    tag._NodeName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
                }
                else
                {
                    tag._NodeName = tempTagInfo._NodeName;
                }
                tag._LowHigh = tempTagInfo._LowHigh;
                tag._IsTagSystem = tempTagInfo._IsTagSystem;
                tag._IsTagUsed = tempTagInfo._IsTagUsed;
                // This assignment replaces either value chosen above with the node manager's name
                // for the node ID.
                tag._NodeName = GetNodeName(tempTagInfo._NodeID);
                tag._NodeID = tempTagInfo._NodeID;
                tag._IsSpecialRangePLCTag = tempTagInfo._IsSpecialRangePLCTag;
                tag._IsSpecialCharPresentInTagAddr = tempTagInfo._IsSpecialCharPresentInTagAddr;
                tag._NoofParts = tempTagInfo._NoofParts;
                // Port and PLC code follow the node's current settings.
                tag._ComID = GetNodeComID(tempTagInfo._NodeID);
                tag._PLCCode = GetNodePLCCode(tempTagInfo._NodeID);
                tag._ReadWrite = tempTagInfo._ReadWrite;
                tag._TagType = tempTagInfo._TagType;
                tag._TagValue = tempTagInfo._TagValue;
                tag._TagTagID = tempTagInfo._TagTagID;
                tag._TagBy = tempTagInfo._TagBy;

                tag._TagSize = tempTagInfo._TagSize;
                // The block size is taken from the tag size field.
                tag._blockSize = tempTagInfo._TagSize;
                tag._blockNumber = tempTagInfo._blockNumber;
                tag._TagNumber = tempTagInfo._TagNumber;
                tag._blockStartAdderess = tempTagInfo._blockStartAdderess;
                tag._TagValue2 = tempTagInfo._TagValue2;

                // A null prefix or suffix becomes an empty string, so callers get a string in both
                // fields.
                if (tempTagInfo._strPrefix == null)
                    tag._strPrefix = "";
                else
                    tag._strPrefix = tempTagInfo._strPrefix;

                if (tempTagInfo._strSuffix == null)
                    tag._strSuffix = "";
                else
                    tag._strSuffix = tempTagInfo._strSuffix;

                tag._StratonDataType = tempTagInfo._StratonDataType;
                tag._StratonBlockType = tempTagInfo._StratonBlockType;
                tag._StratonInitialValue = tempTagInfo._StratonInitialValue;
                tag._StratonDataTypeStringLength = tempTagInfo._StratonDataTypeStringLength;
                tag._IsExpansionTag = tempTagInfo._IsExpansionTag;
                tag._IsRetentiveRegister = tempTagInfo._IsRetentiveRegister;
                tag._slotNo = tempTagInfo._slotNo;
                tag._nativePrefix = tempTagInfo._nativePrefix;
                tag._nativeAddrVal = tempTagInfo._nativeAddrVal;
                tag._nativeAddress = tempTagInfo._nativeAddress;
                tag._IsNodeStatusTag = tempTagInfo._IsNodeStatusTag;
                tag._StatusNodePort = tempTagInfo._StatusNodePort;
                tag._StatusNodeAddr = tempTagInfo._StatusNodeAddr;
                tag._Dimension = tempTagInfo._Dimension;
                tag._ArrTagInfo = tempTagInfo._ArrTagInfo;
                tag._StructureName = tempTagInfo._StructureName;
                tag._StructureObjName = tempTagInfo._StructureObjName;
                tag._TagGroup = tempTagInfo._TagGroup;

                tag._ForExport = tempTagInfo._ForExport;

                tag._IsPublished = tempTagInfo._IsPublished;
                tag._IsSubscribed = tempTagInfo._IsSubscribed;
                tag._SubNodeID = tempTagInfo._SubNodeID;
                tag._IsMQTTPublish = tempTagInfo._IsMQTTPublish;
                tag._IsMQTTSubscribe = tempTagInfo._IsMQTTSubscribe;
                tag._MQTTTopicName = tempTagInfo._MQTTTopicName;
                arrTemp.Add(tag);
            }

            tagInfoList.Clear();
            tagInfoList = null;

            return arrTemp;
        }

        /// <summary>
        /// Like the node-filtered GetTagInformation, but reads the tag manager's download list and
        /// leaves out the tag group, export, structure and publish/subscribe fields.
        /// </summary>
        public ArrayList GetTagInformation_Download(Int32 piNodeID)
        {
            ArrayList arrTemp = new ArrayList();
            ArrayList tagInfoList = new ArrayList();

            // Source list for the download copy.
            tagInfoList = _projectTagManager.GetTagInfo_Download(piNodeID);
            for (int index = 0; index < tagInfoList.Count; index++)
            {
                CommonConstants.Prizm3TagStructure tag;
                tag = new CommonConstants.Prizm3TagStructure();
                tag._BitNumber = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._BitNumber;
                tag._TagName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagName;
                tag._TagAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagAddress;
                tag._NoOfBytes = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NoOfBytes;
                tag._NodeName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeName;
                tag._LowHigh = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._LowHigh;
                tag._IsTagSystem = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagSystem;
                tag._IsTagUsed = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagUsed;
                tag._NodeName = GetNodeName(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._NodeID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID;
                tag._IsSpecialRangePLCTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsSpecialRangePLCTag;
                tag._IsSpecialCharPresentInTagAddr = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsSpecialCharPresentInTagAddr;
                tag._NoofParts = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NoofParts;
                tag._ComID = GetNodeComID(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._PLCCode = GetNodePLCCode(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._ReadWrite = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ReadWrite;
                tag._TagType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagType;
                tag._TagValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagValue;
                tag._TagTagID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagTagID;
                tag._TagBy = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagBy;
                tag._TagSize = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagSize;
                // As in the non-download copy, block size comes from the tag size.
                tag._blockSize = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagSize;
                tag._blockNumber = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._blockNumber;
                tag._TagNumber = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagNumber;
                tag._blockStartAdderess = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._blockStartAdderess;
                tag._TagValue2 = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagValue2;

                // Null prefix and suffix are again turned into empty strings.
                if (((CommonConstants.Prizm3TagStructure)tagInfoList[index])._strPrefix == null)
                    tag._strPrefix = "";
                else
                    tag._strPrefix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._strPrefix;

                if (((CommonConstants.Prizm3TagStructure)tagInfoList[index])._strSuffix == null)
                    tag._strSuffix = "";
                else
                    tag._strSuffix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._strSuffix;

                tag._StratonDataType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataType;
                tag._StratonBlockType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonBlockType;
                tag._StratonInitialValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonInitialValue;
                tag._StratonDataTypeStringLength = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataTypeStringLength;
                tag._IsExpansionTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsExpansionTag;
                tag._IsRetentiveRegister = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsRetentiveRegister;
                tag._slotNo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._slotNo;
                tag._nativePrefix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativePrefix;
                tag._nativeAddrVal = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddrVal;
                tag._nativeAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddress;
                tag._IsNodeStatusTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsNodeStatusTag;
                tag._StatusNodePort = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodePort;
                tag._StatusNodeAddr = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodeAddr;
                tag._Dimension = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._Dimension;
                tag._ArrTagInfo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ArrTagInfo;
                // The MQTT, publish and export fields are not assigned here and keep their
                // defaults.
                arrTemp.Add(tag);
            }

            tagInfoList.Clear();
            tagInfoList = null;

            return arrTemp;
        }

        /// <summary>
        /// Two overloads look a node up by name or by ID.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInformation(string pstrNodeName)
        {
            return _projectNodeManager.GetNodeInformation(pstrNodeName);
        }

        public CommonConstants.NodeInfo GetNodeInformation(Int32 piNodeID)
        {
            return _projectNodeManager.GetNodeInformation(piNodeID);
        }

        /// <summary>
        /// Address and ID lookups for undefined tags map one to the other through the tag manager.
        /// </summary>
        public string GetUndefinedTagAddress(Int32 piUndefinedTagID)
        {
            return _projectTagManager.GetUndefinedTagAddress(piUndefinedTagID);
        }

        public Int32 GetUndefinedTagID(string pstrUndefinedTagAddress)
        {
            return _projectTagManager.GetUndefinedTagID(pstrUndefinedTagAddress);
        }

        /// <summary>
        /// The tag manager's UpdateTag result is passed back unchanged.
        /// </summary>
        public UpdateTag UpdateTagData(CommonConstants.Prizm3TagStructure pTagStruct, string pstrTagAddress)
        {
            return _projectTagManager.UpdateTagData(pTagStruct, pstrTagAddress);
        }


        public int GetUsedTagCount()
        {
            return _projectTagManager.GetUsedTagCount();
        }
        /// <summary>
        /// Returns the tag manager's TagNameList object itself.
        /// </summary>
        public ArrayList GetTagNames()
        {
            return _projectTagManager.TagNameList;
        }

        /// <summary>
        /// pblFlagUpdate is passed straight to the tag manager.
        /// </summary>
        public void InsertTagName(Int32 piTagNameIndex, string pstrTagName, bool pblFlagUpdate)
        {
            _projectTagManager.InsertTagName(piTagNameIndex, pstrTagName, pblFlagUpdate);
        }

        public bool IsNodePresent(byte pbtPLCCode, byte pbtPLCModel)
        {
            return _projectNodeManager.IsNodePresent(pbtPLCCode, pbtPLCModel);
        }

        /// <summary>
        /// Asks the tag manager to map a list of tag info to tag IDs.
        /// </summary>
        public ArrayList GetTagIDList(ArrayList pTagInfoList)
        {
            return _projectTagManager.GetTagIDList(pTagInfoList);
        }

        /// <summary>
        /// Name lookup that also takes a block number.
        /// </summary>
        public string GetTagName(Int32 piTagID,Int32 piBlockNumber)
        {
            return _projectTagManager.GetTagName(piTagID,piBlockNumber);
        }

        /// <summary>
        /// Only the tag ID, block number and tag number go to the tag manager.
        /// </summary>
        public void SetTagInfo(Int32 piProjectIndex, Int32 piTagID, Int32 piNodePort, Int32 piNodeAddress, Int32 piBlockNumber, Int32 piTagNumber)
        {
            _projectTagManager.SetBlockTagNumber(piTagID, piBlockNumber, piTagNumber);
        }

        /// <summary>
        /// Screen, tag and picture-byte totals each come from their own manager.
        /// </summary>
        public Int32 GetTotalNumberOfScreens()
        {
            return _projectScreenManager.GetTotalNumberOfScreens();
        }


        public Int32 GetTotalNumberOfTags()
        {
            return _projectTagManager.GetTagsCount();
        }

        public Int32 GetTotalPictureBytes()
        {
            return _projectScreenManager.GetTotalPictureBytes();
        }

        /// <summary>
        /// Returns 0 and reads no manager.
        /// </summary>
        public Int32 GetPictureAddress()
        {
            return 0;
        }

        /// <summary>
        /// Looks the tag up by address and gives its ID to the selected shapes on the screen.
        /// </summary>
        public void AssignTagIDToSelShapes(string pstrTagAddress, Int32 piScreenNumber)
        {
            Int32 tagID;

            // -1 stands for an address that matches no tag.
            tagID = _projectTagManager.GetTagID(pstrTagAddress);

            // Nothing on the screen is changed when no tag matches.
            if (tagID == -1)
                return;

            _projectScreenManager.AssignTagID(piScreenNumber, tagID);
        }

        /// <summary>
        /// Swaps two entries in the tag manager's name list by index.
        /// </summary>
        public void SwapTagNameIndex(Int32 piFirstTagNameIndex, Int32 piSecondTagNameIndex)
        {
            _projectTagManager.SwapTagName(piFirstTagNameIndex,piSecondTagNameIndex);
        }

        public void SetTextColor(Color pColor, Int32 piScreenNumber)
        {
            _projectScreenManager.SetTextColor(pColor, piScreenNumber);
        }


        /// <summary>
        /// The selection the screen manager reports; null means nothing is selected.
        /// </summary>
        public Shape GetSelectedShape()
        {
            return _projectScreenManager.GetSelectedShape();
        }

        /// <summary>
        /// Alarm callback returning the project's live language list; the new list made first is
        /// replaced by it.
        /// </summary>
        private List<CommonConstants.LanguageInformation> _projectAlarmManager__evtGetLanguageNames()
        {
            List<CommonConstants.LanguageInformation> languageList = new List<CommonConstants.LanguageInformation>();

            return languageList = GetLanguageList();
        }

        /// <summary>
        /// Finds the tag ID from its name, not its address.
        /// </summary>
        private Int32 _projectAlarmManager__evtGetTagId(string strTagName)
        {
            return _projectTagManager.GetTagIDByTagName(strTagName);
        }

        private string _projectAlarmManager__evtGetTagName(int iTagId)
        {
            return _projectTagManager.GetTagName(iTagId);
        }

        private int _projectAlarmManager__evtGetTagValue(int iTagId)
        {
            return _projectTagManager.GetTagValue(iTagId);
        }

        private string _projectAlarmManager__evtGetTagAddress(int iTagId)
        {
            return _projectTagManager.GetTagAddress(iTagId);
        }

        /// <summary>
        /// Both arguments go to the node manager's two-integer GetNodeID.
        /// </summary>
        private int _projectAlarmManager__evtGetNodeID(int iDTag, int btDTagAdd)
        {
            return _projectNodeManager.GetNodeID(iDTag, btDTagAdd);
        }

        /// <summary>
        /// Looks up the tag ID for a direct address, given node ID, address and byte count.
        /// </summary>
        private int _projectAlarmManager__evtGetDirectAddressTagID(int iNodeId, int iDTagAdd, int iDTagBytes)
        {
            return _projectTagManager.GetDirectAddressTagID(iNodeId, iDTagAdd, iDTagBytes);
        }

        /// <summary>
        /// Hands the whole node manager to the alarm manager.
        /// </summary>
        private NodeManager _projectAlarmManager__evtNodeManagerInfo()
        {
            return _projectNodeManager;
        }

        private TagManager _projectAlarmManager__evtTagManagerInfo()
        {
            return _projectTagManager;
        }

        private int _projectAlarmManager__evtGetNodeCom(int iNodeId)
        {
            return _projectNodeManager.GetNodeCom(iNodeId);
        }

        /// <summary>
        /// Converts the node address to a 16-bit value before calling the tag manager; a value
        /// outside the Int16 range makes Convert.ToInt16 throw OverflowException.
        /// </summary>
        private byte[] _projectAlarmManager__evtGetTagDirectAddressBytesFromTagId(int iTagId, int iNodeCom, int iNodeAddress, int iNodeId)
        {
            return _projectTagManager.GetTagDirectAddressBytes(iTagId, iNodeCom, Convert.ToInt16(iNodeAddress), iNodeId);
        }

        /// <summary>
        /// Indirect address bytes come from the tag manager given tag ID and node ID.
        /// </summary>
        private byte[] _projectAlarmManager__evtGetTagIndirectAddressBytes(int iTagId, int iNodeId)
        {
            return _projectTagManager.GetTagIndirectAddressBytes(iTagId, iNodeId);
        }

        /// <summary>
        /// Node of a tag, found through the tag manager.
        /// </summary>
        private int _projectAlarmManager__evtGetNodeIDFromTagID(int iTagId)
        {
            return _projectTagManager.GetNodeID(iTagId);
        }

        private int _projectAlarmManager__evtGetNodeAddress(int iNodeId)
        {
            return _projectNodeManager.GetNodeAddress(iNodeId);
        }

        /// <summary>
        /// Address-to-ID lookup, the same call GetTagID makes.
        /// </summary>
        private int _projectAlarmManager__evtGetTagIdFromTagAddress(string strTagAddress)
        {
            return _projectTagManager.GetTagID(strTagAddress);
        }

        /// <summary>
        /// Give callers the manager objects themselves, so changes made through them act on this
        /// project.
        /// </summary>
        public TagManager GetProjectTagManagerInfo()
        {
            return _projectTagManager;
        }

        public NodeManager GetProjectNodeManagerInfo()
        {
            return _projectNodeManager;
        }

        /// <summary>
        /// Returns a new six-byte array, all zero, for any tag ID.
        /// </summary>
        private byte[] IndirectAddressOfTag(int piTagID)
        {
            return new byte[6];
        }
        #endregion

        #region Screens

        /// <summary>
        /// Screen info for one screen number, or for every screen through the overload.
        /// </summary>
        public CommonConstants.ScreenInfo GetScreenInformation(Int32 piScreenNo)
        {
            return _projectScreenManager.GetScreensInformation(piScreenNo);
        }

        public List<CommonConstants.ScreenInfo> GetScreenInformation()
        {
            return _projectScreenManager.GetAllScreensInformation();
        }

        /// <summary>
        /// Same kind of list without factory screens, as filtered by the screen manager.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetAllScreensInfoExceptFactory()
        {
            return _projectScreenManager.GetAllScreensInfoExceptFactory();
        }
        
        /// <summary>
        /// Returns Screen objects for the listed numbers.
        /// </summary>
        public List<Screen> GetSelectedScreensInformation(List<int> pScreenNumberList)
        {
            return _projectScreenManager.GetSelectedScreensInformation(pScreenNumberList);
        }

        /// <summary>
        /// Name and number pairs for access-level home screens.
        /// </summary>
        public List<KeyValuePair<string, Int32>> GetAccLvlHomScrNamesLst()
        {
            return _projectScreenManager.GetAccLvlHomScrNamesLst();
        }

        public List<string> GetScreenNamesList()
        {
            return _projectScreenManager.GetScreenNamesList();
        }

        public List<Int32> GetScreenNumbersList()
        {
            return _projectScreenManager.GetScreenNumbersList();
        }

        public void GetScreenNamesList(ref List<string> arrScreenNamesList)
        {
            _projectScreenManager.GetScreenNamesList(ref arrScreenNamesList);
        }

        /// <summary>
        /// Usually preceded by IsScreenAlreadyPresent, which fills the existing-screen list passed
        /// here.
        /// </summary>
        public void CopyScreenAcrossProjects(List<Screen> pScreenList, List<Screen> pExistingScreenList)
        {
            _projectScreenManager.CopyScreenAcrossProjects(pScreenList, pExistingScreenList);
        }

        /// <summary>
        /// Unique tag IDs used on a screen, from the screen manager.
        /// </summary>
        public ArrayList GetTagIDList(Int32 pScreenNumber)
        {
            return _projectScreenManager.GetUniqueTagIDList(pScreenNumber);
        }        

        /// <summary>
        /// Converts a list of tag IDs into tag structures through the tag manager.
        /// </summary>
        public List<CommonConstants.Prizm3TagStructure> GetTagInformation(ArrayList parrTagIDList)
        {
            return _projectTagManager.GetTagInfo( parrTagIDList);
        }

        /// <summary>
        /// pExistingScreenList is filled by the screen manager through ref.
        /// </summary>
        public bool IsScreenAlreadyPresent(List<Screen> pScreenList, ref List<Screen> pExistingScreenList)
        {
            return _projectScreenManager.IsScreenAlreadyPresent(pScreenList, ref pExistingScreenList);
        }

        public List<string> GetPopUpScreenNamesList()
        {
            return _projectScreenManager.GetPopUpScreenNamesList();
        }

        public List<Int32> GetPopUpScreenNumbersList()
        {
            return _projectScreenManager.GetPopUpScreenNumbersList();
        }

        /// <summary>
        /// Joins compiled output: the screen manager's list, then tag output, then email output.
        /// </summary>
        public ArrayList Compile()
        {
            ArrayList arrTagBuff = new ArrayList();
            ArrayList arrScrBuff = new ArrayList();
            ArrayList arrEmailBuff = new ArrayList();
            // The three buffers made above are replaced by the managers' results.
            arrScrBuff = _projectScreenManager.Compile();
            arrTagBuff = _projectTagManager.Compile();
            arrEmailBuff = _projectEmailManager.Compile();

            Int32 index = 0;
            // Tag entries are added to the end of the screen list itself, so screen output always
            // comes first.
            for (; index < arrTagBuff.Count; index++)
            {
                arrScrBuff.Add(arrTagBuff[index]);
            }

            index = 0;
            // Email entries are added after all tag entries.
            for (; index < arrEmailBuff.Count; index++)
            {
                arrScrBuff.Add(arrEmailBuff[index]);
            }

            // Returns the screen manager's list, now extended. Screens 3 entries, tags 2, email 1
            // give 6 entries in that order.
            return arrScrBuff;
        }

        /// <summary>
        /// Selects the object behind an error source ID on the given screen.
        /// </summary>
        public void SelectErrorObject(UInt32 pErrorSourceID, int pScreenNumber)
        {
            _projectScreenManager.SelectErrorObject(pErrorSourceID, pScreenNumber);
        }

        public Int32 noOfShapesInScreen(Int32 pScreenNumber)
        {
            return _projectScreenManager.noOfShapesInScreen(pScreenNumber);
        }

        /// <summary>
        /// Clears the flags of screens, nodes, tags, access-level users and this project.
        /// </summary>
        public void ResetDirtyFlag()
        {
            _projectScreenManager.ResetDirtyFlag();
            _projectNodeManager.DirtyFlag = false;
            _projectTagManager.DirtyFlag = false;
            _accessLvlUserMgr.DirtyFlag = false;
            DirtyFlag = false;
        }

        /// <summary>
        /// Node name to ID first; the tag manager then checks whether any tag uses that ID.
        /// </summary>
        public bool IsNodeContainsTag(string pstrNodeName)
        {
            int iNodeID = _projectNodeManager.GetNodeID(pstrNodeName);
            return _projectTagManager.ISNodeContainsTag(iNodeID);
        }

        /// <summary>
        /// TagAddress is filled through ref by the tag manager.
        /// </summary>
        public bool IsNodeContainsSinglePLCSettingTag(string pstrNodeName, ref string TagAddress)
        {
            int iNodeID = _projectNodeManager.GetNodeID(pstrNodeName);
            return _projectTagManager.IsNodeContainsSinglePLCSettingTag(iNodeID, ref TagAddress);
        }

        public string GetTagAddress(Int32 piTagID)
        {
            return _projectTagManager.GetTagAddress(piTagID);
        }

        /// <summary>
        /// Moves shapes on one screen from the old tag ID to the new one.
        /// </summary>
        public void AssignNewTagID(Int32 piPrevTagID, Int32 piNewTagID, Int32 piScreenNumber)
        {
            _projectScreenManager.AssignTagID(piScreenNumber, piPrevTagID, piNewTagID);
        }

        /// <summary>
        /// Unique task IDs on one screen.
        /// </summary>
        public List<Int32> GetTaskIDList(Int32 piScreenNumber)
        {
            return _projectScreenManager.GetUniqueTaskIDList(piScreenNumber);
        }

        public void DeleteScreenNumber(Int32 piScreenNumber)
        {
            _projectScreenManager.DeleteScreenNumber(piScreenNumber);
        }

        /// <summary>
        /// Protocol name of the node on the given port.
        /// </summary>
        public string GetProtocolName(byte pbtPort)
        {
            return _projectNodeManager.GetProtocolName(pbtPort);
        }

        public DataTable GetBlockTagInformation()
        {
            return _projectTagManager.GetBlockTagInformation();
        }

        /// <summary>
        /// Passes the node manager's node information to the tag manager, which makes the decision.
        /// </summary>
        public bool IsVariableBlockSize()
        {
            return _projectTagManager.IsVariableBlockSize( _projectNodeManager.GetNodeInformation());
        }

        /// <summary>
        /// Alarm list, add, delete and tag replacement all go to the alarm manager.
        /// </summary>
        public List<CommonConstants.AlarmInfo> GetAlarmInfo()
        {
            return _projectAlarmManager.GetAlarmInforamtion();
        }

        public AddAlarmTag AddAlarm(CommonConstants.AlarmInfo pobjAlarm)
        {
            return _projectAlarmManager.AddAlarm(pobjAlarm);
        }

        public void DeleteAlarm(UInt32 pSelAlarmId)
        {
            _projectAlarmManager.DeleteAlarm(pSelAlarmId);
        }

        /// <summary>
        /// Replaces a tag across alarms based on the given alarm and selected alarm ID.
        /// </summary>
        public void ReplaceTag(CommonConstants.AlarmInfo pobjAlarm, string pReplace, UInt32 pSelAlarmId)
        {
            _projectAlarmManager.ReplaceTagForAllAlarms(pobjAlarm, pReplace, pSelAlarmId);
        }

        /// <summary>
        /// The node's port comes from GetNodeCom.
        /// </summary>
        public Int32 GetNodePort(Int32 piNodeId)
        {
            return _projectNodeManager.GetNodeCom(piNodeId);
        }

        public Int32 GetNodeAddress(Int32 piNodeId)
        {
            return _projectNodeManager.GetNodeAddress(piNodeId);
        }

        /// <summary>
        /// Replaces the language list with the entries of pLanguageList and marks the project
        /// dirty.
        /// </summary>
        public void SaveLanguageList(List<CommonConstants.LanguageInformation> pLanguageList)
        {
            // Cleared before copying, so pLanguageList must be a different list object from the
            // one GetLanguageList returns, or it would end up empty.
            _projectLanguageInfoList.Clear();
            for (Int32 iIndex = 0; iIndex < pLanguageList.Count; iIndex++)
            {
                _projectLanguageInfoList.Add(pLanguageList[iIndex]);
            }
            // Same flag as DirtyFlag, written directly.
            _projectDirtyFlag = true;
        }

        /// <summary>
        /// Returns the project's language list itself; changes to it change the project.
        /// </summary>
        public List<CommonConstants.LanguageInformation> GetLanguageList()
        {
            return _projectLanguageInfoList;
        }

        /// <summary>
        /// Returns the same list as GetLanguageList.
        /// </summary>
        public List<CommonConstants.LanguageInformation> GetImportedLanguageList()
        {
            return _projectLanguageInfoList;
        }
        /// <summary>
        /// Adds each incoming language unless an entry with the same keyboard layout, ID and name
        /// already exists. The check runs against the growing list, so a repeat inside objLang is
        /// added only once.
        /// </summary>
        public void AddImportedLanguageData(List<CommonConstants.LanguageInformation> objLang)
        {
            CommonConstants.LanguageInformation temp;
            bool blfound = false;
            for (int i = 0; i < objLang.Count; ++i)
            {
                temp = objLang[i];
                // Compared against the list as it stands, including entries added earlier in this
                // loop.
                blfound = CheckIfLanguagePresentInExistingAppn(temp);
                if (blfound == false)
                    _projectLanguageInfoList.Add(temp);
            }
        }

        /// <summary>
        /// True only when keyboard layout, language ID and name all match one entry; an empty list
        /// gives false.
        /// </summary>
        public bool CheckIfLanguagePresentInExistingAppn(CommonConstants.LanguageInformation temp)
        {
            for (int i = 0; i < _projectLanguageInfoList.Count; ++i)
            {
                // Two languages with the same name but a different ID or layout count as
                // different.
                if (temp.KeyboardLayout == _projectLanguageInfoList[i].KeyboardLayout &&
                    temp.LanguageId == _projectLanguageInfoList[i].LanguageId &&
                    temp.LanguageName == _projectLanguageInfoList[i].LanguageName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the addresses of the three ports at once.
        /// </summary>
        public AddNode EditNodeAddrOperatorPanelSettings(byte pCom1Address, byte pCom2Address, byte pCom3Address)
        {
            return _projectNodeManager.EditNodeAddrOperatorPanelSettings(pCom1Address, pCom2Address, pCom3Address);
        }

        /// <summary>
        /// Protocol change for a node, with the previous model name supplied as well.
        /// </summary>
        public AddNode UpdateProtocol(string pstrProtocolName, string pstrModelName, string pstrPrevModel, CommonConstants.NodeInfo pNodeInfo)
        {
            return _projectNodeManager.UpdateProtocol(pstrProtocolName, pstrModelName, pstrPrevModel, pNodeInfo);
        }

        /// <summary>
        /// Screen manager stores the project ID as a process ID for the screen.
        /// </summary>
        public void SetProcessID(Int32 pProjectID,Int32 pScreenNumber)
        {
            _projectScreenManager.SetProcessID(pProjectID,pScreenNumber);
        }

        /// <summary>
        /// Ladder step refresh for a tag value within the given client rectangle.
        /// </summary>
        public void Refresh_LadderInstruction_Step(Int32 pScreenNumber, Int32 Type, String TagAddress, Double TagValue, Rectangle objClientRect)
        {
            _projectScreenManager.Refresh_LadderInstruction_Step(pScreenNumber, Type, TagAddress, TagValue, objClientRect);
        }

        /// <summary>
        /// Adds a ladder tag to the node whose PLC code is 312p, or Logix when
        /// CommonConstants.g_Logix is set. It fills port and node name and never marks the tag as
        /// undefined.
        /// </summary>
        public void AddTagForLadder(CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, int piProductID)
        {
            Int32 iNodeId, retVal;
            // Default PLC code, replaced by the Logix code below when that mode is on.
            byte LocalPLCcode = (byte)CommonConstants.PLC_INFO.PLC_312p;
            if(CommonConstants.g_Logix)
                LocalPLCcode = (byte)CommonConstants.PLC_INFO.PLC_LOGIX;
            // first get details of PLC 
            iNodeId = _projectNodeManager.GetNodeID(LocalPLCcode);

            // Port and name are filled from the node found by PLC code; the node ID itself is
            // passed to the add below.
            pTagStructure._ComID = _projectNodeManager.GetNodeCom(iNodeId);
            pTagStructure._NodeName = _projectNodeManager.GetNodeName(iNodeId);

            // false and 0 mean no undefined tag is replaced.
            retVal = _projectTagManager.AddTag(pTagStructure, pBlockStructure, iNodeId, piProductID, false, 0, true);   
        }

        /// <summary>
        /// Finds a tag with the same port, node ID, address, byte count, bit number and high/low
        /// flag, and returns its tag ID; returns -1 when none matches.
        /// </summary>
        public Int32 IsTagPreset(CommonConstants.Prizm3TagStructure pTagStructureNew, Int32 piNodeID)
        {
            CommonConstants.Prizm3TagStructure pTagStructure;
            ArrayList pTemTagInfo = new ArrayList();
            // The tag manager fills the local list through ref.
            _projectTagManager.GetTagList(ref pTemTagInfo);

            for (int iCnt = 0; iCnt < pTemTagInfo.Count; ++iCnt)
            {
                pTagStructure = (CommonConstants.Prizm3TagStructure)pTemTagInfo[iCnt];
                 // Port is taken from the node manager first, so the comparison uses the node's
                 // current port.
                 pTagStructure._ComID=_projectNodeManager.GetNodeCom(pTagStructure._NodeID);

                // Checked in order: port, then node ID, then the four address fields. The first
                // match in list order wins.
                if (pTagStructure._ComID == pTagStructureNew._ComID)
                {
                    // 3rd level --- ComId
                    if (pTagStructure._NodeID == pTagStructureNew._NodeID)
                    {
                        // 4th level - node id
                        if (pTagStructure._TagAddress == pTagStructureNew._TagAddress &&
                            pTagStructure._NoOfBytes == pTagStructureNew._NoOfBytes &&
                            pTagStructure._BitNumber == pTagStructureNew._BitNumber &&
                            pTagStructure._LowHigh == pTagStructureNew._LowHigh)
                            return pTagStructure._TagTagID;
                    }
                }
            }

            // No tag matched all conditions.
            return -1;
        }

        /// <summary>
        /// Block count and first block screen number come from the screen manager.
        /// </summary>
        public int GetTotalNumberOfBlocks()
        {
            return _projectScreenManager.GetTotalNumberOfBlocks();
        }

        public int GetFirstBlock_ScreenNumber()
        {
            return _projectScreenManager.GetFirstBlock_ScreenNumber();
        }

        /// <summary>
        /// Error list, header info and I/O allocation are all filled through ref; the bool comes
        /// from the screen manager.
        /// </summary>
        public bool Compile_Ladder(ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListIOAllocation)
        {
             return _projectScreenManager.Compile_Ladder(ref arrErrorList, ref objHeaderInfo, ref objListIOAllocation);
        }

        /// <summary>
        /// Optimisation result as reported by the screen manager.
        /// </summary>
        public bool Optimize_Ladder()
        {
            return _projectScreenManager.Optimize_Ladder();
        }

        /// <summary>
        /// OpType chooses insert or delete inside the screen manager.
        /// </summary>
        public void InsertDeleteRungLine(Int32 OpType, Int32 screenNumber)
        {
            _projectScreenManager.InsertDeleteRungLine(OpType, screenNumber);
        }

        public void SetFocusRungNumber(Int32 pScreenNumber, Int32 RungNO)
        {
            _projectScreenManager.SetFocusRungNumber(pScreenNumber, RungNO);
        }

        public void DuplicateLadderBlock(string pScreenName, int pScreenNumber, int pIndex)
        {
            _projectScreenManager.DuplicateLadderBlock(pScreenName, pScreenNumber, pIndex);
        }
      
        /// <summary>
        /// Fills objArraylist through ref with the tag addresses the screen manager reports for the
        /// given rectangle.
        /// </summary>
        public void GetTagAddressListForCommunication(int pScreenNumber, Rectangle rectClient, ref System.Collections.ArrayList objArraylist)
        {
            _projectScreenManager.GetTagAddressListForCommunication(pScreenNumber, rectClient, ref objArraylist);
        }

        public void Refresh_LadderInstruction_TagValue(Int32 pScreenNumber, Int32 Type, String TagAddress, Double TagValue)
        {
            _projectScreenManager.Refresh_LadderInstruction_TagValue(pScreenNumber, Type, TagAddress, TagValue);
        }

        public void Refresh_LadderInstruction_TagValueNew(Int32 pScreenNumber, Int32 Type, String TagAddress, Double TagValue, Rectangle objClientRect)
        {
            _projectScreenManager.Refresh_LadderInstruction_TagValueNew(pScreenNumber, Type, TagAddress, TagValue,objClientRect);
        }

        /// <summary>
        /// ShapeID and objArrayList are outputs through ref.
        /// </summary>
        public bool IsPointInObject(Int32 pScreenNumber, Point pt, ref Int32 ShapeID, ref ArrayList objArrayList)
        {
            return _projectScreenManager.IsPointInObject(pScreenNumber, pt,ref ShapeID,ref objArrayList);
        }

        public void GetLadderBlocksPrintInfo(ref ArrayList objArrayList)
        {
            _projectScreenManager.GetLadderBlocksPrintInfo(ref objArrayList);
        }

        public bool IsPageEmpty(Int32 ScreenNumber,Rectangle objRect)
        {
            return _projectScreenManager.IsPageEmpty(ScreenNumber, objRect);
        }

        public void GetLAdderNewPageHeight(Int32 ScreenNumber, Point ptEnd, ref Int32 PageHeight)
        {
            _projectScreenManager.GetLAdderNewPageHeight(ScreenNumber, ptEnd, ref PageHeight);
        }

        /// <summary>
        /// Name of the node whose PLC code is the HMI code.
        /// </summary>
        public string GetHMINodeName()
        {
            int iNodeId;
            byte LocalPLCcode = (byte)CommonConstants.PLC_INFO.PLC_HMI;
            // The ID from the PLC-code lookup is passed to GetNodeName as is.
            iNodeId = _projectNodeManager.GetNodeID(LocalPLCcode);
            return _projectNodeManager.GetNodeName(iNodeId);
        }
        
        /// <summary>
        /// Objects that lie in the given rectangle on the screen.
        /// </summary>
        public ArrayList GetObjectList_InRectangle(int pScreenNumber,Rectangle objRectArea)
        {
            return _projectScreenManager.GetObjectList_InRectangle(pScreenNumber, objRectArea);
        }

        public void GetRightClickedPt_LineRungRectArea(Int32 pScreenNumber, Int32 which, ref Rectangle objRect)
        {
            _projectScreenManager.GetRightClickedPt_LineRungRectArea(pScreenNumber, which, ref objRect);
        }
        public void GetSubroutineBlockNamesList(ref ArrayList prizmMDIBlockNameList)
        {
            _projectScreenManager.GetSubroutineBlockNamesList(ref prizmMDIBlockNameList);
        }
        /// <summary>
        /// Renames the target block in call instructions from the old name to the new one.
        /// </summary>
        public void Refresh_BlockNameIn_CallInstruction(string strOldBlockName, string strNewBlockName)
        {
            _projectScreenManager.Refresh_BlockNameIn_CallInstruction(strOldBlockName, strNewBlockName);
        }
        public void SetBlockNames_ForCallInstructions()
        {
            _projectScreenManager.SetBlockNames_ForCallInstructions();
        }
        public void GetMatching_OperandInfoList(Int32 ScreenNumber, Int32 Type, string str, ref ArrayList objList)
        {
            _projectScreenManager.GetMatching_OperandInfoList(ScreenNumber, Type, str, ref objList);
        }
        /// <summary>
        /// Replaces a matched string at position pos; the bool comes from the screen manager.
        /// </summary>
        public bool ReplaceString(Int32 ScreenNumber, Int32 Type, string str, string strReplace, Int32 pos)
        {
            return _projectScreenManager.ReplaceString(ScreenNumber, Type, str, strReplace, pos);
        }
        /// <summary>
        /// Checks whether a block with that name exists among the screens.
        /// </summary>
        public bool IsBlockNameDefined(string strBlockName)
        {
           return _projectScreenManager.IsBlockNameDefined(strBlockName);
        }

        public void CopyRungLine(Int32 pScreenNumber, Int32 Type)
        {
            _projectScreenManager.CopyRungLine(pScreenNumber, Type);
        }

        /// <summary>
        /// BlockName is filled through ref.
        /// </summary>
        public bool IsEndInstructionDefined(ref string BlockName)
        {
            return _projectScreenManager.IsEndInstructionDefined(ref BlockName);
        }

        /// <summary>
        /// Node details are appended to objList through ref.
        /// </summary>
        public void GetNodeDetails(ref ArrayList objList)
        {
            _projectNodeManager.GetNodeDetails(ref objList);
        }
        public void SetAssociatedScreenInfo(List<CommonConstants.AssociatedScreenInfo> pAssocScreenInfo)
        {
            _projectScreenManager.SetAssociatedScreenInfo(pAssocScreenInfo);
        }

        /// <summary>
        /// Edits the selected alarm; the previous bit number and button code go to the alarm
        /// manager with it.
        /// </summary>
        public AddAlarmTag EditAlarm(CommonConstants.AlarmInfo pobjAlarm, UInt32 pSelAlarmId, Int32 pPrevBitNo, int BtnClick)
        {
            return _projectAlarmManager.EditAlarm(pobjAlarm, pSelAlarmId, pPrevBitNo, BtnClick);
        }

        /// <summary>
        /// Update and Fill pass a language list to the alarm manager.
        /// </summary>
        public void UpdateAlarmLanguageList(List<CommonConstants.LanguageInformation> _almMngrLangList)
        {
            _projectAlarmManager.UpdateAlarmLanguageList(_almMngrLangList);
        }

        public void FillAlarmLanguageList(List<CommonConstants.LanguageInformation> _almMgrLangList)
        {
            _projectAlarmManager.FillAlarmLanguageList(_almMgrLangList);
        }

        /// <summary>
        /// Screen totals come from the screen manager.
        /// </summary>
        public Int32 GetTotalScreens()
        {
            return _projectScreenManager.GetTotalScreens();
        }

        //Count of Web Screens added to a project.
        public Int32 GetTotalWebScreens()
        {
            return _projectScreenManager.GetTotalWebScreens();
        }

        //Count of Email Screens added to a project.
        public Int32 GetTotalEmailScreens()
        {
            return _projectScreenManager.GetTotalEmailScreens();
        }

        /// <summary>
        /// Node names and node blocks as lists from the node manager.
        /// </summary>
        public ArrayList GetNodeNames()
        {
            return _projectNodeManager.GetNodeNames();
        }

        public ArrayList GetNodeBlockList()
        {
            return _projectNodeManager.GetNodeBlocks();
        }

        /// <summary>
        /// Each alignment, spacing, sizing and ordering command acts on the selection of the given
        /// screen in the screen manager.
        /// </summary>
        public void AlignLeft(int pScreenNumber)
        {
            _projectScreenManager.AlignLeft(pScreenNumber);
        }

        public void AlignRight(int pScreenNumber)
        {
            _projectScreenManager.AlignRight(pScreenNumber);
        }

        public void AlignTop(int pScreenNumber)
        {
            _projectScreenManager.AlignTop(pScreenNumber);
        }

        public void AlignBottom(int pScreenNumber)
        {
            _projectScreenManager.AlignBottom(pScreenNumber);
        }

        public void AlignMiddleHorizontally(int pScreenNumber)
        {
            _projectScreenManager.AlignMiddleHorizontally(pScreenNumber);
        }

        public void AlignMiddleVertically(int pScreenNumber)
        {
            _projectScreenManager.AlignMiddleVertically(pScreenNumber);
        }

        public void AlignMiddleHorizontallywrtShape(int pScreenNumber)
        {
            _projectScreenManager.AlignMiddleHorizontallywrtShape(pScreenNumber);
        }

        public void AlignMiddleVerticallywrtShape(int pScreenNumber)
        {
            _projectScreenManager.AlignMiddleVerticallywrtShape(pScreenNumber);
        }

        public void SpaceEvenHorizontally(int pScreenNumber)
        {
            _projectScreenManager.SpaceEvenHorizontally(pScreenNumber);
        }

        public void SpaceEvenVertically(int pScreenNumber)
        {
            _projectScreenManager.SpaceEvenVertically(pScreenNumber);
        }

        public void MakeEqualHeight(int pScreenNumber)
        {
            _projectScreenManager.MakeEqualHeight(pScreenNumber);
        }

        public void MakeEqualWidth(int pScreenNumber)
        {
            _projectScreenManager.MakeEqualWidth(pScreenNumber);
        }

        public void MakeEqualSize(int pScreenNumber)
        {
            _projectScreenManager.MakeEqualSize(pScreenNumber);
        }

        public void MoveForword(int pScreenNumber)
        {
            _projectScreenManager.MoveForword(pScreenNumber);
        }

        public void MoveBackword(int pScreenNumber)
        {
            _projectScreenManager.MoveBackword(pScreenNumber);
        }

        /// <summary>
        /// Communication structures for the nodes, built by the node manager.
        /// </summary>
        public ArrayList GetCommNodeInfo()
        {
            return _projectNodeManager.GetPrizmNodeCommStruct();
        }
        #endregion

        #region Drawing
        /// <summary>
        /// Mouse and key events for a screen are passed to the screen manager with the screen
        /// number.
        /// </summary>
        public void OnMouseMove(object sender, MouseEventArgs e, Int32 pScreenNumber,Form f)
        {
            _projectScreenManager.OnMouseMove(sender, e, pScreenNumber,f);
        }

        /// <summary>
        /// In drawing mode, looks for a stored default shape whose shape ID equals the object being
        /// drawn and passes it to the screen manager as a template. With no match, or outside
        /// drawing mode, the call carries no template.
        /// </summary>
        public void OnMouseDown(object sender, MouseEventArgs e, Int32 pScreenNumber, Form f)
        {
            bool blFound = false;
            // Only the DRAWING operation uses the default list.
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING)
            {
                // Stops at the first entry with a matching shape ID; UseAsDefault keeps at most
                // one entry per ID.
                for (int iAllocIndex = 0; iAllocIndex < _projectUseDefaultList.Count; iAllocIndex++)
                {
                    if (_projectUseDefaultList[iAllocIndex]._shapeID == CommonConstants.DRAWOBJECT)
                    {
                        // The stored shape is passed with the event as a template.
                        _projectScreenManager.OnMouseDown(sender, e, pScreenNumber, f, _projectUseDefaultList[iAllocIndex]);
                        blFound = true;
                        break;
                    }
                }
                // A drawing type without a stored default gets the plain overload.
                if (!blFound)
                    _projectScreenManager.OnMouseDown(sender, e, pScreenNumber, f);
            }
            else
                _projectScreenManager.OnMouseDown(sender, e, pScreenNumber, f);
        }

        public void OnMouseUp(object sender, MouseEventArgs e, Int32 pScreenNumber)
        {
            _projectScreenManager.OnMouseUp(sender, e, pScreenNumber);

        }

        /// <summary>
        /// The bool comes from the screen manager's key-up handling.
        /// </summary>
        public bool ScreenKeyUp(KeyEventArgs e,Int32 pScreenNumber)
        {
            return _projectScreenManager.ScreenKeyUp(e, pScreenNumber);
        }

        public void ScreenKeyDown(KeyEventArgs e, Int32 pScreenNumber)
        {
             _projectScreenManager.ScreenKeyDown(e, pScreenNumber);
        }

        public void ScreenDoubleClick(object pSender,Int32 pScreenNumber)
        {
            _projectScreenManager.ScreenDoubleClick(pSender, pScreenNumber);
        }

        public void ScreenDragEnter(DragEventArgs e,Int32 pScreenNumber)
        {
            _projectScreenManager.ScreenDragEnter(e, pScreenNumber);
        }

        public void ScreenDragDrop(DragEventArgs e,Int32 pScreenNumber)
        {
            _projectScreenManager.ScreenDragDrop(e, pScreenNumber);
        }

        /// <summary>
        /// Draws a screen's shapes on the given Graphics.
        /// </summary>
        public void DrawShapes(Graphics pG, Int32 pScreenNumber,Form pFormObject)
        {
            _projectScreenManager.DrawShapes(pG, pScreenNumber, pFormObject);
        }

        /// <summary>
        /// Overload that also passes a list of associated IDs to draw in preview.
        /// </summary>
        public void DrawShapes(Graphics pG, Int32 pScreenNumber, List<uint> pPreviewAssociatedList, Form pFormObject)
        {
            _projectScreenManager.DrawShapes(pG, pScreenNumber, pPreviewAssociatedList, pFormObject);
        }
        
        /// <summary>
        /// Moves the selection to the front or to the back on the given screen.
        /// </summary>
        public void MoveToFront(Int32 pScreenNumber)
        {
            _projectScreenManager.MoveToFront(pScreenNumber);
        }

        public void SendToBack(Int32 pScreenNumber)
        {
            _projectScreenManager.SendToBack(pScreenNumber);
        }
        #endregion

        #region Nodes and Tags

        /// <summary>
        /// Updates one node by name; the AddNode result is passed back.
        /// </summary>
        public AddNode UpdateNode(string pstrNodeName, CommonConstants.NodeInfo pNodeInfo)
        {
            return _projectNodeManager.UpdateNode(pstrNodeName, pNodeInfo);
        }

        /// <summary>
        /// Applies the node info to every node on the same port as the named node.
        /// </summary>
        public AddNode UpdateAllNodeOnSamePort(string pstrNodeName, CommonConstants.NodeInfo pNodeInfo)
        {
            return _projectNodeManager.UpdateAllNodeOnSamePort(pstrNodeName, pNodeInfo);
        }

        /// <summary>
        /// Removes the node from the node manager only.
        /// </summary>
        public void DeleteNode(string pstrNodeName)
        {
            _projectNodeManager.DeleteNode(pstrNodeName);
        }

        /// <summary>
        /// Besides the node manager, also removes the port's entry from the universal serial driver
        /// manager.
        /// </summary>
        public void DeleteNode(string pstrNodeName, byte pbtPort)
        {
            _projectNodeManager.DeleteNode(pstrNodeName, pbtPort);
            // Keyed by port, not by node name.
            _projectUniversalSerDriverManager.DeleteNode(pbtPort);
        }

        //Task 230 - To replace a Node
        public void ReplaceNode(string pstrNodeName, CommonConstants.NodeInfo pNodeInfo)
        {
            // Project type goes to the node manager with the replacement info.
            _projectNodeManager.ReplaceNode(_projectType, pstrNodeName, pNodeInfo);
        }

        /// <summary>
        /// Brush type and value are applied to the selection of the screen.
        /// </summary>
        public void FillPattern(BrushType pBrushType, object pBrushValue, int pScreenNumber)
        {
            _projectScreenManager.FillPattern(pBrushType, pBrushValue, pScreenNumber);
        }

        /// <summary>
        /// Protocols and model names come from the node manager.
        /// </summary>
        public ArrayList GetProtocol()
        {
            return _projectNodeManager.GetNodeProtocol();
        }
        
        public ArrayList GetModelNames()
        {
            return _projectNodeManager.GetNodeModel();
        }


        /// <summary>
        /// Checks the address among the tags of the node named in pTagStructure.
        /// </summary>
        public bool IsTagAddressPresent(string pstrTagAddress, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            //ComId will be of Node based
            Int32 iNodeId = _projectNodeManager.GetNodeID(pTagStructure._NodeName);

            // The node ID is looked up from the name in the structure; port and other fields are
            // left to the tag manager.
            return _projectTagManager.IsTagAddressPresent(pstrTagAddress, iNodeId, pTagStructure);
        }

        /// <summary>
        /// Name check across all tags.
        /// </summary>
        public bool IsTagNamePresent(string pstrTagName)
        {
            return _projectTagManager.IsTagNamePresent(pstrTagName);
        }

        /// <summary>
        /// Same copy as GetTagInfo, but the source is GetTagInfo_OldApps and the tag group, export,
        /// prefix, structure and publish/subscribe fields are not copied.
        /// </summary>
        public ArrayList GetTagInfo_download()
        {
            ArrayList arrTemp = new ArrayList();
            ArrayList tagInfoList = new ArrayList();
            // Source list for this copy.
            tagInfoList = _projectTagManager.GetTagInfo_OldApps();
            for (int index = 0; index < tagInfoList.Count; index++)
            {
                CommonConstants.Prizm3TagStructure tag;
                tag = new CommonConstants.Prizm3TagStructure();
                tag._BitNumber = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._BitNumber;
                tag._TagName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagName;
                tag._TagAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagAddress;
                tag._NoOfBytes = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NoOfBytes;
                tag._NodeName = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeName;
                tag._LowHigh = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._LowHigh;
                tag._IsTagSystem = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagSystem;
                tag._IsTagUsed = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsTagUsed;
                // Node name, port and PLC code are looked up again by node ID, as in the other
                // copies.
                tag._NodeName = GetNodeName(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._ComID = GetNodeComID(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._PLCCode = GetNodePLCCode(((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID);
                tag._ReadWrite = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ReadWrite;
                tag._TagBy = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagBy;
                tag._TagType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagType;
                tag._TagValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagValue;
                tag._TagTagID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._TagTagID;
                tag._NodeID = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._NodeID;

                tag._StratonDataType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataType;
                tag._StratonBlockType = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonBlockType;
                tag._StratonInitialValue = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonInitialValue;
                tag._StratonDataTypeStringLength = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StratonDataTypeStringLength;
                tag._IsExpansionTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsExpansionTag;
                tag._IsRetentiveRegister = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsRetentiveRegister;
                tag._slotNo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._slotNo;
                tag._nativePrefix = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativePrefix;
                tag._nativeAddrVal = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddrVal;
                tag._nativeAddress = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._nativeAddress;
                tag._IsNodeStatusTag = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._IsNodeStatusTag;
                tag._StatusNodePort = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodePort;
                tag._StatusNodeAddr = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._StatusNodeAddr;
                tag._Dimension = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._Dimension;
                tag._ArrTagInfo = ((CommonConstants.Prizm3TagStructure)tagInfoList[index])._ArrTagInfo;
                arrTemp.Add(tag);
            }

            tagInfoList.Clear();
            tagInfoList = null;

            return arrTemp;
        }

        /// <summary>
        /// Takes no argument; which tags are removed is up to the tag manager.
        /// </summary>
        public void DeleteTag()
        {
            _projectTagManager.DeleteTag();
        }

        public void BreakGroup(Int32 piScreenNumber)
        {
            _projectScreenManager.BreakGroup(piScreenNumber);
        }

        /// <summary>
        /// Two flags choose add or clear, and clear-all.
        /// </summary>
        public void AddClearBookmark(Int32 piScreenNumber, bool blAddOrClearBookmark, bool blClearAllBookmarkFlag)
        {
            _projectScreenManager.AddClearBookmark(piScreenNumber, blAddOrClearBookmark, blClearAllBookmarkFlag);
        }

        /// <summary>
        /// Names of screens associated with tags.
        /// </summary>
        public ArrayList GetTagAssociatedScreenNames()
        {
            return _projectScreenManager.GetTagAssociatedScreenNames();
        }

        /// <summary>
        /// Tags of one screen: unique tag IDs by screen name, then tag info for those IDs.
        /// </summary>
        public ArrayList GetScreenTagInformation(string pstrScreenName)
        {
            ArrayList arrTagIdsList = new ArrayList();
            ArrayList TagInfoList = new ArrayList();
            // The empty lists made above are replaced by these results.
            arrTagIdsList = _projectScreenManager.GetUniqueTagIDList(pstrScreenName);
            TagInfoList = _projectTagManager.GetTagInformation(arrTagIdsList);

            return TagInfoList;
        }

        /// <summary>
        /// Same steps over all screens.
        /// </summary>
        public ArrayList GetScreenTagInformation()
        {
            ArrayList arrTagIdsList = new ArrayList();
            ArrayList TagInfoList = new ArrayList();
            arrTagIdsList = _projectScreenManager.GetUniqueTagIDList();
            TagInfoList = _projectTagManager.GetTagInformation(arrTagIdsList);

            return TagInfoList;
        }

        public ArrayList GetScreenObjectList(string pstrScreenName)
        {
            return _projectScreenManager.GetObjectList(pstrScreenName);
        }

        public Int32 GetScreenObjectCount(string pstrScreenName)
        {
            return _projectScreenManager.GetObjectCount(pstrScreenName);
        }

        /// <summary>
        /// Narrows the lookup to one named object on a named screen.
        /// </summary>
        public ArrayList GetObjectTagInformation(string pstrScreenName, string pstrObjectName)
        {
            ArrayList arrTagIdsList = new ArrayList();
            ArrayList TagInfoList = new ArrayList();
            arrTagIdsList = _projectScreenManager.GetUniqueTagIDList(pstrScreenName, pstrObjectName);
            TagInfoList = _projectTagManager.GetTagInformation(arrTagIdsList);

            return TagInfoList;
        }

        /// <summary>
        /// Name presence check in the node manager.
        /// </summary>
        public bool IsNodeNamePresent(string pstrNodename)
        {
            return _projectNodeManager.IsNodeNamePresent(pstrNodename);
        }

        /// <summary>
        /// The open screen numbers are stored by the screen manager and returned by
        /// GetOpenScreenList.
        /// </summary>
        public void  SetOpenScreenList(int[] pOpenScreenList)
        {
            _projectScreenManager.SetOpenScreenList(pOpenScreenList);
        }

        public int[] GetOpenScreenList()
        {
            return _projectScreenManager.GetOpenScreenList();
        }

        // corresponding to the Tag Address

        public Int32 GetTagID(string pstrTagAddress)
        {
            // Address-based lookup, the same one the alarm address callback uses.
            return _projectTagManager.GetTagID(pstrTagAddress);
        }

        /// <summary>
        /// Same check the screen manager reaches through its tag-ID callback.
        /// </summary>
        public bool IsTagIdPresent(Int32 Tagid)
        {
            return _projectTagManager.IsTagIdPresent(Tagid);
        }
        /// <summary>
        /// Overload whose result also depends on ladder operand info.
        /// </summary>
        public Int32 GetTagID(string pstrTagAddress, CommonConstants.LadderOperandInfo objOperandInfo)
        {
            return _projectTagManager.GetTagID(pstrTagAddress, objOperandInfo);
        }

        public Int32 GetTagIDByTagName(string pstrTagName)
        {
            return _projectTagManager.GetTagIDByTagName(pstrTagName);
        }

        /// <summary>
        /// Name lookup through the tag manager's animation variant.
        /// </summary>
        public Int32 GetTagIDByTagNameForAnimation(string pstrTagName)
        {
            return _projectTagManager.GetTagIDByTagNameforAnimation(pstrTagName);
        }

        /// <summary>
        /// Returns the structure the tag manager gives back after adding the undefined tag.
        /// </summary>
        public CommonConstants.Prizm3TagStructure AddUndefinedTags(CommonConstants.Prizm3TagStructure objTagInfo)
        {
            return _projectTagManager.AddUndefinedTag(objTagInfo);
        }

        /// <summary>
        /// Undefined tags as kept by the tag manager.
        /// </summary>
        public ArrayList GetUndefinedTagList()
        {
            return _projectTagManager.GetUndefinedTagList();
        }

        /// <summary>
        /// Renames a screen through the screen manager.
        /// </summary>
        public void UpdateScreenName(string pstrOldScreenName, string pstrNewScreenName)
        {
            _projectScreenManager.UpdateScreenName(pstrOldScreenName, pstrNewScreenName);
        }

        public List<Int32> GetNodeIDList()
        {
            return _projectNodeManager.GetNodeIDList();
        }

        /// <summary>
        /// Node IDs for the given names.
        /// </summary>
        public List<int> GetNodeIDList(List<string> pNodeNames)
        {
            return _projectNodeManager.GetNodeIDList(pNodeNames); 
        }
        public Int32 GetNodeID(string pstrNodeName)
        {
            return _projectNodeManager.GetNodeID(pstrNodeName);
        }

        /// <summary>
        /// Looks a node up by PLC code instead of by name.
        /// </summary>
        public Int32 GetNodeID(byte pbtPlcCode)
        {
            return _projectNodeManager.GetNodeID(pbtPlcCode);
        }

        /// <summary>
        /// Font change with a font kind byte.
        /// </summary>
        public void ChangeFont(Font pobjFont, byte pbtShapeFont)
        {
            _projectScreenManager.ChangeFont(pobjFont, pbtShapeFont);
        }

        /// <summary>
        /// Use as Default Implementation
        /// </summary>
        /// <param name="iActiveScreenNumber"></param>
        public void UseAsDefault(int iActiveScreenNumber)
        {
            // Stores the selected shape as the default for its shape ID in _projectUseDefaultList,
            // replacing an earlier entry with the same ID; OnMouseDown uses these defaults when
            // drawing.
            bool blFound = false;
            // With nothing selected the method returns without changing the list.
            Shape pShape = _projectScreenManager.GetSelectedShape();
            if (pShape != null)
            {
                // Polygon and polyline groups are made permanent and rebuilt before being stored,
                // and only while an active screen is set (not -1).
                if (pShape._shapeID == DrawingObjects.GROUP)
                    if (((Group)pShape).IsPolyGonGroup || ((Group)pShape).IsPolyLineGroup)
                        if (CommonConstants.iActiveScreenNumber != -1)
                        {
                            ((Group)pShape).IsTempGroup = false;
                            // Breaking and regrouping happen on the global active screen, not on
                            // iActiveScreenNumber.
                            BreakGroup(CommonConstants.iActiveScreenNumber);
                            // Taken after the break and before regrouping, so the shape stored
                            // below is this selection.
                            pShape = _projectScreenManager.GetSelectedShape();
                            MakeGroup(CommonConstants.iActiveScreenNumber);
                        }
                // Linear search by shape ID over the stored defaults.
                for (int iAllocIndex = 0; iAllocIndex < _projectUseDefaultList.Count; iAllocIndex++)
                {
                    if (_projectUseDefaultList[iAllocIndex]._shapeID == pShape._shapeID)
                    {
                        // Replaced in place, so the entry keeps its position in the list.
                        _projectUseDefaultList.RemoveAt(iAllocIndex);
                        _projectUseDefaultList.Insert(iAllocIndex, pShape);
                        blFound = true;
                        break;
                    }
                }
                // Appended only when no entry has this shape ID, so the list holds at most one
                // default per ID.
                if (!blFound)
                    _projectUseDefaultList.Add(pShape);
            }
        }

        /// <summary>
        /// Restore Default Function
        /// </summary>
        /// <param name="ActiveScreenNumber"></param>
        public void RestoreDefault(int ActiveScreenNumber)
        {
            // Removes the stored default whose shape ID matches the selected shape; with nothing
            // selected, or no match, the list is unchanged.
            Shape pShapeNew = _projectScreenManager.GetSelectedShape();
            if (pShapeNew != null)
            {
                for (int iAllocIndex = 0; iAllocIndex < _projectUseDefaultList.Count; iAllocIndex++)
                {
                    // Only the first match is removed, which is enough because UseAsDefault keeps
                    // one per ID.
                    if (_projectUseDefaultList[iAllocIndex]._shapeID == pShapeNew._shapeID)
                    {
                        _projectUseDefaultList.RemoveAt(iAllocIndex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Name, port and PLC code helpers used by the tag copy methods, each by node ID.
        /// </summary>
        private string GetNodeName(int piNodeID)
        {
            return _projectNodeManager.GetNodeName(piNodeID);
        }

        private Int32 GetNodeComID(Int32 piNodeID)
        {
            return _projectNodeManager.GetNodeCom(piNodeID);
        }

        private Int32 GetNodePLCCode(Int32 piNodeID)
        {
            return _projectNodeManager.GetNodePLCCode(piNodeID);
        }

        /// <summary>
        /// Handler for the screen manager's read-screen-blocks event; returns 0 and does not read
        /// from pFileStream.
        /// </summary>
        private int _projectScreenManager__screenmanagerReadScreenBlocks(FileStream pFileStream)
        {
            return 0;
        }

        /// <summary>
        /// Fills the name and address of a tag into the caller's strings through ref.
        /// </summary>
        private void _projectScreenManager__getTagAdderessandNameFromTagId(Int32 piTagId,ref string pstrTagName,ref string pstrTagAdderess)
        {
            _projectTagManager.GetTagAdderessandNameFromTagId(piTagId,ref pstrTagName,ref pstrTagAdderess);
        }
        #endregion
        #region VARIABLES

        /// <summary>
        /// Managers created in the constructor; protected, so derived classes use them directly.
        /// </summary>
        protected NodeManager _projectNodeManager;
        protected ScreenManager _projectScreenManager;
        /// <summary>
        /// Shared by the callbacks of the screen manager, alarm manager and data loggers.
        /// </summary>
        protected TagManager _projectTagManager;
		/// <summary>
		/// Its DirtyFlag is checked by IsProjectFlagDirty and cleared by ResetDirtyFlag.
		/// </summary>
		protected AccessLvlUserMGR _accessLvlUserMgr;
        protected AlarmManager _projectAlarmManager;
        protected EmailManager _projectEmailManager; //E-Mail varaible holder
        /// <summary>
        /// Internal rather than protected, so it is visible across the assembly.
        /// </summary>
        internal TarCreation _projectTar;
        protected DataLogger _projectDataLogger;
        protected DataLoggerExternal _projectDataLoggerExternal;
        protected DataLoggerQT _projectDataLoggerQT;
        /// <summary>
        /// Created after the project ID is taken; DeleteNode by port also removes its entry.
        /// </summary>
        protected UniversalSerialDriverManager _projectUniversalSerDriverManager;
        protected FTPConfig _projectFTPConfig;
        protected FTPHostConfig _projectFTPHostConfig;
        protected MQTTBrokerConfig _projectMQTTBrokerConfig;

        /// <summary>
        /// Title, author and password start empty; date, time and description start null.
        /// </summary>
        protected string _projectTitle = "";
        protected string _projectAuthor = "";
        protected string _projectPassword = "";
        protected string _projectDateLastEdited;
        protected string _projectTimeLastEdited;
        protected string _projectDescription;
        /// <summary>
        /// Starting values for colour support and pattern support.
        /// </summary>
        protected Int32 _projectColorSupported = 0;
        protected Boolean _projectPatternSupported = false;
        /// <summary>
        /// Assigned from the static _projectCount in the constructor.
        /// </summary>
        protected int _projectID;
        ArrayList _object = new ArrayList();
        /// <summary>
        /// A new instance counts as new and not being edited.
        /// </summary>
        bool _newProject = true;
        bool _editProject = false;
        /// <summary>
        /// Invalid until set through Projecttype.
        /// </summary>
        ProjectType _projectType = ProjectType.Invalid;
        /// <summary>
        /// Backing field of DirtyFlag; SaveLanguageList also writes it directly.
        /// </summary>
        bool _projectDirtyFlag = false;
        /// <summary>
        /// Set to an empty list in the constructor.
        /// </summary>
        ArrayList _projectUndefinedTags;
        /// <summary>
        /// Returned as is by GetLanguageList and GetImportedLanguageList.
        /// </summary>
        protected List<CommonConstants.LanguageInformation> _projectLanguageInfoList = new List<CommonConstants.LanguageInformation>();

        // Program Shape Use As Default Information
        protected List<Shape> _projectUseDefaultList = new List<Shape>();
        
        // Increment this count on creation of project
        static Int32 _projectCount = 0;
        #endregion
    }       
}
