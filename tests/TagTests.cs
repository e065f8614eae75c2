/*
 * Drives the project model end to end: tags, nodes, alarms, languages, loggers, printing,
 * channels, serial drivers, email and network settings, and tag and object import/export. Most
 * tests go through Application on a project that NewProject builds in its own temp folder. The
 * helpers build tag, node and alarm records, and SaveOpen sends a project through its file and
 * back. Logger, channel, driver and email tests call those classes directly and check that the
 * byte count matches the bytes written, or that data read back matches. The tests share static CC
 * state (selected project, product IDs, IEC flag, language list, read version), so a test that
 * changes a static saves it first and puts it back afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ClassList;
using Xunit;
using App = ClassList.Application;
using CC = ClassList.CommonConstants;

namespace Tests
{
    /// <summary>
    /// Tags, nodes, alarms, loggers, network settings and import/export, each
    /// through Application on a new project (the panel node added as the program adds it).
    /// </summary>
    public class TagTests
    {
        /// <summary>
        /// Gives each test its own Application and project, so no test sees another's tags or
        /// nodes. The project ID comes back through id, the folder through dir, and product
        /// defaults to 1232. The project file is P.fpj in dir, the same path SaveOpen later saves
        /// to and opens.
        /// </summary>
        static App NewProject(out int id, out string dir, int product = 1232)
        {
            // Relative paths such as ObjectFolder's HIO\Object folder resolve against the current
            // directory. Setting it to the test binary folder puts generated ASCIIComm.c files
            // where the tests read them, whatever directory the test runner started in.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The "N" format gives the GUID as 32 hex digits with no hyphens. Each call gets a new
            // folder, so projects from parallel or repeated runs never share a P.fpj.
            dir = Path.Combine(Path.GetTempPath(), "tagtests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A new Application starts with no handlers. The lines below attach them before any
            // project call can raise an event.
            App app = new App();
            // The handlers the program attaches (Application raises these without a null check).
            app._applicationExportProgressValue += (v, t, f) => { };
            app._applicationImportProgressValue += (v, t) => { };
            app._evntAddNodeStatusTagOnImport += n => { };
            // This handler and the _ShowDeletedTags one return a value, so they give a fixed
            // result (true and 0) rather than just swallowing the call.
            app._evntAddTagInStratonVMDB += (p, b, i, g, t) => true;
            app._ShowImportTags += l => { };
            app._ShowDeletedTags += l => 0;
            // A return value of 0 is required before the ID is read. CC.SelectedProjectID is
            // static, so reading it before OnProjectNew would return whatever the previous test
            // left there.
            Assert.Equal(0, app.OnProjectNew(ProjectType.Prizm3, product, Path.Combine(dir, "P.fpj"), false));
            // SaveOpen reads the same static field again after opening the file, which is how
            // reopened projects get their new ID.
            id = CC.SelectedProjectID;
            // The panel node is named "HMI" and uses PLC code 0, port 0 and address 0. Every
            // AddTag call on node "HMI" depends on this node existing.
            Assert.Equal(AddNode.None, app.AddNode(id, Node("HMI", 0, 0, 0)));
            return app;
        }

        /// <summary>
        /// Builds a node record. PLC code 0 marks the panel: protocol and model are both "HMI" and
        /// the port name is empty. Any other code gets the serial master protocol string and model
        /// "MODBUS". The port name is built from the number only when it is nonzero, e.g. port 1
        /// gives "COM1". The register length is set to 2 for every node.
        /// </summary>
        static CC.NodeInfo Node(string name, byte plc, byte port, ushort address)
        {
            CC.NodeInfo n = new CC.NodeInfo();
            n._strName = name; n._btPLCCode = plc; n._btPort = port; n._usAddress = address;
            n._strProtocol = plc == 0 ? "HMI" : "Modbus RTU ( Unit as Master )"; n._strModel = plc == 0 ? "HMI" : "MODBUS";
            n._btRegLength = 2; n._strPortName = port == 0 ? "" : "COM" + port;
            return n;
        }

        /// <summary>
        /// Adds a tag and returns the ID that GetTagID finds for its address, since
        /// Application.AddTag's own return is not used. The prefix is the first character of the
        /// address, so "D0010" gives "D" and "40001" gives "4"; an empty address throws in
        /// Substring. The default type is 2 with 2 bytes, and the block structure passed is a fresh
        /// empty one.
        /// </summary>
        static int AddTag(App app, int id, string node, string addr, string name, byte type = 2, byte bytes = 2)
        {
            CC.Prizm3TagStructure t = new CC.Prizm3TagStructure();
            t._NodeName = node; t._TagAddress = addr; t._TagName = name; t._TagType = type; t._NoOfBytes = bytes; t._TagBy = 1; t._strPrefix = addr.Substring(0, 1);
            app.AddTag(id, t, new CC.Prizm3BlockStructure(), false, 0);
            // The lookup is by address, so two tags at one address would make the returned ID
            // ambiguous. After a delete, the same lookup returns -1 (see
            // TagsAddEditDeleteFindUsage).
            return app.GetTagID(id, addr);
        }

        /// <summary>
        /// Builds an alarm with one text in language index 0, the single zero in LanguageIndex.
        /// BitAlarmNumber is the low byte of the alarm number because of the byte cast, e.g. 300
        /// would give 44. The numbers used here (1, 2) pass through unchanged.
        /// </summary>
        static CC.AlarmInfo Alarm(int tag, ushort no, string text)
        {
            return new CC.AlarmInfo { TagId = tag, AlarmNumber = no, BitAlarmNumber = (byte)no, AlarmText = new[] { text }, NoOfLanguges = 1, LanguageIndex = new byte[1], IsAlarmAssign = 1, AutoAck = 2 };
        }

        /// <summary>One language, English, in the project and its alarm list, as the language dialog sets them.</summary>
        static List<CC.LanguageInformation> English(App app, int id)
        {
            // Language ID 0 is also the index that Alarm's LanguageIndex and the AlarmText arrays
            // use for their single entry.
            List<CC.LanguageInformation> langs = new List<CC.LanguageInformation> { new CC.LanguageInformation { LanguageId = 0, LanguageName = "English" } };
            // The order matters: the list is saved into the project first, the alarm language list
            // is filled from it, and the static LanguageIdList is then read back from the project,
            // so later alarm calls see the same languages.
            app.SaveLanguageList(langs, id);
            app.FillAlarmLanguageList(id, langs);
            // LanguageIdList is static and is not restored. Any later test that uses alarms sets
            // it again through English or its own calls.
            CC.LanguageIdList = app.GetLanguageList(id);
            return langs;
        }

        /// <summary>The firmware sources of the product live in HIO\Object\&lt;product&gt; below the program: makes that folder and returns it.</summary>
        static string ObjectFolder(int pProduct)
        {
            // Flexi panel products use GetFolderName and all others use GetProductName for the
            // last path part. The path is relative, so it lands below the directory NewProject
            // set.
            string obj = Path.Combine("HIO", "Object", CC.IsProductFlexiPanels(pProduct) ? CC.GetFolderName(pProduct) : CC.GetProductName(pProduct));
            // CreateDirectory does nothing if the folder already exists, so tests that share a
            // product can call this repeatedly.
            Directory.CreateDirectory(obj);
            return obj;
        }

        /// <summary>The number of bytes pWrite writes into a new file.</summary>
        static long WrittenLength(Action<FileStream> pWrite)
        {
            // GetTempFileName creates a zero-byte file, and FileMode.Create truncates it again, so
            // the length counts only what pWrite wrote.
            string file = Path.GetTempFileName();
            // The length is read only after the using block disposes the stream. That flushes the
            // buffered bytes, so FileInfo sees the full size.
            using (FileStream fs = new FileStream(file, FileMode.Create)) pWrite(fs);
            return new FileInfo(file).Length;
        }

        /// <summary>Saves the project (XML), opens it again and returns the opened project's ID.</summary>
        static int SaveOpen(App app, int id, string dir)
        {
            // This is the same path NewProject created, so the save overwrites the project's own
            // file.
            string file = Path.Combine(dir, "P.fpj");
            Assert.Equal(0, app.OnProjectSave(file, id, true));
            // Opening makes a new project entry. The returned ID differs from id, so later asserts
            // on it check only data that went through the file.
            Assert.Equal(0, app.OnProjectOpen(file, false));
            return CC.SelectedProjectID;
        }

        [Fact]
        public void LoggersOfFL100ProductWithKeyTaskGroup_CountWhatTheyWrite()
        {
            // On product 970 a group's mode is an index into the FL100 mode list: 1 is "Key Task".
            int product = CC.ProductIdentifier;
            // ProductIdentifier is static. The old value is saved before this assignment and
            // restored in finally, so a failing assert cannot leave 970 set for other tests.
            CC.ProductIdentifier = 970;
            try
            {
                DataLogger log = new DataLogger();
                // Each logger gets one group in mode 1 with an empty file name and no logged tags,
                // so any difference between count and write comes from the group record itself.
                log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfo> { new CC.LoggerGroupInfo { LoggerMode = 1, LoggingFileName = "" } });
                DataLoggerQT qt = new DataLoggerQT();
                qt.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { new CC.LoggerGroupInfoQT { LoggerMode = 1, LoggingFileName = "" } });
                // The expected array is built first, so both GetTotalBytes calls run before either
                // Write, the same order the download uses. Each count must equal the length
                // WrittenLength measures for that logger.
                Assert.Equal(new long[] { log.GetTotalBytes(), qt.GetTotalBytes() }, new[] { WrittenLength(log.Write), WrittenLength(qt.Write) });
            }
            finally { CC.ProductIdentifier = product; }
        }

        [Fact]
        public void ChannelInputTagValueAbove255_WrittenAndReadBack()
        {
            // The input tag value is a 16-bit field of the channel record.
            string file = ChannelFile();
            ChannelInfo info = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) info.ReadChannelInfo(fs);
            // The value 1000 needs more than 8 bits. If only the low byte survived the write, it
            // would come back as 232 (1000 - 3 × 256).
            info.SetITagValue(1, 1000);
            // WriteChannelInfo takes the path rather than a stream and writes into the file that
            // was just read, which must be closed by then; the using block above ensures that.
            info.WriteChannelInfo(file);
            ChannelInfo back = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadChannelInfo(fs);
            Assert.Equal(1000, back.GetITagValue(1));
        }

        [Fact]
        public void LoggersProductConversionDroppingATag_KeepTheOtherTagsTypeNameAndArrayInfo()
        {
            // Tag 6, an array tag of type 3, is logged after tag 5 (type 1); the conversion deletes
            // tag 5. The QT logger's first group logs tags 4 and 5.
            TaskArrayIndex info = new TaskArrayIndex { IsTagArray = true };
            DataLogger log = new DataLogger();
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfo> { new CC.LoggerGroupInfo { LoggerMode = (byte)LoggingMode.START_STOP_TIME, LoggedTags = 2, LoggingFileName = "" } });
            // The key "0_1" belongs to group 0 at tag position 1, which is tag 6. Once tag 5 goes,
            // tag 6 is at position 0, so the same object must be found under "0_0".
            log.SetTagList(new int[,] { { 5, 6 } }, new Dictionary<string, TaskArrayIndex> { { "0_1", info } });
            DataLoggerQT qt = new DataLoggerQT();
            CC.LoggerGroupInfoQT g = new CC.LoggerGroupInfoQT { LoggerMode = (byte)LoggingMode.START_STOP_TIME, LoggedTags = 2, LoggedTagsDataType = 2, LoggingFileName = "" };
            // The same group object g is added twice, so both QT groups share one
            // LoggerGroupInfoQT with LoggedTags 2 and data type 2.
            qt.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { g, g });
            // Each matrix row is a group: group 0 logs tags 4 and 5, and group 1 logs tags 5 and
            // 6.
            qt.SetTagList(new int[,] { { 4, 5 }, { 5, 6 } });
            // The data types line up with the tag matrix: group 0 has types 2 and 1, and group 1
            // has types 1 and 3.
            qt.SetTagListDataType(new int[,] { { 2, 1 }, { 1, 3 } });
            // There is one name entry per logged tag, and GrpIndex ties each entry to its group (0
            // if left unset). After the conversion both "T5" entries must be gone, leaving "T4"
            // and "T6" in their order.
            qt.setLoggedTagInformationQT(new List<CC.DLoggerGroupInfoQT> { new CC.DLoggerGroupInfoQT { _selectedTagName = "T4" }, new CC.DLoggerGroupInfoQT { _selectedTagName = "T5" },
                new CC.DLoggerGroupInfoQT { _selectedTagName = "T5", GrpIndex = 1 }, new CC.DLoggerGroupInfoQT { _selectedTagName = "T6", GrpIndex = 1 } }, 0);
            DataLoggerExternal ext = new DataLoggerExternal();
            ext.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoExternal> { new CC.LoggerGroupInfoExternal { LoggerMode = (byte)LoggingMode.DURATION, LoggedTags = 2, LoggedTagsDataType = 2, LoggingFileName = "" } });
            ext.SetTagList(new int[,] { { 5, 6 } }, new Dictionary<string, TaskArrayIndex> { { "0_1", info } });
            ext.SetTagListDataType(new int[,] { { 1, 3 } });
            // Each of the three loggers gets the same deleted-tag list {5} and target product
            // 1232.
            log.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            qt.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            ext.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            Assert.Same(info, log.GetArrayIndexData("0_0"));
            Assert.Same(info, ext.GetArrayIndexData("0_0"));
            // Group 1 loses tag 5 (type 1), so only tag 6's type 3 is left. Group 0 is not checked
            // here.
            Assert.Equal(new[] { 3 }, qt.GetLoggerGroupTagsDataType(1));
            // The external logger's only group goes from types {1, 3} to {3}, the same outcome as
            // QT group 1.
            Assert.Equal(new[] { 3 }, ext.GetLoggerGroupTagsDataType(0));
            Assert.Equal(new[] { "T4", "T6" }, qt.getLoggedTagInformationQT().ConvertAll(t => t._selectedTagName));
        }

        [Fact]
        public void AlarmYesNoStringsOfEveryLanguage_KeptBySaveOpen()
        {
            // Two languages, each with its own Yes/No strings for the alarms.
            int id; string dir;
            App app = NewProject(out id, out dir);
            AddTag(app, id, "HMI", "D0010", "A1");
            // Two languages with IDs 0 and 1. The positions of the parameter arrays below follow
            // these IDs.
            List<CC.LanguageInformation> langs = new List<CC.LanguageInformation> { new CC.LanguageInformation { LanguageId = 0, LanguageName = "English" }, new CC.LanguageInformation { LanguageId = 1, LanguageName = "German" } };
            app.SaveLanguageList(langs, id);
            app.FillAlarmLanguageList(id, langs);
            CC.LanguageIdList = app.GetLanguageList(id);
            // The four arrays are per-language strings in language order. Index 1 ("J", "N", "JA",
            // "NEIN") belongs to the second language. Both No letters are "N", so _strNo is
            // checked on "NEIN" to tell the languages apart.
            app.SetAlarmParameters(id, new[] { "Y", "J" }, new[] { "N", "N" }, new[] { "YES", "JA" }, new[] { "NO", "NEIN" });
            int id2 = SaveOpen(app, id, dir);
            List<CC.AlarmParameters> prm = app.GetAlarmParameters(id2);
            // prm[1] is read from the reopened project, so this checks that the second language's
            // strings went through the file, not just the first.
            Assert.Equal(new[] { "J", "JA", "NEIN" }, new[] { prm[1]._strY, prm[1]._strYes, prm[1]._strNo });
        }

        [Fact]
        public void TagsAddEditDeleteFindUsage()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            // AddTag returns -1 when no tag is found at the address, so a nonnegative ID confirms
            // the add.
            int tagId = AddTag(app, id, "HMI", "D0010", "Speed");
            Assert.True(tagId >= 0);
            Assert.True(app.IsTagNamePresent(id, "Speed"));
            // The tag record is fetched by name; the rename below edits this returned record and
            // passes it back.
            CC.Prizm3TagStructure t = app.getTagInfoByTagName(id, "Speed");
            Assert.Equal("HMI", t._NodeName);
            t._TagName = "Velocity";
            // The update is keyed by the old address "D0010". The tag keeps its ID, so GetTagName
            // on the same ID must now return the new name. Note the argument order (tag ID, then
            // project ID).
            Assert.Equal(UpdateTag.UPDATE_TAG, app.UpdateTagData(id, t, "D0010"));
            Assert.Equal("Velocity", app.GetTagName(tagId, id));
            // An alarm on this tag makes it used, which GetTagUsageInformation reports and which
            // blocks the delete two lines down.
            Assert.Equal(AddAlarmTag.None, app.AddAlarm(Alarm(tagId, 1, "Hot"), id));
            Assert.NotEmpty(app.GetTagUsageInformation(id, tagId));
            // The delete is refused with UsedInAlarm and the tag stays. Deleting the alarm first
            // lets the second DeleteTag succeed.
            Assert.Equal(DeleteTagMessage.UsedInAlarm, app.DeleteTag(id, "D0010", "Velocity"));
            app.DeleteAlarm(1, id);
            Assert.Equal(DeleteTagMessage.None, app.DeleteTag(id, "D0010", "Velocity"));
            // After a successful delete the address lookup gives -1, the same value AddTag's
            // helper returns for a missing tag.
            Assert.Equal(-1, app.GetTagID(id, "D0010"));
        }

        [Fact]
        public void NodesAddEditDeleteSaveOpen()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            // Plc1 is PLC code 9 on port 1 at address 1, so Node gives it the name "COM1" and the
            // serial master protocol.
            Assert.Equal(AddNode.None, app.AddNode(id, Node("Plc1", 9, 1, 1)));
            // The name is a duplicate, and that is rejected even though address 2 is free.
            Assert.Equal(AddNode.NodeNamePresent, app.AddNode(id, Node("Plc1", 9, 1, 2)));
            // The name is new but address 1 is already Plc1's, so that is rejected.
            Assert.Equal(AddNode.NodeAddressPresent, app.AddNode(id, Node("Plc2", 9, 1, 1)));
            Assert.Equal(AddNode.None, app.AddNode(id, Node("Plc2", 9, 1, 2)));
            // The update is keyed by the old name "Plc2" and moves the node to address 5. The
            // reopened project must still show 5.
            Assert.Equal(AddNode.None, app.UpdateNode("Plc2", id, Node("Plc2", 9, 1, 5)));
            Assert.Equal(5, app.GetNodeInformation(id, "Plc2")._usAddress);
            app.DeleteNode(id, "Plc1");
            Assert.False(app.IsNodeNamePresent(id, "Plc1"));
            // A node chosen by its model name (model number left 0) gets the model's register ranges.
            CC.NodeInfo byName = Node("Plc3", 9, 1, 3); byName._strModel = "1 word";
            Assert.Equal(AddNode.None, app.AddNode(id, byName));
            // The node's assigned ID links it to its entry in the register/coil type list below.
            int plc3 = app.GetNodeInformation(id, "Plc3")._iNodeId;
            // The range string is compared as the text the list holds for the "1 word" model.
            Assert.Contains("41 - 465535", app.GetPropertyGridRegisterCoilType(id).Find(n => n._iNodeId == plc3)._lstStrPrefixRange);
            AddTag(app, id, "Plc2", "40001", "Level");
            CC.UniversalSerialDriver drv = new CC.UniversalSerialDriver();
            drv._usStartAddress = 100; drv._btNoOfBytesSTX = 1; drv._usSTXFrame0 = 2;
            // The driver is stored under port 1, which is Plc2's port. After reopening it is found
            // again through Plc2's node information rather than by port number.
            app.SetSerialDriverSettings(id, drv, 1);
            int id2 = SaveOpen(app, id, dir);
            // GetSerialDriverStructure takes the node record of the reopened project, so the start
            // address 100 must have been saved and looked up by that node.
            Assert.Equal(100, app.GetSerialDriverStructure(app.GetNodeInformation(id2, "Plc2"), id2)._usStartAddress);
            Assert.True(app.IsNodeNamePresent(id2, "Plc2"));
            Assert.Equal(5, app.GetNodeInformation(id2, "Plc2")._usAddress);
            // The tag added on Plc2 must keep its node name through the save and open.
            Assert.Equal("Plc2", app.getTagInfoByTagName(id2, "Level")._NodeName);
        }

        [Fact]
        public void UniversalSerialDriverWritesASCIIComm()
        {
            int id; string dir;
            // Product 1311 is used here both for the project and for the generator call and object
            // folder below, so all three agree.
            NewProject(out id, out dir, 1311);
            UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
            CC.UniversalSerialDriver drv = new CC.UniversalSerialDriver();
            drv._btStartAddrType = (byte)DataRegisterGroup.DATA_REGISTER_BYTE_16_BIT_UNSIGNED; drv._usStartAddress = 100;
            // The driver goes on port 1, so the generated names carry the suffix 1, as in
            // TxStartAdd1.
            usd.SetSerialDriverList(drv, 1);
            // The generator writes into this folder, so it is created before the generate call.
            string obj = ObjectFolder(1311);
            usd.CreateASCIICommunicationFile_New(1311);
            string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
            Assert.Contains("void ASCIICommunication_Call(void)", c);
            // The start address 100 appears doubled inside the generated C expression, (100)*2, so
            // the conversion to a byte offset happens in the firmware code.
            Assert.Contains("TxStartAdd1=(unsigned short)(((100)*2));", c);
        }

        /// <summary>COM2's receive byte count from an index register reads through the pointer pair that ASCIIComm.c declares.</summary>
        [Fact]
        public void ASCIICommCom2ByteCountFromIndexRegisterUsesDeclaredPointers()
        {
            int id; string dir;
            NewProject(out id, out dir, 1311);
            UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
            CC.UniversalSerialDriver drv = new CC.UniversalSerialDriver();
            // The receive byte count comes from index register 5. In the generated code, 5 becomes
            // the offset 10 into Data_Reg_Arry (two bytes per register).
            drv._btRecNoOfByteEnable = 1; drv._btRecNoOfByteType = (byte)DataRegisterGroup.INDEX_REGISTER; drv._usRecNoOfByteAddress = 5;
            // Port 1 gets an empty default driver, so the tested driver is the second entry, on
            // port 2.
            usd.SetSerialDriverList(new CC.UniversalSerialDriver(), 1);
            usd.SetSerialDriverList(drv, 2);
            string obj = ObjectFolder(1311);
            usd.CreateASCIICommunicationFile_New(1311);
            string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
            // The index register is read through TempPtr1, and the second assert checks that no
            // TempPtr2 name appears anywhere in the file.
            Assert.Contains("TempPtr1=(unsigned short *)(Data_Reg_Arry+10);", c);
            Assert.DoesNotContain("TempPtr2", c);
        }

        /// <summary>The IEC serial driver settings keep the receive-complete address through the project file.</summary>
        [Fact]
        public void IecSerialDriverKeepsReceiveCompleteAddress()
        {
            int id; string dir;
            NewProject(out id, out dir);
            // The folder P\<XProjectData> is created next to the project before WriteXML and
            // ReadXML run, so both run with that folder in place.
            Directory.CreateDirectory(Path.Combine(dir, "P", CC.XProjectData));
            bool iec = CC.g_Support_IEC_Ladder;
            // The IEC flag is static. It is saved above and restored in finally, so later tests
            // see the value they started with.
            CC.g_Support_IEC_Ladder = true;
            try
            {
                UniversalSerialDriverManager usd = new UniversalSerialDriverManager(), back = new UniversalSerialDriverManager();
                CC.UniversalSerialDriverIEC drv = new CC.UniversalSerialDriverIEC();
                // The receive-complete feature is enabled with address 77. The value must come
                // back unchanged from the XML.
                drv._btRecComplEnable = 1; drv._usRecComplAddress = 77;
                usd.SetSerialDriverListIEC(drv, 1);
                // The XML goes into P.xprj in the test folder, and a new manager, back, reads it,
                // so nothing reaches back except through the file.
                using (FileStream fs = new FileStream(Path.Combine(dir, "P.xprj"), FileMode.Create)) usd.WriteXML(fs);
                using (FileStream fs = new FileStream(Path.Combine(dir, "P.xprj"), FileMode.Open)) back.ReadXML(fs, new ArrayList { (byte)1 });
                // The read-back list holds only the port 1 driver, so it is entry 0.
                Assert.Equal(77, back.GetSerialDriverListIEC()[0]._usRecComplAddress);
            }
            finally { CC.g_Support_IEC_Ladder = iec; }
        }

        /// <summary>With IEC text drivers on ports 2 and 3 only, ASCIIComm.c declares Val once.</summary>
        [Fact]
        public void IecASCIICommPorts2And3DeclareValOnce()
        {
            int id; string dir;
            NewProject(out id, out dir, 1215);
            bool iec = CC.g_Support_IEC_Ladder;
            CC.g_Support_IEC_Ladder = true;
            try
            {
                UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
                // Both drivers are empty defaults on ports 2 and 3. Port 1 is never set.
                usd.SetSerialDriverListIEC(new CC.UniversalSerialDriverIEC(), 2);
                usd.SetSerialDriverListIEC(new CC.UniversalSerialDriverIEC(), 3);
                string obj = ObjectFolder(1215);
                usd.CreateASCIICommunicationFile_NewIEC(1215);
                string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                // Regex.Matches counts every occurrence in the file, and Assert.Single needs
                // exactly one. The pattern has no regex metacharacters, so it matches the text
                // literally.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(c, @"unsigned short Val;"));
            }
            finally { CC.g_Support_IEC_Ladder = iec; }
        }

        /// <summary>A port 2 (or COM4 generator port 5) text driver with its retry count enabled sets its Retry_Count flag, IEC or not.</summary>
        [Fact]
        public void ASCIICommCom2WritesRetryCountEnable()
        {
            int id; string dir;
            NewProject(out id, out dir, 1311);
            // The folder is made once; each generator call below overwrites ASCIIComm.c there, so
            // each read sees only the latest generator's output.
            string obj = ObjectFolder(1311);
            UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
            CC.UniversalSerialDriver drv = new CC.UniversalSerialDriver();
            // Only the port 2 driver enables the retry count. The port 1 driver is a default, so
            // Retry_Count2 must appear for port 2 alone.
            drv._btSettRetryCountEnable = 1;
            usd.SetSerialDriverList(new CC.UniversalSerialDriver(), 1);
            usd.SetSerialDriverList(drv, 2);
            usd.CreateASCIICommunicationFile_New(1311);
            Assert.Contains("Retry_Count2=1;", File.ReadAllText(Path.Combine(obj, "ASCIIComm.c")));
            bool iec = CC.g_Support_IEC_Ladder;
            CC.g_Support_IEC_Ladder = true;
            try
            {
                CC.UniversalSerialDriverIEC drvIec = new CC.UniversalSerialDriverIEC();
                drvIec._btSettRetryCountEnable = 1;
                // A new manager, so the IEC run does not see the non-IEC drivers set above.
                usd = new UniversalSerialDriverManager();
                usd.SetSerialDriverListIEC(new CC.UniversalSerialDriverIEC(), 1);
                usd.SetSerialDriverListIEC(drvIec, 2);
                usd.CreateASCIICommunicationFile_NewIEC(1311);
                Assert.Contains("Retry_Count2=1;", File.ReadAllText(Path.Combine(obj, "ASCIIComm.c")));
                // Port 5 is added to the same IEC manager that still holds ports 1 and 2. The COM4
                // output must therefore carry both the Retry_Count2 and Retry_Count5 flags.
                usd.SetSerialDriverListIEC(drvIec, 5);
                usd.CreateASCIICommunicationFile_NewIEC_COM4SerialPort(1311);
                string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                Assert.Contains("Retry_Count2=1;", c);
                Assert.Contains("Retry_Count5=1;", c);
            }
            finally { CC.g_Support_IEC_Ladder = iec; }
        }

        [Fact]
        public void AlarmsAddEditDeleteImportExport()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            int t1 = AddTag(app, id, "HMI", "D0010", "A1");
            // Languages are set after the tag and before any alarm, so each alarm's single text
            // goes to English. The list is kept for the reopened project below.
            var langs = English(app, id);
            Assert.Equal(AddAlarmTag.None, app.AddAlarm(Alarm(t1, 1, "Hot"), id));
            // The same alarm number 1 a second time is refused as AlarmPresnt, and the alarm count
            // stays at one.
            Assert.Equal(AddAlarmTag.AlarmPresnt, app.AddAlarm(Alarm(t1, 1, "Hot"), id));
            Assert.Equal(AddAlarmTag.None, app.AddAlarm(Alarm(t1, 2, "Cold"), id));
            app.EditAlarm(Alarm(t1, 2, "Freezing"), id, 2, 2, 0);
            // Index 1 is the second alarm, number 2. The text is trimmed before comparing, since
            // the stored text may be padded.
            Assert.Equal("Freezing", app.GetAlarmInformation(id)[1].AlarmText[0].Trim());
            string csv = Path.Combine(dir, "al.csv"), xlsx = Path.Combine(dir, "al.xlsx");
            Ui.Run(() => new System.Windows.Forms.Form(), f =>
            {
                // Both formats are exported while the project holds alarms 1 and 2, so each file
                // carries both.
                app.Export(csv, "csv", id);
                app.Export(xlsx, "xlsx", id);
                // Alarm 1 is removed so the CSV import can be seen restoring it: the count goes
                // from one back to two.
                app.DeleteAlarm(1, id);
                Assert.Single(app.GetAlarmInformation(id));
                app.Import(csv, id);
                Assert.Equal(2, app.GetAlarmInformation(id).Count);
                app.DeleteAlarm(1, id); app.DeleteAlarm(2, id);
                // Both alarms are removed before the XLSX import, so the two alarms checked after
                // reopening come from that file alone.
                app.Import(xlsx, id);
            });
            int id2 = SaveOpen(app, id, dir);
            // The reopened project gets its alarm language list filled again from the same list
            // before its alarms are read.
            app.FillAlarmLanguageList(id2, langs);
            Assert.Equal(2, app.GetAlarmInformation(id2).Count);
            Assert.Equal("Freezing", app.GetAlarmInformation(id2)[1].AlarmText[0].Trim());
            // The alarm must still point at tag ID t1 after export, import, save and open.
            Assert.Equal(t1, app.GetAlarmInformation(id2)[1].TagId);
        }

        [Fact]
        public void AlarmImportOfOtherAlarmTypeKeepsAlarmsAndLogs()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            int t1 = AddTag(app, id, "HMI", "D0010", "A1");
            English(app, id);
            // The project holds alarm 1 before the import. The import must leave exactly this
            // alarm.
            Assert.Equal(AddAlarmTag.None, app.AddAlarm(Alarm(t1, 1, "Hot"), id));
            string csv = Path.Combine(dir, "al.csv");
            // The file sets "Alarm Type,2" under its global properties and lists one alarm, number
            // 5 on tag A1. The test expects that alarm to be refused.
            File.WriteAllLines(csv, new[] { "Alarms", "", "Global Properties", "Alarm Type,2", "Alarm Action,0", "Auto Acknowledge,0", "", "Alarm Properties",
                "Alarm Assign,Alarm No.,Tag,Tag Address,Conditional Operator,Conditional Tag/Value,Log,Severity,AcknowledgeTag,Print,English", "Yes,5,A1,D0010,>,3,No,0,No,0,Big" });
            Ui.Run(() => new System.Windows.Forms.Form(), f => app.Import(csv, id));
            // The import reports errors through a message, which Ui.Messages records, and writes
            // the alarm type message into the import log file.
            Assert.Contains(CC.strImportAlarmErrorsFound, Ui.Messages);
            Assert.Contains(CC.strAlmTypeMsg1, File.ReadAllText(CC.strImportAlarmLogErrFile));
            // Assert.Single returns the one alarm left, which must still be number 1; alarm 5 from
            // the file was not added.
            Assert.Equal(1, Assert.Single(app.GetAlarmInformation(id)).AlarmNumber);
        }

        [Fact]
        public void LoggersTotalizerSaveOpen()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            int t1 = AddTag(app, id, "HMI", "D0010", "L1"), t2 = AddTag(app, id, "HMI", "D0011", "L2");
            CC.LoggerGroupInfo g = new CC.LoggerGroupInfo();
            // Group 0 uses mode 1 from hour 8 to hour 17, logs two tags and writes to LOG1.
            g.LoggerMode = 1; g.LoggerStartTimeHour = 8; g.LoggerStopTimeHour = 17; g.LoggedTags = 2; g.LoggingFileName = "LOG1";
            app.SetDataLoggerGroupsInformation(id, new List<CC.LoggerGroupInfo> { g });
            // There is one matrix row per group, in tag order. The same order comes back from
            // GetLoggerGroupTags after reopening.
            app.SetDataLoggerLoggedTagsInformation(id, new int[,] { { t1, t2 } });
            stTotalizerInfo tot = new stTotalizerInfo();
            // The totalizer reads flow from t1 and totals into t2, so t2 is also used outside the
            // logger.
            tot.isDefined = true; tot.flowTagID = t1; tot.totTagID = t2;
            app.setTotalizerInfo(id, tot);
            CC.PrintPropertiesInfo pp = new CC.PrintPropertiesInfo();
            pp.PrintingStatus = 1; pp.NoofTagstobePrinted = 1;
            pp.HeaderLine1 = pp.HeaderLine2 = pp.HeaderLine3 = pp.HeaderLine4 = pp.FooterLine1 = pp.FooterLine2 = pp.FooterLine3 = pp.FooterLine4 = pp.PowerUp = pp.PowerFailure = pp.CommBreak = "";
            app.SetPrintPropertiesInformation(id, new List<CC.PrintPropertiesInfo> { pp });
            // One print tag for print group 0: header "Temp", width 9, tag t1, with an empty array
            // index.
            app.SetPrintTagsInformation(id, 0, new List<CC.PrintTagsInformation> { new CC.PrintTagsInformation { HeaderName = "Temp", ColumnWidth = 9, TagId = t1, ArrayInfo = new TaskArrayIndex() } });
            // L2 is logged in group 0, so the delete is refused with UsedInDataLogger and the tag
            // stays for the checks after reopening.
            Assert.Equal(DeleteTagMessage.UsedInDataLogger, app.DeleteTag(id, "D0011", "L2"));
            int id2 = SaveOpen(app, id, dir);
            CC.PrintTagsInformation pt = Assert.Single(app.GetPrintTagsInformation(id2, 0));
            // ColumnWidth is cast to int so it compares equal to the boxed 9 in the expected
            // array.
            Assert.Equal(new object[] { "Temp", 9, t1 }, new object[] { pt.HeaderName, (int)pt.ColumnWidth, pt.TagId });
            Assert.Equal(17, app.GetLoggerGroupsInformation(id2)[0].LoggerStopTimeHour);
            // Both logged tag IDs must come back in the order they were set.
            Assert.Equal(new List<int> { t1, t2 }, app.GetLoggerGroupTags(id2, 0));
            Assert.Equal(t2, app.getTotalizerInfo(id2).totTagID);
        }

        [Fact]
        public void LoggerBinaryWriteRead_KeepsGroupsAndPrintProperties()
        {
            DataLogger log = new DataLogger();
            CC.LoggerGroupInfo g = new CC.LoggerGroupInfo();
            g.LoggerMode = (byte)LoggingMode.START_STOP_TIME; g.LoggerStartTimeHour = 6; g.LoggedTags = 1; g.LoggingFileName = "";
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfo> { g });
            // Group 0 logs the single tag ID 5, which the print tag below also uses.
            log.SetTagList(new int[,] { { 5 } });
            CC.PrintPropertiesInfo pp = new CC.PrintPropertiesInfo();
            pp.PrintingStatus = 1; pp.LeftMargin = 12; pp.NoofTagstobePrinted = 1; pp.HeaderLine1 = "Batch"; pp.PowerUp = "Up"; pp.PageLines = 40;
            pp.HeaderLine2 = pp.HeaderLine3 = pp.HeaderLine4 = pp.FooterLine1 = pp.FooterLine2 = pp.FooterLine3 = pp.FooterLine4 = pp.PowerFailure = pp.CommBreak = "";
            log.SetPrintPropertiesInformation(new List<CC.PrintPropertiesInfo> { pp });
            log.SetPrintTagsInformation(0, new List<CC.PrintTagsInformation> { new CC.PrintTagsInformation { HeaderName = "Temp", ColumnWidth = 9, TagId = 5, ArrayInfo = new TaskArrayIndex() } });
            // The download counts the bytes first (that also sizes the address tables), then writes.
            int total = log.GetTotalBytes();
            string file = Path.GetTempFileName();
            using (FileStream fs = new FileStream(file, FileMode.Create)) log.Write(fs);
            // The counted total must equal the file length, or the download would size its tables
            // wrong.
            Assert.Equal(total, new FileInfo(file).Length);
            DataLogger back = new DataLogger();
            // The reader's stream position must end at the file length, which proves it reads
            // exactly the bytes the writer wrote, no more and no fewer.
            using (FileStream fs = new FileStream(file, FileMode.Open)) { back.Read(fs); Assert.Equal(fs.Length, fs.Position); }
            Assert.Equal(6, back.GetLoggergrpsInfo()[0].LoggerStartTimeHour);
            CC.PrintPropertiesInfo pb = back.GetPrintPropertiesInformation()[0];
            // The numeric fields are cast to int so they compare equal to the boxed ints in the
            // expected array.
            Assert.Equal(new object[] { 12, "Batch", "Up", 40 }, new object[] { (int)pb.LeftMargin, pb.HeaderLine1, pb.PowerUp, (int)pb.PageLines });
            // The download file holds tag addresses, not IDs: the reader gives each print tag its ID back.
            back.SetPrintTagsIndirectAddressTagID(0, 5);
            CC.PrintTagsInformation tb = Assert.Single(back.GetPrintTagsInformation(0));
            Assert.Equal("Temp", tb.HeaderName);
            Assert.Equal(9, tb.ColumnWidth);
        }

        [Fact]
        public void LoggerQTBinaryWriteRead_KeepsHeaderAndGroups()
        {
            DataLoggerQT log = new DataLoggerQT();
            CC.LoggerGroupInfoQT g = new CC.LoggerGroupInfoQT();
            g.LoggerMode = (byte)LoggingMode.START_STOP_TIME; g.LoggerStopTimeHour = 17; g.LoggingFileName = "";
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { g });
            // The header fields set here are memory size 3 and memory-full setting 1. Both are
            // read back after the round trip.
            log.SetMemSizeInfo(3); log.SetMemoryFullInfo(1);
            string file = Path.GetTempFileName();
            using (FileStream fs = new FileStream(file, FileMode.Create)) log.Write(fs);
            DataLoggerQT back = new DataLoggerQT();
            // As with the standard logger, the reader must stop exactly at the end of the file.
            using (FileStream fs = new FileStream(file, FileMode.Open)) { back.Read(fs); Assert.Equal(fs.Length, fs.Position); }
            Assert.Equal(new object[] { 3, 1 }, new object[] { (int)back.GetMemSizeInfo(), (int)back.GetMemFullInfo() });
            // Assert.Single also checks that exactly one group came back, and that group must keep
            // its stop hour 17.
            Assert.Equal(17, Assert.Single(back.DataLoggerGroups).LoggerGroupInfo.LoggerStopTimeHour);
        }

        [Fact]
        public void LoggerQTTotalBytes_MatchesWrittenFile()
        {
            // ProductDataInfo.iProductID is static. Tests that depend on it set it themselves
            // rather than relying on an earlier test.
            CC.ProductDataInfo.iProductID = 1232;
            DataLoggerQT log = new DataLoggerQT();
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { new CC.LoggerGroupInfoQT { LoggerMode = (byte)LoggingMode.START_STOP_TIME, LoggingFileName = "" } });
            // The count must match the length WrittenLength measures for one start/stop group.
            Assert.Equal(log.GetTotalBytes(), WrittenLength(log.Write));
        }

        [Fact]
        public void LoggerTimeGroupTotalBytesOnPlc_MatchWrittenFile()
        {
            // Both loggers are counted and written under product 1311.
            CC.ProductDataInfo.iProductID = 1311;
            DataLoggerExternal ext = new DataLoggerExternal();
            ext.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoExternal> { new CC.LoggerGroupInfoExternal { LoggerMode = (byte)LoggingMode.DURATION, LoggingFileName = "" } });
            DataLoggerQT qt = new DataLoggerQT();
            qt.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { new CC.LoggerGroupInfoQT { LoggerMode = (byte)LoggingMode.TIME_BASED, LoggingFileName = "" } });
            long[] totals = { ext.GetTotalBytes(), qt.GetTotalBytes() };
            long[] written = { WrittenLength(ext.Write), WrittenLength(qt.Write) };
            // The product is set back to 1232 before the assert, so a failing comparison does not
            // leave 1311 for the next test.
            CC.ProductDataInfo.iProductID = 1232;
            Assert.Equal(written, totals);
        }

        [Fact]
        public void LoggerFrequencyTagBytes_KeepGroupZerosOtherFields()
        {
            // A panel (not a PLC) keeps the frequency tag's address bytes in the time fields of a time group 0.
            CC.ProductDataInfo.iProductID = 1232;
            // Six address bytes. For the standard logger the expected start hour 5 matches
            // addr[4].
            byte[] addr = { 1, 2, 3, 4, 5, 6 };
            DataLogger log = new DataLogger();
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfo> { new CC.LoggerGroupInfo { LoggerMode = (byte)LoggingMode.TIME_BASE, LoggerStopTimeHour = 17, LoggingFileName = "LOG1" } });
            // Each logger gets the same bytes. The stop hour 17 and file name LOG1 set in its
            // group must stay as they were.
            log.SetFrequencyTagsIndirectAddressBytes(addr);
            DataLoggerQT qt = new DataLoggerQT();
            qt.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { new CC.LoggerGroupInfoQT { LoggerMode = (byte)LoggingMode.TIME_BASED, LoggerStopTimeHour = 17, LoggingFileName = "LOG1" } });
            qt.SetFrequencyTagsIndirectAddressBytes(addr);
            DataLoggerExternal ext = new DataLoggerExternal();
            ext.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoExternal> { new CC.LoggerGroupInfoExternal { LoggerMode = (byte)LoggingMode.DURATION, LoggerStopTimeHour = 17, LoggingFileName = "LOG1" } });
            ext.SetFrequencyTagsIndirectAddressBytes(addr);
            CC.LoggerGroupInfo g = log.DataLoggerGroups[0].LoggerGroupInfo;
            CC.LoggerGroupInfoQT gq = qt.DataLoggerGroups[0].LoggerGroupInfo;
            CC.LoggerGroupInfoExternal ge = ext.DataLoggerGroups[0].LoggerGroupInfo;
            // Only the standard logger's start hour is expected to change. The three stop hours
            // and both file names must keep their values.
            Assert.Equal(new object[] { 5, 17, 17, 17, "LOG1", "LOG1" }, new object[] { (int)g.LoggerStartTimeHour, (int)g.LoggerStopTimeHour, (int)gq.LoggerStopTimeHour, (int)ge.LoggerStopTimeHour, g.LoggingFileName, gq.LoggingFileName });
        }

        /// <summary>Count byte, padding byte, then per channel a tag record, 16 value records and 50 filler bytes.</summary>
        static string ChannelFile()
        {
            string file = Path.GetTempFileName();
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                // The first byte is the channel count (2) and the second is a zero padding byte.
                // The reader expects both before the channel records.
                fs.WriteByte(2); fs.WriteByte(0);
                // The two channels get modes 1 and 2, which the read tests return as GetMode(0)
                // and GetMode(1).
                for (byte mode = 1; mode <= 2; mode++)
                {
                    // RawSerialize turns the struct into its bytes. Each channel's tag record
                    // carries its mode and a point count of 4.
                    byte[] b = CC.RawSerialize(new ChannelData.stTagInfo { _Mode = mode, _TotalPoints = 4 });
                    fs.Write(b, 0, b.Length);
                    for (int i = 0; i < 16; i++) { b = CC.RawSerialize(new ChannelData.stValueInfo()); fs.Write(b, 0, b.Length); }
                    // After the 16 value records come 50 zero bytes per channel, so the second
                    // channel starts at a fixed offset after the first.
                    fs.Write(new byte[50], 0, 50);
                }
            }
            return file;
        }

        [Fact]
        public void ChannelInfoRead_KeepsEachChannelsTagRecord()
        {
            string file = ChannelFile();
            ChannelInfo info = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) info.ReadChannelInfo(fs);
            // The expected values are mode 1 and mode 2 for the two channels, and 4 points for the
            // second.
            Assert.Equal(new[] { 1, 2, 4 }, new[] { info.GetMode(0), info.GetMode(1), info.GetNoOfPoints(1) });
        }

        [Fact]
        public void ChannelInfoWrite_KeepsEachChannelInItsPlace()
        {
            // Two channels read, the second one's mode changed and the channels written back into the file.
            string file = ChannelFile();
            ChannelInfo info = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) info.ReadChannelInfo(fs);
            // Only channel 1's mode changes, from 2 to 3. Channel 0 and channel 1's point count
            // must be unchanged after writing.
            info.SetMode(1, 3);
            info.WriteChannelInfo(file);
            ChannelInfo back = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadChannelInfo(fs);
            // If a channel were written at the wrong offset, channel 0's mode or channel 1's point
            // count would come back different.
            Assert.Equal(new[] { 1, 3, 4 }, new[] { back.GetMode(0), back.GetMode(1), back.GetNoOfPoints(1) });
        }

        [Fact]
        public void EmailFtpMqttBluetoothSaveOpen()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            int t1 = AddTag(app, id, "HMI", "D0010", "B1");
            // Adds an email named Mail1 with number 1. After reopening, GetAllEmailList must hold
            // exactly this one.
            app.AddNewEmail(id, "Mail1", 1);
            EmailConfigInfo ec = app.GetEmailConfiguration(id);
            ec.OutGoingServerSMTP = "smtp.example.org"; ec.OutGoingServerPortNo = 587; ec.UserName = "u";
            // The email configuration is read, changed and set back, so fields not touched here
            // keep their project values.
            app.SetEmailConfiguration(ec, id);
            CC.structFTPHostInfo fh = new CC.structFTPHostInfo();
            fh._btEnableFTPHost = 1; fh._strPort = "21"; fh._strUserName = "ftp"; fh._strPassword = "pw"; fh._strRootDirectory = "/";
            app.SetFTPHostInformation(id, fh);
            CC.structMQTTBrokerInfo mq = app.GetMQTTBrokerInformation(id);
            mq._strBrokerServerAddress = "broker.local"; mq._strPort = "1883";
            app.SetMQTTBrokerInformation(id, mq);
            stBluetoothConfig bt = app.getBluetoothConfigInfo(id);
            // The Bluetooth LED1 setting refers to tag ID t1. The reopened project must give the
            // same ID.
            bt.isDefined = true; bt.LED1TgId = t1;
            app.setBluetoothConfigInfo(id, bt);
            int id2 = SaveOpen(app, id, dir);
            Assert.Equal("Mail1", Assert.Single(app.GetAllEmailList(id2)).EmailName);
            Assert.Equal("smtp.example.org", app.GetEmailConfiguration(id2).OutGoingServerSMTP);
            Assert.Equal("ftp", app.GetFTPHostInformation(id2)._strUserName);
            Assert.Equal("broker.local", app.GetMQTTBrokerInformation(id2)._strBrokerServerAddress);
            Assert.Equal(t1, app.getBluetoothConfigInfo(id2).LED1TgId);
        }

        [Fact]
        public void EmailRecordWriteThenReadKeepsBodyAndNextRecord()
        {
            string f = Path.GetTempFileName();
            // One contact of type 0 with a fixed address, plus subject and body, so the record has
            // content after the body.
            Email e = new Email { EmailNumber = 1, EmailName = "Mail1", EmailSubject = "S", EmailBody = "Hello" };
            e.ListOfToContacts.Add(new EmailContactInfo { _EmailContactType = 0, _EmailContactFixedID = "a@b.c" });
            // A sentinel byte 0x7E is written after the email. Write gets an empty DataSet.
            using (FileStream fs = new FileStream(f, FileMode.Create)) { e.Write(fs, 0, new System.Data.DataSet()); fs.WriteByte(0x7E); }
            Email r = new Email();
            using (FileStream fs = new FileStream(f, FileMode.Open))
            {
                r.Read(fs, 0);
                Assert.Equal("Hello", r.EmailBody);
                // The next byte after Read must be the sentinel, which proves Read stops exactly
                // at the end of the email record.
                Assert.Equal(0x7E, fs.ReadByte());
            }
        }

        [Fact]
        public void TagNodeExportImportCsv()
        {
            int id; string dir;
            App app = NewProject(out id, out dir);
            // The PLC node gets address 4, a value the import must carry into the second project.
            Assert.Equal(AddNode.None, app.AddNode(id, Node("Plc2", 9, 1, 4)));
            AddTag(app, id, "Plc2", "40001", "Level");
            AddTag(app, id, "HMI", "D0010", "Speed");
            CC.ExportTagInfo ex = new CC.ExportTagInfo();
            ex._Ascii = true; ex._OverWrite = true; ex._FileName = Path.Combine(dir, "tags.csv");
            // The node columns start at 0; the tag columns below also start at 0, so the two
            // column sets index separate tables in the file.
            ex._NodeName1Column = 0; ex._ProtocolColumn = 1; ex._ModelColumn = 2; ex._PortColumn = 3; ex._ModbusSlaveIDColumn = 4;
            ex._ModbusBlkSzColumn = 5; ex._BaudRate = 6; ex._Parity = 7; ex._DataBit = 8; ex._StopBit = 9; ex._EthernetIPAddress = 10; ex._NodeAddress = 11;
            ex._TagNameColumn = 0; ex._TagTypeColumn = 1; ex._TagPrefixColumn = 2; ex._TagAddressColumn = 3; ex._BytesColumn = 4; ex._TagPortcolumn = 5; ex._NodeName2Column = 6;
            app.ExportTagInfo(ex, id, 1232);
            // The export writes a summary line with the count of both tags, Level on Plc2 and
            // Speed on HMI.
            Assert.Contains("#,Total Tags,2", File.ReadAllLines(ex._FileName));
            int id2; string dir2;
            // A second, fresh project is the import target, so Plc2 and its tag can come only from
            // the file.
            App app2 = NewProject(out id2, out dir2);
            CC.ImportTagInfo im = new CC.ImportTagInfo();
            im._IsAscii = true; im._ImportFileName = ex._FileName;
            // The import column settings mirror the export ones, so each field is read from the
            // column it was written to.
            im._NodeName1Column = 0; im._ProtocolColumn = 1; im._ModelColumn = 2; im._PortColumn = 3; im._modbusSlaveIDColumn = 4;
            im._modbusWordsColumn = 5; im._BaudRate = 6; im._Parity = 7; im._DataBit = 8; im._StopBit = 9; im._EthernetIPAddress = 10; im._NodeAddress = 11;
            im._TagNameColumn = 0; im._TagTypeColumn = 1; im._TagPrefixColumn = 2; im._TagAddressColumn = 3; im._BytesColumn = 4; im._TagPortcolumn = 5; im._NodeName2Column = 6;
            // The import runs for product 1232, the same product the export used.
            app2.SetImportTagDataInfo(id2, im, 1232);
            Assert.True(app2.IsNodeNamePresent(id2, "Plc2"));
            Assert.Equal(4, app2.GetNodeInformation(id2, "Plc2")._usAddress);
            Assert.Equal("Plc2", app2.getTagInfoByTagName(id2, "Level")._NodeName);
            // Speed keeps address D0010 on the panel node, which the new project already has from
            // NewProject.
            Assert.Equal("D0010", app2.getTagInfoByTagName(id2, "Speed")._TagAddress);
        }

        [Fact]
        public void ObjectTextExportImport()
        {
            // The program's product list gives the palette the objects take their colours from.
            int[,] pal = new int[256, 3];
            // Palette entry i is the grey (i, i, i), so every index from 0 to 255 has a colour.
            for (int i = 0; i < 256; i++) { pal[i, 0] = i; pal[i, 1] = i; pal[i, 2] = i; }
            // ColorArray is static and is not restored. Tests after this one see this palette.
            CC.ProductDataInfo.ColorArray = pal;
            int id; string dir;
            App app = NewProject(out id, out dir);
            English(app, id);
            // Screen 1, "Main", is 320 × 240 with no associated screens and no templates.
            app.AddNewScreen(id, new CC.ScreenInfo { usScrNumber = 1, strScrName = "Main", sWidth = 320, sHeight = 240, lstAssociatedScreenList = new List<int>(), TemplatesList = new string[0] });
            ClassList.Screen scr = app.GetScreenDataForHistorical(id, 1);
            string file = Path.Combine(dir, "obj.txt");
            Ui.Run(() => new System.Windows.Forms.Form(), form =>
            {
                TextWizard tw = new TextWizard(); tw.SetDefaultProperties(); tw._shapeID = DrawingObjects.TEXTWIZARD;
                // The text object is given the rectangle (0,0)–(100,40), the same 100 × 40 size
                // the mouse drag below covers.
                tw.SetTopLeft(0, 0); tw.SetBottomRight(100, 40);
                // The static draw object and operation must be set before the mouse events, which
                // read them to know what is being drawn.
                CC.DRAWOBJECT = DrawingObjects.TEXTWIZARD; CC.DRAWOPERATION = DrawingOperations.DRAWING;
                // The mouse goes down at (10, 10) on screen 1, with the text wizard as the object
                // being drawn.
                scr.OnMouseDown(form, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 10, 10, 0), form, tw);
                // The mouse comes up at (110, 50), 100 right and 40 down from the press point,
                // which completes the object on screen 1 of project id.
                app.OnMouseUp(form, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 110, 50, 0), 1, id);
            });
            Assert.Single(app.GetObjectList(id, 1));
            // A no-op handler is attached, as NewProject does for the other progress events,
            // before the export can raise this one.
            app._applicationExportObjectsProgressBar += (c, t, n) => { };
            app.ExporObjects(id, new CC.ExportObjectsInfo { _ScreenNo = new List<string> { "1" }, _IsAscii = true, _FileName = file, _ProjectName = "P" });
            string text = File.ReadAllText(file);
            // The exported line gives screen name, object type, object ID, property and value,
            // each quoted. The ID is taken from the one object on screen 1.
            Assert.Contains("\"Main\", \"Text wizard\", \"" + ((Shape)app.GetObjectList(id, 1)[0]).ObjectID + "\", \"Text\", \"Sample Text\"", text);
            // The exported text is edited in the file and imported back; the second export shows
            // whether the new text reached the object.
            File.WriteAllText(file, text.Replace("Sample Text", "Hello"));
            Assert.True(app.ImportObjects(id, new CC.ImportObjectsInfo { _IsAscii = true, _FileName = file, _ProjectName = "P" }));
            app.ExporObjects(id, new CC.ExportObjectsInfo { _ScreenNo = new List<string> { "1" }, _IsAscii = true, _FileName = file, _ProjectName = "P" });
            Assert.Contains("Hello", File.ReadAllText(file));
        }

        [Fact]
        public void LoggersProductConversionDroppingEveryTag_WriteEmptyLoggers()
        {
            // Product conversion deletes the only logged tag: the three loggers drop their group and still count and write.
            int id; string dir;
            // The project is made only for the static project state it sets; the loggers below are
            // standalone objects.
            NewProject(out id, out dir);
            DataLogger log = new DataLogger();
            log.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfo> { new CC.LoggerGroupInfo { LoggerMode = (byte)LoggingMode.START_STOP_TIME, LoggedTags = 1, LoggingFileName = "" } });
            log.SetTagList(new int[,] { { 5 } });
            DataLoggerQT qt = new DataLoggerQT();
            qt.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoQT> { new CC.LoggerGroupInfoQT { LoggerMode = (byte)LoggingMode.START_STOP_TIME, LoggedTags = 1, LoggingFileName = "" } });
            qt.SetTagList(new int[,] { { 5 } });
            DataLoggerExternal ext = new DataLoggerExternal();
            ext.SetLoggerGrpsInfo(new List<CC.LoggerGroupInfoExternal> { new CC.LoggerGroupInfoExternal { LoggerMode = (byte)LoggingMode.DURATION, LoggedTags = 1, LoggingFileName = "" } });
            ext.SetTagList(new int[,] { { 5 } });
            // Tag 5 is each logger's only logged tag, so after the conversion each has no group
            // left.
            log.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            qt.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            ext.SetDataLoggerInfoForProductConversion(new List<int> { 5 }, 1232);
            // All three counts are taken before any write. Each must equal its written length even
            // with the group gone.
            Assert.Equal(new long[] { log.GetTotalBytes(), qt.GetTotalBytes(), ext.GetTotalBytes() }, new[] { WrittenLength(log.Write), WrittenLength(qt.Write), WrittenLength(ext.Write) });
        }

        [Fact]
        public void LoggerExternalReadOfVersion127BitTaskGroup_KeepsItsFields()
        {
            // A project of read version 127 holds no array-index bytes in the external logger: header, three
            // control blocks of 6 + 6 + 1 bytes, then a BITTASK group (mode 4, 6 + 6 addresses, hour, minute,
            // second, data type, no tags, spare).
            int version = CC.ProjectReadVersion, product = CC.ProductIdentifier;
            bool iec = CC.g_Support_IEC_Ladder;
            CC.ProjectReadVersion = 127; CC.ProductIdentifier = 1556; CC.g_Support_IEC_Ladder = true;
            try
            {
                // The header is 1, 0, 0. The next 39 zero bytes are the three 13-byte control
                // blocks.
                List<byte> bytes = new List<byte> { 1, 0, 0 };
                for (int i = 0; i < 39; i++) bytes.Add(0);
                // Mode 4 starts the BITTASK group. It is followed by 12 bytes of 0x11 for the two
                // 6-byte addresses.
                bytes.Add(4);
                for (int i = 0; i < 12; i++) bytes.Add(0x11);
                // In order: hour 9, minute 30, second 15, data type 2, tag count 0, spare 0. The
                // file is 3 + 39 + 1 + 12 + 6 = 61 bytes.
                bytes.AddRange(new byte[] { 9, 30, 15, 2, 0, 0 });
                string file = Path.GetTempFileName();
                File.WriteAllBytes(file, bytes.ToArray());
                DataLoggerExternal ext = new DataLoggerExternal();
                // The stream must end at exactly 61 bytes, so any array-index bytes the reader
                // expected would show up as a wrong position or wrong fields.
                using (FileStream fs = new FileStream(file, FileMode.Open)) { ext.Read(fs); Assert.Equal(fs.Length, fs.Position); }
                CC.LoggerGroupInfoExternal g = Assert.Single(ext.DataLoggerGroups).LoggerGroupInfo;
                // The frequency fields and data type must be the bytes 9, 30, 15 and 2 written in
                // that order.
                Assert.Equal(new[] { 9, 30, 15, 2 }, new[] { (int)g.LoggerFrequencyHour, (int)g.LoggerFrequencyMinute, (int)g.LoggerFrequencySecond, (int)g.DataType });
            }
            finally { CC.ProjectReadVersion = version; CC.ProductIdentifier = product; CC.g_Support_IEC_Ladder = iec; }
        }

        [Fact]
        public void ChannelInfoWriteIntoNewFile_ReadsBackItsChannels()
        {
            // Two channels read and written into a new, empty file: the file holds the channel count the reader reads.
            ChannelInfo info = new ChannelInfo();
            using (FileStream fs = new FileStream(ChannelFile(), FileMode.Open)) info.ReadChannelInfo(fs);
            // GetTempFileName leaves a zero-byte file, so WriteChannelInfo must write the count
            // byte itself for the reader to find two channels.
            string file = Path.GetTempFileName();
            info.WriteChannelInfo(file);
            ChannelInfo back = new ChannelInfo();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadChannelInfo(fs);
            Assert.Equal(new[] { 1, 2, 4 }, new[] { back.GetMode(0), back.GetMode(1), back.GetNoOfPoints(1) });
        }

        /// <summary>An FP panel of the 1221 line with an IEC text driver on port 3 alone declares the Val its port 3 code uses (IEC and COM4 generators).</summary>
        [Fact]
        public void IecASCIICommPort3OnlyDeclaresVal()
        {
            int id; string dir;
            NewProject(out id, out dir, 1221);
            bool iec = CC.g_Support_IEC_Ladder;
            CC.g_Support_IEC_Ladder = true;
            try
            {
                CC.UniversalSerialDriverIEC drv = new CC.UniversalSerialDriverIEC();
                // The response timeout comes from address 30 with type 75. In the generated code
                // it is assigned through Val as TimeOut3.
                drv._btSettRespToutMSecEnable = 1; drv._btSettRespToutMSecNoOfBytesType = 75; drv._usSettRespToutMSecAddress = 30;
                UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
                // Only port 3 has a driver, so any Val the generator declares comes from port 3's
                // code.
                usd.SetSerialDriverListIEC(drv, 3);
                string obj = ObjectFolder(1221);
                usd.CreateASCIICommunicationFile_NewIEC(1221);
                string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                Assert.Contains("TimeOut3=Val;", c);
                // Exactly one declaration: port 3 uses Val, and it must be declared once and only
                // once.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(c, @"unsigned short Val;"));
                // The COM4 generator overwrites the same ASCIIComm.c, so the checks after it see
                // only that generator's output.
                usd.CreateASCIICommunicationFile_NewIEC_COM4SerialPort(1221);
                c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                Assert.Contains("Val=", c);
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(c, @"unsigned short Val;"));
            }
            finally { CC.g_Support_IEC_Ladder = iec; }
        }

        /// <summary>An FL005 base or a 1303 panel whose port 1 IEC text driver takes its receive-after-break time from a word tag declares the Temp that code uses (IEC and COM4 generators).</summary>
        [Fact]
        public void IecASCIICommReceiveAfterBreakFromWordTagDeclaresTemp()
        {
            bool iec = CC.g_Support_IEC_Ladder;
            try
            {
                // The same checks run for products 1311 and 1303, each with a fresh project from
                // NewProject.
                foreach (int product in new[] { 1311, 1303 })
                {
                    int id; string dir;
                    NewProject(out id, out dir, product);
                    // The flag is set after NewProject in each pass and reset at the end of the
                    // pass. The finally block covers a pass that fails part way.
                    CC.g_Support_IEC_Ladder = true;
                    CC.UniversalSerialDriverIEC drv = new CC.UniversalSerialDriverIEC();
                    // Port 1 takes its receive-after-break time from address 4 with type 103.
                    drv._btRecAfterBreakOfEnable = 1; drv._btRecAfterBreakOfType = 103; drv._usRecAfterBreakOfAddress = 4;
                    UniversalSerialDriverManager usd = new UniversalSerialDriverManager();
                    usd.SetSerialDriverListIEC(drv, 1);
                    string obj = ObjectFolder(product);
                    usd.CreateASCIICommunicationFile_NewIEC(product);
                    string c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                    // Word 4 starts at byte offset 8 (4 × 2). The generated code reads the byte at
                    // offset 9, written as ((4)*2)+1. The two spaces before '=' are part of the
                    // expected text.
                    Assert.Contains("Temp  = (Data_Reg_Arry[((4)*2)+1]);", c);
                    Assert.Contains("unsigned int Temp;", c);
                    // The COM4 generator must both use Temp and declare it, the same as the IEC
                    // generator above.
                    usd.CreateASCIICommunicationFile_NewIEC_COM4SerialPort(product);
                    c = File.ReadAllText(Path.Combine(obj, "ASCIIComm.c"));
                    Assert.Contains("Temp  = (Data_Reg_Arry[((4)*2)+1]);", c);
                    Assert.Contains("unsigned int Temp;", c);
                    CC.g_Support_IEC_Ladder = iec;
                }
            }
            finally { CC.g_Support_IEC_Ladder = iec; }
        }
    }
}
