/*
 * Tests recipe conversion, bootup and recipe download, and the simulation launch, all through
 * ClassList.Application. Each test starts the model with AppModelTests.Start and opens a new
 * Prizm3 project for product 996 in a fresh temp folder. The recipe tests point
 * CommonConstants.RecipeFolder at the CSVs from RecipeFolder and call CreateRecipeSQLiteTables
 * before any recipe download. Downloads to a Stubs.Panel on the loopback address report progress
 * through events, which StartWithStatus collects and WaitFor polls. The tests share process-wide
 * state: CommonConstants flags, files in the application base directory and the fixed Ethernet
 * port, so each test sets what it needs before it starts.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using ClassList;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Recipes, bootup/splash and recipe download to the panel stand-in, simulation launch.
    /// </summary>
    public class BootupRecipeTests
    {
        /// <summary>
        /// Gives a GUID-named folder under the temp path, so each project or recipe set lands in a
        /// folder no other test touches; nothing deletes it afterwards.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bootrec_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Reads each row of pSql from the SQLite file pDb and joins the row's column values with
        /// '|', so the row (1, "Baking") becomes "1|Baking". Rows keep the reader's order, so a
        /// query without ORDER BY depends on the order the database stores them in.
        /// </summary>
        static List<string> Rows(string pDb, string pSql)
        {
            List<string> rows = new List<string>();
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + pDb))
            {
                con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(pSql, con))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        // Sized to the reader's column count, so GetValues fills one slot per
                        // selected column, in select order.
                        object[] v = new object[r.FieldCount];
                        r.GetValues(v);
                        rows.Add(string.Join("|", v));
                    }
            }
            return rows;
        }

        /// <summary>The recipe folder of the program: one CSV per group, named Group_Number.csv.</summary>
        static string RecipeFolder()
        {
            string dir = NewFolder();
            // Mixing is group 2, with two recipes of two elements each. The first two header
            // columns are the recipe number and name, and every later column is one element.
            File.WriteAllText(Path.Combine(dir, "Mixing_2.csv"), "RecipeNumber,RecipeName,Element 1,Element 2\r\n1,Soft,10,20\r\n2,Hard,30,40\r\n");
            // Baking is group 1, with one recipe of one element. The RecipeGroupInfo rows 1|Baking
            // and 2|Mixing show that the group number is taken from the suffix after the
            // underscore.
            File.WriteAllText(Path.Combine(dir, "Baking_1.csv"), "RecipeNumber,RecipeName,Element 1\r\n1,Bread,180\r\n");
            return dir;
        }

        [Fact]
        public void RecipeCsvsToRecipeDatabase()
        {
            ClassList.Application app = AppModelTests.Start();
            app.OnProjectNew(ProjectType.Prizm3, 996, Path.Combine(NewFolder(), "R.pzm"), false);
            // CreateRecipeSQLiteTables reads its CSVs from this global folder, so it has to be set
            // before that call.
            CommonConstants.RecipeFolder = RecipeFolder();
            app.CreateRecipeSQLiteTables(app.GetProjectID(0));
            // The database is written under the application base directory, not the project
            // folder, so every test that converts recipes writes to the same file.
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QTRecipeFile", "recipememdb.db");
            Assert.Equal(new[] { "1|Baking", "2|Mixing" }, Rows(db, "select GroupNo, GroupName from RecipeGroupInfo"));
            // Each RecipeDataInfo row holds the group, the zero-based recipe index, the name, the
            // zero-based element index and the value. Hard, the second recipe of Mixing, has 40 as
            // its second element, which gives 2|1|Hard|1|40. There is one row per element, so
            // Mixing's 2 x 2 values give four rows.
            Assert.Equal(new[] { "1|0|Bread|0|180", "2|0|Soft|0|10", "2|0|Soft|1|20", "2|1|Hard|0|30", "2|1|Hard|1|40" },
                Rows(db, "select * from RecipeDataInfo"));
            // The integrity file has one line per group: the group number, the recipe count and
            // the element count, so Baking gives 1,1,1 and Mixing 2,2,2. Carriage returns are
            // removed so the check does not depend on the line ending written.
            Assert.Equal("1,1,1\n2,2,2\n", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME, "UpFolderIntegrityFile.txt")).Replace("\r", ""));
        }

        /// <summary>Starts the model with a project and collects the QT download statuses it reports.</summary>
        static ClassList.Application StartWithStatus(List<int> pStatus)
        {
            ClassList.Application app = AppModelTests.Start();
            // Status events can come from the download's own thread, so each add takes the list's
            // lock.
            app._applicationDownloadStatusForQT += s => { lock (pStatus) pStatus.Add(s); };
            app.OnProjectNew(ProjectType.Prizm3, 996, Path.Combine(NewFolder(), "B.pzm"), false);
            // Clears the global abort flag so the download started by this test begins with it
            // unset.
            CommonConstants._abortFlag = false;
            return app;
        }

        static void WaitFor(List<int> pStatus, DownloadingStatusMessagesForQT pEnd)
        {
            // Polls every 100 ms for up to 300 rounds, about 30 seconds, so a download that never
            // reports pEnd fails the assertion below instead of hanging the test.
            for (int i = 0; i < 300 && !pStatus.Contains((int)pEnd); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains((int)pEnd, pStatus);
        }

        /// <summary>What the program's bootup dialog leaves: the splash image in the working folder (the installation's Splash folder is shipped, stubs/Splash).</summary>
        static byte[] SplashFiles()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            byte[] image = new byte[5000];
            // Seeded with 3, the 5000 bytes are the same on every run, so the panel's copy can be
            // compared byte for byte.
            new Random(3).NextBytes(image);
            // The bootup download reads the image from the base directory under this name;
            // BootupDownload_MissingSplashImage deletes this file to make the download fail.
            File.WriteAllBytes(Path.Combine(dir, CommonConstants.BOOTUP_FILE_NAME), image);
            // These flags are process-wide, so they stay set for any later test in the same run.
            CommonConstants._bootupDownloadFlag = true;
            CommonConstants._defaultFlag = false;
            return image;
        }

        [Fact]
        public void BootupAndRecipeDownloadToPanel()
        {
            List<int> status = new List<int>();
            ClassList.Application app = StartWithStatus(status);
            int id = app.GetProjectID(0);
            byte[] image = SplashFiles();
            // The panel starts with firmware major 2, and after receiving splashFirmware.tar.bz2
            // it is expected to report minor 1.
            using (Stubs.Panel panel = new Stubs.Panel { SplashFirmwareMajor = 2 })
            {
                panel.ListenTcp(CommonConstants.ETHERNET_PORT_NUMBER);
                // the splash over Ethernet: the panel answers the start frame as a QT panel and takes the image and the newer firmware
                app.OnBootupFTPEthernetDownload(id, DownloadData.Application, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                // The download runs asynchronously and only the strDownloadComplete status marks
                // its end, so the file checks have to come after this wait.
                WaitFor(status, DownloadingStatusMessagesForQT.strDownloadComplete);
                Assert.Equal(image, panel.File("Bootup.bmp").Data);
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Splash", "splashFirmware.tar.bz2")), panel.File("splashFirmware.tar.bz2").Data);
                Assert.Equal(1, panel.SplashFirmwareMinor);

                // the recipes over Ethernet: converted, then sent once the panel's recipe layout matches the converted one
                CommonConstants.RecipeFolder = RecipeFolder();
                app.CreateRecipeSQLiteTables(id);
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Handing the panel the integrity file the conversion just wrote makes its recipe
                // layout match, so the download proceeds; a mismatched layout is tested in
                // RecipeDownload_OnlyToAPanelWithTheSameRecipeLayout.
                panel.RecipeIntegrity = File.ReadAllBytes(Path.Combine(dir, CommonConstants.QT_UPLOAD_RECIPE_FOLDER_NAME, "UpFolderIntegrityFile.txt"));
                CommonConstants._recipeDownloadFlag = true;
                // The bootup download's strDownloadComplete is already in the list, so it is
                // cleared to make WaitFor wait for the recipe download's own completion.
                status.Clear();
                app.OnRecipeFTPEthernetDownload(id, DownloadData.RECIPEDATA, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                WaitFor(status, DownloadingStatusMessagesForQT.strDownloadComplete);
                // The panel must hold an exact copy of the converted database.
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "QTRecipeFile", "recipememdb.db")), panel.File("recipememdb.db").Data);
            }
        }

        [Fact]
        public void SimulationStartsSimulatorOnTheProject()
        {
            ClassList.Application app = AppModelTests.Start();
            string dir = NewFolder(), file = Path.Combine(dir, "Sim.pzm");
            app.OnProjectNew(ProjectType.Prizm3, 996, file, false);
            int id = app.GetProjectID(0);
            AppModelTests.AddPanelNode(app, id);
            // Saving gives the project folder a Sim.sim file, which is checked against the
            // simulator's working folder below.
            Assert.Equal(0, app.OnProjectSave(file, id, true));
            string report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Simulation.Program.REPORT_FILE_NAME);
            // Deleted first, so the polling below only finds a report written during this run.
            File.Delete(report);
            Assert.Equal((byte)SimulationErrorType.NONE, app.ExecuteBatchFile("Sim", id));
            // The simulator runs as a separate process started after the batch step, so the report
            // is polled for up to about 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(report); i++)
                System.Threading.Thread.Sleep(100);
            string[] lines = File.ReadAllLines(report);
            // The simulator gets no arguments and runs in the base directory. BaseDirectory ends
            // with a separator and GetCurrentDirectory does not, hence the TrimEnd('/').
            Assert.Equal("Arguments: 0", lines[0]);
            Assert.Equal("WorkingFolder: " + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), lines[1]);
            // The working folder must hold a Simulation.sim of the same length as the Sim.sim next
            // to the saved project. FileInfo.Length would throw if Sim.sim did not exist.
            Assert.Contains("File: Simulation.sim " + new FileInfo(Path.Combine(dir, "Sim.sim")).Length, lines);
            // The simulator exits right after writing its report, and the application must no
            // longer treat it as running.
            Assert.False(app.IsSimulationAlreadyRunning());
        }

        [Fact]
        public void BootupDownload_NoReplyOrNoDevice_ReportsNotResponding()
        {
            List<int> status = new List<int>(), older = new List<int>();
            ClassList.Application app = StartWithStatus(status);
            // The Ethernet bootup failures are reported on this older event, while the USB failure
            // at the end goes to the QT event collected in status.
            app._applicationDownloadStatus += s => { lock (older) older.Add(s); };
            int id = app.GetProjectID(0);
            SplashFiles();
            // nothing listens: the connection fails at once
            app.OnBootupFTPEthernetDownload(id, DownloadData.Application, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
            // This check comes straight after the call, without WaitFor, so both statuses must
            // already be reported when OnBootupFTPEthernetDownload returns: 0 first, then
            // strPrizmNotResponding.
            Assert.Equal(new[] { 0, (int)DownloadingStatusMessages.strPrizmNotResponding }, older);
            // a unit that takes the connection and never answers: the call returns after the response time-out
            System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, CommonConstants.ETHERNET_PORT_NUMBER);
            silent.Start();
            try
            {
                older.Clear();
                app.OnBootupFTPEthernetDownload(id, DownloadData.Application, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                Assert.Equal(new[] { 0, (int)DownloadingStatusMessages.strPrizmNotResponding }, older);
            }
            finally { silent.Stop(); }
            // USB: no port set and no device lookup on this system
            CommonConstants.QTProductPort = "";
            // With no port set, the only QT status expected is strDeviceIsNotConnected. This also
            // shows that the two Ethernet attempts added nothing to status.
            app.OnBootupUSBDownload(id, DownloadType.Usb, 996);
            Assert.Equal(new[] { (int)DownloadingStatusMessagesForQT.strDeviceIsNotConnected }, status);
        }

        [Fact]
        public void RecipeDownload_OnlyToAPanelWithTheSameRecipeLayout()
        {
            List<int> status = new List<int>();
            ClassList.Application app = StartWithStatus(status);
            int id = app.GetProjectID(0);
            CommonConstants.RecipeFolder = RecipeFolder();
            app.CreateRecipeSQLiteTables(id);
            CommonConstants._recipeDownloadFlag = true;
            using (Stubs.Panel panel = new Stubs.Panel())
            {
                panel.ListenTcp(CommonConstants.ETHERNET_PORT_NUMBER);
                // a panel without recipes
                app.OnRecipeFTPEthernetDownload(id, DownloadData.RECIPEDATA, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                // A new panel has no RecipeIntegrity, so the download stops with
                // strRecipeNotPresent.
                WaitFor(status, DownloadingStatusMessagesForQT.strRecipeNotPresent);
                // a panel whose groups hold another number of recipes
                panel.RecipeIntegrity = System.Text.Encoding.ASCII.GetBytes("1,1,1\r\n2,3,2\r\n");
                status.Clear();
                app.OnRecipeFTPEthernetDownload(id, DownloadData.RECIPEDATA, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                WaitFor(status, DownloadingStatusMessagesForQT.strMatrixMismatch);
                // Neither refused download may have sent any file to the panel.
                Assert.Empty(panel.Files);
            }
        }

        [Fact]
        public void BootupDownload_MissingSplashImage_AbortsAndSendsNothing()
        {
            List<int> status = new List<int>();
            ClassList.Application app = StartWithStatus(status);
            SplashFiles();
            // The image is removed after SplashFiles has set the flags, so the missing image is
            // the only reason for the abort.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonConstants.BOOTUP_FILE_NAME));
            using (Stubs.Panel panel = new Stubs.Panel())
            {
                panel.ListenTcp(CommonConstants.ETHERNET_PORT_NUMBER);
                app.OnBootupFTPEthernetDownload(app.GetProjectID(0), DownloadData.Application, "127.0.0.1", CommonConstants.ETHERNET_PORT_NUMBER, "");
                WaitFor(status, DownloadingStatusMessagesForQT.strCommunicationAborted);
                // An aborted download must not also report completion.
                Assert.DoesNotContain((int)DownloadingStatusMessagesForQT.strDownloadComplete, status);
                Assert.Empty(panel.Files);
            }
        }

        [Fact]
        public void Simulation_MissingBatchFileOrProject_StartsNoSimulator()
        {
            ClassList.Application app = AppModelTests.Start();
            string dir = NewFolder(), file = Path.Combine(dir, "NoSim.pzm");
            app.OnProjectNew(ProjectType.Prizm3, 996, file, false);
            string report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Simulation.Program.REPORT_FILE_NAME);
            File.Delete(report);
            string bat = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Simulation.bat");
            // Renamed rather than deleted, so the finally block can put the batch file back for
            // other tests even when the assertion fails.
            File.Move(bat, bat + ".off");
            try { Assert.Equal((byte)SimulationErrorType.BATCH_FILE_NOT_PRESENT, app.ExecuteBatchFile("NoSim", app.GetProjectID(0))); }
            finally { File.Move(bat + ".off", bat); }
            // -5 is not the id of any opened project, and the call gives the same
            // BATCH_FILE_NOT_PRESENT code.
            Assert.Equal((byte)SimulationErrorType.BATCH_FILE_NOT_PRESENT, app.ExecuteBatchFile("NoSim", -5));
            // Gives a wrongly started simulator half a second to write its report before the
            // check.
            System.Threading.Thread.Sleep(500);
            Assert.False(File.Exists(report));
            // No simulation file was made next to the project either.
            Assert.False(File.Exists(Path.Combine(dir, "NoSim.sim")));
        }
    }
}
