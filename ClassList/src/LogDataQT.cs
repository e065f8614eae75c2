using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security;
using System.Text;

namespace ClassList
{
    /// <summary>
    /// Turns a database uploaded from a QT panel (the logged data or the historical alarms) into
    /// files the user can open. The path is given without its extension: the database is
    /// "path.db" (with its -wal and -shm files beside it) and the exports are written beside it.
    /// </summary>
    public class LogDataQT
    {
        #region Fields

        private string _logDataFilePath;
        private string _logDataTableName;

        #endregion

        #region Constructors

        /// <summary>
        /// Every table of the database is exported.
        /// </summary>
        public LogDataQT(string pFilePath)
        {
            _logDataFilePath = pFilePath;
            _logDataTableName = null;
        }

        /// <summary>
        /// Only the named table of the database is exported.
        /// </summary>
        public LogDataQT(string pTableName, string pFilePath)
        {
            _logDataTableName = pTableName;
            _logDataFilePath = pFilePath;
        }

        #endregion

        #region Export

        /// <summary>
        /// Writes each exported table as comma separated text: "path.csv" for a named table, and
        /// "path_table.csv" for each table otherwise. The first line holds the column names.
        /// </summary>
        public void GenerateCSV()
        {
            List<DataTable> tables = ReadTables();
            foreach (DataTable table in tables)
            {
                string csvPath = (_logDataTableName != null ? BasePath() : BasePath() + "_" + table.TableName) + ".csv";
                StringBuilder csv = new StringBuilder();
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns)
                    cells.Add(CsvCell(column.ColumnName));
                csv.AppendLine(string.Join(",", cells.ToArray()));
                foreach (DataRow row in table.Rows)
                {
                    cells.Clear();
                    foreach (DataColumn column in table.Columns)
                        cells.Add(CsvCell(Convert.ToString(row[column])));
                    csv.AppendLine(string.Join(",", cells.ToArray()));
                }
                File.WriteAllText(csvPath, csv.ToString());
            }
        }

        /// <summary>
        /// Writes the exported tables as one Excel workbook "path.xls" in the Excel XML
        /// spreadsheet format, one worksheet per table with the column names in the first row.
        /// </summary>
        public void GenerateExcel()
        {
            List<DataTable> tables = ReadTables();
            StringBuilder xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\"?>");
            xml.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            foreach (DataTable table in tables)
            {
                // Worksheet names are limited to 31 characters.
                string sheetName = table.TableName.Length > 31 ? table.TableName.Substring(0, 31) : table.TableName;
                xml.AppendLine(" <Worksheet ss:Name=\"" + SecurityElement.Escape(sheetName) + "\">");
                xml.AppendLine("  <Table>");
                xml.Append("   <Row>");
                foreach (DataColumn column in table.Columns)
                    xml.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(column.ColumnName) + "</Data></Cell>");
                xml.AppendLine("</Row>");
                foreach (DataRow row in table.Rows)
                {
                    xml.Append("   <Row>");
                    foreach (DataColumn column in table.Columns)
                    {
                        object value = row[column];
                        bool isNumber = value is long || value is int || value is short || value is byte || value is double || value is float || value is decimal;
                        string text = isNumber ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(value);
                        xml.Append("<Cell><Data ss:Type=\"" + (isNumber ? "Number" : "String") + "\">" + SecurityElement.Escape(text) + "</Data></Cell>");
                    }
                    xml.AppendLine("</Row>");
                }
                xml.AppendLine("  </Table>");
                xml.AppendLine(" </Worksheet>");
            }
            xml.AppendLine("</Workbook>");
            File.WriteAllText(BasePath() + ".xls", xml.ToString());
        }

        #endregion

        #region Database

        /// <summary>
        /// The path without the ".db" extension, whichever form the caller gave.
        /// </summary>
        private string BasePath()
        {
            if (_logDataFilePath.EndsWith(".db", StringComparison.OrdinalIgnoreCase))
                return _logDataFilePath.Substring(0, _logDataFilePath.Length - 3);
            return _logDataFilePath;
        }

        /// <summary>
        /// Reads the exported tables from the uploaded database: the named table, or every user
        /// table in the order of the schema.
        /// </summary>
        private List<DataTable> ReadTables()
        {
            List<DataTable> tables = new List<DataTable>();
            string dbPath = BasePath() + ".db";
            using (SQLiteConnection connection = new SQLiteConnection("Data Source='" + dbPath + "';Version=3;"))
            {
                connection.Open();
                List<string> names = new List<string>();
                if (_logDataTableName != null)
                    names.Add(_logDataTableName);
                else
                {
                    using (SQLiteCommand command = new SQLiteCommand("select name from sqlite_master where type = 'table' and name not like 'sqlite_%' order by rowid", connection))
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            names.Add(reader.GetString(0));
                    }
                }
                foreach (string name in names)
                {
                    DataTable table = new DataTable(name);
                    using (SQLiteCommand command = new SQLiteCommand("select * from \"" + name.Replace("\"", "\"\"") + "\"", connection))
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                    tables.Add(table);
                }
            }
            return tables;
        }

        /// <summary>
        /// A CSV cell: quoted when it holds a comma, a quote or a line break.
        /// </summary>
        private static string CsvCell(string pText)
        {
            if (pText == null)
                return string.Empty;
            if (pText.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                return "\"" + pText.Replace("\"", "\"\"") + "\"";
            return pText;
        }

        #endregion
    }
}
