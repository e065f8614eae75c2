using System.Windows.Forms;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// Each subclass supplies its own binary and XML reading and writing and tag lookup; the base
    /// versions do nothing.
    /// </summary>
    public abstract class Alarm
    {
        protected byte _alarmAttribute = 0;
        protected bool _alarmHistoryAttribute = false;
        /// <summary>
        /// Always nine slots, each null until filled; the setter accepts any array, so length nine
        /// is not guaranteed after assignment.
        /// </summary>
        protected string[] _alarmText = new string[9];

        /// <summary>
        /// Alarm Text
        /// </summary>
        /// <returns>Alarm Text</returns>
        public string[] AlarmText
        {
            get { return _alarmText; }
            set { _alarmText = value; }
        }

        /// <summary>
        /// Number of languages the alarm text is given in: the slots of AlarmText filled from the
        /// first one on (readers fill one slot per language, in language order).
        /// </summary>
        public byte NoOfLanguage
        {
            get
            {
                byte count = 0;
                while (count < _alarmText.Length && _alarmText[count] != null)
                    count++;
                return count;
            }
        }

        /// <summary>
        /// If History of alarm needs to be recorded
        /// </summary>
        /// <returns>True if history needs to be stored, false if not</returns>
        public bool AlarmActionHistory
        {
            get { return _alarmHistoryAttribute; }
            set { _alarmHistoryAttribute = value; }
        }
        private string _alarmName = "";
        public string AlarmName
        {
            get { return _alarmName; }
            set { _alarmName = value; }
        }

        public byte AlarmAttribute
        {
            get { return _alarmAttribute; }
            set { _alarmAttribute = value; }
        }

        public virtual void ReadAlarmInfo(System.IO.FileStream pFilestream, int pProductID)
        {
        }

        public virtual void ReadAlarmInfoXML(System.IO.FileStream pFilestream, int pProductID, System.Data.DataSet xmlDataSet, int pAlarmIndex)
        {
        }
        public virtual void WriteAlarmInfo(System.IO.FileStream pFilestream, int pProductID)
        {
        }

        public virtual void WriteAlarmInfoXML(System.IO.FileStream pFilestream, int pProductID, System.Data.DataSet pPath)
        {
        }

        public virtual bool IsTagUsed(int piTagId)
        {
            // With no override, an alarm is treated as referencing no tag, so deleting any tag
            // never sees it as in use.
            return false;
        }

        /// <summary>
        /// Must stay consistent with IsTagUsed: every tag reported as used should be replaced here.
        /// </summary>
        public virtual void ReplaceTagID(int OldID, int NewID)
        {
        }
    }
}
