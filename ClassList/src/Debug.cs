/*
 * Records a size report in an XML-backed DataSet. Open binds a file path and starts an empty
 * DataSet. Write routes each structure by its runtime type: a header structure builds the whole
 * schema and fills eleven header values, and screen and object structures each append one row. The
 * schema is a PrizmHeader name/value table, a Screen table, and an Object table nested under
 * Screen through a hidden Screen_ID key, with each object going under the latest screen. Close
 * saves the DataSet as XML to the bound path, so calls run Open, header, screens and objects, then
 * Close.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ClassList
{
    public class Debug
    {
        /// <summary>
        /// These constants name the tables, their columns and the header row labels;
        /// WriteApplicationHeader reaches the header rows by index, not by these labels.
        /// </summary>
        private const string PrizmHeader = "PrizmHeader";
        private const string Screen = "Screen";
        private const string Object = "Object";
        private const string Name = "Name";
        private const string Value = "Value";
        private const string TotalNodes = "Total Nodes";
        private const string NodeBytes = "Node Bytes";
        private const string TotalScreens = "Total Screens";
        private const string ScreenBytes = "Screen Bytes";
        private const string TotalGlobalKeys = "Total Global Keys";
        private const string GlobalKeysBytes = "Global Keys Bytes";
        private const string TotalPowerOnTask = "Total Power On Task";
        private const string PowerOnTaskBytes = "Power On Task Bytes";
        private const string TotalAlarms = "Total Alarms";
        private const string AlarmsBytes = "Alarms Bytes";
        private const string TotalBytes = "Total Bytes";
        private const string NoOfObjects = "No of Objects"; 
        private const string ApplicationSize = "ApplicationSize";
        private const string BytesForObject = "Object Name";
        private const string ObjectSize = "Object Size";
        private const string Start = "Start";
        private const string End = "End";
        private const string Diff = "Diff";
        /// <summary>
        /// One name serves both the hidden key column on Screen and the link column on Object,
        /// which the relation pairs.
        /// </summary>
        private const string ScreenId = "Screen_ID";
        private const string ScreenObjectRelation = "Screen_Object";

        /// <summary>
        /// This is the path Close writes to, and it is set only when an Open call succeeds.
        /// </summary>
        private string _debugFileName;
        /// <summary>
        /// This backs DebugDataSet and stays null until the first successful Open.
        /// </summary>
        private DataSet _debugDataSet;

        public Debug()
        { }

        /// <summary>
        /// A missing file returns FileNotFound and leaves any earlier binding and DataSet in place.
        /// The file's contents are not loaded here; only Read loads XML, and Close replaces the
        /// file with whatever the DataSet holds.
        /// </summary>
        public DebugFileStatus Open(string pStrName)
        {
            DebugFileStatus debugStatus;

            if (File.Exists(pStrName))
            {
                _debugFileName = pStrName;

                // The path becomes the DataSet's name, and the new DataSet has no tables until a
                // header is written.
                DebugDataSet = new DataSet(pStrName);

                debugStatus = DebugFileStatus.Success;
            }
            else
                debugStatus = DebugFileStatus.FileNotFound;

            return debugStatus;
        }

        /// <summary>
        /// When pCreateNew is true, a missing file is created and Success is returned unless
        /// File.Create throws. When it is false, the call behaves like Open(string).
        /// </summary>
        public DebugFileStatus Open(string pStrName, bool pCreateNew)
        {
            DebugFileStatus debugStatus;

            if (pCreateNew)
            {
                if(!File.Exists(pStrName))
                    File.Create(pStrName).Close();

                _debugFileName = pStrName;

                DebugDataSet = new DataSet(pStrName);
                debugStatus = DebugFileStatus.Success;
            }
            else
            {
                if (File.Exists(pStrName))
                {
                    _debugFileName = pStrName;

                    DebugDataSet = new DataSet(pStrName);
                    debugStatus = DebugFileStatus.Success;
                }
                else
                    debugStatus = DebugFileStatus.FileNotFound;
            }

            return debugStatus;
        }

        /// <summary>
        /// This serializes every table to the bound path, overwriting the file, and then disposes
        /// the DataSet. A new report starts with another Open, which replaces it.
        /// </summary>
        public void Close()
        {
            DebugDataSet.WriteXml(_debugFileName);

            DebugDataSet.Dispose();
        }

        /// <summary>
        /// This merges XML from strName into the current DataSet, which Open must already have
        /// created. The bound path does not change, so Close still writes to the opened file.
        /// </summary>
        public void Read(string strName)
        {
            DebugDataSet.ReadXml(strName);
        }

        /// <summary>
        /// Dispatch compares full type names, so only these three exact types are handled. A
        /// subclass or any other object falls through with no effect.
        /// </summary>
        public void Write(Object objStructure)
        {
            // Screen and object rows are recorded only while a report is open (Open, then the header).
            if (!(objStructure is DebugPrizmHeaderStructure) && (DebugDataSet == null || !DebugDataSet.Tables.Contains(Screen)))
                return;
            // The header must come first and only once per Open, because SetDefaultXMLProperties
            // adds tables by name and adding a name the DataSet already has throws.
            if (objStructure.GetType().ToString() == new DebugPrizmHeaderStructure().GetType().ToString())
                WriteApplicationHeader((DebugPrizmHeaderStructure)objStructure);
            else if (objStructure.GetType().ToString() == new DebugScreenStructure().GetType().ToString())
                WriteScreenStructure((DebugScreenStructure)objStructure);
            else if (objStructure.GetType().ToString() == new DebugObjectStructure().GetType().ToString())
                WriteObjectStructure((DebugObjectStructure)objStructure);
        }

        /// <summary>
        /// Value cells are filled by row index, so indexes 0 to 10 must keep the order in which
        /// SetDefaultXMLProperties adds the labels; for example, index 3 is the Total Screens row.
        /// </summary>
        private void WriteApplicationHeader(DebugPrizmHeaderStructure pPrizmHeaderStruct)
        {
            SetDefaultXMLProperties();

            DebugDataSet.Tables[PrizmHeader].Rows[0][1] = pPrizmHeaderStruct.ApplicationSize;
            DebugDataSet.Tables[PrizmHeader].Rows[1][1] = pPrizmHeaderStruct.TotalNodes;
            DebugDataSet.Tables[PrizmHeader].Rows[2][1] = pPrizmHeaderStruct.NodeBytes;
            DebugDataSet.Tables[PrizmHeader].Rows[3][1] = pPrizmHeaderStruct.TotalScreens;
            DebugDataSet.Tables[PrizmHeader].Rows[4][1] = pPrizmHeaderStruct.ScreenBytes;
            DebugDataSet.Tables[PrizmHeader].Rows[5][1] = pPrizmHeaderStruct.TotalGlobalKeys;
            DebugDataSet.Tables[PrizmHeader].Rows[6][1] = pPrizmHeaderStruct.GlobalKeysBytes;
            DebugDataSet.Tables[PrizmHeader].Rows[7][1] = pPrizmHeaderStruct.TotalPowerOnTask;
            DebugDataSet.Tables[PrizmHeader].Rows[8][1] = pPrizmHeaderStruct.PowerOnTaskBytes;
            DebugDataSet.Tables[PrizmHeader].Rows[9][1] = pPrizmHeaderStruct.TotalAlarms;
            DebugDataSet.Tables[PrizmHeader].Rows[10][1] = pPrizmHeaderStruct.AlarmsBytes;
        }

        /// <summary>
        /// The array order must match the Screen columns: Name, Total Bytes, No of Objects,
        /// Screen_ID. ScreenNo fills the primary key, so it cannot be null, and a second screen
        /// with the same number makes Rows.Add throw.
        /// </summary>
        private void WriteScreenStructure(DebugScreenStructure pScreenStruct)
        {
            object[] xdata = new object[4];

            xdata[0] = pScreenStruct.ScreenName;
            xdata[1] = pScreenStruct.TotalBytes;
            xdata[2] = pScreenStruct.NoOfObjects;
            xdata[3] = pScreenStruct.ScreenNo;

            DebugDataSet.Tables[Screen].Rows.Add(xdata);
        }

        private void WriteObjectStructure(DebugObjectStructure pObjStruct)
        {
            // The slots follow the Object column order, and the sixth holds the Screen_ID link set
            // below.
            object[] xdata = new object[6];

            xdata[0] = pObjStruct.BytesForObject;
            xdata[1] = pObjStruct.ObjectSize;
            xdata[2] = pObjStruct.Start;
            xdata[3] = pObjStruct.End;
            xdata[4] = pObjStruct.Diff;
            // Holds the Screen_ID of the last screen row, or null when no screen has been written.
            // The nested relation matches this against Screen_ID, so objects land under the most
            // recently added screen.
            int xScreenCount = DebugDataSet.Tables[Screen].Rows.Count;
            xdata[5] = xScreenCount > 0 ? DebugDataSet.Tables[Screen].Rows[xScreenCount - 1][ScreenId] : (object)DBNull.Value;

            DebugDataSet.Tables[Object].Rows.Add(xdata);
        }

        /// <summary>
        /// This builds the schema once per DataSet and seeds the header table with eleven label
        /// rows whose Value starts at 0. Columns added by name alone hold strings and are mapped as
        /// attributes, so WriteXml writes each row as one element carrying its values as
        /// attributes.
        /// </summary>
        private void SetDefaultXMLProperties()
        {
            object[] xdata = new object[2];
            DataColumn[] xScreenMaster = new DataColumn[1];
            // The Screen key is an Int32 column with Hidden mapping, so it drives the relation but
            // is left out of the XML.
            DataColumn xScreenMasterColumn = new DataColumn(ScreenId, Type.GetType("System.Int32"), "", MappingType.Hidden);
            DataColumn xScreenDetailColumn = new DataColumn(ScreenId, Type.GetType("System.Int32"));

            DebugDataSet.Tables.Add(PrizmHeader);
            DebugDataSet.Tables[PrizmHeader].Columns.Add(Name);
            DebugDataSet.Tables[PrizmHeader].Columns.Add(Value);
            DebugDataSet.Tables[PrizmHeader].Columns[Name].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[PrizmHeader].Columns[Value].ColumnMapping = MappingType.Attribute;

            // Rows.Add builds each new row from the array's contents at the time of the call, so
            // the same array is reused with only the label changed.
            xdata[0] = ApplicationSize;
            xdata[1] = 0;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = TotalNodes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = NodeBytes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = TotalScreens;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = ScreenBytes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = TotalGlobalKeys;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = GlobalKeysBytes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = TotalPowerOnTask;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = PowerOnTaskBytes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = TotalAlarms;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);
            xdata[0] = AlarmsBytes;
            DebugDataSet.Tables[PrizmHeader].Rows.Add(xdata);

            DebugDataSet.Tables.Add(Screen);
            DebugDataSet.Tables[Screen].Columns.Add(Name);
            DebugDataSet.Tables[Screen].Columns.Add(TotalBytes);
            DebugDataSet.Tables[Screen].Columns.Add(NoOfObjects);            
            DebugDataSet.Tables[Screen].Columns.Add(xScreenMasterColumn);
            DebugDataSet.Tables[Screen].Columns[Name].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Screen].Columns[TotalBytes].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Screen].Columns[NoOfObjects].ColumnMapping = MappingType.Attribute;
            xScreenMaster[0] = xScreenMasterColumn;
            DebugDataSet.Tables[Screen].PrimaryKey = xScreenMaster;

            DebugDataSet.Tables.Add(Object);
            DebugDataSet.Tables[Object].Columns.Add(BytesForObject);
            DebugDataSet.Tables[Object].Columns.Add(ObjectSize);
            DebugDataSet.Tables[Object].Columns.Add(Start);
            DebugDataSet.Tables[Object].Columns.Add(End);
            DebugDataSet.Tables[Object].Columns.Add(Diff);
            DebugDataSet.Tables[Object].Columns.Add(xScreenDetailColumn);
            DebugDataSet.Tables[Object].Columns[BytesForObject].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Object].Columns[ObjectSize].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Object].Columns[Start].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Object].Columns[End].ColumnMapping = MappingType.Attribute;
            DebugDataSet.Tables[Object].Columns[Diff].ColumnMapping = MappingType.Attribute;

            // With its default constraints, the relation makes Screen_ID unique on Screen and
            // requires any non-null Screen_ID on Object to match a screen row. Nested makes
            // WriteXml put each Object element inside its Screen element.
            DataRelation xRelation = new DataRelation(ScreenObjectRelation, xScreenMasterColumn, xScreenDetailColumn);
            DebugDataSet.Tables[Object].ParentRelations.Add(xRelation);
            DebugDataSet.Tables[Object].ParentRelations[xRelation.RelationName].Nested = true;
        }

        private DataSet DebugDataSet
        {
            set
            {
                _debugDataSet = value;
            }

            get
            {
                return _debugDataSet;
            }
        }
    }
}
