using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ClassList;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Screen objects of every kind, through ClassList.Application and the screen's editor code.</summary>
    public class ObjectTests
    {
        static readonly DrawingObjects[] Kinds = {
            DrawingObjects.RECTANGLE, DrawingObjects.ELLIPSE, DrawingObjects.ROUNDRECT, DrawingObjects.LINE, DrawingObjects.PIE, DrawingObjects.ARC,
            DrawingObjects.BITLAMP, DrawingObjects.BITBUTTON, DrawingObjects.GOTO, DrawingObjects.SET, DrawingObjects.TOGGLE, DrawingObjects.WORDBUTTON, DrawingObjects.WORDLAMP,
            DrawingObjects.TEXTWIZARD, DrawingObjects.TEXTOBJECT, DrawingObjects.BITMAP, DrawingObjects.ADVANCEDPICTURE, DrawingObjects.CURSOR,
            DrawingObjects.DISPLAYDATACOIL, DrawingObjects.DISPLAYDATAREGISTER, DrawingObjects.DISPLAYDATAREGISTERTEXT, DrawingObjects.DATAENTRYCOIL, DrawingObjects.DATAENTRYREGISTER,
            DrawingObjects.ANALOGMETER, DrawingObjects.ADVANGMETER, DrawingObjects.SPEEDOMETER, DrawingObjects.SINGLEBARGRAPH, DrawingObjects.MULTIPLEBARGRAPH, DrawingObjects.ADVBARGRAPH, DrawingObjects.SCALE,
            DrawingObjects.TREND, DrawingObjects.XYTREND, DrawingObjects.HISTORICALTRENDS, DrawingObjects.ALARM,
            DrawingObjects.KEYPAD, DrawingObjects.ASCIIKEYPAD, DrawingObjects.CUSTOMKEYPAD, DrawingObjects.KEYPADWITHTAG, DrawingObjects.DATE, DrawingObjects.TIME };

        /// <summary>Starts the model as the program does, with a new project and an empty screen 1 (1280 x 720).</summary>
        static ClassList.Application Start(string pFolder, out int pID, out ClassList.Screen pScreen)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ClassList.Application app = new ClassList.Application();
            app._importNodeSelection += a => "";
            app._ShowImportTags += l => { };
            app._ShowDeletedTags += l => 0;
            // the program's product list sets the product data (palette, screen size) before a project is made
            int[,] pal = new int[256, 3];
            for (int i = 0; i < 256; i++) { pal[i, 0] = i; pal[i, 1] = 255 - i; pal[i, 2] = i * 7 % 256; }
            CommonConstants.ProductDataInfo.ColorArray = pal;
            CommonConstants.ProductDataInfo.ScreenWidth = 1280;
            CommonConstants.ProductDataInfo.ScreenHeight = 720;
            Directory.CreateDirectory(pFolder);
            Assert.Equal(0, app.OnProjectNew(ProjectType.Prizm3, 1243, Path.Combine(pFolder, "P.xprj"), false));
            pID = app.GetProjectID(0);
            // and the project's languages (one here) become the current language list
            app.SaveLanguageList(new List<CommonConstants.LanguageInformation> { new CommonConstants.LanguageInformation { LanguageId = 0, LanguageName = "English", KeyboardLayout = "en-US" } }, pID);
            CommonConstants.LanguageIdList = app.GetLanguageList(pID);
            app.AddNewScreen(pID, new CommonConstants.ScreenInfo { usScrNumber = 1, strScrName = "Main", sWidth = 1280, sHeight = 720, lstAssociatedScreenList = new List<int>(), TemplatesList = new string[0] });
            pScreen = app.GetScreenDataForHistorical(pID, 1);
            return app;
        }

        /// <summary>The object a tool's property dialog hands to the screen: made as the program makes it, with its defaults.</summary>
        static Shape Template(DrawingObjects k, string pImage)
        {
            Dictionary<DrawingObjects, Func<Shape>> made = new Dictionary<DrawingObjects, Func<Shape>> {
                { DrawingObjects.RECTANGLE, () => new RectangleShape() }, { DrawingObjects.ELLIPSE, () => new Ellipse() }, { DrawingObjects.ROUNDRECT, () => new RoundRect() },
                { DrawingObjects.LINE, () => new Line() }, { DrawingObjects.BITMAP, () => new Picture(0, 0, 100, 80, pImage) },
                { DrawingObjects.ADVANCEDPICTURE, () => new AdvancedPicture(0, 0, 100, 80, pImage) }, { DrawingObjects.CURSOR, () => new AdvancedCursor(0, 0, 100, 80, pImage) },
                { DrawingObjects.TEXTOBJECT, () => new TextObject() }, { DrawingObjects.DISPLAYDATACOIL, () => new CoilDisplayData() },
                { DrawingObjects.DISPLAYDATAREGISTER, () => new RegisterDisplayData() }, { DrawingObjects.DISPLAYDATAREGISTERTEXT, () => new RegisterTextDisplayData() },
                { DrawingObjects.DATAENTRYCOIL, () => new CoilDataEntry() }, { DrawingObjects.DATAENTRYREGISTER, () => new RegisterDataEntry() },
                { DrawingObjects.ANALOGMETER, () => new AnalogMeter() }, { DrawingObjects.ADVANGMETER, () => new AdvancedAnalogMeter() }, { DrawingObjects.SPEEDOMETER, () => new SpeedoMeter() },
                { DrawingObjects.SINGLEBARGRAPH, () => new SingleBargraph() }, { DrawingObjects.MULTIPLEBARGRAPH, () => new BarGraph() },
                { DrawingObjects.ADVBARGRAPH, () => new AdvancedSingleBargraph() }, { DrawingObjects.SCALE, () => new Scale() }, { DrawingObjects.TREND, () => new Trend() },
                { DrawingObjects.XYTREND, () => new XYTrend() }, { DrawingObjects.HISTORICALTRENDS, () => new HistoricalTrend() }, { DrawingObjects.ALARM, () => new NewAlarmWindow() },
                { DrawingObjects.KEYPAD, () => new Keypad() }, { DrawingObjects.ASCIIKEYPAD, () => new AsciiKeypad() }, { DrawingObjects.CUSTOMKEYPAD, () => new CustomKeypad() },
                { DrawingObjects.KEYPADWITHTAG, () => new KeypadWithTag() }, { DrawingObjects.DATE, () => new Date() }, { DrawingObjects.TIME, () => new Time() } };
            if (k == DrawingObjects.PIE || k == DrawingObjects.ARC)
                return null;
            Shape s = made.ContainsKey(k) ? made[k]() : k == DrawingObjects.TEXTWIZARD ? new TextWizard() : k == DrawingObjects.WORDBUTTON || k == DrawingObjects.WORDLAMP ? (Shape)new WordWizard() : new BitWizard();
            s._shapeID = k;
            if (s is BitWizard) ((BitWizard)s).SetDefaultProperties();
            if (s is WordWizard) ((WordWizard)s).SetDefaultProperties();
            if (s is TextWizard) ((TextWizard)s).SetDefaultProperties();
            s.SetTopLeft(0, 0);
            s.SetBottomRight(100, 80);
            return s;
        }

        /// <summary>Places one object of every kind on screen 1, in a grid, with the drawing tool: press, drag 140 x 110, release.</summary>
        static void PlaceAll(ClassList.Application app, int id, ClassList.Screen scr, Form form, string pFolder)
        {
            // (a saved picture's image is looked up in the folder named after the project file)
            string img = Path.Combine(Directory.CreateDirectory(Path.Combine(pFolder, "P")).FullName, "img.bmp");
            using (Bitmap b = new Bitmap(16, 16)) { b.SetPixel(3, 3, Color.Red); b.Save(img, System.Drawing.Imaging.ImageFormat.Bmp); }
            for (int i = 0; i < Kinds.Length; i++)
            {
                int x = 10 + (i % 8) * 150, y = 10 + (i / 8) * 120;
                CommonConstants.DRAWOBJECT = Kinds[i];
                CommonConstants.DRAWOPERATION = DrawingOperations.DRAWING;
                scr.OnMouseDown(form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0), form, Template(Kinds[i], img));
                app.OnMouseMove(form, new MouseEventArgs(MouseButtons.Left, 0, x + 140, y + 110, 0), 1, id, form);
                app.OnMouseUp(form, new MouseEventArgs(MouseButtons.Left, 1, x + 140, y + 110, 0), 1, id);
            }
        }

        /// <summary>A drag with the left button: press, the pointer's moves, release.</summary>
        static void Drag(ClassList.Application app, int id, Form form, int x1, int y1, int x2, int y2)
        {
            app.OnMouseMove(form, new MouseEventArgs(MouseButtons.None, 0, x1, y1, 0), 1, id, form);
            app.OnMouseDown(form, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0), 1, id, form);
            app.OnMouseMove(form, new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0), 1, id, form);
            app.OnMouseMove(form, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0), 1, id, form);
            app.OnMouseUp(form, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0), 1, id);
        }

        static string NewFolder() { return Path.Combine(Path.GetTempPath(), "obj_" + Guid.NewGuid().ToString("N")); }

        /// <summary>A password keypad whose keys 5, 6 and 9 form a three-in-one key writes a task record for every key, so each key reads back its own touch area.</summary>
        [Fact]
        public void PasswordKeypadWithThreeInOneKeyTasksReadBack_Binary()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            Type t = typeof(Shape).Assembly.GetType("ClassList.KeypadPassword");
            Shape k = (Shape)Activator.CreateInstance(t, 0, 0, 300, 240), back = (Shape)Activator.CreateInstance(t, 0, 0, 300, 240);
            KeypadKeys[] keys = (KeypadKeys[])t.GetProperty("KeysInformation").GetValue(k), keysBack = (KeypadKeys[])t.GetProperty("KeysInformation").GetValue(back);
            foreach (int j in new[] { 4, 5, 8 })
                keys[j].KeyStyleForEachKey = (byte)KeyStyle.THREE_IN_ONE;
            keys[4].StyleFirstKey = 4;
            using (Bitmap bmp = new Bitmap(1280, 720)) using (Graphics g = Graphics.FromImage(bmp)) k.Draw(g);
            foreach (KeypadKeys key in keys)
                key.SetTouchKeyByteSize();
            string file = Path.Combine(dir, "kp.bin");
            Bytes(file, k.WriteTaskInfo);
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadTaskInfo(fs);
            Assert.Equal(keys.Select(x => x.KeyAreaTopLeftX + "," + (CommonConstants.ProductDataInfo.ScreenHeight - x.KeyAreaBottomRightY)),
                keysBack.Select(x => x.PtTopLeftX + "," + x.PtTopLeftY));
        }

        /// <summary>A copied polygon or polyline has segments of its own: moving the copy and drawing it aligned leaves the original where it was.</summary>
        [Fact]
        public void CopiedPolygonAndPolyLineMoveAlone()
        {
            int id; ClassList.Screen scr;
            Start(NewFolder(), out id, out scr);
            PolyLine[] originals = { new Polygon(new ArrayList { new Line(10, 10, 60, 10), new Line(60, 10, 35, 50), new Line(35, 50, 10, 10) }),
                new PolyLine(new ArrayList { new Line(10, 10, 60, 10), new Line(60, 10, 35, 50) }) };
            foreach (PolyLine p in originals)
            {
                int[] before = p.ManyLines.Cast<Line>().Select(l => l.ShapeTL.X).ToArray();
                PolyLine c = p is Polygon ? new Polygon((Polygon)p) : new PolyLine(p);
                c.ShapeTL = new Point(10, 10); c.ShapeBR = new Point(60, 50);
                using (Bitmap bmp = new Bitmap(100, 100)) using (Graphics g = Graphics.FromImage(bmp))
                {
                    c.Draw(g);
                    c.AlignShape = true;
                    c.ShapeTL = new Point(30, 10); c.ShapeBR = new Point(80, 50);
                    c.Draw(g);
                }
                Assert.Equal(before.Select(x => x + 20), c.ManyLines.Cast<Line>().Select(l => l.ShapeTL.X));
                Assert.Equal(before, p.ManyLines.Cast<Line>().Select(l => l.ShapeTL.X));
            }
        }

        /// <summary>A group holding a polygon, a hold-on and a hold-off button is copied whole when its screen is duplicated.</summary>
        [Fact]
        public void GroupWithPolygonAndHoldButtonsCopiesWhole()
        {
            int id; ClassList.Screen scr;
            ClassList.Application app = Start(NewFolder(), out id, out scr);
            Polygon poly = new Polygon(new ArrayList { new Line(10, 10, 60, 10), new Line(60, 10, 35, 50), new Line(35, 50, 10, 10) });
            AddGroup(app, id, scr, poly, Template(DrawingObjects.HOLDON, null), Template(DrawingObjects.HOLDOFF, null));
            app.DuplicateScreen(id, "Copy", 2, 0);
            Group copy = (Group)app.GetScreenDataForHistorical(id, 2).ScreenShapes.Cast<Shape>().Single();
            Assert.Equal(new[] { DrawingObjects.POLYGON, DrawingObjects.HOLDON, DrawingObjects.HOLDOFF }, copy.ShapesInGroup.Cast<Shape>().Select(x => x._shapeID).OrderBy(k => k).ToArray());
            using (Bitmap bmp = new Bitmap(1280, 720)) using (Graphics g = Graphics.FromImage(bmp)) copy.Draw(g);
        }

        /// <summary>On a true-colour product a text wizard takes the text and fill colours that the editor sets.</summary>
        [Fact]
        public void TextWizardTakesSetColours_TrueColour()
        {
            int id; ClassList.Screen scr;
            ClassList.Application app = Start(NewFolder(), out id, out scr);
            TextWizard t = (TextWizard)Template(DrawingObjects.TEXTWIZARD, null);
            scr.ScreenShapes.Add(t);
            Select(scr, 0);
            int product = CommonConstants.ProductDataInfo.iProductID;
            CommonConstants.ProductDataInfo.iProductID = 1556;
            try
            {
                app.SetTextColor(id, Color.Red, 1);
                app.SetFillColor(id, Color.Blue, 1);
                Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, new[] { (int)t.TxtWizardTextTrueCol, (int)t.TxtWizardTrueBgCol });
            }
            finally { CommonConstants.ProductDataInfo.iProductID = product; }
        }

        /// <summary>A text wizard whose text is cleared still draws.</summary>
        [Fact]
        public void TextWizardWithEmptyTextDraws()
        {
            int id; ClassList.Screen scr;
            Start(NewFolder(), out id, out scr);
            TextWizard t = (TextWizard)Template(DrawingObjects.TEXTWIZARD, null);
            t.SetTextProperties("", 1, 0, 1, 1);
            using (Bitmap bmp = new Bitmap(1280, 720)) using (Graphics g = Graphics.FromImage(bmp)) t.Draw(g);
        }

        [Fact]
        public void ObjectsPlaceDrawMoveResizeAlignGroupUndoRedo()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            ClassList.Application app = Start(dir, out id, out scr);
            using (Form form = new Form { Size = new Size(1400, 900) })
            {
                PlaceAll(app, id, scr, form, dir);
                ArrayList shapes = app.GetObjectList(id, 1);
                Assert.Equal(Kinds, new List<Shape>(shapes.Cast<Shape>()).ConvertAll(s => s._shapeID).ToArray());

                // every kind leaves pixels of its own in its area of the screen
                using (Bitmap bmp = new Bitmap(1280, 720))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(1, 2, 3));
                    app.DrawShapes(g, id, 1, form);
                    foreach (Shape s in shapes)
                    {
                        int drawn = 0;
                        for (int x = s.ShapeTL.X; x <= s.ShapeBR.X; x++)
                            for (int y = s.ShapeTL.Y; y <= s.ShapeBR.Y; y++)
                                if (bmp.GetPixel(x, y).ToArgb() != Color.FromArgb(1, 2, 3).ToArgb()) drawn++;
                        Assert.True(drawn > 0, s._shapeID + " drew nothing");
                    }
                }

                // band-select everything, drag it by (5, 3); undo, redo
                List<Point> placed = shapes.Cast<Shape>().Select(x => x.ShapeTL).ToList();
                Drag(app, id, form, 2, 2, 1270, 710);
                Assert.Equal(Kinds.Length, app.GetSelectedObjectCount(id, 1));
                Drag(app, id, form, 13, 13, 18, 16);
                Func<int, int, string> shifted = (dx, dy) => string.Join(" ", placed.Select(p => (p.X + dx) + "," + (p.Y + dy)));
                Func<string> now = () => string.Join(" ", app.GetObjectList(id, 1).Cast<Shape>().Select(x => x.ShapeTL.X + "," + x.ShapeTL.Y));
                Assert.Equal(shifted(5, 3), now());
                app.UndoAction(id, 1);
                Assert.Equal(shifted(0, 0), now());
                app.RedoAction(id, 1);
                Assert.Equal(shifted(5, 3), now());

                // pick the rectangle and pull its bottom-right tracker by (20, 10); undo
                Shape rect = (Shape)shapes[0];
                Point br = rect.ShapeBR;
                Drag(app, id, form, 1270, 710, 1270, 710);
                Drag(app, id, form, 20, 20, 20, 20);
                Drag(app, id, form, br.X + 1, br.Y + 1, br.X + 21, br.Y + 11);
                Assert.Equal(new Point(br.X + 20, br.Y + 10), rect.ShapeBR);
                Assert.Equal(new Point(15, 13), rect.ShapeTL);
                app.UndoAction(id, 1);
                Assert.Equal(br, rect.ShapeBR);

                // align the left edges of all, group them, break the group, undo the break
                Drag(app, id, form, 1270, 710, 1270, 710);
                Drag(app, id, form, 2, 2, 1270, 710);
                app.AlignLeft(id, 1);
                Assert.Single(app.GetObjectList(id, 1).Cast<Shape>().Select(x => x.ShapeTL.X).Distinct());
                app.MakeGroup(id, 1);
                Assert.Equal(Kinds.Length, ((Group)app.GetObjectList(id, 1).Cast<Shape>().Single()).ShapesInGroup.Count);
                app.BreakGroup(id, 1);
                Assert.Equal(Kinds.Length, app.GetObjectList(id, 1).Count);
                app.UndoAction(id, 1);
                Assert.IsType<Group>(app.GetObjectList(id, 1).Cast<Shape>().Single());
            }
        }

        /// <summary>Selects the objects of screen 1 at the given places, as clicks with Ctrl do.</summary>
        static void Select(ClassList.Screen scr, params int[] pIndices)
        {
            scr.SelectedShapes.Clear();
            foreach (int i in pIndices) scr.SelectedShapes.Add(i);
        }

        /// <summary>A group made of a group and a shape holds the shapes of both, and the shape before them stays first.</summary>
        [Fact]
        public void GroupOfAGroupAndAShape()
        {
            int id; ClassList.Screen scr;
            ClassList.Application app = Start(NewFolder(), out id, out scr);
            Shape[] s = Enumerable.Range(0, 4).Select(i => (Shape)new RectangleShape(10 + 30 * i, 10, 30 + 30 * i, 30) { _shapeZLevel = i + 1 }).ToArray();
            scr.ScreenShapes.AddRange(s);
            Select(scr, 1, 2);
            app.MakeGroup(id, 1);
            Select(scr, 1, 2);
            app.MakeGroup(id, 1);
            Assert.Equal(2, scr.ScreenShapes.Count);
            Assert.Same(s[0], scr.ScreenShapes[0]);
            Assert.Equal(s.Skip(1), ((Group)scr.ScreenShapes[1]).ShapesInGroup.Cast<Shape>().OrderBy(x => x._shapeZLevel));
        }

        /// <summary>Spacing evenly (vertically, horizontally) is undone; equal width takes a reversed line's width.</summary>
        [Fact]
        public void SpaceEvenlyUndoAndEqualWidthOfReversedLine()
        {
            int id; ClassList.Screen scr;
            ClassList.Application app = Start(NewFolder(), out id, out scr);
            Func<string> places = () => string.Join(" ", scr.ScreenShapes.Cast<Shape>().Select(x => x.ShapeTL + "" + x.ShapeBR));
            scr.ScreenShapes.AddRange(new[] { new RectangleShape(10, 10, 40, 30), new RectangleShape(10, 50, 40, 70), new RectangleShape(10, 150, 40, 170) });
            string before = places();
            Select(scr, 2, 0, 1);
            app.SpaceEvenVertically(id, 1);
            Assert.Equal(new Point(10, 80), ((Shape)scr.ScreenShapes[1]).ShapeTL);
            app.UndoAction(id, 1);
            Assert.Equal(before, places());

            scr.ScreenShapes.Clear();
            scr.ScreenShapes.AddRange(new[] { new RectangleShape(150, 10, 170, 40), new RectangleShape(10, 10, 30, 40), new RectangleShape(50, 10, 70, 40) });
            before = places();
            Select(scr, 0, 1, 2);
            app.SpaceEvenHorizontally(id, 1);
            Assert.Equal(new Point(80, 10), ((Shape)scr.ScreenShapes[2]).ShapeTL);
            app.UndoAction(id, 1);
            Assert.Equal(before, places());

            scr.ScreenShapes.Clear();
            scr.ScreenShapes.AddRange(new Shape[] { new Line(100, 10, 40, 10), new RectangleShape(10, 50, 30, 70) });
            Select(scr, 0, 1);
            app.MakeEqualWidth(id, 1);
            Assert.Equal(new[] { new Point(10, 50), new Point(70, 70) }, new[] { ((Shape)scr.ScreenShapes[1]).ShapeTL, ((Shape)scr.ScreenShapes[1]).ShapeBR });
        }

        /// <summary>Places the objects side by side in a new row of screen 1 and groups them with the editor's Group command.</summary>
        static void AddGroup(ClassList.Application app, int id, ClassList.Screen scr, params Shape[] pShapes)
        {
            for (int i = 0; i < pShapes.Length; i++)
            {
                pShapes[i].SetTopLeft(10 + 100 * i, 10 + 60 * scr.ScreenShapes.Count);
                pShapes[i].SetBottomRight(70 + 100 * i, 50 + 60 * scr.ScreenShapes.Count);
            }
            scr.SelectedShapes.Clear();
            foreach (Shape o in pShapes) scr.SelectedShapes.Add(scr.ScreenShapes.Add(o));
            app.MakeGroup(id, 1);
        }

        /// <summary>A group counts as one key of the screen record when it holds a button or a lamp, not when it holds only text and shapes.</summary>
        [Fact]
        public void GroupIsAKeyOnlyWithAButtonOrLamp()
        {
            int id; ClassList.Screen scr;
            ClassList.Application app = Start(NewFolder(), out id, out scr);
            AddGroup(app, id, scr, Template(DrawingObjects.TEXTWIZARD, null), Template(DrawingObjects.RECTANGLE, null));
            AddGroup(app, id, scr, Template(DrawingObjects.TEXTWIZARD, null), Template(DrawingObjects.BITBUTTON, null));
            AddGroup(app, id, scr, Template(DrawingObjects.BITLAMP, null), Template(DrawingObjects.RECTANGLE, null));
            Assert.Equal(3, scr.ScreenShapes.OfType<Group>().Count());
            scr.FillScreenInformation(1243, false);
            Assert.Equal(2, scr.Prizm3ScreenStructure._TotalKeys);
        }

        /// <summary>A transparent data entry inside a group is saved and loaded as transparent.</summary>
        [Fact]
        public void GroupedTransparentEntrySavesTransparent_Binary()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            ClassList.Application app = Start(dir, out id, out scr);
            RegisterDataEntry entry = (RegisterDataEntry)Template(DrawingObjects.DATAENTRYREGISTER, null);
            entry.Transparency = true;
            AddGroup(app, id, scr, entry, Template(DrawingObjects.RECTANGLE, null));
            using (Form form = new Form { Size = new Size(1400, 900) })
            using (Bitmap bmp = new Bitmap(1280, 720))
            using (Graphics g = Graphics.FromImage(bmp))
                app.DrawShapes(g, id, 1, form);
            string file = Path.Combine(dir, "scr.bin");
            scr.FillScreenInformation(1243, false);
            Bytes(file, fs => scr.WriteScreenInfo(fs, 1243));
            ClassList.Screen back = new ClassList.Screen();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadScreenInfo(fs, 0, 1243);
            Assert.True(back.ScreenShapes.Cast<Shape>().SelectMany(x => x is Group ? ((Group)x).ShapesInGroup.Cast<Shape>() : new[] { x }).OfType<RegisterDataEntry>().Single().Transparency);
        }

        /// <summary>On a colour-reversed product a word button with a label writes the same label colours on every save.</summary>
        [Fact]
        public void WordButtonLabelColoursSameOnEverySave_ColourReversed()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            WordWizard w = (WordWizard)Template(DrawingObjects.WORDBUTTON, null);
            WordWizard.CommonProperties cp = w.ComProp;
            cp.btLabelCheck = 1;
            w.ComProp = cp;
            w.LabelTextColor = 1;
            w.LabelBGColor = 6;
            bool reverse = CommonConstants.ProductDataInfo.IsColorReverse;
            CommonConstants.ProductDataInfo.IsColorReverse = true;
            try
            {
                string file = Path.Combine(dir, "ww.bin");
                Assert.Equal(BitConverter.ToString(Bytes(file, w.Write)), BitConverter.ToString(Bytes(file, w.Write)));
                Assert.Equal(new[] { 1, 6 }, new[] { (int)w.LabelTextColor, (int)w.LabelBGColor });
            }
            finally { CommonConstants.ProductDataInfo.IsColorReverse = reverse; }
        }

        /// <summary>An XY plot with integer X and float Y keeps a reference line's fractional Y constant through its record.</summary>
        [Fact]
        public void XYPlotFloatYReferenceConstantSavesAndLoads_Binary()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            XYTrend x = (XYTrend)Template(DrawingObjects.XYTREND, null);
            x.SetBottomRight(300, 200);
            x.DataType = 1;
            x.DataTypeY = (byte)CommonConstants.LabelTagType.FLOATVAL;
            x.ReferenceLineCheck = 1;
            x.NoofRefLine = 1;
            x.NoofPointinRefLinetemp[0] = 1;
            x._temp_RefLineHighLimitValue_Y[0][0] = 2.5;
            using (Bitmap bmp = new Bitmap(640, 480)) using (Graphics g = Graphics.FromImage(bmp)) x.Draw(g);
            string file = Path.Combine(dir, "xy.bin");
            Bytes(file, x.Write);
            XYTrend back = new XYTrend();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.Read(fs);
            Assert.Equal(2.5, back._temp_RefLineHighLimitValue_Y[0][0]);
        }

        static byte[] Bytes(string pFile, Action<FileStream> pWrite)
        {
            using (FileStream fs = new FileStream(pFile, FileMode.Create, FileAccess.ReadWrite)) pWrite(fs);
            return File.ReadAllBytes(pFile);
        }

        /// <summary>What the writers write of an object: its header, its record and its task record (drawn first, as the program draws a screen before it saves it).</summary>
        static string Written(Shape s, string pFile)
        {
            using (Bitmap bmp = new Bitmap(1280, 720)) using (Graphics g = Graphics.FromImage(bmp)) s.Draw(g);
            return BitConverter.ToString(CommonConstants.RawSerialize(s.ev3ScreenObject)) + " | " + BitConverter.ToString(Bytes(pFile, s.Write)) + " | " + BitConverter.ToString(Bytes(pFile, s.WriteTaskInfo));
        }

        /// <summary>The kinds whose loaded object (found by pLoaded) does not write what the saved one writes.</summary>
        static List<string> Changed(IEnumerable<Shape> pSaved, Func<Shape, Shape> pLoaded, string pFile)
        {
            return pSaved.Where(o => Written(o, pFile + "o") != Written(pLoaded(o), pFile + "r")).Select(o => o._shapeID.ToString()).ToList();
        }

        /// <summary>A new project with one object of every kind, drawn as the screen window draws it.</summary>
        static ClassList.Application StartWithAll(string pFolder, out int pID, out ClassList.Screen pScreen)
        {
            ClassList.Application app = Start(pFolder, out pID, out pScreen);
            using (Form form = new Form { Size = new Size(1400, 900) })
            using (Bitmap bmp = new Bitmap(1280, 720))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PlaceAll(app, pID, pScreen, form, pFolder);
                app.DrawShapes(g, pID, 1, form);
            }
            return app;
        }

        [Fact]
        public void EveryKindSavesAndLoadsUnchanged_Binary()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            ClassList.Application app = StartWithAll(dir, out id, out scr);
            // Pictures are left out: their records point at picture data that the project's
            // download writer places after the screens, not the screen writer.
            foreach (Shape x in scr.ScreenShapes.Cast<Shape>().Where(x => x is AdvancedPicture || x is AdvancedCursor).ToList())
                scr.ScreenShapes.Remove(x);
            string file = Path.Combine(dir, "scr.bin");
            scr.FillScreenInformation(1243, false);
            Bytes(file, fs => scr.WriteScreenInfo(fs, 1243));

            ClassList.Screen back = new ClassList.Screen();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.ReadScreenInfo(fs, 0, 1243);

            List<Shape> read = back.ScreenShapes.Cast<Shape>().ToList();
            Assert.Equal(scr.ScreenShapes.Count, read.Count);
            Assert.Empty(Changed(scr.ScreenShapes.Cast<Shape>(), o => read.First(x => x._shapeID == o._shapeID), file));
        }

        [Fact]
        public void EveryKindSavesAndLoadsUnchanged_Xml()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            ClassList.Application app = StartWithAll(dir, out id, out scr);
            // (the advanced bar graph's range lives only in its own XML file, 108.xml)
            scr.ScreenShapes.OfType<AdvancedSingleBargraph>().Single().MaxPercentage = 80;
            // (a scale with three patches, and a scrolling alarm window whose hold time is above 255)
            Scale scale = scr.ScreenShapes.OfType<Scale>().Single();
            scale.NoOfColorPatches = 3; scale.ColorRanges = new double[] { 0, 150, 300 }; scale.IndexOfColorPatch = new byte[] { 7, 8, 9 };
            NewAlarmWindow alarm = scr.ScreenShapes.OfType<NewAlarmWindow>().Single();
            alarm.AlarmType = 2;
            alarm.HoldTimeValue = 300;
            // a polyline and a polygon as the editor keeps them: drawn, then grouped by the double click that ends them
            Func<ArrayList> lines = () => new ArrayList { new Line(340, 640, 380, 600), new Line(300, 600, 340, 640) };
            foreach (PolyLine poly in new[] { new PolyLine(lines()), new Polygon(lines()) })
            {
                scr.ScreenShapes.Add(poly);
                scr.SelectedShapes.Clear();
                scr.SelectedShapes.Add(scr.ScreenShapes.Count - 1);
                scr.Screen_DoubleClick();
            }
            string file = Path.Combine(dir, "P.xprj");
            // (a project without tags warns that its tag table is empty; the warning is answered)
            int rc = -1;
            Ui.Run(() => new Form(), f => { rc = app.OnProjectSave(file, id, true); });
            Assert.Equal(0, rc);
            List<Shape> saved = scr.ScreenShapes.Cast<Shape>().ToList();
            Assert.Equal(0, app.OnProjectOpen(file, false));
            List<Shape> read = app.GetObjectList(app.GetProjectID(0), 1).Cast<Shape>().ToList();
            // (the writer puts the groups back; they are read back as the same groups)
            Assert.Equal(saved.Select(x => x._shapeID), read.Select(x => x._shapeID));
            string pts = " {X=340,Y=640}{X=380,Y=600} {X=300,Y=600}{X=340,Y=640}";
            Assert.Equal(new[] { "False" + pts, "True" + pts }, read.OfType<Group>().Select(g => g.IsPolyGonGroup + string.Concat(g.ShapesInGroup.Cast<Shape>().Select(l => " " + l.ShapeTL + l.ShapeBR))).OrderBy(x => x));
            Assert.Equal(300, read.OfType<NewAlarmWindow>().Single().HoldTimeValue);
            Assert.Empty(Changed(saved.Where(x => !(x is Group)), o => read.First(x => x._shapeID == o._shapeID), file));
        }

        /// <summary>A single bar graph's and a scale's hatch pattern come back as the same pattern from their XML files.</summary>
        [Fact]
        public void BargraphHatchPatternSavesAndLoads_Xml()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            SingleBargraph bar = (SingleBargraph)Template(DrawingObjects.SINGLEBARGRAPH, null);
            bar.ObjectID = 8;
            bar.FillPatternIndex = 2;
            bar.WriteXML(null, dir);
            Assert.Equal(2, bar.FillPatternIndex);
            SingleBargraph back = new SingleBargraph();
            back.ReadXML(null, dir, 8);
            Assert.Equal(2, back.FillPatternIndex);
            Scale scale = (Scale)Template(DrawingObjects.SCALE, null);
            scale.ObjectID = 9;
            scale.FillPatternIndex = 2;
            scale.WriteXML(null, dir);
            Scale scaleBack = new Scale();
            scaleBack.ReadXML(null, dir, 9);
            Assert.Equal(2, scaleBack.FillPatternIndex);
        }

        /// <summary>A pasted trend has address buffers of its own: setting the copy's addresses leaves the original's as they were.</summary>
        [Fact]
        public void TrendCopyKeepsItsOwnAddresses()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            byte[] addr = { 1, 2, 3, 4, 5, 6 };
            foreach (Trend t in new Trend[] { new Trend(), new HistoricalTrend() })
            {
                Trend copy = t is HistoricalTrend ? new HistoricalTrend((HistoricalTrend)t) : new Trend(t);
                copy.SetIndirectAddressBytes(0, addr);
                copy.SetLowLimitIndirectAddressBytes(addr);
                Assert.Equal(addr, copy.GetIndirectAddBytes(0));
                Assert.Equal(new byte[6], t.GetIndirectAddBytes(0));
                Assert.Equal(new byte[6], t.GetLowLimitIndirectAddBytes());
            }
        }

        /// <summary>The control tag of an XY plot's reference line goes to that line's slot, for a plot on its own as in a group.</summary>
        [Fact]
        public void XYPlotRefLineControlTagSetOnItsLine()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            XYTrend alone = new XYTrend { ObjectID = 9 }, grouped = new XYTrend { ObjectID = 10 };
            ClassList.Screen scr = new ClassList.Screen();
            Group g = new Group();
            g.ShapesInGroup.Add(grouped);
            scr.ScreenShapes.Add(alone);
            scr.ScreenShapes.Add(g);
            foreach (XYTrend x in new[] { alone, grouped })
            {
                scr.SetxyPlotShapeIndirectAddTagIDRefLinecontrolfeature(4716, (int)x.ObjectID, 2, 0);
                Assert.Equal(4716, x._reference_line_control_feature_tagID[2][0]);
            }
        }

        [Fact]
        public void MeterOnPopupScreenWritesTheSameNeedleEachTime()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            StartWithAll(dir, out id, out scr);
            List<Shape> meters = scr.ScreenShapes.Cast<Shape>().Where(x => x is AnalogMeter || x is AdvancedAnalogMeter).ToList();
            Assert.NotEmpty(meters);
            foreach (Shape s in meters)
            {
                s.PopUpScreenLeft = 40;
                s.PopUpScreenTop = 30;
                Assert.Equal(Written(s, Path.Combine(dir, "m1")), Written(s, Path.Combine(dir, "m2")));
            }
        }

        [Fact]
        public void AsciiKeypadKeyLabelsSaveAndLoadUnchanged_Binary()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            AsciiKeypad k = (AsciiKeypad)Template(DrawingObjects.ASCIIKEYPAD, null);
            k.SetBottomRight(600, 400);
            using (Bitmap bmp = new Bitmap(1280, 720)) using (Graphics g = Graphics.FromImage(bmp)) k.Draw(g);
            k.SetTotalSize();
            string file = Path.Combine(dir, "kp.bin");
            Bytes(file, k.Write);
            AsciiKeypad back = new AsciiKeypad();
            using (FileStream fs = new FileStream(file, FileMode.Open)) back.Read(fs);
            // the default style-1 layout has the one-character keys "A".."Z"
            Assert.Equal(k.KeysInformation.Take(k.NumberOfKeys).Select(x => x.KeyLabel), back.KeysInformation.Take(back.NumberOfKeys).Select(x => x.KeyLabel));
        }

        /// <summary>An e-mail log object with the grid on and a grid colour of its own keeps both through its XML file (106.xml).</summary>
        [Fact]
        public void EmailLogGridSavesAndLoads_Xml()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            EmailLog log = new EmailLog(0, 0, 200, 100) { ObjectID = 7, ShowGrid = 1, LogEmailGridTrueCol = 0xFF00FF00 };
            log.WriteXML(null, dir);
            EmailLog back = new EmailLog(0, 0, 200, 100);
            back.ReadXML(null, dir, 7);
            Assert.Equal(1, back.ShowGrid);
            Assert.Equal(0xFF00FF00, back.LogEmailGridTrueCol);
        }

        /// <summary>An alarm window in the 20x24 font (font code 2) draws its alarm text column on a product outside the 4020/4030 families.</summary>
        [Fact]
        public void AlarmWindowInFont2Draws()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            NewAlarmWindow alarm = new NewAlarmWindow { ShapeTL = new Point(10, 10), ShapeBR = new Point(300, 200), ShapeFont = Convert.ToByte(PrizmFont.TWENTYxTWENTYFOUR) };
            using (Bitmap bmp = new Bitmap(1280, 720))
            using (Graphics g = Graphics.FromImage(bmp))
                alarm.Draw(g);
            Assert.True(alarm.ShapeBR.X > alarm.ShapeTL.X);
        }

        /// <summary>A copied scale keeps its own patches, also with fewer than five patches.</summary>
        [Fact]
        public void ScaleCopyKeepsItsPatches()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            Scale scale = new Scale();
            scale.NoOfColorPatches = 3; scale.ColorRanges = new double[] { 0, 150, 300 }; scale.IndexOfColorPatch = new byte[] { 7, 8, 9 };
            Scale copy = new Scale(scale);
            Assert.Equal(new double[] { 0, 150, 300 }, copy.ColorRanges);
            Assert.Equal(new byte[] { 7, 8, 9 }, copy.IndexOfColorPatch);
        }

        /// <summary>A tag edit that makes an unsigned entry's WORD tag resets a negative low limit, so the entry still writes.</summary>
        [Fact]
        public void UnsignedEntryOnWordTagDropsNegativeLowLimit()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            RegisterDataEntry entry = new RegisterDataEntry();
            entry.DataType = (byte)NumberType.UNSIGNED; entry.LowLimit = -5; entry.HighLimit = 100; entry.ShapeIdirectAddressTagID = 7;
            ClassList.Screen scr = new ClassList.Screen();
            scr.ScreenShapes.Add(entry);
            scr.SetObjectsPropertiesOnTagUpdate(new CommonConstants.Prizm3TagStructure { _TagTagID = 7, _NoOfBytes = (byte)TagDataType.WORD });
            Assert.Equal(0, entry.LowLimit);
            Bytes(Path.Combine(Directory.CreateDirectory(NewFolder()).FullName, "entry.bin"), entry.Write);
        }

        /// <summary>An XY plot's point tag is found as used also under the master protocol, and its limit tag follows a tag replace.</summary>
        [Fact]
        public void XYPlotPointTagFoundAndLimitTagReplaced()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            XYTrend x = new XYTrend();
            x.Tagid[0] = 4711;
            x.LowLimitTagid = 4713;
            bool master = CommonConstants._g_MasterProtocol;
            CommonConstants._g_MasterProtocol = true;
            try { Assert.True(x.IsShapeContainsTagID(4711)); }
            finally { CommonConstants._g_MasterProtocol = master; }
            x.ReplaceTagID(4713, 4714);
            Assert.Equal(4714, x.LowLimitTagid);
        }

        [Fact]
        public void BitmapButtonPictureDownloads()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            CommonConstants.ProductDataInfo.ColorArray[5, 0] = 16; CommonConstants.ProductDataInfo.ColorArray[5, 1] = 32; CommonConstants.ProductDataInfo.ColorArray[5, 2] = 48;
            // a button picture kept as its "_T.bmp" alone (no "_T.pzp"), 32 bits a pixel, 100 x 2, in palette colour 5
            using (Bitmap b = new Bitmap(100, 2))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(16, 32, 48));
                b.Save(Path.Combine(dir, "lamp_T.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
            BitWizard bw = (BitWizard)Template(DrawingObjects.BITBUTTON, "");
            bw.FileName = Path.Combine(dir, "lamp.bmp");
            byte[] rec = Bytes(Path.Combine(dir, "dl.bin"), fs => bw.GetDownloadable(fs, 0));
            // the 8-byte header, then each row starts with a run of colour 5 over the 100 pixels
            Assert.Equal("05-00-64-00", BitConverter.ToString(rec, 8, 4));
            Assert.Equal(rec.Length - 8, BitConverter.ToInt32(rec, 4));
        }

        /// <summary>A colour picture is downloaded as run records that cover every pixel once, after a length that counts them.</summary>
        [Fact]
        public void ColourPictureRunsCoverEveryPixel()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            BitWizard button = new BitWizard();
            button._shapeID = DrawingObjects.BITBUTTON;
            button.SetTopLeft(0, 0);
            button.SetBottomRight(99, 9);
            // three pixels of colour 1,2 then three of colour 3,4 (the download writer reaches it as a Rectangular)
            button.PrizmPixelArray = new byte[] { 1, 2, 1, 2, 1, 2, 3, 4, 3, 4, 3, 4 };
            string file = Path.Combine(Directory.CreateDirectory(NewFolder()).FullName, "pic.bin");
            Bytes(file, fs => ((Rectangular)button).Get32BitDownloadable(fs, 0));
            byte[] d = File.ReadAllBytes(file);
            Assert.Equal(d.Length - 8, BitConverter.ToInt32(d, 4));
            List<string> runs = new List<string>();
            for (int i = 8; i + 3 < d.Length; i += 4)
                runs.Add(d[i] + "," + d[i + 1] + "x" + d[i + 2]);
            Assert.Equal(new[] { "1,2x3", "3,4x3" }, runs);
        }

        /// <summary>A picture and a cursor wider than they are tall are captured for a monochrome download.</summary>
        [Fact]
        public void MonochromeDownloadOfWidePictureAndCursor()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            string img = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "P")).FullName, "wide.bmp");
            using (Bitmap b = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 0, 0, 10, 20); }
                b.Save(img, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            foreach (Rectangular s in new Rectangular[] { new AdvancedPicture(0, 0, 40, 20, img), new AdvancedCursor(0, 0, 40, 20, img) })
            {
                byte[] rec = Bytes(Path.Combine(dir, "mono.bin"), fs => s.GetMonochromeDownloadable(fs, 0));
                Assert.NotEmpty(rec);
                Assert.Equal(new Point(40, 20), s.ShapeBR);
            }
        }

        /// <summary>A touch area dragged with the picture tool is a picture without an image.</summary>
        [Fact]
        public void PictureTouchAreaWithoutImage()
        {
            CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            AdvancedPicture area = new AdvancedPicture(10, 20, 110, 70);
            Assert.Equal(new Point(110, 70), area.ShapeBR);
            Assert.Equal(CommonConstants.NoImageDotBmp, area.ImageName);
            using (Bitmap bmp = new Bitmap(200, 100)) using (Graphics g = Graphics.FromImage(bmp)) area.Draw(g);
        }

        /// <summary>On a colour-reversed product with a two-colour table a meter's colour comes back from its record as it was saved.</summary>
        [Fact]
        public void MeterColourSavesAndLoads_ColourReversedTwoColours()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            int[,] pal = CommonConstants.ProductDataInfo.ColorArray;
            bool reverse = CommonConstants.ProductDataInfo.IsColorReverse;
            CommonConstants.ProductDataInfo.ColorArray = new int[,] { { 0, 0, 0 }, { 255, 255, 255 } };
            CommonConstants.ProductDataInfo.IsColorReverse = true;
            try
            {
                string file = Path.Combine(dir, "meter.bin");
                AnalogMeter meter = new AnalogMeter { MeterBKColorIndex = 1 }, meterBack = new AnalogMeter();
                Bytes(file, meter.Write);
                using (FileStream fs = new FileStream(file, FileMode.Open)) meterBack.Read(fs);
                AdvancedAnalogMeter adv = new AdvancedAnalogMeter { MeterBKColorIndex = 1 }, advBack = new AdvancedAnalogMeter();
                Bytes(file, adv.Write);
                using (FileStream fs = new FileStream(file, FileMode.Open)) advBack.Read(fs);
                Assert.Equal(new[] { 1, 1 }, new[] { (int)meterBack.MeterBKColorIndex, (int)advBack.MeterBKColorIndex });
            }
            finally { CommonConstants.ProductDataInfo.ColorArray = pal; CommonConstants.ProductDataInfo.IsColorReverse = reverse; }
        }

        /// <summary>On a colour-reversed product an XY plot with an object label and reference line labels writes the same label colours on every save.</summary>
        [Fact]
        public void XYPlotLabelColoursSameOnEverySave_ColourReversed()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            XYTrend x = (XYTrend)Template(DrawingObjects.XYTREND, null);
            x.SetBottomRight(300, 200);
            x.ObjectLabelCheck = 1;
            x.LabelColor = 1;
            x.ReferenceLineCheck = 1;
            x.NoofRefLine = 1;
            x.NoofPointinRefLinetemp[0] = 1;
            x.Reference_Line_Label_Check = 1;
            x.RefLineColorIndexxxx[0] = 2;
            using (Bitmap bmp = new Bitmap(640, 480)) using (Graphics g = Graphics.FromImage(bmp)) x.Draw(g);
            bool reverse = CommonConstants.ProductDataInfo.IsColorReverse;
            CommonConstants.ProductDataInfo.IsColorReverse = true;
            try
            {
                string file = Path.Combine(dir, "xy.bin");
                Assert.Equal(BitConverter.ToString(Bytes(file, x.Write)), BitConverter.ToString(Bytes(file, x.Write)));
                Assert.Equal(new[] { 1, 2 }, new[] { (int)x.LabelColor, (int)x.RefLineColorIndexxxx[0] });
            }
            finally { CommonConstants.ProductDataInfo.IsColorReverse = reverse; }
        }

        /// <summary>On a colour-reversed product a trend and a historical trend with an object label write the same label colours on every save.</summary>
        [Fact]
        public void TrendLabelColoursSameOnEverySave_ColourReversed()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            bool reverse = CommonConstants.ProductDataInfo.IsColorReverse;
            CommonConstants.ProductDataInfo.IsColorReverse = true;
            try
            {
                foreach (DrawingObjects k in new[] { DrawingObjects.TREND, DrawingObjects.HISTORICALTRENDS })
                {
                    Trend t = (Trend)Template(k, null);
                    t.SetBottomRight(300, 200);
                    t.ObjectLabelCheck = 1;
                    t.LabelColor = 1;
                    using (Bitmap bmp = new Bitmap(640, 480)) using (Graphics g = Graphics.FromImage(bmp)) t.Draw(g);
                    string file = Path.Combine(dir, "trend.bin");
                    Assert.Equal(BitConverter.ToString(Bytes(file, t.Write)), BitConverter.ToString(Bytes(file, t.Write)));
                    Assert.Equal(1, (int)t.LabelColor);
                }
            }
            finally { CommonConstants.ProductDataInfo.IsColorReverse = reverse; }
        }

        /// <summary>On a QT product a historical trend loaded from the binary screen file can be copied.</summary>
        [Fact]
        public void QtHistoricalTrendFromBinaryFileCopies()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            int prod = CommonConstants.ProductIdentifier, info = CommonConstants.ProductDataInfo.iProductID;
            CommonConstants.ProductIdentifier = CommonConstants.ProductDataInfo.iProductID = 1556;
            try
            {
                HistoricalTrend h = new HistoricalTrend();
                h.SetBottomRight(300, 200);
                string file = Path.Combine(dir, "hist.bin");
                Bytes(file, h.Write);
                HistoricalTrend back = new HistoricalTrend(0, 0, 300, 200);
                using (FileStream fs = new FileStream(file, FileMode.Open)) back.Read(fs);
                Assert.Equal(30, new HistoricalTrend(back).PenSizeQT.Length);
            }
            finally { CommonConstants.ProductIdentifier = prod; CommonConstants.ProductDataInfo.iProductID = info; }
        }
        /// <summary>A trend whose font is changed from 5x7 to 20x24 and which is then made wider draws as one of that width in 5x7: its time grid lines stay upright instead of slanting back to where they were.</summary>
        [Fact]
        public void TrendWith20x24FontGridLinesFollowResize()
        {
            int id; ClassList.Screen scr; string dir = NewFolder();
            Start(dir, out id, out scr);
            Func<Trend, int[]> Image = t =>
            {
                using (Bitmap bmp = new Bitmap(640, 480))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) t.Draw(g);
                    return Enumerable.Range(0, 640 * 480).Select(p => bmp.GetPixel(p % 640, p / 640).ToArgb()).ToArray();
                }
            };
            Trend objWide = (Trend)Template(DrawingObjects.TREND, null);
            objWide.SetBottomRight(400, 200);
            Image(objWide);
            Trend objTrend = (Trend)Template(DrawingObjects.TREND, null);
            objTrend.SetBottomRight(300, 200);
            Image(objTrend);
            Image(objTrend);
            objTrend.ShapeFont = (byte)PrizmFont.TWENTYxTWENTYFOUR;
            objTrend.SetBottomRight(400, 200);
            Assert.Equal(Image(objWide), Image(objTrend));
        }
    }
}
