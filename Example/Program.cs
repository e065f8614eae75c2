using System;
using System.Reflection;
using System.Windows.Forms;
using ExpansionConfiguration;

namespace Example
{
    /// <summary>
    /// The short example: opens the expansion dialog named on the command line for the product (base
    /// dialogs) or expansion module (expansion dialogs) given there, the way the configuration
    /// program does, and prints the settings the dialog handed back when it closes.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // the dialogs read their data files from the working folder
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            int id;
            if (args.Length != 2 || !int.TryParse(args[1], out id))
            {
                Console.WriteLine("usage: Example.exe DIALOG ID   (FrmHSC_FLBase, FrmHSC_FLBaseCustomised, FrmHSC_FL_V2BaseCustom, " +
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
            // for an unattended check: EXAMPLE_CLOSE_MS=2000 closes the dialog after that time
            int closeAfter;
            if (int.TryParse(Environment.GetEnvironmentVariable("EXAMPLE_CLOSE_MS"), out closeAfter))
            {
                Timer timer = new Timer { Interval = closeAfter };
                timer.Tick += (s, e) => { timer.Stop(); dialog.Close(); };
                dialog.Shown += (s, e) => timer.Start();
            }
            dialog.ShowDialog();
            object result = settings();
            Console.WriteLine(args[0] + " handed back (non-zero fields):");
            foreach (FieldInfo field in typeof(IOConfigurationSetting).GetFields())
            {
                object value = field.GetValue(result);
                if (!value.Equals(Activator.CreateInstance(field.FieldType)))
                    Console.WriteLine("  " + field.Name + " = " + value);
            }
            return 0;
        }
    }
}
