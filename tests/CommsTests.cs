/*
 * Drives the program's project conversion, download and upload paths against a Panel object and
 * checks what reaches it or comes back. Each test starts from NewProject, which builds and saves a
 * fresh project in its own temporary folder and hooks the application's two status events into the
 * static States and Older lists. WaitEnd and WaitOlderComplete block on those lists with Monitor
 * until a final state arrives or 40 seconds pass, so every transfer assertion depends on the
 * handlers' PulseAll. Query and ReadAll read single columns back from the SQLite files, and
 * AssertPackage unpacks the three-file QT download. Tests that change static CommonConstants
 * values or shared files restore them in finally blocks because later tests read them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using ClassList;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The panel's SQLite databases, download and upload through the panel stand-in
    /// (stubs/Panel).
    /// </summary>
    public class CommsTests
    {
        /// <summary>
        /// Product code passed to OnProjectNew and to every QT transfer; the older-panel tests pass
        /// 3503 instead, which selects their separate transfer paths.
        /// </summary>
        const int QtProduct = 1556;
        const string PanelIP = "127.0.0.29";

        /// <summary>The QT download/upload states the model reported (DownloadingStatusMessagesForQT).</summary>
        static List<int> States = new List<int>();

        /// <summary>The states of the older panels' transfers (DownloadingStatusMessages).</summary>
        static List<int> Older = new List<int>();

        /// <summary>The program's start, a new project with the panel node and its tag "Speed", saved.</summary>
        static ClassList.Application NewProject(out int pID, out string pFile, int pProduct = QtProduct)
        {
            // Every call starts a new application instance, so the status handlers below belong to
            // this test alone.
            ClassList.Application app = AppModelTests.Start();
            // Older is replaced, and the handler captures the local list rather than the field, so
            // late events from an earlier test's application go into that test's old list and
            // never into this one.
            List<int> older = Older = new List<int>();
            // PulseAll wakes WaitOlderComplete as soon as a state is added, instead of leaving it
            // to its 500 ms poll; the lock matches the one the waiter holds.
            app._applicationDownloadStatus += s => { lock (older) { older.Add(s); System.Threading.Monitor.PulseAll(older); } };
            // Same scheme as Older: a fresh list per test, captured by the handler, so WaitEnd
            // only ever sees this project's QT states.
            List<int> states = States = new List<int>();
            app._applicationDownloadStatusForQT += s => { lock (states) { states.Add(s); System.Threading.Monitor.PulseAll(states); } };
            // A unique folder per call lets every test name its project Line.pzm without touching
            // another test's files.
            string dir = Path.Combine(Path.GetTempPath(), "comms_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The project name Line is relied on later: AssertPackage looks for
            // Line/XProjectData/TagDB.xml in the zip, and the upload tests zip the Line folder
            // beside the project file.
            string file = pFile = Path.Combine(dir, "Line.pzm");
            // A return of 0 is the success value the test requires; any other value fails the test
            // before a node is added.
            Assert.Equal(0, app.OnProjectNew(ProjectType.Prizm3, pProduct, file, false));
            // Index 0 gives the ID of the project just created; every later call on this project
            // needs it.
            pID = app.GetProjectID(0);
            AppModelTests.AddPanelNode(app, pID);
            // The project is saved with the panel node in place, since the transfers and
            // conversions work from the saved project.
            Assert.Equal(0, app.OnProjectSave(file, pID, true));
            // The abort flag is static, so an abort left set by an earlier test would otherwise
            // stop this test's transfer.
            CommonConstants._abortFlag = false;
            // Firmware-application mode is the default here;
            // RuntimeDownloadToPanel_Tcp_PanelDropsBeforeConfirming_NeverComplete clears it to get
            // the runtime package instead.
            CommonConstants._FirmwareApplicationFlag = true;
            return app;
        }

        /// <summary>Waits for the last state of a transfer (complete, aborted, not present ...) and returns it.</summary>
        static DownloadingStatusMessagesForQT WaitEnd()
        {
            // Any of these six states ends a QT transfer; progress states reported before them are
            // ignored by the loop.
            DownloadingStatusMessagesForQT[] ends = { DownloadingStatusMessagesForQT.strDownloadComplete, DownloadingStatusMessagesForQT.strUploadComplete, DownloadingStatusMessagesForQT.strCommunicationAborted, DownloadingStatusMessagesForQT.strCommunicationTimeout, DownloadingStatusMessagesForQT.strApplicationNotPresent, DownloadingStatusMessagesForQT.strDeviceIsNotConnected };
            // A 40-second deadline, checked by the loop between waits.
            DateTime end = DateTime.Now.AddSeconds(40);
            // Locks whichever list the latest NewProject put in States, the same object the status
            // handler locks and pulses.
            lock (States)
            {
                // The condition is tested again after each wake-up because non-final states also
                // pulse the list; the 500 ms limit on each Wait keeps the deadline checked even
                // when nothing arrives.
                while (!States.Any(st => ends.Contains((DownloadingStatusMessagesForQT)st)) && DateTime.Now < end)
                    System.Threading.Monitor.Wait(States, 500);
                // Returns the latest final state, so a transfer that reported more than one ends
                // on its last. With none before the deadline, LastOrDefault gives 0 cast to the
                // enum, and the caller's Assert.Equal fails unless it expects that value.
                return (DownloadingStatusMessagesForQT)States.LastOrDefault(st => ends.Contains((DownloadingStatusMessagesForQT)st));
            }
        }

        /// <summary>Waits until the older panel's transfer reports it is complete (a download, or pState).</summary>
        static void WaitOlderComplete(DownloadingStatusMessages pState = DownloadingStatusMessages.strDownloadComplete)
        {
            // Same 40-second wait as WaitEnd, but on the older panels' list and for a single
            // state.
            DateTime end = DateTime.Now.AddSeconds(40);
            lock (Older)
                while (!Older.Contains((int)pState) && DateTime.Now < end)
                    System.Threading.Monitor.Wait(Older, 500);
            // Outside the lock: fails the test if the state never came before the deadline.
            Assert.Contains((int)pState, Older);
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of every row joined with
        /// commas, e.g. two rows HMI and Plc1 give "HMI,Plc1"; no rows give an empty string.
        /// </summary>
        static string Query(string pDatabase, string pSql)
        {
            using (SQLiteConnection db = new SQLiteConnection("Data Source='" + pDatabase + "';Version=3;"))
            {
                db.Open();
                // ReadAll is lazy, so string.Join must consume every row here, while the
                // connection is still open inside the using.
                return string.Join(",", ReadAll(new SQLiteCommand(pSql, db).ExecuteReader()));
            }
        }

        /// <summary>
        /// Reads only column 0 of each row; Convert.ToString turns a DBNull value into an empty
        /// string.
        /// </summary>
        static IEnumerable<string> ReadAll(SQLiteDataReader pReader)
        {
            while (pReader.Read())
                yield return Convert.ToString(pReader[0]);
        }

        /// <summary>
        /// Folder under ApplicationPath named for the QT product, where the conversion writes
        /// FPSQLDB.sqlite and memdb.db and from which the download's tar.bz2 is packed.
        /// </summary>
        static string ProductFolder()
        {
            return CommonConstants.ApplicationPath + "\\" + CommonConstants.GetProductNameForUSBHostFileName(QtProduct);
        }

        /// <summary>
        /// The three files of a QT application download, in order: update.ini, the zipped project
        /// (its tag file inside), the tar.bz2 of the product folder (the databases inside).
        /// </summary>
        static void AssertPackage(Panel pPanel, params string[] pNames)
        {
            // Waits for completion first, so the Panel's received files are only read after the
            // program reports the download done.
            Assert.Equal(DownloadingStatusMessagesForQT.strDownloadComplete, WaitEnd());
            List<PanelFile> files = pPanel.Files;
            // Checks the exact count and order of file names, not just that they are present.
            Assert.Equal(pNames, files.Select(f => f.Name).ToArray());
            // The first file is plain ASCII text and must carry the KEEP_MEMORY_INIT = 0 line.
            Assert.Contains("KEEP_MEMORY_INIT = 0", Encoding.ASCII.GetString(files[0].Data));
            using (ZipInputStream zip = new ZipInputStream(new MemoryStream(files[1].Data)))
            {
                List<string> entries = new List<string>();
                for (ZipEntry e = zip.GetNextEntry(); e != null; e = zip.GetNextEntry())
                    entries.Add(e.Name.Replace('\\', '/'));
                Assert.Contains("Line/XProjectData/TagDB.xml", entries);
            }
            // The third file is a bzip2 stream wrapping a tar archive; it is decompressed first
            // and the tar entries read from that.
            using (TarInputStream tar = new TarInputStream(new BZip2InputStream(new MemoryStream(files[2].Data)), Encoding.UTF8))
            {
                List<string> entries = new List<string>();
                for (TarEntry e = tar.GetNextEntry(); e != null; e = tar.GetNextEntry())
                    entries.Add(e.Name);
                // The database names are expected at the archive's root, with no folder prefix.
                Assert.Contains("FPSQLDB.sqlite", entries);
                Assert.Contains("memdb.db", entries);
            }
        }

        /// <summary>
        /// Builds a project with one language, one screen of seven drawn objects, a Modbus node,
        /// alarms, e-mail and MQTT settings, converts it twice, then reads each setting back out of
        /// the panel databases.
        /// </summary>
        [Fact]
        public void ConvertProjectToPanelDatabases()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // A single language, ID 0, so every text list later has exactly one entry.
            app.SaveLanguageList(new List<CommonConstants.LanguageInformation> { new CommonConstants.LanguageInformation { LanguageId = 0, LanguageName = "English" } }, id);
            // The project's language list is also copied into the static
            // CommonConstants.LanguageIdList.
            CommonConstants.LanguageIdList = app.GetLanguageList(id);
            // Screen 1 at 320 by 240, the size the Screen table row is checked against below.
            app.AddNewScreen(id, new CommonConstants.ScreenInfo { usScrNumber = 1, strScrName = "Main", sWidth = 320, sHeight = 240, lstAssociatedScreenList = new List<int>(), TemplatesList = new string[0] });
            // screen 1: a bit button, a text wizard, a data entry, a trend, a historical trend, an alarm window and an advanced bar graph, drawn with the tool
            DrawingObjects[] kinds = { DrawingObjects.BITBUTTON, DrawingObjects.TEXTWIZARD, DrawingObjects.DATAENTRYREGISTER, DrawingObjects.TREND, DrawingObjects.HISTORICALTRENDS, DrawingObjects.ALARM, DrawingObjects.ADVBARGRAPH };
            // Same order as kinds: the same index pairs a shape with its drawing type, and the bar
            // graph's 80 percent comes back as MaxPer.
            Shape[] objects = { new BitWizard(), new TextWizard(), new RegisterDataEntry(), new Trend(), new HistoricalTrend(), new NewAlarmWindow(), new AdvancedSingleBargraph { MaxPercentage = 80 } };
            // The screen object that receives the mouse-down for each shape.
            ClassList.Screen scr = app.GetScreenDataForHistorical(id, 1);
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                for (int i = 0; i < objects.Length; i++)
                {
                    // Places the shapes four to a row, 75 apart across and 70 down; the alarm
                    // window at i = 5 lands at x = 5 + 1 * 75 = 80, y = 5 + 1 * 70 = 75, the
                    // TLX,TLY checked later for object type 16.
                    int x = 5 + i % 4 * 75, y = 5 + i / 4 * 70;
                    // The shape carries the same drawing type that is set globally below.
                    objects[i]._shapeID = kinds[i];
                    if (objects[i] is BitWizard) ((BitWizard)objects[i]).SetDefaultProperties();
                    if (objects[i] is TextWizard) ((TextWizard)objects[i]).SetDefaultProperties();
                    // The shape's own 60 by 50 box matches the 60 by 50 mouse drag that follows.
                    objects[i].SetTopLeft(0, 0);
                    objects[i].SetBottomRight(60, 50);
                    // DRAWOBJECT and DRAWOPERATION are static, so each shape's type is set again
                    // before its mouse events.
                    CommonConstants.DRAWOBJECT = kinds[i];
                    CommonConstants.DRAWOPERATION = DrawingOperations.DRAWING;
                    // Mouse-down at (x, y) goes to the screen with the shape; mouse-up at (x + 60,
                    // y + 50) goes to the application for screen 1 of this project.
                    scr.OnMouseDown(form, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0), form, objects[i]);
                    app.OnMouseUp(form, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x + 60, y + 50, 0), 1, id);
                }
                // Renders screen 1 once onto a throwaway bitmap of the screen's size; the Graphics
                // object is not kept.
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(320, 240))
                    app.DrawShapes(System.Drawing.Graphics.FromImage(bmp), id, 1, form);
            }
            // a Modbus node on COM1 with the serial driver of the port, two alarms, an e-mail account and an MQTT broker
            Assert.Equal(AddNode.None, app.AddNode(id, new CommonConstants.NodeInfo { _strName = "Plc1", _btPLCCode = 9, _btPort = 1, _usAddress = 1, _strProtocol = "Modbus RTU ( Unit as Master )", _strModel = "MODBUS", _btRegLength = 2, _strPortName = "COM1" }));
            // Port 1 is the port the Plc1 node is on (_btPort = 1).
            app.SetFloatFormatPort1(id, 1);
            // The Transmit row checked below reads these STX settings back as 0102 for port 1.
            app.SetSerialDriverSettings(id, new CommonConstants.UniversalSerialDriver { _usStartAddress = 321, _btNoOfBytesSTX = 1, _usSTXFrame0 = 2 }, 1);
            // The alarm language list is filled from the project's single language, matching
            // NoOfLanguges = 1 and the one-element AlarmText.
            app.FillAlarmLanguageList(id, app.GetLanguageList(id));
            // Alarms 1 and 2, both on tag ID 1, with severity equal to the alarm number, which
            // gives the expected rows "1 1 1,2 1 2" and an alarm count of 2.
            foreach (ushort no in new ushort[] { 1, 2 })
                Assert.Equal(AddAlarmTag.None, app.AddAlarm(new CommonConstants.AlarmInfo { TagId = 1, AlarmNumber = no, BitAlarmNumber = (byte)no, AlarmText = new[] { "Alarm" + no }, NoOfLanguges = 1, LanguageIndex = new byte[1], IsAlarmAssign = 1, AutoAck = 2, Severity = (byte)no }, id));
            app.AddNewEmail(id, "Mail1", 1);
            // The e-mail configuration is read, changed and written back, so unchanged fields keep
            // the values AddNewEmail gave them.
            EmailConfigInfo mail = app.GetEmailConfiguration(id);
            mail.OutGoingServerSMTP = "smtp.example.org"; mail.OutGoingServerPortNo = 587;
            app.SetEmailConfiguration(mail, id);
            // Same read, change, write round trip for the MQTT broker settings.
            CommonConstants.structMQTTBrokerInfo broker = app.GetMQTTBrokerInformation(id);
            broker._strBrokerServerAddress = "broker.local"; broker._strPort = "1883";
            app.SetMQTTBrokerInformation(id, broker);
            // First conversion; the second one below must give the same rows, so the assertions
            // hold only if it starts again from the templates.
            app.CreateSQLiteTables(id);
            // a second conversion starts again from the templates (AppDB), made from AppDB\*.sql when missing
            app.CreateSQLiteTables(id);
            // Every assertion below reads this database except the memdb.db check.
            string db = ProductFolder() + "\\FPSQLDB.sqlite";
            // Only the Speed tag from the panel node exists, so exactly one name comes back.
            Assert.Equal("Speed", Query(db, "select TagName from Tag"));
            // The panel's own HMI node comes before Plc1 by NodeID.
            Assert.Equal("HMI,Plc1", Query(db, "select NodeName from Node order by NodeID"));
            // COM1's formats from the project header: the float format set, the others not (the converter inverts them)
            Assert.Equal("1 0111", Query(db, "select NodePort||' '||PLCFloatformat||PLCIntFormat||PLCDIntFormat||PLCLongFloatformat from Node where NodeName = 'Plc1'"));
            Assert.Equal("1 0102", Query(db, "select Port||' '||SignatureSTX from Transmit"));
            // Ordered by AlarmNo so the two rows always join in the same order.
            Assert.Equal("1 1 1,2 1 2", Query(db, "select AlarmNo||' '||TgID||' '||Severity from AlarmInfo order by AlarmNo"));
            Assert.Equal("2", Query(db, "select Alarms from Alarm_Config"));
            Assert.Equal("smtp.example.org 587", Query(db, "select ServerName||' '||PortNo from EmailConfig"));
            Assert.Equal("broker.local", Query(db, "select Value from MQTTBrokerConfiguration where Identifier = 'ServerAddress'"));
            // the FTP client settings the project writes (FTP.xml), unset here: its thirteen rows
            Assert.Equal("13", Query(db, "select count(*) from FTPClientConfiguration"));
            // The memory database holds one tag row, with the same tag ID 1 the alarms refer to.
            Assert.Equal("1", Query(ProductFolder() + "\\memdb.db", "select TagID from RDBTagData"));
            Assert.Equal("1 320x240", Query(db, "select ScreenID||' '||Width||'x'||Height from Screen"));
            // One object type per drawn shape, in ObjectID order: the seven values line up with
            // the kinds array, button first and bar graph last.
            Assert.Equal("61,19,3,22,26,16,108", Query(db, "select group_concat(ObjectType) from (select * from Object where ScreenID = 1 order by ObjectID)"));
            Assert.Equal("80,75", Query(db, "select TLX||','||TLY from Object where ObjectType = 16"));
            // the project's power-on task: show screen 1
            Assert.Equal("256 1.0", Query(db, "select TaskCode||' '||ConstValue from Task where ScreenID = 0"));
            // the advanced bar graph's row: its own range, with the scale defaults of its XML template
            Assert.Equal("80 0 5 1 0", Query(db, "select MaxPer||' '||MinPer||' '||MajorDiv||' '||MinorDiv||' '||Scale from AdvancedBarGraph"));
            // each object's own table holds its row
            foreach (string[] t in new[] { new[] { "ButtonProperty", "61" }, new[] { "ObjectText", "19" }, new[] { "NumDataProperty", "3" }, new[] { "RealTimeTrend", "22,26" }, new[] { "TabularHeaderInfo", "26" }, new[] { "AlarmWindow", "16" }, new[] { "AdvancedBarGraph", "108" } })
                Assert.Equal(t[1], Query(db, "select distinct ObjectType from Object where ObjectID in (select ObjectID from " + t[0] + ") order by ObjectType"));
        }

        /// <summary>A conversion without a web-screen login (no WSIN.fpx) leaves the panel's database free for the next writer.</summary>
        [Fact]
        public void ConvertedDatabaseIsLeftFreeForWriting()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            app.CreateSQLiteTables(id);
            // Default Timeout=1 makes the update below fail almost at once with a busy error if
            // the conversion still held a lock on the file, instead of waiting.
            using (SQLiteConnection db = new SQLiteConnection("Data Source='" + ProductFolder() + "\\FPSQLDB.sqlite';Version=3;Default Timeout=1;"))
            {
                db.Open();
                // Exactly one row changes, proving the write went through.
                Assert.Equal(1, new SQLiteCommand("update Tag set TagName = 'Speed2' where TagName = 'Speed'", db).ExecuteNonQuery());
            }
        }

        /// <summary>An image name loses its characters above code 255, also two next to each other.</summary>
        [Fact]
        public void ImageNameDropsAdjacentWideCharacters()
        {
            // Both adjacent characters above code 255 are removed and the rest of the name,
            // extension included, is kept.
            Assert.Equal("ab.png", new SqliteConvert().FilterImageName("ab\u4e00\u4e01.png"));
        }

        /// <summary>An array element that is not in the array structure resolves to the given tag itself.</summary>
        [Fact]
        public void ArrayVirtualTagIdWithoutElementIsTheTag()
        {
            int index = 0;
            string address = "";
            // The index and address are passed by reference for the method to fill; only the
            // returned ID, 7, is checked.
            Assert.Equal(7, new SqliteConvert().GetArrayVirtualTagID(7, 1, 0, 0, 4, 0, 0, ref index, ref address));
        }

        /// <summary>
        /// A QT download over TCP: the Panel receives the three package files and AssertPackage
        /// checks their names and contents.
        /// </summary>
        [Fact]
        public void DownloadToPanel_Tcp()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            using (Panel panel = new Panel())
            {
                // The Panel listens on the same Ethernet port constant the program connects to.
                panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                // OnUSBDownload also serves Ethernet: the download type picks TCP and the last
                // argument is the panel's IP address.
                app.OnUSBDownload(id, DownloadType.Ethernet, QtProduct, PanelIP);
                // "#1" to "#3" are the names the Panel gives to files received over TCP, in
                // arrival order.
                AssertPackage(panel, "#1", "#2", "#3");
            }
        }

        /// <summary>A panel that drops the connection before it confirms the last file: the download is not complete.</summary>
        [Fact]
        public void DownloadToPanel_Tcp_PanelDropsBeforeConfirming_TimesOut()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // The Panel receives all three files but closes the connection before confirming the
            // last one.
            using (Panel panel = new Panel { DropAfterFiles = 3 })
            {
                panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                app.OnUSBDownload(id, DownloadType.Ethernet, QtProduct, PanelIP);
                // The program must report a time-out rather than completion or an abort.
                Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationTimeout, WaitEnd());
            }
        }

        /// <summary>A runtime download (update.ini, App.tar.bz2) the panel does not confirm: it is never reported complete.</summary>
        [Fact]
        public void RuntimeDownloadToPanel_Tcp_PanelDropsBeforeConfirming_NeverComplete()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // With the firmware-application flag cleared, the download sends update.ini and
            // App.tar.bz2 from the product folder.
            CommonConstants._FirmwareApplicationFlag = false;
            Directory.CreateDirectory(ProductFolder());
            // The archive's content is never checked here, so 3000 zero bytes are enough.
            File.WriteAllBytes(ProductFolder() + "\\App.tar.bz2", new byte[3000]);
            try
            {
                // The Panel drops after the second file, the last one of this package, before
                // confirming it.
                using (Panel panel = new Panel { DropAfterFiles = 2 })
                {
                    panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                    app.OnUSBDownload(id, DownloadType.Ethernet, QtProduct, PanelIP);
                    Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationTimeout, WaitEnd());
                    // Both files arrived, so the missing confirmation is what keeps the download
                    // from completing.
                    Assert.Equal(2, panel.Files.Count);
                    // Checks the whole States list, so no completion report at any point passes.
                    Assert.DoesNotContain((int)DownloadingStatusMessagesForQT.strDownloadComplete, States);
                }
            }
            finally
            {
                // the product folder is packed whole into the application downloads of later tests
                File.Delete(ProductFolder() + "\\App.tar.bz2");
            }
        }

        /// <summary>
        /// The same QT package as over TCP, sent over the serial port the Panel opens.
        /// </summary>
        [Fact]
        public void DownloadToPanel_UsbSerial()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            using (Panel panel = new Panel())
            {
                // The program opens the port by the name the Panel gives it.
                app.OnUSBDownload(id, DownloadType.Usb, QtProduct, panel.OpenSerialPort().PortName);
                AssertPackage(panel, "#1", "#2", "#3");
            }
        }

        /// <summary>
        /// A unit reset (the reset project's three files, resetdevice\project\&lt;product&gt;): after
        /// them the port is closed and, 30 s later, the program is told to connect to the restarted
        /// panel; the download ends there, not in a time-out.
        /// </summary>
        [Fact]
        public void ResetUnitDownload_UsbSerial_EndsConnectingToThePanel()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // The reset project folder sits under the installation folder constant and is named
            // for the product, as in the download's own product folder.
            string reset = CommonConstants.INSTALLED_FLEXISOFT_LOCATION + "\\resetdevice\\project\\" + CommonConstants.GetProductNameForUSBHostFileName(QtProduct);
            Directory.CreateDirectory(reset);
            // The reset package's update.ini, with KEEP_MEMORY_INIT = 0 as in a normal download.
            File.WriteAllLines(reset + "\\update.ini", new[] { "RECIPE_INIT = 0", "KEEP_MEMORY_o = 1", "KEEP_MEMORY_INIT = 0" });
            File.WriteAllBytes(reset + "\\test.zip", new byte[2000]);
            File.WriteAllBytes(reset + "\\Project.tar.bz2", new byte[3000]);
            // These statics choose the reset path; resetUnitQTEthDwnl is cleared so the loop below
            // can see the program set it.
            CommonConstants.productID = QtProduct;
            CommonConstants.resetUnitQTEthDwnl = 0;
            CommonConstants.resetUnit = true;
            try
            {
                using (Panel panel = new Panel())
                {
                    app.OnUSBDownload(id, DownloadType.Usb, QtProduct, panel.OpenSerialPort().PortName);
                    // Polls for up to 400 × 100 ms = 40 s, enough for the 30-second wait before
                    // the program is told to connect to the panel again.
                    for (int i = 0; i < 400 && CommonConstants.resetUnitQTEthDwnl == 0; i++)
                        System.Threading.Thread.Sleep(100);
                    // Extra time for the last status to be reported after the flag changes.
                    System.Threading.Thread.Sleep(1500);
                    Assert.Equal(3, panel.Files.Count);
                    // The last state must be the connecting state, not a time-out.
                    Assert.Equal(DownloadingStatusMessagesForQT.strConnectingtoPrizm, (DownloadingStatusMessagesForQT)States.Last());
                }
            }
            finally
            {
                // resetUnit is static; left true, it would send later tests down the reset path.
                CommonConstants.resetUnit = false;
            }
        }

        /// <summary>
        /// A QT download over FTP; here the files keep their real names.
        /// </summary>
        [Fact]
        public void DownloadToPanel_Ftp()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            using (Panel panel = new Panel())
            {
                // Port 2121, the same port passed to OnFTPEthernetDownload below.
                panel.ListenFtp(2121);
                app.OnFTPEthernetDownload(id, DownloadType.Ethernet, "127.0.0.1", 2121, QtProduct);
                AssertPackage(panel, "update.ini", "test.zip", "Project.tar.bz2");
            }
        }

        /// <summary>Older panel on USB (HID reports through TestVCDLL): the product's firmware (HIO\Object\&lt;product&gt;\firmware.abs of the working folder), then the download file, in 60-byte frames, each checked by its XOR byte.</summary>
        [Fact]
        public void DownloadToPanel_OlderUsbHid()
        {
            int id;
            string file;
            // Product 3503 takes the older panels' transfer path, whose status goes to Older
            // rather than States.
            ClassList.Application app = NewProject(out id, out file, 3503);
            // The program writes the download file here; it is compared with what the Panel
            // received.
            string download = Path.ChangeExtension(file, ".bin");
            using (Panel panel = new Panel())
            {
                // Makes the Panel appear as a USB HID device for the older transfer.
                panel.PlugUsb();
                // bit 2 asks for the firmware (Serial.GetFileID)
                app.OnUSBDownload(id, (DownloadData)2 | DownloadData.Application, "", 3503, download, new byte[8]);
                // Waits up to 40 s for both files, firmware and application.
                Assert.True(panel.WaitForFiles(2, 40000));
                // The firmware file ID comes first, then the application's.
                Assert.Equal(new[] { CommonConstants.SERIAL_FIRMWARE_DNLD_FILEID, CommonConstants.SERIAL_APPLICATION_DNLD_FILEID }, panel.Files.Select(f => (byte)f.FileId).ToArray());
                // The firmware is sent byte for byte from the working folder's firmware file.
                Assert.Equal(File.ReadAllBytes(Path.Combine("HIO", "Object", "PRIZM", "firmware.abs")), panel.Files[0].Data);
                // The download file is compared only after completion is reported, once the
                // program has finished with it.
                WaitOlderComplete();
                Assert.Equal(File.ReadAllBytes(download), panel.Files[1].Data);
                // The download file starts with a fixed five-character ASCII header.
                Assert.Equal("PRZMB", Encoding.ASCII.GetString(panel.Files[1].Data, 0, 5));
            }
        }

        /// <summary>An expansion module's file to an older panel over USB (file ID SERIAL_EXP_DNLD_FILEID).</summary>
        [Fact]
        public void ExpansionDownloadToPanel_OlderUsbHid()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file, 3503);
            // 150 bytes from a fixed seed, so the module content is the same on every run.
            byte[] module = new byte[150];
            new Random(5).NextBytes(module);
            string moduleFile = Path.ChangeExtension(file, ".exp");
            File.WriteAllBytes(moduleFile, module);
            using (Panel panel = new Panel())
            {
                panel.PlugUsb();
                app.OnUSBExpansionDownload(id, 3503, moduleFile, new byte[8]);
                Assert.True(panel.WaitForFiles(1, 40000));
                // The single file arrives under the expansion-module file ID, with its content
                // unchanged.
                Assert.Equal(CommonConstants.SERIAL_EXP_DNLD_FILEID, (byte)panel.Files[0].FileId);
                Assert.Equal(module, panel.Files[0].Data);
            }
        }

        /// <summary>Older panel on a serial port (Serial.cs on the pseudo-terminal): the download file in 60-byte frames, and back by upload in 64-byte frames.</summary>
        [Fact]
        public void DownloadToPanel_OlderSerial()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file, 3503);
            string download = Path.ChangeExtension(file, ".bin"), upload = Path.ChangeExtension(file, ".up");
            // ClassicSerial makes the Panel speak the older panels' serial protocol on its port.
            using (Panel panel = new Panel { ClassicSerial = true })
            {
                string port = panel.OpenSerialPort().PortName;
                app.OnSerialDownLoad(id, DownloadData.Application, port, download, 3503, 115200, 0, 8, 1, new byte[8]);
                // The upload below starts only after the download has reported completion.
                WaitOlderComplete();
                Assert.Equal(File.ReadAllBytes(download), panel.Files[0].Data);
                // The Panel serves the file it just received as the application upload, so the
                // upload must return the same bytes.
                panel.UsbUploads[CommonConstants.SERIAL_APPLICATION_UPLD_FILEID] = panel.Files[0].Data;
                // A return of 0 is required, as for the other upload calls.
                Assert.Equal(0, app.OnSeriaUpload(id, DownloadData.Application, port, upload, 3503, 115200, 0, 8, 1));
                // Older still holds the download's states; this waits for the upload's own
                // completion state.
                WaitOlderComplete(DownloadingStatusMessages.strUploadComplete);
            }
            // Compared after the Panel is disposed: the uploaded file must equal the file that was
            // downloaded.
            Assert.Equal(File.ReadAllBytes(download), File.ReadAllBytes(upload));
        }

        /// <summary>Older panel over Ethernet: the PLC information frame (product check), then the product's firmware (HIO\Object\&lt;product&gt;\firmware.abs of the working folder), the download file (whole, as ProjectPrizm3.Write makes it) and the compiled ladder (Ladder.bin of the working folder) in 1400-byte frames, each asked for with "OK".</summary>
        [Fact]
        public void DownloadToPanel_OlderEthernet()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file, 3503);
            // Any ladder file already in place is kept so the finally block can put it back.
            byte[] ladder = new byte[3000], kept = File.Exists(CommonConstants.DOWNLOAD_LADDER_FILENAME) ? File.ReadAllBytes(CommonConstants.DOWNLOAD_LADDER_FILENAME) : null;
            // 3000 bytes from a fixed seed, compared byte for byte with the third file the Panel
            // receives.
            new Random(3).NextBytes(ladder);
            File.WriteAllBytes(CommonConstants.DOWNLOAD_LADDER_FILENAME, ladder);
            try
            {
                // ProductId set to 3503 makes the Panel's PLC information frame carry the same
                // product the download is for.
                using (Panel panel = new Panel { ClassicEthernet = true, ProductId = 3503 })
                {
                    panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                    // bit 2 asks for the firmware (BootupEthernet.GetFileID)
                    app.OnEthernetDownload(id, (DownloadData)2 | DownloadData.Application | DownloadData.Ladder, PanelIP, 3503, Path.ChangeExtension(file, ".bin"), 3000, new byte[8]);
                    WaitOlderComplete();
                    // The files may still be arriving after completion is reported, so up to 10 s
                    // more is allowed.
                    Assert.True(panel.WaitForFiles(3, 10000));
                    // The Panel names each received file by its file ID; the order is firmware,
                    // download file, ladder.
                    Assert.Equal(new[] { "0x01", "0x06", "0x04" }, panel.Files.Select(f => f.Name).ToArray());
                    Assert.Equal(File.ReadAllBytes(Path.Combine("HIO", "Object", "PRIZM", "firmware.abs")), panel.Files[0].Data);
                    Assert.Equal(File.ReadAllBytes(Path.ChangeExtension(file, ".bin")), panel.Files[1].Data);
                    Assert.Equal(ladder, panel.Files[2].Data);
                }
            }
            finally
            {
                // Restores the earlier ladder file, or removes the test's one if there was none.
                if (kept != null) File.WriteAllBytes(CommonConstants.DOWNLOAD_LADDER_FILENAME, kept); else File.Delete(CommonConstants.DOWNLOAD_LADDER_FILENAME);
            }
        }

        /// <summary>
        /// The project's own Line folder, zipped, is served by the Panel as the application upload
        /// over serial.
        /// </summary>
        [Fact]
        public void UploadApplicationFromPanel()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            string zip = Path.Combine(Path.GetDirectoryName(file), "panel.zip");
            // The zip is built from the project just saved, so it holds the Speed tag in
            // TagDB.xml.
            ZipUtil.ZipBackupFolder(Path.Combine(Path.GetDirectoryName(file), "Line"), zip, "");
            using (Panel panel = new Panel())
            {
                // Selector 1 is the application upload request.
                panel.SetUpload(1, File.ReadAllBytes(zip));
                // The upload is unpacked into Samples/Uploaded, named from this file name without
                // its extension.
                USBSerialQT._uploadFileName = "Uploaded.pzm";
                Assert.Equal(0, app.OnUSBUploadQT(id, DownloadData.Application, "", panel.OpenSerialPort().PortName));
                Assert.Equal(DownloadingStatusMessagesForQT.strUploadComplete, WaitEnd());
            }
            // The unpacked project must contain the Speed tag element from the original.
            Assert.Contains("<TgNm>Speed</TgNm>", File.ReadAllText("Samples/Uploaded/XProjectData/TagDB.xml"));
        }

        /// <summary>A QT panel over Ethernet: it answers the start frame with "QE" and the upload goes on over TCP (TCPEthernetQT).</summary>
        [Fact]
        public void UploadApplicationFromPanel_Ethernet()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            string zip = Path.Combine(Path.GetDirectoryName(file), "panel.zip");
            ZipUtil.ZipBackupFolder(Path.Combine(Path.GetDirectoryName(file), "Line"), zip, "");
            using (Panel panel = new Panel())
            {
                panel.SetUpload(1, File.ReadAllBytes(zip));
                panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                // Names the Ethernet upload's output, checked as Samples/UploadedEth.
                CommonConstants._deviceNameUploadEthernet = "UploadedEth.pzm";
                // Must return 0, and the status must reach upload completion.
                Assert.Equal(0, app.OnEthernetUpload(id, DownloadData.Application, PanelIP, file, QtProduct, 3000, 0, 8, 1));
                Assert.Equal(DownloadingStatusMessagesForQT.strUploadComplete, WaitEnd());
            }
            Assert.Contains("<TgNm>Speed</TgNm>", File.ReadAllText("Samples/UploadedEth/XProjectData/TagDB.xml"));
        }

        /// <summary>Historical alarms (request 3) over USB serial, logged data (request 2, then its -wal and -shm: 4, 5) over Ethernet; each database is exported beside it.</summary>
        [Fact]
        public void UploadLogsAndAlarmsFromPanel()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // The source database lives beside the project; the exports go to the QT log folder
            // under the installation folder.
            string db = Path.Combine(Path.GetDirectoryName(file), "panel.db"), dir = Path.Combine(CommonConstants.INSTALLED_FLEXISOFT_LOCATION, CommonConstants.QT_LOG_FILE_FOLDER_NAME);
            using (SQLiteConnection con = new SQLiteConnection("Data Source='" + db + "';Version=3;"))
            {
                con.Open();
                // One table with one row, so both exports can be checked for the single value
                // Overheat.
                new SQLiteCommand("create table HistoricalAlarm(Alarm text); insert into HistoricalAlarm values('Overheat')", con).ExecuteNonQuery();
            }
            // Old exports are removed so the existence wait and content checks below only see
            // files from this run.
            foreach (string f in new[] { "HistoricalAlarm.csv", "LogData.xls" })
                File.Delete(Path.Combine(dir, f));
            using (Panel panel = new Panel())
            {
                // The same database bytes answer both the logged data (2) and the historical alarm
                // (3) requests.
                foreach (byte sel in new byte[] { 2, 3 })
                    panel.SetUpload(sel, File.ReadAllBytes(db));
                // Empty answers for the -wal and -shm requests (4 and 5).
                panel.SetUpload(4, new byte[0]);
                panel.SetUpload(5, new byte[0]);
                Assert.Equal(0, app.OnUSBUploadQT(id, DownloadData.HistAlarmData, "", panel.OpenSerialPort().PortName));
                Assert.Equal(DownloadingStatusMessagesForQT.strUploadComplete, WaitEnd());
                // Clearing the list keeps the next WaitEnd from returning the serial upload's
                // earlier completion at once.
                lock (States) States.Clear();
                panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                Assert.Equal(0, app.OnEthernetUpload(id, DownloadData.LoggedData, PanelIP, file, QtProduct, 3000, 0, 8, 1));
                Assert.Equal(DownloadingStatusMessagesForQT.strUploadComplete, WaitEnd());
                // The Panel's log must show that request 5 was asked for over TCP and answered.
                Assert.Contains("tcp upload request 5: Y", panel.Log);
            }
            // The logged data database is stored unchanged as LogData.db.
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(Path.Combine(dir, "LogData.db")));
            // Polls for up to 50 × 100 ms = 5 s, since the spreadsheet export can appear after
            // completion is reported.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "LogData.xls")); i++)
                System.Threading.Thread.Sleep(100);
            // Line endings are normalised so the CSV check holds on any platform.
            Assert.Equal("Alarm\r\nOverheat\r\n", File.ReadAllText(Path.Combine(dir, "HistoricalAlarm.csv")).Replace(Environment.NewLine, "\r\n"));
            Assert.Contains("Overheat", File.ReadAllText(Path.Combine(dir, "LogData.xls")));
        }

        /// <summary>
        /// With no Panel at the address, the TCP download must end in a time-out.
        /// </summary>
        [Fact]
        public void Tcp_NoPanelAtTheAddress_TimesOut()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // The response time-out is static; it is cut to 1 s to keep the test short and
            // restored in finally.
            int seconds = CommonConstants.responseTimeOutDownloadQT;
            CommonConstants.responseTimeOutDownloadQT = 1;
            try
            {
                app.OnUSBDownload(id, DownloadType.Ethernet, QtProduct, "127.0.0.30");
                Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationTimeout, WaitEnd());
            }
            finally
            {
                CommonConstants.responseTimeOutDownloadQT = seconds;
            }
        }

        /// <summary>
        /// A serial port name that does not exist must end the download as aborted, not as a
        /// time-out.
        /// </summary>
        [Fact]
        public void UsbSerial_NoSuchPort_Aborts()
        {
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            // A QT download over USB serial to a port that cannot be opened.
            app.OnUSBDownload(id, DownloadType.Usb, QtProduct, "/dev/ttyNoPanel");
            Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationAborted, WaitEnd());
        }

        /// <summary>The panel's answer to an upload request: 'N' (nothing to upload) or 'P' with its password, which the user must give first.</summary>
        [Theory]
        [InlineData(null, DownloadingStatusMessagesForQT.strApplicationNotPresent)]
        [InlineData("pw12", DownloadingStatusMessagesForQT.strVerifyingPassword)]
        public void UploadRefusedByPanel(string pPassword, DownloadingStatusMessagesForQT pState)
        {
            // With a null password the Panel has no application to upload; otherwise it holds one
            // byte and asks for the password.
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            using (Panel panel = new Panel { UploadPassword = pPassword })
            {
                panel.SetUpload(1, pPassword == null ? null : new byte[] { 1 });
                // Cleared first, so the assertion below sees only what the program set during this
                // upload.
                CommonConstants.Upload_AskPasswordToUser = false;
                // The refused upload returns -1 in both cases.
                Assert.Equal(-1, app.OnUSBUploadQT(id, DownloadData.Application, "", panel.OpenSerialPort().PortName));
                Assert.Equal(pState, (DownloadingStatusMessagesForQT)States.Last());
                // The program asks the user for the password only when the panel sent one.
                Assert.Equal(pPassword != null, CommonConstants.Upload_AskPasswordToUser);
                if (pPassword != null)
                    Assert.Equal(pPassword, CommonConstants.PasswordFromUnit);
            }
        }

        /// <summary>
        /// An application that fails after its transfer (here the panel's archive is damaged) ends the
        /// upload as aborted: the logic (request 7) is not asked for after it.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UploadStopsWhenTheApplicationFailsAfterItsTransfer(bool pEthernet)
        {
            // Runs the same damaged-archive upload over serial and over Ethernet.
            int id;
            string file;
            ClassList.Application app = NewProject(out id, out file);
            using (Panel panel = new Panel())
            {
                // The served bytes are not an archive, so handling the application after its
                // transfer fails.
                panel.SetUpload(1, Encoding.ASCII.GetBytes("not an archive"));
                // Both output names are set, so either path writes to Damaged.
                USBSerialQT._uploadFileName = CommonConstants._deviceNameUploadEthernet = "Damaged.pzm";
                if (pEthernet)
                {
                    panel.ListenTcp(PanelIP, CommonConstants.ETHERNET_PORT_NUMBER);
                    app.OnEthernetUpload(id, DownloadData.Application, PanelIP, file, QtProduct, 3000, 0, 8, 1);
                }
                else
                    app.OnUSBUploadQT(id, DownloadData.Application, "", panel.OpenSerialPort().PortName);
                Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationAborted, WaitEnd());
                // Gives a late request 7, if any, time to reach the Panel's log before it is
                // checked.
                System.Threading.Thread.Sleep(1500);
                Assert.DoesNotContain(panel.Log, l => l.Contains("upload request 7"));
                // The second WaitEnd returns at once; the abort must still be the latest final
                // state, so nothing reported later replaced it.
                Assert.Equal(DownloadingStatusMessagesForQT.strCommunicationAborted, WaitEnd());
            }
        }
    }
}
