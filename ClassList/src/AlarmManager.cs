/*
 * Keeps a project's alarm list, BitAlarm records held as Alarm, together with per-language
 * Y/N/YES/NO parameter strings, and moves them between a binary project stream, an XML DataSet,
 * CSV or Excel files and the alarm grid. Binary loading reads group records, an optional parameter
 * block and then one record per alarm, after which each alarm is linked to its group;
 * WritePrizm3AlarmInfo emits the same sequence and SetAlarmTotalSize adds up its parts. Editing,
 * validation, import and export reach tags, nodes, languages and the alarm configuration only
 * through the public events, so the host must subscribe them before those calls. The list, the
 * dirty flag, the current and previous language lists, importflag and seqFlag are state that
 * several methods read and change, and an import replaces the list only when parsing raised no
 * error flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;   
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime;


namespace ClassList
{
    /// <summary>
    /// Every entry in _alarmManagerAlarmList is cast to BitAlarm wherever it is read, so anything
    /// added through AlarmList must be a BitAlarm or those casts throw InvalidCastException. Fields
    /// further down, in the dialog and CSV regions, carry state between calls: the language lists,
    /// the parameter strings, importflag, seqFlag and the reused ImportData record.
    /// </summary>
    public class AlarmManager
    {
        //===============================================================================//
        //For the Import in the Alaram modual, we need different Import file first line delimiters.  Two file may contains different','or';' based on the Language.
       // first line will be the header line and extract the header line data and store it in to seperate method and call that method.
        //For the above purpose declare the below variables

        //stream writer to write the import alarm error to log file

        private System.IO.StreamWriter _importAlarmFileHErrWr =null;        

        /// <summary>
        /// The live alarm list. Binary and XML loads append to it, AddAlarmInfo appends,
        /// DeleteAlarm and ConvertApplication remove from it, and a successful import clears and
        /// refills it; AlarmList hands out this same instance.
        /// </summary>
        private List<Alarm> _alarmManagerAlarmList = new List<Alarm>();
        /// <summary>
        /// Raised by AddAlarmInfo, by EditAlarm before its checks run (so a rejected edit still
        /// raises it), by EditAlarmInfo and by a DeleteAlarm call that removes something; only the
        /// DirtyFlag setter can lower it.
        /// </summary>
        private bool _alarmManagerDirtyFlag = false;
        /// <summary>
        /// Export settings for historical alarms; updateExportAlarmData sets this flag and the two
        /// tag ids below together, and GetExportHistAlarmInfo reads all three back together.
        /// </summary>
        private bool _IsExportHistAlarm;
        private int _exportBitTagID;
        private int _exportStatusTagID;
        private System.Resources.ResourceManager _stlResource;
        /// <summary>
        /// Holds the operator code of the most recent conditional import row whose operator cell
        /// was valid; a row with an invalid operator leaves the previous code here, but that row
        /// also raises ErrFlag.
        /// </summary>
        private byte _AlarmCondOpr;
       
        #region Delegates
        /// <summary>
        /// Host lookups this manager calls back into. Import treats -1 from GetTagId as an unknown
        /// tag and export treats -1 from GetNodeID as an unknown node; addresses travel as byte
        /// arrays, six bytes for the fields kept here.
        /// </summary>
        public delegate string GetTagName(int iTagId);
        public delegate int GetTagId(string strTagName);
        public delegate int GetTagIdFromTagAddress(string strTagAddress);
        public delegate int GetTagValue(int iTagId);
        public delegate string GetTagAddress(int iTagId);
        public delegate int GetNodeID(int iDTag, int iDTagAdd);
        public delegate int GetDirectAddressTagID(int iNodeId, int iDTagAdd, int iDTagBytes);
        public delegate int GetNodeIDFromTagID(int iTagId);
        public delegate byte[] GetTagIndirectAddressBytes(int iTagId, int iNodeId);
        public delegate int GetNodeCom(int iNodeId);
        public delegate int GetNodeAddress(int iNodeId);
        public delegate byte[] GetTagDirectAddressBytesFromTagId(int iTagId, int iNodeCom, int iNodeAddress, int iNodeId);
        public delegate TagManager TagManagerInfo();
        public delegate NodeManager NodeManagerInfo();
        public delegate CommonConstants.AlarmConfigInfo GetAlarmConfigInfo();
        public delegate List<CommonConstants.LanguageInformation> GetLanguageNames();
        /// <summary>
        /// Six-byte direct and indirect addresses of the export bit and status tags. They start as
        /// six zero bytes, are replaced by reference through the Set...Address methods, and the Get
        /// methods hand back the stored array itself.
        /// </summary>
        private byte[] _exportBitTagDirectAddress = new byte[6];
        private byte[] _exportBitTagInDirectAddress = new byte[6];
        private byte[] _exportStatusTagDirectAddress = new byte[6];
        private byte[] _exportStatusTagInDirectAddress = new byte[6];
        /// <summary>
        /// Each event is invoked directly without a null check, so a call path that uses one before
        /// the host has subscribed throws NullReferenceException. With several subscribers only the
        /// last handler's return value reaches this class.
        /// </summary>
        public event GetTagName _evtGetTagName;
        public event GetTagId _evtGetTagId;
        public event GetTagIdFromTagAddress _evtGetTagIdFromTagAddress;
        public event GetTagValue _evtGetTagValue;
        public event GetTagAddress _evtGetTagAddress;
        public event GetNodeID _evtGetNodeID;
        public event GetDirectAddressTagID _evtGetDirectAddressTagID;
        public event GetNodeIDFromTagID _evtGetNodeIDFromTagID;
        public event GetTagIndirectAddressBytes _evtGetTagIndirectAddressBytes;
        public event GetNodeCom _evtGetNodeCom;
        public event GetNodeAddress _evtGetNodeAddress;
        public event GetTagDirectAddressBytesFromTagId _evtGetTagDirectAddressBytesFromTagId;
        public event TagManagerInfo _evtTagManagerInfo;
        public event NodeManagerInfo _evtNodeManagerInfo;
        /// <summary>
        /// Invoked by IsTagAlreadyUsed and IsGroupWithDifferentTag on every call and by import once
        /// the alarm-type line is reached, so validation follows the configuration as it stands at
        /// that moment.
        /// </summary>
        public event GetAlarmConfigInfo _evtGetAlarmConfigInfo;
        public event GetLanguageNames _evtGetLanguageNames;
        #endregion

  //Reading the Alarm
        public void ReadPrizm3AlarmInfo(FileStream pFilestream, int pTotalAlarms, short pProductID)
        {
            // Loads the alarm section of a binary project stream from its current position: a
            // reserved byte, a group count, fixed-size group records, an optional Y/N/YES/NO
            // parameter block, then pTotalAlarms alarm records, each read by a new BitAlarm. The
            // alarms are appended to the existing list and then linked to the group records. Every
            // read advances the shared stream, so these steps must follow the writer's order byte
            // for byte.
            byte bitalrmno;
            List<CommonConstants.AlarmGroup> lstAlarmGroup = new List<CommonConstants.AlarmGroup>();
            CommonConstants.AlarmGroup objAlarm = new CommonConstants.AlarmGroup();
            // One group record is Marshal.SizeOf(AlarmGroup) bytes and this buffer is reused for
            // each record; with three groups the stream advances three times that size before the
            // parameter block starts.
            byte[] arr = new byte[Marshal.SizeOf(objAlarm)];
            // read "Reserve Byte 1" as it is no longer used
            pFilestream.ReadByte();

            // read no of groups
            int iNofGroup = pFilestream.ReadByte();

            // for each group read "alarm group" data
            for (int i = 0; i < iNofGroup; i++)
            {
                // A count byte of -1 from an exhausted stream skips this loop entirely, because 0
                // < -1 is false.
                CommonConstants.AlarmGroup objAlmGrp = new CommonConstants.AlarmGroup();

                // Each record is deserialized from the raw bytes and kept in stream order;
                // lstAlarmGroup is local and serves only the linking loop at the end.
                pFilestream.Read(arr, 0, arr.Length);
                objAlmGrp =(CommonConstants.AlarmGroup)CommonConstants.RawDeserialize(arr, objAlarm.GetType());
                lstAlarmGroup.Add(objAlmGrp);
            }

            // The parameter block is present only in streams saved at ProjVersion60 or later and
            // only for products that are neither 4020- nor 4030-compatible; reading it in any
            // other case would consume the first alarm record as parameter data.
            if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion60 &&
                (!CommonConstants.IsProductCompatibleWith4020(pProductID) && !CommonConstants.IsProductCompatibleWith4030(pProductID)))
            {
                int iNoOfLanguages;
                int Length;
                byte[] aBytLanguage;
                int pos;
                int iCnt;
                int bytLCDflag;
                int z;

                CommonConstants.AlarmParameters objAlarmParam;
                byte[] buff = new byte[4];
                // Each language block holds four strings (Y, N, YES, NO). Each string is a length
                // byte, that many UTF-16 bytes, and then 3 four-byte bitmap slots, or 6 for
                // MX257-based products saved at format 11.0 or later. The slots are skipped on
                // load.
                iNoOfLanguages = System.Convert.ToByte(pFilestream.ReadByte());
                // The stored strings are replaced, not merged, so after a load the list holds one
                // entry per language block found in this stream, in stream order.
                _almMngrlstAlarmParameters.Clear();

                // Per language the stream holds an id byte, then the strings Y, N, YES and NO,
                // each followed by its bitmap slots; entries are matched to languages by their
                // position in the list.
                for (z = 0; z < iNoOfLanguages; z++)
                {
                    // A fresh object per language keeps each list entry separate whether
                    // AlarmParameters is a class or a struct.
                    objAlarmParam = new CommonConstants.AlarmParameters();

                    // read Alarm parameter language id
                    pos = pFilestream.ReadByte();

                    // initialize unicode encoding object
                    UnicodeEncoding unicodeEncoding8 = new UnicodeEncoding();

                    // read size of alarm alarm parameter string
                    Length = pFilestream.ReadByte();
                    // create buffer with previously read 'length' as it's size
                    aBytLanguage = new byte[Length];
                    // read Alarm parameter string
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    // convert read alarm parameter string from byte[] to string
                    objAlarmParam._strY = unicodeEncoding8.GetString(aBytLanguage);

                    // The length byte counts bytes, not characters: a stored "YES" arrives as 6
                    // followed by six UTF-16 bytes. The slot count depends on both the stream's
                    // saved format and the product, so a stream saved below ProjVersion110 has
                    // three slots even for IsProductMX257_Based products.
                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        // Six slots of four bytes, 24 bytes in all, are skipped one ReadByte at a
                        // time.
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        // Three slots of four bytes, 12 bytes in all.
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // The N string follows the Y string's slots directly, with the same length
                    // byte and UTF-16 layout.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strN = unicodeEncoding8.GetString(aBytLanguage);

                    // Same slot rule as after Y; the condition is evaluated again for each string
                    // but its inputs do not change within one call.
                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // YES string, same layout; a length byte of 0 yields an empty buffer, reads
                    // nothing and gives an empty string.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strYes = unicodeEncoding8.GetString(aBytLanguage);

                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // NO string, the last of the four; its slots end this language's entry.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strNo = unicodeEncoding8.GetString(aBytLanguage);

                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    // Entries are appended in language order, so position z in the list
                    // corresponds to the z-th language block of the stream.
                    _almMngrlstAlarmParameters.Add(objAlarmParam);
                }

                aBytLanguage = null;

                string strBuf = "";

                // The trailing block has, per LCD flag, one four-byte slot for each digit and each
                // special character; its contents are discarded on load.
                if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                    CommonConstants.IsProductMX257_Based(pProductID))
                {
                    // Skipped here: 6 × (arrDigits.Length + arrSpecialCharacters.Length) × 4
                    // bytes; if the two arrays held 16 entries together, that would be 6 × 16 × 4
                    // = 384 bytes.
                    for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                    {
                        for (iCnt = 0; iCnt < CommonConstants.arrDigits.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }

                        for (iCnt = 0; iCnt < CommonConstants.arrSpecialCharacters.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }
                    }
                }
                else
                {
                    // The three-flag form skips 3 × (arrDigits.Length +
                    // arrSpecialCharacters.Length) × 4 bytes; both arrays must have the lengths
                    // they had when the stream was written, or the alarm records that follow are
                    // read from the wrong offset.
                    for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                    {
                        for (iCnt = 0; iCnt < CommonConstants.arrDigits.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }

                        for (iCnt = 0; iCnt < CommonConstants.arrSpecialCharacters.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }
                    }
                }
            }

            // Alarm records start right after the parameter block, or after the group records when
            // there is none. Each BitAlarm reads its own record from the current position, so
            // pTotalAlarms must equal the number of records actually stored.
            for (int i = 0; i < pTotalAlarms; i++)
            {
                BitAlarm objAlarmNewList = new BitAlarm();

                objAlarmNewList.ReadAlarmInfo(pFilestream, pProductID);
                _alarmManagerAlarmList.Add(objAlarmNewList);
            }

            // Group membership is derived, not stored, for each alarm: a bit alarm's group comes
            // from its bit alarm number and a conditional alarm's group is its own number. The
            // group's direct and indirect addresses are then copied onto the alarm, and the first
            // matching group wins.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                // This runs over the whole list, so alarms that were already in the list before
                // this call also get their GroupNumber recomputed and their group addresses
                // refreshed.
                if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == System.Convert.ToByte(0))
                    bitalrmno = CommonConstants.GetGroupNumber(((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber);
                else
                    bitalrmno = ((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber;

                ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber = bitalrmno;
                for (int j = 0; j < lstAlarmGroup.Count; j++)
                {
                    // Alarms whose group has no record keep the addresses their own record
                    // supplied. The group's address arrays are assigned by reference, so the
                    // alarms of one group end up holding the same array instances.
                    if (lstAlarmGroup[j].GroupNumber == bitalrmno)
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).IndirectAddress = lstAlarmGroup[j].IndirectAddressTag;
                        ((BitAlarm)_alarmManagerAlarmList[i]).DirectAddress = lstAlarmGroup[j].DirectAddressTag;
                        break;
                    }
                }
            }
        }

        //Reading Alarm for Prizm
        public void ReadPrizm3AlarmInfo_Prizm(FileStream pFilestream, int pTotalAlarms, short pProductID)
        {
            // Same layout as ReadPrizm3AlarmInfo except that the parameter block is read
            // unconditionally, whatever the saved format and product, and each alarm record is
            // read with ReadAlarmInfo_Prizm. The slot counts still depend on ProjectReadVersion
            // and IsProductMX257_Based, so CommonConstants.ProjectReadVersion has to describe this
            // stream before the call.
            byte bitalrmno;
            List<CommonConstants.AlarmGroup> lstAlarmGroup = new List<CommonConstants.AlarmGroup>();
            CommonConstants.AlarmGroup objAlarm = new CommonConstants.AlarmGroup();
            // Buffer of one marshalled AlarmGroup, refilled for every group record read below.
            byte[] arr = new byte[Marshal.SizeOf(objAlarm)];
            // read "Reserve Byte 1" as it is no longer used
            pFilestream.ReadByte();

            // read no of groups
            int iNofGroup = pFilestream.ReadByte();

            // for each group read "alarm group" data
            for (int i = 0; i < iNofGroup; i++)
            {
                CommonConstants.AlarmGroup objAlmGrp = new CommonConstants.AlarmGroup();

                // Group records are kept in stream order; only GroupNumber and the two address
                // arrays are used later, in the linking loop.
                pFilestream.Read(arr, 0, arr.Length);
                objAlmGrp = (CommonConstants.AlarmGroup)CommonConstants.RawDeserialize(arr, objAlarm.GetType());
                lstAlarmGroup.Add(objAlmGrp);
            }

            {
                int iNoOfLanguages;
                int Length;
                byte[] aBytLanguage;
                int pos;
                int iCnt;
                int bytLCDflag;
                int z;

                CommonConstants.AlarmParameters objAlarmParam;
                byte[] buff = new byte[4];
                // Convert.ToByte throws OverflowException when ReadByte returns -1 at the end of
                // the stream, so a stream that ends here fails instead of reading zero languages.
                iNoOfLanguages = System.Convert.ToByte(pFilestream.ReadByte());
                // Earlier parameter strings are dropped so the list mirrors this stream only.
                _almMngrlstAlarmParameters.Clear();

                // One block per language, each with four length-prefixed UTF-16 strings and their
                // bitmap slots; the strings land in a new AlarmParameters appended at the end of
                // the iteration.
                for (z = 0; z < iNoOfLanguages; z++)
                {
                    objAlarmParam = new CommonConstants.AlarmParameters();

                    // read Alarm parameter language id
                    pos = pFilestream.ReadByte();

                    // initialize unicode encoding object
                    UnicodeEncoding unicodeEncoding8 = new UnicodeEncoding();

                    // read size of alarm alarm parameter string
                    Length = pFilestream.ReadByte();
                    // create buffer with previously read 'length' as it's size
                    aBytLanguage = new byte[Length];
                    // read Alarm parameter string
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    // convert read alarm parameter string from byte[] to string
                    objAlarmParam._strY = unicodeEncoding8.GetString(aBytLanguage);

                    // Six four-byte slots follow the Y string when the stream is at ProjVersion110
                    // or later on an IsProductMX257_Based product, three otherwise.
                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // N string: a length byte in bytes, then the UTF-16 text; a length of 4 gives
                    // two characters.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strN = unicodeEncoding8.GetString(aBytLanguage);

                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // YES string, same encoding as the two before it.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strYes = unicodeEncoding8.GetString(aBytLanguage);

                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }

                    // NO string, the last of the four for this language.
                    Length = pFilestream.ReadByte();
                    aBytLanguage = new byte[Length];
                    pFilestream.Read(aBytLanguage, 0, aBytLanguage.Length);
                    objAlarmParam._strNo = unicodeEncoding8.GetString(aBytLanguage);

                    if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                        CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    else
                    {
                        for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++)
                                pFilestream.ReadByte();// here we are storing bitmap postion
                        }
                    }
                    // Appended in stream order, so index z matches the z-th language block.
                    _almMngrlstAlarmParameters.Add(objAlarmParam);
                }

                aBytLanguage = null;

                string strBuf = "";

                // The trailing digit and special-character slots are consumed and discarded; their
                // total length must match what WritePrizm3AlarmInfo emitted or the alarm records
                // are read from the wrong offset.
                if (CommonConstants.ProjectReadVersion >= CommonConstants.ProjVersion110 &&
                    CommonConstants.IsProductMX257_Based(pProductID))
                {
                    for (bytLCDflag = 0; bytLCDflag < 6; bytLCDflag++)
                    {
                        for (iCnt = 0; iCnt < CommonConstants.arrDigits.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }

                        for (iCnt = 0; iCnt < CommonConstants.arrSpecialCharacters.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }
                    }
                }
                else
                {
                    for (bytLCDflag = 0; bytLCDflag < 3; bytLCDflag++)
                    {
                        for (iCnt = 0; iCnt < CommonConstants.arrDigits.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }

                        for (iCnt = 0; iCnt < CommonConstants.arrSpecialCharacters.Length; iCnt++)
                        {
                            for (z = 0; z < 4; z++)
                            {
                                // here we are storing bitmap postion
                                pFilestream.ReadByte();
                            }
                        }
                    }
                }
            }

            // Alarm records follow immediately; each ReadAlarmInfo_Prizm call reads one record
            // starting at the current stream position.
            for (int i = 0; i < pTotalAlarms; i++)
            {
                BitAlarm objAlarmNewList = new BitAlarm();

                objAlarmNewList.ReadAlarmInfo_Prizm(pFilestream, pProductID);
                _alarmManagerAlarmList.Add(objAlarmNewList);
            }

            // Group numbers are recomputed and group addresses copied exactly as in
            // ReadPrizm3AlarmInfo, for every alarm now in the list.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == System.Convert.ToByte(0))
                    bitalrmno = CommonConstants.GetGroupNumber(((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber);
                else
                    bitalrmno = ((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber;

                ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber = bitalrmno;
                for (int j = 0; j < lstAlarmGroup.Count; j++)
                {
                    // The first group record with a matching number supplies both address arrays;
                    // later records with the same number are ignored.
                    if (lstAlarmGroup[j].GroupNumber == bitalrmno)
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).IndirectAddress = lstAlarmGroup[j].IndirectAddressTag;
                        ((BitAlarm)_alarmManagerAlarmList[i]).DirectAddress = lstAlarmGroup[j].DirectAddressTag;
                        break;
                    }
                }
            }
        }

        //Write Alarm
        public void WritePrizm3AlarmInfo(FileStream pFilestream, short pProductID)
        {
            // Writes the alarm section in the order the readers expect: a reserved zero byte, the
            // group count, one serialized AlarmGroup per group, the parameter block for products
            // neither 4020- nor 4030-compatible, then each alarm's own record. The count goes
            // through Convert.ToByte, so more than 255 groups throws OverflowException after the
            // reserved byte and before any group record.
            List<CommonConstants.AlarmGroup> lstAlarmGroup = new List<CommonConstants.AlarmGroup>();
            // This first buffer is replaced by each RawSerialize result below; its size only
            // mirrors the record length the readers use.
            byte[] arr = new byte[Marshal.SizeOf(new CommonConstants.AlarmGroup())];
            // get information about alarm groups
            lstAlarmGroup = GetGroupInformation();

            // write "Reserved byte 1"
            pFilestream.WriteByte(System.Convert.ToByte(0));

            // write no of alarm gropups
            pFilestream.WriteByte(System.Convert.ToByte(lstAlarmGroup.Count));

            // foreach alarm group write alarm group info
            for (int i = 0; i < lstAlarmGroup.Count; i++)
            {
                // The readers consume Marshal.SizeOf(AlarmGroup) bytes per group, so each
                // serialized record has to be that long; GetGroupInformation decides which groups
                // exist and in what order.
                arr = CommonConstants.RawSerialize(lstAlarmGroup[i]);
                pFilestream.Write(arr, 0, arr.Length);
            }

            // The block is written whenever CommonConstants.ProductIdentifier is neither 4020- nor
            // 4030-compatible, while ReadPrizm3AlarmInfo also requires ProjVersion60 or later and
            // ReadPrizm3AlarmInfo_Prizm reads it with no condition. SetAlarmTotalSize applies this
            // same product test when sizing the section.
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) &&
                !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
            {
                // gets or sets LCD flag bytes count.
                byte bytLCDflag = 0;
                // no of bytes required to wirte LCD segment offset
                byte[] arrLCD = new byte[4];
                // to convert alarm parameter string
                // from string to byte[]
                byte[] buff;

                // Language Parameter count
                pFilestream.WriteByte(System.Convert.ToByte(CommonConstants.LanguageIdList.Count));
                // foreach language id write Alarm paramers
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    // write id of language
                    pFilestream.WriteByte(System.Convert.ToByte(i));

                    // initialize unicode encoding object
                    UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
                    // to write alarm parameters for language
                    if (!(i < _almMngrlstAlarmParameters.Count))
                    {
                        // A project language without stored strings gets Y, N, YES and NO, and
                        // that entry is added to the list, so writing can lengthen
                        // _almMngrlstAlarmParameters. Because languages are matched by position,
                        // only missing trailing entries are filled this way.
                        CommonConstants.AlarmParameters objAlarmParam = new CommonConstants.AlarmParameters();

                        objAlarmParam._strY = "Y";
                        objAlarmParam._strN = "N";
                        objAlarmParam._strYes = "YES";
                        objAlarmParam._strNo = "NO";
                        _almMngrlstAlarmParameters.Add(objAlarmParam);
                    }

                    // set number of bytes required to wirte
                    // alarm parameter string
                    bytLCDflag = System.Convert.ToByte(_almMngrlstAlarmParameters[i]._strY.Length * 2);
                    // Write number of bytes required to write
                    // alarm parameter string
                    pFilestream.WriteByte(bytLCDflag);
                    // The array allocated here is discarded at once; GetBytes returns UTF-16
                    // little-endian bytes without a byte-order mark, 2 per character, matching the
                    // length byte just written. For "NO" that is a length byte of 4 and four text
                    // bytes; a string over 127 characters overflows Convert.ToByte on the length.
                    buff = new byte[_almMngrlstAlarmParameters[i]._strY.Length];
                    // convert string to byte[]
                    buff = unicodeEncoding.GetBytes(_almMngrlstAlarmParameters[i]._strY);
                    // write alarm parameter string
                    pFilestream.Write(buff, 0, buff.Length);


                    // Bitmap slots are written as zero placeholders. Their stream positions are
                    // pushed onto CommonConstants.BitMapObjectAddress in write order, so whatever
                    // later fills them depends on this exact sequence.
                    if (CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        // Unlike the readers, the slot count here depends only on pProductID: six
                        // zeroed four-byte slots for IsProductMX257_Based products, three
                        // otherwise, each position recorded before its slot is written.
                        for (int bi = 0; bi < 6; bi++)
                        {
                            // store file position to "CommonConstants.BitMapObjectAddress"
                            // to update LCD segment
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            // write Bit map (LCD segment) offset
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                    else
                    {
                        // Three slots of 4 zero bytes; across the four strings of one language
                        // that adds 4 × 3 × 4 = 48 bytes.
                        for (int bi = 0; bi < 3; bi++)
                        {
                            // store file position to "CommonConstants.BitMapObjectAddress"
                            // to update LCD segment
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            // write Bit map (LCD segment) offset
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }

                    // N string: length byte, UTF-16 text, then its bitmap slots, in the same order
                    // as Y.
                    bytLCDflag = System.Convert.ToByte(_almMngrlstAlarmParameters[i]._strN.Length * 2);
                    pFilestream.WriteByte(bytLCDflag);
                    buff = new byte[_almMngrlstAlarmParameters[i]._strN.Length];
                    buff = unicodeEncoding.GetBytes(_almMngrlstAlarmParameters[i]._strN);
                    pFilestream.Write(buff, 0, buff.Length);


                    // Positions pushed here continue the BitMapObjectAddress sequence started for
                    // this language's Y string.
                    if (CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (int bi = 0; bi < 6; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                    else
                    {
                        for (int bi = 0; bi < 3; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }

                    // YES string, written like the Y and N strings.
                    bytLCDflag = System.Convert.ToByte(_almMngrlstAlarmParameters[i]._strYes.Length * 2);
                    pFilestream.WriteByte(bytLCDflag);
                    buff = new byte[_almMngrlstAlarmParameters[i]._strYes.Length];
                    buff = unicodeEncoding.GetBytes(_almMngrlstAlarmParameters[i]._strYes);
                    pFilestream.Write(buff, 0, buff.Length);


                    // Slot positions for YES; per language the recorded sequence runs Y, N, YES,
                    // NO.
                    if (CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (int bi = 0; bi < 6; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                    else
                    {
                        for (int bi = 0; bi < 3; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }

                    // NO string, the last of the four for this language.
                    bytLCDflag = System.Convert.ToByte(_almMngrlstAlarmParameters[i]._strNo.Length * 2);
                    pFilestream.WriteByte(bytLCDflag);
                    buff = new byte[_almMngrlstAlarmParameters[i]._strNo.Length];
                    buff = unicodeEncoding.GetBytes(_almMngrlstAlarmParameters[i]._strNo);
                    pFilestream.Write(buff, 0, buff.Length);

                    // After the NO slots the next language starts with its id byte, or the
                    // trailing block follows.
                    if (CommonConstants.IsProductMX257_Based(pProductID))
                    {
                        for (int bi = 0; bi < 6; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                    else
                    {
                        for (int bi = 0; bi < 3; bi++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                }
                //Write Date and Time into the XHMI Stream
                buff = null;

                // Trailing slots: one per digit and one per special character, for each LCD flag
                // (6 flags for MX257-based products, 3 otherwise).
                if (CommonConstants.IsProductMX257_Based(pProductID))
                {
                    // Six flags, each with one slot per digit and one per special character; with
                    // 16 entries in the two arrays together that records 6 × 16 = 96 positions.
                    for (int bi = 0; bi < 6; bi++)
                    {
                        for (int y = 0; y < CommonConstants.arrDigits.Length; y++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                        for (int j = 0; j < CommonConstants.arrSpecialCharacters.Length; j++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                }
                else
                {
                    // Three flags with the same per-digit and per-character slots; this has to
                    // stay in step with the readers' trailing loop and with the fixed 16 slots per
                    // flag in SetAlarmParametersTotalSize.
                    for (int bi = 0; bi < 3; bi++)
                    {
                        for (int y = 0; y < CommonConstants.arrDigits.Length; y++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                        for (int j = 0; j < CommonConstants.arrSpecialCharacters.Length; j++)
                        {
                            CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                            pFilestream.Write(arrLCD, 0, 4);
                        }
                    }
                }
            }


            // Alarm records come last and in list order, which is the order and count the readers
            // expect as pTotalAlarms records after the parameter block.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                // write info about  alarm
                _alarmManagerAlarmList[i].WriteAlarmInfo(pFilestream, pProductID);

            }
        }

        #region Alarm Management Methods
/// <summary>
/// This method updates the alarm language list.
/// </summary>
/// <param name="_almMngrLangList"></param>
        public void UpdateAlarmLanguageList(List<CommonConstants.LanguageInformation> _almMngrLangList)
        {
            // Only the current language list changes; the previous id list is kept, so the next
            // GetAlarmInforamtion remaps each alarm's texts from the old language order to the new
            // one. The caller's list is stored by reference, so later changes to it show up here.
            _almMngrLanguageList = _almMngrLangList;
        }

        /// <summary>
        /// This method fill the alarm language list.
        /// </summary>
        /// <param name="_almMgrLangList"></param>
        public void FillAlarmLanguageList(List<CommonConstants.LanguageInformation> _almMgrLangList)
        {
            // The previous id list becomes the ids of the given languages in the same order and
            // that list becomes current, so the next GetAlarmInforamtion keeps texts at their
            // positions instead of remapping them.
            _almMngrPrevLanguageIdList.Clear();
            for (int i = 0; i < _almMgrLangList.Count; i++)
            {
                _almMngrPrevLanguageIdList.Add(_almMgrLangList[i].LanguageId);
            }
            _almMngrLanguageList = _almMgrLangList;
        }

        /// <summary>
        /// This method gets the Alarm Information to display into the Alarm grid.
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.AlarmInfo> GetAlarmInforamtion()
        {
            // Builds one grid row per alarm through FillAlarmInfo, which also rewrites each
            // alarm's texts into the current language order. The previous id list is replaced only
            // after every row is built, because FillAlarmInfo needs the old order for every alarm.
            List<CommonConstants.AlarmInfo> lstAlarmList = new List<CommonConstants.AlarmInfo>();

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                lstAlarmList.Add(FillAlarmInfo(i));
            }

            // From here on the current order counts as the previous one, so two calls in a row
            // leave texts where the first call put them.
            _almMngrPrevLanguageIdList.Clear();

            for (int i = 0; i < _almMngrLanguageList.Count; i++)
            {
                _almMngrPrevLanguageIdList.Add(_almMngrLanguageList[i].LanguageId);
            }

            return lstAlarmList;
        }

        /// <summary>
        /// This method add the alarm.
        /// </summary>
        /// <param name="pobjAlarm"></param>
        /// <returns></returns>
        public AddAlarmTag AddAlarm(CommonConstants.AlarmInfo pobjAlarm)
        {
            // Returns None when the alarm was added, otherwise the first failed check; nothing is
            // added on failure.
            AddAlarmTag addAlarmTag = AddAlarmTag.None;

            // Alarms with ConditionAlarmFlag 0 are checked in a fixed order: an assigned alarm
            // with the same bit number, then the tag used by another group, then a different tag
            // already in the same group. Any other flag value is added without checks.
            if (((pobjAlarm.ConditionAlarmFlag == 0) || (pobjAlarm.ConditionAlarmFlag == 0)) ? true : false)
            {
                if ((IsAlarmAlreadyDefined(pobjAlarm.BitAlarmNumber) == AddAlarmTag.None) ? true : false)
                {
                    if ((IsTagAlreadyUsed(pobjAlarm.GroupNumber, pobjAlarm.TagId) == AddAlarmTag.None) ? true : false)
                    {
                        if ((IsGroupWithDifferentTag(pobjAlarm.GroupNumber, pobjAlarm.TagId) == AddAlarmTag.None) ? true : false)
                        {
                            AddAlarmInfo(pobjAlarm);
                        }
                        else
                        {
                            addAlarmTag = AddAlarmTag.GroupPresent;
                        }
                    }
                    else
                    {
                        addAlarmTag = AddAlarmTag.TagAlreadyAssigned;
                    }
                }
                else
                {
                    addAlarmTag = AddAlarmTag.AlarmPresnt;
                }
            }
            else
            {
                // Conditional alarms skip all checks; AddAlarmInfo appends and raises the dirty
                // flag in both branches.
                AddAlarmInfo(pobjAlarm);
            }

            return addAlarmTag;
        }

        /// <summary>
        /// This method delete the selected alarm.
        /// </summary>
        /// <param name="pSelAlarmId"></param>
        public void DeleteAlarm(uint pSelAlarmId)
        {
            int i;

            // While an import is in progress (importflag set by ReadImportHeader) alarms are
            // matched by BitAlarmNumber, otherwise by AlarmNumber.
            if (!importflag)
            {
                // Matching here is by AlarmNumber; the dirty flag is raised only when something
                // matches, so deleting an unknown id changes nothing.
                for (i = 0; i < _alarmManagerAlarmList.Count; i++)
                {
                    if (((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber == pSelAlarmId)
                    {
                        _alarmManagerAlarmList.Remove(_alarmManagerAlarmList[i]);
                        _alarmManagerDirtyFlag = true;
                    }
                }
            }
            else
            {
                // In import mode the id is compared with BitAlarmNumber, which import fills from
                // the alarm id read from the file.
                for ( i = 0; i < _alarmManagerAlarmList.Count; i++)
                {
                    if (((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber == pSelAlarmId)
                    {
                        _alarmManagerAlarmList.Remove(_alarmManagerAlarmList[i]);
                        _alarmManagerDirtyFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method edit the alarm.
        /// </summary>
        /// <param name="pobjAlarm"></param>
        /// <param name="pSelAlarmId"></param>
        /// <param name="pPrevBitNo"></param>
        /// <returns></returns>
        public AddAlarmTag EditAlarm(CommonConstants.AlarmInfo pobjAlarm, uint pSelAlarmId, int pPrevBitNo, int BtnClick)
        {
            // Returns None when the edit was applied and the first failed check otherwise.
            AddAlarmTag addAlarmTag = AddAlarmTag.None;
            // Raised before validation, so the manager counts as changed even when the edit is
            // rejected below.
            _alarmManagerDirtyFlag = true;

            // Checks run only for bit alarms (ConditionAlarmFlag 0) when BtnClick is 0; any other
            // BtnClick value, or a conditional alarm, goes straight to EditAlarmInfo.
            if (pobjAlarm.ConditionAlarmFlag == 0 && BtnClick == 0)
            {
                // Unlike AddAlarm the tag check comes first here, so an edit failing several
                // checks reports TagAlreadyAssigned.
                if ((IsTagAlreadyUsed(pobjAlarm.GroupNumber, pobjAlarm.TagId) == AddAlarmTag.None) ? true : false)
                {
                    // An alarm keeping its own bit number would find itself as a duplicate, so
                    // pPrevBitNo equal to the new number passes; editing the text of bit alarm 5
                    // with pPrevBitNo 5 passes even though alarm 5 is already assigned.
                    if ((IsAlarmAlreadyDefined(pobjAlarm.BitAlarmNumber) == AddAlarmTag.None) || (pPrevBitNo == pobjAlarm.BitAlarmNumber) ? true : false)
                    {
                        if ((IsGroupWithDifferentTag(pobjAlarm.GroupNumber, pobjAlarm.TagId) == AddAlarmTag.None) ? true : false)
                        {
                            // EditAlarmInfo finds the alarm by pSelAlarmId, its AlarmNumber before
                            // the edit, and overwrites all fields including the number itself.
                            EditAlarmInfo(pobjAlarm, pSelAlarmId);
                            addAlarmTag = AddAlarmTag.None;
                        }
                        else
                        {
                            addAlarmTag = AddAlarmTag.GroupPresent;
                        }
                    }
                    else
                        addAlarmTag = AddAlarmTag.AlarmPresnt;
                }
                else
                    addAlarmTag = AddAlarmTag.TagAlreadyAssigned;

            }
            else
            {
                EditAlarmInfo(pobjAlarm, pSelAlarmId);
                addAlarmTag = AddAlarmTag.None;
            }

            return addAlarmTag;
        }

        /// <summary>
        /// This method gives the group informations.
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.AlarmGroup> GetGroupInformation()
        {
            // Derives one AlarmGroup per group from the alarms themselves, in list order, taking
            // each group's addresses from its first alarm. Bit alarms (flag 0) share one entry per
            // group number, while every conditional alarm adds its own entry even when its number
            // equals an existing group.
            List<CommonConstants.AlarmGroup> _groupList = new List<CommonConstants.AlarmGroup>();
            bool _isAlarmGroupPresent;

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                _isAlarmGroupPresent = true;

                // For example alarms in groups 0, 0 and 1 give two entries; a conditional alarm
                // numbered 1 added to them gives a third entry, also with group number 1.
                if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == 0)
                {
                    for (int j = 0; j < _groupList.Count; j++)
                    {
                        if (((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber == _groupList[j].GroupNumber)
                        {
                            _isAlarmGroupPresent = false;
                            break;
                        }
                    }
                }

                // This result gives both the group count and the group records
                // WritePrizm3AlarmInfo writes, and the group count SetAlarmTotalSize counts.
                if (_isAlarmGroupPresent)
                {
                    CommonConstants.AlarmGroup objAlarmGrp = new CommonConstants.AlarmGroup();

                    objAlarmGrp.GroupNumber = ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber;
                    objAlarmGrp.IndirectAddressTag = ((BitAlarm)_alarmManagerAlarmList[i]).IndirectAddress;
                    objAlarmGrp.DirectAddressTag = ((BitAlarm)_alarmManagerAlarmList[i]).DirectAddress;

                    _groupList.Add(objAlarmGrp);
                }
            }

            return _groupList;
        }

        /// <summary>
        /// This method set the total size of all the allarms.
        /// </summary>
        /// <returns></returns>
        public int SetAlarmTotalSize()
        {
            // Adds up the parts WritePrizm3AlarmInfo writes, in the same order: 2 header bytes,
            // one marshalled AlarmGroup per group, the parameter block when the product has one,
            // and the alarm records. For example 3 groups and no parameter block give 2 + 3 ×
            // SizeOf(AlarmGroup) + GetTotalBitAlarmBytes().
            int iTotalAlarmSize = 0;
            CommonConstants.AlarmGroup objAlarmGrp = new CommonConstants.AlarmGroup();
            
            // for "Reserve Byte 1"
            iTotalAlarmSize++;
            // For no of group, i.e. Reserve byte 2
            iTotalAlarmSize++;

            // GetGroupInformation is recomputed here, so the count agrees with the writer's as
            // long as the list does not change between the two calls.
            int iCnt = GetGroupInformation().Count;

            for (int i = 0; i < iCnt; i++)
            {
                iTotalAlarmSize += Marshal.SizeOf(objAlarmGrp.GetType());
            }

            // Same product test as the writer, on CommonConstants.ProductIdentifier.
            if(!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) &&
                !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
            {
	            iTotalAlarmSize += SetAlarmParametersTotalSize();
            }

            iTotalAlarmSize += GetTotalBitAlarmBytes();

            return iTotalAlarmSize;
        }

        /// <summary>
        /// Size of the Yes/No parameter block. Per language there is 1 id byte and, for each of 4
        /// strings, 1 length byte, 2 bytes per character and 4 bytes per LCD flag. A language
        /// without stored parameters is sized from CommonConstants.arrStrings.
        /// </summary>
        private int SetAlarmParametersTotalSize()
        {
            // Sizes are added in the writer's order and string lengths come from the stored
            // parameters, so the result describes the list as it is at the moment of the call.
            int iTotalAlarmParamSize = 0;
            int iLanguageCount1 = 0;
            int bytLCDFlag = 0;

            // 1 byte to write no of languagues,read during loading.
            iTotalAlarmParamSize++;

            // write alarm parameters info for each language
            for (iLanguageCount1 = 0; iLanguageCount1 < CommonConstants.LanguageIdList.Count; iLanguageCount1++)
            {
                // 1 byte (language id)
                iTotalAlarmParamSize++;

                // Stored strings size each language up to the list's length; a language past it is
                // sized from arrStrings[0] to arrStrings[3].
                if (iLanguageCount1 < _almMngrlstAlarmParameters.Count)
                {
                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // Each string costs 1 length byte plus 2 bytes per character; "YES" is 1 + 6
                    // bytes, then 3 × 4 = 12 slot bytes on a product that is not
                    // IsProductMX257_Based, 19 bytes in all.
                    if ((_almMngrlstAlarmParameters[iLanguageCount1]._strY.Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += _almMngrlstAlarmParameters[iLanguageCount1]._strY.Length * 2;
                    else
                        iTotalAlarmParamSize += (_almMngrlstAlarmParameters[iLanguageCount1]._strY.Length * 2) + 1;

                    // The slot test uses CommonConstants.ProductIdentifier while the writer tests
                    // the pProductID passed to it, so the two counts agree when the caller passes
                    // the current product.
                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // N string, costed like Y: a one-character "N" costs 1 + 2 + 12 = 15 bytes on
                    // a three-flag product.
                    if ((_almMngrlstAlarmParameters[iLanguageCount1]._strN.Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += _almMngrlstAlarmParameters[iLanguageCount1]._strN.Length * 2;
                    else
                        iTotalAlarmParamSize += (_almMngrlstAlarmParameters[iLanguageCount1]._strN.Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // YES string, costed the same way.
                    if ((_almMngrlstAlarmParameters[iLanguageCount1]._strYes.Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += _almMngrlstAlarmParameters[iLanguageCount1]._strYes.Length * 2;
                    else
                        iTotalAlarmParamSize += (_almMngrlstAlarmParameters[iLanguageCount1]._strYes.Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // NO string, after which the language's entry is complete; Y, N, YES and NO on
                    // a three-flag product total 1 + 15 + 15 + 19 + 17 = 67 bytes with the id
                    // byte.
                    if ((_almMngrlstAlarmParameters[iLanguageCount1]._strNo.Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += _almMngrlstAlarmParameters[iLanguageCount1]._strNo.Length * 2;
                    else
                        iTotalAlarmParamSize += (_almMngrlstAlarmParameters[iLanguageCount1]._strNo.Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                }
                else
                {
                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // Languages the list does not cover yet are sized from arrStrings with the
                    // same cost rule as stored strings.
                    if ((CommonConstants.arrStrings[0].Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += CommonConstants.arrStrings[0].Length * 2;
                    else
                        iTotalAlarmParamSize += (CommonConstants.arrStrings[0].Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    if ((CommonConstants.arrStrings[1].Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += CommonConstants.arrStrings[1].Length * 2;
                    else
                        iTotalAlarmParamSize += (CommonConstants.arrStrings[1].Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    if ((CommonConstants.arrStrings[2].Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += CommonConstants.arrStrings[2].Length * 2;
                    else
                        iTotalAlarmParamSize += (CommonConstants.arrStrings[2].Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }

                    // 1 byte to write alarm parameter string
                    iTotalAlarmParamSize++;
                    // arrStrings[3] sizes the fourth string of such a language.
                    if ((CommonConstants.arrStrings[3].Length * 2) % 2 == 0)
                        iTotalAlarmParamSize += CommonConstants.arrStrings[3].Length * 2;
                    else
                        iTotalAlarmParamSize += (CommonConstants.arrStrings[3].Length * 2) + 1;

                    if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                    else
                    {
                        for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                            iTotalAlarmParamSize += 4;//address for the onoff
                    }
                }
            }


            // Counts 16 four-byte slots per LCD flag. This matches the writer only while arrDigits
            // and arrSpecialCharacters together hold 16 entries.
            if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
            {
                // Six flags × 16 slots × 4 bytes = 384 bytes on IsProductMX257_Based products.
                for (bytLCDFlag = 0; bytLCDFlag < 6; bytLCDFlag++)
                {
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                }
            }
            else
            {
                // Three flags × 16 slots × 4 bytes = 192 bytes otherwise.
                for (bytLCDFlag = 0; bytLCDFlag < 3; bytLCDFlag++)
                {
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                    iTotalAlarmParamSize += 4;
                }
            }
            // The total includes the language count byte the writer puts first.
            return iTotalAlarmParamSize;
        }

        /// <summary>
        /// Replaces the parameter list with one entry per project language; each array must have at
        /// least that many elements. The single objAlarmParam is reused for every entry, which is
        /// only safe if AlarmParameters is a value type.
        /// </summary>
        public void SetAlarmParameters(string[] parrstrY,
                                                         string[] parrstrN,
                                                         string[] parrstrYes,
                                                         string[] parrstrNo)
        {
            int iLangNo = 0;
            CommonConstants.AlarmParameters objAlarmParam = new CommonConstants.AlarmParameters();
            // Old entries are discarded first, so the list ends with exactly LanguageIdList.Count
            // entries.
            _almMngrlstAlarmParameters.Clear();

            for (iLangNo = 0; iLangNo < CommonConstants.LanguageIdList.Count; iLangNo++)
            {
                // Each entry takes its LanguageId from the project list at the same position as
                // its strings, so parrstrY[0] belongs to LanguageIdList[0].
                objAlarmParam.LanguageId = CommonConstants.LanguageIdList[iLangNo].LanguageId;
                objAlarmParam._strY = parrstrY[iLangNo];
                objAlarmParam._strN = parrstrN[iLangNo];
                objAlarmParam._strYes = parrstrYes[iLangNo];
                objAlarmParam._strNo = parrstrNo[iLangNo];
                _almMngrlstAlarmParameters.Add(objAlarmParam);
            }
        }
 
        /// <summary>
        /// This method gives the alarm parameters.
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.AlarmParameters> GetAlarmParameters()
        {
            // Returns the live list, so changes made by the caller alter what WritePrizm3AlarmInfo
            // writes and what SetAlarmTotalSize counts.
            return _almMngrlstAlarmParameters;
        }

        /// <summary>
        /// This method gives the total Bit alarm bytes.
        /// </summary>
        /// <returns></returns>
        public int GetTotalBitAlarmBytes()
        {
            // Adds up each alarm record's length from the alarm's own fields; SetAlarmTotalSize
            // uses the result as the last part of the section size.
            int _bitAlarmTotalSize = 0;
            int _insideLoopCount;
            int _noOfLabguges;

            // Alarm No = 1 byte
            // Alarm Number = 2 bytes
            // Group No = 1 bytes
            // No. of Languages = 1 byte

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                // Fixed part per alarm: 1 + 2 + 1 + 1 = 5 bytes, as labelled above.
                _bitAlarmTotalSize += 1;
                _bitAlarmTotalSize += 2;
                _bitAlarmTotalSize += 1;
                _bitAlarmTotalSize += 1;

                // NoOfLanguage drives the text loop, so AlarmText must hold at least that many
                // entries or the indexing below throws.
                _noOfLabguges = ((BitAlarm)_alarmManagerAlarmList[i]).NoOfLanguage;

                for (_insideLoopCount = 0; _insideLoopCount < _noOfLabguges; _insideLoopCount++)
                {
                    // byte[1] = Language ID 
                    // byte[2] = Length of the String
                    _bitAlarmTotalSize += 1;
                    _bitAlarmTotalSize += 1;

                    // A text costs 2 bytes per character; "Alarm1" adds 12 bytes.
                    if (((_alarmManagerAlarmList[i].AlarmText[_insideLoopCount].Length * 2) % 2) == 0)
                        _bitAlarmTotalSize += _alarmManagerAlarmList[i].AlarmText[_insideLoopCount].Length * 2;
                    else
                        _bitAlarmTotalSize = _bitAlarmTotalSize + (_alarmManagerAlarmList[i].AlarmText[_insideLoopCount].Length * 2) + 1;

                    // Together with the extra offsets below, a product with a parameter block
                    // spends 12 bytes of offsets per text, or 24 on an IsProductMX257_Based
                    // product; a 4020- or 4030-compatible product spends 4.
                    _bitAlarmTotalSize += 4;//address for the Bitmapobject postion also

                        // The extra bitmap offsets per text exist only on products with a
                        // parameter block: 2 more, or 5 more for MX257-based products.
                        if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) &&
                            !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
                        {
                            _bitAlarmTotalSize += 4;
                            _bitAlarmTotalSize += 4;
                            if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier))
                            {
                                _bitAlarmTotalSize += 4;
                                _bitAlarmTotalSize += 4;
                                _bitAlarmTotalSize += 4;
                            }
                        }
                }
                // byte[3] = Alarm Attributes
                // byte[4] = Severity 
                // byte[5] = Auto Acknowledge
                // byte[6] = Alarm Condition flag
                _bitAlarmTotalSize += 1;
                // Attribute, severity, auto-ack and condition flag, one byte each.
                _bitAlarmTotalSize += 1;
                _bitAlarmTotalSize += 1;
                _bitAlarmTotalSize += 1;

                // AutoAck 0 or 1 adds the ack tag block of 4 + 6 + 6 bytes; AutoAck 2 means no
                // acknowledge tag.
                if (((BitAlarm)_alarmManagerAlarmList[i]).AutoAck == 0 || ((BitAlarm)_alarmManagerAlarmList[i]).AutoAck == 1)
                {
                    _bitAlarmTotalSize += 4;
                    _bitAlarmTotalSize += 6;
                    _bitAlarmTotalSize += 6;
                }

                // One further byte is counted for every alarm, between the acknowledge block and
                // the conditional fields.
                _bitAlarmTotalSize += 1;

                // Conditional alarms add operator and compare-mode bytes, plus a 2-byte constant
                // or two 6-byte tag addresses.
                if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == 1)
                {
                    _bitAlarmTotalSize += 1;
                    _bitAlarmTotalSize += 1;
                    // A conditional alarm compared with a constant adds 1 + 1 + 2 = 4 bytes; one
                    // compared with a tag adds 1 + 1 + 6 + 6 = 14.
                    if (((BitAlarm)_alarmManagerAlarmList[i]).CompareWith == 0)
                    {
                        _bitAlarmTotalSize += 2;
                    }
                    else
                    {
                        _bitAlarmTotalSize += 6;
                        _bitAlarmTotalSize += 6;
                    }
                }
            }
            // For example a bit alarm with one six-character text and AutoAck 2, on a three-flag
            // product with a parameter block, totals 5 + (2 + 12 + 12) + 4 + 1 = 36 bytes.
            return _bitAlarmTotalSize;
        }
      
        /// <summary>
        /// This method gives the Bit alarm tag list.
        /// </summary>
        /// <returns></returns>
        public List<int> GetBitAlarmTagList()
        {
            // Each tag id appears once, in first-seen order; Contains scans the result for every
            // alarm.
            int _alarmTagId = 0;
            List<int> _alarmTagIdList = new List<int>();

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                _alarmTagId = ((BitAlarm)_alarmManagerAlarmList[i]).TagId;
                if (!_alarmTagIdList.Contains(_alarmTagId))
                {
                    _alarmTagIdList.Add(_alarmTagId);
                }
            }
            return _alarmTagIdList;
        }

        /// <summary>
        /// This method gives the alarm acknowlede tag list.
        /// </summary>
        /// <returns></returns>
        public List<int> GetAlarmAckTagList()
        {
            // Distinct acknowledge tag ids in first-seen order.
            int _alarmTagId = 0;
            List<int> _alarmTagIdList = new List<int>();

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                // Alarms with AutoAck 2 have no acknowledge tag and are left out.
                if (((BitAlarm)_alarmManagerAlarmList[i]).AutoAck != 2)
                {
                    _alarmTagId = ((BitAlarm)_alarmManagerAlarmList[i]).AckTagId;
                    if (!_alarmTagIdList.Contains(_alarmTagId))
                    {
                        _alarmTagIdList.Add(_alarmTagId);
                    }
                }
            }

            return _alarmTagIdList;
        }

        /// <summary>
        /// This method set the tag indirect address.
        /// </summary>
        /// <param name="pbtAddressbytes"></param>
        /// <param name="pTagId"></param>
        public void SetIndirectTagAddress(byte[] pbtAddressbytes, int pTagId)
        {
            // Every alarm on pTagId receives the same array instance, so later changes to the
            // bytes of pbtAddressbytes reach all of them.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).TagId == pTagId)
                {
                    ((BitAlarm)_alarmManagerAlarmList[i]).IndirectAddress = pbtAddressbytes;
                }
            }
        }

        /// <summary>
        /// This method set the tag indirect auto acknowledge address.
        /// </summary>
        /// <param name="pbtAddressbytes"></param>
        /// <param name="pTagId"></param>
        public void SetIndirectAutoAckTagAddress(byte[] pbtAddressbytes, int pTagId)
        {
            // Only alarms that have an acknowledge tag (AutoAck not 2) and use pTagId for it get
            // the address; they share the one array.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).AutoAck != 2)
                    if (((BitAlarm)_alarmManagerAlarmList[i]).AckTagId == pTagId)
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).AutoAckTagInDirectAddress = pbtAddressbytes;
                    }
            }
        }
        
        /// <summary>
        /// Stores the caller's array itself in place of the six-byte default.
        /// </summary>
        public void SetExportBitIndirectAddress(byte[] pbtAddressbytes)
        {
            _exportBitTagInDirectAddress = pbtAddressbytes;
        }

        public void SetExportBitDirectAddress(byte[] pbtAddressbytes)
        {
            _exportBitTagDirectAddress = pbtAddressbytes;
        }

        public void SetExportStatusIndirectAddress(byte[] pbtAddressbytes)
        {
            _exportStatusTagInDirectAddress = pbtAddressbytes;
        }

        public void SetExportStatusDirectAddress(byte[] pbtAddressbytes)
        {
            _exportStatusTagDirectAddress = pbtAddressbytes;
        }
       
        public byte[] GetIndirectExportBitAddress()
        {
            // The new array is replaced immediately, so the caller gets the stored array itself
            // and writing into it changes this manager's export address.
            byte[] arr = new byte[6];

            arr = _exportBitTagInDirectAddress;
            return arr;
        }
        
        public byte[] GetIndirectExportStatusAddress()
        {
            byte[] arr = new byte[6];

            arr = _exportStatusTagInDirectAddress;
            return arr;
        }

        /// <summary>
        /// Same pattern as the indirect getters: the stored array is returned, not a copy.
        /// </summary>
        public byte[] GetDirectExportBitAddress()
        {
            byte[] arr = new byte[6];
            arr = _exportBitTagDirectAddress;
            return arr;
        }

        public byte[] GetDirectExportStatusAddress()
        {
            byte[] arr = new byte[6];
            arr = _exportStatusTagDirectAddress;
            return arr;
        }
        
        /// <summary>
        /// Plain value setters; updateExportAlarmData sets both tag ids and the export flag in one
        /// call.
        /// </summary>
        public void SetExportBitTagID(int pTagID)
        {
            _exportBitTagID = pTagID;
        }

        public void SetExportStatusTagID(int pTagID)
        {
            _exportStatusTagID = pTagID;
        }

        public int GetExportBitTagID()
        {
            return _exportBitTagID;
        }

        public int GetExportStatusTagID()
        {
            return _exportStatusTagID;
        }

        /// <summary>
        /// Plain flag; updateExportAlarmData writes it through this property.
        /// </summary>
        public bool IsExportHistAlarm
        {
            get
            {
                return _IsExportHistAlarm;
            }
            set
            {
                _IsExportHistAlarm = value;
            }
          
        }

        /// <summary>
        /// Sets the export flag and both tag ids together and leaves the four address arrays
        /// untouched.
        /// </summary>
        public void updateExportAlarmData(bool blIsExport, int pBitTagID, int pStatusTagID)
        {
            IsExportHistAlarm = blIsExport;
            _exportBitTagID = pBitTagID;
            _exportStatusTagID = pStatusTagID;
        }

        /// <summary>
        /// Reads the three export values back through ref parameters in the order flag, bit tag,
        /// status tag.
        /// </summary>
        public void GetExportHistAlarmInfo(ref bool pblIsExport, ref int pBitTagID, ref int pRegTagID)
        {
            pblIsExport = _IsExportHistAlarm;
            pBitTagID = _exportBitTagID;
            pRegTagID = _exportStatusTagID;
        }

        /// <summary>
        /// This method set the tag direct address.
        /// </summary>
        /// <param name="pbtAddressbytes"></param>
        /// <param name="pTagId"></param>
        public void SetDirectTagAddress(byte[] pbtAddressbytes, int pTagId)
        {
            // Direct-address counterpart of SetIndirectTagAddress: all alarms on pTagId share the
            // array passed in.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).TagId == pTagId)
                {
                    ((BitAlarm)_alarmManagerAlarmList[i]).DirectAddress = pbtAddressbytes;
                }
            }
        }
  
        /// <summary>
        /// This method gives th indirect address bytes.
        /// </summary>
        /// <param name="pAlarm"></param>
        /// <returns></returns>
        public byte[] GetIndirectAddressBytes(int pAlarm)
        {
            // pAlarm is a list index, not an alarm number; an index outside the list throws
            // ArgumentOutOfRangeException. The alarm's own array is returned, not a copy.
            byte[] arr = new byte[6];
            return arr = ((BitAlarm)_alarmManagerAlarmList[pAlarm]).IndirectAddress;
        }

        /// <summary>
        /// This method gives the indirect auto acknowledgment address bytes.
        /// </summary>
        /// <param name="pAlarm"></param>
        /// <returns></returns>
        public byte[] GetIndirectAutoAckAddressBytes(int pAlarm)
        {
            // Returns the acknowledge indirect address stored on the alarm at list index pAlarm,
            // by reference.
            byte[] arr = new byte[6];
            return arr = ((BitAlarm)_alarmManagerAlarmList[pAlarm]).AutoAckTagInDirectAddress;
        }
  
        /// <summary>
        /// This method set the alarm tag id indire.
        /// </summary>
        /// <param name="pTagId"></param>
        /// <param name="pAlarm"></param>
        public void SetAlarmIndirectTagId(int pTagId, int pAlarm)
        {
            ((BitAlarm)_alarmManagerAlarmList[pAlarm]).TagId = pTagId;

            // A tag id found in CommonConstants._intOldArrayTagID is replaced by the default
            // register tag.
            if (CommonConstants._intOldArrayTagID.Contains(pTagId))
                ((BitAlarm)_alarmManagerAlarmList[pAlarm]).TagId = CommonConstants.DefaultRegTagId;

        }

        /// <summary>
        /// This method set the alarm acknowledge indirect tag id.
        /// </summary>
        /// <param name="pTagId"></param>
        /// <param name="pAlarm"></param>
        public void SetAlarmAutoAckIndirectTagId(int pTagId, int pAlarm)
        {
            ((BitAlarm)_alarmManagerAlarmList[pAlarm]).AckTagId = pTagId;

            // Acknowledge tag ids listed in _intOldArrayTagID are mapped to DefaultRegTagId the
            // same way as the alarm tag.
            if (CommonConstants._intOldArrayTagID.Contains(pTagId))
                ((BitAlarm)_alarmManagerAlarmList[pAlarm]).AckTagId = CommonConstants.DefaultRegTagId;
        }

        /// <summary>
        /// This method gives the total no of alarms.
        /// </summary>
        /// <returns></returns>
        public int GetTotalNoofAlarms()
        {
            // Same value as the NoOfAlarms property.
            return _alarmManagerAlarmList.Count;
        }

        /// <summary>
        /// This method checks whether given ia alarm already present or not.
        /// </summary>
        /// <param name="pBitAlarmNo"></param>
        /// <returns></returns>
        public AddAlarmTag IsAlarmAlreadyDefined(int pBitAlarmNo)
        {
            // Only assigned alarms (IsAlarmAssign 1) count, so an unassigned alarm with the same
            // bit number does not block another; the scan stops at the first match.
            AddAlarmTag _dupAddAlarmTag = AddAlarmTag.None;

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if ((((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber == pBitAlarmNo) && (((BitAlarm)_alarmManagerAlarmList[i]).IsAlarmAssign == 1))
                {
                    _dupAddAlarmTag = AddAlarmTag.AlarmPresnt;
                    break;
                }
            }

            return _dupAddAlarmTag;
        }

        /// <summary>
        /// This method checks whether tag is already used or not.
        /// </summary>
        /// <param name="pGroupNo"></param>
        /// <param name="pTagId"></param>
        /// <returns></returns>
        public AddAlarmTag IsTagAlreadyUsed(int pGroupNo, int pTagId)
        {
           // Looks for the tag in any other group: with alarm type 1 and tag 7 used by group 1,
           // checking group 2 with tag 7 returns TagAlreadyAssigned, while group 1 with tag 7
           // returns None.
           AddAlarmTag addAlarmTag = AddAlarmTag.None;
           CommonConstants.AlarmConfigInfo _objConfigInfo = new CommonConstants.AlarmConfigInfo();
           
           // The configuration is fetched through the event on every call, so a missing subscriber
           // throws here.
           _objConfigInfo = _evtGetAlarmConfigInfo();

            // With alarm type 0 no tag check is made; otherwise a tag may belong to only one
            // group.
            if (_objConfigInfo.almType != 0)
            {
                for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
                {
                    if (((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber != pGroupNo)
                    {
                        if (((BitAlarm)_alarmManagerAlarmList[i]).TagId == pTagId)
                        {
                            addAlarmTag = AddAlarmTag.TagAlreadyAssigned;
                            break;
                        }
                    }
                }
            }
            return addAlarmTag;
        }

        /// <summary>
        /// This method checks whether group with diffrent tag is present.
        /// </summary>
        /// <param name="pGroupNo"></param>
        /// <param name="pTagId"></param>
        /// <returns></returns>
        public AddAlarmTag IsGroupWithDifferentTag(int pGroupNo, int pTagId)
        {
            // Looks for an alarm of the same group with another tag: with alarm type 1 and group 2
            // using tag 7, checking group 2 with tag 9 returns GroupPresent.
            AddAlarmTag addAlarmTag = AddAlarmTag.None;
            CommonConstants.AlarmConfigInfo _objConfigInfo = new CommonConstants.AlarmConfigInfo();

            _objConfigInfo = _evtGetAlarmConfigInfo();

            // With alarm type 0 this check is skipped; otherwise every alarm in a group must use
            // the same tag.
            if (_objConfigInfo.almType != 0)
            {
                for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
                {
                    if (((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber == pGroupNo)
                    {
                        if (((BitAlarm)_alarmManagerAlarmList[i]).TagId != pTagId)
                        {
                            addAlarmTag = AddAlarmTag.GroupPresent;
                            break;
                        }
                    }
                }
            }

            return addAlarmTag;
        }

        /// <summary>
        /// This method replaces the tag for all alarms.
        /// </summary>
        /// <param name="pAlarmInfo"></param>
        /// <param name="pReplace"></param>
        /// <param name="pPrevBitNo"></param>
        public void ReplaceTagForAllAlarms(CommonConstants.AlarmInfo pAlarmInfo, string pReplace, uint pPrevBitNo)
        {
            // Moves every alarm of pAlarmInfo's group onto pAlarmInfo.TagId, then adds or edits
            // the given alarm without the AddAlarm checks. pReplace is trimmed and compared with
            // exactly "Add" and "Edit"; any other value only retags the group, and the retagging
            // loop itself does not raise the dirty flag. For an edit, pPrevBitNo is the
            // AlarmNumber to find.
            bool _isFound = false;
            int _alarmIndex = 0;

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber == pAlarmInfo.GroupNumber)
                {
                    ((BitAlarm)_alarmManagerAlarmList[i]).TagId = pAlarmInfo.TagId;
                    _isFound = true;
                    _alarmIndex = i;
                }
            }

            if (pReplace.Trim() == "Add")
            {
                AddAlarmInfo(pAlarmInfo);
            }

            if (pReplace.Trim() == "Edit")
            {
                EditAlarmInfo(pAlarmInfo, pPrevBitNo);
            }
        }

        /// <summary>
        /// /// This method gives hte tag usage information.
        /// </summary>
        /// <param name="parrTagUsageInfo"></param>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public ArrayList GetTagUsageInformation(ArrayList parrTagUsageInfo,
                                                                      int piTagId)
        {
            // Appends one entry for each alarm whose IsTagUsed reports the tag, with the bit alarm
            // number as entity id and the first language's text as name, and returns the ArrayList
            // it was given. The one objTagInfo is refilled for every match before being added.
            CommonConstants.TagUsageInformation objTagInfo = new CommonConstants.TagUsageInformation();

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (_alarmManagerAlarmList[i].IsTagUsed(piTagId))
                {
                    objTagInfo.iClassIdentification = ClassIdentification.ALARM_CLASS;
                    objTagInfo.iEntityId = System.Convert.ToInt32(((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber);
                    // The first language's text is taken from AlarmText[0], so each matching alarm
                    // needs at least one text.
                    objTagInfo.strEntityName = ((BitAlarm)_alarmManagerAlarmList[i]).AlarmText[0];
                    parrTagUsageInfo.Add(objTagInfo);
                }
            }
            return parrTagUsageInfo;
        }

        /// <summary>
        /// This method checks whether a tag is used in alarm.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public bool IsTagUsedInAlarm(int piTagId)
        {
            // Stops at the first alarm that uses the tag; each alarm decides through IsTagUsed
            // which of its tag references count.
            bool _IsTagUsed = false;

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (_alarmManagerAlarmList[i].IsTagUsed(piTagId))
                {
                    _IsTagUsed = true;
                    break;
                }
            }

            return _IsTagUsed;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a grid row for one alarm and also rewrites that alarm's text array in the current
        /// language order. A text is looked up by language id in the previous order; a new
        /// language, or a null text, becomes "Alarm Text" plus the alarm number.
        /// </summary>
        private CommonConstants.AlarmInfo FillAlarmInfo(int pIndex)
        {
            // Identity fields are copied first; the language loop then also changes the stored
            // alarm, so this method is not read-only.
            CommonConstants.AlarmInfo objInfo = new CommonConstants.AlarmInfo();

            objInfo.IsAlarmAssign = ((BitAlarm)_alarmManagerAlarmList[pIndex]).IsAlarmAssign;
            objInfo.AlarmId = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmID;
            objInfo.AlarmNumber = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmNumber;
            objInfo.GroupNumber = ((BitAlarm)_alarmManagerAlarmList[pIndex]).GroupNumber;
            objInfo.TagId = ((BitAlarm)_alarmManagerAlarmList[pIndex]).TagId;
            objInfo.BitAlarmNumber = ((BitAlarm)_alarmManagerAlarmList[pIndex]).BitAlarmNumber;

            // The row gets one text per current language; Convert.ToByte limits that to 255
            // languages.
            objInfo.NoOfLanguges = System.Convert.ToByte(_almMngrLanguageList.Count);
            objInfo.AlarmText = new string[objInfo.NoOfLanguges];
            objInfo.LanguageIndex = new byte[objInfo.NoOfLanguges];

            // LanguageIndex is 0, 1, 2 and so on, so it records position, not language id.
            for (int i = 0; i < objInfo.NoOfLanguges; i++)
            {
                objInfo.LanguageIndex[i] = System.Convert.ToByte(i);
            }

            // For each current language, j becomes its position in the previous id list and the
            // old text at that position is reused. With previous ids [3, 5] and current ids [5,
            // 7], text 0 comes from old position 1 and text 1 becomes "Alarm Text" plus the alarm
            // number. The alarm then keeps objInfo's arrays themselves, so the row and the alarm
            // share them.
            for (int j = 0, l = 0, i = 0; i < objInfo.NoOfLanguges; i++)
            {
                l = 0;
                j = 0;
                for (; j < _almMngrPrevLanguageIdList.Count; j++)
                {
                    if (_almMngrLanguageList[i].LanguageId == _almMngrPrevLanguageIdList[j])
                    {
                        l = 1;
                        break;
                    }
                }
                if (l == 1)
                {
                    // The old text array is indexed by position in the previous id list, so it
                    // must reach the matched position.
                    if (((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmText[j] != null)
                        objInfo.AlarmText[i] = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmText[j];
                    else
                        objInfo.AlarmText[i] = "Alarm Text" + ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmNumber;
                }
                else
                {
                    objInfo.AlarmText[i] = "Alarm Text" + ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmNumber;
                }
            }

            ((BitAlarm)_alarmManagerAlarmList[pIndex]).NoOfLanguage = objInfo.NoOfLanguges;
            ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmText = new string[((BitAlarm)_alarmManagerAlarmList[pIndex]).NoOfLanguage];
            ((BitAlarm)_alarmManagerAlarmList[pIndex]).LanguageSimulationIndex = new byte[((BitAlarm)_alarmManagerAlarmList[pIndex]).NoOfLanguage];
            ((BitAlarm)_alarmManagerAlarmList[pIndex]).LanguageSimulationIndex = objInfo.LanguageIndex;
            ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmText = objInfo.AlarmText;

            objInfo.AlarmAttribute = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AlarmAttribute;
            objInfo.Severity = ((BitAlarm)_alarmManagerAlarmList[pIndex]).Severity;
            objInfo.Print = ((BitAlarm)_alarmManagerAlarmList[pIndex]).Print;
            objInfo.AutoAck = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AutoAck;

            // Acknowledge fields are copied only for AutoAck 0 or 1; with AutoAck 2 the row keeps
            // the defaults of a new AlarmInfo.
            if (objInfo.AutoAck == 0 || objInfo.AutoAck == 1)
            {
                objInfo.AutoAckTagId = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AckTagId;
                objInfo.AutoAckTagValue = ((BitAlarm)_alarmManagerAlarmList[pIndex]).AutoAckTagValue;
            }

            objInfo.ConditionAlarmFlag = ((BitAlarm)_alarmManagerAlarmList[pIndex]).ConditionAlarmFlag;
            // Conditional fields follow the same split as the size count: CompareWith 0 carries a
            // constant, any other value the compare tag's two addresses.
            if (objInfo.ConditionAlarmFlag == 1)
            {
                objInfo.ConditionalOpretor = ((BitAlarm)_alarmManagerAlarmList[pIndex]).ConditionalOpretor;
                objInfo.CompareWith = ((BitAlarm)_alarmManagerAlarmList[pIndex]).CompareWith;
                if (objInfo.CompareWith == 0)
                {
                    objInfo.CondConstantValue = ((BitAlarm)_alarmManagerAlarmList[pIndex]).CompareWithConstantValue;
                }
                else
                {
                    objInfo.DirectAddressTag = ((BitAlarm)_alarmManagerAlarmList[pIndex]).CompareWithTag_DirectAddress;
                    objInfo.IndirectAddressTag = ((BitAlarm)_alarmManagerAlarmList[pIndex]).CompareWithTag_InDirectAddress;
                }
            }
            return objInfo;
        }

        private void AddAlarmInfo(CommonConstants.AlarmInfo pAddAlarmInfo)
        {
                   // Builds a new BitAlarm from a grid row and appends it without validation; the
                   // duplicate and tag checks live in AddAlarm and EditAlarm.
                   Alarm objAlarm = new BitAlarm();

            ((BitAlarm)objAlarm).IsAlarmAssign = pAddAlarmInfo.IsAlarmAssign;
            ((BitAlarm)objAlarm).AlarmNumber = pAddAlarmInfo.AlarmNumber;
            ((BitAlarm)objAlarm).GroupNumber = pAddAlarmInfo.GroupNumber;
            ((BitAlarm)objAlarm).TagId = pAddAlarmInfo.TagId;
            ((BitAlarm)objAlarm).BitAlarmNumber = pAddAlarmInfo.BitAlarmNumber;
            ((BitAlarm)objAlarm).NoOfLanguage = pAddAlarmInfo.NoOfLanguges;
            ((BitAlarm)objAlarm).LanguageSimulationIndex = pAddAlarmInfo.LanguageIndex;
            // Texts are trimmed and padded with three spaces. If the alarm's text array is shorter
            // than NoOfLanguage the loop throws, and the caller's array is used as given.
            try
            {
                for (int i = 0; i < ((BitAlarm)objAlarm).NoOfLanguage; i++)
                {
                    ((BitAlarm)objAlarm).AlarmText[i] = pAddAlarmInfo.AlarmText[i].Trim();
                    ((BitAlarm)objAlarm).AlarmText[i] = ((BitAlarm)objAlarm).AlarmText[i] + "   ";
                }
            }
            catch
            {
                ((BitAlarm)objAlarm).AlarmText = pAddAlarmInfo.AlarmText;
            }

            // AlarmAttribute is set through the Alarm base type; the remaining fields need the
            // BitAlarm cast.
            objAlarm.AlarmAttribute = pAddAlarmInfo.AlarmAttribute;
            ((BitAlarm)objAlarm).Severity = pAddAlarmInfo.Severity;
            ((BitAlarm)objAlarm).Print = pAddAlarmInfo.Print;
            ((BitAlarm)objAlarm).AutoAck = pAddAlarmInfo.AutoAck;
            // Acknowledge tag and value are taken only for AutoAck 0 or 1, which matches
            // GetAlarmAckTagList leaving out AutoAck 2.
            if (((BitAlarm)objAlarm).AutoAck == 0 ||
                 ((BitAlarm)objAlarm).AutoAck == 1)
            {
                ((BitAlarm)objAlarm).AckTagId = pAddAlarmInfo.AutoAckTagId;
                ((BitAlarm)objAlarm).AutoAckTagValue = pAddAlarmInfo.AutoAckTagValue;
            }

            ((BitAlarm)objAlarm).ConditionAlarmFlag = pAddAlarmInfo.ConditionAlarmFlag;
            if (((BitAlarm)objAlarm).ConditionAlarmFlag == 1)
            {
                ((BitAlarm)objAlarm).ConditionalOpretor = pAddAlarmInfo.ConditionalOpretor;
                ((BitAlarm)objAlarm).CompareWith = pAddAlarmInfo.CompareWith;
                // CompareWith 0 stores the constant and 1 stores both tag addresses; any other
                // value stores neither.
                if (((BitAlarm)objAlarm).CompareWith == 0)
                {
                    ((BitAlarm)objAlarm).CompareWithConstantValue = pAddAlarmInfo.CondConstantValue;
                }

                if (((BitAlarm)objAlarm).CompareWith == 1)
                {
                    ((BitAlarm)objAlarm).CompareWithTag_DirectAddress = pAddAlarmInfo.DirectAddressTag;
                    ((BitAlarm)objAlarm).CompareWithTag_InDirectAddress = pAddAlarmInfo.IndirectAddressTag;
                }
            }

            // New alarms go to the end of the list, which is also their position in the written
            // stream.
            _alarmManagerAlarmList.Add(objAlarm);
            _alarmManagerDirtyFlag = true;
        }

        private void EditAlarmInfo(CommonConstants.AlarmInfo pEditAlarmInfo, uint pSelAlarmId)
        {
            // Edits only the first alarm whose AlarmNumber equals pSelAlarmId; when none matches
            // nothing changes and this method leaves the dirty flag alone.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber == pSelAlarmId)
                {
                    ((BitAlarm)_alarmManagerAlarmList[i]).IsAlarmAssign = pEditAlarmInfo.IsAlarmAssign;
                    ((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber = pEditAlarmInfo.AlarmNumber;
                    ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber = pEditAlarmInfo.GroupNumber;
                    ((BitAlarm)_alarmManagerAlarmList[i]).TagId = pEditAlarmInfo.TagId;
                    ((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber = pEditAlarmInfo.BitAlarmNumber;
                    ((BitAlarm)_alarmManagerAlarmList[i]).NoOfLanguage = pEditAlarmInfo.NoOfLanguges;
                    ((BitAlarm)_alarmManagerAlarmList[i]).LanguageSimulationIndex = pEditAlarmInfo.LanguageIndex;

                    // Texts are trimmed and padded with three spaces as in AddAlarmInfo; if the
                    // stored array is too short, texts already rewritten are lost because the
                    // whole array is replaced by the caller's untrimmed one.
                    try
                    {
                        for (int j = 0; j < pEditAlarmInfo.NoOfLanguges; j++)
                        {
                            ((BitAlarm)_alarmManagerAlarmList[i]).AlarmText[j] = pEditAlarmInfo.AlarmText[j].Trim();
                            ((BitAlarm)_alarmManagerAlarmList[i]).AlarmText[j] = ((BitAlarm)_alarmManagerAlarmList[i]).AlarmText[j] + "   ";
                        }
                    }
                    catch
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).AlarmText = pEditAlarmInfo.AlarmText;
                    }

                    ((BitAlarm)_alarmManagerAlarmList[i]).AlarmAttribute = pEditAlarmInfo.AlarmAttribute;
                    ((BitAlarm)_alarmManagerAlarmList[i]).Severity = pEditAlarmInfo.Severity;
                    ((BitAlarm)_alarmManagerAlarmList[i]).Print = pEditAlarmInfo.Print;
                    ((BitAlarm)_alarmManagerAlarmList[i]).AutoAck = pEditAlarmInfo.AutoAck;
                    // Switching to AutoAck 2 keeps the previous acknowledge tag id and value on
                    // the alarm; GetAlarmAckTagList and the size count skip them for AutoAck 2.
                    if (((BitAlarm)_alarmManagerAlarmList[i]).AutoAck == 0 || ((BitAlarm)_alarmManagerAlarmList[i]).AutoAck == 1)
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).AckTagId = pEditAlarmInfo.AutoAckTagId;
                        ((BitAlarm)_alarmManagerAlarmList[i]).AutoAckTagValue = pEditAlarmInfo.AutoAckTagValue;
                    }

                    ((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag = pEditAlarmInfo.ConditionAlarmFlag;
                    // Likewise a change to ConditionAlarmFlag 0 keeps the old conditional fields
                    // stored on the alarm.
                    if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == 1)
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).ConditionalOpretor = pEditAlarmInfo.ConditionalOpretor;
                        ((BitAlarm)_alarmManagerAlarmList[i]).CompareWith = pEditAlarmInfo.CompareWith;
                        if (((BitAlarm)_alarmManagerAlarmList[i]).CompareWith == 0)
                        {
                            ((BitAlarm)_alarmManagerAlarmList[i]).CompareWithConstantValue = pEditAlarmInfo.CondConstantValue;
                        }

                        if (((BitAlarm)_alarmManagerAlarmList[i]).CompareWith == 1)
                        {
                            ((BitAlarm)_alarmManagerAlarmList[i]).CompareWithTag_DirectAddress = pEditAlarmInfo.DirectAddressTag;
                            ((BitAlarm)_alarmManagerAlarmList[i]).CompareWithTag_InDirectAddress = pEditAlarmInfo.IndirectAddressTag;
                        }
                    }
                    // The loop ends after the first match, so other alarms sharing the number are
                    // not edited.
                    _alarmManagerDirtyFlag = true;
                    break;
                }
            }
        }

        #endregion
        #region Global Variables from AlarmConfig Dialog Box
         
        /// <summary>
        /// Starts false; ReadImportHeader is the only place that sets it, to true.
        /// </summary>
        private bool importflag = false;
        /// <summary>
        /// ReadGlobalProperties maps property names only while this is true.
        /// </summary>
        private bool iGlobalProp = true;

        private byte[] btDirectAddressBytes = new byte[6];
        private byte[] btAckTagDirectAddressBytes = new byte[6];
        /// <summary>
        /// Import scratch values: the acknowledge tag's value and addresses are written here before
        /// being copied into ImportData, so they hold the last imported row's values.
        /// </summary>
        private int _AlarmAutoAckTagValue = -1;        
        private byte[] _AlarmAutoAckTagDirectAddress = new byte[6];
        private byte[] _AlarmAutoAckTagInDirectAddress =new byte[6];

        private byte _CompareWithFlag=0;
        private byte[] _CompareWithTagDirectAddress = new byte[6];
        private byte[] _CompareWithTagInDirectAddress = new byte[6];
        /// <summary>
        /// Header column numbers whose language name differs from the project's, comma-joined;
        /// ReadImportHeader rebuilds it and Import_AlarmProperties reads it for every bit-alarm
        /// row.
        /// </summary>
        private string seqFlag = "";
        /// <summary>
        /// Keeps the language-sequence message to one log line per header.
        /// </summary>
        private int msgFlag = 0;
        #endregion
        #region Global Variables from csv file
        /// <summary>
        /// Compared with the error code the IOException handler in Import_AlarmProperties derives
        /// from the exception message.
        /// </summary>
        private int FileUsedException = 32;
        /// <summary>
        /// One record reused for every imported row: fields a row does not set, such as the
        /// conditional ones on bit-alarm rows, keep the value left by the previous row or import.
        /// </summary>
        CommonConstants.ReadImportAlarmData ImportData = new CommonConstants.ReadImportAlarmData();
        public List<CommonConstants.ReadImportAlarmData> _alarmImportDataList = new List<CommonConstants.ReadImportAlarmData>();
        /// <summary>
        /// Receives the header cells as ReadImportHeader reads them.
        /// </summary>
        CommonConstants.ReadHeader ReadHeader = new CommonConstants.ReadHeader();
        public List<CommonConstants.ReadHeader> _alarmReadHeaderList = new List<CommonConstants.ReadHeader>();
        CommonConstants.AlarmConfigInfo objAlmTYpe = new CommonConstants.AlarmConfigInfo();
        /// <summary>
        /// Current project languages in grid order; FillAlarmInfo sizes every row by this list.
        /// </summary>
        List<CommonConstants.LanguageInformation> _almMngrLanguageList = new List<CommonConstants.LanguageInformation>();
        /// <summary>
        /// Language ids in the order the stored alarm texts are in; FillAlarmInfo looks each
        /// current id up here.
        /// </summary>
        List<int> _almMngrPrevLanguageIdList = new List<int>();
        /// <summary>
        /// Y/N/YES/NO strings per language by position; the loaders, SetAlarmParameters and the
        /// writers fill it.
        /// </summary>
        List<CommonConstants.AlarmParameters> _almMngrlstAlarmParameters= new List<CommonConstants.AlarmParameters>();
        #endregion

        /// <summary>
        /// Maps one "name,value" property line onto a fresh config object. Only the matching field
        /// is set; the others keep their defaults.
        /// </summary>
        public CommonConstants.AlarmConfigInfo ReadGlobalProperties( string[] _StrGlobalProp)
        {
            // The result is a new config object with one field taken from the line, so
            // ["strAlarmType value", "1"] gives almType 1 and leaves the rest at defaults. A value
            // that is not a number from 0 to 255 throws from Convert.ToByte.
            CommonConstants.AlarmConfigInfo objAlarmConfigInfo=new CommonConstants.AlarmConfigInfo();

             if (iGlobalProp)
            {
                if (_StrGlobalProp[0] == CommonConstants.strAlarmType)
                { 
                    objAlarmConfigInfo.almType = Convert.ToByte(_StrGlobalProp[1]);
                }
                if (_StrGlobalProp[0] == CommonConstants.strAlmScanTime)
                {
                    objAlarmConfigInfo.almScanTime = Convert.ToByte(_StrGlobalProp[1]);
                }
                if (_StrGlobalProp[0] == CommonConstants.strAutoAck)
                {
                    objAlarmConfigInfo.almAutoAck = Convert.ToByte(_StrGlobalProp[1]);
                }
            }
            else
            {
                // When global mapping is off the line is not applied and a warning names its first
                // cell instead.
                string[] strTemp = _StrGlobalProp[0].Split(':');
                MessageBox.Show("The text" + _StrGlobalProp[0] + "is changed", CommonConstants.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
             return objAlarmConfigInfo;
        }

        // Reads and validates the header line of the import file
        public int ReadImportHeader( string[] _StrHeader, System.IO.StreamWriter _importAlarmFileHErrWr)
        {
            // Returns 1 when the header is rejected and 0 otherwise; every reason goes to the
            // writer passed in, which shadows the field of the same name.
            importflag = true;
            // Up to nine project language names, with empty strings where the project has fewer.
            string[] strTempLang = new string[9];
            CommonConstants.LanguageInformation objLanguageInfo=new CommonConstants.LanguageInformation();
            List<CommonConstants.LanguageInformation> _lstLangInfo = new List<CommonConstants.LanguageInformation>();
            CommonConstants.AlarmConfigInfo objAlarmConfigInfo=new CommonConstants.AlarmConfigInfo();
            // Project languages come from the host; their count decides where the language columns
            // end.
            _lstLangInfo = _evtGetLanguageNames();
            int i;

            int HdrError = 0;
            for (i = 0; i < 9; i++)
            {
                strTempLang[i] = "";
            }
            // Project language names have '#' turned into ',' here and in the header cells below,
            // so names holding a comma compare equal. At most 9 languages fit strTempLang.
            if (_lstLangInfo.Count > 1)
            {
                for (i = 0; i < _lstLangInfo.Count; i++)
                {
                    strTempLang[i] = _lstLangInfo[i].LanguageName.Replace('#', ',');
                }
            }
            else
            {
                // With a single language its name is used as is, without the '#' to ','
                // replacement.
                strTempLang[0] = _lstLangInfo[0].LanguageName;
            }
  
            for (i = 0; i < _StrHeader.Length; i++)
            {
                // Any empty heading cell, anywhere in the row, rejects the whole header.
                if (_StrHeader[i] == "")
                {
                    _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColBlankHeadingMsg);
                    return 1;
                }
            }

            // Fixed headings are compared exactly, case and spaces included; each mismatch is
            // logged and checking goes on, so the log lists every bad column.
            ReadHeader.IsAlarmAssign = _StrHeader[0];
            if (ReadHeader.IsAlarmAssign != "Alarm Assign")
            {
                _importAlarmFileHErrWr.WriteLine( CommonConstants.strAlmColHeadingMsg+" Column  \"" + _StrHeader[0]+"\" Heading");
                HdrError = 1;              
            }
            ReadHeader.AlarmNumber = _StrHeader[1];
            if (ReadHeader.AlarmNumber != "Alarm No.")
            {

                _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[1] + "\" Heading");
                HdrError = 1;
            }
            ReadHeader.TagName = _StrHeader[2];
            // Each fixed column accepts the heading of either layout: the bit-alarm header or the
            // conditional header, which is shifted by two columns.
            if ( ReadHeader.TagName != "Tag_Bit" && ReadHeader.TagName != "Tag")
          {
              _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[2] + "\" Heading");
              HdrError = 1;          
         }
            ReadHeader.TagAddress = _StrHeader[3];
            if (ReadHeader.TagAddress != "Tag Address")
            {
               _importAlarmFileHErrWr.WriteLine( CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[3] + "\" Heading ");
                HdrError = 1;
            }
            // Column 4 is "Log" in the bit layout and "Conditional Operator" in the conditional
            // one.
            ReadHeader.ConditionalOperator = _StrHeader[4];
            if (ReadHeader.ConditionalOperator != "Conditional Operator" && ReadHeader.ConditionalOperator != "Log")
            {
               _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[4] + "\" Heading");
                HdrError = 1;
            }
            // Column 5 is "Severity" for bit alarms and "Conditional Tag/Value" for conditional
            // ones.
            ReadHeader.Severity = _StrHeader[5];
            if (ReadHeader.Severity != "Conditional Tag/Value" && ReadHeader.Severity != "Severity")
            {
               _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[5] + "\" Heading");
                HdrError = 1;
            }
            // Column 6 is "AcknowledgeTag" for bit alarms and "Log" for conditional ones.
            ReadHeader.AcknowledgeTag = _StrHeader[6];
            if (ReadHeader.AcknowledgeTag != "Log" && ReadHeader.AcknowledgeTag != "AcknowledgeTag")
            {
               _importAlarmFileHErrWr.WriteLine ( CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[6] + "\" Heading");
                HdrError = 1;
            }
            // Column 7 is "Print" for bit alarms and "Severity" for conditional ones.
            ReadHeader.Print = _StrHeader[7];
            if (ReadHeader.Print != "Severity" && ReadHeader.Print != "Print")
            {
               _importAlarmFileHErrWr.WriteLine( CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[7] + "\" Heading");
                HdrError = 1;
            }
            // Column 8 holds the first language name in the bit layout and "AcknowledgeTag" in the
            // conditional one, so a bit-alarm header whose first language differs from the
            // project's is rejected here.
            ReadHeader.History = _StrHeader[8];
            if ( ReadHeader.History != "AcknowledgeTag" && ReadHeader.History != strTempLang[0])
            {
               _importAlarmFileHErrWr.WriteLine( CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[8] + "\" Heading OR " + CommonConstants.strLangErrMsg);
                HdrError = 1;
            }
            // For a bit-alarm header with three project languages LangCnt is 8 + 3 = 11, the index
            // just past the third language column; a conditional header with three languages gives
            // 13.
            int LangCnt = 0;
            // The languages of conditional alarms start two columns later (after the operator and
            // the compare value), at column 10.
            LangCnt = ((_StrHeader[4] == "Conditional Operator") ? 10 : 8) + _lstLangInfo.Count;
            // A non-empty cell just past the project's last language column means the file has
            // more languages than the project.
            if (_StrHeader.Length > LangCnt)
            {
                  if (_StrHeader[LangCnt]!= "")
                  {
                    _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangErrMsg);
                    HdrError = 1;
                 }
           }
            // check the language columns of the import file against the languages of the project.
            // The column numbers of languages that are out of sequence are collected in "seqFlag".

           if (HdrError == 0)
           {
            // The sequence check runs only when the fixed columns passed; a mismatch is logged but
            // does not set HdrError, so the import goes on and bit-alarm rows replace texts in the
            // listed columns.
            if (_lstLangInfo.Count >= 1)
            {
                int count = 0;
                seqFlag = "";
                msgFlag = 0;

                // Language columns start at index 8, so language n (counting from 1) is compared
                // at column 7 + n. Up to nine languages are checked.
                for (count = 1; count <= _lstLangInfo.Count; count++)
                {
                    // Each case turns '#' into ',' in one header cell in place, which changes the
                    // caller's array, and records the column when the name differs. With project
                    // languages A, B, C and header cells A, C, B in columns 8 to 10, seqFlag
                    // becomes ",9,10".
                    switch (count)
                    {
                        case 1:
                            if (_StrHeader.Length > 8)
                            {
                                _StrHeader[8] = _StrHeader[8].Replace('#', ',');
                                if (_StrHeader[8] != "" && strTempLang[0] != "")
                                {
                                    if (_StrHeader[8] != strTempLang[0])
                                    {
                                        // Only column 8 starts seqFlag without a comma; every
                                        // later case prepends one whether seqFlag is empty or not.
                                        seqFlag = Convert.ToString(8);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        case 2:
                            if (_StrHeader.Length > 9)
                            {
                                _StrHeader[9] = _StrHeader[9].Replace('#', ',');
                                if (_StrHeader[9] != "" && strTempLang[1] != "")
                                {
                                    if (_StrHeader[9] != strTempLang[1])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(9);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        case 3:
                            if (_StrHeader.Length > 10)
                            {
                                _StrHeader[10] = _StrHeader[10].Replace('#', ',');
                                if (_StrHeader[10] != "" && strTempLang[2] != "")
                                {
                                    if (_StrHeader[10] != strTempLang[2])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(10);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                          
                                        }
                                    }
                                }
                            }
                            break;
                        case 4:
                            if (_StrHeader.Length > 11)
                            {
                                _StrHeader[11] = _StrHeader[11].Replace('#', ',');
                                if (_StrHeader[11] != "" && strTempLang[3] != "")
                                {
                                    if (_StrHeader[11] != strTempLang[3])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(11);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        case 5:
                            if (_StrHeader.Length > 12)
                            {
                                _StrHeader[12] = _StrHeader[12].Replace('#', ',');
                                if (_StrHeader[12] != "" && strTempLang[4] != "")
                                {
                                    if (_StrHeader[12] != strTempLang[4])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(12);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                             _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        case 6:
                            if (_StrHeader.Length > 13)
                            {
                                _StrHeader[13] = _StrHeader[13].Replace('#', ',');
                                if (_StrHeader[13] != "" && strTempLang[5] != "")
                                {
                                    if (_StrHeader[13] != strTempLang[5])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(13);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                           
                                        }
                                    }
                                }
                            }
                            break;
                        case 7:
                            if (_StrHeader.Length > 14)
                            {
                                _StrHeader[14] = _StrHeader[14].Replace('#', ',');
                                if (_StrHeader[14] != "" && strTempLang[6] != "")
                                {
                                    if (_StrHeader[14] != strTempLang[6])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(14);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                           
                                        }
                                    }
                                }
                            }
                            break;
                        case 8:
                            if (_StrHeader.Length > 15)
                            {
                                _StrHeader[15] = _StrHeader[15].Replace('#', ',');
                                if (_StrHeader[15] != "" && strTempLang[7] != "")
                                {
                                    if (_StrHeader[15] != strTempLang[7])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(15);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                           
                                        }
                                    }
                                }
                            }
                            break;
                        case 9:
                            if (_StrHeader.Length > 16)
                            {
                                _StrHeader[16] = _StrHeader[16].Replace('#', ',');
                                if (_StrHeader[16] != "" && strTempLang[8] != "")
                                {
                                    if (_StrHeader[16] != strTempLang[8])
                                    {
                                        seqFlag = seqFlag + "," + Convert.ToString(16);
                                        if (msgFlag == 0)
                                        {
                                            msgFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strLangSequenceErrMsg);
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                 }
              }
            }
            // objAlarmConfigInfo is a fresh local here, so almType holds its default in this
            // method.
            if (objAlarmConfigInfo.almType == 2)
            {
                ReadHeader.Language1 = _StrHeader[9];
                if (ReadHeader.Language1 != "Print")
                {

                    _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + _StrHeader[9] + "\" Heading");
                }
            }
            // HdrError reflects the blank-cell, fixed-heading and extra-language checks only.
            return HdrError;
        }

        #region Tag Replacement
        public void ReplaceTagID(int OldID, int NewID)
        {
            // Each alarm swaps its own references from OldID to NewID; the export tag ids kept
            // here are not touched.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                _alarmManagerAlarmList[i].ReplaceTagID(OldID, NewID);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Raised by edits and deletions in this class and lowered only through this setter.
        /// </summary>
        public bool DirtyFlag
        {
            set
            {
                _alarmManagerDirtyFlag = value;
            }
            get
            {
                return _alarmManagerDirtyFlag;
            }
        }

        public int NoOfAlarms
        {
            get
            {
                return _alarmManagerAlarmList.Count;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; entries added through it must be BitAlarm objects.
        /// </summary>
        public List<Alarm> AlarmList
        {
            get
            {
                return _alarmManagerAlarmList;
            }
        }
        #endregion
        #region Modified for XML
        //Reading the Alarm
        public void ReadPrizm3AlarmInfoXML(FileStream pFilestream, int pTotalAlarms, short pProductID, DataSet xmlDataSet, byte LanguageCount)
        {
            // Loads alarms from the XML DataSet instead of the binary layout: ConfigInfo must have
            // a row, AlrmInfo holds one row per group with GrpNo, Adjbyte and TgID, AlrmParams one
            // row per language keyed by LangIndx, and each alarm's rows are read by
            // BitAlarm.ReadAlarmInfoXML. The FileStream is only passed on to the alarms.
            byte bitalrmno;
            List<CommonConstants.AlarmGroup> lstAlarmGroup = new List<CommonConstants.AlarmGroup>();
            CommonConstants.AlarmGroup objAlarm = new CommonConstants.AlarmGroup();
            byte[] arr = new byte[Marshal.SizeOf(objAlarm)];            


            // For Loading data.
            DataTable dt_ConfigInfo = xmlDataSet.Tables["ConfigInfo"];
            DataTable dt_AlrmInfo = xmlDataSet.Tables["AlrmInfo"];
            DataTable dt_AlrmParams = xmlDataSet.Tables["AlrmParams"];
            DataRow[] sel_dt_ConfigInfo = dt_ConfigInfo.Select();
            DataRow[] sel_dt_AlrmInfo = dt_AlrmInfo.Select();
            DataRow[] sel_dt_AlrmParams = dt_AlrmParams.Select();

            // With no ConfigInfo row the load is abandoned before any alarm is added.
            if (sel_dt_ConfigInfo.Length <= 0)
            {
                MessageBox.Show("No Alarm defined, or error occured");
                return;
            }
            int NoOfAlarms = Convert.ToInt32(sel_dt_ConfigInfo[0]["bitAlrmCnt"]);

            // for each group read "alarm group" data
            for (int i = 0; i < sel_dt_AlrmInfo.Length; i++)
            {
                CommonConstants.AlarmGroup objAlmGrp = new CommonConstants.AlarmGroup();

                objAlmGrp.GroupNumber = Convert.ToByte(sel_dt_AlrmInfo[i]["GrpNo"]);
                objAlmGrp.adjbyte = Convert.ToByte(sel_dt_AlrmInfo[i]["Adjbyte"]);
                // Each AlrmInfo row becomes a group with fresh six-byte zero addresses, since the
                // XML group rows carry no addresses.
                objAlmGrp.DirectAddressTag = new byte[6];
                objAlmGrp.IndirectAddressTag = new byte[6];
                lstAlarmGroup.Add(objAlmGrp);
            }

            int iNoOfLanguages;
            int Length;
            byte[] aBytLanguage;
            int pos;
            int iCnt;
            int bytLCDflag;
            int z;

            CommonConstants.AlarmParameters objAlarmParam;
            byte[] buff = new byte[4];
            iNoOfLanguages = System.Convert.ToByte(CommonConstants.LanguageIdList.Count);
            // The language count is the number of AlrmParams rows, which replaces the project
            // count read just before.
            iNoOfLanguages = dt_AlrmParams.Rows.Count;
            _almMngrlstAlarmParameters.Clear();

            for (z = 0; z < iNoOfLanguages; z++)
            {
                objAlarmParam = new CommonConstants.AlarmParameters();
                // initialize unicode encoding object
                UnicodeEncoding unicodeEncoding8 = new UnicodeEncoding();
                // get from the table.
                sel_dt_AlrmParams = dt_AlrmParams.Select("LangIndx='" + z.ToString() + "'");

                // The LangIndx filter needs a row for every index from 0 to count - 1; for a
                // missing index the selection is empty and [0] throws IndexOutOfRangeException.
                objAlarmParam._strY = Convert.ToString(sel_dt_AlrmParams[0]["strY"]);
                objAlarmParam._strN = Convert.ToString(sel_dt_AlrmParams[0]["strN"]);
                objAlarmParam._strYes = Convert.ToString(sel_dt_AlrmParams[0]["strYes"]);
                objAlarmParam._strNo = Convert.ToString(sel_dt_AlrmParams[0]["strNo"]);
                _almMngrlstAlarmParameters.Add(objAlarmParam);
            }

            aBytLanguage = null;

            for (int i = 0; i < pTotalAlarms; i++)
            {
                BitAlarm objAlarmNewList = new BitAlarm();
                // NoOfLanguage is set from LanguageCount before the alarm's rows are read, and the
                // row index i selects the alarm.
                objAlarmNewList.NoOfLanguage = LanguageCount;

                objAlarmNewList.ReadAlarmInfoXML(pFilestream, pProductID, xmlDataSet, i);
                _alarmManagerAlarmList.Add(objAlarmNewList);
            }

            // Group numbers are recomputed as in the binary readers, but here each alarm takes its
            // TagId from the group row; with several rows for one group the last one wins, because
            // the loop does not stop at a match.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                if (((BitAlarm)_alarmManagerAlarmList[i]).ConditionAlarmFlag == System.Convert.ToByte(0))
                    bitalrmno = CommonConstants.GetGroupNumber(((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber);
                else
                    bitalrmno = ((BitAlarm)_alarmManagerAlarmList[i]).BitAlarmNumber;

                ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber = bitalrmno;
                for (int j = 0; j < sel_dt_AlrmInfo.Length; j++)
                {
                    if (bitalrmno == Convert.ToByte(sel_dt_AlrmInfo[j]["GrpNo"]))
                    {
                        ((BitAlarm)_alarmManagerAlarmList[i]).TagId = Convert.ToInt32(sel_dt_AlrmInfo[j]["TgID"]);
                    }
                }
            }
        }

        //Write Alarm
        public void WritePrizm3AlarmInfoXML(FileStream pFilestream, short pProductID, string SavePath, DataSet xmlDataSet)
        {
            // Fills the given DataSet's tables from the current state and saves it as XML with
            // schema; rows are added to whatever the tables already hold.
            List<CommonConstants.AlarmGroup> lstAlarmGroup = new List<CommonConstants.AlarmGroup>();
            byte[] arr = new byte[Marshal.SizeOf(new CommonConstants.AlarmGroup())];
            // get information about alarm groups
            lstAlarmGroup = GetGroupInformation();

            string _strXM1Path = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.AlarmInformationXML;
            // The last four characters of SavePath are removed, so for Plant.abc the XML goes into
            // the XProjectData folder under Plant, named by AlarmInformationXML; a path shorter
            // than four characters throws ArgumentOutOfRangeException.
            SavePath = SavePath.Remove(SavePath.Length - 4);
            string myPath4 = "\\" + CommonConstants.XProjectData + "\\";
            SavePath = SavePath + myPath4 + CommonConstants.AlarmInformationXML;
            DataTable dt_AlrmInfo = xmlDataSet.Tables["AlrmInfo"];
            DataTable dt_AlrmParams = xmlDataSet.Tables["AlrmParams"];
            DataTable dt_BitAlrmInfo = xmlDataSet.Tables["BitAlrmInfo"];
            DataTable dt_BitAlrmTxtInfo = xmlDataSet.Tables["BitAlrmTxtInfo"];
            DataRow objrow;
            DataRow objrow2;
            DataRow objrow3 = dt_BitAlrmInfo.NewRow();
            // One AlrmInfo row per group from GetGroupInformation, which ReadPrizm3AlarmInfoXML
            // turns back into group records and tag links.
            for (int i = 0; i < lstAlarmGroup.Count; i++)
            {
                objrow = dt_AlrmInfo.NewRow();
                objrow["GrpNo"] = lstAlarmGroup[i].GroupNumber;
                objrow["Adjbyte"] = lstAlarmGroup[i].adjbyte;
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                int _alarmTagId = 0;
                // A group's TgID is the tag of the first alarm found in that group, or 0 if there
                // is none.
                for (int j = 0; j < _alarmManagerAlarmList.Count; j++)
                {
                    if (((BitAlarm)_alarmManagerAlarmList[j]).GroupNumber == (lstAlarmGroup[i].GroupNumber))
                    {
                        _alarmTagId = ((BitAlarm)_alarmManagerAlarmList[j]).TagId;
                        break;
                    }
                }
                   objrow["TgID"] = _alarmTagId; 
                dt_AlrmInfo.Rows.Add(objrow);
            }
            // AcceptChanges marks the new rows unchanged; WriteXml below writes them either way.
            dt_AlrmInfo.AcceptChanges();
            // The alarm count the reader takes from ConfigInfo.
            DataRow objConfigRow = xmlDataSet.Tables["ConfigInfo"].NewRow();
            objConfigRow["bitAlrmCnt"] = _alarmManagerAlarmList.Count;
            xmlDataSet.Tables["ConfigInfo"].Rows.Add(objConfigRow);
            // to write alarm parameters for language; the reader reads one row per language.
            for (int i = 0; i < Math.Max(1, CommonConstants.LanguageIdList.Count); i++)
            {
                objrow2 = dt_AlrmParams.NewRow();
                objrow2["LangIndx"] = i;
                if (!(i < _almMngrlstAlarmParameters.Count))
                {
                    CommonConstants.AlarmParameters objAlarmParam = new CommonConstants.AlarmParameters();
                    objAlarmParam._strY = "Y";
                    objAlarmParam._strN = "N";
                    objAlarmParam._strYes = "YES";
                    objAlarmParam._strNo = "NO";
                    _almMngrlstAlarmParameters.Add(objAlarmParam);
                }
                objrow2["strY"] = _almMngrlstAlarmParameters[i]._strY;
                objrow2["strN"] = _almMngrlstAlarmParameters[i]._strN;
                objrow2["strYes"] = _almMngrlstAlarmParameters[i]._strYes;
                objrow2["strNo"] = _almMngrlstAlarmParameters[i]._strNo;
                dt_AlrmParams.Rows.Add(objrow2);
            }
            dt_AlrmParams.AcceptChanges();
            // Each alarm adds its own rows through WriteAlarmInfoXML before the file is written.
            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                // write info about  alarm
                _alarmManagerAlarmList[i].WriteAlarmInfoXML(pFilestream, pProductID,xmlDataSet);
            }
           
            //Writing here (with the schema, so that empty tables are read back too).
            xmlDataSet.WriteXml(SavePath, XmlWriteMode.WriteSchema);
        }
        #endregion

        #region Application Conversion
        /// <summary>
        /// Adapts the alarm list when a project moves to another model. Alarms on deleted tags are
        /// removed: per group for 16-word alarms, or the whole list for consecutive alarms when the
        /// first alarm's tag is deleted. Non-zero groups are dropped for 4020, 4030 and FP3035
        /// compatible targets. An acknowledge on a deleted tag is cleared to AutoAck 2. Each
        /// removal is written to the conversion log.
        /// </summary>
        public void ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, int pAlarmType, List<int> lstConvertAppTagId)
        {
            // These local lists only make each log line appear once per group or alarm; they are
            // cleared in finally and do not outlive the call.
            List<int> lstUnsupportedGroups = new List<int>();
            List<int> lstAckRemovedAlarms = new List<int>();
            List<int> lstDeletedGroups = new List<int>();
            bool isAckRemovedForAll = false;
            string strTagName = "";
            int destModelNo = prodConvrtPreferences.destination.ModelNo;
            // An exception anywhere in the conversion is swallowed; removals made before it stay
            // in place and nothing further is logged.
            try
            {
                if (CommonConstants.IsAlarmSupportedByDestinationModel(destModelNo))
                {
                    // pAlarmType is compared with the AlarmType values converted to byte; types
                    // other than the two handled here skip tag-based removal.
                    if (pAlarmType == Convert.ToByte(AlarmType.Words_16))
                    {
                        for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
                        {
                            // Any alarm on a deleted tag is removed, and its group is logged the
                            // first time one of its alarms goes.
                            if (lstConvertAppTagId.Contains(((BitAlarm)_alarmManagerAlarmList[i]).TagId))
                            {
                                if (!lstDeletedGroups.Contains(((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber))
                                {
                                    lstDeletedGroups.Add(((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber);
                                    strTagName = CommonConstants.Conversion_GetTagNameFromTagID(((BitAlarm)_alarmManagerAlarmList[i]).TagId);
                                    CommonConstants.ConversionLog("Alarm GroupNumber:" + ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber + " is deleted due to deletion of assigned tag '" + strTagName + "'");
                                }
                                _alarmManagerAlarmList.Remove(_alarmManagerAlarmList[i]);
                                // Setting i to -1 restarts the scan after a removal so that no
                                // element is skipped by the shifted indices.
                                i = -1;
                            }
                        }
                    }
                    else if (pAlarmType == Convert.ToByte(AlarmType.Consicutive_Words_16))
                    {
                        // For consecutive alarms only the first alarm's tag is checked, and a hit
                        // clears the entire list.
                        if (_alarmManagerAlarmList.Count > 0)
                        {
                            if (lstConvertAppTagId.Contains(((BitAlarm)_alarmManagerAlarmList[0]).TagId))
                            {
                                strTagName = CommonConstants.Conversion_GetTagNameFromTagID(((BitAlarm)_alarmManagerAlarmList[0]).TagId);
                                CommonConstants.ConversionLog("Consecutive alarm list is cleared due to deletion of assigned tag '" + strTagName + "'");
                                _alarmManagerAlarmList.Clear();
                            }
                        }
                    }

                    if (_alarmManagerAlarmList.Count > 0)
                    {
                        if (CommonConstants.IsProductCompatibleWith4020(destModelNo) ||
                            CommonConstants.IsProductCompatibleWith4030(destModelNo) ||
                            CommonConstants.IsProductCompatibleWithFP3035(destModelNo))
                        {
                            // For these targets every alarm outside group 0 is removed; group 0
                            // alarms stay.
                            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
                            {
                                if (((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber != 0)
                                {
                                    if (!lstUnsupportedGroups.Contains(((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber))
                                    {
                                        lstUnsupportedGroups.Add(((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber);
                                        CommonConstants.ConversionLog("Alarm GroupNumber: " + ((BitAlarm)_alarmManagerAlarmList[i]).GroupNumber + " is deleted as destination model does not support 16 Word alarms.");
                                    }
                                    _alarmManagerAlarmList.Remove(_alarmManagerAlarmList[i]);
                                    i = -1;
                                }
                            }
                        }
                    }

                    if (_alarmManagerAlarmList.Count > 0)
                    {
                        isAckRemovedForAll = false;
                        for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
                        {
                            // Alarms whose acknowledge tag was deleted lose the acknowledge:
                            // AutoAck becomes 2 and AckTagId 0, the state GetAlarmAckTagList and
                            // the size count treat as having no acknowledge tag.
                            if (((BitAlarm)_alarmManagerAlarmList[i]).AckTagId != 0 &&
                                lstConvertAppTagId.Contains(((BitAlarm)_alarmManagerAlarmList[i]).AckTagId))
                            {
                                // With global auto-ack (AutoAck 0) a single log line covers every
                                // alarm; otherwise one line is logged per alarm number.
                                if (((BitAlarm)_alarmManagerAlarmList[i]).AutoAck == 0 && !isAckRemovedForAll)
                                {
                                    isAckRemovedForAll = true;
                                    strTagName = CommonConstants.Conversion_GetTagNameFromTagID(((BitAlarm)_alarmManagerAlarmList[i]).AckTagId);
                                    CommonConstants.ConversionLog("Acknowledgment of all alarm numbers is removed due to deletion of tag '" + strTagName + "'");
                                }
                                // Once the global line has been logged, no per-alarm lines follow
                                // for the rest of this pass.
                                if (!lstAckRemovedAlarms.Contains((int)((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber) && !isAckRemovedForAll)
                                {
                                    lstAckRemovedAlarms.Add((int)((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber);
                                    strTagName = CommonConstants.Conversion_GetTagNameFromTagID(((BitAlarm)_alarmManagerAlarmList[i]).AckTagId);
                                    CommonConstants.ConversionLog("Acknowledgment of AlarmNumber: " + ((BitAlarm)_alarmManagerAlarmList[i]).AlarmNumber + " is removed due to deletion of tag '" + strTagName + "'");
                                }
                                ((BitAlarm)_alarmManagerAlarmList[i]).AutoAck = 2;
                                ((BitAlarm)_alarmManagerAlarmList[i]).AckTagId = 0;
                            }
                        }
                        isAckRemovedForAll = false;
                    }
                }
                else
                {
                    CommonConstants.ConversionLog("Destination product does not support alarm");
                    _alarmManagerAlarmList.Clear();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lstDeletedGroups.Clear();
                lstAckRemovedAlarms.Clear();
                lstUnsupportedGroups.Clear();
                isAckRemovedForAll = false;
            }
        }
        #endregion

        #region  ExductedFilesToExcel
        /// <summary>
        /// The first line gives the column names; every later line is one row, split on ','. A row
        /// with more cells than there are columns throws.
        /// </summary>
        private static System.Data.DataTable ConvertListToDataTable(string[] list)
        {
            //Separate Each Row in the List
            System.Data.DataTable dataTable = new System.Data.DataTable();

            // Null entries, such as the unused tail of ReadExcel's array, are skipped. Columns are
            // added by name, so two equal headings, for example two languages with the same name,
            // throw DuplicateNameException.
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] != null)
                {
                    // Cells are split on ',' only, so a text containing a comma shifts every cell
                    // after it.
                    string[] rows = list[i].Split(','); //create an array
                    //For Each String In rows
                    if (i == 0)
                    {
                        for (int j = 0; j < rows.Length; j++)
                        {
                            //Add Columns
                            dataTable.Columns.Add(rows[j]);
                        }
                    }
                    else
                    {
                        // A row shorter than the heading leaves its trailing cells empty.
                        DataRow dr = dataTable.NewRow();

                        for (int j = 0; j < rows.Length; j++)
                        {
                            //Add Values
                            dr[j] = rows[j].ToString();
                        }

                        dataTable.Rows.Add(dr);
                    }
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Writes the global info lines from row 1, then the table, then the abbreviation lines
        /// below the last row. Column names go to row 9 when the second data row reaches row 10, so
        /// the heading only lands above the data when GlobalInfo has 8 lines.
        /// </summary>
        private void ExportFiletoExcelusingDatatable(string strExportFileName, string[] GlobalInfo, System.Data.DataTable dtable, string[] AbbrEndData)
        {
            Excel.Application oexcel;
            Excel.Workbook oworkbook;
            Excel.Worksheet oSheet;
            Excel.Range otrange;
            try
            {
                string xlspath;
                xlspath = strExportFileName;
                // Without Excel installed the constructor fails; the user is told and nothing is
                // written.
                try
                {
                    //Start Excel and get Application object.
                    oexcel =new Excel.Application();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("MS Excel is must to generate .xlsx file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Alerts are off, so SaveAs replaces an existing file without asking.
                oexcel.Visible = false;
                oexcel.DisplayAlerts = false;
                //Get a new workbook.
                oworkbook = oexcel.Workbooks.Add(System.Reflection.Missing.Value);
                //Get the first iteam 
                oSheet = (Excel.Worksheet)oworkbook.ActiveSheet;
                oSheet.Name = "Alarm";

                int i = 0;
                //Add Heding for Alarm export
                for (i = 0; i < GlobalInfo.Length; i++)
                {
                    // Excel cells are 1-based, so GlobalInfo[0] lands in row 1, column A.
                    oSheet.Cells[i + 1, 1] = GlobalInfo[i].ToString();
                }

                //Add table headers going cell by cell.
                i++;
                // With the eight lines Export_AlarmProperties passes, i is 9 here and row 10 is
                // cleared; the first table row then lands in row 10 and the column names go into
                // row 9.
                oSheet.Cells[i + 1, 1] = "";

                foreach (System.Data.DataRow row in dtable.Rows)
                {
                    i++;
                    for (int j = 1; j <= dtable.Columns.Count; j++)
                    {
                        // The heading is written while i is 10, one cell per column, and each time
                        // the whole sheet's font is set to black.
                        if (i == 10)
                        {
                            oSheet.Cells[9, j] = dtable.Columns[j - 1].ColumnName;
                            oSheet.Cells.Font.Color = System.Drawing.Color.Black;
                        }

                        oSheet.Cells[i, j] = row[j - 1].ToString();
                    }
                }

                // Autofit covers rows 1 to i, from the global lines through the last table row.
                otrange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[i, dtable.Columns.Count]];
                otrange.EntireColumn.AutoFit();

                //Add table Abbravation going cell by cell.
                for (int k = 0; k < AbbrEndData.Length; k++)
                {
                    // Abbreviation lines start on the row after the last table row;
                    // Export_AlarmProperties passes none.
                    oSheet.Cells[i + 1, 1] = AbbrEndData[k].ToString();
                    i++;
                }
                //Save this data as a file.
                oworkbook.SaveAs(xlspath, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        Excel.XlSaveAsAccessMode.xlNoChange,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value);
              // Success is reported before the workbook is closed; a failure in Close or Quit is
              // logged by the catch below after the message has been shown.
              MessageBox.Show("Alarm Export done successfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //Close Excel.
               oworkbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                oexcel.Quit();
               
            }
            catch (Exception ex)
            {
                // Any COM or save failure is logged instead of thrown, so the caller cannot tell
                // whether the file was written.
                ExceptionLogger.Operationslog(ex);
            }
            finally
            {
                oSheet = null;
                otrange = null;
                oworkbook = null;
            }
        }
        #endregion
        #region ReadExcel
        /// <summary>
        /// Returns the first sheet as comma-joined lines, one per used row, in an array of 300;
        /// unused entries stay null. Empty cells are skipped rather than kept as empty fields, so
        /// later values shift left, and a row with an empty first cell starts at its next value.
        /// </summary>
        public string[] ReadExcel(string fileName)
        {
            string[] strTemp = new string[300];
            try
            {
                Excel.Application oexcel;
                oexcel = new Excel.Application();
                if (oexcel != null)
                {
                    // The workbook is opened read-only through the third argument.
                    Excel.Workbook oworkbook = oexcel.Workbooks.Open(fileName, 0, true, 5,"", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Excel.Worksheet osheet = (Excel.Worksheet)oworkbook.Sheets[1];

                    // Row and column counts come from the sheet's used range, and cells are read
                    // from row 1, column 1 up to those counts.
                    Excel.Range range = osheet.UsedRange;
                    int rc = range.Rows.Count;
                    int cc = range.Columns.Count;
                    for (int i = 1; i <= rc; i++)
                    {
                        string s = "";
                        for (int j = 1; j <= cc; j++)
                        {
                            string strCell = "";
                            // Each cell is read through get_Value and converted with ToString, so
                            // numbers come back in their .NET string form.
                            Excel.Range tmp = osheet.Cells[i, j] as Excel.Range;
                            if (tmp.get_Value(System.Reflection.Missing.Value) != null)
                                strCell = tmp.get_Value(System.Reflection.Missing.Value).ToString();
                            else
                                strCell = "";

                            // Cells (empty, 5, empty, T) give ",5,T": an empty first cell leaves s
                            // empty and the next value is appended after a comma. Import treats a
                            // line whose first field is empty as the end of the alarm rows.
                            if ((j == 1) && (strCell != ""))
                            {
                                s = strCell;
                            }
                                
                            else if ((j != 1) && (strCell != ""))
                            {
                                s = s + "," + strCell;
                            }
                            
                        }

                        // Row i goes to entry i - 1; a sheet with more than 300 used rows throws
                        // at row 301, the catch logs it and the 300 lines read so far are
                        // returned.
                        strTemp[i - 1] = s;
                    }

                    oworkbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    oexcel.Quit();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.Operationslog(ex);
            }
            return strTemp;
        }
        #endregion
        #region Export

        /// <summary>
        /// Writes the alarm list in the layout Import_AlarmProperties reads back: a title, a blank
        /// line, a second title, the alarm type, the buffer-full action (with its error message
        /// when the action is 2) and the auto-acknowledge setting, a blank line, the property
        /// title, the column heading and one line per alarm. A .csv file is written as text in
        /// the code page the import reads; a .xls or .xlsx file goes through Excel.
        /// </summary>
        public void Export_AlarmProperties(string strFilePath)
        {
            // Both events are read once; the configured alarm type chooses the bit or conditional
            // layout for the heading and every row.
            CommonConstants.AlarmConfigInfo objAlarmConfigInfo = _evtGetAlarmConfigInfo();
            List<CommonConstants.LanguageInformation> lstLanguageInfo = _evtGetLanguageNames();
            bool blConditional = objAlarmConfigInfo.almType == 2;
            // Indexed by ConditionalOpretor, so codes 0 to 5 become the texts the import maps
            // back; a code above 5 throws IndexOutOfRangeException.
            string[] strConditionalOperator = { "<", ">", "<=", ">=", "'==", "!=" };
            // Indexed by AlarmAttribute 0 to 2, mirroring the import's No, Yes_1 and Yes_2
            // mapping.
            string[] strAttribute = { "No", "Yes_1", "Yes_2" };

            // Action 2 with error text E gives strAlmActionTxt,2,strAlmErrMsg,E, the four cells
            // the import reads as temp[0] to temp[3].
            string strAction = CommonConstants.strAlmActionTxt + "," + objAlarmConfigInfo.almActIfBufferFull;
            if (objAlarmConfigInfo.almActIfBufferFull == 2)
                strAction = strAction + "," + CommonConstants.strAlmErrMsg + "," + objAlarmConfigInfo.almErrText;
            // Eight lines that meet the import's preamble rules: title, blank, non-blank title,
            // type, action, auto-ack, blank, property title.
            string[] strGlobalInfo = { "Alarms", "", "Global Properties",
                                       CommonConstants.strAlmType + "," + objAlarmConfigInfo.almType,
                                       strAction,
                                       CommonConstants.strAutoAck + "," + objAlarmConfigInfo.almAutoAck,
                                       "", CommonConstants.strAlmProp };

            // Bit alarms: assign, number, tag_bit, address, log, severity, ack tag, print, texts.
            // Conditional alarms put the operator and the compare value after the address.
            List<string> lstLines = new List<string>();
            string strHeading = CommonConstants.strIsAlmAssign + ",Alarm No.," + (blConditional ? "Tag" : "Tag_Bit") + ",Tag Address,"
                + (blConditional ? "Conditional Operator,Conditional Tag/Value," : "") + "Log,Severity,AcknowledgeTag,Print";
            // Language names are written as stored, so the language columns follow the host's
            // language order.
            for (int i = 0; i < lstLanguageInfo.Count; i++)
                strHeading = strHeading + "," + lstLanguageInfo[i].LanguageName;
            lstLines.Add(strHeading);

            for (int i = 0; i < _alarmManagerAlarmList.Count; i++)
            {
                BitAlarm objAlarm = (BitAlarm)_alarmManagerAlarmList[i];
                // The row follows the heading: each Append adds one comma-separated cell.
                string strTagName = _evtGetTagName(objAlarm.TagId);
                StringBuilder sbLine = new StringBuilder();
                // Only IsAlarmAssign 1 is written as Yes; the import turns Yes back into 1 and No
                // into 0.
                sbLine.Append(objAlarm.IsAlarmAssign == 1 ? "Yes" : "No");
                // For alarm 20 on tag Pump the next cell is Pump_4, because 20 % 16 = 4.
                sbLine.Append("," + objAlarm.AlarmNumber);
                // The import drops what follows the last '_' of a bit alarm's tag.
                sbLine.Append("," + (blConditional ? strTagName : strTagName + "_" + (objAlarm.AlarmNumber % 16)));
                // The address cell is for reading only; the import never reads column 3.
                sbLine.Append("," + _evtGetTagAddress(objAlarm.TagId));
                if (blConditional)
                {
                    sbLine.Append("," + strConditionalOperator[objAlarm.ConditionalOpretor]);
                    if (objAlarm.CompareWith == 0)
                        sbLine.Append("," + objAlarm.CompareWithConstantValue);
                    else
                    {
                        // The compare tag is kept only as its direct address: port, node address,
                        // tag address and bit, as the ladder instructions decode it.
                        byte[] btAddress = objAlarm.CompareWithTag_DirectAddress;
                        int iNodeId = _evtGetNodeID(CommonConstants.MAKEWORD(btAddress[1], btAddress[2]), btAddress[0]);
                        // A node lookup result of -1 skips the tag lookup, and -1 is then handed
                        // to the name and address lookups as the tag id.
                        int iCompareTagId = (iNodeId == -1) ? -1 : _evtGetDirectAddressTagID(iNodeId, CommonConstants.MAKEWORD(btAddress[3], btAddress[4]), btAddress[5]);
                        // The cell is TagName-Address; the import keeps only the part before the
                        // first '-', so it returns the same tag only when the name has no '-'.
                        sbLine.Append("," + _evtGetTagName(iCompareTagId) + "-" + _evtGetTagAddress(iCompareTagId));
                    }
                }
                // Attribute, severity, acknowledge and print follow in the order the import reads
                // columns 4 to 7, or 6 to 9 for conditional alarms.
                sbLine.Append("," + strAttribute[objAlarm.AlarmAttribute]);
                sbLine.Append("," + objAlarm.Severity);
                // AutoAck 2 is written as No; any other value writes the acknowledge tag's name,
                // and the import rebuilds AutoAck from the global setting.
                sbLine.Append("," + (objAlarm.AutoAck == 2 ? "No" : _evtGetTagName(objAlarm.AckTagId)));
                sbLine.Append("," + objAlarm.Print);
                for (int j = 0; j < lstLanguageInfo.Count; j++)
                {
                    // Missing or null texts become "Alarm Text" plus the alarm number. Stored
                    // texts carry the three trailing spaces AddAlarmInfo added; the import trims
                    // them.
                    string strText = (j < objAlarm.AlarmText.Length) ? objAlarm.AlarmText[j] : null;
                    sbLine.Append("," + (strText ?? "Alarm Text" + objAlarm.AlarmNumber));
                }
                lstLines.Add(sbLine.ToString());
            }

            string strExpFileType = Path.GetExtension(strFilePath).ToLower();
            // The extension is lower-cased first, so .XLS and .Xlsx also go to Excel; anything
            // else is written as text.
            if (strExpFileType == ".xls" || strExpFileType == ".xlsx")
            {
                ExportFiletoExcelusingDatatable(strFilePath, strGlobalInfo, ConvertListToDataTable(lstLines.ToArray()), new string[0]);
            }
            else
            {
                // Code page 1250, the one Import_AlarmProperties reads .csv files with; an
                // existing file is overwritten.
                using (StreamWriter objWriter = new StreamWriter(strFilePath, false, Encoding.GetEncoding(1250)))
                {
                    foreach (string strLine in strGlobalInfo)
                        objWriter.WriteLine(strLine);
                    foreach (string strLine in lstLines)
                        objWriter.WriteLine(strLine);
                }
            }
        }
        #endregion
        # region Import
       
        /// <summary>
        /// Imports an alarm list from a CSV or Excel file and replaces the current list only if no
        /// error was found; every problem goes to the import log file. The file is read as a fixed
        /// sequence of logical lines counted by LanguageFlag. Line 1 is a title, line 2 must be
        /// blank, line 3 is non-blank, and lines 4, 5 and 6 hold alarm type, buffer-full action and
        /// auto-ack. Line 7 must be blank, line 8 is the property title, line 9 is the column
        /// header, and every line from 10 on is one alarm.
        /// </summary>
        public void Import_AlarmProperties(string strFilePath)
        {
            bool _FileExist = false;
            string _strSrt = " ";
            string _line;
            bool isEntireOfLine = true;
            int ErrFlag = 0;
            string[] _StrLine = new string[9]; 
            try
            {
                // The result is used only after the reader is created; for .csv input a missing
                // file already throws FileNotFoundException, an IOException, which the IOException
                // handler logs.
                _FileExist = System.IO.File.Exists(strFilePath);
            
                List<CommonConstants.AlarmInfo> _lstAlarmList = new List<CommonConstants.AlarmInfo>();
                List<CommonConstants.LanguageInformation> _objLanguageInfo = new List<CommonConstants.LanguageInformation>();
                CommonConstants.AlarmConfigInfo objAlarmConfigInfo = new CommonConstants.AlarmConfigInfo();
            
               // Project languages are fetched here and again when the header line is reached.
               _objLanguageInfo = _evtGetLanguageNames();        
               System.IO.StreamReader Alarms = null;
                string[] StrAlaramLine = new string[300];
                bool bDone = false;

                string strExpFileType = System.IO.Path.GetExtension(strFilePath);
                // The extension test is case-sensitive except for the two .csv spellings; .xls and
                // .xlsx must be lower-case.
                if (strExpFileType.CompareTo(".csv") == 0 || strExpFileType.CompareTo(".CSV") == 0)
                {
                    System.Text.Encoding cp1250Encoding = System.Text.Encoding.GetEncoding(1250);
                   Alarms = new System.IO.StreamReader(strFilePath, cp1250Encoding);
                   // An empty .csv file makes bDone true, which shows the empty-file warning below
                   // instead of parsing.
                   bDone = Alarms.EndOfStream;
                }
                else
                {
                    if (strExpFileType.CompareTo(".xls") == 0 || strExpFileType.CompareTo(".xlsx") == 0)
                    {
                    
                        // Excel input is read in full up front; the scan below only walks to the
                        // first null entry and leaves bDone false.
                        StrAlaramLine = ReadExcel(strFilePath);
                        for (int i = 0; i <= StrAlaramLine.Length; i++)
                        {
                            string strTemp = StrAlaramLine[i];
                            if ((strTemp != null))
                            {
                                bDone = false;
                            }
                            else
                            {
                                break;
                            }
                
                        }
                    }
                }
                if (_FileExist)
                {
                    if (bDone)
                    {
                        // strExpFileMsg is shown with the path and parsing is skipped.
                        MessageBox.Show(CommonConstants.strExpFileMsg + strFilePath, CommonConstants.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        try
                        {
                            int j = 0;
                            // Logical line counter: 1 to 9 for the preamble, 10 and above for
                            // alarm rows; continue skips the increment at the bottom of the loop.
                            int LanguageFlag = 1;
                            // 100 marks a setting not read yet; each is compared with the project
                            // configuration right after its own line, so a line that fails to
                            // parse stops reading before that comparison.
                            byte AlmType = 100;
                            byte AlmAction = 100;
                            byte AlmAutoAck = 100;
                            // The log file is recreated for each import, so it holds only this
                            // import's messages.
                            _importAlarmFileHErrWr = new System.IO.StreamWriter(CommonConstants.strImportAlarmLogErrFile, false);
                            // A blank line hit with "continue" does not advance LanguageFlag, so
                            // blank lines before lines 1, 3, 4, 5, 6, 8, 9 and the first alarm row
                            // are skipped rather than counted. Only lines 2 and 7 must actually be
                            // blank.
                            while (!bDone)
                            {
                                if (strExpFileType.CompareTo(".csv") == 0 || strExpFileType.CompareTo(".CSV") == 0)
                                {
                                    _line = Alarms.ReadLine();
                                    // The end of the file ends the rows, as the null entry does
                                    // for Excel input.
                                    if (_line == null)
                                    {
                                        bDone = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    // For Excel input the lines come from ReadExcel, whose array
                                    // ends at the first null entry; that null ends the loop here.
                                    _line = StrAlaramLine[j];
                                    if (_line == null)
                                    {
                                        bDone = true;
                                        break;
                                    }
                                    j++;
                                }

                                string[] _StrHeader = new string[256];
                                string[] temp = new string[256];
                                // A fresh row object per line, with room for nine language texts
                                // and indexes.
                                CommonConstants.AlarmInfo objarmimportext = new CommonConstants.AlarmInfo();
                                objarmimportext.AlarmText = new string[9];
                                objarmimportext.LanguageIndex = new byte[9];
                                // ImportData's language indexes start empty on every line,
                                // although its other fields carry over.
                                ImportData.LanguageIndex = new byte[9];                
                                // Quotes are dropped before splitting. A line is split on ';' if
                                // it holds any ';', otherwise on ','. One stray ';' inside a
                                // comma-separated row therefore changes how that whole row is
                                // split.
                                _line = _line.Replace("\"", "");
                                if (_line.Contains(";"))
                                {
                                    temp = _line.Split(';');
                                }
                                else
                                {
                                    temp = _line.Split(',');
                                }

                                switch (LanguageFlag)
                                {
                                    case 1:
                                        // Any text is accepted as the title.
                                        if (isBlankLine(_line)) continue;
                                        break;
                                    case 2:
                                        // A non-blank second line raises ErrFlag and, being part
                                        // of the preamble, stops reading right after the switch.
                                        if (!isBlankLine(_line))
                                        {
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");
                                            ErrFlag = 1;
                                        }
                                        
                                        break;
                                    case 3:
                                        if (isBlankLine(_line)) continue;
                                        break;
                                    case 4:
                                        if (isBlankLine(_line))continue;
                                        
                                        // In a .csv file a line without a separator has no
                                        // temp[1]; the IndexOutOfRangeException reaches the catch
                                        // below, which logs it and sets ErrFlag.
                                        if (temp[0] == CommonConstants.strAlmType)
                                        {
                                            if (temp[1] == "")
                                            {
                                                ErrFlag = 1;
                                                 _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");
                                                break;
                                            }
                                            byte intBitValue;
                                             // The value must parse as a byte and lie from 0 to 2:
                                             // "3" is logged as out of range and "x" as not a
                                             // number, both with the same message.
                                             if (Byte.TryParse(temp[1] ,out intBitValue))
                                             {
                                            AlmType = Convert.ToByte(temp[1]);
                                            if (AlmType < 0 || AlmType > 2)
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm type value should be either 0,1 or 2.");
                                            }
                                            }
                                            else
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm type value should be either 0,1 or 2.");
                                            }
                                        }
                                        else
                                        {
                                            ErrFlag = 1;
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");

                                        }
                                        break;
                                    case 5:
                                        if (isBlankLine(_line)) continue;
                                        // Any byte value is accepted here; the comparison with the
                                        // project's buffer-full action comes after the switch.
                                        if (temp[0] == CommonConstants.strAlmActionTxt)
                                        {
                                            if (temp[1] == "")
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm action value can be either 0 or 1");
                                                break;
                                            }

                                            Byte intBitValueFull;
                                            if (Byte.TryParse(temp[1], out intBitValueFull))
                                            {
                                                AlmAction = Convert.ToByte(temp[1]);
                                                // Action 2 may carry an error text in temp[3] after
                                                // strAlmErrMsg in temp[2]; a text longer than 40
                                                // characters is ignored without an error.
                                                if (AlmAction == 2)
                                                {
                                                    if (temp[2] == CommonConstants.strAlmErrMsg)
                                                    {
                                                        string strValue = temp[3];
                                                        if (strValue.Length <= 40)
                                                        {
                                                          objAlarmConfigInfo.almErrText=strValue;
                                                        }
                                                    }
                                                }
                                                }
                                            else
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm action value can be either 0 or 1");
                                            }
                                        }
                                        else
                                        {
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");
                                            ErrFlag = 1;
                                        }
                                        break;
                                    case 6:
                                        if (isBlankLine(_line)) continue;
                                        // The auto-ack value is only parsed here; whether it
                                        // equals the project setting is checked after the switch.
                                        if (temp[0] == CommonConstants.strAutoAck)
                                        {
                                            if (temp[1] == "")
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm auto ack value can be either 0 or 1");
                                                break;
                                            }
                                            Byte intBitValuefUllAck;
                                             if (Byte.TryParse(temp[1] ,out intBitValuefUllAck))
                                             { 
                                            AlmAutoAck = Convert.ToByte(temp[1]);
                                                }
                                            else
                                            {
                                                ErrFlag = 1;
                                                _importAlarmFileHErrWr.WriteLine("Alarm auto ack value can be either 0 or 1");
                                            }
                                        }
                                        else
                                        {
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File.");
                                            ErrFlag = 1;
                                        }
                                        break;
                                    case 7:
                                        // A non-blank seventh line stops reading the same way as a
                                        // non-blank second one.
                                        if (!isBlankLine(_line))
                                        {
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");
                                            ErrFlag = 1;
                                        }
                                        
                                        break;
                                    case 8:

                                        if (isBlankLine(_line)) continue;
                                        // Only the first cell is compared with
                                        // CommonConstants.strAlmProp; further cells are ignored.
                                        if (temp[0] != CommonConstants.strAlmProp)
                                        {
                                            _importAlarmFileHErrWr.WriteLine("Invalid Alarm Import File");
                                            ErrFlag = 1;
                                        }
                                        break;
                                    case 9:
                                        if (isBlankLine(_line)) continue;
                                        // The first cell must be strIsAlmAssign; ReadImportHeader
                                        // then checks the remaining headings and rebuilds seqFlag
                                        // for the rows that follow.
                                        if (temp[0] != "")
                                        {
                                            if (temp[0] == CommonConstants.strIsAlmAssign)
                                            {
                                                _objLanguageInfo = _evtGetLanguageNames();
                                                int inti = 0;
                                                inti = ReadImportHeader(temp, _importAlarmFileHErrWr);
                                                if (inti == 1)
                                                {
                                                    ErrFlag = 1;
                                                }
                                           }
                                            else
                                            {
                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColHeadingMsg + " Column \"" + temp[0] + "\" Heading");

                                                ErrFlag = 1;
                                            }
                                        }
                                        else
                                        {
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmColBlankHeadingMsg);
                                            ErrFlag = 1;
                                        }
                                        break;
                                }
                                // Any error in the preamble (lines 1 to 9) stops reading at once.
                                // Errors in alarm rows are logged and reading goes on, so the log
                                // lists every bad row.
                                if (ErrFlag == 1 && LanguageFlag <= 9)
                                {
                                     break;
                                }
                                if (LanguageFlag > 9)
                                {
                                    // Blank lines right after the header are skipped; a later line
                                    // whose first cell is empty, such as ",,," or an empty line,
                                    // ends the data below.
                                    if (LanguageFlag == 10 && isBlankLine(_line))
                                    { 
                                        continue;
                                    }
                                    else
                                    {
                                        // An alarm row whose first cell is empty ends the data
                                        // section; later lines are not read.
                                        if (!IsNumeric(temp[0]) && temp[0] == "")
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // The assign cell accepts No/NO/no/0 as 0 and
                                            // Yes/YES/yes/1 as 1. Any other value shows a warning
                                            // and the row is skipped without setting ErrFlag.
                                            if (temp[0] == "No" || temp[0] == "NO" || temp[0] == "no" || temp[0] == "0" ||
                                                temp[0] == "Yes" || temp[0] == "YES" || temp[0] == "yes" || temp[0] == "1")
                                            {
                                                int DAddValue = 0;
                                                if (temp[0] == "No" || temp[0] == "NO" || temp[0] == "no" || temp[0] == "0")
                                                    DAddValue = 0;
                                                else if (temp[0] == "Yes" || temp[0] == "YES" || temp[0] == "yes" || temp[0] == "1")
                                                    DAddValue = 1;
                                                ImportData.IsAlarmAssign =Convert.ToByte(DAddValue);
                                                Byte intBitValueA;
                                                // The alarm number must parse as a byte, 0 to 255,
                                                // otherwise the row is logged as an ID error.
                                                if (Byte.TryParse(temp[1], out intBitValueA))
                                                { 
                                                    // The byte check above already limits the id to 0 to
                                                    // 255, so this conversion succeeds.
                                                    UInt32 DAddValue1 = Convert.ToUInt32(temp[1]);
                                                    if (DAddValue1 >= 0)
                                                    {
                                                        ImportData.AlarmID = DAddValue1;
                                                        int iTagBitPosn = -1;
                                                        // For bit alarm types the tag cell carries the bit
                                                        // number after the last '_'; for example "Motor_3"
                                                        // is looked up as "Motor". Conditional alarms (type
                                                        // 2) use the cell as it stands.
                                                        if (AlmType != 2)
                                                        {
                                                            iTagBitPosn = temp[2].LastIndexOf('_');
                                                        }
                                                        string strTemp = string.Empty;
                                                        if (iTagBitPosn != -1)
                                                            strTemp = temp[2].Remove(iTagBitPosn); // Removing 'bit Number appended to tag'.
                                                        else strTemp = temp[2];

                                                        // The tag part is looked up by name; -1 means no
                                                        // such tag.
                                                        int _alarmTagID = _evtGetTagId(strTemp);
                                                        if (_alarmTagID != -1)
                                                        {
                                                            string strNewTag = "";
                                                            strNewTag = _evtGetTagName(_alarmTagID);

                                                            // Checking tag name with the available tagname. if it matches then TagID is assigned.
                                                            if (strNewTag == strTemp)
                                                            {
                                                                ImportData.TagId = _alarmTagID;
                                                            }
                                                            else
                                                            {
                                                                if (temp[2] == "") _importAlarmFileHErrWr.WriteLine(CommonConstants.strTagBitPresent + CommonConstants.strAlm + DAddValue1);
                                                                else _importAlarmFileHErrWr.WriteLine(temp[2] + " " + CommonConstants.strTagBitPresent + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Unknown tags are logged with the alarm number and
                                                            // raise ErrFlag; the row is still staged, but the
                                                            // import will not be applied.
                                                            if (ImportData.TagName == null || ImportData.TagName == "") _importAlarmFileHErrWr.WriteLine(CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                            else _importAlarmFileHErrWr.WriteLine(ImportData.TagName + " " + CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                            ErrFlag = 1;
                                                        }
                                                        int _alarmConditionOP;

                                                        // Column layout for bit alarms: 4 attribute, 5
                                                        // severity, 6 ack tag, 7 print, and 8 onward the
                                                        // alarm texts per language. Conditional alarms
                                                        // insert operator and compare value at 4 and 5,
                                                        // which moves the rest two columns right.
                                                        if (objAlarmConfigInfo.almType == 0 || objAlarmConfigInfo.almType == 1)
                                                        {
                                                            // This branch is chosen by the project's alarm type,
                                                            // not by anything in the row, and it leaves
                                                            // ImportData's conditional fields as earlier rows or
                                                            // imports left them.
                                                            _alarmConditionOP = 0;
                                                            // Attribute text maps "No" to 0, "Yes_1" to 1 and
                                                            // "Yes_2" to 2. Any other text is an error.
                                                            if (temp[4] == "No" || temp[4] == "Yes_1" || temp[4] == "Yes_2")
                                                            {

                                                                switch (temp[4])
                                                                {
                                                                    case "No": _alarmConditionOP = 0; break;
                                                                    case "Yes_1": _alarmConditionOP = 1; break;
                                                                    case "Yes_2": _alarmConditionOP = 2; break;
                                                                }
                                                                ImportData.AlarmAttribute = Convert.ToByte(_alarmConditionOP);
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strLogMsg + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            int intval;
                                                            // IsNumeric accepts what int.Parse accepts, so " 5"
                                                            // passes and "5.0" does not.
                                                            if (IsNumeric(temp[5]))
                                                            {
                                                                intval = Convert.ToInt32(temp[5]);
                                                                // Severity must be an integer from 0 to 9. Out of
                                                                // range or non-numeric values log an error and store
                                                                // 0.
                                                                if (intval >= 0 && intval <= 9)
                                                                {
                                                                    ImportData.Severity = Convert.ToByte(temp[5]);
                                                                }
                                                                else
                                                                {
                                                                    ErrFlag = 1;
                                                                    ImportData.Severity = 0;
                                                                    _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmSeverityErr + ImportData.AlarmID);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ErrFlag = 1;
                                                                ImportData.Severity = 0;
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmSeverityErr + ImportData.AlarmID);
                                                            }
                                                            // "No" in the ack column means no acknowledge tag
                                                            // and is stored as AutoAck 2. Any other text is a
                                                            // tag name, and its AutoAck (0 or 1) follows the
                                                            // global auto-ack setting from line 6.
                                                            if (temp[6] != "No")
                                                            {
                                                                // Any cell other than No is treated as the
                                                                // acknowledge tag's name.
                                                                ImportData.AutoAckTag = temp[6];
                                                                int intAutoAckIsChecked;
                                                                intAutoAckIsChecked = _evtGetTagId( ImportData.AutoAckTag);
                                                                ImportData.AutoAckTagId = intAutoAckIsChecked;
                                                                if (intAutoAckIsChecked != -1)
                                                                {
                                                                    // For a known tag its current value and its direct
                                                                    // address, built from the node's com value and
                                                                    // address through the events, are stored on the row.
                                                                    _AlarmAutoAckTagValue = _evtGetTagValue(intAutoAckIsChecked);

                                                                    int _nodeID = _evtGetNodeIDFromTagID(intAutoAckIsChecked);
                                                                    int _nodeCom = _evtGetNodeCom(_nodeID);
                                                                    int _nodeAddress = _evtGetNodeAddress(_nodeID);
                                                                    _AlarmAutoAckTagDirectAddress = _evtGetTagDirectAddressBytesFromTagId( intAutoAckIsChecked, _nodeCom, _nodeAddress, _nodeID);
                                                                    ImportData.AutoAckTagValue = _AlarmAutoAckTagValue;
                                                                    ImportData.DirectAddressAutoAckTag = _AlarmAutoAckTagDirectAddress;
                                                                    ImportData.IndirectAddressAutoAckTag = _AlarmAutoAckTagInDirectAddress;
                                                                 }
                                                                else
                                                                {
                                                                    if (ImportData.AutoAckTag == "") _importAlarmFileHErrWr.WriteLine(CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                                    else _importAlarmFileHErrWr.WriteLine(ImportData.AutoAckTag + " " + CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                                    ErrFlag = 1;
                                                                }
                                                                // With global auto-ack 0 the alarm gets AutoAck 0;
                                                                // any other global value gives 1.
                                                                if(AlmAutoAck==0)
                                                                    ImportData.AutoAck=0;
                                                                else
                                                                    ImportData.AutoAck=1;
                                                            }
                                                            else
                                                            {
                                                                ImportData.AutoAck = 2;
                                                            }

                                                            // Print must be exactly "0" or "1".
                                                            if (temp[7] == "0" || temp[7] == "1")
                                                            {
                                                                ImportData.Print = Convert.ToByte(temp[7]);
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmPrintMsg + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            ImportData.AlarmText = new string[9];
                                                            // Cells from column 8 on are language texts; how
                                                            // many are read depends on where the first empty
                                                            // cell is.
                                                            int sizeIndex = temp.Length;
                                                            int sizeSequenceIndex;
                                                            sizeSequenceIndex = 0;
                                                            string[] tempseq = new string[9];
                                                            // seqFlag holds the header column numbers whose
                                                            // language name did not match the project, for
                                                            // example "8,10" or ",9". Empty parts from a leading
                                                            // comma are skipped below. A text in a listed column
                                                            // is replaced with "AlarmText" plus the alarm
                                                            // number.
                                                            tempseq = seqFlag.Split(',');
                                                            int i;

                                                            // Language texts are read until the first empty
                                                            // cell, so a gap in the middle drops every language
                                                            // after it.
                                                            for (i = 8; i < sizeIndex; i++)
                                                            {
                                                                sizeSequenceIndex = 0;
                                                                if (temp[i] != "")
                                                                {
                                                                    temp[i] = temp[i].Trim();
                                                                    int texSize = temp[i].Length;
                                                                    // Texts longer than 40 characters are cut to the
                                                                    // first 40 and logged; the row is still accepted.
                                                                    if (texSize <= 40)
                                                                    {
                                                                        int temp1;
                                                                        for (temp1 = 0; temp1 < tempseq.Length; temp1++)
                                                                        {
                                                                            if (tempseq[temp1] != "")
                                                                            {
                                                                                // seqFlag ",9,10" splits into "", "9" and "10"; a
                                                                                // text in column 9 then becomes "AlarmText" plus the
                                                                                // alarm number, written without the space
                                                                                // FillAlarmInfo uses.
                                                                                if (i == Convert.ToInt16(tempseq[temp1]))
                                                                                {
                                                                                    sizeSequenceIndex = 1;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        if (sizeSequenceIndex != 1)
                                                                            ImportData.AlarmText[i - 8] = temp[i];
                                                                        else
                                                                            ImportData.AlarmText[i - 8] = "AlarmText" + DAddValue1;
                                                                    }
                                                                    else
                                                                    {
                                                                        // The first 40 characters are kept and the cut is
                                                                        // logged; the text is still replaced if its column
                                                                        // is out of sequence.
                                                                        ImportData.AlarmText[i - 8] = temp[i].Substring(0, 40);
                                                                        int temp1;
                                                                        for (temp1 = 0; temp1 < tempseq.Length; temp1++)
                                                                        {
                                                                            if (tempseq[temp1] != "")
                                                                            {
                                                                                if (i == Convert.ToInt16(tempseq[temp1]))
                                                                                {
                                                                                    sizeSequenceIndex = 1;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        if (sizeSequenceIndex == 1)
                                                                            ImportData.AlarmText[i - 8] = "AlarmText" + DAddValue1;
                                                                        _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmTextErr + ImportData.AlarmID);
                                                                    }
                                                                    // NoOfLanguages is the project's language count, not
                                                                    // the number of texts found on the row.
                                                                    ImportData.NoOfLanguages = Convert.ToByte(_objLanguageInfo.Count);
                                                                }
                                                                else
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            ImportData.NoOfLanguages = Convert.ToByte(_objLanguageInfo.Count);
                                                        }
                                                        else if (objAlarmConfigInfo.almType == 2)
                                                        {
                                                            // This branch sets ConditionAlarmFlag to 1 on
                                                            // ImportData, and the value stays there for later
                                                            // rows of the same import.
                                                            ImportData.ConditionAlarmFlag = 1;
                                                            // Operators map < to 0, > to 1, <= to 2, >= to 3,
                                                            // '== to 4 and != to 5. The leading quote on '== is
                                                            // required as written.
                                                            if (temp[4] == "<" || temp[4] == ">" || temp[4] == "<=" || temp[4] == ">=" || temp[4] == "'==" || temp[4] == "!=")
                                                            {
                                                                switch (temp[4])
                                                                {
                                                                    case "<": _AlarmCondOpr = 0; break;
                                                                    case ">": _AlarmCondOpr = 1; break;
                                                                    case "<=": _AlarmCondOpr = 2; break;
                                                                    case ">=": _AlarmCondOpr = 3; break;
                                                                    case "'==": _AlarmCondOpr = 4; break;
                                                                    case "!=": _AlarmCondOpr = 5; break;
                                                                }
                                                                ImportData.ConditionalOperator = _AlarmCondOpr;
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmCondOperatorMsg + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            // A numeric compare value is a constant and must fit
                                                            // in a ushort, 0 to 65535. Anything else is read as
                                                            // "TagName-suffix"; only the part before the first
                                                            // '-' is looked up, and a '-' must be present.
                                                            if (temp[5] != "")
                                                            {
                                                                if (IsNumeric(temp[5]))
                                                                {
                                                                    ImportData.CompareWith = 0;
                                                                    ushort tempConstantValue = 0;
                                                                    // "70000" and "-5" pass IsNumeric but fail the
                                                                    // ushort parse, so they are logged as invalid.
                                                                    if (ushort.TryParse(temp[5], out tempConstantValue))
                                                                    {
                                                                        ImportData.CondConstantValue = Convert.ToUInt16(temp[5]);
                                                                    }
                                                                    else
                                                                    {
                                                                        _importAlarmFileHErrWr.WriteLine("Conditional Tag/Value should be valid" + CommonConstants.strAlm + DAddValue1);
                                                                        ErrFlag = 1;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ImportData.CompareWith = 1;
                                                                   string[] strTag;
                                                                    strTag = new string[1];
                                                                    
                                                                    ImportData.CondConstantValue = 0;

                                                                    // The cell is split on '-' and the first part
                                                                    // becomes the tag name; its direct address is built
                                                                    // from its node and its indirect address comes from
                                                                    // the host.
                                                                    strTag =temp[5].Split('-');
                                                                    temp[5] = "";
                        
                                                                    temp[5]= strTag[0];
                                                                    string strtag3 = strTag[1];

                                                                    int intCompareTagID;
                                                                    intCompareTagID = _evtGetTagId(temp[5]);
                                                                    if (intCompareTagID != -1)
                                                                    {
                                                                        // Unlike the acknowledge tag, the compare tag's
                                                                        // indirect address is fetched through
                                                                        // GetTagIndirectAddressBytes.
                                                                        int _nodeID = _evtGetNodeIDFromTagID(intCompareTagID);
                                                                        _CompareWithTagInDirectAddress = _evtGetTagIndirectAddressBytes(intCompareTagID, _nodeID);
                                                                        int _nodeCom = _evtGetNodeCom(_nodeID);
                                                                        int _nodeAddress = _evtGetNodeAddress(_nodeID);
                                                                        _CompareWithTagDirectAddress = _evtGetTagDirectAddressBytesFromTagId( intCompareTagID, _nodeCom, _nodeAddress, _nodeID);
                                                                        ImportData.DirectAddressTag = _CompareWithTagDirectAddress;
                                                                        ImportData.IndirectAddressTag = _CompareWithTagInDirectAddress;
                                                                    }
                                                                    else
                                                                    {
                                                                        _importAlarmFileHErrWr.WriteLine(temp[5] + " " + CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                                        ErrFlag = 1;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine("Conditional Tag/Value should be valid" + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            
                                                            _alarmConditionOP = 0;
                                                            // Attribute is in column 6 for conditional rows,
                                                            // with the same No, Yes_1 and Yes_2 mapping.
                                                            if(temp[6]=="No"||temp[6]=="Yes_1" || temp[6]=="Yes_2")
                                           
                                                            {
                                                                switch (temp[6])
                                                                {
                                                                    case "No": _alarmConditionOP = 0; break;
                                                                    case "Yes_1": _alarmConditionOP = 1; break;
                                                                    case "Yes_2": _alarmConditionOP = 2; break;
                                                                }
                                                                ImportData.AlarmAttribute = Convert.ToByte(_alarmConditionOP);
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strLogMsg + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            int inteVal;
                                                            // Severity is in column 7 here, with the same 0 to 9
                                                            // rule.
                                                            if (IsNumeric(temp[7]))
                                                            {
                                                                inteVal = Convert.ToInt32(temp[7]);
                                                                if (inteVal >= 0 && inteVal <= 9)
                                                                {
                                                                    ImportData.Severity =  Convert.ToByte(temp[7]);
                                                                }
                                                                else
                                                                {
                                                                    ErrFlag = 1;
                                                                    ImportData.Severity = 0;
                                                                    _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmSeverityErr + ImportData.AlarmID);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ErrFlag = 1;
                                                                ImportData.Severity = 0;
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmSeverityErr + ImportData.AlarmID);
                                                            }

                                                            // Column 8 holds the acknowledge tag or No, handled
                                                            // as for bit alarms.
                                                            if (temp[8] != "No")
                                                            {
                                                                ImportData.AutoAckTag = temp[8];
                                                                int intAutoAckIsChecked;
                                                                intAutoAckIsChecked = _evtGetTagId(ImportData.AutoAckTag);
                                                                ImportData.AutoAckTagId = intAutoAckIsChecked;
                                                                if (intAutoAckIsChecked != -1)
                                                                {
                                                                    _AlarmAutoAckTagValue = _evtGetTagValue(intAutoAckIsChecked);
                                                                    int _nodeID = _evtGetNodeIDFromTagID(intAutoAckIsChecked);
                                                                    int _nodeCom = _evtGetNodeCom(_nodeID);
                                                                    int _nodeAddress = _evtGetNodeAddress(_nodeID);
                                                                    _AlarmAutoAckTagDirectAddress = _evtGetTagDirectAddressBytesFromTagId(intAutoAckIsChecked, _nodeCom, Convert.ToInt16(_nodeAddress), _nodeID);
                                                                    ImportData.AutoAckTagValue = _AlarmAutoAckTagValue;
                                                                    ImportData.DirectAddressAutoAckTag = _AlarmAutoAckTagDirectAddress;
                                                                    ImportData.IndirectAddressAutoAckTag = _AlarmAutoAckTagInDirectAddress;

                                                                }
                                                                else
                                                                {
                                                                    _importAlarmFileHErrWr.WriteLine(ImportData.AutoAckTag + " " + CommonConstants.strTagPresent + CommonConstants.strAlm + DAddValue1);
                                                                    ErrFlag = 1;
                                                                }
                                                                if(AlmAutoAck==0)
                                                                    ImportData.AutoAck=0;
                                                                else
                                                                    ImportData.AutoAck=1;

                                                            }
                                                            else ImportData.AutoAck = 2;
                                                            // Print is in column 9 for conditional rows.
                                                            if (temp[9] == "0" || temp[9] == "1")
                                                            {
                                                                ImportData.Print = Convert.ToByte(temp[9]);
                                                            }
                                                            else
                                                            {
                                                                _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmPrintMsg + CommonConstants.strAlm + DAddValue1);
                                                                ErrFlag = 1;
                                                            }
                                                            ImportData.AlarmText = new string[9];
                                                            int sizeIndex = temp.Length;
                                                            int i;
                                                            // Texts start at column 10; the seqFlag replacement
                                                            // used for bit alarms is not applied here.
                                                            for (i = 10; i < sizeIndex; i++)
                                                            {
                                                                if (temp[i] != "")
                                                                {
                                                                    temp[i] = temp[i].Trim();
                                                                    int texSize = temp[i].Length;
                                                                    if (texSize <= 40)
                                                                    {
                                                                        ImportData.AlarmText[i - 10] = temp[i];
                                                                    }
                                                                    else
                                                                    {
                                                                        ImportData.AlarmText[i - 10] = temp[i].Substring(0, 40);
                                                                        _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmTextErr + ImportData.AlarmID);
                                                                    }
                                                                    ImportData.NoOfLanguages = Convert.ToByte(_objLanguageInfo.Count);
                                                                }
                                                                else
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        // The staged row copies everything ImportData holds
                                                        // now, including values carried over from earlier
                                                        // rows for fields this row did not set.
                                                        objarmimportext.IsAlarmAssign = ImportData.IsAlarmAssign;
                                                        objarmimportext.AlarmNumber = Convert.ToUInt16(ImportData.AlarmID);
                                                        // BitAlarmNumber and AlarmNumber both come from the
                                                        // imported id, which fits a byte because of the
                                                        // parse check.
                                                        objarmimportext.BitAlarmNumber = Convert.ToByte(ImportData.AlarmID);
                                                        int sizeTextIndex = ImportData.AlarmText.Length;

                                                        int langIndex = 0;

                                                        // Copies texts in order up to the first empty entry;
                                                        // LanguageIndex[n] is set to n for each copied text.
                                                        while (langIndex < 9)
                                                        {
                                                            if (ImportData.AlarmText[langIndex] != "")
                                                            {
                                                                objarmimportext.AlarmText[langIndex] = ImportData.AlarmText[langIndex];
                                                                ImportData.LanguageIndex[langIndex] = Convert.ToByte(langIndex);
                                                                objarmimportext.LanguageIndex[langIndex] = ImportData.LanguageIndex[langIndex];
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                            langIndex++;
                                                        }
                                                        
                                                        // Bit alarms are grouped sixteen to a group, so
                                                        // alarm number 35 goes to group 2 (35 / 16). A
                                                        // conditional alarm is its own group.
                                                        if (objAlarmConfigInfo.almType != 2)
                                                            ImportData.GroupNumber = Convert.ToByte(ImportData.AlarmID / 16);
                                                        else
                                                            ImportData.GroupNumber = Convert.ToByte(ImportData.AlarmID);

                                                        objarmimportext.TagId = ImportData.TagId;
                                                        objarmimportext.GroupNumber = ImportData.GroupNumber;
                                                        objarmimportext.AlarmAttribute = ImportData.AlarmAttribute;
                                                        // AlarmActions is converted to bool, so any non-zero
                                                        // value becomes true.
                                                        objarmimportext.AlarmActions = Convert.ToBoolean(ImportData.AlarmActions);
                                                        objarmimportext.Severity = ImportData.Severity;
                                                        objarmimportext.AutoAck = ImportData.AutoAck;
                                                        objarmimportext.AutoAckTagId = ImportData.AutoAckTagId;
                                                        objarmimportext.AutoAckTagValue = ImportData.AutoAckTagValue;
                                                        objarmimportext.DirectAddressAutoAckTag = ImportData.DirectAddressAutoAckTag;
                                                        objarmimportext.IndirectAddressAutoAckTag = ImportData.IndirectAddressAutoAckTag;
                                                        objarmimportext.ConditionalOpretor = ImportData.ConditionalOperator;
                                                        objarmimportext.ConditionAlarmFlag = ImportData.ConditionAlarmFlag;
                                                        objarmimportext.CompareWith = ImportData.CompareWith;
                                                        // CompareWith 0 copies only the constant; 1 also
                                                        // copies both compare-tag addresses.
                                                        if (objarmimportext.CompareWith == 0)
                                                        {
                                                            objarmimportext.CondConstantValue=ImportData.CondConstantValue;
                                                        }
                                                        else if (objarmimportext.CompareWith == 1)
                                                        {
                                                            objarmimportext.CondConstantValue = ImportData.CondConstantValue;
                                                            objarmimportext.DirectAddressTag = ImportData.DirectAddressTag;
                                                            objarmimportext.IndirectAddressTag = ImportData.IndirectAddressTag;
                                                             
                                                        }
                                                        objarmimportext.Print = ImportData.Print;
                                                        objarmimportext.NoOfLanguges = ImportData.NoOfLanguages;
                                                        // Rows are staged in a local list; the live alarm
                                                        // list is untouched until every line has been read.
                                                        _lstAlarmList.Add(objarmimportext);

                                                    }
                                                    else
                                                    {

                                                        _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmIDErr + temp[1]);
                                                    }
                                                  }
                                                    else
                                                    {
                                                        // An id that is not a number from 0 to 255 is logged
                                                        // with its cell and raises ErrFlag.
                                                        _importAlarmFileHErrWr.WriteLine(CommonConstants.strImportAlarmIDErr + temp[1]);
                                                        ErrFlag = 1;
                                                    }

                                                }
                                            else
                                            {
                                                // The warning appears as a dialog once per bad row,
                                                // and the row is left out.
                                                MessageBox.Show(CommonConstants.strIsAlmAssignMsg, CommonConstants.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                
                                            }

                                        }

                                    }
                                }
                                // The type, action and auto-ack read from the file must equal the
                                // project's alarm configuration, otherwise the import stops. The
                                // configuration fetched at line 4 is also what later decides
                                // whether rows are read as bit alarms (type 0 or 1) or conditional
                                // alarms (type 2).
                                if (LanguageFlag == 4)
                                {
                                    // For example a file giving type 1 for a project of type 2
                                    // logs strAlmTypeMsg1 and stops reading.
                                    objAlarmConfigInfo = _evtGetAlarmConfigInfo();
                                    if (AlmType != objAlarmConfigInfo.almType)
                                    {
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmTypeMsg1);
                                            ErrFlag = 1;
                                            break;
                                    }
                                }
                                else if (LanguageFlag == 5)
                                {
                                    // The action must equal the project's almActIfBufferFull.
                                    if (AlmAction != objAlarmConfigInfo.almActIfBufferFull)
                                    {
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmActionMsg);
                                            ErrFlag = 1;
                                            break;
                                    }
                                }
                                else if (LanguageFlag == 6)
                                {
                                    // The auto-ack value must equal the project's almAutoAck.
                                    if (AlmAutoAck != objAlarmConfigInfo.almAutoAck)
                                    {
                                            _importAlarmFileHErrWr.WriteLine(CommonConstants.strAlmAckMsg);
                                            ErrFlag = 1;
                                            break;
                                    }
                                }
                                // Reached only by lines that were not skipped with continue.
                                LanguageFlag++;
                            }
                                
                        }
                        catch (Exception Errexc)
                        {
                            // Parsing exceptions are logged by their message and count as errors.
                            _importAlarmFileHErrWr.WriteLine(Errexc.Message);
                            ErrFlag = 1;
                            Alarms.Close();
                            _importAlarmFileHErrWr.Close();
                            _importAlarmFileHErrWr.Dispose();
                        }
                    }

                    // On success the existing list is cleared and each row is passed through
                    // AddAlarm, so duplicate and tag checks apply again. Rows that fail those
                    // checks are dropped silently because the result is not used.
                    if (ErrFlag != 1)
                    {

                        // The current list is emptied and refilled only through AddAlarm, so
                        // imported rows face the same checks as grid entries, in file order.
                        _alarmManagerAlarmList.Clear();
                       for (int i = 0; i < _lstAlarmList.Count; i++)
                         {
                             AddAlarmTag _enumAddTag = AddAlarmTag.None;
                             _enumAddTag = AddAlarm(_lstAlarmList[i]);
                         }

                         // An import with no rows also clears the Yes/No parameter strings.
                         if (_lstAlarmList.Count == 0)
                         if (_almMngrlstAlarmParameters.Count > 0)
                            {
                                _almMngrlstAlarmParameters.Clear();
                            }
                    }
                    else
                    {
                        // With ErrFlag set the current list stays as it was and the user is
                        // pointed to the errors.
                        MessageBox.Show(CommonConstants.strImportAlarmErrorsFound, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {//file extension error message
                    CommonConstants.blFileErrMsgFlag =true;
                    // Reached when File.Exists returned false; the text shown comes from
                    // strFileExtErr.
                    MessageBox.Show(CommonConstants.strFileExtErr + strFilePath, CommonConstants.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                }
                // Only the .csv path opened a reader, so only it is closed here.
                if (strExpFileType.CompareTo(".csv") == 0 || strExpFileType.CompareTo(".CSV") == 0)
                {
                    Alarms.Close();
                }
            }
            catch (IOException IOEx)
            {
                CommonConstants.blFileErrMsgFlag = true;
                System.ComponentModel.Win32Exception sysException = new System.ComponentModel.Win32Exception(IOEx.Message);
                int errorCode = sysException.NativeErrorCode;
                // FileUsedException (32) picks the "file is used by another process" message over
                // the general import error.
                if (errorCode == FileUsedException)
                {
                    ExceptionLogger.Operationslog(IOEx, CoreConstStrings.ExFileIsUsedByAnotherProcessAlarmException, CoreConstStrings.ExGlobalErrorHdr);
                }
                else
                {
                    ExceptionLogger.Operationslog(IOEx, CoreConstStrings.ExGlobalError + " " + CoreConstStrings.ExImportAlarm, CoreConstStrings.ExGlobalErrorHdr);
                }
            }
            catch (Exception Ex)
            {

                // Other failures are logged under strImportAlarmErrorsFound.
                ExceptionLogger.Operationslog(Ex, CommonConstants.strImportAlarmErrorsFound, CoreConstStrings.ExGlobalErrorHdr);
                _importAlarmFileHErrWr.Close();
                _importAlarmFileHErrWr.Dispose();

            }
            
            finally
            {
                // The log is closed on every path that opened it; disposing a StreamWriter more
                // than once is harmless.
                if (_importAlarmFileHErrWr != null)
                {
                    _importAlarmFileHErrWr.Close();
                    _importAlarmFileHErrWr.Dispose();
                }
             }
        }
        #endregion
         # region Methods for Import Alarm
        /// <summary>
        /// Counts as blank any line made only of commas, spaces and semicolons, as exported from an
        /// empty spreadsheet row.
        /// </summary>
        private bool isBlankLine(string inputLine)
        {
            // ", ;," counts as blank and " a" does not; tabs count as content.
            if (inputLine == "") return true;
            else
            {
                for (int stringIndex = 0; stringIndex < inputLine.Length; stringIndex++)
                {
                    if (inputLine[stringIndex] != ',' && inputLine[stringIndex] != ' ' && inputLine[stringIndex] != ';')
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True only for text that int.Parse accepts.
        /// </summary>
        public bool IsNumeric(string s)
        {
            // int.Parse uses the current culture and allows surrounding white space, so " 12 " and
            // "-3" are numeric while "3.5" and "70000000000" are not; a null string throws
            // ArgumentNullException, which the catch turns into false.
            try
            {
                int.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
