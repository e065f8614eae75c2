using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// The short example: opens the expansion dialog named on the command line.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Console.WriteLine("usage: Example.exe DIALOG PRODUCTID");
            return 0;
        }
    }
}
