#region Header
//-----------------------------------------------------
//  $Create Date: 27th May 2006
//  $Header: ChannelInfo.cs $
//-----------------------------------------------------
#endregion

using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Data;
using _16PointLinearization;

namespace ClassList
{
    /// <summary>
    /// Holds a list of ChannelData objects and reads and writes the per-channel linearization
    /// record file. Every record has 16 points, whatever NoOfPoints says.
    /// </summary>
    public class ChannelInfo
    {
        int _channelInfoTotalChannels;
        ArrayList _channelInfoStructures;
        int _Points = 16;
        public ChannelInfo()
        {
            ChannelData _channelData = new ChannelData();
            _channelInfoStructures = new ArrayList();
        }
        ~ChannelInfo()
        {
            _channelInfoStructures.Clear();
        }
        /// <summary>
        /// File layout: a channel count byte, one padding byte, then for each channel a tag record,
        /// 16 value records and 50 filler bytes. Each channel's tag record goes into its own
        /// ChannelData; the value records are read past.
        /// </summary>
        public int ReadChannelInfo(FileStream pFileStream)
        {
            ChannelData.stTagInfo _channelInfoTagInfo = new ChannelData.stTagInfo();
            ChannelData.stValueInfo _channelInfoValue = new ChannelData.stValueInfo();
            ChannelData _channelObj = new ChannelData();
            byte[] byteTags = new byte[1];
            // Read No. of Channels
            pFileStream.Read(byteTags, 0, byteTags.Length);
            // The count comes from a single byte, so it is in the range 0 to 255. At end of file
            // the read returns 0, the array keeps 0, and no channels are read.
            _channelInfoTotalChannels = Convert.ToInt32(byteTags.GetValue(0).ToString());
            //Read Adjusting byte
            pFileStream.ReadByte();
            ////For Every Channel
            for (int Index = 0; Index < _channelInfoTotalChannels; Index++)
            {
                //Read Tag Info
                byte[] TagInfoBuffer = new byte[Marshal.SizeOf(_channelInfoTagInfo)];
                pFileStream.Read(TagInfoBuffer, 0, TagInfoBuffer.Length);
                _channelInfoTagInfo = (ChannelData.stTagInfo)CommonConstants.RawDeserialize(TagInfoBuffer, _channelInfoTagInfo.GetType());
                for (int PointIndex = 0; PointIndex < _Points; PointIndex++)
                {
                    //Read Value Info
                    byte[] ValueInfoBuffer = new byte[Marshal.SizeOf(_channelInfoValue)];
                    pFileStream.Read(ValueInfoBuffer, 0, ValueInfoBuffer.Length);
                    _channelInfoValue = (ChannelData.stValueInfo)CommonConstants.RawDeserialize(ValueInfoBuffer, _channelInfoValue.GetType());
                }
                _channelObj = new ChannelData();
                _channelObj.Mode = _channelInfoTagInfo._Mode;
                _channelObj.NoOfPoints = _channelInfoTagInfo._TotalPoints;
                _channelObj.ITagType = _channelInfoTagInfo._InputTagType;
                _channelObj.ITagValue = _channelInfoTagInfo._InputTagValue;
                _channelObj.OTagType = _channelInfoTagInfo._OutputTagType;
                _channelObj.OTagValue = _channelInfoTagInfo._OutputTagValue;
                _channelObj.DataType = _channelInfoTagInfo._DataType;
                this._channelInfoStructures.Add(_channelObj);
                for (int Index1 = 0; Index1 < 50; Index1++)
                    pFileStream.ReadByte();

            }
            return 1;
        }
        /// <summary>
        /// Each channel's tag record and 16 value records are written at that channel's place in
        /// the layout ReadChannelInfo reads, then the count byte and the padding byte (value 50)
        /// at the start; the filler bytes are left as they are in the file.
        /// </summary>
        public int WriteChannelInfo(string pFileName)
        {
            ChannelData.stTagInfo _channelInfoTagInfo = new ChannelData.stTagInfo();
            ChannelData.stValueInfo _channelInfoValue = new ChannelData.stValueInfo();
            ChannelData _channelObj = new ChannelData();
            FileStream _input = new FileStream(pFileName, FileMode.Open, FileAccess.Write);
            /////For Every Channel
            for (int Index = 0; Index < _channelInfoTotalChannels; Index++)
            {
                //Write Tag Info
                _channelObj = (ChannelData)_channelInfoStructures[Index];
                _channelInfoTagInfo._Mode = _channelObj.Mode;
                _channelInfoTagInfo._TotalPoints = _channelObj.NoOfPoints;
                _channelInfoTagInfo._InputTagType = _channelObj.ITagType;
                _channelInfoTagInfo._InputTagValue = _channelObj.ITagValue;
                _channelInfoTagInfo._OutputTagType = _channelObj.OTagType;
                _channelInfoTagInfo._OutputTagValue = _channelObj.OTagValue;
                _channelInfoTagInfo._DataType = _channelObj.DataType;
                byte[] TagInfoBuffer1 = new byte[Marshal.SizeOf(_channelInfoTagInfo)];
                TagInfoBuffer1 = CommonConstants.RawSerialize(_channelInfoTagInfo);
                _input.Seek(2 + Index * (TagInfoBuffer1.Length + _Points * Marshal.SizeOf(_channelInfoValue) + 50), SeekOrigin.Begin);
                _input.Write(TagInfoBuffer1, 0, TagInfoBuffer1.Length);
                for (int PointIndex = 0; PointIndex < _Points; PointIndex++)
                {
                    //Write Value Info
                    byte[] ValueInfoBuffer1 = new byte[Marshal.SizeOf(_channelInfoValue)];
                    ValueInfoBuffer1 = CommonConstants.RawSerialize(_channelInfoValue);
                    _input.Write(ValueInfoBuffer1, 0, ValueInfoBuffer1.Length);
                }

            }
            _input.Seek(0, SeekOrigin.Begin);
            _input.WriteByte(Convert.ToByte(_channelInfoTotalChannels)); // Write No. of Channels
            _input.WriteByte(50); // Wite the Adjusting byte
            _input.Close();
            return 1;
        }
        public void Show16PointLinearization()
        {
            GUI16Ln _pointLinearization = new GUI16Ln();
            _pointLinearization.Show();
        }
        /// <summary>
        /// This function sets the input and output values.
        /// </summary>
        public void SetInputOutputValues(System.Data.DataSet pDsInputOpValues)
        {

        }
        /// <summary>
        /// This function adds a new channel.
        /// </summary>
        public void AddChannel()
        {
            // New channels start with 2 points and all other fields zero.
            this._channelInfoStructures.Add(new ChannelData());
            ((ChannelData)_channelInfoStructures[_channelInfoStructures.Count - 1]).NoOfPoints = (byte)2;
        }

        /// <summary>
        /// This function sets the number of Points.
        /// </summary>
        public void SetNoOfPoints(int pChannelIndex, int pTotalPoints)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).NoOfPoints = Convert.ToByte(pTotalPoints);
        }

        /// <summary>
        /// This function gets the number of Points.
        /// </summary>
        public int GetNoOfPoints(int pChannelIndex)
        {
            // Reads NoOfPoints without checking the index, so an out-of-range channel index throws
            // ArgumentOutOfRangeException from the ArrayList.
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).NoOfPoints.ToString());
        }
        /// <summary>
        /// This function sets the Mode.
        /// </summary>
        public void SetMode(int pChannelIndex, int piMode)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).Mode = Convert.ToByte(piMode.ToString());
        }

        /// <summary>
        /// This function gets the Mode.
        /// </summary>
        public int GetMode(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).Mode.ToString());
        }
        /// <summary>
        /// This function sets the Data Type.
        /// </summary>
        public void SetDataType(int pChannelIndex, int pDataType)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).DataType = Convert.ToByte(pDataType.ToString());
        }

        /// <summary>
        /// This function gets the Data Type.
        /// </summary>
        public int GetDataType(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).DataType.ToString());
        }

        /// <summary>
        /// This function sets the ITagType.
        /// </summary>
        public void SetITagType(int pChannelIndex, int pITagType)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).ITagType = Convert.ToByte(pITagType.ToString());
        }

        /// <summary>
        /// This function gets the ITagType.
        /// </summary>
        public int GetITagType(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).ITagType.ToString());
        }

        /// <summary>
        /// This function sets the OTagType.
        /// </summary>
        public void SetOTagType(int pChannelIndex, int pOTagType)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).OTagType = Convert.ToUInt16(pOTagType.ToString());
        }

        /// <summary>
        /// This function gets the OTagType.
        /// </summary>
        public int GetOTagType(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).OTagType.ToString());
        }

        /// <summary>
        /// This function sets the ITagValue.
        /// </summary>
        public void SetITagValue(int pChannelIndex, int pITagValue)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).ITagValue = Convert.ToUInt16(pITagValue.ToString());
        }

        /// <summary>
        /// This function gets the ITagValue.
        /// </summary>
        public int GetITagValue(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).ITagValue.ToString());
        }

        /// <summary>
        /// This function sets the OTagValue.
        /// </summary>
        public void SetOTagValue(int pChannelIndex, int pOTagValue)
        {
            ((ChannelData)_channelInfoStructures[pChannelIndex]).OTagValue = Convert.ToByte(pOTagValue.ToString());
        }

        /// <summary>
        /// This function gets the OTagValue.
        /// </summary>
        public int GetOTagValue(int pChannelIndex)
        {
            return Convert.ToInt32(((ChannelData)_channelInfoStructures[pChannelIndex]).OTagValue.ToString());
        }
    }
}
