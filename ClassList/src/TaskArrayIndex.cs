using System;
using System.Linq;
using System.IO;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// Marked serializable, so all the backing fields below, including the three byte arrays,
    /// travel with any formatter-based serialization of a containing object.
    /// </summary>
    [Serializable()]
    public class TaskArrayIndex
    {
        /// <summary>
        /// The three name strings are carried only through the DataRow columns ending in
        /// V1N/V2N/V3N. Write never emits them and Read never fills them.
        /// </summary>
        public string VariableTagName3
        {
            get
            {
                return _VariableTagName3;
            }
            set
            {
                _VariableTagName3 = value;
            }
        }

        public string VariableTagName2
        {
            get
            {
                return _VariableTagName2;
            }
            set
            {
                _VariableTagName2 = value;
            }
        }

        public string VariableTagName1
        {
            get
            {
                return _VariableTagName1;
            }
            set
            {
                _VariableTagName1 = value;
            }
        }

        /// <summary>
        /// Each property hands out and stores the array reference itself, so a caller that changes
        /// the returned array changes this object. Write emits each array's full Length, while Read
        /// consumes exactly 6 bytes per dimension, so these arrays must stay 6 bytes long for a
        /// stream to read back correctly.
        /// </summary>
        public byte[] VariableTag1DIndeirectAddress
        {
            get
            {
                return _VariableTag1DIndeirectAddress;
            }
            set
            {
                _VariableTag1DIndeirectAddress = value;
            }
        }

        public byte[] VariableTag2DIndeirectAddress
        {
            get
            {
                return _VariableTag2DIndeirectAddress;
            }
            set
            {
                _VariableTag2DIndeirectAddress = value;
            }
        }

        public byte[] VariableTag3DIndeirectAddress
        {
            get
            {
                return _VariableTag3DIndeirectAddress;
            }
            set
            {
                _VariableTag3DIndeirectAddress = value;
            }
        }

        /// <summary>
        /// The three dimension limits are stored as shorts. They are written in both binary
        /// branches and shown as "IdxMax" by ToString.
        /// </summary>
        public short ArrayDim1
        {
            get
            {
                return _ArrayDim1;
            }
            set
            {
                _ArrayDim1 = value;
            }
        }

        public short ArrayDim2
        {
            get
            {
                return _ArrayDim2;
            }
            set
            {
                _ArrayDim2 = value;
            }
        }

        public short ArrayDim3
        {
            get
            {
                return _ArrayDim3;
            }
            set
            {
                _ArrayDim3 = value;
            }
        }

        /// <summary>
        /// The variable-index strings are set only from DataRow columns ending in V1D/V2D/V3D. The
        /// binary path for a variable index stores the byte arrays above instead.
        /// </summary>
        public string VariableTag3D
        {
            get
            {
                return _VariableTag3D;
            }
            set
            {
                _VariableTag3D = value;
            }
        }

        public string VariableTag2D
        {
            get
            {
                return _VariableTag2D;
            }
            set
            {
                _VariableTag2D = value;
            }
        }

        public string VariableTag1D
        {
            get
            {
                return _VariableTag1D;
            }
            set
            {
                _VariableTag1D = value;
            }
        }

        /// <summary>
        /// The fixed index per dimension is written to the stream only when FixedVariable is true,
        /// and it takes part in Equals.
        /// </summary>
        public short Fixed3D
        {
            get
            {
                return _Fixed3D;
            }
            set
            {
                _Fixed3D = value;
            }
        }

        public short Fixed2D
        {
            get
            {
                return _Fixed2D;
            }
            set
            {
                _Fixed2D = value;
            }
        }

        public short Fixed1D
        {
            get
            {
                return _Fixed1D;
            }
            set
            {
                _Fixed1D = value;
            }
        }

        /// <summary>
        /// True selects fixed indices (Fixed1D..3), false selects the variable index data. In the
        /// stream this flag is inverted: true is written as byte 0 and false as byte 1.
        /// </summary>
        public bool FixedVariable
        {
            get
            {
                return _fixedVariable;
            }
            set
            {
                _fixedVariable = value;
            }
        }

        /// <summary>
        /// Gates everything else: when false, Write emits a single 0 byte and GetArrayByteSize
        /// counts only that byte.
        /// </summary>
        public bool IsTagArray
        {
            get
            {
                return _isTagArray;
            }
            set
            {
                _isTagArray = value;
            }
        }

        /// <summary>
        /// Defaults describe a non-array tag with zero dimensions and empty strings. The XML
        /// readers fall back to exactly this state when a conversion fails.
        /// </summary>
        bool _isTagArray = false;
        bool _fixedVariable = false;
        short _Fixed1D = 0;
        short _Fixed2D = 0;
        short _Fixed3D = 0;
        string _VariableTag1D = "";
        string _VariableTag2D = "";
        string _VariableTag3D = "";
        short _ArrayDim1 = 0;
        short _ArrayDim2 = 0;
        short _ArrayDim3 = 0;
        /// <summary>
        /// Each instance starts with its own zero-filled 6-byte array, so a non-array or
        /// fixed-index object still writes well-formed data if it is later switched to variable
        /// mode.
        /// </summary>
        byte[] _VariableTag1DIndeirectAddress = new byte[6];
        byte[] _VariableTag2DIndeirectAddress = new byte[6];
        byte[] _VariableTag3DIndeirectAddress = new byte[6];
        string _VariableTagName1 = "";
        string _VariableTagName2 = "";
        string _VariableTagName3 = "";



        /// <summary>
        /// Produces a one-line summary of the flags, limits and fixed indices only. For example, an
        /// array with limits 10,0,0 and fixed index 3,0,0 gives "Is Array : True, F/V : True,
        /// IdxMax : 10 : 0 : 0, UserDim ::  3 : 0 : 0".
        /// </summary>
        public override string ToString()
        {
            return "Is Array : " + IsTagArray.ToString() + ", F/V : " + FixedVariable.ToString() + ", IdxMax : " + ArrayDim1.ToString() + " : " + ArrayDim2.ToString() + " : " + ArrayDim3.ToString() +
                ", UserDim ::  " + Fixed1D.ToString() + " : " + Fixed2D.ToString() + " : " + Fixed3D.ToString();
        }

        /// <summary>
        /// Value equality covers only the two flags, the three limits and the three fixed indices.
        /// Two objects that differ only in variable tag strings, names or indirect address bytes
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            TaskArrayIndex taskArrayIndexTa = obj as TaskArrayIndex;
            // A null argument, or an object of another type, fails the cast and is never equal.
            if (taskArrayIndexTa == null) return false;

            // When any compared field differs, the result falls back to object.Equals, which is
            // true only when obj is this same instance.
            if (this.IsTagArray == taskArrayIndexTa.IsTagArray &&
                this.FixedVariable == taskArrayIndexTa.FixedVariable &&
                this.ArrayDim1 == taskArrayIndexTa.ArrayDim1 &&
                this.ArrayDim2 == taskArrayIndexTa.ArrayDim2 &&
                this.ArrayDim3 == taskArrayIndexTa.ArrayDim3 &&
                this.Fixed1D == taskArrayIndexTa.Fixed1D &&
                this.Fixed2D == taskArrayIndexTa.Fixed2D &&
                this.Fixed3D == taskArrayIndexTa.Fixed3D) return true;
            else return base.Equals(obj);
        }

        /// <summary>
        /// Returns the number of bytes Write emits for the current state, following its branches
        /// one for one. Non-array: 1. Fixed array: 1 + 6 + 1 + 6 = 14. Variable array: 1 + 6 + 1 +
        /// 18 = 26. Unsupported configuration: 0.
        /// </summary>
        public int GetArrayByteSize()
        {
            int returnVal = 0;
            // Uses the same gate as Write and Read, but unlike Read it does not check
            // ProjectReadVersion.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // size of IsTagArray
                returnVal += 1;
                // The next 7 bytes are three 2-byte dimension limits and the one-byte
                // fixed/variable marker.
                if (IsTagArray)
                {
                    // three value on Array Dim
                    returnVal += 6;

                    // size of FixedVariable
                    returnVal += 1;

                    // Fixed mode adds three 2-byte indices. Variable mode adds three 6-byte
                    // indirect addresses, assuming each array still has its default length of 6.
                    if (FixedVariable)
                        returnVal += 6;
                    else
                        returnVal += (6 + 6 + 6);
                }
            }

            // When the gate is closed, no array data is written, so 0 is consistent with Write
            // emitting nothing.
            return returnVal;
        }

        /// <summary>
        /// Fills the ref argument, not this instance, from the stream at its current position. The
        /// stream must be positioned where Write started for this object. The number of bytes
        /// consumed follows the same 1/14/26 layout that GetArrayByteSize describes.
        /// </summary>
        public void Read(FileStream pFileStream, ref TaskArrayIndex taskArrayIndexTagA)
        {
            // This gate must match the one used when the file was written. If it does not, the
            // stream position drifts for everything read after this point.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // Projects read with a version below 127 carry no array block, so nothing is
                // consumed and the argument is left as passed.
                if (CommonConstants.ProjectReadVersion >= 127)
                {
                    // A null argument is replaced with a default instance, so the caller's
                    // variable always holds an object after a supported read.
                    if (taskArrayIndexTagA == null) taskArrayIndexTagA = new TaskArrayIndex();

                    // ReadByte returns -1 at end of stream. That value, like any value other than
                    // 1, is taken as "not an array" and no further bytes are read. An existing
                    // instance then keeps its previous field values.
                    int isArrayByte = pFileStream.ReadByte();
                    // The value 1 matches the marker Write emits for an array. After this byte,
                    // six bytes of dimension limits follow.
                    if(isArrayByte==1)
                    {
                        taskArrayIndexTagA.IsTagArray=true;

                         short ndim11 = 0;
                         short ndim22 = 0;
                         short ndim33 = 0;
                            byte[] bytes1 = new byte[2];
                            byte[] bytes2 = new byte[2];
                            byte[] bytes3 = new byte[2];
                            // The limits are read in dimension order 1, 2, 3, each as 2 bytes,
                            // mirroring the three RawSerialize writes in Write.
                            pFileStream.Read(bytes1, 0, 2);
                            pFileStream.Read(bytes2, 0, 2);
                            pFileStream.Read(bytes3, 0, 2);

                            // CommonConstants.RawDeserialize converts each 2-byte buffer back to a
                            // short. Passing the local's type tells it which type to produce.
                            ndim11 = (short)CommonConstants.RawDeserialize(bytes1, ndim11.GetType());
                            ndim22 = (short)CommonConstants.RawDeserialize(bytes2, ndim22.GetType());
                            ndim33 = (short)CommonConstants.RawDeserialize(bytes3, ndim33.GetType());
                            
                            taskArrayIndexTagA.ArrayDim1 = ndim11;
                            taskArrayIndexTagA.ArrayDim2 = ndim22;
                            taskArrayIndexTagA.ArrayDim3 = ndim33;

                           // Byte 0 marks fixed mode, matching Write, which writes 0 when
                           // FixedVariable is true. Any other value, including -1 at end of
                           // stream, selects the variable branch.
                           int isFixedVariableByte = pFileStream.ReadByte();
                           if(isFixedVariableByte == 0)
                            {
                                taskArrayIndexTagA.FixedVariable = true;

                                  short Nfixed1 = 0;
                                   short Nfixed2 = 0;
                                   short Nfixed3 = 0;

                                    byte[] byte1 = new byte[2];
                                    byte[] byte2 = new byte[2];
                                    byte[] byte3 = new byte[2];
                                    pFileStream.Read(byte1, 0, 2);
                                    pFileStream.Read(byte2, 0, 2);
                                    pFileStream.Read(byte3, 0, 2);

                                    Nfixed1 = (short)CommonConstants.RawDeserialize(byte1, Nfixed1.GetType());
                                    Nfixed2 = (short)CommonConstants.RawDeserialize(byte2, Nfixed2.GetType());
                                    Nfixed3 = (short)CommonConstants.RawDeserialize(byte3, Nfixed3.GetType());
                                    taskArrayIndexTagA.Fixed1D = Nfixed1;
                                    taskArrayIndexTagA.Fixed2D = Nfixed2;
                                    taskArrayIndexTagA.Fixed3D = Nfixed3;
                            }
                            else
                            {
                                taskArrayIndexTagA.FixedVariable = false;

                                 // Fresh zeroed arrays are used here, so the object gets its own
                                 // buffers rather than sharing or overwriting the previous ones.
                                 // Any bytes not delivered by the stream stay 0.
                                 byte[] dim1 = new byte[6] { 0, 0, 0, 0, 0, 0 };
                                    byte[] dim2 = new byte[6] { 0, 0, 0, 0, 0, 0 };
                                    byte[] dim3 = new byte[6] { 0, 0, 0, 0, 0, 0 };
                                    // Exactly 6 bytes per dimension are read, in order 1, 2, 3.
                                    // The variable tag strings and names are not part of the
                                    // stream and remain unchanged.
                                    pFileStream.Read(dim1, 0, dim1.Length);
                                    pFileStream.Read(dim2, 0, dim2.Length);
                                    pFileStream.Read(dim3, 0, dim3.Length);

                                    taskArrayIndexTagA.VariableTag1DIndeirectAddress = dim1;
                                    taskArrayIndexTagA.VariableTag2DIndeirectAddress = dim2;
                                    taskArrayIndexTagA.VariableTag3DIndeirectAddress = dim3;
                            }
                            
                    }
                }
            }
            else taskArrayIndexTagA.IsTagArray = false;
        }

        /// <summary>
        /// Loads the ref argument from the columns prefixed "FreqTg", the counterpart of
        /// WriteXMLFreqDataLogger. Each column is optional, and a missing one leaves that property
        /// unchanged. The argument must be non-null for any value to be applied.
        /// </summary>
        public void ReadXMLFreqDataLogger(DataRow dr, ref TaskArrayIndex TaskArrayIndexFreqTag)
        {
            try
            {
                // Values written as strings convert back: "True" becomes true and "12" becomes 12.
                // A DBNull in a boolean or numeric column, or a number such as 40000 that
                // overflows a short, throws and sends control to the catch below.
                if (dr.Table.Columns.Contains("FreqTgATgIsTA")) TaskArrayIndexFreqTag.IsTagArray = Convert.ToBoolean(dr["FreqTgATgIsTA"]);
                if (dr.Table.Columns.Contains("FreqTgATgIsFV")) TaskArrayIndexFreqTag.FixedVariable = Convert.ToBoolean(dr["FreqTgATgIsFV"]);
                if (dr.Table.Columns.Contains("FreqTgATgAD1")) TaskArrayIndexFreqTag.ArrayDim1 = Convert.ToInt16(dr["FreqTgATgAD1"]);
                if (dr.Table.Columns.Contains("FreqTgATgAD2")) TaskArrayIndexFreqTag.ArrayDim2 = Convert.ToInt16(dr["FreqTgATgAD2"]);
                if (dr.Table.Columns.Contains("FreqTgATgAD3")) TaskArrayIndexFreqTag.ArrayDim3 = Convert.ToInt16(dr["FreqTgATgAD3"]);
                if (dr.Table.Columns.Contains("FreqTgAtgF1")) TaskArrayIndexFreqTag.Fixed1D = Convert.ToInt16(dr["FreqTgAtgF1"]);
                if (dr.Table.Columns.Contains("FreqTgAtgF2")) TaskArrayIndexFreqTag.Fixed2D = Convert.ToInt16(dr["FreqTgAtgF2"]);
                if (dr.Table.Columns.Contains("FreqTgAtgF3")) TaskArrayIndexFreqTag.Fixed3D = Convert.ToInt16(dr["FreqTgAtgF3"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV1D")) TaskArrayIndexFreqTag.VariableTag1D = Convert.ToString(dr["FreqTgAtgV1D"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV2D")) TaskArrayIndexFreqTag.VariableTag2D = Convert.ToString(dr["FreqTgAtgV2D"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV3D")) TaskArrayIndexFreqTag.VariableTag3D = Convert.ToString(dr["FreqTgAtgV3D"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV1N")) TaskArrayIndexFreqTag.VariableTagName1 = Convert.ToString(dr["FreqTgAtgV1N"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV2N")) TaskArrayIndexFreqTag.VariableTagName2 = Convert.ToString(dr["FreqTgAtgV2N"]);
                if (dr.Table.Columns.Contains("FreqTgAtgV3N")) TaskArrayIndexFreqTag.VariableTagName3 = Convert.ToString(dr["FreqTgAtgV3N"]);
            }
            catch
            {
                // On any failure, the caller's variable is pointed at a new default instance.
                // Properties already assigned before the failure remain on the old object, which
                // other references may still see.
                TaskArrayIndexFreqTag= new TaskArrayIndex();
            }
        }

        /// <summary>
        /// Same scheme as ReadXMLFreqDataLogger, but for the columns prefixed "LogBitTg" that
        /// WriteXMLBitDataLogger produces.
        /// </summary>
        public void ReadXMLBitDataLogger(DataRow dr, ref TaskArrayIndex TaskArrayIndexBitTag)
        {
            try
            {
                if (dr.Table.Columns.Contains("LogBitTgATgIsTA")) TaskArrayIndexBitTag.IsTagArray = Convert.ToBoolean(dr["LogBitTgATgIsTA"]);
                if (dr.Table.Columns.Contains("LogBitTgATgIsFV")) TaskArrayIndexBitTag.FixedVariable = Convert.ToBoolean(dr["LogBitTgATgIsFV"]);
                if (dr.Table.Columns.Contains("LogBitTgATgAD1")) TaskArrayIndexBitTag.ArrayDim1 = Convert.ToInt16(dr["LogBitTgATgAD1"]);
                if (dr.Table.Columns.Contains("LogBitTgATgAD2")) TaskArrayIndexBitTag.ArrayDim2 = Convert.ToInt16(dr["LogBitTgATgAD2"]);
                if (dr.Table.Columns.Contains("LogBitTgATgAD3")) TaskArrayIndexBitTag.ArrayDim3 = Convert.ToInt16(dr["LogBitTgATgAD3"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgF1")) TaskArrayIndexBitTag.Fixed1D = Convert.ToInt16(dr["LogBitTgAtgF1"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgF2")) TaskArrayIndexBitTag.Fixed2D = Convert.ToInt16(dr["LogBitTgAtgF2"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgF3")) TaskArrayIndexBitTag.Fixed3D = Convert.ToInt16(dr["LogBitTgAtgF3"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV1D")) TaskArrayIndexBitTag.VariableTag1D = Convert.ToString(dr["LogBitTgAtgV1D"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV2D")) TaskArrayIndexBitTag.VariableTag2D = Convert.ToString(dr["LogBitTgAtgV2D"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV3D")) TaskArrayIndexBitTag.VariableTag3D = Convert.ToString(dr["LogBitTgAtgV3D"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV1N")) TaskArrayIndexBitTag.VariableTagName1 = Convert.ToString(dr["LogBitTgAtgV1N"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV2N")) TaskArrayIndexBitTag.VariableTagName2 = Convert.ToString(dr["LogBitTgAtgV2N"]);
                if (dr.Table.Columns.Contains("LogBitTgAtgV3N")) TaskArrayIndexBitTag.VariableTagName3 = Convert.ToString(dr["LogBitTgAtgV3N"]);
            }
            catch
            {
                // Any conversion or lookup failure replaces the caller's reference with a default,
                // non-array instance, discarding every value read so far.
                TaskArrayIndexBitTag= new TaskArrayIndex();
            }
        }

        /// <summary>
        /// Emits the binary form that Read consumes: a one-byte array marker, then for arrays the
        /// limits, the fixed/variable marker and either the fixed indices or the indirect
        /// addresses. Nothing at all is written when the gate is closed, and GetArrayByteSize
        /// returns 0 in that case.
        /// </summary>
        public void Write(FileStream pFileStream)
        {
            // The gate must evaluate the same way as when the file is read later, or Read will
            // consume a block that was never written, or skip one that was.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                if (this.IsTagArray == true)
                {
                    // Marker 1 tells Read that dimension data follows.
                    pFileStream.WriteByte(Convert.ToByte(1));// Is it array?


                    byte[] ff1 = new byte[2];
                    byte[] ff2 = new byte[2];
                    byte[] ff3 = new byte[2];


                    // The pre-allocated buffers are replaced by RawSerialize results. Only the
                    // first 2 bytes of each result are written, which Read expects for a short.
                    ff1 = CommonConstants.RawSerialize(ArrayDim1);
                    ff2 = CommonConstants.RawSerialize(ArrayDim2);
                    ff3 = CommonConstants.RawSerialize(ArrayDim3);


                    // The order is dimension 1, 2, 3, and Read depends on it.
                    pFileStream.Write(ff1, 0, 2);
                    pFileStream.Write(ff2, 0, 2);
                    pFileStream.Write(ff3, 0, 2);
                    
                    // Note the inversion: fixed mode (true) is stored as 0 and variable mode as 1.
                    // Read sets FixedVariable to true only for 0.
                    if (this.FixedVariable == true)
                        pFileStream.WriteByte(Convert.ToByte(0));
                    else
                        pFileStream.WriteByte(Convert.ToByte(1));

                    // Only the data for the active mode is written. The other mode's values are
                    // not stored and come back as whatever the reading object already held.
                    if (this.FixedVariable == true)
                    {
                        byte[] bytes1 = new byte[2];
                        byte[] bytes2 = new byte[2];
                        byte[] bytes3 = new byte[2];

                        bytes1 = CommonConstants.RawSerialize(Fixed1D);
                        bytes2 = CommonConstants.RawSerialize(Fixed2D);
                        bytes3 = CommonConstants.RawSerialize(Fixed3D);
                        pFileStream.Write(bytes1, 0, 2);
                        pFileStream.Write(bytes2, 0, 2);
                        pFileStream.Write(bytes3, 0, 2);
                    }
                    else
                    {
                        // Each indirect address array is written in full. With the default 6-byte
                        // arrays this gives the 18 bytes GetArrayByteSize counts.
                        pFileStream.Write(this.VariableTag1DIndeirectAddress, 0, this.VariableTag1DIndeirectAddress.Length);
                        pFileStream.Write(this.VariableTag2DIndeirectAddress, 0, this.VariableTag2DIndeirectAddress.Length);
                        pFileStream.Write(this.VariableTag3DIndeirectAddress, 0, this.VariableTag3DIndeirectAddress.Length);
                    }

                }
                else
                {
                    // A non-array tag costs exactly one 0 byte, which Read sees as "not an array"
                    // before stopping.
                    pFileStream.WriteByte(Convert.ToByte(0));
                }
            }
        }

        /// <summary>
        /// Builds a new instance from the unprefixed "ATg"/"Atg" columns that WriteXML produces.
        /// Absent columns keep their defaults, so rows from before these columns existed load as
        /// non-array tags.
        /// </summary>
        public static TaskArrayIndex ReadXML(DataRow row)
        {
            TaskArrayIndex taskArrayIndexTa = new TaskArrayIndex();
            try
            {
                // Convert.ToBoolean accepts both the bool stored by WriteXML and its
                // "True"/"False" text. DBNull throws and resets the whole result.
                if (row.Table.Columns.Contains("ATgIsTA")) taskArrayIndexTa.IsTagArray = Convert.ToBoolean(row["ATgIsTA"]);
                if (row.Table.Columns.Contains("ATgIsFV")) taskArrayIndexTa.FixedVariable = Convert.ToBoolean(row["ATgIsFV"]);
                if (row.Table.Columns.Contains("ATgAD1")) taskArrayIndexTa.ArrayDim1 = Convert.ToInt16(row["ATgAD1"]);
                if (row.Table.Columns.Contains("ATgAD2")) taskArrayIndexTa.ArrayDim2 = Convert.ToInt16(row["ATgAD2"]);
                if (row.Table.Columns.Contains("ATgAD3")) taskArrayIndexTa.ArrayDim3 = Convert.ToInt16(row["ATgAD3"]);
                if (row.Table.Columns.Contains("AtgF1")) taskArrayIndexTa.Fixed1D = Convert.ToInt16(row["AtgF1"]);
                if (row.Table.Columns.Contains("AtgF2")) taskArrayIndexTa.Fixed2D = Convert.ToInt16(row["AtgF2"]);
                if (row.Table.Columns.Contains("AtgF3")) taskArrayIndexTa.Fixed3D = Convert.ToInt16(row["AtgF3"]);
                // Convert.ToString turns DBNull into an empty string, so string columns never
                // trigger the reset.
                if (row.Table.Columns.Contains("AtgV1D")) taskArrayIndexTa.VariableTag1D = Convert.ToString(row["AtgV1D"]);
                if (row.Table.Columns.Contains("AtgV2D")) taskArrayIndexTa.VariableTag2D = Convert.ToString(row["AtgV2D"]);
                if (row.Table.Columns.Contains("AtgV3D")) taskArrayIndexTa.VariableTag3D = Convert.ToString(row["AtgV3D"]);
                if (row.Table.Columns.Contains("AtgV1N")) taskArrayIndexTa.VariableTagName1 = Convert.ToString(row["AtgV1N"]);
                if (row.Table.Columns.Contains("AtgV2N")) taskArrayIndexTa.VariableTagName2 = Convert.ToString(row["AtgV2N"]);
                if (row.Table.Columns.Contains("AtgV3N")) taskArrayIndexTa.VariableTagName3 = Convert.ToString(row["AtgV3N"]);
            }
            catch (Exception ex)
            {
                // Any exception yields a fully default object instead of a partially filled one,
                // so the caller never receives a mix of read and default values.
                taskArrayIndexTa = new TaskArrayIndex();
            }

            return taskArrayIndexTa;
        }

        /// <summary>
        /// Stores typed values (bool, short, string) rather than text. The DataRow's table must
        /// already define every one of these columns, because assigning through the indexer to an
        /// unknown column name throws.
        /// </summary>
        public void WriteXML(DataRow drTag)
        {
            drTag["ATgIsTA"] = IsTagArray;
            drTag["ATgIsFV"] = FixedVariable;
            drTag["ATgAD1"] = ArrayDim1;
            drTag["ATgAD2"] = ArrayDim2;
            drTag["ATgAD3"] = ArrayDim3;
            drTag["AtgF1"] = Fixed1D;
            drTag["AtgF2"] = Fixed2D;
            drTag["AtgF3"] = Fixed3D;
            drTag["AtgV1D"] = VariableTag1D;
            drTag["AtgV2D"] = VariableTag2D;
            drTag["AtgV3D"] = VariableTag3D;
            drTag["AtgV1N"] = VariableTagName1;
            drTag["AtgV2N"] = VariableTagName2;
            drTag["AtgV3N"] = VariableTagName3;
        }

        /// <summary>
        /// Writes the same fields as WriteXML under the "FreqTg" prefix. Every value is stored as
        /// text, which ReadXMLFreqDataLogger converts back.
        /// </summary>
        public void WriteXMLFreqDataLogger(DataRow dr)
        {
            // The ToString forms, such as "True" or "-1", are what the Convert calls in the
            // matching reader parse back.
            dr["FreqTgATgIsTA"] = IsTagArray.ToString();
            dr["FreqTgATgIsFV"] = FixedVariable.ToString();
            dr["FreqTgATgAD1"] = ArrayDim1.ToString();
            dr["FreqTgATgAD2"] = ArrayDim2.ToString();
            dr["FreqTgATgAD3"] = ArrayDim3.ToString();
            dr["FreqTgAtgF1"] = Fixed1D.ToString();
            dr["FreqTgAtgF2"] = Fixed2D.ToString();
            dr["FreqTgAtgF3"] = Fixed3D.ToString();
            dr["FreqTgAtgV1D"] = VariableTag1D.ToString();
            dr["FreqTgAtgV2D"] = VariableTag2D.ToString();
            dr["FreqTgAtgV3D"] = VariableTag3D.ToString();
            dr["FreqTgAtgV1N"] = VariableTagName1.ToString();
            dr["FreqTgAtgV2N"] = VariableTagName2.ToString();
            dr["FreqTgAtgV3N"] = VariableTagName3.ToString();
        }

        /// <summary>
        /// Uses the "LogBitTg" prefix and text values. ReadXMLBitDataLogger is the matching reader,
        /// and the row's table needs all fourteen columns.
        /// </summary>
        public void WriteXMLBitDataLogger(DataRow dr)
        {
            dr["LogBitTgATgIsTA"] = IsTagArray.ToString();
            dr["LogBitTgATgIsFV"] = FixedVariable.ToString();
            dr["LogBitTgATgAD1"] = ArrayDim1.ToString();
            dr["LogBitTgATgAD2"] = ArrayDim2.ToString();
            dr["LogBitTgATgAD3"] = ArrayDim3.ToString();
            dr["LogBitTgAtgF1"] = Fixed1D.ToString();
            dr["LogBitTgAtgF2"] = Fixed2D.ToString();
            dr["LogBitTgAtgF3"] = Fixed3D.ToString();
            dr["LogBitTgAtgV1D"] = VariableTag1D.ToString();
            dr["LogBitTgAtgV2D"] = VariableTag2D.ToString();
            dr["LogBitTgAtgV3D"] = VariableTag3D.ToString();
            dr["LogBitTgAtgV1N"] = VariableTagName1.ToString();
            dr["LogBitTgAtgV2N"] = VariableTagName2.ToString();
            dr["LogBitTgAtgV3N"] = VariableTagName3.ToString();
        }

        /// <summary>
        /// Reader for the "LogBitTskTg" columns written by WriteXMLBitTaskDataLogger. It mutates
        /// the passed object column by column and replaces the caller's reference on failure.
        /// </summary>
        public void ReadXMLBitTaskDataLogger(DataRow dr, ref TaskArrayIndex TaskArrayIndexBitTag)
        {
            try
            {
                if (dr.Table.Columns.Contains("LogBitTskTgATgIsTA")) TaskArrayIndexBitTag.IsTagArray = Convert.ToBoolean(dr["LogBitTskTgATgIsTA"]);
                if (dr.Table.Columns.Contains("LogBitTskTgATgIsFV")) TaskArrayIndexBitTag.FixedVariable = Convert.ToBoolean(dr["LogBitTskTgATgIsFV"]);
                if (dr.Table.Columns.Contains("LogBitTskTgATgAD1")) TaskArrayIndexBitTag.ArrayDim1 = Convert.ToInt16(dr["LogBitTskTgATgAD1"]);
                if (dr.Table.Columns.Contains("LogBitTskTgATgAD2")) TaskArrayIndexBitTag.ArrayDim2 = Convert.ToInt16(dr["LogBitTskTgATgAD2"]);
                if (dr.Table.Columns.Contains("LogBitTskTgATgAD3")) TaskArrayIndexBitTag.ArrayDim3 = Convert.ToInt16(dr["LogBitTskTgATgAD3"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgF1")) TaskArrayIndexBitTag.Fixed1D = Convert.ToInt16(dr["LogBitTskTgAtgF1"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgF2")) TaskArrayIndexBitTag.Fixed2D = Convert.ToInt16(dr["LogBitTskTgAtgF2"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgF3")) TaskArrayIndexBitTag.Fixed3D = Convert.ToInt16(dr["LogBitTskTgAtgF3"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV1D")) TaskArrayIndexBitTag.VariableTag1D = Convert.ToString(dr["LogBitTskTgAtgV1D"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV2D")) TaskArrayIndexBitTag.VariableTag2D = Convert.ToString(dr["LogBitTskTgAtgV2D"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV3D")) TaskArrayIndexBitTag.VariableTag3D = Convert.ToString(dr["LogBitTskTgAtgV3D"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV1N")) TaskArrayIndexBitTag.VariableTagName1 = Convert.ToString(dr["LogBitTskTgAtgV1N"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV2N")) TaskArrayIndexBitTag.VariableTagName2 = Convert.ToString(dr["LogBitTskTgAtgV2N"]);
                if (dr.Table.Columns.Contains("LogBitTskTgAtgV3N")) TaskArrayIndexBitTag.VariableTagName3 = Convert.ToString(dr["LogBitTskTgAtgV3N"]);
            }
            catch
            {
                // Replaces the reference only, so changes already made to the previous object stay
                // on it.
                TaskArrayIndexBitTag= new TaskArrayIndex();
            }
        }

        /// <summary>
        /// Writes the fourteen "LogBitTskTg" columns as text, mirroring the order and names
        /// ReadXMLBitTaskDataLogger checks.
        /// </summary>
        public void WriteXMLBitTaskDataLogger(DataRow dr)
        {
            dr["LogBitTskTgATgIsTA"] = IsTagArray.ToString();
            dr["LogBitTskTgATgIsFV"] = FixedVariable.ToString();
            dr["LogBitTskTgATgAD1"] = ArrayDim1.ToString();
            dr["LogBitTskTgATgAD2"] = ArrayDim2.ToString();
            dr["LogBitTskTgATgAD3"] = ArrayDim3.ToString();
            dr["LogBitTskTgAtgF1"] = Fixed1D.ToString();
            dr["LogBitTskTgAtgF2"] = Fixed2D.ToString();
            dr["LogBitTskTgAtgF3"] = Fixed3D.ToString();
            dr["LogBitTskTgAtgV1D"] = VariableTag1D.ToString();
            dr["LogBitTskTgAtgV2D"] = VariableTag2D.ToString();
            dr["LogBitTskTgAtgV3D"] = VariableTag3D.ToString();
            dr["LogBitTskTgAtgV1N"] = VariableTagName1.ToString();
            dr["LogBitTskTgAtgV2N"] = VariableTagName2.ToString();
            dr["LogBitTskTgAtgV3N"] = VariableTagName3.ToString();
        }

        /// <summary>
        /// Typed-value writer for the "MemUse" prefix. ReadXMLMemoryUesdRegTagsArray reads these
        /// columns back into a new object.
        /// </summary>
        public void WriteXMLMemoryUesdRegTagsArray(DataRow drTag)
        {
            drTag["MemUseATgIsTA"] = IsTagArray;
            drTag["MemUseATgIsFV"] = FixedVariable;
            drTag["MemUseATgAD1"] = ArrayDim1;
            drTag["MemUseATgAD2"] = ArrayDim2;
            drTag["MemUseATgAD3"] = ArrayDim3;
            drTag["MemUseAtgF1"] = Fixed1D;
            drTag["MemUseAtgF2"] = Fixed2D;
            drTag["MemUseAtgF3"] = Fixed3D;
            drTag["MemUseAtgV1D"] = VariableTag1D;
            drTag["MemUseAtgV2D"] = VariableTag2D;
            drTag["MemUseAtgV3D"] = VariableTag3D;
            drTag["MemUseAtgV1N"] = VariableTagName1;
            drTag["MemUseAtgV2N"] = VariableTagName2;
            drTag["MemUseAtgV3N"] = VariableTagName3;
        }

        /// <summary>
        /// Typed-value writer for the "MemClear" prefix, paired with
        /// ReadXMLDataloggerdataLogClearBitTagId.
        /// </summary>
        public void WriteXMLDataloggerdataLogClearBitTagId(DataRow drTag)
        {
            drTag["MemClearATgIsTA"] = IsTagArray;
            drTag["MemClearATgIsFV"] = FixedVariable;
            drTag["MemClearATgAD1"] = ArrayDim1;
            drTag["MemClearATgAD2"] = ArrayDim2;
            drTag["MemClearATgAD3"] = ArrayDim3;
            drTag["MemClearAtgF1"] = Fixed1D;
            drTag["MemClearAtgF2"] = Fixed2D;
            drTag["MemClearAtgF3"] = Fixed3D;
            drTag["MemClearAtgV1D"] = VariableTag1D;
            drTag["MemClearAtgV2D"] = VariableTag2D;
            drTag["MemClearAtgV3D"] = VariableTag3D;
            drTag["MemClearAtgV1N"] = VariableTagName1;
            drTag["MemClearAtgV2N"] = VariableTagName2;
            drTag["MemClearAtgV3N"] = VariableTagName3;
        }

        /// <summary>
        /// Typed-value writer for the "SafeRem" prefix, paired with
        /// ReadXMLDeviceSafeRemovelBitTagsIdArray.
        /// </summary>
        public void WriteXMLDeviceSafeRemovelBitTagsIdArray(DataRow drTag)
        {
            drTag["SafeRemATgIsTA"] = IsTagArray;
            drTag["SafeRemATgIsFV"] = FixedVariable;
            drTag["SafeRemATgAD1"] = ArrayDim1;
            drTag["SafeRemATgAD2"] = ArrayDim2;
            drTag["SafeRemATgAD3"] = ArrayDim3;
            drTag["SafeRemAtgF1"] = Fixed1D;
            drTag["SafeRemAtgF2"] = Fixed2D;
            drTag["SafeRemAtgF3"] = Fixed3D;
            drTag["SafeRemAtgV1D"] = VariableTag1D;
            drTag["SafeRemAtgV2D"] = VariableTag2D;
            drTag["SafeRemAtgV3D"] = VariableTag3D;
            drTag["SafeRemAtgV1N"] = VariableTagName1;
            drTag["SafeRemAtgV2N"] = VariableTagName2;
            drTag["SafeRemAtgV3N"] = VariableTagName3;
        }

        /// <summary>
        /// Although an instance method, it ignores this object's state and returns a new instance
        /// built from the "MemUse" columns. It returns defaults for absent columns and a fully
        /// default object on any failure.
        /// </summary>
        public TaskArrayIndex ReadXMLMemoryUesdRegTagsArray(DataRow row)
        {
            TaskArrayIndex taskArrayIndexTa = new TaskArrayIndex();
            try
            {
                if (row.Table.Columns.Contains("MemUseATgIsTA")) taskArrayIndexTa.IsTagArray = Convert.ToBoolean(row["MemUseATgIsTA"]);
                if (row.Table.Columns.Contains("MemUseATgIsFV")) taskArrayIndexTa.FixedVariable = Convert.ToBoolean(row["MemUseATgIsFV"]);
                if (row.Table.Columns.Contains("MemUseATgAD1")) taskArrayIndexTa.ArrayDim1 = Convert.ToInt16(row["MemUseATgAD1"]);
                if (row.Table.Columns.Contains("MemUseATgAD2")) taskArrayIndexTa.ArrayDim2 = Convert.ToInt16(row["MemUseATgAD2"]);
                if (row.Table.Columns.Contains("MemUseATgAD3")) taskArrayIndexTa.ArrayDim3 = Convert.ToInt16(row["MemUseATgAD3"]);
                if (row.Table.Columns.Contains("MemUseAtgF1")) taskArrayIndexTa.Fixed1D = Convert.ToInt16(row["MemUseAtgF1"]);
                if (row.Table.Columns.Contains("MemUseAtgF2")) taskArrayIndexTa.Fixed2D = Convert.ToInt16(row["MemUseAtgF2"]);
                if (row.Table.Columns.Contains("MemUseAtgF3")) taskArrayIndexTa.Fixed3D = Convert.ToInt16(row["MemUseAtgF3"]);
                if (row.Table.Columns.Contains("MemUseAtgV1D")) taskArrayIndexTa.VariableTag1D = Convert.ToString(row["MemUseAtgV1D"]);
                if (row.Table.Columns.Contains("MemUseAtgV2D")) taskArrayIndexTa.VariableTag2D = Convert.ToString(row["MemUseAtgV2D"]);
                if (row.Table.Columns.Contains("MemUseAtgV3D")) taskArrayIndexTa.VariableTag3D = Convert.ToString(row["MemUseAtgV3D"]);
                if (row.Table.Columns.Contains("MemUseAtgV1N")) taskArrayIndexTa.VariableTagName1 = Convert.ToString(row["MemUseAtgV1N"]);
                if (row.Table.Columns.Contains("MemUseAtgV2N")) taskArrayIndexTa.VariableTagName2 = Convert.ToString(row["MemUseAtgV2N"]);
                if (row.Table.Columns.Contains("MemUseAtgV3N")) taskArrayIndexTa.VariableTagName3 = Convert.ToString(row["MemUseAtgV3N"]);
            }
            catch (Exception ex)
            {
                taskArrayIndexTa = new TaskArrayIndex();
            }

            return taskArrayIndexTa;
        }



        /// <summary>
        /// Works like ReadXMLMemoryUesdRegTagsArray but over the "MemClear" columns. The result is
        /// always a new object, independent of the instance it is called on.
        /// </summary>
        public TaskArrayIndex ReadXMLDataloggerdataLogClearBitTagId(DataRow row)
        {
            TaskArrayIndex taskArrayIndexTa = new TaskArrayIndex();
            try
            {
                if (row.Table.Columns.Contains("MemClearATgIsTA")) taskArrayIndexTa.IsTagArray = Convert.ToBoolean(row["MemClearATgIsTA"]);
                if (row.Table.Columns.Contains("MemClearATgIsFV")) taskArrayIndexTa.FixedVariable = Convert.ToBoolean(row["MemClearATgIsFV"]);
                if (row.Table.Columns.Contains("MemClearATgAD1")) taskArrayIndexTa.ArrayDim1 = Convert.ToInt16(row["MemClearATgAD1"]);
                if (row.Table.Columns.Contains("MemClearATgAD2")) taskArrayIndexTa.ArrayDim2 = Convert.ToInt16(row["MemClearATgAD2"]);
                if (row.Table.Columns.Contains("MemClearATgAD3")) taskArrayIndexTa.ArrayDim3 = Convert.ToInt16(row["MemClearATgAD3"]);
                if (row.Table.Columns.Contains("MemClearAtgF1")) taskArrayIndexTa.Fixed1D = Convert.ToInt16(row["MemClearAtgF1"]);
                if (row.Table.Columns.Contains("MemClearAtgF2")) taskArrayIndexTa.Fixed2D = Convert.ToInt16(row["MemClearAtgF2"]);
                if (row.Table.Columns.Contains("MemClearAtgF3")) taskArrayIndexTa.Fixed3D = Convert.ToInt16(row["MemClearAtgF3"]);
                if (row.Table.Columns.Contains("MemClearAtgV1D")) taskArrayIndexTa.VariableTag1D = Convert.ToString(row["MemClearAtgV1D"]);
                if (row.Table.Columns.Contains("MemClearAtgV2D")) taskArrayIndexTa.VariableTag2D = Convert.ToString(row["MemClearAtgV2D"]);
                if (row.Table.Columns.Contains("MemClearAtgV3D")) taskArrayIndexTa.VariableTag3D = Convert.ToString(row["MemClearAtgV3D"]);
                if (row.Table.Columns.Contains("MemClearAtgV1N")) taskArrayIndexTa.VariableTagName1 = Convert.ToString(row["MemClearAtgV1N"]);
                if (row.Table.Columns.Contains("MemClearAtgV2N")) taskArrayIndexTa.VariableTagName2 = Convert.ToString(row["MemClearAtgV2N"]);
                if (row.Table.Columns.Contains("MemClearAtgV3N")) taskArrayIndexTa.VariableTagName3 = Convert.ToString(row["MemClearAtgV3N"]);
            }
            catch (Exception ex)
            {
                taskArrayIndexTa = new TaskArrayIndex();
            }

            return taskArrayIndexTa;
        }


        /// <summary>
        /// Returns a new instance from the "SafeRem" columns. Column names must match those used by
        /// WriteXMLDeviceSafeRemovelBitTagsIdArray, or the values silently stay at their defaults.
        /// </summary>
        public TaskArrayIndex ReadXMLDeviceSafeRemovelBitTagsIdArray(DataRow row)
        {
            TaskArrayIndex taskArrayIndexTa = new TaskArrayIndex();
            try
            {
                if (row.Table.Columns.Contains("SafeRemATgIsTA")) taskArrayIndexTa.IsTagArray = Convert.ToBoolean(row["SafeRemATgIsTA"]);
                if (row.Table.Columns.Contains("SafeRemATgIsFV")) taskArrayIndexTa.FixedVariable = Convert.ToBoolean(row["SafeRemATgIsFV"]);
                if (row.Table.Columns.Contains("SafeRemATgAD1")) taskArrayIndexTa.ArrayDim1 = Convert.ToInt16(row["SafeRemATgAD1"]);
                if (row.Table.Columns.Contains("SafeRemATgAD2")) taskArrayIndexTa.ArrayDim2 = Convert.ToInt16(row["SafeRemATgAD2"]);
                if (row.Table.Columns.Contains("SafeRemATgAD3")) taskArrayIndexTa.ArrayDim3 = Convert.ToInt16(row["SafeRemATgAD3"]);
                if (row.Table.Columns.Contains("SafeRemAtgF1")) taskArrayIndexTa.Fixed1D = Convert.ToInt16(row["SafeRemAtgF1"]);
                if (row.Table.Columns.Contains("SafeRemAtgF2")) taskArrayIndexTa.Fixed2D = Convert.ToInt16(row["SafeRemAtgF2"]);
                if (row.Table.Columns.Contains("SafeRemAtgF3")) taskArrayIndexTa.Fixed3D = Convert.ToInt16(row["SafeRemAtgF3"]);
                if (row.Table.Columns.Contains("SafeRemAtgV1D")) taskArrayIndexTa.VariableTag1D = Convert.ToString(row["SafeRemAtgV1D"]);
                if (row.Table.Columns.Contains("SafeRemAtgV2D")) taskArrayIndexTa.VariableTag2D = Convert.ToString(row["SafeRemAtgV2D"]);
                if (row.Table.Columns.Contains("SafeRemAtgV3D")) taskArrayIndexTa.VariableTag3D = Convert.ToString(row["SafeRemAtgV3D"]);
                if (row.Table.Columns.Contains("SafeRemAtgV1N")) taskArrayIndexTa.VariableTagName1 = Convert.ToString(row["SafeRemAtgV1N"]);
                if (row.Table.Columns.Contains("SafeRemAtgV2N")) taskArrayIndexTa.VariableTagName2 = Convert.ToString(row["SafeRemAtgV2N"]);
                if (row.Table.Columns.Contains("SafeRemAtgV3N")) taskArrayIndexTa.VariableTagName3 = Convert.ToString(row["SafeRemAtgV3N"]);
            }
            catch (Exception ex)
            {
                // A failed conversion in any one column discards all values read from this row,
                // including those that converted successfully.
                taskArrayIndexTa = new TaskArrayIndex();
            }

            return taskArrayIndexTa;
        }



    }
}
