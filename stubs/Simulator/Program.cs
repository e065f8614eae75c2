/*
 * Stand-in for the simulator program that Application._appBatchProcess_Exited (Application.UsersTagsEmail.cs)
 * starts after the project's simulation batch step: "Simulation.exe" from the working folder, with
 * no arguments (ProjectPrizm3.ExecuteBatchFile prepares what it runs on). The simulator itself
 * can't be had here. This one reports what it was handed and ends: its arguments, its working
 * folder and the files in that folder (name and size), written to SimulationReceived.txt beside
 * it, so a test can check that the code started it and what it had prepared.
 */
using System;
using System.IO;
using System.Text;

namespace Simulation
{
    public static class Program
    {
        public const string REPORT_FILE_NAME = "SimulationReceived.txt";

        public static int Main(string[] pArgs)
        {
            StringBuilder lReport = new StringBuilder();
            lReport.AppendLine("Arguments: " + pArgs.Length);
            foreach (string lArg in pArgs)
                lReport.AppendLine("Argument: " + lArg);
            string lFolder = Directory.GetCurrentDirectory();
            lReport.AppendLine("WorkingFolder: " + lFolder);
            string[] lFiles = Directory.GetFiles(lFolder);
            Array.Sort(lFiles, StringComparer.Ordinal);
            foreach (string lFile in lFiles)
                lReport.AppendLine("File: " + Path.GetFileName(lFile) + " " + new FileInfo(lFile).Length);
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, REPORT_FILE_NAME), lReport.ToString());
            return 0;
        }
    }
}
