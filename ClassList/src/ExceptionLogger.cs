using System;
using System.IO;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// Error log of the project classes. log and Readlog record a failed save or load in
    /// ExceptionLog.txt in the folder the caller names (the project's data folder); Operationslog
    /// records other failures in ExceptionLog.txt in the application's folder. An entry holds the
    /// time, the kind of operation, the header and text the caller passes (mostly from
    /// CoreConstStrings) and the exception with its stack trace. Logging never throws: callers
    /// log from catch blocks and carry on. Only DisplayError shows anything to the user.
    /// </summary>
    public static class ExceptionLogger
    {
        #region Private Variables

        private const string _exceptionLoggerFileName = "ExceptionLog.txt";
        private static readonly object _exceptionLoggerLock = new object();

        #endregion

        #region Public Methods

        /// <summary>
        /// Records an error that occurred while writing (saving) project data.
        /// </summary>
        /// <param name="pException">The exception caught</param>
        /// <param name="pInfo">What was being written</param>
        /// <param name="pHeader">Header of the entry, e.g. the kind of data</param>
        /// <param name="pPath">Folder of the log file, normally ending in a separator</param>
        public static void log(Exception pException, string pInfo, string pHeader, string pPath)
        {
            WriteEntry(pPath, "Write", pException, pInfo, pHeader);
        }

        /// <summary>
        /// Records an error that occurred while reading (loading) project data.
        /// </summary>
        /// <param name="pException">The exception caught</param>
        /// <param name="pInfo">What was being read</param>
        /// <param name="pHeader">Header of the entry, e.g. the kind of data</param>
        /// <param name="pPath">Folder of the log file, normally ending in a separator</param>
        public static void Readlog(Exception pException, string pInfo, string pHeader, string pPath)
        {
            WriteEntry(pPath, "Read", pException, pInfo, pHeader);
        }

        /// <summary>
        /// Records an error of any other operation in the application's folder.
        /// </summary>
        /// <param name="pException">The exception caught</param>
        /// <param name="pInfo">What was being done, if the caller says</param>
        /// <param name="pHeader">Header of the entry, if the caller gives one</param>
        public static void Operationslog(Exception pException, string pInfo = null, string pHeader = null)
        {
            WriteEntry(AppDomain.CurrentDomain.BaseDirectory, "Operation", pException, pInfo, pHeader);
        }

        /// <summary>
        /// Shows an error message (e.g. a project file that is missing or corrupt) with pHeader as
        /// the caption.
        /// </summary>
        public static void DisplayError(string pInfo, string pHeader)
        {
            MessageBox.Show(pInfo, pHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends one entry to ExceptionLog.txt in pFolder. When that folder cannot be written
        /// (callers also log a save that failed because the folder is missing), the entry goes to
        /// the application's folder instead.
        /// </summary>
        private static void WriteEntry(string pFolder, string pOperation, Exception pException, string pInfo, string pHeader)
        {
            string strEntry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + pOperation + " error"
                + (string.IsNullOrEmpty(pHeader) ? "" : " : " + pHeader)
                + (string.IsNullOrEmpty(pInfo) ? "" : " : " + pInfo)
                + Environment.NewLine + (pException == null ? "" : pException.ToString());

            lock (_exceptionLoggerLock)
            {
                if (!AppendToFile(GetLogFilePath(pFolder), strEntry))
                    AppendToFile(GetLogFilePath(AppDomain.CurrentDomain.BaseDirectory), strEntry);
            }
        }

        /// <summary>
        /// The callers build their folders with "\\" (e.g. project + "\\XProjectData\\"), so the
        /// file name is joined the same way.
        /// </summary>
        private static string GetLogFilePath(string pFolder)
        {
            if (string.IsNullOrEmpty(pFolder))
                return _exceptionLoggerFileName;
            if (pFolder.EndsWith("\\") || pFolder.EndsWith("/"))
                return pFolder + _exceptionLoggerFileName;
            return pFolder + "\\" + _exceptionLoggerFileName;
        }

        private static bool AppendToFile(string pFilePath, string pEntry)
        {
            try
            {
                using (StreamWriter objWriter = File.AppendText(pFilePath))
                {
                    objWriter.WriteLine(pEntry);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
