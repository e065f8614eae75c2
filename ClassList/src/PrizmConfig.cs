/*
 * Loads a product XML configuration file and exposes its device model list, its recent-project
 * list and a splash-screen bitmap name. The constructor resolves the file path first, and
 * ReadConfigFile then walks the document once with a forward-only reader, handing the reader to a
 * section reader whenever it reaches ModelData, ProjectData or initdata. The section readers fill
 * fixed-size arrays that the getters later copy into ArrayLists. AddNewProject does not touch
 * those arrays; it edits the recent-project table in the shared
 * CommonConstants.dsRecentProjectsData DataSet.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Data;

namespace ClassList
{
    public class PrizmConfig
    {

        public const string XML_NAME_TAG = "Name";
        public const string XML_PATH_TAG = "Path";
        public const string XML_MODEL_TAG = "model";
        public const string XML_BMP_NAME_TAG = "BMPFile";
        public const string XML_PROJCET_TAG = "Project";
        public const string XML_INITDATA_TAG = "initdata";
        public const string XML_PROJCET_DATA_TAG = "ProjectData";
        public const string XML_SPLASHSCREEN_TAG = "SplashScreen";
        public const string XML_PLC_MODEL_DATA_TAG = "ModelData";
        private const string XML_PRODUCT_TAG = "Product";

        public const Int32 MAX_NO_OF_MODEL = 30;
        public const Int32 MAX_NO_RECENT_PROJ = 4;
        /// <summary>
        /// Number of reader nodes skipped past the node whose text is SplashScreen before the
        /// bitmap name is taken.
        /// </summary>
        public const Int32 EMPTY_TAGS = 4;

        //Error declarations
        public const string ERR_ERROR = "ERROR";
        public const string ERR_XML_FILE_NOT_FOUND = "Cannot Find PrizmConfig XML File";

        /// <summary>
        /// Holds the full resolved path after a successful checkFilePath, and an empty string after
        /// a failed one.
        /// </summary>
        private string _configFilePath;
        private string _configSplashBMP;
        /// <summary>
        /// Recent projects as read from the file, in file order, at most MAX_NO_RECENT_PROJ of
        /// them; Name is the project name and Value is its path.
        /// </summary>
        private Config[] _configRecentProj = new Config[MAX_NO_RECENT_PROJ];
        /// <summary>
        /// Model slots filled in document order; Name is the model name and Value is its bitmap
        /// file.
        /// </summary>
        private Config[] _configPrizmModelInfo = new Config[MAX_NO_OF_MODEL];

        public PrizmConfig(string ConfigFileName)
        {

            // The file must exist before any reading starts; otherwise construction fails with
            // FileLoadException carrying the requested name.
            if (checkFilePath(ConfigFileName) == 0)
            {
                ReadConfigFile();
                GetPrizmModelInfo();
            }
            else
            {
                throw new FileLoadException(ERR_XML_FILE_NOT_FOUND, ConfigFileName);
            }
        }

        ~PrizmConfig()
        {
         
            _configPrizmModelInfo = null;
            _configRecentProj     = null;
        }
        /***********************************************************
        * 	checkFilePath()
        *   Description:- This  function checks program existns in
        *                 current directory or subdirectory
        * 	Inpute:	configFileName  - input configFileName file path
        * 	Return:	-1 if the file is not found or 0 if it exists
        ************************************************************/
        private Int32 checkFilePath(String configFileName)
        {
            // A name containing ":\" counts as absolute and is used as is; any other name is
            // appended to the current directory with a backslash, so "PrizmConfig.xml" under a
            // working folder "D:\App" becomes "D:\App\PrizmConfig.xml".
            string FilePath = Directory.GetCurrentDirectory();
            if (configFileName.IndexOf(":\\") >= 0)
            {
                _configFilePath = configFileName;
                FilePath = configFileName;
            }
            else
            {
                _configFilePath = configFileName;
                FilePath = FilePath + "\\" + configFileName;
            }
            if (File.Exists(FilePath))
            {
                _configFilePath = FilePath;
                return 0;
            }
            else
            {
                _configFilePath = "";
                return -1;
            }
        }

        private void ReadPlcModelData(XmlTextReader textRead)
        {
            int index = 0;
            bool _ReadStatus = true;

            while (_ReadStatus)
            {
                _ReadStatus = textRead.Read();

                // Closing tags are skipped, so a closing model or BMPFile tag cannot start or
                // finish a slot.
                if (XmlNodeType.EndElement != textRead.NodeType)
                {
                    if (textRead.Name == XML_MODEL_TAG)
                    {
                        // A model node clears the current slot, and the value of the node right
                        // after it is stored as the name. The index only advances on BMPFile, so
                        // each slot is closed by its BMPFile entry.
                        _configPrizmModelInfo[index] = default(Config);
                        _ReadStatus = textRead.Read();
                        _configPrizmModelInfo[index].Name = textRead.Value.ToString();
                    }
                    else if (textRead.Name == XML_BMP_NAME_TAG)
                    {
                        _ReadStatus = textRead.Read();
                        _configPrizmModelInfo[index++].Value = textRead.Value;
                    }
                    // Reading stops at a ProjectData node, leaving the reader on it so the
                    // caller's ProjectData check, which runs next in the same loop pass, picks it
                    // up.
                    if (textRead.Name == XML_PROJCET_DATA_TAG)
                        break;
                }
            }
        }

        private void ReadRecentPtojectData(XmlTextReader textRead)
        {
            bool _ReadStatus = true;
            int index = 0;
            // This loop has no break and runs to the end of the document, so anything after
            // ProjectData, including initdata, is never seen by the caller.
            while (_ReadStatus)
            {
                _ReadStatus = textRead.Read();
                if (XmlNodeType.EndElement != textRead.NodeType)
                {
                    // Project and Path entries beyond the fourth are ignored because of the index
                    // guard. The Path entry's value completes the slot and moves on to the next
                    // one.
                    if ((textRead.Name == XML_PROJCET_TAG) && (index < MAX_NO_RECENT_PROJ))
                    {
                        _configRecentProj[index] = default(Config);
                        _ReadStatus = textRead.Read();
                        _configRecentProj[index].Name = textRead.Value.ToString();
                    }
                    else if ((textRead.Name == XML_PATH_TAG) && (index < MAX_NO_RECENT_PROJ))
                    {
                        _ReadStatus = textRead.Read();
                        _configRecentProj[index++].Value = textRead.Value;
                    }
                }
            }

        }

        private void ReadSplashScreenBMP(XmlTextReader textRead)
        {
            bool _ReadStatus = true;
            bool _readNameFlag = true;

            while (_ReadStatus)
            {
                _ReadStatus = textRead.Read();
                // Because the name flag starts true, the loop in effect stops at the first node
                // whose value is SplashScreen, or at the end of the document if there is none.
                if (textRead.Name == XML_NAME_TAG)
                    _readNameFlag = true;
                if ((textRead.Value == XML_SPLASHSCREEN_TAG) && (_readNameFlag == true))
                {
                    break;
                }
            }
            // After the match, the reader moves EMPTY_TAGS (4) more nodes, and the value of the
            // node it lands on becomes the splash bitmap name.
            for (int i = 0; i < EMPTY_TAGS; i++)
                _ReadStatus = textRead.Read();
            _configSplashBMP = textRead.Value;
        }
        /***********************************************************
        * 	ReadConfigFile()
        *   Description:- This  function reads contents of PrizmConfig
        *                 as xml file. Interested nodes are stored in an 
        *                 internal structue
        ************************************************************/
        // <Product Name="Prizm Plc">
        //     <AGENT Name="EV3Agent">
        //         <ModelData>
        //             <model>
        //                 <Name>EV3Morocolour</Name>
        //                 <BMPFile>morocolour_padded.bmp</BMPFile>
        //             </model>
        //         </ModelData>
        //     </AGENT>
        //     <Project>
        //         <ProjectData>
        //             <Project>
        //                 <Name>Project_238ACF</Name>
        //             </Project>
        //             <Path>E:\HMI\EV3_Agent\Project_238ACF_28.10.11\Project_238ACF.xml</Path>
        //         </ProjectData>
        //     </Project>
        // </Product>
        private void ReadConfigFile()
        {
            bool _readModelsFlag = true;
            bool _readProjFlag = true;
            bool _readInittDataFlag = true;
            bool _ReadStatus = true;

            String configXMLFilePath = _configFilePath;
            FileStream fileStreamToRead = new FileStream(configXMLFilePath, FileMode.Open);

            XmlTextReader textRead = new XmlTextReader(fileStreamToRead);
            // Setting the resolver to null stops the reader from fetching external resources
            // referenced by the document.
            textRead.XmlResolver = null;
            while (_ReadStatus)
            {
                _ReadStatus = textRead.Read();
                // Each section is read at most once, guarded by its flag. The ModelData check
                // comes before the ProjectData check so that the ProjectData node on which
                // ReadPlcModelData stops is handled in the same pass.
                if ((textRead.Name == XML_PLC_MODEL_DATA_TAG) && (_readModelsFlag == true))
                {
                    ReadPlcModelData(textRead);
                    _readModelsFlag = false;
                }
                if ((textRead.Name == XML_PROJCET_DATA_TAG) && (_readProjFlag == true))
                {
                    ReadRecentPtojectData(textRead);
                    _readProjFlag = false;
                }
                if ((textRead.Name == XML_INITDATA_TAG) && (_readInittDataFlag == true))
                {
                    ReadSplashScreenBMP(textRead);
                    _readInittDataFlag = false;
                }
            }
            // The stream is closed only after the whole document has been read.
            fileStreamToRead.Close();
            fileStreamToRead = null;
            textRead = null;
        }
        public void AddNewProject(string projName, string projPath, string pstrProduct, bool blCloseApplication)
        {
            DataRow drRecenctProject;
            string strRecentPath = "";
            Int32 arrrayLength = 0;
            string pstrXMLFilePath = _configFilePath;
            // The recent-projects table is created on first use with the columns Project, Path and
            // Product, in that order, which is why the search below reads ItemArray[1] as the
            // path.
            if (!CommonConstants.dsRecentProjectsData.Tables.Contains(XML_PROJCET_DATA_TAG))
            {
                DataTable tblPrjctRecentData = new DataTable(XML_PROJCET_DATA_TAG);
                tblPrjctRecentData.Columns.Add(XML_PROJCET_TAG);
                tblPrjctRecentData.Columns.Add(XML_PATH_TAG);
                tblPrjctRecentData.Columns.Add(XML_PRODUCT_TAG);
                CommonConstants.dsRecentProjectsData.Tables.Add(tblPrjctRecentData);
            }

            arrrayLength = CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.Count;

            // Remove the existing File name and prjct data from the list
            Int32 existingFileArrayPos = 0;
            Int32 existingFileExist = 0;
            // The search looks for the first row whose path equals projPath exactly;
            // existingFileArrayPos then holds that row's index.
            while (existingFileArrayPos < arrrayLength)
            {
                if ((projPath.Equals(CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows[existingFileArrayPos].ItemArray[1].ToString())))
                {
                    strRecentPath = CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows[existingFileArrayPos].ItemArray[1].ToString();
                    if (String.Compare(projPath, strRecentPath, true) == 0)
                    {
                        existingFileExist = 1;
                        break;
                    }
                }
                existingFileArrayPos++;
            }

            // A repeated path is moved to the front rather than duplicated. A new path instead
            // drops the last row once the table holds MAX_NO_RECENT_PROJ rows. For example, rows
            // A,B,C,D plus a new E give E,A,B,C, and adding B again then gives B,E,A,C.
            if (1 == existingFileExist)
            {
                CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.RemoveAt(existingFileArrayPos);
            }
            else
            {
                if (CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.Count >= MAX_NO_RECENT_PROJ)
                {
                    // Remove last prjct data from DataSet befor addind new data
                    CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.RemoveAt(CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.Count - 1);
                }
            }
            // add new prjct data at begining  
            drRecenctProject = CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].NewRow();
            drRecenctProject[XML_PROJCET_TAG] = projName;
            drRecenctProject[XML_PATH_TAG] = projPath;
            drRecenctProject[XML_PRODUCT_TAG] = pstrProduct;
            // Inserting at 0 keeps the table ordered from newest to oldest. Only the shared
            // DataSet changes; _configRecentProj and the file stay as they were.
            CommonConstants.dsRecentProjectsData.Tables[XML_PROJCET_DATA_TAG].Rows.InsertAt(drRecenctProject, 0);
        }
        public Config[] GetPrizmModelInfo()
        {
            return _configPrizmModelInfo;
        }

        public string GetSplashScreenBMP()
        {
            return _configSplashBMP;
        }
        public ArrayList GetPrizmEv3Models()
        {
            ArrayList ev3Models = new ArrayList();
            // A fixed 16 of the 30 slots are read, whatever number of models the file actually
            // supplied.
            for (int i = 0; i < 16; i++)
            {
                ev3Models.Add(((Config)_configPrizmModelInfo.GetValue(i)).Name);
            }
            return ev3Models;
        }
        public ArrayList GetPrizmEv3ModelBMPList()
        {
            ArrayList plcNameBMP = new ArrayList();
            // Uses the same 16 slots as GetPrizmEv3Models, so bitmap i belongs to model name i.
            for (int i = 0; i < 16; i++)
            {
                plcNameBMP.Add(((Config)_configPrizmModelInfo.GetValue(i)).Value);
            }
            return plcNameBMP;
        }
        public ArrayList GetRecentFileName()
        {
            ArrayList recentProjName = new ArrayList();
            // Walks from the last slot back to the first and skips slots with no name, so file
            // order P1,P2 comes out as P2,P1.
            for (Int32 recentIndex = _configRecentProj.Length - 1; recentIndex >= 0; recentIndex--)
                if (_configRecentProj[recentIndex].Name != null)
                    recentProjName.Add(((Config)_configRecentProj.GetValue(recentIndex)).Name);
            return recentProjName;
        }
        public ArrayList GetRecentProjectPaths()
        {
            ArrayList recentPrjctPath = new ArrayList();
            // Uses the same reverse walk and null-name filter as GetRecentFileName, so the paths
            // line up with the names index for index.
            for (Int32 recentIndex = _configRecentProj.Length - 1; recentIndex >= 0; recentIndex--)
                if (_configRecentProj[recentIndex].Name != null)
                    recentPrjctPath.Add(((Config)_configRecentProj.GetValue(recentIndex)).Value);
            return recentPrjctPath;
        }

        public ArrayList GetLastModifiedDateTimeList()
        {
            ArrayList recentPrjctDateTime = new ArrayList();
            // Reads each listed project file's last-write time, in the same reverse order as the
            // name and path lists.
            for (Int32 recentIndex = _configRecentProj.Length - 1; recentIndex >= 0; recentIndex--)
                if (_configRecentProj[recentIndex].Name != null)
                    recentPrjctDateTime.Add(System.IO.File.GetLastWriteTime(((Config)_configRecentProj.GetValue(recentIndex)).Value.ToString()));
            return recentPrjctDateTime;
        }
    }// end of class
}// end of namespace
