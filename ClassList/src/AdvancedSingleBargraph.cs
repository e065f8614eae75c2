using System;
using System.Data;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Advanced single bar graph screen object (object type 108, shape ID ADVBARGRAPH). It
    /// stores and draws exactly like SingleBargraph; only its IDs and its XML file differ.
    /// </summary>
    [Serializable]
    public class AdvancedSingleBargraph : SingleBargraph
    {
        public AdvancedSingleBargraph()
        {
            SetAdvancedIDs();
        }

        public AdvancedSingleBargraph(AdvancedSingleBargraph pB) : base(pB)
        {
            SetAdvancedIDs();
        }

        public AdvancedSingleBargraph(int startX, int startY, int endX, int endY) : base(startX, startY, endX, endY)
        {
            SetAdvancedIDs();
        }

        /// <summary>
        /// Saves the SingleBargraph row (and animation row) in 108.xml, the file the SQLite converter
        /// reads for object type 108, with the scale columns and patch row it also reads
        /// (Write_Advanced_Bargraph). This graph has no scale or patches of its own, so those take
        /// the defaults of the 108.xml template.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {
            string template = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\108" + CommonConstants.objectXMLFileExtension;
            SavePath = SavePath + "\\108" + CommonConstants.objectXMLFileExtension;
            DataSet defaults = new DataSet(), own = new DataSet(), file = new DataSet();
            defaults.ReadXml(template);
            file.ReadXml(File.Exists(SavePath) ? SavePath : template);
            if (!File.Exists(SavePath))
                foreach (DataTable table in file.Tables)
                    table.Rows.Clear();
            // SingleBargraph writes its row into its own file (9.xml), so it writes it in a scratch folder.
            string scratch = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(scratch);
            base.WriteXML(pfilestream, scratch);
            own.ReadXml(scratch + "\\" + (int)DrawingObjects.SINGLEBARGRAPH + CommonConstants.objectXMLFileExtension);
            Directory.Delete(scratch, true);
            DataRow row = file.Tables["ObjInfo"].Rows.Add(defaults.Tables["ObjInfo"].Rows[0].ItemArray);
            foreach (DataColumn column in own.Tables["ObjInfo"].Columns)
                row[column.ColumnName] = own.Tables["ObjInfo"].Rows[0][column];
            file.Tables["PatchInfo"].Rows.Add(defaults.Tables["PatchInfo"].Rows[0].ItemArray)["ObjID"] = ObjectID;
            if (own.Tables.Contains("Animation"))
                file.Merge(own.Tables["Animation"]);
            file.WriteXml(SavePath);
        }

        /// <summary>
        /// Reads this object's rows of 108.xml as SingleBargraph reads its own file.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            string scratch = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(scratch);
            pFilePath = pFilePath + "\\108" + CommonConstants.objectXMLFileExtension;
            if (File.Exists(pFilePath))
                File.Copy(pFilePath, scratch + "\\" + (int)DrawingObjects.SINGLEBARGRAPH + CommonConstants.objectXMLFileExtension);
            base.ReadXML(pfilestream, scratch, pObjID);
            Directory.Delete(scratch, true);
        }

        /// <summary>
        /// The screen readers build this class for object type 108 and cast shapes with shape ID
        /// ADVBARGRAPH to it.
        /// </summary>
        private void SetAdvancedIDs()
        {
            _shapeID = DrawingObjects.ADVBARGRAPH;
            _shapeEV3Shape._ObjectType = Convert.ToByte(108);
        }
    }
}
