using System;
using System.IO;

namespace ClassList
{
    /// <summary>
    /// Trace log of the application. Each line is appended with a timestamp to a text file in the
    /// application's folder: the constructor and WriteLog write to Log.txt, WriteLogForUpload
    /// writes to UploadLog.txt. The download and upload threads write at the same time, so the
    /// appends are serialised.
    /// </summary>
    public class LogWriter
    {
        #region Private Variables

        private const string _logWriterLogFileName = "Log.txt";
        private const string _logWriterUploadLogFileName = "UploadLog.txt";
        private static readonly object _logWriterLock = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Writes pLogMessage as one entry of the application log.
        /// </summary>
        public LogWriter(string pLogMessage)
        {
            AppendEntry(_logWriterLogFileName, pLogMessage);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes pLogMessage as one entry of the application log.
        /// </summary>
        public static void WriteLog(string pLogMessage)
        {
            AppendEntry(_logWriterLogFileName, pLogMessage);
        }

        /// <summary>
        /// Writes pLogMessage as one entry of the upload log.
        /// </summary>
        public static void WriteLogForUpload(string pLogMessage)
        {
            AppendEntry(_logWriterUploadLogFileName, pLogMessage);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends "timestamp : message" to the named file in the application's folder. A log
        /// that cannot be written is skipped, so logging never stops the caller's work (most
        /// callers log from inside a catch block).
        /// </summary>
        private static void AppendEntry(string pFileName, string pLogMessage)
        {
            string strFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pFileName);
            string strEntry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + pLogMessage;
            lock (_logWriterLock)
            {
                try
                {
                    using (StreamWriter objWriter = File.AppendText(strFilePath))
                    {
                        objWriter.WriteLine(strEntry);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    }
}
