/*
 * Loads and saves one bit alarm in a project file, either as a fixed-order binary record or as
 * rows in two DataSet tables. The three readers and WriteAlarmInfo must agree on the byte layout:
 * an assign flag, the alarm number, the bit number, a language count, then per-language text
 * blocks, then attribute, severity, print, an optional auto-acknowledge block and an optional
 * condition block. Which optional parts appear depends on flag values stored in the record itself,
 * and in the per-language blocks on the project version and product ID. IsTagUsed and ReplaceTagID
 * look only at the alarm's tag ID and, when AutoAck is 0 or 1, its auto-acknowledge tag ID.
 */
using System;
using System.IO;
using System.Text;
using System.Data;

namespace ClassList
{
    public class BitAlarm : Alarm
    {
        /// <summary>
        /// Shared by every BitAlarm instance; each constructor call raises it by one and uses the
        /// new value as that instance's ID.
        /// </summary>
        private static ushort _bitAlarmCount=0;
        private byte _bitAlarmGroupNumber;
        private ushort _bitAlarmID = 0;
        private ushort _AlarmNumber;
        private byte _bitAlarmNumber;
        /// <summary>
        /// Six-byte address buffers; the auto-acknowledge and condition pairs are copied to and
        /// from the binary record as raw bytes with no conversion.
        /// </summary>
        private byte[] _bitAlarmIndirectAddressBytes = new byte[6];
        private byte[] _bitAlarmDirectAddressBytes = new byte[6];
        private int _bitAlarmTagId;
        private byte _IsbitAlarmAssign = 0;
        private byte _bitAlarmSeverity = 0;
        private byte _bitAlarmPrint = 0;
        private byte _bitAlarmAutoAck = 0;
        private int _bitAlarmAutoAckTagId;
        private byte _bitAlarmNoOfLang;
        private int _bitAlarmAutoAckTagValue;
        private byte[] _bitAlarmAutoAckTagDirectAddress = new byte[6];
        private byte[] _bitAlarmAutoAckTagInDirectAddress = new byte[6];
        /// <summary>
        /// Together with the base class _alarmText array, this length caps how many languages a
        /// record may declare (nine by default).
        /// </summary>
        private byte[] _bitAlarmLanguageSimulationIndex = new byte[9];
        /// <summary>
        /// The same four bytes are written into every slot that WriteAlarmInfo emits after each
        /// language's text.
        /// </summary>
        private byte[] _bitAlarmPictAddress = new byte[4]; 
        private byte _bitConditionAlarmFlag = 0;
        private byte _bitAlarmConditionalOpretor = 0;
        private byte _bitAlarmCompareWith = 0;
        private ushort _bitAlarmCondConstantValue = 0;
        private byte[] _bitAlarmCondTagDirectAddress = new byte[6];
        private byte[] _bitAlarmCondTagInDirectAddress = new byte[6];
        
        

        public BitAlarm() : base()
        {
            // The first alarm created gets ID 1, the second 2, and so on; the ushort cast wraps
            // 65535 + 1 to 0.
            _bitAlarmID = _bitAlarmCount = (ushort)(_bitAlarmCount + 1);
        }

        /// <summary>
        /// Runs before any per-language loop, so indexing LanguageSimulationIndex and _alarmText by
        /// language number stays in bounds; a count of 10 with the default nine-entry array throws.
        /// </summary>
        private void CheckLanguageCount()
        {
            if (_bitAlarmNoOfLang > LanguageSimulationIndex.Length || _bitAlarmNoOfLang > _alarmText.Length)
            {
                throw new InvalidDataException("Invalid number of alarm languages in project file.");
            }
        }

        /// <summary>
        /// Fields must be read in exactly the order WriteAlarmInfo writes them, because nothing in
        /// the record marks where one field ends. Convert.ToByte(ReadByte()) throws
        /// OverflowException when the stream ends, since ReadByte then returns -1.
        /// </summary>
        public override void ReadAlarmInfo(FileStream pFilestream,int pProductID)
        {
            _IsbitAlarmAssign = Convert.ToByte(pFilestream.ReadByte());

            int _iLength = 0;
            byte[] _ByteArray;
            int _iUniLength = 0;
            byte[] _UniByteArray;

            // Marshal.SizeOf on a ushort gives 2, so exactly two bytes are read for the alarm
            // number and decoded by RawDeserialize.
            byte[] _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_AlarmNumber)];
            pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
            _AlarmNumber = (ushort)(CommonConstants.RawDeserialize(_tempBytes, (_AlarmNumber).GetType()));
            _tempBytes = null;
            // These go through the properties, so NoOfLanguage sets _bitAlarmNoOfLang, the loop
            // bound checked just below.
            BitAlarmNumber = Convert.ToByte(pFilestream.ReadByte());
            NoOfLanguage = Convert.ToByte(pFilestream.ReadByte());
            CheckLanguageCount();
            for (int index = 0; index < Convert.ToInt32(_bitAlarmNoOfLang); index++)
            {
                LanguageSimulationIndex[index] = Convert.ToByte(pFilestream.ReadByte());
                // The length byte counts bytes, not characters: the writer stores Length * 2, so
                // "Fire" is stored as 8 and decodes back to 4 UTF-16 characters.
                _iLength = pFilestream.ReadByte();
                UnicodeEncoding _uniCode = new UnicodeEncoding();
                _ByteArray = new byte[_iLength];
                pFilestream.Read(_ByteArray, 0, _ByteArray.Length);
                _alarmText[index] = _uniCode.GetString(_ByteArray);
                // These four bytes occupy the first four-byte slot that WriteAlarmInfo writes
                // after each text; they are skipped, not stored.
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                // Skips the next two four-byte slots, matching the writer, which emits them for
                // products that are compatible with neither 4020 nor 4030.
                if (CommonConstants.ProjectReadVersion >= 60 && (!CommonConstants.IsProductCompatibleWith4020(pProductID) && !CommonConstants.IsProductCompatibleWith4030(pProductID)))
                {
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                }
                //add bit pict addr
                if (CommonConstants.ProjectReadVersion >= 110 && CommonConstants.IsProductMX257_Based(pProductID))
                {
                    // Skips three more four-byte slots, matching the three the writer adds for
                    // MX257-based products.
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                }
            }
            // Severity is set through its property, which stores into _bitAlarmSeverity, the field
            // that WriteAlarmInfo writes back.
            _alarmAttribute = Convert.ToByte(pFilestream.ReadByte());
            Severity = Convert.ToByte(pFilestream.ReadByte());
            _bitAlarmPrint = Convert.ToByte(pFilestream.ReadByte());
            _bitAlarmAutoAck = Convert.ToByte(pFilestream.ReadByte());
            // For AutoAck values 0 and 1 the record carries a 4-byte tag value and two 6-byte
            // addresses (16 bytes in all); for any other value nothing follows before the
            // condition flag. The auto-acknowledge tag ID itself is not part of the binary record.
            if (_bitAlarmAutoAck == 1 || _bitAlarmAutoAck == 0)
            {
                _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmAutoAckTagValue)];
                pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
                _bitAlarmAutoAckTagValue = (int)(CommonConstants.RawDeserialize(_tempBytes, (_bitAlarmAutoAckTagValue).GetType()));
                _tempBytes = null;

                pFilestream.Read(_bitAlarmAutoAckTagDirectAddress, 0, _bitAlarmAutoAckTagDirectAddress.Length);
                pFilestream.Read(_bitAlarmAutoAckTagInDirectAddress, 0, _bitAlarmAutoAckTagInDirectAddress.Length);
            }
            // Only a flag of exactly 1 brings in the condition block; any other value leaves the
            // operator, comparison and addresses as they were.
            _bitConditionAlarmFlag = Convert.ToByte(pFilestream.ReadByte());
            if (_bitConditionAlarmFlag == 1)
            {
                _bitAlarmConditionalOpretor = Convert.ToByte(pFilestream.ReadByte());
                _bitAlarmCompareWith = Convert.ToByte(pFilestream.ReadByte());
                // CompareWith 0 means a 2-byte constant follows; any other value means two 6-byte
                // tag addresses follow instead.
                if (_bitAlarmCompareWith == 0)
                {
                    _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmCondConstantValue)];
                    pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
                    _bitAlarmCondConstantValue = (ushort)(CommonConstants.RawDeserialize(_tempBytes, (_bitAlarmCondConstantValue).GetType()));
                    _tempBytes = null;
                }
                else
                {
                    pFilestream.Read(_bitAlarmCondTagDirectAddress, 0, _bitAlarmCondTagDirectAddress.Length);
                    pFilestream.Read(_bitAlarmCondTagInDirectAddress, 0, _bitAlarmCondTagInDirectAddress.Length);
                }
            }
        }

        /// <summary>
        /// Same layout as ReadAlarmInfo except for the per-language skips, and afterwards the alarm
        /// number equals the bit number.
        /// </summary>
        public void ReadAlarmInfo_Prizm(FileStream pFilestream, int pProductID)
        {
            _IsbitAlarmAssign = Convert.ToByte(pFilestream.ReadByte());

            int _iLength = 0;
            byte[] _ByteArray;
            int _iUniLength = 0;
            byte[] _UniByteArray;

            byte[] _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_AlarmNumber)];
            pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
            _AlarmNumber = (ushort)(CommonConstants.RawDeserialize(_tempBytes, (_AlarmNumber).GetType()));
            _tempBytes = null;
            BitAlarmNumber = Convert.ToByte(pFilestream.ReadByte());
            // The two-byte alarm number just read is discarded and replaced by the bit number, so
            // an alarm with bit number 5 ends with AlarmNumber 5.
            _AlarmNumber = BitAlarmNumber;
            NoOfLanguage = Convert.ToByte(pFilestream.ReadByte());
            CheckLanguageCount();
            for (int index = 0; index < Convert.ToInt32(_bitAlarmNoOfLang); index++)
            {
                LanguageSimulationIndex[index] = Convert.ToByte(pFilestream.ReadByte());
                _iLength = pFilestream.ReadByte();
                UnicodeEncoding _uniCode = new UnicodeEncoding();
                _ByteArray = new byte[_iLength];
                pFilestream.Read(_ByteArray, 0, _ByteArray.Length);
                _alarmText[index] = _uniCode.GetString(_ByteArray);
                
                // Twelve bytes are skipped here for every language, whatever the version or
                // product, instead of the 4 or 12 that ReadAlarmInfo chooses between.
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
                pFilestream.ReadByte();
               
                //add bit pict addr
                if (CommonConstants.ProjectReadVersion >= 110 && CommonConstants.IsProductMX257_Based(pProductID))
                {
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                    pFilestream.ReadByte();
                }
            }
            _alarmAttribute = Convert.ToByte(pFilestream.ReadByte());
            Severity = Convert.ToByte(pFilestream.ReadByte());
            _bitAlarmPrint = Convert.ToByte(pFilestream.ReadByte());
            _bitAlarmAutoAck = Convert.ToByte(pFilestream.ReadByte());
            if (_bitAlarmAutoAck == 1 || _bitAlarmAutoAck == 0)
            {
                _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmAutoAckTagValue)];
                pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
                _bitAlarmAutoAckTagValue = (int)(CommonConstants.RawDeserialize(_tempBytes, (_bitAlarmAutoAckTagValue).GetType()));
                _tempBytes = null;
                pFilestream.Read(_bitAlarmAutoAckTagDirectAddress, 0, _bitAlarmAutoAckTagDirectAddress.Length);
                pFilestream.Read(_bitAlarmAutoAckTagInDirectAddress, 0, _bitAlarmAutoAckTagInDirectAddress.Length);
            }
            _bitConditionAlarmFlag = Convert.ToByte(pFilestream.ReadByte());
            if (_bitConditionAlarmFlag == 1)
            {
                _bitAlarmConditionalOpretor = Convert.ToByte(pFilestream.ReadByte());
                _bitAlarmCompareWith = Convert.ToByte(pFilestream.ReadByte());
                if (_bitAlarmCompareWith == 0)
                {
                    _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmCondConstantValue)];
                    pFilestream.Read(_tempBytes, 0, _tempBytes.Length);
                    _bitAlarmCondConstantValue = (ushort)(CommonConstants.RawDeserialize(_tempBytes, (_bitAlarmCondConstantValue).GetType()));
                    _tempBytes = null;
                }
                else
                {
                    pFilestream.Read(_bitAlarmCondTagDirectAddress, 0, _bitAlarmCondTagDirectAddress.Length);
                    pFilestream.Read(_bitAlarmCondTagInDirectAddress, 0, _bitAlarmCondTagInDirectAddress.Length);
                }
            }
        }

        /// <summary>
        /// Writes the same fields in the order the readers expect. Each text is limited to 127
        /// characters, because Convert.ToByte of the doubled length throws OverflowException from
        /// 128 characters (256 bytes) upward.
        /// </summary>
        public override void WriteAlarmInfo(FileStream pFilestream,int pProductID)
        {
            byte b;
            byte[] _bytes, _UniByteArray;
            int _iCount = _alarmText.Length;

            pFilestream.WriteByte(_IsbitAlarmAssign);
            // Only the multi-byte values go through this writer; single bytes and address arrays
            // go straight to pFilestream, and both paths write to the same stream in call order.
            BinaryWriter _BWriter = new BinaryWriter(pFilestream);
            byte[] _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_AlarmNumber)];
            // RawSerialize returns its own array, so the array allocated on the line above is
            // replaced and never filled.
            _tempBytes = CommonConstants.RawSerialize(_AlarmNumber);
            _BWriter.Write(_tempBytes, 0, _tempBytes.Length);
            _tempBytes = null;
            pFilestream.WriteByte(BitAlarmNumber);
            NoOfLanguage = Convert.ToByte(_bitAlarmNoOfLang);
            pFilestream.WriteByte(NoOfLanguage);
            for (int i = 0; i < Convert.ToInt32(_bitAlarmNoOfLang); i++)
            {
                pFilestream.WriteByte(LanguageSimulationIndex[i]);
                // UTF-16 uses two bytes per character, so the byte count is twice the character
                // count: a 10-character text writes 20 here and then 20 text bytes.
                b = Convert.ToByte((_alarmText[i].Length) * 2);
                pFilestream.WriteByte(b);
                UnicodeEncoding _uniCode = new UnicodeEncoding();
                _bytes = new byte[_alarmText[i].Length];
                _bytes = _uniCode.GetBytes(_alarmText[i]);
                pFilestream.Write(_bytes, 0, _bytes.Length);
                // Each four-byte slot's file offset is recorded in the shared BitMapObjectAddress
                // list just before the slot is written. A language thus adds 1, 3 or 6 entries,
                // depending on the product checks below.
                CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                // Checked against the passed product ID, as the reader checks it.
                if ((CommonConstants.IsProductCompatibleWith4020(pProductID) == false) && (CommonConstants.IsProductCompatibleWith4030(pProductID) == false))
                {
                    CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                    pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                    CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                    pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                }
                // Unlike ReadAlarmInfo, this test does not look at the project version.
                if (CommonConstants.IsProductMX257_Based(pProductID))
                {
                    CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                    pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                    CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                    pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                    CommonConstants.BitMapObjectAddress.Add(pFilestream.Position);
                    pFilestream.Write(_bitAlarmPictAddress, 0, 4);
                }
            }

            pFilestream.WriteByte(_alarmAttribute);
            // The field is written directly; it holds whatever the Severity property last set.
            pFilestream.WriteByte(_bitAlarmSeverity);
            pFilestream.WriteByte(_bitAlarmPrint);
            pFilestream.WriteByte(_bitAlarmAutoAck);
            // The same 0-or-1 rule as in the readers decides whether the 16-byte auto-acknowledge
            // block is written, so the readers stay in step.
            if (_bitAlarmAutoAck == 1 || _bitAlarmAutoAck == 0)
            {
                _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmAutoAckTagValue)];
                _tempBytes = CommonConstants.RawSerialize(_bitAlarmAutoAckTagValue);
                _BWriter.Write(_tempBytes, 0, _tempBytes.Length);
                _tempBytes = null;
                pFilestream.Write(_bitAlarmAutoAckTagDirectAddress, 0, _bitAlarmAutoAckTagDirectAddress.Length);
                pFilestream.Write(_bitAlarmAutoAckTagInDirectAddress, 0, _bitAlarmAutoAckTagInDirectAddress.Length);
            }
            // The flag is written even when it is 0, because the readers always read this byte
            // before deciding whether a condition block follows.
            pFilestream.WriteByte(Convert.ToByte(_bitConditionAlarmFlag));
            if (_bitConditionAlarmFlag == 1)
            {
                pFilestream.WriteByte(_bitAlarmConditionalOpretor);
                pFilestream.WriteByte(_bitAlarmCompareWith);
                if (_bitAlarmCompareWith == 0)
                {
                    _tempBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(_bitAlarmCondConstantValue)];
                    _tempBytes = CommonConstants.RawSerialize(_bitAlarmCondConstantValue);
                    _BWriter.Write(_tempBytes, 0, _tempBytes.Length);
                    _tempBytes = null;
                }
                else
                {
                    pFilestream.Write(_bitAlarmCondTagDirectAddress, 0, _bitAlarmCondTagDirectAddress.Length);
                    pFilestream.Write(_bitAlarmCondTagInDirectAddress, 0, _bitAlarmCondTagInDirectAddress.Length);
                }
            }
            // The writer is only dropped, not disposed; disposing a BinaryWriter closes its
            // underlying stream, which the caller still holds.
            _BWriter = null;
        }

        /// <summary>
        /// Returns true when the alarm's own tag matches; otherwise the auto-acknowledge tag counts
        /// only when AutoAck is 0 or 1.
        /// </summary>
        public override bool IsTagUsed(int piTagId)
        {
            if (_bitAlarmTagId == piTagId)
            {
                return true;
            }
            else
            {
                // AutoAck values 2 to 255 leave the auto-acknowledge tag ID out of the check, even
                // when it equals piTagId.
                if (_bitAlarmAutoAck == 1 || _bitAlarmAutoAck == 0)
                {
                    if (_bitAlarmAutoAckTagId == piTagId)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Both IDs are tested independently, so if the alarm tag and the auto-acknowledge tag both
        /// equal OldID, both become NewID. The auto-acknowledge tag is replaced under the same
        /// 0-or-1 AutoAck rule as IsTagUsed.
        /// </summary>
        public void ReplaceTagID(int OldID, int NewID)
        {
            if (_bitAlarmTagId == OldID)
            _bitAlarmTagId = NewID;
            if (_bitAlarmAutoAck == 1 || _bitAlarmAutoAck == 0)
            {
                if (_bitAlarmAutoAckTagId == OldID)
                    _bitAlarmAutoAckTagId = NewID;
            }
        }

        public ushort AlarmNumber
        {
            get { return _AlarmNumber; }
            set { _AlarmNumber = value; }
        }

        public byte BitAlarmNumber
        {
            get { return _bitAlarmNumber; }
            set { _bitAlarmNumber = value; }
        }

        public byte GroupNumber
        {
            get { return _bitAlarmGroupNumber; }
            set { _bitAlarmGroupNumber = value; }
        }

        public byte[] IndirectAddress
        {
            get { return _bitAlarmIndirectAddressBytes; }
            set { _bitAlarmIndirectAddressBytes = value; }
        }

        public byte[] DirectAddress
        {
            get { return _bitAlarmDirectAddressBytes; }
            set { _bitAlarmDirectAddressBytes = value; }
        }

        public int TagId
        {
            get { return _bitAlarmTagId; }
            set { _bitAlarmTagId = value; }
        }

        public int AckTagId
        {
            get { return _bitAlarmAutoAckTagId; }
            set { _bitAlarmAutoAckTagId = value; }
        }
        public int AutoAckTagValue
        {
            get { return _bitAlarmAutoAckTagValue; }
            set { _bitAlarmAutoAckTagValue= value; }
        }
        public byte[]  AutoAckTagDirectAddress
        {
            get { return _bitAlarmAutoAckTagDirectAddress; }
            set { _bitAlarmAutoAckTagDirectAddress = value; }
        }
        public byte[] AutoAckTagInDirectAddress
        {
            get { return _bitAlarmAutoAckTagInDirectAddress; }
            set { _bitAlarmAutoAckTagInDirectAddress = value; }
        }

        public byte AutoAck
        {
            get { return _bitAlarmAutoAck; }
            set { _bitAlarmAutoAck = value; }
        }
        public byte Severity
        {
            get { return _bitAlarmSeverity; }
            set { _bitAlarmSeverity = value; }
        }
        public byte Print
        {
            get { return _bitAlarmPrint; }
            set { _bitAlarmPrint = value; }
        }
        public byte IsAlarmAssign
        {
            get { return _IsbitAlarmAssign; }
            set { _IsbitAlarmAssign = value; }
        }
        public byte ConditionAlarmFlag
        {
            get { return _bitConditionAlarmFlag; }
            set { _bitConditionAlarmFlag = value; }
        }
        public byte ConditionalOpretor
        {
            get { return _bitAlarmConditionalOpretor; }
            set { _bitAlarmConditionalOpretor = value; }
        }
        public byte CompareWith
        {
            get { return _bitAlarmCompareWith; }
            set { _bitAlarmCompareWith = value; }
        }
        public ushort CompareWithConstantValue
        {
            get { return _bitAlarmCondConstantValue; }
            set { _bitAlarmCondConstantValue = value; }
        }
        public byte[] CompareWithTag_DirectAddress 
        {
            get { return _bitAlarmCondTagDirectAddress; }
            set { _bitAlarmCondTagDirectAddress = value; }
        }
        public byte[] CompareWithTag_InDirectAddress
        {
            get { return _bitAlarmCondTagInDirectAddress; }
            set { _bitAlarmCondTagInDirectAddress = value; }
        }
        
        /// <summary>
        /// Read-only; set once by the constructor from the shared counter, and widened from ushort
        /// to uint on return.
        /// </summary>
        public uint AlarmID
        {
            get { return _bitAlarmID; }
        }

        /// <summary>
        /// Bounds every per-language loop in this class; the binary readers set it from the record,
        /// while the XML reader uses whatever value it already holds.
        /// </summary>
        public byte NoOfLanguage
        {
            get { return _bitAlarmNoOfLang; }
            set { _bitAlarmNoOfLang = value; }
        }
        public byte[] LanguageSimulationIndex
        {
            get { return _bitAlarmLanguageSimulationIndex; }
            set { _bitAlarmLanguageSimulationIndex = value; }
        }

        /// <summary>
        /// Fills the fields from row pAlarmIndex of the "BitAlrmInfo" table and the texts from
        /// "BitAlrmTxtInfo"; pFilestream and pProductID are not read. The address arrays and
        /// _bitAlarmTagId are not loaded here.
        /// </summary>
        public override void ReadAlarmInfoXML(FileStream pFilestream, int pProductID, DataSet xmlDataSet, int pAlarmIndex)
        {
            int _iLength = 0;

            byte[] _ByteArray;
            int _iUniLength = 0;
            byte[] _UniByteArray;

            DataTable _XmlAlarmDataTable;
            DataTable _XmlAlarmTextDataTable;
            DataRow [] _XmlAlarmDataRows;
            DataRow [] _XmlAlarmTextDataRows;

            _XmlAlarmDataTable = xmlDataSet.Tables["BitAlrmInfo"];
            _XmlAlarmTextDataTable = xmlDataSet.Tables["BitAlrmTxtInfo"];

            _XmlAlarmDataRows = _XmlAlarmDataTable.Select();
            _XmlAlarmTextDataRows = _XmlAlarmTextDataTable.Select();
            // This guard only checks that the table has rows; pAlarmIndex itself must still be a
            // valid row index.
            if (_XmlAlarmDataRows.Length > 0)
            {
                _IsbitAlarmAssign = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["IsAssign"]);
                _AlarmNumber = Convert.ToUInt16(_XmlAlarmDataRows[pAlarmIndex]["AlrmNo"]);
                BitAlarmNumber = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["BitAlrmNo"]);
                _alarmAttribute = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["Attrib"]);
                Severity = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["Severity"]);
                _bitAlarmPrint = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["Prnt"]);
                _bitAlarmAutoAck = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["AutoAck"]);
                _bitAlarmAutoAckTagValue = Convert.ToInt32(_XmlAlarmDataRows[pAlarmIndex]["AutoAckTgVal"]);
                _bitAlarmAutoAckTagId = Convert.ToInt32(_XmlAlarmDataRows[pAlarmIndex]["AutoAckTagID"]); 
                _bitConditionAlarmFlag = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["CondAlrmFlg"]);
                _bitAlarmConditionalOpretor = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["CondOpertr"]);
                _bitAlarmCompareWith = Convert.ToByte(_XmlAlarmDataRows[pAlarmIndex]["CompWith"]);
                _bitAlarmCondConstantValue = Convert.ToUInt16(_XmlAlarmDataRows[pAlarmIndex]["CondConstVal"]);

                // The language count is not taken from the XML, so the number of texts loaded
                // depends on NoOfLanguage being set before this call.
                for (int index = 0; index < Convert.ToInt32(_bitAlarmNoOfLang); index++)
                {
                    // Text rows are matched by alarm number and language, for example "AlrmNo='12'
                    // and LangID='1'" for alarm 12, language 1, and the first match is used.
                    _XmlAlarmTextDataRows = _XmlAlarmTextDataTable.Select("AlrmNo='" + _AlarmNumber.ToString() + "' and LangID='"+index.ToString()+"'");
                    if (_XmlAlarmTextDataRows.Length > 0)
                    {
                        // The XML form has no separate index, so each language's index is set to
                        // its position: language 2 gets index 2.
                        LanguageSimulationIndex[index] = Convert.ToByte(index);
                        _alarmText[index] = Convert.ToString(_XmlAlarmTextDataRows[0]["Txt"]);
                    }
                    else
                    {
                        // A missing text stops loading at this language: earlier languages and all
                        // scalar fields stay set, and later languages are left as they were.
                        MesgBox _ShowMessage = new MesgBox();
                        _ShowMessage.Text = "No Alarm text for the defined language index = " + index.ToString();
                        _ShowMessage.Show();
                        return;
                    }
                }
            }
            else
            {
                MesgBox _ShowMessage = new MesgBox();
                _ShowMessage.Text = "No Alarm defined, or error occured";
                _ShowMessage.Show();
            }
        }
        /// <summary>
        /// Adds one row to "BitAlrmInfo" and one row per language to "BitAlrmTxtInfo", linked by
        /// AlrmNo; pFilestream and pProductID are not used. ReadAlarmInfoXML reads these same
        /// column names back.
        /// </summary>
        public override void WriteAlarmInfoXML(FileStream pFilestream, int pProductID, DataSet xmlDataSet)
        {
            byte b;
            byte[] _ByteArray, _UniByteArray;
            int _iCount = _alarmText.Length;
            DataTable _XmlAlarmDataTable;
            DataTable _XmlAlarmTextDataTable;
            DataRow _XmlAlarmDataRow;
            DataRow _XmlAlarmTextDataRow;

            _XmlAlarmDataTable = xmlDataSet.Tables["BitAlrmInfo"];
            _XmlAlarmTextDataTable = xmlDataSet.Tables["BitAlrmTxtInfo"];

            _XmlAlarmDataRow = _XmlAlarmDataTable.NewRow();
            _XmlAlarmDataRow["IsAssign"] = _IsbitAlarmAssign;
            _XmlAlarmDataRow["AlrmNo"] = _AlarmNumber;
            _XmlAlarmDataRow["Attrib"] = _alarmAttribute;
            _XmlAlarmDataRow["Severity"] = _bitAlarmSeverity;
            _XmlAlarmDataRow["Prnt"] = _bitAlarmPrint;
            _XmlAlarmDataRow["AutoAck"] = _bitAlarmAutoAck;
            _XmlAlarmDataRow["BitAlrmNo"] = BitAlarmNumber;
            _XmlAlarmDataRow["AutoAckTgVal"] = _bitAlarmAutoAckTagValue;
            ASCIIEncoding _aSCII = new ASCIIEncoding();
            // Stored as a string; ReadAlarmInfoXML converts it back with Convert.ToInt32.
            _XmlAlarmDataRow["AutoAckTagID"] = AckTagId.ToString();
            _XmlAlarmDataRow["CondAlrmFlg"] = _bitConditionAlarmFlag;
            _XmlAlarmDataRow["CondOpertr"] = _bitAlarmConditionalOpretor;
            _XmlAlarmDataRow["CompWith"] = _bitAlarmCompareWith;
            _XmlAlarmDataRow["CondConstVal"] = _bitAlarmCondConstantValue;
            // Always 0; the condition tag addresses are not written to the XML form.
            _XmlAlarmDataRow["CondTgID"] = 0;
            // LangID is the loop position, matching the LangID filter that ReadAlarmInfoXML builds
            // for each index.
            for (int index = 0; index < Convert.ToInt32(_bitAlarmNoOfLang); index++)
            {
                _XmlAlarmTextDataRow = _XmlAlarmTextDataTable.NewRow();
                _XmlAlarmTextDataRow["AlrmNo"] = _AlarmNumber;
                _XmlAlarmTextDataRow["LangID"] = index;
                _XmlAlarmTextDataRow["Txt"] = _alarmText[index];
                _XmlAlarmTextDataTable.Rows.Add(_XmlAlarmTextDataRow);
            }
            // AcceptChanges marks the new rows as unchanged, so a later GetChanges on these tables
            // will not return them.
            _XmlAlarmTextDataTable.AcceptChanges();
            _XmlAlarmDataTable.Rows.Add(_XmlAlarmDataRow);
            _XmlAlarmDataTable.AcceptChanges();
        } 

    }
}
