/*
 * Starts the application model the way the configuration program does and runs whole-project jobs
 * through it: users, logins and the audit trail, access-level users, expansion-slot settings, new,
 * save, open and save-for-download of projects, and the zip helpers used for download and upload.
 * Start and AddPanelNode set up the model and a minimal project, and NewProject adds a screen with
 * a shape drawn through the mouse handlers. Tests that write the application files run inside
 * KeepAppFiles, which puts the earlier files back afterwards so later tests start from the same
 * files. Project and zip tests work in a fresh temporary folder from NewFolder. CommonConstants
 * product data, the drawing mode and AuditTrails.EventList are static, so each test sets them
 * before it relies on them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassList;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The application model started as the configuration program starts it, and the jobs
    /// that go through it for whole projects.
    /// </summary>
    public class AppModelTests
    {
        /// <summary>
        /// Product ID passed to every OnProjectNew here; NewProjectSaveOpenSaveForDownload checks
        /// that GetProductID gives it back after a save and reopen.
        /// </summary>
        const int Product = 996;

        /// <summary>Starts the model: constructor, the events raised without a null check, the application files.</summary>
        public static ClassList.Application Start()
        {
            // KeepAppFiles finds the application files by bare name in this folder, so the working
            // folder is set here too, in case an earlier test changed it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ClassList.Application app = new ClassList.Application();
            // Every handler does nothing; those with a return type give back a fixed true, 0 or
            // empty string, so calls through them return without any window.
            app._applicationDownloadPercentage += p => { };
            app._applicationDownloadStatus += s => { };
            app._applicationDownloadStatusForQT += s => { };
            app._applicationImportProgressValue += (v, t) => { };
            app._applicationExportProgressValue += (v, t, f) => { };
            app._applicationExportObjectsProgressBar += (c, t, s) => { };
            app._evntAddTagInStratonVMDB += (p, b, i, g, t) => true;
            app._evntAddNodeStatusTagOnImport += n => { };
            app._importSlaveTagAtCom1Com2 += p => 0;
            app._importSlaveTagAtEthernet += p => 0;
            app._importModbusSlaveTagAtCom1Com2 += p => 0;
            app._importModbusSlaveTagAtEthernet += p => 0;
            app._importNodeSelection += a => "";
            app._ShowImportTags += l => { };
            app._ShowDeletedTags += l => 0;
            // A second Start in the same test reads back what the first model wrote;
            // StartModel_ApplicationAndLoginFiles depends on that.
            app.ReadApplicationFile();
            app.ReadUserData();
            app.ReadLoginFile();
            // the program's product list sets the product data (palette, screen size) before a project is made
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            // 320 by 240 is the size NewProject gives screen 1; the palette set above has 256
            // entries of three values, all left at zero.
            CommonConstants.ProductDataInfo.ScreenWidth = 320;
            CommonConstants.ProductDataInfo.ScreenHeight = 240;
            return app;
        }

        /// <summary>The panel node (node 0), which the program adds to every new project.</summary>
        public static void AddPanelNode(ClassList.Application app, int id)
        {
            // AddNode returns AddNode.None when the node is accepted, which the assertion below
            // takes as success.
            CommonConstants.NodeInfo node = new CommonConstants.NodeInfo { _strName = "HMI", _strProtocol = "HMI", _strModel = "HMI", _btRegLength = 2, _strPortName = "" };
            Assert.Equal(AddNode.None, app.AddNode(id, node));
            // the tag table is saved only with a tag in it (the panel's own tags in the program)
            CommonConstants.Prizm3TagStructure tag = new CommonConstants.Prizm3TagStructure { _NodeName = "HMI", _TagAddress = "D0010", _TagName = "Speed", _TagType = 2, _NoOfBytes = 2, _TagBy = 1, _strPrefix = "D" };
            // NewProjectSaveOpenSaveForDownload finds this tag again by its address D0010 and
            // expects the name Speed.
            app.AddTag(id, tag, new CommonConstants.Prizm3BlockStructure(), false, 0);
        }

        static string NewFolder()
        {
            // A GUID in "N" format is 32 hex digits with no hyphens, so every call gets its own
            // folder and tests never share files; the folders are left in place.
            string dir = Path.Combine(Path.GetTempPath(), "appmodel_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Draws a shape of that kind with the mouse on the screen, as the screen window does.</summary>
        static void Draw(ClassList.Application app, int id, int screen, DrawingObjects kind, int x, int y)
        {
            // The form only serves as sender and parent for the mouse calls and is disposed once
            // the drag is done.
            using (Form form = new Form { Size = new Size(800, 600) })
            {
                // Shape kind and operation are static; DRAWOPERATION goes back to NONE after the
                // drag so later mouse calls draw nothing.
                CommonConstants.DRAWOBJECT = kind;
                CommonConstants.DRAWOPERATION = DrawingOperations.DRAWING;
                // The drag runs from (x, y) to (x + 60, y + 40); NewProject passes 20, 30, so the
                // pie spans 20,30 to 80,70.
                app.OnMouseDown(form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0), screen, id, form);
                app.OnMouseMove(form, new MouseEventArgs(MouseButtons.Left, 0, x + 60, y + 40, 0), screen, id, form);
                app.OnMouseUp(form, new MouseEventArgs(MouseButtons.Left, 1, x + 60, y + 40, 0), screen, id);
                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
            }
        }

        /// <summary>Runs pJob with the application files of the working folder restored afterwards.</summary>
        static void KeepAppFiles(System.Action pJob)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string[] files = { "Application.dat", "Users.dat", "Login.dat", AuditTrails.strFileName };
            // A file that did not exist is kept as null, so the restore deletes whatever the job
            // created under that name.
            byte[][] kept = Array.ConvertAll(files, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
            try { pJob(); }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // A file left read-only would make WriteAllBytes or Delete throw, so its
                    // attributes are reset first.
                    if (File.Exists(files[i])) File.SetAttributes(files[i], FileAttributes.Normal);
                    if (kept[i] != null) File.WriteAllBytes(files[i], kept[i]); else File.Delete(files[i]);
                }
            }
        }

        [Fact]
        public void StartModel_ApplicationAndLoginFiles()
        {
            KeepAppFiles(() =>
            {
                ClassList.Application app = Start();
                // No login entries are expected at start, before anything is written.
                Assert.Empty(app.LoginList);
                app.AddUser(new CommonConstants.UserData { _userID = 7, _userName = "eng", _userPassword = "pw7", _userAccessLevel = 2, _userPermToCreateNewProject = true });
                app.LastUser = "eng";
                app.RememberMe = true;
                app.AuditTrail = false;
                app.WriteApplicationFile();
                app.WriteLoginFile();
                app.WriteUserData();

                // A second model reads the files written just above and must see the last user,
                // the remember-me and audit-trail flags, and the one login.
                ClassList.Application next = Start();
                Assert.Equal(new object[] { "eng", true, false }, new object[] { next.LastUser, next.RememberMe, next.AuditTrail });
                // LoginList is an ArrayList; converting and casting it gives typed entries, so
                // Assert.Single can return the only one.
                ClassList.Application.LoginInfo login = Assert.Single(next.LoginList.ToArray(typeof(ClassList.Application.LoginInfo)).Cast<ClassList.Application.LoginInfo>());
                Assert.Equal(new object[] { 7, "eng", "pw7" }, new object[] { login.iUserID, login.strUserName, login.strPwd });
                next.SetRightToCreateNewProject(7);
                Assert.True(next.GetUserData("eng")._userPermToCreateNewProject);
            });
        }

        [Fact]
        public void UsersAccessLevelsAuditTrail()
        {
            KeepAppFiles(() =>
            {
                ClassList.Application app = Start();
                app.AddUser(new CommonConstants.UserData { _userID = 1, _userName = "op", _userPassword = "a" });
                app.AddUser(new CommonConstants.UserData { _userID = 2, _userName = "boss", _userPassword = "b", _userAccessLevel = 3 });
                // The update renames op to operator and changes the password to c; after boss is
                // deleted, one user name is left after reloading.
                app.UpdateUserData("op", new CommonConstants.UserData { _userID = 1, _userName = "operator", _userPassword = "c" });
                app.DeleteUserData("boss");
                app.WriteUserData();
                app.WriteLoginFile();
                ClassList.Application next = Start();
                Assert.Equal(new object[] { "operator" }, next.GetUserName().ToArray());
                Assert.Equal("c", next.GetUserData(1)._userPassword);

                // audit trail: the user's events go to Log.dat and are read back
                File.Delete(AuditTrails.strFileName);
                // EventList is static and is cleared here so that Assert.Single sees only the
                // event logged and read back below.
                AuditTrails.EventList.Clear();
                next.SetUserName(1);
                // Action 3 and result 1 are what the assertion below compares; the user name comes
                // from SetUserName(1), which is operator after the update.
                AuditTrails.LogEvents(3, 1);
                AuditTrails.EventList.Clear();
                AuditTrails.ReadLoggedEvents();
                AuditTrails.Event logged = (AuditTrails.Event)Assert.Single(AuditTrails.EventList);
                Assert.Equal(new object[] { "operator", (byte)3, (byte)1 }, new object[] { logged._eventUserName, logged._eventActionID, logged._eventResultID });

                // access-level users of the panel are kept in the project
                string file = Path.Combine(NewFolder(), "Access.pzm");
                next.OnProjectNew(ProjectType.Prizm3, Product, file, false);
                int id = next.GetProjectID(0);
                AddPanelNode(next, id);
                next.AddAccessLvlUser(id, new CommonConstants.AccessLevelUserData { _userName = "shift1", _userPassword = "11", _userAccessLevel = 1, _userDsc = "early" });
                next.AddAccessLvlUser(id, new CommonConstants.AccessLevelUserData { _userName = "shift2", _userPassword = "22", _userAccessLevel = 2 });
                // The test expects the second user added to carry ID 2, so only shift1 is left
                // after the reopen.
                next.DeleteAccessLvlUser(id, new CommonConstants.AccessLevelUserData { _userID = 2, _userName = "shift2" });
                Assert.Equal(0, next.OnProjectSave(file, id, true));
                // Reopening reads the project from the file into a new entry at index 0, so the
                // user below comes from the file.
                Assert.Equal(0, next.OnProjectOpen(file, false));
                AccessLvlUser user = Assert.Single(next.GetAccessLvlUserName(next.GetProjectID(0)));
                Assert.Equal(new object[] { "shift1", "11", 1, "early" }, new object[] { user.AccessLVLUserName, user.AccessLvlPassword, user.AccessLevel, user.AccessLVLDsc });
                // a save for download pads the password only in the file, not in the project
                Assert.Equal(0, next.OnProjectSave_Download(Path.ChangeExtension(file, ".bin"), next.GetProjectID(0), false));
                Assert.Equal("11", user.AccessLvlPassword);
            });
        }

        [Fact]
        public void ExpansionSettingsOfASlotStoredInProject()
        {
            // This test writes no application files, so it does not run inside KeepAppFiles.
            ClassList.Application app = Start();
            string file = Path.Combine(NewFolder(), "Exp.pzm");
            app.OnProjectNew(ProjectType.Prizm3, Product, file, false);
            int id = app.GetProjectID(0);
            AddPanelNode(app, id);
            // the analog module 13 in slot 2: input channel 1 set to the first type and confirmed
            ExpansionConfiguration.FrmFPEA form = Ui.Run(() => { var f = new ExpansionConfiguration.FrmFPEA(); f.objIOConfigSettings.btSlotNumber = 2; f._expID(13); return f; }, f =>
            {
                f.Pick("cmbChannel", 0);
                f.Pick("cmbType", 1);
                f.Press("btnConfirm");
                f.Press("btnClose");
            });
            ExpansionConfiguration.IOConfigurationSetting set = form.objIOConfigSettings;
            Assert.True(set.ConfirmFlag);
            // Three entries, so the configured setting sits at index 2, matching its slot number;
            // the first two are default settings.
            ArrayList slots = new ArrayList { new ExpansionConfiguration.IOConfigurationSetting(), new ExpansionConfiguration.IOConfigurationSetting(), set };
            app.SetExpansioSettingInfo(id, set, slots);
            Assert.Equal(0, app.OnProjectSave(file, id, true));

            Assert.Equal(0, app.OnProjectOpen(file, false));
            ExpansionConfiguration.IOConfigurationSetting read = new ExpansionConfiguration.IOConfigurationSetting();
            ArrayList readSlots = new ArrayList();
            app.GetExpansioSettingInfo(app.GetProjectID(0), ref read, ref readSlots);
            Assert.Equal(3, readSlots.Count);
            Assert.Equal(set, readSlots[2]);
            Assert.Equal(new object[] { (byte)13, (byte)2, set.usAnalogInputCH1 }, new object[] { read.btExpCode, read.btSlotNumber, read.usAnalogInputCH1 });
            // A nonzero value shows that the channel type picked on the form reached the stored
            // setting.
            Assert.NotEqual(0, (int)read.usAnalogInputCH1);
        }

        /// <summary>A new project for the product with the panel node, a tag and, on screen 1, a pie drawn with the mouse.</summary>
        static int NewProject(ClassList.Application app, string file)
        {
            Assert.Equal(0, app.OnProjectNew(ProjectType.Prizm3, Product, file, false));
            int id = app.GetProjectID(0);
            AddPanelNode(app, id);
            // A base screen of 320 by 240, the size Start gives the product data.
            app.AddNewScreen(id, new CommonConstants.ScreenInfo { usScrNumber = 1, strScrName = "Main", btScrType = (byte)ScreenType.Base, sWidth = 320, sHeight = 240 });
            Draw(app, id, 1, DrawingObjects.PIE, 20, 30);
            return id;
        }

        [Fact]
        public void NewProjectSaveOpenSaveForDownload()
        {
            ClassList.Application app = Start();
            string dir = NewFolder(), file = Path.Combine(dir, "Plant.pzm"), download = Path.Combine(dir, "Plant.bin");
            int id = NewProject(app, file);
            app.SetProjectInformation(id, "Plant", "Me", "", "", "", "line 1");
            Assert.Equal(0, app.OnProjectSave(file, id, true));
            // A save clears the project's dirty flag.
            Assert.False(app.IsProjectFlagDirty(id));

            Assert.Equal(0, app.OnProjectOpen(file, false));
            int opened = app.GetProjectID(0);
            // Opening adds a project with a new ID instead of reusing the one that was saved.
            Assert.NotEqual(id, opened);
            Assert.Equal(new object[] { "Plant", "Me", Product, "Speed" }, new object[] { app.GetProjectTitle(opened), app.GetProjectAuthor(opened), app.GetProductID(opened), app.GetTagName(app.GetTagID(opened, "D0010"), opened) });
            Assert.Equal(0, app.OnProjectSave_Download(download, opened, false));
            byte[] bytes = File.ReadAllBytes(download);
            // The download file begins with the five ASCII bytes PRZMB.
            Assert.Equal("PRZMB", System.Text.Encoding.ASCII.GetString(bytes, 0, 5));
        }

        [Fact]
        public void OpenOfNoProjectFile_FailsAndLeavesNoProjectBehind()
        {
            ClassList.Application app = Start();
            string dir = NewFolder(), junk = Path.Combine(dir, "junk.bin");
            File.WriteAllBytes(junk, new byte[64]);
            // Project count before the failing opens; none of them may add a project.
            int before = app.GetAllProjectID().Count;
            // A missing file, and 64 zero bytes opened both as a project and as an upload, each
            // give -1.
            Assert.Equal(-1, app.OnProjectOpen(Path.Combine(dir, "missing.pzm"), false));
            Assert.Equal(-1, app.OnProjectOpen(junk, false));
            Assert.Equal(-1, app.OnProjectOpen(junk, true));
            Assert.Equal(before, app.GetAllProjectID().Count);
            // OnProjectNew also gives -1 for an invalid project type.
            Assert.Equal(-1, app.OnProjectNew(ProjectType.Invalid, Product, Path.Combine(dir, "x.pzm"), false));
        }

        [Fact]
        public void ProjectZippedIntoDownloadFile_OpenedFromUpload()
        {
            ClassList.Application app = Start();
            string dir = NewFolder(), download = Path.Combine(dir, "Unit.bin");
            int id = NewProject(app, Path.Combine(dir, "Unit.pzm"));
            Assert.Equal(0, app.OnProjectSave_Download(download, id, false));
            byte[] bytes = File.ReadAllBytes(download);
            // The zipped download ends with the eight ASCII bytes PRZMZIP3.
            Assert.Equal("PRZMZIP3", System.Text.Encoding.ASCII.GetString(bytes, bytes.Length - 8, 8));

            // an upload gives the file back: the project is unzipped beside it and opened from there
            Assert.Equal(0, app.OnProjectOpen(download, true));
            // The upload unpacks into a folder named after the file with _Upload added, holding
            // the project folder Unit with screen 1's object header.
            Assert.True(File.Exists(Path.Combine(dir, "Unit_Upload", "Unit", "XProjectData", "Screens", "1", "ObjectHeader.xml")));
            // Screen 1 holds exactly one object, the pie drawn in NewProject.
            Assert.Equal(DrawingObjects.PIE, ((Shape)Assert.Single(app.GetObjectList(app.GetProjectID(0), 1)))._shapeID);
        }

        /// <summary>The ladder's IEC folder zipped for download and unzipped as an upload does: the files of its subfolders go in too.</summary>
        [Fact]
        public void FolderZippedWithItsSubfolders()
        {
            string dir = NewFolder(), iec = Path.Combine(dir, "IEC");
            Directory.CreateDirectory(Path.Combine(iec, "M1"));
            File.WriteAllText(Path.Combine(iec, "Appli.K5P"), "project");
            File.WriteAllText(Path.Combine(iec, "M1", "Main.st"), "program");
            // Zipped and unzipped with the same password REPL.
            ZipUtil.ZipFiles(iec, iec + ".zip", "REPL");
            ZipUtil.UnZipFiles(iec + ".zip", Path.Combine(dir, "Out"), "REPL", false);
            // The file from subfolder M1 is read from the top of Out, not from Out/M1.
            Assert.Equal("program", File.ReadAllText(Path.Combine(dir, "Out", "Main.st")));
        }

        /// <summary>A file at the top of an uploaded archive, with no folder, is unzipped into the output folder.</summary>
        [Fact]
        public void ZipEntryWithoutFolderUnzipped()
        {
            string dir = NewFolder(), zip = Path.Combine(dir, "IEC.zip");
            // The entry is written directly with SharpZipLib, so its name has no folder part.
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream stream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zip)))
            {
                stream.Password = "REPL";
                stream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("Appli.K5P"));
                stream.Write(new byte[] { (byte)'K', (byte)'5' }, 0, 2);
            }
            ZipUtil.UnZipFiles(zip, Path.Combine(dir, "Out"), "REPL", false);
            Assert.Equal("K5", File.ReadAllText(Path.Combine(dir, "Out", "Appli.K5P")));
        }

        /// <summary>A folder zipped, as a project backup and as the ladder's IEC folder, while one of its files is held open by another program: the error reaches the caller.</summary>
        [Fact]
        public void ZipOfFolderWithLockedFile_Fails()
        {
            string dir = NewFolder(), project = Path.Combine(dir, "Unit");
            Directory.CreateDirectory(project);
            File.WriteAllText(Path.Combine(project, "Logo.png"), "picture");
            File.WriteAllText(Path.Combine(project, "Appli.K5P"), "program");
            File.WriteAllText(project + CommonConstants.ProjectExtension, "project");
            // FileShare.None keeps every other open of these two files from succeeding while the
            // streams are held.
            using (new FileStream(Path.Combine(project, "Logo.png"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (new FileStream(Path.Combine(project, "Appli.K5P"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // Both the backup zip, with no password, and the IEC zip with REPL must let the
                // IOException through.
                Assert.Throws<IOException>(() => ZipUtil.ZipBackupFolder(project, Path.Combine(dir, "Project.zip"), ""));
                Assert.Throws<IOException>(() => ZipUtil.ZipFiles(project, project + ".zip", "REPL"));
            }
        }

        /// <summary>An archive cut short (a transfer broken off), unzipped as a project upload and as a logic upload do: the error reaches the caller.</summary>
        [Fact]
        public void UnzipOfCutShortArchive_Fails()
        {
            string dir = NewFolder(), iec = Path.Combine(dir, "IEC");
            Directory.CreateDirectory(iec);
            // Random bytes with seed 1 are the same on every run and compress poorly, so the
            // archive stays large and half of it ends inside the entry data.
            byte[] data = new byte[20000];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(Path.Combine(iec, "Appli.K5P"), data);
            ZipUtil.ZipFiles(iec, iec + ".zip", "REPL");
            byte[] zip = File.ReadAllBytes(iec + ".zip");
            // Only the first half of the archive is written back.
            File.WriteAllBytes(iec + ".zip", zip.Take(zip.Length / 2).ToArray());
            // The project unzip gets an empty password and an output folder ending in a separator;
            // both unzips must throw a SharpZipLib exception.
            Assert.ThrowsAny<ICSharpCode.SharpZipLib.SharpZipBaseException>(() => ZipUtil.UnZipProjectFiles(iec + ".zip", Path.Combine(dir, "Project") + Path.DirectorySeparatorChar, "", true));
            Assert.ThrowsAny<ICSharpCode.SharpZipLib.SharpZipBaseException>(() => ZipUtil.UnZipFiles(iec + ".zip", Path.Combine(dir, "Out"), "REPL", false));
        }
    }
}
