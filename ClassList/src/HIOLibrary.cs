/*
 * Parses a binary block library file, read from the current working directory by relative name,
 * into parallel per-block arrays indexed by block position. ReadHIOLibrary must run before the
 * properties are used; until then they return null arrays and a zero count. The file has a fixed
 * header, then one descriptor per block (id, flag byte, length-prefixed ASCII name and comment),
 * then one body per block holding script and compiled code. The bodies' bytes are read past and
 * dropped, keeping only their sizes. Multi-byte values are combined with CommonConstants.MAKEWORD
 * and MAKEINT.
 */
using System;
using System.Text;
using System.IO;
namespace ClassList
{
    public class HIOLibrary
    {
        private int _hiolibVersion;
        /// <summary>
        /// Block ids from the descriptor section, exposed through BlockNo.
        /// </summary>
        private int[] _hiolibheaderBlockNo;
        private int _hiolibyNoofBlock;
        private int _hiolibHeaderTotalBytes;
        private int[] _hiolibBlockNameLength;
        private string[] _hiolibBlockName;
        private int[] _hiolibCommentLength;
        private string[] _hiolibComment;
        /// <summary>
        /// Block ids read a second time from the body section; they are kept but not exposed.
        /// </summary>
        private int[] _hiolibBlockNo;
        private int[] _hiolibSizeHIOCode;
        private int[] _hiolibSizeCcode;
        private int[] _hiolibBlockInfo;
        /// <summary>
        /// Holds 1 when bit 0x08 of the matching block info byte is set, otherwise 0.
        /// </summary>
        private int[] _hiolibBlockInApplication;
        private string _hiolibFileName;
        /// <summary>
        /// Number of bytes skipped between the version byte and the block count.
        /// </summary>
        private int _hiolibReserveByte;

        public HIOLibrary()
        {
            this._hiolibFileName = "HIOLibrary.bin";
            this._hiolibReserveByte = 9;
        }
        ~HIOLibrary()
        {
            _hiolibBlockInApplication = null;
            _hiolibheaderBlockNo = null;
            _hiolibBlockNameLength = null;
            _hiolibBlockName = null;
            _hiolibComment = null;
            _hiolibCommentLength = null;
            _hiolibComment = null;
            _hiolibSizeCcode = null;
            _hiolibBlockInfo = null;
            _hiolibSizeHIOCode = null;
           
        }
        public void ReadHIOLibrary()/// read hio library 
        {
            // FileMode.Open throws if the file does not exist, and the relative name resolves
            // against the current directory.
            FileStream fileN = new FileStream(this._hiolibFileName, FileMode.Open);
            ASCIIEncoding encoding = new ASCIIEncoding();
            // Read library version 
            _hiolibVersion = fileN.ReadByte();

            // read blank such as 9 bytes
            for (int i = 0; i < _hiolibReserveByte; i++)
            {
                fileN.ReadByte();
            }
            // Total block are 2 bytes
            byte[] temp = new byte[2];
            fileN.Read(temp, 0, 2);

            // After the version byte, 9 reserved bytes and this 2-byte count, a 4-byte total
            // follows, so descriptors start at offset 16.
            _hiolibyNoofBlock = Convert.ToInt32(CommonConstants.MAKEWORD(temp[0], temp[1]));

            temp = new byte[4];
        // Total header bytes 4 bytes
            fileN.Read(temp, 0, 4);

           // This total is stored but never used to seek, because descriptors are read one after
           // another.
           this._hiolibHeaderTotalBytes = Convert.ToInt32(CommonConstants.MAKEINT(temp));
       
            // initial all the memory as per the total block 
          this._hiolibheaderBlockNo=new int[this._hiolibyNoofBlock];
          this._hiolibBlockNameLength = new int[this._hiolibyNoofBlock];
          this._hiolibCommentLength = new int[this._hiolibyNoofBlock];
          this._hiolibBlockName = new string[this._hiolibyNoofBlock];
          this._hiolibComment = new string[this._hiolibyNoofBlock];

            this._hiolibBlockNo = new int[this._hiolibyNoofBlock];
            this._hiolibSizeHIOCode = new int[this._hiolibyNoofBlock];
            this._hiolibSizeCcode = new int[this._hiolibyNoofBlock];

            this._hiolibBlockInfo=new int[this._hiolibyNoofBlock];
            this._hiolibBlockInApplication=new int[this._hiolibyNoofBlock];
            for (int i = 0; i < this._hiolibyNoofBlock; i++)
            {
                // block id
                temp = new byte[2];
                fileN.Read(temp, 0, 2);

                this._hiolibheaderBlockNo[i] = Convert.ToInt32(CommonConstants.MAKEWORD(temp[0], temp[1]));

                // one byte block info
                _hiolibBlockInfo[i]= fileN.ReadByte();

                // block has scriptable or not if bit set then block has script
                if ((_hiolibBlockInfo[i] & 0x08) > 0)
                {
                    _hiolibBlockInApplication[i] = 1;
                }
                else
                {
                    _hiolibBlockInApplication[i] = 0;
                }
                // Read block name length
                this._hiolibBlockNameLength[i] = fileN.ReadByte();
             
                // The length comes from a single byte, so a name is at most 255 bytes, and a
                // length of zero yields an empty string.
                byte[] s = new byte[this._hiolibBlockNameLength[i]];
                fileN.Read(s, 0, s.Length);
                this._hiolibBlockName[i] = encoding.GetString(s);

                // comment length
                this._hiolibCommentLength[i] = fileN.ReadByte();
                s = new byte[this._hiolibCommentLength[i]];
                fileN.Read(s, 0, s.Length);
                this._hiolibComment[i] = encoding.GetString(s);

                // Read 8 bytes but no information
                temp = new byte[4];
                // These two 4-byte fields finish the descriptor, so each descriptor takes 2 + 1 +
                // 1 + name + 1 + comment + 8 bytes.
                fileN.Read(temp, 0, 4);

                temp = new byte[4];
                fileN.Read(temp, 0, 4);

            }

            // start reading each block of library such as HIO script code and compiled code
            for (int i = 0; i < this._hiolibyNoofBlock; i++)
            {
                // first read the block id
                temp = new byte[2];
                // Bodies are matched to descriptors only by position i, so they must appear in the
                // same order.
                fileN.Read(temp, 0, 2);

                this._hiolibBlockNo[i] = Convert.ToInt32(CommonConstants.MAKEWORD(temp[0], temp[1]));
                temp = null;

                // read the script code length
                temp = new byte[4];
                fileN.Read(temp, 0, 4);

                this._hiolibSizeHIOCode[i] = Convert.ToInt32(CommonConstants.MAKEINT(temp));
                temp = null;

                // now read the script source code
                temp = new byte[this._hiolibSizeHIOCode[i]];
                // Script bytes are read only to advance the stream; the buffer is then dropped and
                // only the size is kept.
                fileN.Read(temp, 0, temp.Length);
                temp = null;

                // Read the compile code size
                temp = new byte[4];
                fileN.Read(temp, 0, 4);
                this._hiolibSizeCcode[i]= Convert.ToInt32(CommonConstants.MAKEINT(temp));
                temp = null;

                // read the compiled code
                temp = new byte[this._hiolibSizeCcode[i]];
                // Compiled bytes are skipped the same way, which leaves the stream at the next
                // block's id.
                fileN.Read(temp, 0, temp.Length);
                temp = null;

                // following a header for next block
            }

            fileN.Close();
            fileN.Dispose();
        }

        /// <summary>
        /// These properties return the internal arrays themselves, so changes a caller makes to
        /// them change this object's data.
        /// </summary>
        public string[] BlockName
        {
            get { return this._hiolibBlockName; }
        }

        public string[] BlockComment
        {
            get { return this._hiolibComment; }
        }

        public int TotalBlocks
        {
            get { return this._hiolibyNoofBlock; }
        }
        public int[] BlockNo
        {
            get { return this._hiolibheaderBlockNo; }
        }


    }
}
