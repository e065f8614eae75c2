/*
 * Tests the screen handling of ClassList with xUnit facts and theories: adding, duplicating,
 * renaming, deleting and importing screens, task save and load, factory and system screens,
 * compile errors, product and colour conversion, object text import and web page export. Most
 * tests build a project with NewProject and work through Application, while the task and
 * factory-screen tests call the static TaskManager or a ScreenManager directly. CommonConstants
 * holds process-wide state (ProductDataInfo, ProductIdentifier, LanguageIdList, the factory-screen
 * flag) that NewProject and several tests overwrite, so each test sets what it needs before
 * building screens. Every file goes into a new folder from NewFolder, so no two tests write the
 * same file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ClassList;
using Xunit;

namespace Tests
{
    /// <summary>The screens of a project, started through ClassList.Application.</summary>
    public class ScreenTests
    {
        /// <summary>A new project for the product, with the product data (palette, display size)
        /// that the program's main window fills on choosing a product.</summary>
        static Application NewProject(int pProductID, out int pProjectID)
        {
            // Makes the base directory the current one, so relative paths resolve there; the last
            // test reads ImportObjectsErrors.txt from Environment.CurrentDirectory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Builds a 256-entry RGB palette: entry i is grey level i in all three channels (entry
            // 100 is 100,100,100), except entry 26, which is 255 in each. Entry 0 keeps the array
            // default of zeros because the loop starts at 1.
            int[,] arrPalette = new int[256, 3];
            for (int i = 1; i < 256; i++)
                arrPalette[i, 0] = arrPalette[i, 1] = arrPalette[i, 2] = i == 26 ? 255 : i;
            // The product data is stored in the static CommonConstants.ProductDataInfo before the
            // Application is built and the project is created; each call replaces what an earlier
            // test left there.
            CommonConstants.ProductData objData = new CommonConstants.ProductData();
            objData.iProductID = pProductID;
            objData.ColorArray = arrPalette;
            objData.ScreenWidth = 320;
            objData.ScreenHeight = 240;
            CommonConstants.ProductDataInfo = objData;
            Application objApp = new Application();
            // The project file P.xprj goes into a fresh temp folder; the test expects OnProjectNew
            // to return 0 for this product.
            Assert.Equal(0, objApp.OnProjectNew(ProjectType.Prizm3, pProductID, Path.Combine(NewFolder(), "P.xprj"), false));
            // Reads the ID of the project at index 0, the one just created; every later call of
            // the test passes this ID.
            pProjectID = objApp.GetProjectID(0);
            return objApp;
        }

        /// <summary>
        /// Returns a newly created folder under the temp path named "scr" plus a GUID in "N" form
        /// (32 hex digits, no hyphens), so each call gives a distinct empty folder.
        /// </summary>
        static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "scr" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// Builds a ScreenInfo whose defaults are a base screen at 0,0 covering 320x240, the
        /// display size set in NewProject; the associated-screen list and template list start empty
        /// rather than null.
        /// </summary>
        static CommonConstants.ScreenInfo Info(ushort pNumber, string pName, ScreenType pType = ScreenType.Base, short pX = 0, short pY = 0, ushort pW = 320, ushort pH = 240)
        {
            CommonConstants.ScreenInfo objInfo = new CommonConstants.ScreenInfo();
            objInfo.usScrNumber = pNumber;
            objInfo.strScrName = pName;
            objInfo.btScrType = (byte)pType;
            objInfo.sTopLeftX = pX;
            objInfo.sTopLeftY = pY;
            objInfo.sWidth = pW;
            objInfo.sHeight = pH;
            objInfo.lstAssociatedScreenList = new List<int>();
            objInfo.TemplatesList = new string[0];
            return objInfo;
        }

        /// <summary>
        /// Lists the project's screens as "number name" in the order GetScreenInformation yields
        /// them, e.g. "2 Renamed"; tests compare these arrays in order.
        /// </summary>
        static string[] Names(Application pApp, int pID)
        {
            return pApp.GetScreenInformation(pID).Select(s => s.usScrNumber + " " + s.strScrName).ToArray();
        }

        /// <summary>
        /// Compiles the project and keeps only the errors that carry a screen name, each as "screen
        /// ERRORTYPE", e.g. "Main SCREEN_NOT_DEFINED"; errors with an empty screen name are
        /// dropped.
        /// </summary>
        static ArrayList Errors(Application pApp, int pID)
        {
            return new ArrayList(pApp.Compile(pID).Cast<CommonConstants.ErrorInfo>()
                .Where(e => e.strScreenName != "").Select(e => e.strScreenName + " " + (ErrorType)e.btErrorType).ToArray());
        }

        /// <summary>
        /// Puts a rectangle on screen 1, duplicates it as screen 3 "Copy", renames screen 2 and
        /// deletes screen 1, then checks the list and the copy's shape.
        /// </summary>
        [Fact]
        public void ScreensAddDuplicateRenameDelete()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            objApp.AddNewScreen(iID, Info(2, "Second"));
            // The arguments are left, top, right and bottom, as the conversion test below shows:
            // (100,40,200,120) yields corners (100,40) and (200,120).
            RectangleShape objRect = new RectangleShape(10, 10, 50, 40);
            // The shape goes straight into the project's own Screen object that
            // GetScreenDataForHistorical returns, so the duplicate made next must carry it.
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(objRect);
            objApp.DuplicateScreen(iID, "Copy", 3, 0);
            objApp.SetNewScreenName(iID, "Renamed", 2);
            StringBuilder sb = new StringBuilder();
            // Screen 1 is referenced by no other screen, so DeleteScreen is expected to report
            // None; sb is filled only when a deletion is refused.
            Assert.Equal(DeleteScreenMessage.None, objApp.DeleteScreen(iID, 1, ref sb));
            // After deletion only numbers 2 and 3 remain, listed in number order with the new name
            // of screen 2.
            Assert.Equal(new[] { "2 Renamed", "3 Copy" }, Names(objApp, iID));
            // the duplicate holds its own copy of the object
            Shape objCopy = (Shape)objApp.GetScreenDataForHistorical(iID, 3).ScreenShapes[0];
            // NotSame shows the duplicate holds a separate shape object, and the equal
            // bottom-right corner shows it kept the geometry.
            Assert.NotSame(objRect, objCopy);
            Assert.Equal(objRect.ShapeBR, objCopy.ShapeBR);
        }

        [Fact]
        public void DeleteScreen_RefusesScreensInUse()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            objApp.AddNewScreen(iID, Info(2, "Entry"));
            // A popup numbered 65001 at (10,10), 100 wide and 80 high.
            objApp.AddNewScreen(iID, Info(65001, "Keys", ScreenType.Popup, 10, 10, 100, 80));
            objApp.AddNewScreen(iID, Info(5, "Help"));
            CommonConstants.ScreenInfo objMain = objApp.GetScreenInformation(iID, 1);
            // Main's associated list becomes {5} and is written back through UpdateScreen, so
            // screen 5 counts as associated with Main when deletion is tried.
            objMain.lstAssociatedScreenList = new List<int> { 5 };
            objMain.TemplatesList = new string[0];
            objApp.UpdateScreen(iID, objMain, 0);
            // the first screen's data entry has another keypad; the later screen's, 65001
            foreach (int iScreen in new[] { 1, 2 })
            {
                Screen objScreen = objApp.GetScreenDataForHistorical(iID, iScreen);
                // Screen 2's entry points to popup 65001 and screen 1's to 65004, so only screen 2
                // refers to the popup that is deleted below.
                objScreen.ScreenShapes.Add(new RegisterDataEntry { PopUpScreenNumber = (ushort)(iScreen == 2 ? 65001 : 65004) });
                // The data-entry flag is set alongside the shape added directly to ScreenShapes.
                objScreen.IsDataEntryObjectPresent = true;
            }
            // the later screen's properties are edited after its entry was placed
            CommonConstants.ScreenInfo objEntryScreen = objApp.GetScreenInformation(iID, 2);
            objEntryScreen.TemplatesList = new string[0];
            // Screen 2 is updated after its entry was placed; the assertions below expect the
            // reference to 65001 to hold afterwards.
            objApp.UpdateScreen(iID, objEntryScreen, 1);
            StringBuilder sb = new StringBuilder();
            // Popup 65001 is refused with DataEntryObjectAssigned because screen 2's entry points
            // to it.
            Assert.Equal(DeleteScreenMessage.DataEntryObjectAssigned, objApp.DeleteScreen(iID, 65001, ref sb));
            // Screen 5 is refused with UsedInAssociatedScreen; sb then holds the name of each
            // referring screen followed by a comma and a space, here "Main, ".
            Assert.Equal(DeleteScreenMessage.UsedInAssociatedScreen, objApp.DeleteScreen(iID, 5, ref sb));
            Assert.Equal("Main, ", sb.ToString());
            // Neither refused deletion removed anything, so all four screens remain.
            Assert.Equal(4, Names(objApp, iID).Length);
        }

        /// <summary>An imported screen that takes the name of a screen in the project replaces that screen.</summary>
        [Fact]
        public void ImportedScreenWithTakenNameReplacesIt()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            objApp.AddNewScreen(iID, Info(2, "Second"));
            // The imported screen comes in as number 3 with the taken name "Main"; the assertion
            // expects screen 1 to be gone and "3 Main" in its place.
            objApp.AddImportedScreen(iID, new Screen(), "Main", 3, new ArrayList(), 1);
            Assert.Equal(new[] { "2 Second", "3 Main" }, Names(objApp, iID));
        }

        /// <summary>A key's write-value, add and subtract tasks with a Long_FLOAT constant keep their value through the keys XML.</summary>
        [Theory]
        [InlineData(TaskCode.WriteValueToTag)]
        [InlineData(TaskCode.AddaConstValueToTag)]
        [InlineData(TaskCode.SubaConstValueFromTag)]
        public void KeyTaskLongFloatConstantSavesAndLoads_Xml(TaskCode pCode)
        {
            // AddTask returns the task's ID in the static TaskManager, whose list grows across
            // tests, so each lookup goes by ID. 1234567.25 is exact in a double, so the exact
            // equality below is meaningful.
            int iTask = TaskManager.AddTask(pCode, 3, (byte)NumberType.Long_FLOAT, 1234567.25, "No", 0, 0, 0);
            System.Data.DataSet ds = new System.Data.DataSet();
            // The template Keys.xml from the build output's XMLTemplate folder supplies the
            // dataset's tables.
            ds.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLTemplate", "Keys.xml"));
            string strFile = Path.Combine(NewFolder(), "keys.xml");
            using (FileStream fs = new FileStream(strFile, FileMode.Create))
            {
                // Writes the task under "Press" and reads it back through the same stream and
                // dataset; the read makes a new task and returns its ID, and Single requires
                // exactly one.
                TaskManager.WriteKeyTaskXML(fs, ds, new List<int> { iTask }, "Press", strFile, 1, 2);
                int iBack = TaskManager.ReadKeysTaskXML(fs, ds, "Press", 1, 2).Single();
                // The constant read back must match exactly, not merely approximately.
                Assert.Equal(1234567.25, TaskManager.GetTaskList().Single(t => t.TaskID == iBack).FloatNumber_double);
            }
        }

        /// <summary>
        /// With the factory-screen flag set, a go-to-screen task of screen 5 keeps screen 5 (only
        /// screen 2 becomes 64951), read from the task XML, the keys XML and the binary file.
        /// </summary>
        [Fact]
        public void GoToScreenTaskKeepsItsScreenWithFactoryScreenFlag()
        {
            // A go-to-screen task whose target is screen 5.
            int iTask = TaskManager.AddTask(TaskCode.GoToScreen, (ushort)5, (ushort)0, (ushort)0);
            string strFolder = NewFolder();
            System.Data.DataSet dsTask = new System.Data.DataSet();
            dsTask.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLTemplate", "Task.xml"));
            // The template's PowerOn rows are cleared, so after writing that table holds only this
            // task and the read below yields a single ID.
            dsTask.Tables["PowerOn"].Rows.Clear();
            System.Data.DataSet dsKeys = new System.Data.DataSet();
            dsKeys.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLTemplate", "Keys.xml"));
            // Looks up the screen number stored in the task with the given ID.
            Func<int, ushort> ScreenOf = t => TaskManager.GetTaskList().Single(k => k.TaskID == t).ScreenNumber;
            using (FileStream fs = new FileStream(Path.Combine(strFolder, "task.bin"), FileMode.Create))
            {
                // The task is written three ways: into the task XML, into the keys XML, then after
                // rewinding as binary at the start of the stream.
                TaskManager.WriteTaskXML(fs, dsTask, new List<int> { iTask }, "PowerOn", strFolder);
                TaskManager.WriteKeyTaskXML(fs, dsKeys, new List<int> { iTask }, "Press", strFolder, 1, 2);
                fs.Position = 0;
                TaskManager.WriteTask(fs, iTask);
                // The stream is rewound again so ReadTask starts at the binary record.
                fs.Position = 0;
                // The flag is raised only after all writing, so it affects only the reads; the
                // finally block lowers it again because it is static and would otherwise carry
                // into later tests.
                TaskManager.UpdateFactoryScreenFlag(1);
                try
                {
                    // Each reader creates a new task and returns its ID; all three must still give
                    // screen 5.
                    Assert.Equal(5, ScreenOf(TaskManager.ReadTaskXML(fs, dsTask, "PowerOn").Single()));
                    Assert.Equal(5, ScreenOf(TaskManager.ReadKeysTaskXML(fs, dsKeys, "Press", 1, 2).Single()));
                    Assert.Equal(5, ScreenOf(TaskManager.ReadTask(fs)));
                }
                finally
                {
                    TaskManager.UpdateFactoryScreenFlag(0);
                }
            }
        }

        /// <summary>A wait task whose constant is a FLOAT keeps its value through the binary screen file.</summary>
        [Fact]
        public void WaitTaskFloatConstantSavesAndLoads_Binary()
        {
            // A wait task whose operand is a NUMBER constant of FLOAT type, 2.5, which a float
            // holds exactly.
            int iTask = TaskManager.AddTask(TaskCode.Wait, 0, 0, (byte)OperandType.NUMBER, 2.5f, (byte)NumberType.FLOAT);
            using (FileStream fs = new FileStream(Path.Combine(NewFolder(), "task.bin"), FileMode.Create))
            {
                // Writes the binary record, rewinds, and reads it back as a new task whose ID is
                // returned.
                TaskManager.WriteTask(fs, iTask);
                fs.Position = 0;
                int iBack = TaskManager.ReadTask(fs);
                Assert.Equal(2.5f, TaskManager.GetTaskList().Single(t => t.TaskID == iBack).FloatNumber);
            }
        }

        /// <summary>
        /// The factory screens of a 4030 product end at 64957, those of a 4020 product at 64961.
        /// The panel's system screens 64977-64980 are laid out from the product's table that
        /// Screen.GetTableNameFHWT names, which the FP panels have (here 1215 of the same display)
        /// and the 4030/4020 families have not.
        /// </summary>
        [Theory]
        [InlineData(1200, "64957 Display Result1", 8)]
        [InlineData(1154, "64961 Temp_Test", 12)]
        public void SystemAndFactoryScreens(int pProductID, string pLast, int pFactoryCount)
        {
            int iID;
            Application objApp = NewProject(pProductID, out iID);
            // The password screen, the default popups and the factory screens are added before
            // Main, yet the list is expected in number order with Main first.
            objApp.AddNew_PasswordScreen(iID, pProductID);
            objApp.AddDefaultPopUpscrens(iID, pProductID);
            objApp.AddFactoryScreens_AfterConversion(iID, pProductID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            string[] arrNames = Names(objApp, iID);
            // Names are ordered by number; the trailing space belongs to the stored name of 64901.
            Assert.Equal(new[] { "1 Main", "64901 Mode Selection Menu " }, arrNames.Take(2));
            // pFactoryCount is the index of the last factory screen: index 8 for 1200 and index 12
            // for 1154.
            Assert.Equal(pLast, arrNames[pFactoryCount]);
            // Only the four keypad popups follow the last factory screen.
            Assert.Equal(new[] { "65001 Numeric Keypad", "65002 Hex Keypad", "65003 Bit Keypad", "65004 Ascii Keypad" }, arrNames.Skip(pFactoryCount + 1));
            // Screens 0 and 64951 must each have been given at least one shape.
            Assert.True(objApp.noOfShapesInScreen(iID, 0) > 0 && objApp.noOfShapesInScreen(iID, 64951) > 0);
            // the factory screens are left out of the user's list
            Assert.Equal(5, objApp.GetAllScreensInfoExceptFactory(iID).Count);
            // A second project for 1215; NewProject overwrites iID and
            // CommonConstants.ProductDataInfo, so the first project is not used again.
            Application objFP = NewProject(1215, out iID);
            objFP.AddAccessLevel_ChangeLoginScreenPassword(iID, 1215);
            objFP.AddAccessLevel_LoginScreen(iID, 1215);
            objFP.AddConfigureEthernetSetting_Screen(iID, 1215);
            objFP.AddScreenSaver_PasswordScreeen(iID, 1215);
            // These four system screens are the only ones in the new project, listed in number
            // order.
            Assert.Equal(new[] { "64977 Change your Password", "64978 Access Level Screen", "64979 Configure EthSetting", "64980 Screen saver screen" }, Names(objFP, iID));
            Assert.All(new[] { 64977, 64978, 64979, 64980 }, n => Assert.True(objFP.noOfShapesInScreen(iID, n) > 0));
        }

        /// <summary>
        /// A project of the product with its factory screens and the panel's system tags, added as
        /// the program adds default tags (panel node, TgBy 0), handed to the factory screens.
        /// pTask describes a task: code, tag address, value, screen.
        /// </summary>
        static Application FactoryProject(int pProductID, out int pID, out Func<int, string> pTask)
        {
            // The node named HMI must be added before the tags that name it; AddNode is expected
            // to report None.
            Application objApp = NewProject(pProductID, out pID);
            CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo { _strName = "HMI", _strProtocol = "HMI", _strModel = "HMI", _btRegLength = 2, _strPortName = "" };
            Assert.Equal(AddNode.None, objApp.AddNode(pID, objNode));
            Dictionary<int, string> dicTags = new Dictionary<int, string>();
            foreach (string strAddress in new[] { "SW0116", "SW0117", "SW0125", "S00039", "S00040", "S00041" })
            {
                // Addresses starting with "SW" become word tags (type 2, 2 bytes, prefix "SW");
                // the others become type 0 with 0 bytes and prefix "S".
                bool blWord = strAddress.StartsWith("SW");
                CommonConstants.Prizm3TagStructure objTag = new CommonConstants.Prizm3TagStructure { _NodeName = "HMI", _TagAddress = strAddress, _TagName = strAddress,
                    _TagType = (byte)(blWord ? 2 : 0), _NoOfBytes = (byte)(blWord ? 2 : 0), _TagBy = 0, _strPrefix = blWord ? "SW" : "S" };
                objApp.AddTag(pID, objTag, new CommonConstants.Prizm3BlockStructure(), false, 0);
                // Maps the tag ID the project assigned to its address, so task descriptions show
                // addresses instead of IDs.
                dicTags[objApp.GetTagID(pID, strAddress)] = strAddress;
            }
            // Factory screens are added after the tags, and SetFactoryScreenTaskForFP then sets
            // their tasks.
            objApp.AddFactoryScreens_AfterConversion(pID, pProductID);
            objApp.SetFactoryScreenTaskForFP(pID);
            // Describes a task as its code name, then the address of Tag1 if it is one of the six
            // tags, "=value" if UnsignedNumber is nonzero and the screen number if nonzero, e.g.
            // "WriteValueToTag SW0116=170" or "GoToScreen 64951".
            pTask = t => TaskManager.GetTaskList().Where(k => k.TaskID == t).Select(k => (TaskCode)k.TaskCode + (dicTags.ContainsKey(k.Tag1) ? " " + dicTags[k.Tag1] : "")
                + (k.UnsignedNumber != 0 ? "=" + k.UnsignedNumber : "") + (k.ScreenNumber != 0 ? " " + k.ScreenNumber : "")).Single();
            return objApp;
        }

        /// <summary>
        /// The 4030/4020 factory screens bind panel keys (number: press tasks) and before-showing
        /// tasks; the serial-number register waits for SW0125 (4030: on FHWT-1, 4020: on FHWT-2).
        /// </summary>
        [Theory]
        [InlineData(1200, 64951, "1:WriteValueToTag SW0116=170,GoToScreen 64951 13:WriteValueToTag SW0116=204",
            "TurnBitOff S00039,TurnBitOn S00040,TurnBitOn S00041", "1:GoToNextScreen 7:GoToPreviousScreen 13:WriteValueToTag SW0116=204")]
        [InlineData(1154, 64952, "15:WriteValueToTag SW0116=170,GoToScreen 64951 17:WriteValueToTag SW0116=204",
            "TurnBitOff S00039,TurnBitOn S00040,TurnBitOff S00041", "15:GoToNextScreen 16:GoToPreviousScreen 17:WriteValueToTag SW0116=204")]
        public void FactoryScreenKeyTasksFromSystemTags(int pProductID, int pRegisterScreen, string pMenuKeys, string pFhwt1BeforeShowing, string pFhwt1Keys)
        {
            int iID;
            Func<int, string> Task;
            Application objApp = FactoryProject(pProductID, out iID, out Task);
            // Formats a screen's keys as "FirstKeyNumber:task,task" joined by spaces, e.g.
            // "1:GoToNextScreen 7:GoToPreviousScreen".
            Func<int, string> Keys = n => string.Join(" ", objApp.GetScreenDataForHistorical(iID, n).ScreenKeys.Select(k => k.FirstKeyNumber + ":" + string.Join(",", k.PressTaskIDList.Select(Task))));
            Assert.Equal(pMenuKeys, Keys(64901));
            Assert.Equal(pFhwt1Keys, Keys(64951));
            Assert.Equal(pFhwt1BeforeShowing, string.Join(",", objApp.GetScreenDataForHistorical(iID, 64951).BeforeShowingTaskIDList.Select(Task)));
            // The register screen must hold exactly one RegisterDataEntry, and its direct tag must
            // be SW0125.
            RegisterDataEntry objRegister = objApp.GetScreenDataForHistorical(iID, pRegisterScreen).ScreenShapes.OfType<RegisterDataEntry>().Single();
            Assert.Equal(objApp.GetTagID(iID, "SW0125"), objRegister.ShapeDirectAddressTagID);
        }

        /// <summary>
        /// The mode selection command tag SW0116 reaches only the mode selection menu; the system
        /// setup screens (here the NQ5 ones, numbered below the menu) write SW0117, whichever of
        /// the two rows the tag table holds first.
        /// </summary>
        [Fact]
        public void SystemSetupScreenButtonsWriteTheirCommandTag()
        {
            int iID;
            // The project is made only for its effect on CommonConstants; the screens are built by
            // a separate ScreenManager.
            NewProject((int)CommonConstants.Product_Identifier.iNQ5, out iID);
            ScreenManager objManager = new ScreenManager();
            // 0xFD4F is 64847, below the menu 64901.
            objManager.AddNewSystemFactoryScreensForNQ5(0xFD4F, (int)CommonConstants.Product_Identifier.iNQ5);
            objManager.AddNewCommnFactoryScreens(64901, (int)CommonConstants.Product_Identifier.iNQ5);
            // Tag IDs and addresses are passed as parallel two-column tables with SW0117 in the
            // first row, and the second columns hold 0-like copies and empty strings.
            objManager.SetFactoryScreenTaskList(new int[,] { { 117, 117 }, { 116, 116 } }, new string[,] { { "SW0117", "" }, { "SW0116", "" } }, (int)CommonConstants.Product_Identifier.iNQ5);
            // Collects the distinct Tag1 of every WriteValueToTag task pressed by a BitWizard on
            // the screen; a null PressTaskID counts as no tasks.
            Func<int, int[]> Written = n => objManager.GetScreenDataForHistorical(n).ScreenShapes.OfType<BitWizard>().SelectMany(b => b.PressTaskID ?? new int[0])
                .Select(t => TaskManager.GetTaskList().Single(k => k.TaskID == t)).Where(k => k.TaskCode == (int)TaskCode.WriteValueToTag).Select(k => k.Tag1).Distinct().ToArray();
            Assert.Equal(new[] { 117 }, Written(0xFD4F));
            Assert.Equal(new[] { 116 }, Written(64901));
        }

        /// <summary>
        /// The second system setup menu of a 5712 (240x320), made as a product conversion from an
        /// Ethernet panel makes it: none of its nine buttons overlaps another.
        /// </summary>
        [Fact]
        public void SmallSystemSetupMenu2ButtonsDoNotOverlap()
        {
            int iID;
            NewProject(5712, out iID);
            // The display becomes 240x320 and ProductIdentifier is set to 5708 while the screens
            // are built for product 5712.
            CommonConstants.ProductDataInfo.ScreenWidth = 240;
            CommonConstants.ProductDataInfo.ScreenHeight = 320;
            CommonConstants.ProductIdentifier = 5708;
            ScreenManager objManager = new ScreenManager();
            objManager.AddNewSystemFactoryScreensForNQ3(64912, 5712);
            // Each button's rectangle is made from its top-left and bottom-right corners.
            Rectangle[] arrButtons = objManager.GetScreenDataForHistorical(64912).ScreenShapes.OfType<BitWizard>()
                .Select(b => Rectangle.FromLTRB(b.ShapeTL.X, b.ShapeTL.Y, b.ShapeBR.X, b.ShapeBR.Y)).ToArray();
            Assert.Equal(9, arrButtons.Length);
            // Checks all 36 pairs with a below b; any overlapping pair is listed as "a/b", so a
            // failure names the buttons.
            Assert.Empty(from a in Enumerable.Range(0, 9) from b in Enumerable.Range(0, 9) where a < b && arrButtons[a].IntersectsWith(arrButtons[b]) select a + "/" + b);
        }

        /// <summary>
        /// The brightness screen 0xFD52 of an Ethernet panel of the 4057 size holds the brightness
        /// page once, as the 64914 screen of the same panel does.
        /// </summary>
        [Fact]
        public void BrightnessScreenOf4057PanelHoldsItsPageOnce()
        {
            int iID;
            NewProject(1253, out iID);
            CommonConstants.ProductIdentifier = 1253;
            ScreenManager objManager = new ScreenManager();
            // 0xFD52 is 64850; both screens are built in the same manager for product 1253, so
            // their shape counts can be compared.
            objManager.AddNewSystemFactoryScreensForNQ5(0xFD52, 1253);
            objManager.AddNewSystemFactoryScreensForNQ3(64914, 1253);
            Screen objScreen = objManager.GetScreenDataForHistorical(0xFD52);
            Assert.Equal("Brightness Control", objScreen.ScreenName);
            Assert.Equal(objManager.GetScreenDataForHistorical(64914).ScreenShapes.Count, objScreen.ScreenShapes.Count);
        }

        /// <summary>The row right after the 13 rows of the SW0028 (Ethernet) block still reaches its screen.</summary>
        [Fact]
        public void RowAfterEthernetTagBlockGetsItsTasks()
        {
            int iID;
            int iNQ5 = (int)CommonConstants.Product_Identifier.iNQ5;
            NewProject(iNQ5, out iID);
            CommonConstants.ProductIdentifier = iNQ5;
            ScreenManager objManager = new ScreenManager();
            objManager.AddNewSystemFactoryScreensForNQ5(0xFD56, iNQ5);
            // Fourteen rows with IDs 500 to 513: row 0 is SW0028, rows 1 to 12 are SW0029 to
            // SW0040 (row 5 is SW0033 with ID 505) and row 13 is S00010 with ID 513, the row right
            // after the block.
            int[,] arrIds = new int[14, 2];
            string[,] arrAddresses = new string[14, 2];
            for (int i = 0; i < 14; i++)
            {
                arrIds[i, 0] = arrIds[i, 1] = 500 + i;
                arrAddresses[i, 0] = i == 0 ? "SW0028" : i == 13 ? "S00010" : "SW" + (28 + i).ToString("0000");
                arrAddresses[i, 1] = "";
            }
            objManager.SetFactoryScreenTaskList(arrIds, arrAddresses, iNQ5);
            Assert.Equal("Battery Status", objManager.GetScreenDataForHistorical(0xFD56).ScreenName);
            // Exactly one bit lamp is expected, tagged with ID 513 from the row after the block.
            Assert.Equal(new[] { 513 }, objManager.GetScreenDataForHistorical(0xFD56).ScreenShapes.OfType<BitWizard>()
                .Where(b => b._shapeID == DrawingObjects.BITLAMP).Select(b => b.ShapeDirectAddressTagID).ToArray());
        }

        /// <summary>
        /// The object texts of a 4 by 4 custom keypad, exported and then imported after the keypad
        /// was made 2 by 4: the keys it still has take their texts, the others are passed over.
        /// </summary>
        [Fact]
        public void ObjectTextImportIntoSmallerCustomKeypad()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            // One English language with ID 0 is saved and copied into
            // CommonConstants.LanguageIdList before export and import.
            objApp.SaveLanguageList(new List<CommonConstants.LanguageInformation> { new CommonConstants.LanguageInformation { LanguageId = 0, LanguageName = "English" } }, iID);
            CommonConstants.LanguageIdList = objApp.GetLanguageList(iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            CustomKeypad objPad = new CustomKeypad(10, 10, 210, 210);
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(objPad);
            string strFile = Path.Combine(NewFolder(), "obj.txt");
            // An empty handler is attached to the export progress event.
            objApp._applicationExportObjectsProgressBar += (c, t, n) => { };
            objApp.ExporObjects(iID, new CommonConstants.ExportObjectsInfo { _ScreenNo = new List<string> { "1" }, _IsAscii = true, _FileName = strFile, _ProjectName = "P" });
            // The export of the 4 by 4 keypad holds a row for its sixteenth key.
            Assert.Contains("Key16", File.ReadAllText(strFile));
            // The label text is changed in the file, so a successful import shows up as "Pad".
            File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("\"Label\", \"Custom Keypad\"", "\"Label\", \"Pad\""));
            // Two rows are set and the keypad is drawn on a 320x240 bitmap; by the time drawing is
            // done its key table is expected to hold 8 keys.
            objPad.NoOfRow = 2;
            using (Bitmap b = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(b))
                objPad.Draw(g);
            Assert.Equal(8, objPad.KeysInformation.Length);
            Assert.True(objApp.ImportObjects(iID, new CommonConstants.ImportObjectsInfo { _IsAscii = true, _FileName = strFile, _ProjectName = "P" }));
            Assert.Equal("Pad", CommonConstants.UShortArrayToString(objPad.LabelTextChar[0]));
        }

        /// <summary>The mode selection menu of the other panels: its buttons get the tasks of their caption.</summary>
        [Fact]
        public void FactoryMenuButtonTasksFromSystemTags()
        {
            int iID;
            Func<int, string> Task;
            Application objApp = FactoryProject(1243, out iID, out Task);
            // Each menu button is written as its factory object name and its press tasks, e.g.
            // "Exit:WriteValueToTag SW0116=204".
            string strButtons = string.Join(" ", objApp.GetScreenDataForHistorical(iID, 64901).ScreenShapes.OfType<BitWizard>()
                .Select(b => b.GetFactoryScreenObjectName() + ":" + string.Join(",", (b.PressTaskID ?? new int[0]).Select(Task))));
            Assert.Equal("FHWT:WriteValueToTag SW0116=170,GoToScreen 64951 System Setup:WriteValueToTag SW0116=187,GoToScreen 64911 Exit:WriteValueToTag SW0116=204", strButtons);
        }

        [Fact]
        public void CompileReportsUndefinedPopupOfDataEntry()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            // The password screen is added too, so the compile below reports only the missing
            // popup.
            objApp.AddNew_PasswordScreen(iID, 1243);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            CoilDataEntry objCoil = new CoilDataEntry();
            objCoil.Keypad = true;
            objCoil.PopUpScreenNumber = 65020;
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(objCoil);
            // Both a coil entry and a register entry use the keypad popup 65020, which does not
            // exist yet, so each yields one SCREEN_NOT_DEFINED on Main.
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(new RegisterDataEntry { Keypad = true, PopUpScreenNumber = 65020 });
            Assert.Equal(new[] { "Main SCREEN_NOT_DEFINED", "Main SCREEN_NOT_DEFINED" }, Errors(objApp, iID).ToArray());
            // Once popup 65020 exists, no error carrying a screen name remains.
            objApp.AddNewScreen(iID, Info(65020, "Pad", ScreenType.Popup, 0, 0, 100, 80));
            Assert.Empty(Errors(objApp, iID));
        }

        [Fact]
        public void CompileWithoutBaseScreen()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(65010, "Pop", ScreenType.Popup, 0, 0, 100, 80));
            // A project with a popup as its only screen is expected to give two errors, both
            // reported on that popup.
            Assert.Equal(new[] { "Pop NO_SCREEN_PRESENT", "Pop NO_BASESCREEN_PRESENT" }, Errors(objApp, iID).ToArray());
        }

        /// <summary>
        /// Builds conversion parameters from model 1243 at the given resolution to model pTo at its
        /// resolution.
        /// </summary>
        static CommonConstants.ProductConversionParameters Conversion(int pTo, float pFromX, float pFromY, float pToX, float pToY)
        {
            CommonConstants.ProductConversionParameters objConv = new CommonConstants.ProductConversionParameters();
            objConv.source.ModelNo = 1243;
            objConv.source.ResolutionX = pFromX;
            objConv.source.ResolutionY = pFromY;
            objConv.destination.ModelNo = pTo;
            objConv.destination.ResolutionX = pToX;
            objConv.destination.ResolutionY = pToY;
            return objConv;
        }

        [Fact]
        public void ProductConversionScalesScreens()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            RectangleShape objRect = new RectangleShape(100, 40, 200, 120);
            Screen objScreen = objApp.GetScreenDataForHistorical(iID, 1);
            objScreen.ScreenShapes.Add(objRect);
            // 320x240 to 640x480 doubles both axes: the rectangle (100,40)-(200,120) becomes
            // (200,80)-(400,240) and the screen's corner 640,480.
            objApp.ConvertApplication(Conversion(1253, 320, 240, 640, 480), new List<int>());
            Assert.Equal(new[] { new Point(200, 80), new Point(400, 240) }, new[] { objRect.ShapeTL, objRect.ShapeBR });
            Assert.Equal(new short[] { 640, 480 }, new[] { objScreen.ScreenBottomRightX, objScreen.ScreenBottomRightY });
            // After conversion the project reports the destination model.
            Assert.Equal(1253, objApp.GetProductID(iID));
        }

        [Fact]
        public void PopupThatFitsSmallerProductOnlyMoves()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            // A popup at (100,50), 100 wide and 80 high, in a project converted from 640x480 to
            // 320x240.
            objApp.AddNewScreen(iID, Info(65010, "Pop", ScreenType.Popup, 100, 50, 100, 80));
            RectangleShape objRect = new RectangleShape(110, 60, 150, 90);
            Screen objScreen = objApp.GetScreenDataForHistorical(iID, 65010);
            objScreen.ScreenShapes.Add(objRect);
            objApp.ConvertApplication(Conversion(1253, 640, 480, 320, 240), new List<int>());
            Screen.Prizm3ScreenHeader objHeader = objScreen.Prizm3ScreenStructure;
            // The popup header is expected at (50,25)-(200,130); its top-left is the original
            // halved.
            Assert.Equal(new[] { 50, 25, 200, 130 }, new int[] { objHeader._TopLeftX, objHeader._TopLeftY, objHeader._BottomRightX, objHeader._BottomRightY });
            // The shape keeps its corner (150,90) unscaled.
            Assert.Equal(new Point(150, 90), objRect.ShapeBR);
        }

        /// <summary>Converting a project to 256 colours turns every monochrome bitmap into an advanced picture, also two next to each other.</summary>
        [Fact]
        public void ConversionTo256ColoursTurnsAdjacentBitmapsToPictures()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            string strImage = Path.Combine(NewFolder(), "img.bmp");
            // A 16x16 bitmap saved as BMP serves both pictures, which sit side by side at x 10-60
            // and 100-160.
            using (Bitmap b = new Bitmap(16, 16)) b.Save(strImage, System.Drawing.Imaging.ImageFormat.Bmp);
            Screen objScreen = objApp.GetScreenDataForHistorical(iID, 1);
            objScreen.ScreenShapes.Add(new Picture(10, 10, 60, 60, strImage));
            objScreen.ScreenShapes.Add(new Picture(100, 10, 160, 60, strImage));
            // The colour conversion from 2 to 256 is expected to turn both pictures into advanced
            // pictures.
            objApp.ConvertColorValues(iID, 2, 256);
            Assert.Equal("ADVANCEDPICTURE ADVANCEDPICTURE", string.Join(" ", objScreen.ScreenShapes.Cast<Shape>().Select(s => s._shapeID)));
        }

        /// <summary>
        /// Panels of the QT family get the FP4 page writer and j4.js, the others j3.js; the tag
        /// file holds the address bytes of a data entry's tag (FP4: its tag ID, {0}).
        /// </summary>
        [Theory]
        [InlineData(1243, "j3.js", "<DA>1,1,0,12,0,0</DA>")]
        [InlineData(1556, "j4.js", "<TagID>{0}</TagID>")]
        public void WebScreenExport(int pProductID, string pScript, string pTag)
        {
            int iID;
            Application objApp = NewProject(pProductID, out iID);
            // Two web screens, 64000 and 64001, to give the export more than one page.
            objApp.AddNewScreen(iID, Info(64000, "Web1", ScreenType.WebScreen));
            objApp.AddNewScreen(iID, Info(64001, "Web2", ScreenType.WebScreen));
            Assert.Equal(AddNode.None, objApp.AddNode(iID, new CommonConstants.NodeInfo { _strName = "HMI", _strProtocol = "HMI", _strModel = "HMI", _btRegLength = 2, _strPortName = "" }));
            Assert.Equal(AddNode.None, objApp.AddNode(iID, new CommonConstants.NodeInfo { _strName = "Plc1", _btPLCCode = 9, _btPort = 1, _usAddress = 1,
                _strProtocol = "Modbus RTU ( Unit as Master )", _strModel = "MODBUS", _btRegLength = 2, _strPortName = "COM1" }));
            // A coil tag on Plc1 at address 00012 with value 12.
            objApp.AddTag(iID, new CommonConstants.Prizm3TagStructure { _NodeName = "Plc1", _TagAddress = "00012", _TagName = "Run", _TagType = 0, _NoOfBytes = 0, _TagValue = 12, _TagBy = 1, _strPrefix = "0" },
                new CommonConstants.Prizm3BlockStructure(), false, 0);
            // the entry's tag: port 1, node 1, address value 12
            int iTag = objApp.GetTagID(iID, "00012");
            // The entry uses the same tag for its direct and indirect address.
            objApp.GetScreenDataForHistorical(iID, 64000).ScreenShapes.Add(new CoilDataEntry { ShapeDirectAddressTagID = iTag, ShapeIdirectAddressTagID = iTag });
            string strDir = NewFolder();
            // Pages go into an HTML folder under strDir; h10.html is expected to link to h12.html,
            // and h11.html to load x3.xml and the panel's script.
            objApp.GenerateHTMLPages(strDir, iID, 64000);
            string strHtml = Path.Combine(strDir, "HTML");
            Assert.Contains("href=\"h12.html\"", File.ReadAllText(Path.Combine(strHtml, "h10.html")));
            string strPage = File.ReadAllText(Path.Combine(strHtml, "h11.html"));
            Assert.Contains("var xmlName=\"x3.xml\"", strPage);
            Assert.Contains("onBlur=\"OnChangeCntrl(this);\"", strPage);
            Assert.EndsWith("</html>", strPage.TrimEnd());
            Assert.StartsWith("<?xml", File.ReadAllText(Path.Combine(strHtml, "x3.xml")));
            // For 1243 the pattern has no placeholder, so string.Format leaves it unchanged; for
            // 1556 {0} becomes the tag ID.
            Assert.Contains(string.Format(pTag, iTag), File.ReadAllText(Path.Combine(strHtml, "x3.xml")));
            Assert.Contains("src=\"" + pScript + "\"", strPage);
            Assert.True(File.Exists(Path.Combine(strHtml, pScript)));
            // a page without tags carries its own navigation script
            Assert.Contains("function NavigateToPage", File.ReadAllText(Path.Combine(strHtml, "h12.html")));
            // the first page alone, written again after the whole site
            objApp.GenerateHTMLPages(strDir, iID, 64000);
            // Writing page 64000 alone after the whole site must still leave h11.html complete up
            // to its closing tag.
            Assert.EndsWith("</html>", File.ReadAllText(Path.Combine(strHtml, "h11.html")).TrimEnd());
        }

        /// <summary>
        /// A tag table that ends with the five rows of the SW0118 (serial) block: the serial
        /// screen still gets its baud-rate tag, though no row follows the block.
        /// </summary>
        [Fact]
        public void SerialTagBlockAtEndOfTable()
        {
            int iID;
            NewProject(1253, out iID);
            CommonConstants.ProductIdentifier = 1253;
            ScreenManager objManager = new ScreenManager();
            objManager.AddNewSystemFactoryScreensForNQ3(64915, 1253);
            // Five rows with IDs equal to their numbers, ending with the SW0118 block, so no row
            // follows it.
            objManager.SetFactoryScreenTaskList(new int[,] { { 118, 118 }, { 119, 119 }, { 120, 120 }, { 123, 123 }, { 124, 124 } },
                new string[,] { { "SW0118", "" }, { "SW0119", "" }, { "SW0120", "" }, { "SW0123", "" }, { "SW0124", "" } }, 1253);
            Assert.Equal("Serial Port 1", objManager.GetScreenDataForHistorical(64915).ScreenName);
            // Among the screen's register text displays, one must use tag 118.
            Assert.Contains(118, objManager.GetScreenDataForHistorical(64915).ScreenShapes.OfType<RegisterTextDisplayData>().Select(d => d.ShapeDirectAddressTagID));
        }
        /// <summary>
        /// Object texts imported from a file with a stray two-field line inside the first keypad's
        /// rows, then from one whose second keypad has a non-numeric object id: the first keypad
        /// takes its own texts, and the rows with the bad id are passed over.
        /// </summary>
        [Fact]
        public void ObjectTextImportPassesOverMalformedRows()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            objApp.SaveLanguageList(new List<CommonConstants.LanguageInformation> { new CommonConstants.LanguageInformation { LanguageId = 0, LanguageName = "English" } }, iID);
            CommonConstants.LanguageIdList = objApp.GetLanguageList(iID);
            objApp.AddNewScreen(iID, Info(1, "Main"));
            // Two keypads with the same bounds; each has its own ObjectID in the export.
            CustomKeypad objPad = new CustomKeypad(10, 10, 210, 210);
            CustomKeypad objPad2 = new CustomKeypad(10, 10, 210, 210);
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(objPad);
            objApp.GetScreenDataForHistorical(iID, 1).ScreenShapes.Add(objPad2);
            string strFile = Path.Combine(NewFolder(), "obj.txt");
            objApp._applicationExportObjectsProgressBar += (c, t, n) => { };
            objApp.ExporObjects(iID, new CommonConstants.ExportObjectsInfo { _ScreenNo = new List<string> { "1" }, _IsAscii = true, _FileName = strFile, _ProjectName = "P" });
            // The exported text is kept, so both import files below are made from the same
            // original.
            string strText = File.ReadAllText(strFile);
            CommonConstants.ImportObjectsInfo objInfo = new CommonConstants.ImportObjectsInfo { _IsAscii = true, _FileName = strFile, _ProjectName = "P" };
            string strKey4 = "\"Key4\", \"CLR\"" + Environment.NewLine;
            // Both labels become "Pad", and a two-field line with an empty first field is inserted
            // right after the Key4 "CLR" row.
            File.WriteAllText(strFile, strText.Replace("\"Label\", \"Custom Keypad\"", "\"Label\", \"Pad\"").Replace(strKey4, strKey4 + "\"\", \"Main\"" + Environment.NewLine));
            Assert.True(objApp.ImportObjects(iID, objInfo));
            Assert.Equal("Pad", CommonConstants.UShortArrayToString(objPad.LabelTextChar[0]));
            // From the original text both labels become "Keys" and the second keypad's ObjectID
            // becomes "x", so its rows carry a non-numeric id.
            File.WriteAllText(strFile, strText.Replace("\"Label\", \"Custom Keypad\"", "\"Label\", \"Keys\"")
                .Replace("\"Custom Keypad\", \"" + objPad2.ObjectID + "\"", "\"Custom Keypad\", \"x\""));
            // The import runs on a task with a 20-second wait, so an import that does not return
            // fails the test rather than stalling it.
            System.Threading.Tasks.Task<bool> objImport = System.Threading.Tasks.Task.Run(() => objApp.ImportObjects(iID, objInfo));
            Assert.True(objImport.Wait(20000) && objImport.Result);
            // The first keypad takes "Keys", while the second keeps "Pad" from the first import
            // because its rows were passed over.
            Assert.Equal("Keys", CommonConstants.UShortArrayToString(objPad.LabelTextChar[0]));
            Assert.Equal("Pad", CommonConstants.UShortArrayToString(objPad2.LabelTextChar[0]));
        }
        /// <summary>
        /// Object texts imported from a file whose first line is the start marker alone: the
        /// import reports the wrong header in its log and imports nothing.
        /// </summary>
        [Fact]
        public void ObjectTextImportOfOneFieldHeaderLine()
        {
            int iID;
            Application objApp = NewProject(1243, out iID);
            string strFile = Path.Combine(NewFolder(), "obj.txt");
            // The file holds only "#" and a line break.
            File.WriteAllText(strFile, "#" + Environment.NewLine);
            Assert.False(objApp.ImportObjects(iID, new CommonConstants.ImportObjectsInfo { _IsAscii = true, _FileName = strFile, _ProjectName = "P" }));
            // The import log is read from the current directory, which NewProject set to the base
            // directory.
            Assert.Contains("Wrong File Header", File.ReadAllText(Path.Combine(Environment.CurrentDirectory, "ImportObjectsErrors.txt")));
        }
    }
}
