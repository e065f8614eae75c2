using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExpansionConfiguration;

namespace Example
{
    /// <summary>
    /// The short example: opens the expansion dialog named on the command line for the product (base
    /// dialogs) or expansion module (expansion dialogs) given there, the way the configuration
    /// program does, and prints the settings the dialog handed back when it closes. "PROJECT
    /// PRODUCT" starts the application model instead and makes, saves and opens a project.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // the dialogs read their data files from the working folder
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            int id;
            if (args.Length >= 2 && args[0] == "PROJECT" && int.TryParse(args[1], out id))
                return RunProject(id, args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "ExampleProject", "Example.pzm"));
            if (args.Length != 2 || !int.TryParse(args[1], out id))
            {
                Console.WriteLine("usage: Example.exe PROJECT PRODUCT [FILE]   (starts the application model, makes a project for the product, e.g. 996, and saves it)");
                Console.WriteLine("       Example.exe DIALOG ID   (FrmHSC_FLBase, FrmHSC_FLBaseCustomised, FrmHSC_FL_V2BaseCustom, " +
                    "FrmPWM_FLBase, FrmPWM_FLBaseCustomised: product ID, e.g. 996; FrmFLD_HS, FrmFPED_HS: module 10; FrmFPEA: 13; LoadCell: 25)");
                return 0;
            }
            Form dialog;
            Func<IOConfigurationSetting> settings;
            switch (args[0])
            {
                case "FrmHSC_FLBase": { var f = new FrmHSC_FLBase(); f.GetProductID(id); dialog = f; settings = () => f.IOWiz_HSCFLBase; break; }
                case "FrmHSC_FLBaseCustomised": { var f = new FrmHSC_FLBaseCustomised(); f.GetProductID(id); dialog = f; settings = () => f.IOWiz_HSCFLBase; break; }
                case "FrmHSC_FL_V2BaseCustom": { var f = new FrmHSC_FL_V2BaseCustom(); f.GetProductID(id); dialog = f; settings = () => f.IOWiz_HSCFLBase; break; }
                case "FrmPWM_FLBase": { var f = new FrmPWM_FLBase(); f.GetProductID(id); dialog = f; settings = () => f.IOWiz_PWMFLBase; break; }
                case "FrmPWM_FLBaseCustomised": { var f = new FrmPWM_FLBaseCustomised(); f.GetProductID(id); dialog = f; settings = () => f.IOWiz_PWMFLBase; break; }
                case "FrmFLD_HS": { var f = new FrmFLD_HS(); f._expID(id); dialog = f; settings = () => f.objIOConfigSettings; break; }
                case "FrmFPED_HS": { var f = new FrmFPED_HS(); f._expID(id); dialog = f; settings = () => f.objIOConfigSettings; break; }
                case "FrmFPEA": { var f = new FrmFPEA(); f._expID(id); dialog = f; settings = () => f.objIOConfigSettings; break; }
                case "LoadCell": { var f = new LoadCell(); f._expID(id); dialog = f; settings = () => f.objIOConfigSettings; break; }
                default: Console.WriteLine("unknown dialog: " + args[0]); return 1;
            }
            Show(dialog);
            Console.WriteLine(args[0] + " handed back (non-zero fields):");
            Print(settings());
            return 0;
        }

        /// <summary>
        /// Shows the dialog modally; for an unattended check EXAMPLE_CLOSE_MS=2000 closes it after that time.
        /// </summary>
        private static void Show(Form dialog)
        {
            int closeAfter;
            if (int.TryParse(Environment.GetEnvironmentVariable("EXAMPLE_CLOSE_MS"), out closeAfter))
            {
                Timer timer = new Timer { Interval = closeAfter };
                timer.Tick += (s, e) => { timer.Stop(); dialog.Close(); };
                dialog.Shown += (s, e) => timer.Start();
            }
            dialog.ShowDialog();
        }

        private static void Print(object settings)
        {
            foreach (FieldInfo field in typeof(IOConfigurationSetting).GetFields())
            {
                object value = field.GetValue(settings);
                if (!value.Equals(Activator.CreateInstance(field.FieldType)))
                    Console.WriteLine("  " + field.Name + " = " + value);
            }
        }

        /// <summary>
        /// Starts the application model as the configuration program does, makes a project
        /// for the product with one screen and a few objects, saves it, then opens the analog
        /// expansion dialog for slot 1 of the project and stores what it hands back in the
        /// project, which is saved again.
        /// </summary>
        private static int RunProject(int product, string file)
        {
            ClassList.Application app = new ClassList.Application();
            // the events the model raises without a null check
            app._applicationDownloadPercentage += p => { };
            app._applicationDownloadStatus += m => { };
            app._applicationDownloadStatusForQT += m => { };
            app._applicationImportProgressValue += (v, t) => { };
            app._applicationExportProgressValue += (v, t, f) => { };
            app._applicationExportObjectsProgressBar += (c, t, n) => { };
            app._evntAddTagInStratonVMDB += (p, b, i, g, t) => true;
            app._evntAddNodeStatusTagOnImport += n => { };
            app._importSlaveTagAtCom1Com2 += p => 0;
            app._importSlaveTagAtEthernet += p => 0;
            app._importModbusSlaveTagAtCom1Com2 += p => 0;
            app._importModbusSlaveTagAtEthernet += p => 0;
            app._importNodeSelection += l => "";
            app._ShowImportTags += l => { };
            app._ShowDeletedTags += l => 0;
            app.ReadApplicationFile();
            app.ReadUserData();
            app.ReadLoginFile();
            Console.WriteLine("model started: " + app.GetUserName().Count + " user(s), " + app.LoginList.Count + " login(s), last user '" + app.LastUser + "'");

            // the product list of the program sets the product data (palette, screen size)
            ClassList.CommonConstants.ProductDataInfo.ColorArray = new int[256, 3];
            ClassList.CommonConstants.ProductDataInfo.ScreenWidth = 320;
            ClassList.CommonConstants.ProductDataInfo.ScreenHeight = 240;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            if (app.OnProjectNew(ClassList.ProjectType.Prizm3, product, file, false) != 0)
                return 1;
            int project = app.GetProjectID(0);
            // the panel itself is node 0 of every project
            app.AddNode(project, new ClassList.CommonConstants.NodeInfo { _strName = "HMI", _strProtocol = "HMI", _strModel = "HMI", _btRegLength = 2, _strPortName = "" });
            app.AddTag(project, new ClassList.CommonConstants.Prizm3TagStructure { _NodeName = "HMI", _TagAddress = "D0010", _TagName = "Speed", _TagType = 2, _NoOfBytes = 2, _TagBy = 1, _strPrefix = "D" },
                new ClassList.CommonConstants.Prizm3BlockStructure(), false, 0);
            Console.WriteLine("project " + project + " for product " + app.GetProductID(project) + ": " + file);

            app.AddNewScreen(project, new ClassList.CommonConstants.ScreenInfo { usScrNumber = 1, strScrName = "Main", btScrType = (byte)ClassList.ScreenType.Base, sWidth = 320, sHeight = 240 });
            using (Form screen = new Form { Size = new Size(800, 600) })
            {
                int x = 10;
                foreach (ClassList.DrawingObjects kind in new[] { ClassList.DrawingObjects.PIE, ClassList.DrawingObjects.ARC, ClassList.DrawingObjects.PIE })
                {
                    // the tool box picks the kind, the mouse draws it on the screen window
                    ClassList.CommonConstants.DRAWOBJECT = kind;
                    ClassList.CommonConstants.DRAWOPERATION = ClassList.DrawingOperations.DRAWING;
                    app.OnMouseDown(screen, new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0), 1, project, screen);
                    app.OnMouseMove(screen, new MouseEventArgs(MouseButtons.Left, 0, x + 60, 80, 0), 1, project, screen);
                    app.OnMouseUp(screen, new MouseEventArgs(MouseButtons.Left, 1, x + 60, 80, 0), 1, project);
                    ClassList.CommonConstants.DRAWOPERATION = ClassList.DrawingOperations.NONE;
                    x += 80;
                }
            }
            Console.WriteLine("screen 1 'Main' holds " + app.GetObjectList(project, 1).Count + " object(s)");
            Console.WriteLine("saved: " + app.OnProjectSave(file, project, true));

            // the expansion dialog for slot 1: the analog module 13, started from the slot's stored settings
            const int slot = 1;
            IOConfigurationSetting current = new IOConfigurationSetting();
            ArrayList slots = new ArrayList();
            app.GetExpansioSettingInfo(project, ref current, ref slots);
            FrmFPEA dialog = new FrmFPEA();
            if (slot < slots.Count && slots[slot] is IOConfigurationSetting)
                dialog.objIOConfigSettings = (IOConfigurationSetting)slots[slot];
            dialog.objIOConfigSettings.btSlotNumber = slot;
            dialog._expID(13);
            Show(dialog);
            IOConfigurationSetting result = dialog.objIOConfigSettings;
            while (slots.Count <= slot)
                slots.Add(new IOConfigurationSetting());
            slots[slot] = result;
            app.SetExpansioSettingInfo(project, result, slots);
            Console.WriteLine("slot " + slot + " settings stored in the project (non-zero fields):");
            Print(result);
            Console.WriteLine("saved: " + app.OnProjectSave(file, project, true));

            // open the saved project again, as the program's Open does
            Console.WriteLine("opened again: " + app.OnProjectOpen(file, false));
            int reopened = app.GetProjectID(0);
            app.GetExpansioSettingInfo(reopened, ref current, ref slots);
            Console.WriteLine("  screen 1 holds " + app.GetObjectList(reopened, 1).Count + " object(s); slot " + slot + " holds module " +
                ((IOConfigurationSetting)slots[slot]).btExpCode + "; tag D0010 is '" + app.GetTagName(app.GetTagID(reopened, "D0010"), reopened) + "'");
            return 0;
        }
    }
}
