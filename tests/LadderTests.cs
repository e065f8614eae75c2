using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassList;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class LadderTests
    {
        /// <summary>A PLC project with one main logic block, edited as the ladder editor does it.</summary>
        class Ladder
        {
            public ClassList.Application App;
            public int Pid, Cw, Ch;
            public const int Block = 50001;
            public Form F;

            public Ladder(Form pForm, bool pNoBlock = false)
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                App = new ClassList.Application();
                CommonConstants.ProductDataInfo.iProductID = 1311;
                CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
                string dir = Path.Combine(Path.GetTempPath(), "ldr" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Assert.Equal(0, App.OnProjectNew(ProjectType.Prizm3, 1311, Path.Combine(dir, "P.pzm"), false));
                Pid = App.GetProjectID(0);
                if (!pNoBlock) App.AddNewLadderScreen(Pid, new CommonConstants.ScreenInfo { strScrName = "Main", btScrType = 0x80, usScrNumber = Block, sWidth = 800, sHeight = 600 }, 1, 0, "Main");
                RungManager rm = new RungManager(new ArrayList());
                Cw = rm.CellWidth; Ch = rm.CellHeight; F = pForm;
            }

            public void Put(InstructionType pType, int pCol, int pRow)
            {
                CommonConstants.DRAWOPERATION = DrawingOperations.DRAWING;
                CommonConstants.INST_TYPE = pType;
                App.OnMouseDown(F, new MouseEventArgs(MouseButtons.Left, 1, Cw * (pCol + 1) + 2, Ch * (pRow + 1) + 2, 0), Block, Pid, F);
                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
            }

            public void Wire(int pFrom, int pTo, int pRow)
            {
                for (int c = pFrom; c <= pTo; c++) Put(InstructionType.HLine, c, pRow);
            }

            /// <summary>Right-click on the row, then "insert line" of the context menu.</summary>
            public void InsertLine(int pRow)
            {
                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
                App.OnMouseDown(F, new MouseEventArgs(MouseButtons.Right, 1, Cw * 2, Ch * (pRow + 1) + 2, 0), Block, Pid, F);
                App.InsertDeleteRungLine(Pid, 1, Block);
            }

            /// <summary>Types pText into the first operand box that starts in cell (pCol, pRow).</summary>
            public void Op(int pCol, int pRow, string pText)
            {
                using (Bitmap bmp = new Bitmap(1200, 900))
                using (Graphics g = Graphics.FromImage(bmp))
                    App.DrawShapes(g, Pid, Block, F);
                ArrayList rects = new ArrayList();
                App.GetOperandRectList(Pid, Block, ref rects);
                foreach (Rectangle r in rects)
                {
                    if (r.X / Cw - 1 != pCol || r.Y / Ch - 1 != pRow) continue;
                    CommonConstants.LadderOperandInfo info = new CommonConstants.LadderOperandInfo();
                    Assert.True(App.IsPtInOperandAddressArea(Pid, Block, new Point(r.X + r.Width / 2, r.Y + r.Height / 2), ref info));
                    info.strOperandText = pText;
                    App.UpdateOperandAddress(Pid, Block, info);
                    return;
                }
                Assert.True(false, "no operand at " + pCol + "," + pRow);
            }

            /// <summary>The base unit's I/O as the program passes it: one input and one output word.</summary>
            public static CommonConstants.PlcModuleHeaderInfo Header
            {
                get { return new CommonConstants.PlcModuleHeaderInfo { intRAM_OffsetXW = 1, intRAM_OffsetYW = 1, intNumRegisterXW = 1, intNumRegisterYW = 1 }; }
            }

            /// <summary>Optimize and compile as the program's compile command does; returns Ladder.bin (null when not written).</summary>
            public byte[] Compile(out ArrayList pErrors)
            {
                foreach (string f in new[] { "Ladder.bin", "Mnemonics.txt" }) if (File.Exists(f)) File.Delete(f);
                pErrors = new ArrayList();
                CommonConstants.PlcModuleHeaderInfo hdr = Header;
                ArrayList io = new ArrayList();
                Assert.True(App.Optimize_Ladder(Pid));
                Assert.True(App.Compile_Ladder(Pid, ref pErrors, ref hdr, ref io));
                return File.Exists("Ladder.bin") ? File.ReadAllBytes("Ladder.bin") : null;
            }

            /// <summary>
            /// The panel returns pImage (UpldLadder.bin, the section typed as main program); the upload
            /// rebuilds it as the logic of a fresh project, whose ladder this returns with the upload's
            /// mnemonic lines.
            /// </summary>
            public static Ladder Upload(Form pForm, byte[] pImage, out string[] pMnemonics)
            {
                byte[] image = (byte[])pImage.Clone();
                image[2] = (byte)CommonConstants.ProgramBlockType.MainProg;
                string file = Path.Combine(Path.GetTempPath(), "UpldLadder" + Guid.NewGuid().ToString("N") + ".bin");
                File.WriteAllBytes(file, image);
                Ladder u = new Ladder(pForm, true);
                u.App.CreateLadderFromUploadedData(u.Pid, Header, new ArrayList(), file);
                pMnemonics = File.ReadAllLines("Upload_Mnemonics.txt");
                return u;
            }
        }

        /// <summary>Runs pDrive on the dialog thread with a form to draw on (message boxes are answered).</summary>
        static void Run(Action<Form> pDrive)
        {
            Ui.Run(() => new Form { Size = new Size(1200, 900) }, pDrive);
        }

        /// <summary>Rung 1: X0 or X15 to coil Y0; rung 2: X1 starts on-delay timer T3 with preset 100.</summary>
        static void DrawContactsCoilTimer(Ladder l)
        {
            l.InsertLine(0);
            l.Put(InstructionType.NO, 0, 0);
            l.Put(InstructionType.NO, 0, 1);
            l.Put(InstructionType.VLine, 1, 0);
            l.Wire(1, 12, 0);
            l.Put(InstructionType.OUTPUT, 13, 0);
            l.Put(InstructionType.NO, 0, 2);
            l.Wire(1, 8, 2);
            l.Put(InstructionType.OnDelayTimer, 9, 2);
            l.Op(0, 0, "X00000"); l.Op(0, 1, "X00015"); l.Op(13, 0, "Y00000");
            l.Op(0, 2, "X00001"); l.Op(9, 2, "100"); l.Op(12, 2, "T00003");
        }

        /// <summary>
        /// Two rungs (X0 or X15 to coil Y0; X1 starting an on-delay timer T3 with preset 100)
        /// and the block's END, compiled through Application; the mnemonic listing and every
        /// record of Ladder.bin. The END stays in the block after the compile.
        /// </summary>
        [Fact]
        public void LadderCompile_ContactsCoilTimer()
        {
            ArrayList errs = null;
            byte[] bin = null;
            string[] mnemonics = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                DrawContactsCoilTimer(l);
                l.App.AddEndInstruction(l.Pid, Ladder.Block);
                bin = l.Compile(out errs);
                mnemonics = File.ReadAllLines("Mnemonics.txt");
                string block = "";
                Assert.True(l.App.IsEndInstructionDefined(l.Pid, ref block));
            });
            Assert.Empty(errs);
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "LD X00000", "LD X00015", "ORLD ", "OUT Y00000", "LD X00001", "ONTIMER 100,T00003", "END END " }, mnemonics.Where(m => m != ""));
            Assert.Equal(new byte[] {
                1, 1,                       // one program section, download version 1
                2, 0, 58, 0, 0, 0,          // section: main program, 58 bytes
                1, 0, 52, 0, 0, 0, 1, 0,    // program bytes 52, one block
                1, 0, 3, 0, 0, 0,           // block 1: three rungs (the last holds the block's END)
                4, 0,                       // rung 1: four instructions
                1, 0, 2, 0, 0, 0,           //   LD X00000: input word at 2, bit 0
                1, 0, 2, 0, 15, 0,          //   LD X00015: same word, bit 15
                5, 0,                       //   ORLD
                6, 0, 0x22, 3, 0, 0,        //   OUT Y00000: output word at 802, bit 0
                2, 0,                       // rung 2: two instructions
                1, 0, 2, 0, 1, 0,           //   LD X00001
                19, 0, 100, 0, 4, 0, 0xC8, 0x14, // ONTIMER: preset 100 (a constant, index 4), timer register 5314 + 2 * 3
                1, 0, 45, 0,                // rung 3: END
                45, 0 }, bin);              // END of the block
        }

        /// <summary>
        /// Ladder upload: the panel returns the logic image it was given (UpldLadder.bin, the
        /// section typed as main program); the upload rebuilds it as a new logic block of a fresh
        /// project, and that block compiles to the same program again.
        /// </summary>
        [Fact]
        public void LadderUpload_RebuildsBlockFromDeviceImage()
        {
            byte[] bin = null, again = null;
            string[] upload = null;
            bool exists = false;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                DrawContactsCoilTimer(l);
                ArrayList errs;
                bin = l.Compile(out errs);
                Ladder u = Ladder.Upload(f, bin, out upload);
                exists = u.App.IsLadderscreenExists(u.Pid, 50000);
                again = u.Compile(out errs);
                Assert.Empty(errs);
            });
            Assert.Empty(Ui.Messages);
            Assert.True(exists);
            Assert.Equal(new[] { "0", "2", "LD X00000", "LD X00015", "ORLD ", "OUT Y00000", "@", "LD X00001", "ONTIMER 100,4,T00003", "@", "END " }, upload.Where(m => m != ""));
            Assert.Equal(bin, again);
        }

        /// <summary>
        /// A PACK box (D10 packed into D11), after a watchdog reset, comes back from the panel under
        /// its own mnemonic, with its source as a plain register and its size and byte order on its
        /// line, and compiles to the same program again.
        /// </summary>
        [Fact]
        public void LadderUpload_PackKeepsItsMnemonicAndFields()
        {
            byte[] bin = null, again = null;
            string[] upload = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 10, 0);
                l.Put(InstructionType.WatchDogTimerReset, 11, 0);
                l.Put(InstructionType.NO, 0, 1);
                l.Wire(1, 8, 1);
                l.Put(InstructionType.PACK, 9, 1);
                l.Op(0, 0, "X00000"); l.Op(0, 1, "X00001"); l.Op(9, 1, "D00010"); l.Op(12, 1, "D00011");
                ArrayList errs;
                bin = l.Compile(out errs);
                Ladder u = Ladder.Upload(f, bin, out upload);
                again = u.Compile(out errs);
            });
            Assert.Empty(Ui.Messages);
            Assert.Contains("PACK D00010,0,D00011,1,0", upload);
            Assert.Equal(bin, again);
        }

        /// <summary>
        /// A binary conversion whose source the panel returns as a one-word constant (0x00AB)
        /// comes back as that constant in hexadecimal text.
        /// </summary>
        [Fact]
        public void LadderUpload_BinaryConversionHexConstant()
        {
            string[] upload = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 8, 0);
                l.Put(InstructionType.Binary_Conversion, 9, 0);
                l.Op(0, 0, "X00000"); l.Op(9, 0, "D00010"); l.Op(12, 0, "D00011");
                ArrayList errs;
                byte[] image = l.Compile(out errs);
                Assert.Equal(84, image[30]);                                        // BINARYCONV: source, destination, memory type
                image[32] = 0xAB; image[33] = 0;
                image[36] = CommonConstants.UDT_SIGNEDINT_1_WORD & 0xFF; image[37] = CommonConstants.UDT_SIGNEDINT_1_WORD >> 8;
                Ladder.Upload(f, image, out upload);
            });
            Assert.Contains("BINARYCONV H000AB,4,D00011", upload);
        }

        /// <summary>
        /// The checks before the compile: an input past the configured input word (16 inputs), and
        /// a contact that no line joins to its coil. Either stops the compile: the error names
        /// the block and the rung, and no Ladder.bin is written.
        /// </summary>
        [Theory]
        [InlineData("X00016", true, ErrorType.LADDER_ERROR_INVALID_IO_ADDRESS)]
        [InlineData("X00001", false, ErrorType.LADDER_ERROR_LINE_OPEN)]
        public void Compile_ErrorsStopTheCompile(string pInput, bool pWired, ErrorType pError)
        {
            ArrayList errs = null;
            byte[] bin = new byte[0];
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                if (pWired) l.Wire(1, 12, 0);
                l.Put(InstructionType.OUTPUT, 13, 0);
                l.Op(0, 0, pInput); l.Op(13, 0, "Y00001");
                bin = l.Compile(out errs);
            });
            Assert.NotEmpty(errs);
            foreach (CommonConstants.ErrorInfo e in errs)
                Assert.Equal(new object[] { (byte)pError, "1", "Main" }, new object[] { e.btErrorType, e.strErrorSourceName, e.strScreenName });
            Assert.Null(bin);
        }

        /// <summary>A return placed in the main block is refused with the ladder's own message, and nothing is placed.</summary>
        [Fact]
        public void ReturnOutsideSubroutineIsRefusedWithItsMessage()
        {
            int count = -1;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.Return, 0, 0);
                count = l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block).ScreenShapes.Count;
            });
            Assert.Equal(new[] { "The return instruction is allowed only in a subroutine." }, Ui.Messages);
            Assert.Equal(0, count);
        }

        /// <summary>
        /// A compile in a folder without the address table (LdrAddress.xml) of the double-word
        /// and table-size checks says that the table can't be opened; the checks go on to the end.
        /// </summary>
        [Fact]
        public void Compile_MissingAddressTableIsReported()
        {
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 8, 0);
                l.Put(InstructionType.MoveDWord, 9, 0);
                l.Put(InstructionType.NO, 0, 1);
                l.Wire(1, 8, 1);
                l.Put(InstructionType.PACK, 9, 1);
                l.Op(0, 0, "X00000"); l.Op(9, 0, "D00010"); l.Op(12, 0, "D00020");
                l.Op(0, 1, "X00001"); l.Op(9, 1, "D00030"); l.Op(12, 1, "D00031");
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ldr" + Guid.NewGuid().ToString("N"))).FullName;
                ArrayList errs;
                try { l.Compile(out errs); }
                finally { Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; }
            });
            Assert.NotEmpty(Ui.Messages);
            Assert.All(Ui.Messages, m => Assert.Contains("LdrAddress.xml", m));
        }

        /// <summary>
        /// Of two contacts in one line, drawn left one first, only the right one is the last in
        /// its line, also when the shapes are taken from a rectangle.
        /// </summary>
        [Fact]
        public void LastInstructionInLine_LooksAtTheWholeLine()
        {
            bool[] last = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Put(InstructionType.NO, 3, 0);
                LadderScreen s = (LadderScreen)l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block);
                last = s.ScreenShapes.Cast<Shape>().Select(x => s.IsLastInstructionInLine(x, new Rectangle(0, 0, 1200, 900))).ToArray();
            });
            Assert.Equal(new[] { false, true }, last);
        }

        /// <summary>
        /// The compile grid of a counter, an edge and a compare box: the counter writes its
        /// register, preset and edge number in one record; the rising edge takes the next edge
        /// number; the compare writes both registers, then their index types.
        /// </summary>
        [Fact]
        public void Compile_CounterEdgeCompare_Records()
        {
            byte[] bin = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.InsertLine(0);
                l.Put(InstructionType.NO, 0, 0);
                l.Put(InstructionType.NO, 0, 1);
                l.Wire(1, 10, 0);
                l.Wire(1, 10, 1);
                l.Put(InstructionType.Counter, 11, 0);
                l.Put(InstructionType.NO, 0, 2);
                l.Put(InstructionType.RisingEdge, 1, 2);
                l.Put(InstructionType.Greaterthan, 2, 2);
                l.Wire(7, 12, 2);
                l.Put(InstructionType.OUTPUT, 13, 2);
                l.Op(0, 0, "X00000"); l.Op(0, 1, "X00001"); l.Op(11, 0, "C00002");
                l.Op(0, 2, "X00002"); l.Op(2, 2, "D00010"); l.Op(5, 2, "D00011"); l.Op(13, 2, "Y00001");
                ArrayList errs;
                bin = l.Compile(out errs);
                Assert.Empty(errs);
            });
            Assert.Equal(new byte[] {
                3, 0, 1, 0, 2, 0, 0, 0, 1, 0, 2, 0, 1, 0,
                16, 0, 0xC6, 0x16, 100, 0, 4, 0, 1, 0,       // CNT: register 5826 + 2 * 2, preset 100 (constant), edge 1
                4, 0, 1, 0, 2, 0, 2, 0,
                7, 0, 2, 0,                                  // RISINGEDGE: edge 2
                21, 0, 0x9E, 0x17, 0xA0, 0x17, 0, 0, 0, 0,   // >: D10 (6026 + 20), D11, both registers
                6, 0, 0x22, 3, 1, 0, 1, 0, 45, 0, 45, 0 }, bin.Skip(22));
        }

        /// <summary>
        /// Two jump blocks (JCS ... JCR) of different lengths: each JCS record holds the bytes and
        /// rungs up to its own JCR, so each jump lands right after its JCR.
        /// </summary>
        [Fact]
        public void Compile_TwoJumpBlocks_EachJcsSkipsToItsJcr()
        {
            byte[] bin = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0); l.Wire(1, 12, 0); l.Put(InstructionType.JumpControlSet, 13, 0);
                l.Put(InstructionType.NO, 0, 1); l.Wire(1, 12, 1); l.Put(InstructionType.OUTPUT, 13, 1);
                l.Put(InstructionType.NO, 0, 2); l.Wire(1, 12, 2); l.Put(InstructionType.OUTPUT, 13, 2);
                l.Put(InstructionType.JumpControlReset, 13, 3);
                l.Put(InstructionType.NO, 0, 4); l.Wire(1, 12, 4); l.Put(InstructionType.JumpControlSet, 13, 4);
                l.Put(InstructionType.NO, 0, 5); l.Wire(1, 12, 5); l.Put(InstructionType.OUTPUT, 13, 5);
                l.Put(InstructionType.JumpControlReset, 13, 6);
                l.Op(0, 0, "X00000"); l.Op(0, 1, "X00001"); l.Op(13, 1, "Y00000"); l.Op(0, 2, "X00002"); l.Op(13, 2, "Y00001");
                l.Op(0, 4, "X00003"); l.Op(0, 5, "X00004"); l.Op(13, 5, "Y00002");
                ArrayList errs;
                bin = l.Compile(out errs);
                Assert.Empty(errs);
            });
            Assert.Equal(new byte[] { 111, 0, 32, 0, 0, 0, 3, 0 }, bin.Skip(30).Take(8));   // first JCS: 32 bytes, 3 rungs
            Assert.Equal(new byte[] { 111, 0, 18, 0, 0, 0, 2, 0 }, bin.Skip(78).Take(8));   // second JCS: 18 bytes, 2 rungs
        }

        /// <summary>
        /// The IO interrupt section (type 4, after the main section) of a project whose second
        /// block is an empty interrupt 2 block carries the same size as with an interrupt 1 block.
        /// </summary>
        [Fact]
        public void Compile_InterruptTwoSectionCarriesItsSize()
        {
            List<byte[]> bins = new List<byte[]>();
            Run(f =>
            {
                foreach (int type in new[] { 4, 5 })
                {
                    Ladder l = new Ladder(f);
                    l.App.AddNewLadderScreen(l.Pid, new CommonConstants.ScreenInfo { strScrName = "Intr", btScrType = 0x80, usScrNumber = Ladder.Block + 1, sWidth = 800, sHeight = 600 }, type, 0, "Intr");
                    l.App.AddEndInstruction(l.Pid, Ladder.Block);
                    ArrayList errs;
                    bins.Add(l.Compile(out errs));
                }
            });
            foreach (byte[] bin in bins)
                Assert.Equal(new byte[] { 4, 0, 20, 0, 0, 0, 2, 0 }, bin.Skip(2 + 2 + 4 + BitConverter.ToInt32(bin, 4)).Take(8));
        }

        /// <summary>A bare index register operand ("I", no number) gives the register's offset.</summary>
        [Fact]
        public void Compile_BareIndexRegisterGivesItsOffset()
        {
            int bit = 0;
            Assert.Equal(15122, new ScreenManager().GetOffset("I", new CommonConstants.PlcModuleHeaderInfo(), new ArrayList(), ref bit));
        }

        /// <summary>
        /// A duplicated block is a logic block of its own (its timer clashes with the original's);
        /// a block saved in the download file imports into another project and compiles as before.
        /// </summary>
        [Fact]
        public void LadderBlocks_DuplicateAndImport()
        {
            byte[] bin = null, imported = null;
            ArrayList dupErrors = null, names = new ArrayList();
            int blocks = 0;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                DrawContactsCoilTimer(l);
                ArrayList errs;
                bin = l.Compile(out errs);
                l.App.DuplicateLadderBlock(l.Pid, "Copy", Ladder.Block + 1, 0);
                blocks = l.App.GetTotalNumberOfBlocks(l.Pid);
                l.Compile(out dupErrors);
                string file = Path.Combine(Path.GetTempPath(), "dl" + Guid.NewGuid().ToString("N") + ".bin");
                l.App.OnProjectSave_Download(file, l.Pid, false);

                Ladder u = new Ladder(f, true);
                bool supported = false;
                u.App.GetDetailsOfBlockListToImport(ref names, file, ref supported, u.Pid);
                u.App.ImportListOfBlockSelected(file, u.Pid, new ArrayList { "Main" });
                imported = u.Compile(out errs);
                Assert.Empty(errs);
            });
            Assert.Equal(2, blocks);
            CommonConstants.ErrorInfo e = (CommonConstants.ErrorInfo)Assert.Single(dupErrors);
            Assert.Equal(new object[] { (byte)ErrorType.LADDER_ERROR_DUPLICATE_USE_OF_TIMER_ADDRESS, "Copy" }, new object[] { e.btErrorType, e.strScreenName });
            Assert.Equal(new[] { "Main", "Copy" }, names.Cast<string>());
            Assert.Equal(bin, imported);
        }

        /// <summary>
        /// A click on the float constant A of a function generator shows it and leaves the block
        /// a float block, so the block saved in the download file imports with that constant.
        /// </summary>
        [Fact]
        public void FunctionGenerator_ClickOnFloatConstantKeepsItOnSave()
        {
            string shown = null;
            Functions opened = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 6, 0);
                l.Put(InstructionType.FUNCTN_GENERATOR, 7, 0);
                Functions fg = ((LadderScreen)l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block)).ScreenShapes.OfType<Functions>().Single();
                fg.intDataType = (int)DataTypes.FLOAT_DATA;
                fg.intAddressTypeRegA = 1;
                fg.floatConstantA = 2.5f;
                using (Bitmap bmp = new Bitmap(1200, 900))
                using (Graphics g = Graphics.FromImage(bmp))
                    l.App.DrawShapes(g, l.Pid, Ladder.Block, f);
                ArrayList rects = new ArrayList();
                l.App.GetOperandRectList(l.Pid, Ladder.Block, ref rects);
                Rectangle a = rects.Cast<Rectangle>().First(r => r.X / l.Cw - 1 == 7);
                CommonConstants.LadderOperandInfo info = new CommonConstants.LadderOperandInfo();
                Assert.True(l.App.IsPtInOperandAddressArea(l.Pid, Ladder.Block, new Point(a.X + a.Width / 2, a.Y + a.Height / 2), ref info));
                shown = info.strOperandText;
                string file = Path.Combine(Path.GetTempPath(), "fg" + Guid.NewGuid().ToString("N") + ".bin");
                l.App.OnProjectSave_Download(file, l.Pid, false);
                Ladder u = new Ladder(f, true);
                u.App.ImportListOfBlockSelected(file, u.Pid, new ArrayList { "Main" });
                opened = ((LadderScreen)u.App.GetScreenDataForHistorical(u.Pid, Ladder.Block)).ScreenShapes.OfType<Functions>().Single();
            });
            Assert.Equal("2.5", shown);
            Assert.Equal(new object[] { (int)DataTypes.FLOAT_DATA, 2.5f }, new object[] { opened.intDataType, opened.floatConstantA });
        }

        /// <summary>
        /// IEC path: the timer-interrupt lookup tables list the expansion slots whose XW / YW
        /// tags the timer interrupt uses, and BlockType.xml lists each block under its type. With
        /// the APPLI.XTI that the IEC workbench leaves in the IEC folder, Ladder.bin holds the logic
        /// with its length, the two tables, then (after K5.Cmp.CleanProject, the K5 stand-in) the
        /// zipped IEC folder with its length.
        /// </summary>
        [Fact]
        public void IecLadder_TimerLookupTablesAndBlockTypes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "iec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            byte[] logic = { 0x4B, 0x35, 0, 7, 0xFF, 1 };
            File.WriteAllBytes(Path.Combine(dir, "APPLI.XTI"), logic);
            bool ok = false;
            Run(f =>
            {
                CommonConstants.g_Support_IEC_Ladder = true;
                Ladder l = new Ladder(f);
                CommonConstants.g_Support_IEC_Ladder = false;
                CommonConstants.g_Path_IEC_CommonFolder = dir;
                Hashtable timer = new Hashtable();
                timer["In1"] = new CommonConstants.Prizm3TagStructure { _IsExpansionTag = 1, _nativePrefix = "XW", _nativeAddress = "XW0200" };
                timer["In2"] = new CommonConstants.Prizm3TagStructure { _IsExpansionTag = 1, _nativePrefix = "XW", _nativeAddress = "XW0101" };
                timer["Out1"] = new CommonConstants.Prizm3TagStructure { _IsExpansionTag = 1, _nativePrefix = "YW", _nativeAddress = "YW0100" };
                l.App.SetTimerLadderTags(l.Pid, timer, new ArrayList());
                ArrayList errs = new ArrayList();
                CommonConstants.PlcModuleHeaderInfo hdr = new CommonConstants.PlcModuleHeaderInfo { intNoModules = 2, intNumRegisterXW = 1, intNumRegisterYW = 1 };
                ArrayList io = new ArrayList { new CommonConstants.PlcModuleInfo { intModuleType = 1, intModuleNO = 1, intNumRegisterXW = 2, intNumRegisterYW = 1 },
                    new CommonConstants.PlcModuleInfo { intModuleType = 2, intModuleNO = 2, intNumRegisterXW = 1 } };
                ok = l.App.Compile_stLadder(l.Pid, ref errs, ref hdr, ref io, dir, new ArrayList());
            });
            Assert.True(ok);
            Assert.Equal(new byte[] { 3, 0, 2, 1, 2 }, File.ReadAllBytes("TimerLookupTableXW.bin"));   // length 3: two slots, 1 and 2
            Assert.Equal(new byte[] { 2, 0, 1, 1 }, File.ReadAllBytes("TimerLookupTableYW.bin"));
            System.Data.DataSet types = new System.Data.DataSet();
            types.ReadXml(Path.Combine(dir, "BlockType.xml"));
            Assert.Equal(new object[] { "1", "Main" }, types.Tables["Main"].Rows[0].ItemArray.Take(2).ToArray());
            byte[] bin = File.ReadAllBytes("Ladder.bin");
            int zipAt = 4 + logic.Length + 9;
            Assert.Equal(logic.Length, BitConverter.ToInt32(bin, 0));
            Assert.Equal(logic.Concat(new byte[] { 3, 0, 2, 1, 2, 2, 0, 1, 1 }), bin.Skip(4).Take(logic.Length + 9));
            Assert.Equal(bin.Length - zipAt - 4, BitConverter.ToInt32(bin, zipAt));
            using (ZipFile zip = new ZipFile(new MemoryStream(bin, zipAt + 4, bin.Length - zipAt - 4)) { Password = "REPL" })
            {
                Assert.Equal(new[] { "IEC/APPLI.XTI", "IEC/BlockType.xml" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
                Assert.Equal(logic, new BinaryReader(zip.GetInputStream(zip.GetEntry("IEC/APPLI.XTI"))).ReadBytes(10));
            }
        }

        /// <summary>
        /// A decimal typed into constant A of a float function generator becomes its float
        /// constant.
        /// </summary>
        [Fact]
        public void FunctionGenerator_TypedDecimalConstantIsKept()
        {
            Functions fg = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 6, 0);
                l.Put(InstructionType.FUNCTN_GENERATOR, 7, 0);
                fg = ((LadderScreen)l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block)).ScreenShapes.OfType<Functions>().Single();
                fg.intDataType = (int)DataTypes.FLOAT_DATA;
                fg.intAddressTypeRegA = 1;
                l.Op(7, 0, "3.75");
            });
            Assert.Equal(3.75f, fg.floatConstantA);
        }

        /// <summary>
        /// A paste from the keyboard or menu, after an earlier right-click on the filled first
        /// rung, puts the shapes into the empty rung below the content and leaves the first rung
        /// where it was.
        /// </summary>
        [Fact]
        public void LadderPaste_WithoutRightClickGoesBelowTheContent()
        {
            int rungsBefore = 0, rungsAfter = 0;
            int[] rows = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Wire(1, 12, 0);
                l.Put(InstructionType.OUTPUT, 13, 0);
                l.Op(0, 0, "X00000"); l.Op(13, 0, "Y00000");
                LadderScreen s = (LadderScreen)l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block);
                l.App.OnMouseDown(f, new MouseEventArgs(MouseButtons.Right, 1, l.Cw * 2, l.Ch + 2, 0), Ladder.Block, l.Pid, f);
                ArrayList copied = new ArrayList { Ladder.Block, 1311, 0, 0, 1 };
                foreach (Shape sh in s.ScreenShapes) copied.Add(s.createObject(sh, false));
                Clipboard.SetDataObject(new DataObject(copied));
                CommonConstants.bLadderEditing = true;
                rungsBefore = s.objRungManager.TotalRungs;
                s.paste();
                CommonConstants.bLadderEditing = false;
                rungsAfter = s.objRungManager.TotalRungs;
                rows = s.ScreenShapes.Cast<Shape>().Select(sh => sh.ShapeTL.Y / l.Ch - 1).ToArray();
            });
            Assert.Equal(rungsBefore, rungsAfter);
            Assert.Equal(new[] { 0, 1 }, rows.Distinct().OrderBy(r => r));
            Assert.Equal(14, rows.Count(r => r == 1));
        }

        /// <summary>
        /// A SIN box after a compare with a constant comes back from the panel with its
        /// destination register, not with the compare's constant type on its address.
        /// </summary>
        [Fact]
        public void LadderUpload_SinAfterConstantCompareKeepsItsDestination()
        {
            string[] upload = null;
            string destination = null;
            Run(f =>
            {
                Ladder l = new Ladder(f);
                l.Put(InstructionType.NO, 0, 0);
                l.Put(InstructionType.Equal, 1, 0);
                l.Wire(6, 12, 0);
                l.Put(InstructionType.OUTPUT, 13, 0);
                l.Put(InstructionType.NO, 0, 1);
                l.Wire(1, 8, 1);
                l.Put(InstructionType.SIN, 9, 1);
                LadderScreen s = (LadderScreen)l.App.GetScreenDataForHistorical(l.Pid, Ladder.Block);
                Compare c = s.ScreenShapes.OfType<Compare>().Single();
                c.strAddressRegA = "D00000"; c.intAddressTypeRegB = 1; c.intConstantB = 5;
                LogAntiLog sin = s.ScreenShapes.OfType<LogAntiLog>().Single();
                sin.strAddressRegA = "D00010"; sin.strAddressRegB = "D00012";
                l.Op(0, 0, "X00000"); l.Op(13, 0, "Y00000"); l.Op(0, 1, "X00001");
                ArrayList errs;
                Ladder u = Ladder.Upload(f, l.Compile(out errs), out upload);
                destination = ((LadderScreen)u.App.GetScreenDataForHistorical(u.Pid, 50000)).ScreenShapes.OfType<LogAntiLog>().Single().strAddressRegB;
            });
            Assert.Contains("TRIGSIN D00010,0,D00012,0", upload);
            Assert.Equal("D00012", destination);
        }
    }
}
