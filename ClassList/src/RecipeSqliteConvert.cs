/*
 * Rebuilds a SQLite recipe database file from the CSV files in the recipe folder.
 * SqliteConnectionOpen deletes and recreates the database file, opens memdbConnection, then calls
 * Prepare_Create_Query. That method creates two tables and calls ConvertCSVtoDataTable, which
 * parses every group CSV into DataTables kept in objDs, then inserts their rows with one
 * transaction per table. The conversion also writes a per-group summary line (group number, recipe
 * count, element count) to an integrity text file. CreateRecipeSQLiteTables runs open then close;
 * exceptions in open, table creation and conversion are caught and either logged or dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Collections;

namespace ClassList
{
    class RecipeSqliteConvert
    {
        #region Mem Sqlite

        SQLiteConnection m_dbConnection;
        /// <summary>
        /// Connection to the recreated database file: assigned by SqliteConnectionOpen, used by
        /// Prepare_Create_Query and released by SqliteConnectionClose.
        /// </summary>
        SQLiteConnection memdbConnection;
        /// <summary>
        /// Holds the RecipeDataInfo and RecipeGroupInfo tables built by ConvertCSVtoDataTable;
        /// Prepare_Create_Query looks them up by these exact names.
        /// </summary>
        DataSet objDs = new DataSet();
        string directory;
        string strMemPath;

        public void CreateRecipeSQLiteTables()          //CREATING TABLES FOR RECIPE SQLITE
        {
            // SqliteConnectionOpen catches every exception itself, so the close below always runs
            // after it returns.
            SqliteConnectionOpen();
            SqliteConnectionClose();
        }

        public void SqliteConnectionOpen()              //OPENING CONNECTION FOR THE RECIPE SQLITE DB.
        {
            try
            {
                // The folder must exist before SQLiteConnection.CreateFile can create the database
                // file inside it.
                if (!Directory.Exists(CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\QTRecipeFile"))    //CHECKING FOR DIRECTORY . IF NOT EXIST MAKE IT
                {
                    Directory.CreateDirectory(CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\QTRecipeFile");
                }
                directory = CommonConstants.INSTALLED_FLEXISOFT_LOCATION;
                strMemPath = directory + "\\QTRecipeFile\\recipememdb.db";
                if (File.Exists(strMemPath))                //CHECKING FOR FILE INSIDE THE DIRECTORY . IF NOT EXIST MAKE IT
                {
                    // Forces pending finalizers to run so that any undisposed SQLite objects still
                    // holding the file let go of it; otherwise File.Delete can fail and the empty
                    // catch below skips the whole rebuild.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    File.Delete(strMemPath);                // DELETING THE EXISTING FILE AND MAKING IT AGAIN TO AVOID QUERY BREAK READABILITY  ISSUE

                    // Both branches end with a new empty file and an open connection, so earlier
                    // content is always discarded before tables are filled.
                    SQLiteConnection.CreateFile(strMemPath);
                    memdbConnection = new SQLiteConnection("Data Source = '" + strMemPath + "';Version=3;New=True;Compress=True;");
                    memdbConnection.Open();
                }
                else
                {
                    SQLiteConnection.CreateFile(strMemPath);
                    memdbConnection = new SQLiteConnection("Data Source = '" + strMemPath + "';Version=3;New=True;Compress=True;");
                    memdbConnection.Open();
                }

                // Reached only when creating and opening the file succeeded; any failure before
                // this jumps to the empty catch.
                Prepare_Create_Query();
            }
            catch (Exception)
            {
            }
        }

        private void Prepare_Create_Query()     //CREATING TABLES AND FILLING THEM IN FIXED SEQUENCE
        {
            try
            {
                String strquery = "create table if not exists RecipeDataInfo (GroupNo int,RecipeNumber int,RecipeName varchar(150),Element int,Value varchar(250))";
                SQLiteCommand create = new SQLiteCommand(strquery, memdbConnection);
                create.ExecuteNonQuery();

                strquery = "create table if not exists RecipeGroupInfo (GroupNo int,GroupName varchar(150))";
                create = new SQLiteCommand(strquery, memdbConnection);
                create.ExecuteNonQuery();

                // ConvertCSVtoDataTable clears objDs first and catches its own errors; if it
                // fails, the lookup below returns null, Select throws, and the catch logs it with
                // no rows inserted.
                ConvertCSVtoDataTable();

                DataTable dtbl = objDs.Tables["RecipeDataInfo"];
                DataRow[] dr = dtbl.Select();

                if (dr.Length > 0)
                {
                    // All recipe rows go in one transaction; if any insert throws, the using block
                    // exits without Commit and disposing the transaction rolls back every recipe
                    // row.
                    using (SQLiteTransaction trecipe = memdbConnection.BeginTransaction())
                    {
                        string strrecipequery = "INSERT INTO RecipeDataInfo (GroupNo,RecipeNumber,RecipeName,Element,Value) values (@GroupNo,@RecipeNumber,@RecipeName,@Element,@Value)";
                        SQLiteCommand qrecipe = new SQLiteCommand(strrecipequery, memdbConnection, trecipe);

                        foreach (DataRow ddrr in dr)
                        {
                            // Column positions 0 to 4 follow the column order of dtrecipe; the
                            // DataTable stores strings, so numeric fields are converted back to
                            // int here.
                            int groupno = Convert.ToInt32(ddrr[0]);
                            int rno = Convert.ToInt32(ddrr[1]);
                            string rname = Convert.ToString(ddrr[2]);
                            int elementno = Convert.ToInt32(ddrr[3]);
                            string value = Convert.ToString(ddrr[4]);

                            // The same command is reused for every row, so old parameters are
                            // cleared before the new values are bound.
                            qrecipe.Parameters.Clear();
                            qrecipe.Parameters.AddWithValue("@GroupNo", groupno);
                            qrecipe.Parameters.AddWithValue("@RecipeNumber", rno);
                            qrecipe.Parameters.AddWithValue("@RecipeName", rname);
                            qrecipe.Parameters.AddWithValue("@Element", elementno);
                            qrecipe.Parameters.AddWithValue("@Value", value);
                            qrecipe.ExecuteNonQuery();
                        }

                        trecipe.Commit();
                    }
                }

                // Group rows are inserted only after the recipe rows have committed; a failure
                // here leaves the recipe rows in place.
                DataTable dtblgroup = objDs.Tables["RecipeGroupInfo"];
                DataRow[] drgroupinfo = dtblgroup.Select();
                if (drgroupinfo.Length > 0)
                {
                    using (SQLiteTransaction tgroup = memdbConnection.BeginTransaction())
                    {
                        string strgroupquery = "INSERT INTO RecipeGroupInfo (GroupNo,GroupName) values (@GroupNo,@GroupName)";
                        SQLiteCommand qgroup = new SQLiteCommand(strgroupquery, memdbConnection, tgroup);

                        foreach (DataRow ddrr in drgroupinfo)
                        {
                            int groupno = Convert.ToInt32(ddrr[0]);
                            string rname = Convert.ToString(ddrr[1]);

                            qgroup.Parameters.Clear();
                            qgroup.Parameters.AddWithValue("@GroupNo", groupno);
                            qgroup.Parameters.AddWithValue("@GroupName", rname);
                            qgroup.ExecuteNonQuery();
                        }

                        tgroup.Commit();
                    }
                }
            }
            catch (Exception exe23)
            {
                LogWriter logwrite23 = new LogWriter("Failed to create Sqlite database tables: " + exe23.ToString());
            }
        }

        // function to convert recipe data to datatable from CSV

        public void ConvertCSVtoDataTable()
        {
            try
            {
                // The tables of an earlier run on this instance go, so only this run's data is inserted.
                objDs.Tables.Clear();
                // rno counts the data lines of the current file and elementno counts the values on
                // the current line.
                int rno = 0;
                int elementno = 0;
                // the recipe downloads compare the panel's layout with this file in the upload folder
                Directory.CreateDirectory(CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME);
                String strFilePath = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\" + CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME + "\\UpFolderIntegrityFile.txt";
                String strsPath = CommonConstants.RecipeFolder;
                // Every file in the recipe folder except ImportLogs.txt is treated as a group CSV
                // whose name ends in an underscore, a number and .csv.
                string[] files = System.IO.Directory.GetFiles(strsPath);
                SortedList sortedlist = new SortedList();
                foreach (string filename in files)
                {
                    if (Path.GetFileName(filename) != "ImportLogs.txt")
                    {
                        // For "Mixing_3.csv" the part after the last underscore is "3.csv", giving
                        // key 3. SortedList orders the files by this number; a repeated number or
                        // a non-numeric suffix throws, ending the conversion in the catch.
                        string import = filename.Substring(filename.LastIndexOf('_') + 1).ToString().Replace(".csv", "");
                        sortedlist.Add(Convert.ToInt32(import), filename);
                    }
                }
                DataTable dtInfo = new DataTable();
                dtInfo.Columns.Add("GroupNo");
                dtInfo.Columns.Add("NoOfRecipe");
                dtInfo.Columns.Add("NoOfElements");

                DataTable dtrecipe = new DataTable();
                dtrecipe.Columns.Add("GroupNo");
                dtrecipe.Columns.Add("RecipeNumber");
                dtrecipe.Columns.Add("RecipeName");
                dtrecipe.Columns.Add("Element");
                dtrecipe.Columns.Add("Value");

                DataTable dtgroupinfo = new DataTable();
                dtgroupinfo.Columns.Add("GroupNo");
                dtgroupinfo.Columns.Add("GroupName");

                foreach (DictionaryEntry importdata in sortedlist)
                {
                    DataTable dt = new DataTable();
                    string strpath = Convert.ToString(importdata.Value);
                    string groupname = Path.GetFileName(strpath);

                    // For "Mixing_3.csv" this gives the group name "Mixing"; the next two lines
                    // give "3.csv", from which the group number "3" is cut at the last dot.
                    string groupnoname = groupname.Substring(0, groupname.LastIndexOf("_"));

                    int y = groupname.LastIndexOf("_") + 1;
                    string groupnoname1 = groupname.Substring(y, groupname.Length - y);

                    dtgroupinfo.TableName = "RecipeGroupInfo";
                    dtrecipe.TableName = "RecipeDataInfo";
                    dtInfo.TableName = "RecipeInterity";

                    string groupno = groupnoname1.Substring(0, groupnoname1.LastIndexOf('.')); //creating groupno
                    rno = 0;
                    DataRow rr = dtgroupinfo.NewRow();
                    rr["GroupNo"] = groupno;
                    rr["GroupName"] = groupnoname;

                    dtgroupinfo.Rows.Add(rr);


                    using (StreamReader sr = new StreamReader(strpath))
                    {
                        //recidate table creation from csv file

                        string[] values = sr.ReadLine().Split(',');

                        foreach (string val in values)
                            dt.Columns.Add(val);

                        while (!sr.EndOfStream)
                        {
                            String firstelement = "";
                            String lastelement = "";
                            // Lines are split on every comma. Quotes are trimmed only from the
                            // first and last field, and only when both contain one:
                            // "1",Cake,10,"20" becomes 1, Cake, 10, 20.
                            string[] rowvalues = sr.ReadLine().Split(',');
                            if ((rowvalues[0].Contains('"')) && (rowvalues[rowvalues.Length - 1].Contains('"')))
                            {
                                firstelement = rowvalues[0].Trim('"');
                                rowvalues[0] = firstelement;
                                lastelement = rowvalues[rowvalues.Length - 1].Trim('"');
                                rowvalues[rowvalues.Length - 1] = lastelement;
                            }
                            rno++;
                            elementno = 0;
                            // The first field is a 1-based recipe number and is stored 0-based.
                            // The second field is the name, and each later field becomes one
                            // element. So 1,Cake,10,20 gives recipe 0 with element 0 = 10 and
                            // element 1 = 20, leaving elementno at 2.
                            int recipenumber = Convert.ToInt32(rowvalues[0]) - 1;
                            for (int j = 2; j < rowvalues.Length; j++)
                            {
                                DataRow drr = dtrecipe.NewRow();
                                drr["GroupNo"] = groupno;
                                drr["RecipeNumber"] = Convert.ToString(recipenumber);
                                drr["RecipeName"] = rowvalues[1];
                                drr["Element"] = elementno++;
                                drr["Value"] = rowvalues[j];

                                dtrecipe.Rows.Add(drr);
                            }
                        }
                        // One summary row per file. NoOfElements comes from the last data line; a
                        // file with no data lines keeps the value left by the previous file, or 0
                        // for the first.
                        DataRow ddrr = dtInfo.NewRow();
                        ddrr["GroupNo"] = groupno;
                        ddrr["NoOfRecipe"] = Convert.ToString(rno);
                        ddrr["NoOfElements"] = elementno;

                        dtInfo.Rows.Add(ddrr);
                    }
                }

                //creating REcipeinterity file and writing data to csv for unpack recipe conversion

                StreamWriter strwriter = null;

                // The file is overwritten on each run. Each line reads
                // GroupNo,NoOfRecipe,NoOfElements, for example 3,2,2 for the file traced above.
                strwriter = new StreamWriter(strFilePath, false);

                foreach (DataRow dr in dtInfo.Rows)
                {
                    int anotherdata = 0;
                    object[] array = dr.ItemArray;

                    // All fields but the last are written with a trailing comma. The loop leaves
                    // anotherdata on the last index, and the next write adds that field without
                    // one.
                    for (anotherdata = 0; anotherdata < (array.Length - 1); anotherdata++)
                    {
                        strwriter.Write(array[anotherdata].ToString() + ",");
                    }

                    strwriter.Write(array[anotherdata].ToString());
                    strwriter.WriteLine();
                }

                strwriter.Close();

                // Tables are added only after every file has been read and the integrity file
                // written, so any earlier exception leaves objDs empty. The summary table is only
                // written to the text file.
                objDs.Tables.Add(dtrecipe);
                objDs.Tables.Add(dtgroupinfo);
            }
            catch (Exception ex)
            {
                LogWriter logwrite = new LogWriter("Error occurred at conversion." + ex.ToString());
            }
        }

        public void SqliteConnectionClose()         //CLOSING CONNECTION OF RECIPE DATABASE
        {
            // The null checks let this run even when opening failed before a connection was
            // assigned.
            if (m_dbConnection != null)
            {
                m_dbConnection.Close();
                m_dbConnection.Dispose();
            }
            if (memdbConnection != null)
            {
                memdbConnection.Close();
                memdbConnection.Dispose();
            }
        }
        #endregion
    }
}
