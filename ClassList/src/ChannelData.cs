#region Header
//-----------------------------------------------------
//  $Create Date: 27th May 2006
//  $Header: ChannelList.cs $
//-----------------------------------------------------
#endregion

using System;

namespace ClassList
{
    /// <summary>
    /// Holds one channel's settings. The structs mirror a binary record layout, and the adjusting
    /// bytes are padding that keeps each field where the file format expects it.
    /// </summary>
    public class ChannelData
    {
        #region Structure To Hold Channel Information
        ///<summary>
        ///This specifies the information of a channel.
        ///This structure stores the Mode, Points, Tag Types and Tag Values.
        ///</summary>
        public struct stTagInfo
        {
            /// <summary>
            /// Field order and types set the marshalled size used when reading the record, so
            /// reordering or retyping any field changes the file layout.
            /// </summary>
            public byte _Mode;
            public byte _AdjustingByte1;
            public byte _TotalPoints;
            public byte _AdjustingByte2;
            public byte _InputTagType;
            public byte _AdjustingByte3;
            public UInt16 _InputTagValue;
            public UInt16 _OutputTagType;
            public byte _AdjustingByte4;
            public byte _OutputTagValue;
            public byte _DataType;
            public byte _AdjustingByte5;
        }

        /// <summary>
        /// Holds one linearization point, a signed input and output value with their sign and type
        /// bytes. ReadChannelInfo reads 16 of these per channel.
        /// </summary>
        public struct stValueInfo
        {
            public byte _InputSign;
            public byte _AdjustingByte1;
            public byte _InputValueType;
            public byte _AdjustingByte2;
            public Int16 _InputValue;
            public byte _OutputSign;
            public byte _AdjustingByte3;
            public byte _OutputValueType;
            public byte _AdjustingByte4;
            public Int16 _OutputValue;
        }
        #endregion

        #region private strutures
        private stTagInfo _channelDataTagInfo = new stTagInfo();
        private stValueInfo[] _channelDataValue;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ChannelData()
        {
            _channelDataTagInfo = new stTagInfo();
        }
        /// <summary>
        /// Property - NoOfPoints - Total No of Points
        /// </summary>
        public byte NoOfPoints
        {
            get { return this._channelDataTagInfo._TotalPoints; }
            set { this._channelDataTagInfo._TotalPoints = value; }
        }
        /// <summary>
        /// Property - Mode - Sets the Mode for Channel
        /// </summary>
        public byte Mode
        {
            get { return this._channelDataTagInfo._Mode; }
            set { this._channelDataTagInfo._Mode = value; }
        }
        /// <summary>
        /// Property - DataType - Sets the DataType for Channel
        /// </summary>
        public byte DataType
        {
            get { return this._channelDataTagInfo._DataType; }
            set { this._channelDataTagInfo._DataType = value; }
        }
        /// <summary>
        /// Property - ITagType - Input Tag Value Type
        /// </summary>
        public byte ITagType
        {
            get { return this._channelDataTagInfo._InputTagType; }
            set { this._channelDataTagInfo._InputTagType = value; }
        }
        /// <summary>
        /// Property - OTagType - Output Tag Value Type
        /// </summary>
        public UInt16 OTagType
        {
            get { return this._channelDataTagInfo._OutputTagType; }
            set { this._channelDataTagInfo._OutputTagType = value; }
        }
        /// <summary>
        /// Property - ITagValue - Input Tag Value
        /// </summary>
        public UInt16 ITagValue
        {
            get { return this._channelDataTagInfo._InputTagValue; }
            set { this._channelDataTagInfo._InputTagValue = value; }
        }
        /// <summary>
        /// Property - OTagValue - Output Tag Value
        /// </summary>
        public byte OTagValue
        {
            get { return this._channelDataTagInfo._OutputTagValue; }
            set { this._channelDataTagInfo._OutputTagValue = value; }
        }
        /// <summary>
        /// Replaces the point array with a new, zeroed array of pStructSize entries. Any earlier
        /// point values are lost.
        /// </summary>
        public void SetValueInfoStruct(int pStructSize)
        {
            _channelDataValue = new stValueInfo[pStructSize];
        }
        public void SetValueInfoParameters(int pStructIndex, System.Data.DataTable dt)
        {
        }
    }
}
