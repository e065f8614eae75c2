/*
 * Appends audit records to a hidden binary log file, keeps a copy of each in a shared in-memory
 * list, and can reload the file into that list. All state is static: a scratch Event struct, the
 * list and the current user name. LogEvents stamps UserName onto the struct, writes one record and
 * adds it to the list; ReadLoggedEvents parses records back in the same layout. A record is a
 * one-byte length and the UTF-16 user name, a one-byte length and the UTF-16 date text, then the
 * action byte and the result byte.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace ClassList
{
    public class AuditTrails
    {
        public const string strFileName = "Log.dat";
        /// <summary>
        /// Value type, so each Add to the list boxes a copy; later edits to the scratch field don't
        /// change stored entries.
        /// </summary>
        public struct Event
        {
            public String _eventUserName;
            public DateTime _eventDateTime;
            public byte _eventActionID;
            public byte _eventResultID;
        }
        /// <summary>
        /// Resets the shared static scratch struct, so constructing an instance affects every
        /// caller.
        /// </summary>
        public AuditTrails()
        {
            _auditTrailsEventDetails = new Event();
        }

        private static Event _auditTrailsEventDetails;
        public static Event EventDetails
        {
            get { return AuditTrails._auditTrailsEventDetails; }
            set { AuditTrails._auditTrailsEventDetails = value; }
        }

        /// <summary>
        /// Both methods only append to this list, so reading the file after logging in the same run
        /// adds those entries again.
        /// </summary>
        private static ArrayList _auditTrailsEventList = new ArrayList();
        public static ArrayList EventList
        {
            get { return AuditTrails._auditTrailsEventList; }
            set { AuditTrails._auditTrailsEventList = value; }
        }

        public static String _auditTrailsUserName = "";
        public static String UserName
        {
            get { return AuditTrails._auditTrailsUserName; }
            set { AuditTrails._auditTrailsUserName = value; }
        }

        /// <summary>
        /// FileMode.Append creates the file if it is missing; records are never rewritten, only
        /// added at the end.
        /// </summary>
        public static void LogEvents(byte pEventID, byte pResultID)
        {
            FileStream file = null;
            _auditTrailsEventDetails._eventUserName = UserName;
            //setup Stream object 
            file = new FileStream(strFileName, FileMode.Append, FileAccess.Write);
            //set log file to hidden 
            File.SetAttributes(strFileName, FileAttributes.Hidden);
            //convert data to bytes 
            byte[] data;
            // UnicodeEncoding is UTF-16, two bytes per char: "Ann" is written as prefix 6 then 6
            // bytes.
            UnicodeEncoding uniEncoding = new UnicodeEncoding();
            //write user name 
            file.WriteByte(Convert.ToByte(uniEncoding.GetByteCount(Convert.ToString(_auditTrailsEventDetails._eventUserName))));
            // The length prefix is one byte, so Convert.ToByte throws OverflowException for text
            // over 127 chars and the stream is left open.
            data = new byte[uniEncoding.GetByteCount(Convert.ToString(_auditTrailsEventDetails._eventUserName))];
            data = uniEncoding.GetBytes(Convert.ToString(_auditTrailsEventDetails._eventUserName));
            file.Write(data, 0, uniEncoding.GetByteCount(Convert.ToString(_auditTrailsEventDetails._eventUserName)));
            //write date 
            file.WriteByte(Convert.ToByte(uniEncoding.GetByteCount(Convert.ToString(DateTime.Now))));
            data = new byte[uniEncoding.GetByteCount(Convert.ToString(DateTime.Now))];
            data = uniEncoding.GetBytes(Convert.ToString(DateTime.Now));
            file.Write(data, 0, uniEncoding.GetByteCount(Convert.ToString(DateTime.Now)));
            //write log 
            file.WriteByte(pEventID);
            // Action and result are raw bytes with no prefix; the reader takes them in this order.
            file.WriteByte(pResultID);
            //add recorded event to structure 
            _auditTrailsEventDetails._eventDateTime = DateTime.Now;
            _auditTrailsEventDetails._eventActionID = pEventID;
            _auditTrailsEventDetails._eventResultID = pResultID;
            // Adds a boxed copy, so the list entry keeps these values after the next call
            // overwrites the struct.
            _auditTrailsEventList.Add(_auditTrailsEventDetails);
            //close stream 
            file.Close();
        }


        /// <summary>
        /// Any exception, such as a missing file or a truncated record where ReadByte returns -1
        /// and Convert.ToByte throws, is swallowed; records parsed before it stay in the list.
        /// </summary>
        public static void ReadLoggedEvents()
        {
            FileStream file = null;
            try
            {
                //setup Stream object 
                file = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

                //read data from audit file 
                byte[] data;
                byte dataSize;
                //setup unicode
                UnicodeEncoding uniEncoding = new UnicodeEncoding();
                while (true)
                {
                    //check eof 
                    if (file.Length == file.Position)
                        break;
                    //read user name 
                    dataSize = Convert.ToByte(file.ReadByte());
                    // Read may return fewer bytes than asked; the rest of the buffer stays zero
                    // and is decoded as is.
                    data = new byte[dataSize];
                    file.Read(data, 0, dataSize);
                    _auditTrailsEventDetails._eventUserName = uniEncoding.GetString(data);
                    //read date 
                    dataSize = Convert.ToByte(file.ReadByte());
                    data = new byte[dataSize];
                    file.Read(data, 0, dataSize);
                    // Parses with the current culture, matching how Convert.ToString formatted the
                    // date when writing.
                    _auditTrailsEventDetails._eventDateTime = Convert.ToDateTime(uniEncoding.GetString(data));
                    //read event 
                    _auditTrailsEventDetails._eventActionID = Convert.ToByte(file.ReadByte());
                    _auditTrailsEventDetails._eventResultID = Convert.ToByte(file.ReadByte());
                    _auditTrailsEventList.Add(_auditTrailsEventDetails);
                }
            }
            catch { }
            finally
            {
                //close stream 
                if (file != null)
                    file.Close();
            }
        }
    }
}
