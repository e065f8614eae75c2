/*
 * Models one key of an on-screen keypad as a rectangular drawing shape. It holds nine per-language
 * label slots, the key's colors, its key style and four edge styles, a key area, and three lists
 * of task IDs for press, pressed and release. The default setters build labels from the
 * CommonConstants title tables by keypad style and key number, then derive colors and a task code
 * from the label or the key number. Binary readers and writers work in matched pairs that must
 * agree byte for byte, and SetKeyInformation, SetMiscKeyInformation and SetTouchKeyByteSize work
 * out sizes ahead of the writes. Draw paints the key and also refreshes
 * KeyAreaTopLeftX..BottomRightY, which the writers later emit as coordinates.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace ClassList
{
    // Main Class for Keypad Keys
    [Serializable]
    public class KeypadKeys : Rectangular
    {
        #region Private_Data_Members
        // Variable to store the key bytes
        private short _keypadKeysKeyBytes;
        // Variable to store the key number
        private byte _keypadKeysKeyNumber;
        // Variable to store the key text check
        private bool _keypadKeysKeyTextCheck;
        // Variable to store the key text color
        private byte _keypadKeysKeyTextColor;
        // Variable to store the key text background color
        private byte _keypadKeysKeyBGColor;
        // Variable to store the Top left X - Coordinate of the rectangle
        private short _keypadKeysKeyAreaTLX;
        // Variable to store the Top left Y - Coordinate of the rectangle
        private short _keypadKeysKeyAreaTLY;
        // Variable to store the Bottom right X - Coordinate of the rectangle
        private short _keypadKeysKeyAreaBRX;
        // Variable to store the Bottom right Y - Coordinate of the rectangle
        private short _keypadKeysKeyAreaBRY;
        // Variable to store the array of key text length
        private byte[] _keypadKeysLengthOfKeyText;
        // Variable to store the key text
        private ushort[][] _keypadKeysKeyTextChar;
        // Variable to store the Key Enabling / Disabling
        private bool _keypadKeysKeyEnabled = true;
        // Variable to store the Key Style For Each key
        private byte _keypadKeysKeyStyleForEachKey;
        // Variable to Store the Key Task Code
        private byte _keypadKeysTaskCode;
        // Variable to Store the Total Touch Object Bytes
        private int _keypadKeysTouchKeyByte;
        // Variable to Store the Task List X - 1 - Coordinate
        private short _keypadKeysPtTopLeftX;
        // Variable to Store the Task List Y - 1 - Coordinate
        private short _keypadKeysPtTopLeftY;
        // Variable to Store the Task List X - 2 - Coordinate
        private short _keypadKeysPtBottomRtX;
        // Variable to Store the Task List Y - 2 - Coordinate
        private short _keypadKeysPtBottomRtY;
        // Variable to Store the No Of Task On Key Press
        private short _keypadKeysNoOfPressTasks;
        // Variable to Store the No Of Task On Key Pressed
        private short _keypadKeysNoOfPressedTasks;
        // Variable to Store the No Of Task On Key Release
        private short _keypadKeysNoOfReleaseTasks;
        // Variable to Store the Total Task on Key Press
        private short _keypadKeysTotalPressTasks;
        // Variable to Store the Total Task on Key Pressed
        private short _keypadKeysTotalPressedTasks;
        // Variable to Store the Total Task on Key Release
        private short _keypadKeysTotalReleaseTasks;
        // Variables for Task IDs.
        private int[] _keypadKeysPressTaskID, _keypadKeysPressedTaskID, _keypadKeysReleaseTaskID;
        // Variable to Store the Keypad Key Block Length
        private short _keypadKeysLength;
        // Variable to Store the Key Property Visibility
        private bool _keypadKeysShown;
        // Variable to store the first custom key style
        private byte _keypadKeysStyleFirstKey;
        // Variable to store the second custom key style
        private byte _keypadKeysStyleSecondKey;
        // Variable to store the third custom key style
        private byte _keypadKeysStyleThirdKey;
        // Variable to store the fourth custom key style
        private byte _keypadKeysStyleFourthKey;
        // Variable to store the preview key text length
        private byte[] _dummykeypadKeysLengthOfKeyText;
        // Variable to store the preview key text characters
        private ushort[][] _dummykeypadKeysKeyTextChar;
        // Variable to store the key button width
        private int _keyPadKeysButtonWidth = 25;
        // Variable to store the key button height
        private int _keyPadKeysButtonHeight = 15;
        // Variable to store the Vertical Gap
        private int _keyPadKeysVertGap;
        // Variable to store the Horizontal Gap
        private int _keyPadKeysHorizGap;
        // Variable to store the Key Style
        private KeyStyle _keyPadKeysButtonStyle;
        // Variable to store the simulation language index
        private byte _keypadKeysIndexOfSimLang;
        // Variable to store the Key Merge,Add,Row,Column selected
        private int _keyPadKeysMerge;
        // Variable to store the Key Pad Custom Key Top Left
        private Point _keyPadKeysCustomTL;
        // Variable to store the Key Pad Custom Key Bottom Right
        private Point _keyPadKeysCustomBR;
        // Variable to store the Key Pad Style
        private int _keyKeypadStyle;
        // Variable to store the ASCII Keypad Capital Drawing
        private bool _asciiKeypadCapitalDrawing = false;
        #endregion

        #region Public_Constructors
        // Default constructor for Keypad Keys
        public KeypadKeys()
        {
            // Starts as a 10-by-10 shape at the origin. The label arrays stay null until
            // SetDefaultPropertiesOfKeys or SetLanguage allocates them. The task arrays stay null
            // until SetDefaultPropertiesOfKeys or one of the task-list readers allocates them. So
            // KeyLabel, the writers and the copy constructor need one of those calls first.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeID = DrawingObjects.NUMERICKEYPAD;
        }

        // Copy constructor for Keypad Keys
        public KeypadKeys(KeypadKeys r)
        {
            // Builds an independent copy of r: the label arrays and the three task-ID arrays are
            // reallocated and filled element by element, so later edits to either key do not show
            // in the other. r must have non-null KeyTextLength, KeyTextChar and task arrays, or
            // this throws NullReferenceException.
            _shapeTL.X = r.ShapeTL.X;
            _shapeTL.Y = r.ShapeTL.Y;
            _shapeBR.X = r.ShapeBR.X;
            _shapeBR.Y = r.ShapeBR.Y;
            // The shape ID is set to NUMERICKEYPAD here rather than taken from r, so every copy
            // carries that ID.
            _shapeID = DrawingObjects.NUMERICKEYPAD;
            
            KeyBytes = r.KeyBytes;
            KeyNumber = r.KeyNumber;
            KeyTextCheck = r.KeyTextCheck;
            // KeyTextCheck is assigned first so that this test sees r's value. The text color and
            // key area are copied only for keys that show text; otherwise they stay zero in the
            // copy.
            if (KeyTextCheck)
            {
                KeyTextColor = r.KeyTextColor;
                KeyAreaTopLeftX = r.KeyAreaTopLeftX;
                KeyAreaTopLeftY = r.KeyAreaTopLeftY;
                KeyAreaBottomRightX = r.KeyAreaBottomRightX;
                KeyAreaBottomRightY = r.KeyAreaBottomRightY;                
            }
            
            KeyEnabled = r.KeyEnabled;
            KeyShown = r.KeyShown;
            // The background color is copied whatever KeyTextCheck says, unlike the text color
            // above.
            KeyBGColor = r.KeyBGColor;
            // Both outer arrays take their size from r.KeyTextLength, so a source with nine slots
            // gives a copy with nine slots even when fewer languages are in use.
            KeyTextLength = new byte[r.KeyTextLength.Length];
            KeyTextChar = new ushort[r.KeyTextLength.Length][];            
            KeyStyleForEachKey = r.KeyStyleForEachKey;
            StyleFirstKey = r.StyleFirstKey;
            StyleSecondKey = r.StyleSecondKey;
            StyleThirdKey = r.StyleThirdKey;
            StyleFourthKey = r.StyleFourthKey;
                             
            for (int i = 0; i < KeyTextLength.Length; i++)
            {
                // Each length is taken from the real size of r's character array, not from
                // r.KeyTextLength, so the copy's lengths always match its arrays. A null slot in r
                // throws, and a slot longer than 255 characters makes Convert.ToByte throw
                // OverflowException.
                KeyTextLength[i] = Convert.ToByte(r.KeyTextChar[i].Length);
                KeyTextChar[i] = new ushort[KeyTextLength[i]];
                r.KeyTextChar[i].CopyTo(KeyTextChar[i], 0);
            }

            // Task IDs are copied as plain numbers into new arrays; the counts copied below are
            // expected to equal these lengths, since the writers loop over the counts.
            _keypadKeysPressTaskID = new int[r._keypadKeysPressTaskID.Length];
            for (int i = 0; i < r._keypadKeysPressTaskID.Length; i++)
                _keypadKeysPressTaskID[i] = r._keypadKeysPressTaskID[i];

            _keypadKeysPressedTaskID = new int[r._keypadKeysPressedTaskID.Length];
            for (int i = 0; i < r._keypadKeysPressedTaskID.Length; i++)
                _keypadKeysPressedTaskID[i] = r._keypadKeysPressedTaskID[i];

            _keypadKeysReleaseTaskID = new int[r._keypadKeysReleaseTaskID.Length];
            for (int i = 0; i < r._keypadKeysReleaseTaskID.Length; i++)
                _keypadKeysReleaseTaskID[i] = r._keypadKeysReleaseTaskID[i];

            // Only the counts are copied. The byte totals, TouchKeyByte and the touch-area points
            // stay at zero; SetTouchKeyByteSize and WriteTaskListInfo recompute them before a
            // write.
            _keypadKeysNoOfPressedTasks = r._keypadKeysNoOfPressedTasks;
            _keypadKeysNoOfPressTasks = r._keypadKeysNoOfPressTasks;
            _keypadKeysNoOfReleaseTasks = r._keypadKeysNoOfReleaseTasks;
            
            Merge = r.Merge;
            // The task code is stored straight into the field. Going through KeysTaskCode would
            // see a changed value and replace the first press task ID just copied with a newly
            // added task.
            _keypadKeysTaskCode = r._keypadKeysTaskCode;
            KeypadStyle = r.KeypadStyle;
            // The button size is copied so that Draw lays out the copy like the source; the gaps
            // and custom corners keep their field defaults.
            ButtonWidth = r.ButtonWidth;
            ButtonHeight = r.ButtonHeight;
        }

        // Constructor for Keypad Keys
        public KeypadKeys(int startX, int startY, int endX, int endY)
        {
            // Width and height are end minus start, so they come out negative if the end corner
            // lies left of or above the start; Draw swaps such corners before painting.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeHeight = endY - startY;
            _shapeWidth = endX - startX;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.NUMERICKEYPAD;
        }
        #endregion

        #region Public_Methods

        /// <summary>
        /// Method to Read Key Information
        /// </summary>
        /// <param name="pFileStream">FileStream to read the Key Information</param>
        /// <param name="pNumberOfLanguages">Number of Languages</param>
        public void ReadKeyInformation(FileStream pFileStream, short pNumberOfLanguages)
        {
            // Reads one key's text record in the layout WriteKeyInformation produces.
            // KeyTextLength and KeyTextChar must already hold at least pNumberOfLanguages slots,
            // because this method fills them but never allocates the outer arrays. If ReadByte
            // returns -1 at the end of the stream, Convert.ToByte throws OverflowException.
            byte[] brBuffer = new byte[(int)DataLength.TWO];
            pFileStream.Read(brBuffer, 0, 2);
            // The size word counts the record's bytes after itself. It is stored in KeyBytes but
            // is not used to skip or check the rest of the read.
            KeyBytes = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);                          
            KeyNumber = Convert.ToByte(pFileStream.ReadByte());
            // Skips the 0x00 pad byte that WriteKeyInformation writes after the key number.
            pFileStream.ReadByte();
            // Any nonzero byte reads as true. The flag decides whether colors, area and
            // per-language text follow, or only a single pad byte.
            KeyTextCheck = Convert.ToBoolean(pFileStream.ReadByte());
            if (KeyTextCheck)
            {
                // Pad byte before the colors, matching the 0x00 the writer puts there.
                pFileStream.ReadByte();
                KeyTextColor = Convert.ToByte(pFileStream.ReadByte());
                KeyBGColor = Convert.ToByte(pFileStream.ReadByte());
                pFileStream.Read(brBuffer, 0, 2);
                KeyAreaTopLeftX = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
                pFileStream.Read(brBuffer, 0, 2);
                KeyAreaTopLeftY = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
                pFileStream.Read(brBuffer, 0, 2);
                KeyAreaBottomRightX = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
                pFileStream.Read(brBuffer, 0, 2);
                KeyAreaBottomRightY = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);                
                pFileStream.Read(brBuffer, 0, 2);
                // The word after the four corners is kept in _keypadKeysLength only; no other
                // member of this class reads that field.
                _keypadKeysLength = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]); 
                
                // j counts the bytes of the language block, one length byte plus two bytes per
                // character for each language, to decide whether a pad byte follows.
                short j = 0;
                for (int i = 0; i < pNumberOfLanguages; i++)
                {
                    // The stored length is a byte count, so it is halved to get characters: a
                    // stored 6 gives a 3-character label, read as three 2-byte words.
                    KeyTextLength[i] = Convert.ToByte(pFileStream.ReadByte());
                    KeyTextLength[i] = Convert.ToByte(KeyTextLength[i] / 2);
                    KeyTextChar[i] = new ushort[KeyTextLength[i]];                    
                    j++;
                    // Read the character bytes of key                   
                    for (int k = 0; k < KeyTextLength[i]; k++)
                    {
                        pFileStream.Read(brBuffer, 0, 2);
                        KeyTextChar[i][k] = CommonConstants.MAKEUWORD(brBuffer[0], brBuffer[1]);
                    }
                    // Example: languages with 3 and 1 characters give j = 1 + 6 + 1 + 2 = 10,
                    // which is even, so no pad follows. A single 2-character label gives j = 5,
                    // and one pad byte is skipped.
                    j += Convert.ToInt16(KeyTextLength[i] * 2);
                }

                // To make the language bytes with even number
                if (j % 2 != 0)
                    pFileStream.ReadByte();
            }
            else
            {
                // A key without text has one pad byte after the text-check flag, the 0x00 that
                // WriteKeyInformation writes in that case.
                pFileStream.ReadByte();
            }
        }

        /// <summary>
        /// Reads a password key's 16-byte record in the layout WritePasswordKeyInformation uses:
        /// four corner words, two label-position words and four single bytes. The label position
        /// and the product byte are skipped because the writer recomputes them. The button size is
        /// then derived from the corners.
        /// </summary>
        public void ReadPasswordKeyInformation(FileStream pFileStream)
        {
            byte[] brBuffer = new byte[(int)DataLength.TWO];

            pFileStream.Read(brBuffer, 0, 2);
            KeyAreaTopLeftX = Convert.ToInt16(CommonConstants.MAKEWORD(brBuffer));
            pFileStream.Read(brBuffer, 0, 2);
            KeyAreaTopLeftY = Convert.ToInt16(CommonConstants.MAKEWORD(brBuffer));
            pFileStream.Read(brBuffer, 0, 2);
            KeyAreaBottomRightX = Convert.ToInt16(CommonConstants.MAKEWORD(brBuffer));           
            pFileStream.Read(brBuffer, 0, 2);
            // Only the bottom-right Y goes through Math.Abs, so a value that reads as negative
            // becomes positive before the height is taken from it below.
            KeyAreaBottomRightY = Convert.ToInt16(Math.Abs((int)CommonConstants.MAKEWORD(brBuffer)));
            // These two words are the label X and Y that WritePasswordKeyInformation computes from
            // the key area; they are read past and dropped.
            pFileStream.Read(brBuffer, 0, 2);
            pFileStream.Read(brBuffer, 0, 2);
            // This byte is the product-dependent value the writer emits; it is skipped, and the
            // next two bytes are the text and background colors.
            pFileStream.Read(brBuffer, 0, 1);
            pFileStream.Read(brBuffer, 0, 1);
            KeyTextColor = brBuffer[0];
            pFileStream.Read(brBuffer, 0, 1);
            KeyBGColor = brBuffer[0];
            // The last byte is the cap-character byte, always written as 0; it is read past.
            pFileStream.Read(brBuffer, 0, 1);
            // Password keys are set to the single-cell style here, whatever style the key had
            // before.
            KeyStyleForEachKey = (byte)KeyStyle.ONE;
            // Example: corners (10, 20) and (40, 35) give a 30-by-15 button.
            // WritePasswordKeyInformation uses that size to centre the label.
            _keyPadKeysButtonWidth = KeyAreaBottomRightX - KeyAreaTopLeftX;
            _keyPadKeysButtonHeight = KeyAreaBottomRightY - KeyAreaTopLeftY;
        }

        /// <summary>
        /// Method to Read Misc Key Information
        /// </summary>
        /// <param name="pFileStream">FileStream to read the Misc Key Information</param>
        public void ReadMiscKeyInformation(FileStream pFileStream)
        {
            // Reads the fixed 8-byte misc record in WriteMiscKeyInformation's order: enabled flag,
            // key style, four edge styles, task code and a pad byte.
            byte[] brBuffer = new byte[(int)DataLength.FOUR];
            // Any nonzero byte enables the key; ReadByte returning -1 at the end of the stream
            // makes the Convert calls throw.
            KeyEnabled = Convert.ToBoolean(pFileStream.ReadByte());
            KeyStyleForEachKey = Convert.ToByte(pFileStream.ReadByte());
            // ButtonStyleProp holds the same value as the KeyStyle enum, so both stay in step
            // after a load.
            ButtonStyleProp = (KeyStyle)KeyStyleForEachKey;
            StyleFirstKey = Convert.ToByte(pFileStream.ReadByte());
            StyleSecondKey = Convert.ToByte(pFileStream.ReadByte());
            StyleThirdKey = Convert.ToByte(pFileStream.ReadByte());
            StyleFourthKey = Convert.ToByte(pFileStream.ReadByte());
            // This goes through the KeysTaskCode setter. If the code differs and a press-task
            // array exists, its first entry is replaced by a new task from
            // TaskManager.AddNumericTask. An existing empty press array makes that assignment
            // throw IndexOutOfRangeException.
            KeysTaskCode = Convert.ToByte(pFileStream.ReadByte());
            // Trailing pad byte that keeps the record at eight bytes.
            pFileStream.ReadByte();
        }

        /// <summary>
        /// Method to read task list information
        /// </summary>
        /// <param name="pFileStream">FileStream to read the Task List Information</param>
        public void ReadTaskListInfo(FileStream pFileStream)
        {
            // Reads the touch-area and task-list record that WriteTaskListInfo writes: a 4-byte
            // size, four coordinate words, three task counts, three byte totals, a key-length
            // word, then each task through TaskManager. The coordinates are stored as read, so
            // they keep the product-specific order and orientation the writer chose.
            byte[] brBuffer = new byte[(int)DataLength.TWO];
            byte[] brDummy = new byte[(int)DataLength.FOUR];

            pFileStream.Read(brDummy, 0, 4);
            // WriteTaskListInfo writes this size and the press total 2 larger (the key length
            // field); both are taken back here.
            _keypadKeysTouchKeyByte = CommonConstants.MAKEINT(brDummy) - 2;
            // The four words go into the Pt fields in file order, even on products where
            // WriteTaskListInfo wrote them in an exchanged order.
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysPtTopLeftX = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysPtTopLeftY = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysPtBottomRtX = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysPtBottomRtY = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            // The three counts size the task arrays below and set how many tasks are read, so a
            // wrong count misaligns every byte after it.
            _keypadKeysNoOfPressTasks = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysNoOfPressedTasks = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysNoOfReleaseTasks = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysTotalPressTasks = Convert.ToInt16(CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]) - 2);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysTotalPressedTasks = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            pFileStream.Read(brBuffer, 0, 2);
            _keypadKeysTotalReleaseTasks = CommonConstants.MAKEWORD(brBuffer[0], brBuffer[1]);
            // Reads past the key-length word, which WriteTaskListInfo always writes as 2.
            pFileStream.Read(brBuffer, 0, 2);
            // The arrays are reallocated to the counts just read, so any earlier task IDs are
            // dropped; a count of zero gives an empty array.
            _keypadKeysPressTaskID = new int[(int)NoOfPressTasks];
            _keypadKeysPressedTaskID = new int[(int)NoOfPressedTasks];
            _keypadKeysReleaseTaskID = new int[(int)NoOfReleaseTasks];
            // Tasks are read in the order they were written: all press tasks, then the pressed
            // tasks, then the release tasks.
            for (int i = 0; i < NoOfPressTasks; i++)
            {
                _keypadKeysPressTaskID[i] = TaskManager.ReadNumericTask(pFileStream);
            }
            for (int i = 0; i < NoOfPressedTasks; i++)
                _keypadKeysPressedTaskID[i] = TaskManager.ReadNumericTask(pFileStream);
            for (int i = 0; i < NoOfReleaseTasks; i++)
                _keypadKeysReleaseTaskID[i] = TaskManager.ReadNumericTask(pFileStream);
        }

        /// <summary>
        /// Method to Write the key Information to the File
        /// </summary>
        /// <param name="pFileStream">FileStream to Write the Key Information</param>
        /// <param name="pNumberOfLanguages">Number of Languages</param>
        public void WriteKeyInformation(FileStream pFileStream, short pNumberOfLanguages)
        {
            // Writes one key's text record. The size word goes out first as a placeholder; once
            // KeyBytes holds the record length, not counting the size word itself, the method
            // seeks back and writes it over the placeholder. The stream must therefore support
            // seeking.
            byte[] buff = new byte[(int)DataLength.TWO];
            // KeyBytes is reset because it accumulates below, and the size written over the
            // placeholder is its final value.
            KeyBytes = 0;
            
            // Kept so the real size can be written over the placeholder once the record length is
            // known.
            long startPos = pFileStream.Position;           
            //Key size in bytes
            pFileStream.Write(buff, 0, 2);            
            pFileStream.WriteByte(KeyNumber);
            pFileStream.WriteByte(0x00);
            pFileStream.WriteByte(Convert.ToByte(KeyTextCheck));
            // Counts the key number, its pad byte and the text-check flag; the size word is not
            // included.
            KeyBytes += 3;
            long curPos;
            // Keys with text write the pad, colors, area and per-language text; keys without text
            // write only one pad byte.
            if (KeyTextCheck)
            {
                pFileStream.WriteByte(0x00);
                pFileStream.WriteByte(KeyTextColor);
                pFileStream.WriteByte(KeyBGColor);
                CommonConstants.BREAKWORD(buff, KeyAreaTopLeftX);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, KeyAreaTopLeftY);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, KeyAreaBottomRightX);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, KeyAreaBottomRightY);
                pFileStream.Write(buff, 0, 2);
                // Key character length in bytes
                pFileStream.Write(buff, 0, 2);
                // Counts three single bytes (pad and two colors), four corner words and the
                // two-byte word after them: 3 + 8 + 2 = 13.
                KeyBytes += 13;
                // charTotalSize mirrors the j counter in ReadKeyInformation, so both sides agree
                // on when a pad byte exists.
                short charTotalSize = 0; 
                for (int i = 0; i < pNumberOfLanguages; i++)
                {
                    // The length byte holds the byte count, twice the character count, so a label
                    // longer than 127 characters overflows Convert.ToByte.
                    pFileStream.WriteByte(Convert.ToByte(KeyTextLength[i] * 2));
                    charTotalSize++;
                    for (int j = 0; j < KeyTextLength[i]; j++)
                    {
                        CommonConstants.BREAKWORD(buff, KeyTextChar[i][j]);
                        pFileStream.Write(buff, 0, 2);
                    }
                    charTotalSize += Convert.ToInt16(KeyTextLength[i] * 2);
                    // Adds the length byte plus two bytes per character; a 3-character label adds
                    // 7.
                    KeyBytes += Convert.ToInt16(KeyTextLength[i] * 2 + 1);
                }
                //byte alignment
                if (charTotalSize % 2 != 0)
                {
                    // Example: one language with a 3-character label gives charTotalSize 7, so a
                    // pad byte makes it 8 and KeyBytes goes from 23 to 24.
                    pFileStream.WriteByte(0x00);
                    charTotalSize++;
                    KeyBytes += 1;
                }
            }
            else
            {
                // A key without text still writes one pad byte, so its record is the size word
                // plus four bytes and KeyBytes ends at 4.
                pFileStream.WriteByte(0x00);
                KeyBytes += 1;
            }

            // Seeks back to the placeholder, writes the final KeyBytes, then returns to the end so
            // the next record follows this one.
            curPos = pFileStream.Position;
            pFileStream.Seek(startPos, SeekOrigin.Begin);
            CommonConstants.BREAKWORD(buff, KeyBytes);
            pFileStream.Write(buff, 0, 2);
            pFileStream.Seek(curPos, SeekOrigin.Begin);
        }

        /// <summary>
        /// Method to Set the key Information to the File
        /// </summary>
        /// <param name="pNumberOfLanguages">Number of Languages</param>
        public int SetKeyInformation(short pNumberOfLanguages)
        {
            // Returns the number of bytes WriteKeyInformation would write for the same state,
            // counting the two-byte size word. It also sets KeyBytes to the value the writer would
            // put in that size word, and writes nothing to a stream.
            byte[] buff = new byte[(int)DataLength.TWO];
            int totalInBytes = 0;
            
            KeyBytes = 0;           
            // Size word, key number, pad and text-check flag make 5 bytes, of which KeyBytes
            // counts the last 3.
            totalInBytes += 2;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            KeyBytes += 3;
            if (KeyTextCheck)
            {
                // Pad, text color and background color, then four corner words and one more word:
                // 3 + 8 + 2 bytes, matching the 13 added to KeyBytes.
                totalInBytes += 1;
                totalInBytes += 1;
                totalInBytes += 1;
                CommonConstants.BREAKWORD(buff, KeyAreaTopLeftX);
                totalInBytes += 2;
                CommonConstants.BREAKWORD(buff, KeyAreaTopLeftY);
                totalInBytes += 2;
                CommonConstants.BREAKWORD(buff, KeyAreaBottomRightX);
                totalInBytes += 2;
                CommonConstants.BREAKWORD(buff, KeyAreaBottomRightY);
                totalInBytes += 2;
                totalInBytes += 2;
                KeyBytes += 13;
                short charTotalSize = 0;
                // Each language adds its length byte and two bytes per character, the same walk
                // WriteKeyInformation makes.
                for (int i = 0; i < pNumberOfLanguages; i++)
                {
                    totalInBytes += 1;
                    charTotalSize++;
                    // totalInBytes counts characters up to the shorter of KeyTextLength[i] and the
                    // slot's real size, while KeyBytes uses KeyTextLength[i] alone. Keeping each
                    // length equal to its slot's size keeps both equal to what the writer emits.
                    for (int j = 0; j < KeyTextLength[i] && j < KeyTextChar[i].Length; j++)
                    {
                        CommonConstants.BREAKWORD(buff, KeyTextChar[i][j]);
                        totalInBytes += 2;
                    }                        
                    charTotalSize += Convert.ToInt16(KeyTextLength[i] * 2);
                    KeyBytes += Convert.ToInt16(KeyTextLength[i] * 2 + 1);
                }                    
                //byte alignment
                if (charTotalSize % 2 != 0)
                {
                    // The pad rule matches the writer: an odd language-block size gets one extra
                    // byte.
                    totalInBytes += 1;
                    charTotalSize++;
                    KeyBytes += 1;
                }
                CommonConstants.BREAKWORD(buff, charTotalSize);                
            }
            else
            {
                // A key without text adds one pad byte, for a total of 6 bytes and KeyBytes 4.
                totalInBytes += 1;
                KeyBytes += 1;
            }            
            CommonConstants.BREAKWORD(buff, KeyBytes);
            // Example: KeyTextCheck true, one language, a 3-character label: 5 + 13 + 1 + 6 + 1
            // pad = 26, with KeyBytes 24, the same numbers WriteKeyInformation produces.
            return totalInBytes;
        }

        /// <summary>
        /// Method to Write the Password key Information to the File
        /// </summary>
        /// <param name="pFileStream">FileStream to Write the Password Key Information</param>
        public void WritePasswordKeyInformation(FileStream pFileStream)
        {
            // Writes the 16-byte password-key record that ReadPasswordKeyInformation reads: four
            // corner words, a computed label position, a product-dependent byte, text and
            // background colors, and a zero cap byte. The label position comes from
            // KeyAreaTopLeftX/Y and the button size, so those should hold current values.
            byte[] buff = new byte[(int)DataLength.TWO];
            CommonConstants.BREAKWORD(buff, KeyAreaTopLeftX);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, KeyAreaTopLeftY);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, KeyAreaBottomRightX);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, KeyAreaBottomRightY);
            pFileStream.Write(buff, 0, 2);

            // width is a shift back from the button centre that grows with the key number: keys 0
            // to 9 use 4, keys 10 and 11 use 10, keys above 11 use 15.
            int width = 4;

            if (KeyNumber < 10)
                width = 4;
            else if (KeyNumber > 11)
                width = 15;
            else
                width = 10;

            // Inverse format
            if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID) && CommonConstants._isProductVertical)
            {
                // On this product branch in vertical mode the shift is four times larger. Example:
                // TLX 100, button width 30, key 5 gives 100 + 15 - 16 = 99. The low byte goes
                // first, then the high byte, each masked so that Convert.ToByte also accepts
                // negative results.
                buff[0] = Convert.ToByte((KeyAreaTopLeftX + _keyPadKeysButtonWidth / 2 - width * 4) & 0xff);
                buff[1] = Convert.ToByte(((KeyAreaTopLeftX + _keyPadKeysButtonWidth / 2 - width * 4) >> 8) & 0xff);
            }
            else
            {
                // Example: TLX 100 and button width 30 give 100 + 15 - 4 = 111 for key 5, and 100
                // + 15 - 10 = 105 for key 11.
                buff[0] = Convert.ToByte((KeyAreaTopLeftX + _keyPadKeysButtonWidth / 2 - width) & 0xff);
                buff[1] = Convert.ToByte(((KeyAreaTopLeftX + _keyPadKeysButtonWidth / 2 - width) >> 8) & 0xff);
            }
            pFileStream.Write(buff, 0, 2);

            // The label Y is the button's vertical centre less 4: TLY 50 and height 20 give 56,
            // written low byte first.
            buff[0] = Convert.ToByte((KeyAreaTopLeftY + _keyPadKeysButtonHeight / 2 - 4) & 0xff);
            buff[1] = Convert.ToByte(((KeyAreaTopLeftY + _keyPadKeysButtonHeight / 2 - 4) >> 8) & 0xff);
            pFileStream.Write(buff, 0, 2);

            // The single byte depends on which product-family check passes first: 1 for the first
            // pair of checks, 2 for either of the next two, and 0 when none passes.
            if (CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductDataInfo.iProductID) ||
                    CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
            {
                buff[0] = Convert.ToByte(1);
            }
            else if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductDataInfo.iProductID))
            {
                buff[0] = Convert.ToByte(2);
            }
            else if (CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductDataInfo.iProductID))
            {
                buff[0] = Convert.ToByte(2);
            }
            else
            {
                buff[0] = Convert.ToByte(0);
            }

            pFileStream.Write(buff, 0, 1);

            // Text color
            buff[0] = Convert.ToByte(KeyTextColor);
            // On palettes marked as reversed, only the text color passes through ReverseByte; the
            // background byte is written as stored.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                buff[0] = CommonConstants.ReverseByte(buff[0]);
            pFileStream.Write(buff, 0, 1);

            // Background color
            buff[0] = Convert.ToByte(KeyBGColor);
            pFileStream.Write(buff, 0, 1);

            //Cap character
            buff[0] = Convert.ToByte(0);
            pFileStream.Write(buff, 0, 1);
        }

        /// <summary>
        /// Method to Write the Misc Key Information to the File
        /// </summary>
        /// <param name="pFileStream">FileStream to Write the Misc Key Information</param>
        public void WriteMiscKeyInformation(FileStream pFileStream)
        {
            byte[] buff = new byte[(int)DataLength.FOUR];
            // Writes the fixed 8-byte record ReadMiscKeyInformation reads, in the same order;
            // SetMiscKeyInformation reports that size.
            pFileStream.WriteByte(Convert.ToByte(KeyEnabled));
            pFileStream.WriteByte(KeyStyleForEachKey);
            pFileStream.WriteByte(StyleFirstKey);
            pFileStream.WriteByte(StyleSecondKey);
            pFileStream.WriteByte(StyleThirdKey);
            pFileStream.WriteByte(StyleFourthKey);
            pFileStream.WriteByte(KeysTaskCode);
            pFileStream.WriteByte(0x00);           
        }

        /// <summary>
        /// Method to Set the Misc Key Information to the File
        /// </summary>
        public int SetMiscKeyInformation()
        {
            byte[] buff = new byte[(int)DataLength.FOUR];
            // Always returns 8, the size of the WriteMiscKeyInformation record: enabled flag,
            // style, four edge styles, task code and pad.
            int totalInBytes = 0;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;
            totalInBytes += 1;            
            return totalInBytes;
        }

        /// <summary>
        /// Method to write the task list information to the BIN file
        /// </summary>
        /// <param name="pFileStream">FileStream to write the TaskList Information</param>
        public void WriteTaskListInfo(FileStream pFileStream)
        {
            // Writes the touch-area and task-list record. TouchKeyByte and the three totals are
            // written as stored, so SetTouchKeyByteSize normally runs first. The touch rectangle
            // is transformed per product: axes exchanged for four listed product IDs, mirrored or
            // rotated placement for vertical products, and otherwise a Y axis counted up from the
            // bottom of the screen.
            byte[] buff = new byte[(int)DataLength.TWO];
            byte[] brDummy = new byte[(int)DataLength.FOUR];

            // SetTaskSize fills the Pt properties from ev3ScreenObject, and the next three lines
            // overwrite three of them with popup offsets added. The branches below either replace
            // them from the key area or write values computed inline.
            SetTaskSize();
            PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightX + PopUpScreenLeft);
            PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY + PopUpScreenTop);
            PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY + PopUpScreenTop);

            // For these four product IDs the axes are exchanged: the key area's X range becomes
            // the Y values and its Y range the X values, with no flip against the screen size.
            if (CommonConstants.ProductDataInfo.iProductID == 5712 ||
                CommonConstants.ProductDataInfo.iProductID == 5713 ||
                CommonConstants.ProductDataInfo.iProductID == 5710 ||
                CommonConstants.ProductDataInfo.iProductID == 5711)
            {
                PtBottomRtY = Convert.ToInt16(KeyAreaTopLeftX + PopUpScreenLeft);
                PtTopLeftY = Convert.ToInt16(KeyAreaBottomRightX + PopUpScreenLeft);
                PtTopLeftX = Convert.ToInt16(KeyAreaTopLeftY + PopUpScreenTop);
                PtBottomRtX = Convert.ToInt16(KeyAreaBottomRightY + PopUpScreenTop);
                // Write code to write the touch key byte to the BIN file
                CommonConstants.BREAKINT(brDummy, TouchKeyByte + 2);
                pFileStream.Write(brDummy, 0, 4);
                // The file receives key-area TLY + PopUpScreenTop, TLX + PopUpScreenLeft, BRY +
                // PopUpScreenTop and BRX + PopUpScreenLeft, in that order.
                CommonConstants.BREAKWORD(buff, PtTopLeftX); 
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(PtBottomRtY));
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, PtBottomRtX);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(PtTopLeftY));
                pFileStream.Write(buff, 0, 2);
            }
            else if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Vertical products mirror the key area on both axes, so each top-left value is
                // the screen size minus the bottom-right. Example: screen width 480, key X from
                // 100 to 160, no popup offset: X values 320 and 380.
                PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - KeyAreaBottomRightY + PopUpScreenTop);
                PtTopLeftX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - KeyAreaBottomRightX + PopUpScreenLeft);
                PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - KeyAreaTopLeftY + PopUpScreenTop);
                PtBottomRtX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - KeyAreaTopLeftX + PopUpScreenLeft);
                if (CommonConstants.IsProductRotatedClockWise(CommonConstants.ProductDataInfo.iProductID))
                {
                    // Clockwise-rotated products override the mirrored values with the key area
                    // plus the popup offsets, unmirrored.
                    PtTopLeftX = Convert.ToInt16(KeyAreaTopLeftX + PopUpScreenLeft);
                    PtTopLeftY = Convert.ToInt16(KeyAreaTopLeftY + PopUpScreenTop);
                    PtBottomRtX = Convert.ToInt16(KeyAreaBottomRightX + PopUpScreenLeft);
                    PtBottomRtY = Convert.ToInt16(KeyAreaBottomRightY + PopUpScreenTop);
                }
                // Write code to write the touch key byte to the BIN file
                CommonConstants.BREAKINT(brDummy, TouchKeyByte + 2);
                pFileStream.Write(brDummy, 0, 4);
                // Vertical products write Y before X for each corner: Y1, X1, Y2, X2.
                CommonConstants.BREAKWORD(buff, PtTopLeftY);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, PtTopLeftX);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, PtBottomRtY);
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, PtBottomRtX);
                pFileStream.Write(buff, 0, 2);
            }
            else
            {
                // Write code to write the touch key byte to the BIN file
                CommonConstants.BREAKINT(brDummy, TouchKeyByte + 2);
                pFileStream.Write(brDummy, 0, 4);
                // The default order is X1, Y1, X2, Y2, with Y counted from the bottom:
                // ScreenHeight minus the key's Y minus PopUpScreenTop. Example: ScreenHeight 272,
                // key Y from 100 to 130, no offset: Y1 142 and Y2 172. These values are not stored
                // in the Pt properties.
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(KeyAreaTopLeftX + PopUpScreenLeft));
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - KeyAreaBottomRightY - PopUpScreenTop));
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(KeyAreaBottomRightX + PopUpScreenLeft));
                pFileStream.Write(buff, 0, 2);
                CommonConstants.BREAKWORD(buff, Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - KeyAreaTopLeftY - PopUpScreenTop));
                pFileStream.Write(buff, 0, 2);
            }
            // Write code to write the No of Key task to BIN file
            CommonConstants.BREAKWORD(buff, NoOfPressTasks);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, NoOfPressedTasks);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, NoOfReleaseTasks);
            pFileStream.Write(buff, 0, 2);
            // The press total is written 2 larger, and ReadTaskListInfo takes the 2 off again.
            CommonConstants.BREAKWORD(buff, Convert.ToInt16(TotalPressTasks + 2));
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, TotalPressedTasks);
            pFileStream.Write(buff, 0, 2);
            CommonConstants.BREAKWORD(buff, TotalReleaseTasks);
            pFileStream.Write(buff, 0, 2);

            // Write Code to Write the Length of Key
            buff[0] = Convert.ToByte(2);
            // The key-length word is always 2; the reader skips it.
            buff[1] = 0;
            pFileStream.Write(buff, 0, 2);

            // Write Code to Write the Task ID and Task code for the object
            for (int i = 0; i < NoOfPressTasks; i++)
                TaskManager.WriteNumericTask(pFileStream, _keypadKeysPressTaskID[i]);
            // Press, pressed, released: the order of the counts above, as ReadTaskListInfo reads.
            for (int i = 0; i < NoOfPressedTasks; i++)
                TaskManager.WriteNumericTask(pFileStream, _keypadKeysPressedTaskID[i]);
            // Each loop runs to its count, so each count must not exceed its array's length.
            for (int i = 0; i < NoOfReleaseTasks; i++)
                TaskManager.WriteNumericTask(pFileStream, _keypadKeysReleaseTaskID[i]);
        }

        /// <summary>
        /// Method to calculate the number of touch key bytes to write to the BIN FILE
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            // Computes the byte counts that WriteTaskListInfo writes as TouchKeyByte and the three
            // totals. The counts are taken from the task arrays' lengths, so all three arrays must
            // exist, and each task is counted as two bytes.
            NoOfPressTasks = Convert.ToInt16(_keypadKeysPressTaskID.Length);
            NoOfReleaseTasks = Convert.ToInt16(_keypadKeysReleaseTaskID.Length);
            NoOfPressedTasks = Convert.ToInt16(_keypadKeysPressedTaskID.Length);

            // Starts from a fixed 20: one four-byte field and eight two-byte fields.
            _keypadKeysTouchKeyByte = 0;
            _keypadKeysTouchKeyByte += (int)DataLength.FOUR;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            TotalPressTasks = 0;
            for (int i = 0; i < NoOfPressTasks; i++)
            {
                TotalPressTasks += (int)DataLength.TWO;
            }
            // Each of the first two groups adds its task total and then a further two bytes; the
            // release group adds only its total.
            _keypadKeysTouchKeyByte += TotalPressTasks;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            TotalPressedTasks = 0;
            for (int i = 0; i < NoOfPressedTasks; i++)
            {
                TotalPressedTasks += (int)DataLength.TWO;
            }

            _keypadKeysTouchKeyByte += TotalPressedTasks;
            _keypadKeysTouchKeyByte += (int)DataLength.TWO;
            TotalReleaseTasks = 0;
            for (int i = 0; i < NoOfReleaseTasks; i++)
            {
                TotalReleaseTasks += (int)DataLength.TWO;
            }
            // Example: one press task and none pressed or released give totals 2, 0 and 0 and
            // TouchKeyByte 20 + 2 + 2 + 0 + 2 + 0 = 26.
            _keypadKeysTouchKeyByte += TotalReleaseTasks;
        }

        /// <summary>
        /// Method to Set the Default text for language sequence preview
        /// </summary>
        /// <param name="pKeyNumber">key number to set the default text</param>
        /// <param name="pKeypadStyle">keypad style</param>
        public void SetTextForLangaugeSequenceChange(byte pKeyNumber, int pKeypadStyle)
        {
            // Fills the preview arrays, not KeyTextChar, with nine copies of this key's default
            // label, so a language-order preview can show text without changing the key's saved
            // labels. The lookup follows the same rules as SetDefaultPropertiesOfKeys; pKeyNumber
            // must be a valid column of the title tables.
            DummyKeyTextLength = new byte[9];
            DummyKeyTextChar = new ushort[9][];

            for (int i = 0; i < 9; i++)
            {
                // Style 10 labels join two title rows with a newline; Draw later picks single
                // characters out of such labels.
                if (pKeypadStyle == 10)
                {
                    // Example: row-0 and row-1 entries of one character each give a label of 1 + 1
                    // + 1 = 3 characters.
                    if (CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length > (int)DataLength.ZERO)
                    {
                        //Merging the title string with newline character
                        DummyKeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        DummyKeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[0, pKeyNumber] + "\n" +
                            CommonConstants.AsciiKeysTitle[1, pKeyNumber], DummyKeyTextChar[i]);
                    }
                    else
                    {
                        //Adding only title string with newline character
                        DummyKeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        DummyKeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[1, pKeyNumber], DummyKeyTextChar[i]);
                    }
                }
                else if (pKeypadStyle == 11)
                {
                    // Style 11 uses row 2 only. If that entry is empty, the slot stays null and
                    // its length stays 0.
                    if (CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length > (int)DataLength.ZERO)
                    {
                        //For number keypad,only text are added,not the shifted text(+ and - symbol)
                        DummyKeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length];
                        DummyKeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[2, pKeyNumber], DummyKeyTextChar[i]);
                    }
                }
                else if (pKeypadStyle == 12)
                {
                    // Style 12 always reads row 9 of KeysTitle.
                    DummyKeyTextChar[i] = new ushort[CommonConstants.KeysTitle[9, pKeyNumber].Length];
                    DummyKeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[9, pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[9, pKeyNumber], DummyKeyTextChar[i]);
                }
                else
                {
                    // Other styles map to row pKeypadStyle - 1: style 1 reads row 0 and style 9
                    // reads row 8. A style of 0 gives row -1 and throws IndexOutOfRangeException.
                    DummyKeyTextChar[i] = new ushort[CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length];
                    DummyKeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber], DummyKeyTextChar[i]);
                }
            }
        }
        
        /// <summary>
        /// Method to set the Key Default Properties
        /// </summary>
        /// <param name="pKeyNumber">current key number</param>
        /// <param name="pNumberOfLanguages">number of languages</param>
        /// <param name="pKeypadStyle">Key Pad Style</param>
        public void SetDefaultPropertiesOfKeys(byte pKeyNumber, short pNumberOfLanguages, int pKeypadStyle)
        {
            // Resets the key to its defaults for a keypad style: nine label slots from the title
            // tables, a key style, colors and a task code derived from the label or the key
            // number, edge styles from the key style, and a task list with one press task.
            // Existing labels and task IDs are replaced.
            KeyNumber = pKeyNumber;
            KeyTextCheck = true;
            KeypadStyle = pKeypadStyle;
            // Initialize the Cumulative Key Translation Properties
            KeyTextLength = new byte[9];
            // Nine slots are allocated whatever pNumberOfLanguages is; the readers and writers
            // visit only the first pNumberOfLanguages of them.
            KeyTextChar = new ushort[9][];
            // Initialize the Individual Key Translation Properties
            DummyKeyTextLength = new byte[9];
            // The preview arrays are allocated here with empty slots;
            // SetTextForLangaugeSequenceChange fills them.
            DummyKeyTextChar = new ushort[9][];
            // Set the Individual Key Translation Properties based on Preview Language
            for (int i = 0; i < 9; i++)
            {
                // Every pass writes the same default into slot i, so all nine languages start with
                // identical text.
                if (pKeypadStyle == 10)
                {
                    if (CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length > 0)
                    {
                        //Merging the title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[0, pKeyNumber] + "\n" +
                            CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        // A joined two-row label takes the digit text color, and a single-row
                        // label takes the '+/-' text color.
                        KeyTextColor = GetKeyTextColor("0");
                    }
                    else
                    {
                        //Adding only title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("+/-");
                    }
                    // KeyLabel's setter writes this text into slot LanguageIndex, or into slot
                    // IndexOfSimulationLanguage when LanguageIndex is negative. Every slot gets
                    // the same text, so the arrays stay consistent, though the setter does not
                    // update KeyTextLength.
                    KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                }
                else if (pKeypadStyle == 11)
                {
                    // If row 2 is empty, the slot stays null and KeyLabel is not assigned on this
                    // pass.
                    if (CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length > 0)
                    {
                        //For ASCII Numeric keypad,only text are added,not the shifted text(+ and - symbol)
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[2, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("0");
                        KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                    }
                }
                else if (pKeypadStyle == 12)
                {
                    KeyTextChar[i] = new ushort[CommonConstants.KeysTitle[9, 
                        pKeyNumber].Length];
                    KeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[9, 
                        pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[9, 
                        pKeyNumber], KeyTextChar[i]);
                    KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                }
                else
                {
                    KeyTextChar[i] = new ushort[CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length];
                    KeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber], KeyTextChar[i]);
                    // After the loop, KeyLabel reads slot IndexOfSimulationLanguage. The style,
                    // task code and colors set below come from that text, and the default task
                    // code is derived only when languages exist and the style is neither 10 nor
                    // 11.
                    KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                }
            }

            // Set the Key Style by Default
            if (pKeypadStyle == 10 ||
                pKeypadStyle == 11 ||
                pKeypadStyle == 12)
                KeyStyleForEachKey = Convert.ToByte(KeyStyle.ONE);
            else
                KeyStyleForEachKey = Convert.ToByte(CommonConstants.KeysDefaultStyles[pKeypadStyle - 1, pKeyNumber]);

            // Set the Key Task Code by Default
            if (_keypadKeysKeyTextChar.Length > 0 && (pKeypadStyle != 10 &&
                pKeypadStyle != 11) && pNumberOfLanguages > 0)
                KeysTaskCode = GetKeyTaskCode(KeyLabel);

            // The per-style checks override what the label gave. For style 9, keys 0 to 9 get the
            // digit code (key 7 gets the code for "7"), keys 10, 11 and 12 get the clear, accept
            // and abort codes, and any other key number keeps the earlier code.
            if (pKeypadStyle == 9)
            {
                KeyTextColor = GetKeyTextColor("ENT");
                KeyBGColor = GetKeyBGColor("ENT");
                // Every style 9 key uses the 'ENT' colors, whatever its label.
                if (KeyNumber < 10)
                    KeysTaskCode = GetKeyTaskCode(KeyNumber.ToString());
                else if (KeyNumber == 10)
                {
                    KeysTaskCode = Convert.ToByte(KeyTaskCode.ClearPassword);
                }
                else if (KeyNumber == 11)
                {
                    KeysTaskCode = Convert.ToByte(KeyTaskCode.AcceptPassword);
                }
                else if (KeyNumber == 12)
                {
                    KeysTaskCode = Convert.ToByte(KeyTaskCode.Abort);
                }
            }
            else if (pKeypadStyle == 10)
            {
                // Style 10 codes come from the key number through GetAsciiKeyTaskCode, not from
                // the label.
                KeyBGColor = GetKeyBGColor("0");
                KeysTaskCode = GetAsciiKeyTaskCode(KeyNumber);
            }
            else if (pKeypadStyle == 11)
            {
                KeyBGColor = GetKeyBGColor("0");
                // A style 11 key labelled "0" gets code 100 directly; every other style 11 key is
                // mapped from its number.
                if (pKeypadStyle == 11 && KeyLabel == "0")
                    KeysTaskCode = 100;
                else
                    KeysTaskCode = GetAsciiNumericKeyTaskCode(KeyNumber);
            }
            else
            {
                // Other styles take both colors from the label only when at least one language
                // exists; otherwise the colors keep their previous values.
                if (pNumberOfLanguages > 0)
                {
                    KeyTextColor = GetKeyTextColor(KeyLabel);
                    KeyBGColor = GetKeyBGColor(KeyLabel);
                }
            }

            // Set the Key Button Style
            switch ((KeyStyle)KeyStyleForEachKey)
            {
                // Each KeyStyle sets the four edge-style bytes. Draw tests them only against zero,
                // and every value set here is nonzero, so all four edges are drawn. A style not
                // listed keeps the previous edge values.
                case KeyStyle.ONE:
                    StyleFirstKey = 90;
                    StyleSecondKey = 90;
                    StyleThirdKey = 90;
                    StyleFourthKey = 90;
                    break;

                case KeyStyle.TWO_IN_ONE:
                    StyleFirstKey = 12;
                    StyleSecondKey = 90;
                    StyleThirdKey = 13;
                    StyleFourthKey = 90;
                    break;

                case KeyStyle.THREE_IN_ONE:
                    StyleFirstKey = 15;
                    StyleSecondKey = 11;
                    StyleThirdKey = 14;
                    StyleFourthKey = 90;
                    break;

                case KeyStyle.FOUR_IN_ONE:
                    StyleFirstKey = 15;
                    StyleSecondKey = 14;
                    StyleThirdKey = 11;
                    StyleFourthKey = 10;
                    break;
            }

            // Style 12 keys override the edge styles with 255 and are marked as shown. For other
            // styles KeyShown keeps its earlier value, and Draw paints nothing while it is false.
            if (pKeypadStyle == 12)
            {
                StyleFirstKey = 255;
                StyleSecondKey = 255;
                StyleThirdKey = 255;
                StyleFourthKey = 255;
                KeyShown = true;
            }

            // Add default task to the object
            _keypadKeysPressTaskID = new int[(int)DataLength.ONE];
            // The press list is rebuilt with one task for KeysTaskCode, and the pressed and
            // release lists are emptied, so earlier task IDs are dropped. This runs after the
            // KeysTaskCode assignments above, whose setter may already have replaced the old first
            // press task.
            _keypadKeysPressTaskID[0] = TaskManager.AddNumericTask((KeyTaskCode)KeysTaskCode);
            _keypadKeysPressedTaskID = new int[(int)DataLength.ZERO];
            _keypadKeysReleaseTaskID = new int[(int)DataLength.ZERO];
        }
        
        /// <summary>
        /// Method to check whether the key uses the given tag
        /// </summary>
        /// <param name="piTagID">tag ID to look for</param>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // IsAnimationContainsTagID is checked first, and IsDirIndAddressContainsTagID is
            // called only when that returns false; the first match decides the result.
            bool contains = false;
            contains = IsAnimationContainsTagID(piTagID);
            if (!contains)
                contains = IsDirIndAddressContainsTagID(piTagID);
            return contains;
        }

        /// <summary>
        /// Method to set the Default Language text for Keys 
        /// when project is Loaded
        /// </summary>
        /// <param name="pKeyNumber">current key number</param>
        /// <param name="pNumberOfLanguages">number of languages</param>
        /// <param name="pKeypadStyle">Key Pad Style</param>
        public void SetDefaultLanguageTextForKeys(byte pKeyNumber, short pNumberOfLanguages, int pKeypadStyle)
        {
            // Fills only the slots from pNumberOfLanguages up to 8 with the style's default label
            // and keeps the first pNumberOfLanguages slots as loaded. Example: two languages keep
            // slots 0 and 1 and fill slots 2 to 8; nine or more languages change nothing. The
            // arrays must already have nine slots.
            for (int i = pNumberOfLanguages; i < 9; i++)
            {
                // The lookups match SetDefaultPropertiesOfKeys, but only the labels and, for
                // styles 10 and 11, the text color change; KeyLabel, style and task code stay as
                // they were.
                if (pKeypadStyle == 10)
                {
                    if (CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length > 0)
                    {
                        //Merging the title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length +
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[0, pKeyNumber] + "\n" +
                            CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("0");
                    }
                    else
                    {
                        //Adding only title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("+/-");
                    }
                }
                else if (pKeypadStyle == 11)
                {
                    // If row 2 is empty, the slot is left as it was.
                    if (CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length > 0)
                    {
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[2, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("0");
                    }
                }
                else if (pKeypadStyle == 12)
                {
                    KeyTextChar[i] = new ushort[CommonConstants.KeysTitle[9, 
                        pKeyNumber].Length];
                    KeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[9, 
                         pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[9, 
                         pKeyNumber], KeyTextChar[i]);
                }
                else
                {
                    KeyTextChar[i] = new ushort[CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length];
                    KeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[pKeypadStyle - 1, pKeyNumber], KeyTextChar[i]);
                }
            }
        }

        /// <summary>
        /// Method to set language for the selected key
        /// </summary>
        /// <param name="pKeyNumber">current key number</param>
        /// <param name="pKeypadStyle">Key Pad Style</param>
        public void SetLanguage(byte pKeyNumber, int pKeypadStyle)
        {
            // Initialize the Cumulative Key Translation Properties
            KeyTextLength = new byte[9];
            // Replaces all nine label slots with the defaults for this keypad style. As in
            // SetDefaultPropertiesOfKeys, style 12 uses row 9 of KeysTitle.
            KeyTextChar = new ushort[9][];
            // Set the Key Translation Properties based on Preview Language
            for (int i = 0; i < 9; i++)
            {
                // Unlike SetDefaultLanguageTextForKeys, this overwrites every slot, including
                // translations that were loaded.
                if (pKeypadStyle == 10)
                {
                    if (CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length > 0)
                    {
                        //Merging the title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length + 
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[0, pKeyNumber].Length + 
                            "\n".Length + CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[0, pKeyNumber] + "\n" + 
                            CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("0");
                    }
                    else
                    {
                        //Adding only title string with newline character
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[1, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[1, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("+/-");
                    }
                    KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                }
                else if (pKeypadStyle == 11)
                {
                    // If row 2 is empty, the slot stays null and KeyLabel is not assigned for it.
                    if (CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length > 0)
                    {
                        //For ASCII Numeric keypad,only text are added,not the shifted text(+ and - symbol)
                        KeyTextChar[i] = new ushort[CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length];
                        KeyTextLength[i] = Convert.ToByte(CommonConstants.AsciiKeysTitle[2, pKeyNumber].Length);
                        CommonConstants.StringToUShortArray(CommonConstants.AsciiKeysTitle[2, pKeyNumber], KeyTextChar[i]);
                        KeyTextColor = GetKeyTextColor("0");
                        KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                    }
                }
                else
                {
                    // Every style other than 10 and 11 lands here. The ternary picks row 9 for
                    // style 12 and row pKeypadStyle - 1 otherwise, the same rows
                    // SetDefaultPropertiesOfKeys uses.
                    KeyTextChar[i] = new ushort[CommonConstants.KeysTitle[pKeypadStyle == 12 ? 9 : pKeypadStyle - 1, pKeyNumber].Length];
                    KeyTextLength[i] = Convert.ToByte(CommonConstants.KeysTitle[pKeypadStyle == 12 ? 9 : pKeypadStyle - 1, pKeyNumber].Length);
                    CommonConstants.StringToUShortArray(CommonConstants.KeysTitle[pKeypadStyle == 12 ? 9 : pKeypadStyle - 1, pKeyNumber], KeyTextChar[i]);
                    KeyLabel = CommonConstants.UShortArrayToString(KeyTextChar[i]);
                }
            }
        }

        /// <summary>
        /// Method to Draw the Keyboard Key Layout based on Keypad Style
        /// </summary>
        /// <param name="pG">Graphics object to draw the keyboard key layout</param>
        public override void Draw(Graphics pG)
        {
            // Paints the key and refreshes the key area. Three-in-one keys are drawn as an L
            // shape; other styles are drawn as a filled button with optional edges and a label
            // placed according to product and palette size. As a side effect the KeyArea
            // properties get the drawn corners, or the inner fill on two-entry palettes, and the
            // writers later use those values.
            Pen pen;
            int tLX = _shapeTL.X;
            int tLY = _shapeTL.Y;
            int bRX = _shapeBR.X;
            int bRY = _shapeBR.Y;

            // Palettes with 2 or 4 entries outline with entry 0; larger palettes use entry 26, or
            // entry 15 when colors are reversed. KeyBGColor and KeyTextColor index the same
            // ColorArray, so they must lie inside the palette.
            if(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2 || CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0, 0], 
                    CommonConstants.ProductDataInfo.ColorArray[0, 1],  CommonConstants.ProductDataInfo.ColorArray[0, 2]));
            else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[26, 0],
                     CommonConstants.ProductDataInfo.ColorArray[26, 1],
                     CommonConstants.ProductDataInfo.ColorArray[26, 2]));
            else
                pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[15, 0],
                     CommonConstants.ProductDataInfo.ColorArray[15, 1],
                     CommonConstants.ProductDataInfo.ColorArray[15, 2]));

            // A hidden key draws nothing and leaves the key area and shape size unchanged.
            if (!KeyShown)
                return;

            //Key color, key width and height are wrongly created for inverted buttons
            if (tLX > bRX)
            {
                // Only the local copies are swapped; _shapeTL and _shapeBR keep their order, while
                // the width, height and key area below use the ordered values.
                int temp = tLX;
                tLX = bRX;
                bRX = temp;
            }
            if (tLY > bRY)
            {
                int temp = tLY;
                tLY = bRY;
                bRY = temp;
            }
            // Example: corners (50, 40) and (10, 20) become (10, 20) and (50, 40), giving width 40
            // and height 20.
            _shapeHeight = bRY - tLY;
            _shapeWidth = bRX - tLX;

            if (!KeyShown)
                return;

            // Three-in-one keys are an L shape, ButtonWidth by ButtonHeight, with the top-left
            // quarter left out. That quarter is (ButtonWidth + horizontal gap) / 2 wide and
            // (ButtonHeight + vertical gap) / 2 tall.
            if (KeyStyleForEachKey == Convert.ToByte(KeyStyle.THREE_IN_ONE))
            {
                // The first fill covers the right part over the full ButtonHeight. Example:
                // ButtonWidth 60 and gap 4 start it at tLX + 32 with width 28.
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray
                    [KeyBGColor, 0], CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])),
                    tLX + _keyPadKeysButtonWidth - _keyPadKeysButtonWidth / 2 + _keyPadKeysHorizGap / 2,
                    tLY, _keyPadKeysButtonWidth / 2 - _keyPadKeysHorizGap / 2, _keyPadKeysButtonHeight);


                // The second fill covers the lower part across the full ButtonWidth. Example:
                // ButtonHeight 40 and vertical gap 4 start it at tLY + 22 with height 18.
                pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])),
                    tLX, tLY + _keyPadKeysButtonHeight - _keyPadKeysButtonHeight / 2 + _keyPadKeysVertGap / 2,
                    _keyPadKeysButtonWidth, _keyPadKeysButtonHeight / 2 - _keyPadKeysVertGap / 2);

                // Four lines in the outline pen trace the lit edges around the cut-out: the top of
                // the right part, down the notch, across it, and the left edge down to the bottom.
                pG.DrawLine(pen, tLX + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2, tLY, tLX + (_keyPadKeysButtonWidth -
                    _keyPadKeysHorizGap) + _keyPadKeysHorizGap, tLY);
                pG.DrawLine(pen, tLX + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2, tLY,
                    tLX + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2, tLY + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2);
                pG.DrawLine(pen, tLX + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2, tLY + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2,
                    tLX, tLY + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2);
                pG.DrawLine(pen, tLX, tLY + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2, tLX, bRY);

                // Draw the Shadows for the Keys
                pG.DrawLine(Pens.Black, tLX + 1, bRY, tLX + _keyPadKeysButtonWidth - 1, bRY);
                // The bottom and right edges are drawn in black, one pixel inset at the ends.
                pG.DrawLine(Pens.Black, tLX + _keyPadKeysButtonWidth, tLY + 1, tLX + _keyPadKeysButtonWidth, bRY);

                if (KeyTextCheck)
                {
                    // One product family draws the label in a fixed 8-point font in the
                    // lower-right area, shifted left by five pixels per character.
                    if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                    {
                        pG.DrawString(KeyLabel, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), new Rectangle(
                            tLX + Convert.ToInt32((double)_keyPadKeysButtonWidth * 0.75) - KeyLabel.Length * 5 + 5, 
                            tLY + Convert.ToInt32((double)_keyPadKeysButtonHeight * 0.75) - 7, 
                            _keyPadKeysButtonWidth, _keyPadKeysButtonHeight));
                    }
                    else
                    {
                        // Other products scale the font with the key: one twenty-seventh of the
                        // smaller side (1 if that is zero), times 4, times PageScale, minus 1.
                        // Example: width 60, height 40, scale 1 gives 40 / 27 ≈ 1.48, about 4.9
                        // points. The text is centred in the area right of and below the notch.
                        StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);
                        drawFormat.Alignment = StringAlignment.Center;
                        float fontWidth = (((_shapeWidth / 2 < _shapeHeight / 2) ? _shapeWidth / 27f : _shapeHeight / 27f) == 0) ? 1 : 
                            (_shapeWidth / 4 < _shapeHeight / 4) ? _shapeWidth / 27f : _shapeHeight / 27f;
                        pG.DrawString(KeyLabel, new Font("Arial", (float)(fontWidth * 4f * pG.PageScale - 1)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), new Rectangle(
                            tLX + _keyPadKeysButtonWidth / 2 + _keyPadKeysHorizGap / 2, 
                            tLY + _keyPadKeysButtonHeight / 2 + _keyPadKeysVertGap / 2,
                            bRX - (tLX + _keyPadKeysButtonWidth / 2 + _keyPadKeysHorizGap / 2) + 3, 
                            bRY - (tLY + _keyPadKeysButtonHeight / 2 + _keyPadKeysVertGap / 2)), drawFormat);
                    }
                }
                // On two-entry palettes the key area is stored here, because the block at the end
                // of Draw skips those palettes.
                if(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    KeyAreaTopLeftX = Convert.ToInt16(tLX);
                    KeyAreaTopLeftY = Convert.ToInt16(tLY);
                    KeyAreaBottomRightX = Convert.ToInt16(bRX);
                    KeyAreaBottomRightY = Convert.ToInt16(bRY);
                }
            }
            else
            {
                // The pen is chosen again by the same rules as at the top.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2 || CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                    pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[0, 0],
                                                 CommonConstants.ProductDataInfo.ColorArray[0, 1], CommonConstants.ProductDataInfo.ColorArray[0, 2]));
                else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                    pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[26, 0],
                         CommonConstants.ProductDataInfo.ColorArray[26, 1],
                         CommonConstants.ProductDataInfo.ColorArray[26, 2]));
                else
                    pen = new Pen(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[15, 0],
                         CommonConstants.ProductDataInfo.ColorArray[15, 1],
                         CommonConstants.ProductDataInfo.ColorArray[15, 2]));

                // Style 12 custom keys are filled as two overlapping bars built from CustomKeyTL
                // and CustomKeyBR. One is ButtonWidth - 2 wide and spans the custom Y range; the
                // other is ButtonHeight - 2 tall and spans the custom X range.
                if (KeypadStyle == 12)
                {
                    if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                    {
                        pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])), tLX + 1, CustomKeyTL.Y,
                        _keyPadKeysButtonWidth - 2, CustomKeyBR.Y - CustomKeyTL.Y + 1);
                        pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                                 CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                                 CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])), CustomKeyTL.X, tLY + 1,
                                 CustomKeyBR.X - CustomKeyTL.X + 1, _keyPadKeysButtonHeight - 2);
                    }
                    else
                        pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                                 CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                                 CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])), tLX + 2, tLY + 2,
                                 _shapeSize.Width - 1, _shapeSize.Height);
                }
                else if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])), tLX + 2, tLY + 2,
                        _keyPadKeysButtonWidth - 4, _keyPadKeysButtonHeight - 4);
                else
                {
                    // On two-entry palettes the fill starts 2 pixels in, and the key area is set
                    // to that fill instead of the outer corners. Example: tLX 10, tLY 20, button
                    // 30 by 15 give an area from (12, 22) to (41, 37).
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[KeyBGColor, 2])), tLX + 2, tLY + 2,
                        _keyPadKeysButtonWidth - 1, _keyPadKeysButtonHeight);
                    KeyAreaTopLeftY = Convert.ToInt16(tLY + 2);
                    KeyAreaBottomRightY = Convert.ToInt16(tLY + 2 + _keyPadKeysButtonHeight);
                    KeyAreaTopLeftX = Convert.ToInt16(tLX + 2);
                    KeyAreaBottomRightX = Convert.ToInt16(tLX + 2 + _keyPadKeysButtonWidth - 1);
                }

                // Edges are drawn only when their style byte is nonzero: first is the left edge
                // and third the top, in the outline pen; second is the right edge and fourth the
                // bottom, in black.
                if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                {
                    if (StyleFirstKey != 0)
                        pG.DrawLine(pen, tLX, tLY, tLX, tLY + _keyPadKeysButtonHeight);

                    if (StyleSecondKey != 0)
                        pG.DrawLine(Pens.Black, tLX + _keyPadKeysButtonWidth, tLY, tLX + _keyPadKeysButtonWidth, tLY + _keyPadKeysButtonHeight);

                    // The top edge spans the ordered shape width, while the other three edges use
                    // ButtonWidth and ButtonHeight.
                    if (StyleThirdKey != 0)
                        pG.DrawLine(pen, tLX, tLY, tLX + _shapeWidth, tLY);

                    if (StyleFourthKey != 0)
                        pG.DrawLine(Pens.Black, tLX, tLY + _keyPadKeysButtonHeight, 
                            tLX + _keyPadKeysButtonWidth, tLY + _keyPadKeysButtonHeight);
                }
                // Text is drawn only when KeyTextCheck is set and label arrays exist. KeyLabel
                // then reads slot IndexOfSimulationLanguage, which must be non-null.
                StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);
                if (KeyTextCheck)
                    if (_keypadKeysKeyTextChar != null)
                        if (_keypadKeysKeyTextChar.Length > 0)
                        {
                            // A label containing a newline is a joined two-row label. When the
                            // first row is one character, characters 0 and 2 are the ones on
                            // either side of the newline, so the label needs at least three
                            // characters.
                            if (KeyLabel.Contains("\n"))
                            {
                                drawFormat.Alignment = StringAlignment.Center;
                                // Draw key hint character
                                string keyText = KeyLabel.ToCharArray()[0].ToString();
                                // One product family draws both characters in a fixed 8-point
                                // font: character 0 near the top, and character 2 in a lower box
                                // that starts a third of the button width down.
                                if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    Rectangle rectArea = new Rectangle(tLX, tLY - 1,
                                            _keyPadKeysButtonWidth, _keyPadKeysButtonHeight);
                                    pG.DrawString(keyText, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);

                                    // Draw key TAG, caption 
                                    keyText = KeyLabel.ToCharArray()[2].ToString();
                                    rectArea = new Rectangle(tLX, tLY + _keyPadKeysButtonWidth / 3,
                                            _keyPadKeysButtonWidth, _keyPadKeysButtonHeight / 2 + 1);
                                    pG.DrawString(keyText, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                }
                                else
                                {
                                    // Draw key hint character
                                    if(CapitalDrawing)
                                    {
                                        // With CapitalDrawing set, only character 0 is drawn,
                                        // centred both ways; otherwise only character 2 is drawn,
                                        // in a box starting 5 pixels above the button's middle.
                                        drawFormat.LineAlignment = StringAlignment.Center;
                                        // The font size is one thirteenth of the smaller side (1
                                        // if zero), times 4, times PageScale. A 26-by-26 key at
                                        // scale 1 gets 8 points.
                                        float fontWidth = (((_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f) == 0) ? 1 :
                                            (_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f;
                                        Rectangle rectArea = new Rectangle(tLX - 1, tLY,
                                            _keyPadKeysButtonWidth + 2, _keyPadKeysButtonHeight);
                                        pG.DrawString(keyText, new Font("Arial", (float)(fontWidth * 4f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    }
                                    else
                                    {
                                        float fontWidth = (((_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f) == 0) ? 1 :
                                            (_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f;
                                        keyText = KeyLabel.ToCharArray()[2].ToString();
                                        Rectangle rectArea = new Rectangle(tLX - 1, tLY + _keyPadKeysButtonHeight / 2 - 5,
                                            _keyPadKeysButtonWidth + 4, _keyPadKeysButtonHeight + 1);
                                        pG.DrawString(keyText, new Font("Arial", (float)(fontWidth * 4f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    }
                                }
                            }
                            else
                            {
                                // Plain labels are centred horizontally. The branches differ only
                                // in box and font: fixed 8-point boxes for one product family and
                                // for the three listed product IDs in vertical mode, and a scaled
                                // font centred both ways elsewhere.
                                drawFormat.Alignment = StringAlignment.Center;
                                if (CommonConstants.IsProductCompatibleWith4030MT(CommonConstants.ProductDataInfo.iProductID) &&
                                        (CommonConstants.Is4030MTVerticalProduct(CommonConstants.ProductDataInfo.iProductID) || !CommonConstants._isProductVertical))
                                {
                                    Rectangle rectArea = new Rectangle(tLX - 1, tLY + _keyPadKeysButtonHeight / 2 - 7,
                                            _keyPadKeysButtonWidth + 4, _keyPadKeysButtonHeight);
                                    // Two-entry palettes use a box 2 pixels lower and 1 pixel
                                    // taller.
                                    if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    else
                                    {
                                        rectArea = new Rectangle(tLX - 1, tLY + _keyPadKeysButtonHeight / 2 - 5,
                                            _keyPadKeysButtonWidth + 4, _keyPadKeysButtonHeight + 1);
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    }
                                }
                                else if((CommonConstants.ProductDataInfo.iProductID == 1301 || 
                                            CommonConstants.ProductDataInfo.iProductID == 1302 || 
                                            CommonConstants.ProductDataInfo.iProductID == 1303) && 
                                            CommonConstants._isProductVertical)
                                {
                                    Rectangle rectArea = new Rectangle(tLX - 1, tLY + _keyPadKeysButtonHeight / 2 - 7,
                                            _keyPadKeysButtonWidth + 4, _keyPadKeysButtonHeight);
                                    if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    else
                                    {
                                        rectArea = new Rectangle(tLX - 1, tLY + _keyPadKeysButtonHeight / 2 - 5,
                                            _keyPadKeysButtonWidth + 4, _keyPadKeysButtonHeight + 1);
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(8f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    }

                                }
                                else
                                {
                                    drawFormat.LineAlignment = StringAlignment.Center;
                                    // This uses the same scaled font as the two-row case: one
                                    // thirteenth of the smaller side, times 4 and PageScale.
                                    float fontWidth = (((_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f) == 0) ? 1 :
                                            (_shapeWidth < _shapeHeight) ? _shapeWidth / 13f : _shapeHeight / 13f;
                                    Rectangle rectArea = new Rectangle(tLX - 1, tLY,
                                        _keyPadKeysButtonWidth + 2, _keyPadKeysButtonHeight);
                                    if (!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(fontWidth * 4f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    else
                                    {
                                        // Two-entry palettes move the box down 2 pixels.
                                        rectArea = new Rectangle(tLX - 1, tLY + 2,
                                            _keyPadKeysButtonWidth + 2, _keyPadKeysButtonHeight);
                                        pG.DrawString(KeyLabel, new Font("Arial", (float)(fontWidth * 4f * pG.PageScale)), new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[KeyTextColor, 2])), rectArea, drawFormat);
                                    }
                                }
                            }
                        }
            }
            // For palettes other than two entries, the key area becomes the ordered outer corners
            // for every style. Two-entry palettes set it inside the branches instead, except style
            // 12 keys, which leave it unchanged.
            if(!(CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2))
            {
                KeyAreaTopLeftX = Convert.ToInt16(tLX);
                KeyAreaTopLeftY = Convert.ToInt16(tLY);
                KeyAreaBottomRightX = Convert.ToInt16(bRX);
                KeyAreaBottomRightY = Convert.ToInt16(bRY);
            }
        }

        /// <summary>
        /// Method to Draw the Tracker bar for the keys
        /// </summary>
        /// <param name="pG">Graphics object to draw the tracker bar for keys</param>
        public override void DrawTracker(Graphics pG)
        {
            // Draws a red selection outline one pixel outside the key, from the stored _shapeTL
            // and _shapeBR rather than the ordered corners Draw uses. Three-in-one keys get six
            // lines that follow the L shape and its notch; other keys get a rectangle.
            if (KeyStyleForEachKey == Convert.ToByte(KeyStyle.THREE_IN_ONE))
            {
                pG.DrawLine(Pens.Red, ShapeTL.X + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2 - 1,
                    ShapeTL.Y - 1, ShapeTL.X + (_keyPadKeysButtonWidth - _keyPadKeysHorizGap) + _keyPadKeysHorizGap + 1,
                    ShapeTL.Y - 1);
                pG.DrawLine(Pens.Red, ShapeTL.X + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2 - 1,
                    ShapeTL.Y - 1, ShapeTL.X + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2 - 1,
                    ShapeTL.Y + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2 - 1);
                pG.DrawLine(Pens.Red, ShapeTL.X + (_keyPadKeysButtonWidth + _keyPadKeysHorizGap) / 2 - 1,
                    ShapeTL.Y + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2 - 1, ShapeTL.X - 1,
                    ShapeTL.Y + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2 - 1);
                pG.DrawLine(Pens.Red, ShapeTL.X - 1, ShapeTL.Y + (_keyPadKeysButtonHeight + _keyPadKeysVertGap) / 2 - 1,
                    ShapeTL.X - 1, ShapeBR.Y + 1);
                // The bottom and right lines close the L outline one pixel past ButtonWidth and
                // the bottom corner.
                pG.DrawLine(Pens.Red, ShapeTL.X - 1, ShapeBR.Y + 1, ShapeTL.X + _keyPadKeysButtonWidth + 1, ShapeBR.Y + 1);
                pG.DrawLine(Pens.Red, ShapeTL.X + _keyPadKeysButtonWidth + 1, ShapeTL.Y - 1,
                    ShapeTL.X + _keyPadKeysButtonWidth + 1, ShapeBR.Y + 1);

            }
            else
            {
                // The rectangle starts one pixel above and left of the shape and is 2 pixels wider
                // and taller, so it clears the key by one pixel on every side.
                pG.DrawRectangle(Pens.Red, ShapeTL.X - 1, ShapeTL.Y - 1,
                    ShapeBR.X - ShapeTL.X + 2, ShapeBR.Y - ShapeTL.Y + 2);
            }
           
        }
        #endregion

        #region Private_Methods
        /// <summary>
        /// Method to set the Task size for keys
        /// </summary>
        private void SetTaskSize()
        {
            // Sets the Pt properties from ev3ScreenObject's corners and flips Y against
            // ScreenHeight so it counts up from the bottom. Example: ScreenHeight 272 and a top Y
            // of 40 give PtTopLeftY 232. WriteTaskListInfo calls this first and then overrides the
            // values per product.
            PtTopLeftX = ev3ScreenObject._TopLeftX;
            PtBottomRtX = ev3ScreenObject._BottomRightX;
            PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
            PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);
            // For the four listed product IDs the axes are exchanged with no flip, as in
            // WriteTaskListInfo.
            if (CommonConstants.ProductDataInfo.iProductID == 5712 ||
                CommonConstants.ProductDataInfo.iProductID == 5713 ||
                CommonConstants.ProductDataInfo.iProductID == 5710 ||
                CommonConstants.ProductDataInfo.iProductID == 5711)
            {
                PtBottomRtY = ev3ScreenObject._TopLeftX;
                PtTopLeftY = ev3ScreenObject._BottomRightX;
                PtTopLeftX = Convert.ToInt16(ev3ScreenObject._TopLeftY);
                PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightY);
            }
        }

        /// <summary>
        /// Method to Get the Ascii Keypad task code
        /// </summary>
        /// <param name="pKeyText">key number</param>
        private byte GetAsciiKeyTaskCode(int pKeyText)
        {
            // Maps a key number, not a label, to a code. 0 gives the tilde key, 1 to 9 the digits,
            // 10 zero, 11 to 15 punctuation, 16 to 41 the letters A to Z, and 42 to 46 more
            // punctuation.
            AsciiKeyTaskCode keyTaskCode = AsciiKeyTaskCode.NumericKeyZero;
            if (pKeyText == 0) keyTaskCode = AsciiKeyTaskCode.TildaKey;
			else if (pKeyText == 1) keyTaskCode = AsciiKeyTaskCode.NumericKeyOne;
			else if (pKeyText == 2) keyTaskCode = AsciiKeyTaskCode.NumericKeyTwo;
			else if (pKeyText == 3) keyTaskCode = AsciiKeyTaskCode.NumericKeyThree;
			else if (pKeyText == 4) keyTaskCode = AsciiKeyTaskCode.NumericKeyFour;
			else if (pKeyText == 5) keyTaskCode = AsciiKeyTaskCode.NumericKeyFive;
			else if (pKeyText == 6) keyTaskCode = AsciiKeyTaskCode.NumericKeySix;
			else if (pKeyText == 7) keyTaskCode = AsciiKeyTaskCode.NumericKeySeven;
			else if (pKeyText == 8) keyTaskCode = AsciiKeyTaskCode.NumericKeyEight;
			else if (pKeyText == 9) keyTaskCode = AsciiKeyTaskCode.NumericKeyNine;
			else if (pKeyText == 10) keyTaskCode = AsciiKeyTaskCode.NumericKeyZero;
			else if (pKeyText == 11) keyTaskCode = AsciiKeyTaskCode.MinusKey;
            else if (pKeyText == 12) keyTaskCode = AsciiKeyTaskCode.EqualToKey;
            else if (pKeyText == 13) keyTaskCode = AsciiKeyTaskCode.CommaKey;
            else if (pKeyText == 14) keyTaskCode = AsciiKeyTaskCode.FullStopKey;
            else if (pKeyText == 15) keyTaskCode = AsciiKeyTaskCode.SemiColonKey;
            else if (pKeyText == 16) keyTaskCode = AsciiKeyTaskCode.NumericKeyA;
            else if (pKeyText == 17) keyTaskCode = AsciiKeyTaskCode.NumericKeyB;
            else if (pKeyText == 18) keyTaskCode = AsciiKeyTaskCode.NumericKeyC;
            else if (pKeyText == 19) keyTaskCode = AsciiKeyTaskCode.NumericKeyD;
            else if (pKeyText == 20) keyTaskCode = AsciiKeyTaskCode.NumericKeyE;
            else if (pKeyText == 21) keyTaskCode = AsciiKeyTaskCode.NumericKeyF;
            else if (pKeyText == 22) keyTaskCode = AsciiKeyTaskCode.NumericKeyG;
            else if (pKeyText == 23) keyTaskCode = AsciiKeyTaskCode.NumericKeyH;
            else if (pKeyText == 24) keyTaskCode = AsciiKeyTaskCode.NumericKeyI;
            else if (pKeyText == 25) keyTaskCode = AsciiKeyTaskCode.NumericKeyJ;
            else if (pKeyText == 26) keyTaskCode = AsciiKeyTaskCode.NumericKeyK;
            else if (pKeyText == 27) keyTaskCode = AsciiKeyTaskCode.NumericKeyL;
			else if (pKeyText == 28) keyTaskCode = AsciiKeyTaskCode.NumericKeyM;
            else if (pKeyText == 29) keyTaskCode = AsciiKeyTaskCode.NumericKeyN;
            else if (pKeyText == 30) keyTaskCode = AsciiKeyTaskCode.NumericKeyO;
            else if (pKeyText == 31) keyTaskCode = AsciiKeyTaskCode.NumericKeyP;
            else if (pKeyText == 32) keyTaskCode = AsciiKeyTaskCode.NumericKeyQ;
            else if (pKeyText == 33) keyTaskCode = AsciiKeyTaskCode.NumericKeyR;
            else if (pKeyText == 34) keyTaskCode = AsciiKeyTaskCode.NumericKeyS;
            else if (pKeyText == 35) keyTaskCode = AsciiKeyTaskCode.NumericKeyT;
            else if (pKeyText == 36) keyTaskCode = AsciiKeyTaskCode.NumericKeyU;
            else if (pKeyText == 37) keyTaskCode = AsciiKeyTaskCode.NumericKeyV;
            else if (pKeyText == 38) keyTaskCode = AsciiKeyTaskCode.NumericKeyW;
            else if (pKeyText == 39) keyTaskCode = AsciiKeyTaskCode.NumericKeyX;
            else if (pKeyText == 40) keyTaskCode = AsciiKeyTaskCode.NumericKeyY;
            else if (pKeyText == 41) keyTaskCode = AsciiKeyTaskCode.NumericKeyZ;
            else if (pKeyText == 42) keyTaskCode = AsciiKeyTaskCode.OpeningBrace;
            else if (pKeyText == 43) keyTaskCode = AsciiKeyTaskCode.ClosingBrace;
            else if (pKeyText == 44) keyTaskCode = AsciiKeyTaskCode.BackSlashKey;
            else if (pKeyText == 45) keyTaskCode = AsciiKeyTaskCode.SlashKey;
            else if (pKeyText == 46) keyTaskCode = AsciiKeyTaskCode.SingleQuote;
            else keyTaskCode = (AsciiKeyTaskCode)(pKeyText + 100);
            return Convert.ToByte(keyTaskCode);
        }

        /// <summary>
        /// Method to Get the Ascii Numeric Keypad task code
        /// </summary>
        /// <param name="pKeyText">key number</param>
        private byte GetAsciiNumericKeyTaskCode(int pKeyText)
        {
            // Key numbers 0 to 9 map to the digits and 10 to the full stop; every other number,
            // including negatives, maps to the Enter code.
            AsciiNumericKeyTaskCode keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyZero;
            if (pKeyText == 0) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyZero;
            else if (pKeyText == 1) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyOne;
            else if (pKeyText == 2) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyTwo;
            else if (pKeyText == 3) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyThree;
            else if (pKeyText == 4) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyFour;
            else if (pKeyText == 5) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyFive;
            else if (pKeyText == 6) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeySix;
            else if (pKeyText == 7) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeySeven;
            else if (pKeyText == 8) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyEight;
            else if (pKeyText == 9) keyTaskCode = AsciiNumericKeyTaskCode.NumericKeyNine;
            else if (pKeyText == 10) keyTaskCode = AsciiNumericKeyTaskCode.FullStopKey;
            else keyTaskCode = AsciiNumericKeyTaskCode.EnterKey;
            return Convert.ToByte(keyTaskCode);
        }

        /// <summary>
        /// Method to Get the key task code for the intended purpose
        /// </summary>
        /// <param name="pKeyText">index based on language</param>
        private byte GetKeyTaskCode(string pKeyText)
        {
            // Matches the exact label text, case-sensitively: lowercase "v" is decrease-digit,
            // while "V" falls to the default. Any label not listed, including an empty one, yields
            // CancelDataEntry, the same code as "ESC".
            KeyTaskCode keyTaskCode = KeyTaskCode.CancelDataEntry;
            switch (pKeyText)
            {
                case "0":
                    keyTaskCode = KeyTaskCode.NumericKeyZero;
                    break;

                case "1":
                    keyTaskCode = KeyTaskCode.NumericKeyOne;
                    break;

                case "2":
                    keyTaskCode = KeyTaskCode.NumericKeyTwo;
                    break;

                case "3":
                    keyTaskCode = KeyTaskCode.NumericKeyThree;
                    break;

                case "4":
                    keyTaskCode = KeyTaskCode.NumericKeyFour;
                    break;

                case "5":
                    keyTaskCode = KeyTaskCode.NumericKeyFive;
                    break;

                case "6":
                    keyTaskCode = KeyTaskCode.NumericKeySix;
                    break;

                case "7":
                    keyTaskCode = KeyTaskCode.NumericKeySeven;
                    break;

                case "8":
                    keyTaskCode = KeyTaskCode.NumericKeyEight;
                    break;

                case "9":
                    keyTaskCode = KeyTaskCode.NumericKeyNine;
                    break;

                case "A":
                    keyTaskCode = KeyTaskCode.NumericKeyA;
                    break;

                case "B":
                    keyTaskCode = KeyTaskCode.NumericKeyB;
                    break;

                case "C":
                    keyTaskCode = KeyTaskCode.NumericKeyC;
                    break;

                case "D":
                    keyTaskCode = KeyTaskCode.NumericKeyD;
                    break;

                case "E":
                    keyTaskCode = KeyTaskCode.NumericKeyE;
                    break;

                case "F":
                    keyTaskCode = KeyTaskCode.NumericKeyF;
                    break;

                case "+/-":
                    keyTaskCode = KeyTaskCode.SignKey;
                    break;

                case "CLR":
                    keyTaskCode = KeyTaskCode.ClearDataEntry;
                    break;

                case "ENT":
                    keyTaskCode = KeyTaskCode.AcceptDataEntry;
                    break;

                case "ESC":
                    keyTaskCode = KeyTaskCode.CancelDataEntry;
                    break;

                case "^":
                    keyTaskCode = KeyTaskCode.IncreaseDigitByOne;
                    break;

                case "v":
                    keyTaskCode = KeyTaskCode.DecreaseDigitByOne;
                    break;

                case "->":
                    keyTaskCode = KeyTaskCode.MoveCursorToRight;
                    break;

                case "<-":
                    keyTaskCode = KeyTaskCode.MoveCursorToLeft;
                    break;

                case "INC":
                    keyTaskCode = KeyTaskCode.IncreaseValueByOne;
                    break;

                case "DCR":
                    keyTaskCode = KeyTaskCode.DecreaseValueByOne;
                    break;

                case "ON":
                    keyTaskCode = KeyTaskCode.TurnBitOn;
                    break;

                case "OFF":
                    keyTaskCode = KeyTaskCode.TurnBitOff;
                    break;
            }
            return Convert.ToByte(keyTaskCode);
        }

        /// <summary>
        /// Method to Get the key background color for the intended purpose
        /// </summary>
        /// <param name="pKeyText">index based on language</param>
        private byte GetKeyBGColor(string pKeyText)
        {
            // Returns a palette index for the label's background. Labels not listed in either
            // group keep 19, whatever the palette size.
            byte backLround = 19;
            switch (pKeyText)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                case "+/-":
                case "CLR":
                case "ESC":
                case "^":
                case "v":
                case "->":
                case "<-":
                case "INC":
                case "DCR":
                case "ON":
                case "OFF":
                case "":
                    // Listed labels, including the empty label, use 1 on two-entry palettes, 3 on
                    // four-entry palettes, 19 on larger unreversed palettes and 15 on reversed
                    // ones.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						backLround = 1;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        backLround = 3;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        backLround = 19;
                    else
                        backLround = 15;
                    break;

                // 'ENT' gets its own background: 1, 0, 236 or 0 by the same palette tests.
                case "ENT":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						backLround = 1;
					else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
						backLround = 0;
					else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        backLround = 236;
                    else
						backLround = 0;
                    break;
            }
            return backLround;
        }

        /// <summary>
        /// Method to Get the key text color for the intended purpose
        /// </summary>
        /// <param name="pKeyText">index based on language</param>
        private byte GetKeyTextColor(string pKeyText)
        {
            // Returns a palette index for the label's text. Labels not listed keep 236, whatever
            // the palette size.
            byte textColor = 236;
            switch (pKeyText)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "":
                    // Digits and the empty label use 236 only on large unreversed palettes and 0
                    // everywhere else.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						textColor = 0;
					else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
						textColor = 0;
					else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 236;
                    else
                        textColor = 0;
                    break;

                case "+/-":
                case "CLR":
                case "ESC":
                    // '+/-', 'CLR' and 'ESC' use 57 on large unreversed palettes and 0 otherwise.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						textColor = 0;
					else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
						textColor = 0;
					else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 57;
                    else
                        textColor = 0;
                    break;

                case "^":
                case "v":
                case "->":
                case "<-":
                case "INC":
                case "DCR":
                case "ON":
                case "OFF":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    // Every branch gives 0, so these labels always get text color 0.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        textColor = 0;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
						textColor = 0;
					else if (!CommonConstants.ProductDataInfo.IsColorReverse)
						textColor = 0;
					else
                        textColor = 0;
                    break;

                case "ENT":
                    // 'ENT' text uses 0, 3, 26 or 15 by palette size and reversal.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
						textColor = 0;
					else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
						textColor = 3;
					else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 26;
                    else
                        textColor = 15;
                    break;
            }
            return textColor;
        }

        /// <summary>
        /// Method to Get the key background color for the current Layout
        /// </summary>
        /// <param name="pKeyText">index based on language</param>
        /// <param name="_kyLayout">Keyboard Layout Extended or Normal</param>
        public byte GetLayoutKeyBGColor(string pKeyText, byte _kyLayout)
        { 
            // Same table as GetKeyBGColor, except that layout 1 returns 14 at once for every
            // label, before the palette is checked.
            byte backLround = 19;
            if (_kyLayout == 1)
            {
                backLround = 14;
                return backLround;
            }
            switch (pKeyText)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                case "+/-":
                case "CLR":
                case "ESC":
                case "^":
                case "v":
                case "->":
                case "<-":
                case "INC":
                case "DCR":
                case "ON":
                case "OFF":
                case "":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        backLround = 1;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        backLround = 3;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        backLround = 19;
                    else
                        backLround = 15;
                    break;

                case "ENT":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        backLround = 1;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        backLround = 0;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        backLround = 236;
                    else
                        backLround = 0;
                    break;
            }
            return backLround;
        }

        /// <summary>
        /// Method to Get the key text color for the current Layout
        /// </summary>
        /// <param name="pKeyText">index based on language</param>
        /// <param name="_kyLayout">Keyboard Layout Extended or Normal</param>
        public byte GetLayoutKeyTextColor(string pKeyText, byte _kyLayout)
        {
            // Same table as GetKeyTextColor, except that layout 1 returns 26 at once for every
            // label.
            byte textColor = 236;
            if (_kyLayout == 1)
            {
                textColor = 26;
                return textColor;
            }
            switch (pKeyText)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        textColor = 0;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        textColor = 0;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 236;
                    else
                        textColor = 0;
                    break;

                case "+/-":
                case "CLR":
                case "ESC":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        textColor = 0;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        textColor = 0;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 57;
                    else
                        textColor = 0;
                    break;

                case "^":
                case "v":
                case "->":
                case "<-":
                case "INC":
                case "DCR":
                case "ON":
                case "OFF":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        textColor = 0;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        textColor = 0;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 0;
                    else
                        textColor = 0;
                    break;

                case "ENT":
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                        textColor = 0;
                    else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
                        textColor = 3;
                    else if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        textColor = 26;
                    else
                        textColor = 15;
                    break;
            }
            return textColor;
        }
        #endregion

        #region Public_Properties
        /// <summary>
        /// Property to Store and Get the Press Task Id
        /// </summary>
        public int[] PressTaskID
        {
            get
            {
                // Returns the live array, not a copy. A caller that changes it must keep
                // NoOfPressTasks in step, because WriteTaskListInfo and the XML writer loop over
                // the count.
                return _keypadKeysPressTaskID;
            }
            set
            {
                _keypadKeysPressTaskID = value;
            }
        }

        /// <summary>
        /// Property to Store and Get the Pressed Task Id
        /// </summary>
        public int[] PressedTaskID
        {
            get
            {
                return _keypadKeysPressedTaskID;
            }
            set
            {
                _keypadKeysPressedTaskID = value;
            }
        }

        /// <summary>
        /// Property to Store and Get the Release Task Id
        /// </summary>
        public int[] ReleaseTaskID
        {
            get
            {
                return _keypadKeysReleaseTaskID;
            }
            set
            {
                _keypadKeysReleaseTaskID = value;
            }
        }

        /// <summary>
        /// Property to the Length of Bytes Required to Read for a Key
        /// </summary>
        public short KeyBytes
        {
            get
            {
                // The record size after the size word: WriteKeyInformation and SetKeyInformation
                // recompute it, and ReadKeyInformation loads it from the file.
                return _keypadKeysKeyBytes;
            }
            set
            {
                _keypadKeysKeyBytes = value;
            }
        }

        /// <summary>
        /// Property to the Key Number
        /// </summary>
        public byte KeyNumber
        {
            get
            {
                return _keypadKeysKeyNumber;
            }
            set
            {
                _keypadKeysKeyNumber = value;
            }
        }

        /// <summary>
        /// Property to the Key Text Check
        /// </summary>
        public bool KeyTextCheck
        {
            get
            {
                return _keypadKeysKeyTextCheck;
            }
            set
            {
                _keypadKeysKeyTextCheck = value;
            }
        }

        /// <summary>
        /// Property to the Key Text Color
        /// </summary>
        public byte KeyTextColor
        {
            get
            {
                return _keypadKeysKeyTextColor;
            }
            set
            {
                _keypadKeysKeyTextColor = value;
            }
        }

        /// <summary>
        /// Property to the Key Background Color
        /// </summary>
        public byte KeyBGColor
        {
            get
            {
                return _keypadKeysKeyBGColor;
            }
            set
            {
                _keypadKeysKeyBGColor = value;
            }
        }

        /// <summary>
        /// Property to the TopLeft X-Coordinate of the Keypad
        /// </summary>
        public short KeyAreaTopLeftX
        {
            get
            {
                return _keypadKeysKeyAreaTLX;
            }
            set
            {
                _keypadKeysKeyAreaTLX = value;
            }
        }

        /// <summary>
        /// Property to the TopLeft Y-Coordinate of the Keypad
        /// </summary>
        public short KeyAreaTopLeftY
        {
            get
            {
                return _keypadKeysKeyAreaTLY;
            }
            set
            {
                _keypadKeysKeyAreaTLY = value;
            }
        }

        /// <summary>
        /// Property to the BottomRight X-Coordinate of the Keypad
        /// </summary>
        public short KeyAreaBottomRightX
        {
            get
            {
                return _keypadKeysKeyAreaBRX;
            }
            set
            {
                _keypadKeysKeyAreaBRX = value;
            }
        }

        /// <summary>
        /// Property to the BottomRight Y-Coordinate of the Keypad
        /// </summary>
        public short KeyAreaBottomRightY
        {
            get
            {
                return _keypadKeysKeyAreaBRY;
            }
            set
            {
                _keypadKeysKeyAreaBRY = value;
            }
        }

        /// <summary>
        /// Property to the Key Text Length
        /// </summary>
        public byte[] KeyTextLength
        {
            get
            {
                // One entry per language slot, in characters. WriteKeyInformation doubles it into
                // a byte count, so it should match the size of the matching KeyTextChar slot.
                return _keypadKeysLengthOfKeyText;
            }
            set
            {
                _keypadKeysLengthOfKeyText = value;
            }
        }

        /// <summary>
        /// Property to the Key Text 
        /// </summary>
        public ushort[][] KeyTextChar
        {
            get
            {
                // Each slot is one language's label as 16-bit units; KeyLabel reads and writes
                // slots of this same array.
                return _keypadKeysKeyTextChar;
            }
            set
            {
                _keypadKeysKeyTextChar = value;
            }
        }

        /// <summary>
        /// Property to the Key Enabling / Disabling
        /// </summary>
        public bool KeyEnabled
        {
            get { return _keypadKeysKeyEnabled; }
            set { _keypadKeysKeyEnabled = value; }
        }

        /// <summary>
        /// Property to the Key Style for Each Key
        /// </summary>
        public byte KeyStyleForEachKey
        {
            get { return _keypadKeysKeyStyleForEachKey; }
            set { _keypadKeysKeyStyleForEachKey = value; }
        }

        /// <summary>
        /// Property to the Key Task Code
        /// </summary>
        public byte KeysTaskCode
        {
            get { return _keypadKeysTaskCode; }
            set
            {
                // Only a changed code touches the task list: the first press task ID is replaced
                // with one from TaskManager.AddNumericTask, and other press tasks stay. Setting
                // the same value again does nothing.
                if (_keypadKeysTaskCode != value)
                {
                    // With no press array yet, as on a new key, only the code is stored; with an
                    // empty array the index throws IndexOutOfRangeException.
                    if (_keypadKeysPressTaskID != null)
                        _keypadKeysPressTaskID[0] = TaskManager.AddNumericTask((KeyTaskCode)value);
                }
                _keypadKeysTaskCode = value;
            }
        }

        /// <summary>
        /// Property to the Total Touch Key Bytes
        /// </summary>
        public int TouchKeyByte
        {
            // The record size WriteTaskListInfo uses, without the 2 it adds when writing; set by
            // SetTouchKeyByteSize or ReadTaskListInfo.
            get { return _keypadKeysTouchKeyByte; }
            set { _keypadKeysTouchKeyByte = value; }
        }

        /// <summary>
        /// Property to the Key Task List X - 1 Coordinate
        /// </summary>
        public short PtTopLeftX 
        {
            get { return _keypadKeysPtTopLeftX; }
            set { _keypadKeysPtTopLeftX = value; }
        }

        /// <summary>
        /// Property to the Key Task List Y - 1 Coordinate
        /// </summary>
        public short PtTopLeftY
        {
            get { return _keypadKeysPtTopLeftY; }
            set { _keypadKeysPtTopLeftY = value; }
        }

        /// <summary>
        /// Property to the Key Task List X - 2 Coordinate
        /// </summary>
        public short PtBottomRtX
        {
            get { return _keypadKeysPtBottomRtX; }
            set { _keypadKeysPtBottomRtX = value; }
        }

        /// <summary>
        /// Property to the Key Task List Y - 2 Coordinate
        /// </summary>
        public short PtBottomRtY
        {
            get { return _keypadKeysPtBottomRtY; }
            set { _keypadKeysPtBottomRtY = value; }
        }

        /// <summary>
        /// Property to the No Of Press Tasks for Key
        /// </summary>
        public short NoOfPressTasks
        {
            get { return _keypadKeysNoOfPressTasks; }
            set { _keypadKeysNoOfPressTasks = value; }
        }

        /// <summary>
        /// Property to the No Of Pressed Tasks for Key
        /// </summary>
        public short NoOfPressedTasks
        {
            get { return _keypadKeysNoOfPressedTasks; }
            set { _keypadKeysNoOfPressedTasks = value; }
        }

        /// <summary>
        /// Property to the No Of Release Tasks for Key
        /// </summary>
        public short NoOfReleaseTasks
        {
            get { return _keypadKeysNoOfReleaseTasks; }
            set { _keypadKeysNoOfReleaseTasks = value; }
        }

        /// <summary>
        /// Property to the Total Press Tasks for Key
        /// </summary>
        public short TotalPressTasks
        {
            get { return _keypadKeysTotalPressTasks; }
            set { _keypadKeysTotalPressTasks = value; }
        }

        /// <summary>
        /// Property to the Total Pressed Tasks for Key
        /// </summary>
        public short TotalPressedTasks
        {
            get { return _keypadKeysTotalPressedTasks; }
            set { _keypadKeysTotalPressedTasks = value; }
        }

        /// <summary>
        /// Property to the Total Release Tasks for Key
        /// </summary>
        public short TotalReleaseTasks
        {
            get { return _keypadKeysTotalReleaseTasks; }
            set { _keypadKeysTotalReleaseTasks = value; }
        }

        /// <summary>
        /// Property to the Show or Hide Keys
        /// </summary>
        public bool KeyShown
        {
            // False by default, and Draw paints nothing while it is false.
            get { return _keypadKeysShown; }
            set { _keypadKeysShown = value; }
        }

        /// <summary>
        /// Property to the Key Text Length
        /// </summary>
        public byte[] DummyKeyTextLength
        {
            get
            {
                // Preview labels filled by SetTextForLangaugeSequenceChange, kept apart from
                // KeyTextLength so a preview leaves the saved text as it is.
                return _dummykeypadKeysLengthOfKeyText;
            }
            set
            {
                _dummykeypadKeysLengthOfKeyText = value;
            }
        }

        /// <summary>
        /// Property to the Key Text 
        /// </summary>
        public ushort[][] DummyKeyTextChar
        {
            get
            {
                return _dummykeypadKeysKeyTextChar;
            }
            set
            {
                _dummykeypadKeysKeyTextChar = value;
            }
        }

        /// <summary>
        /// Property to the Key Style for First Key
        /// </summary>
        public byte StyleFirstKey
        {
            // Draw treats any nonzero edge style as "draw this edge"; SetDefaultPropertiesOfKeys
            // sets all four from the key style.
            get { return _keypadKeysStyleFirstKey; }
            set { _keypadKeysStyleFirstKey = value; }
        }

        /// <summary>
        /// Property to the Key Style for Second Key
        /// </summary>
        public byte StyleSecondKey
        {
            get { return _keypadKeysStyleSecondKey; }
            set { _keypadKeysStyleSecondKey = value; }
        }

        /// <summary>
        /// Property to the Key Style for Third Key
        /// </summary>
        public byte StyleThirdKey
        {
            get { return _keypadKeysStyleThirdKey; }
            set { _keypadKeysStyleThirdKey = value; }
        }

        /// <summary>
        /// Property to the Key Style for Fourth Key
        /// </summary>
        public byte StyleFourthKey
        {
            get { return _keypadKeysStyleFourthKey; }
            set { _keypadKeysStyleFourthKey = value; }
        }

        /// <summary>
        /// Property to the Key Button Height
        /// </summary>
        public int ButtonHeight
        {
            get
            {
                // Defaults to 15, and width to 25. Draw, DrawTracker and
                // WritePasswordKeyInformation use both for layout, and ReadPasswordKeyInformation
                // sets them from the key area.
                return _keyPadKeysButtonHeight;
            }
            set
            {
                _keyPadKeysButtonHeight = value;
            }
        }

        /// <summary>
        /// Property to the Key Button Width
        /// </summary>
        public int ButtonWidth
        {
            get { return _keyPadKeysButtonWidth; }
            set { _keyPadKeysButtonWidth = value; }
        }

        /// <summary>
        /// Property to the Key Style
        /// </summary>
        public KeyStyle ButtonStyleProp
        {
            // ReadMiscKeyInformation keeps this in step with KeyStyleForEachKey; Draw tests
            // KeyStyleForEachKey, not this property.
            get { return _keyPadKeysButtonStyle; }
            set { _keyPadKeysButtonStyle = value; }
        }

        /// <summary>
        /// Property to the Key Button Vertical Gap
        /// </summary>
        public int ButtonVerticalGap
        {
            get
            {
                return _keyPadKeysVertGap;
            }
            set
            {
                _keyPadKeysVertGap = value;
            }
        }

        /// <summary>
        /// Property to the Key Button Horizontal Gap
        /// </summary>
        public int ButtonHorizontalGap
        {
            get
            {
                return _keyPadKeysHorizGap;
            }
            set
            {
                _keyPadKeysHorizGap = value;
            }
        }

        /// <summary>
        /// Property to the Keypad Style
        /// </summary>
        public int KeypadStyle
        {
            // Draw tests this only for 12, the custom style. The default setters take the style as
            // a parameter, and SetDefaultPropertiesOfKeys stores it here.
            get { return _keyKeypadStyle; }
            set { _keyKeypadStyle = value; }
        }
        
        /// <summary>
        /// Property to the Key Label
        /// </summary>
        public string KeyLabel
        {
            get
            {
                // Reads slot IndexOfSimulationLanguage, so the label follows the simulation
                // language; a null slot or an index past the array's end makes this fail.
                return CommonConstants.UShortArrayToString(_keypadKeysKeyTextChar[IndexOfSimulationLanguage]);
            }
            set
            {
                // Writes go to LanguageIndex when it is zero or more, and to the simulation slot
                // only when it is negative, so a read and a write can target different slots.
                // KeyTextLength is not updated here.
                if (LanguageIndex < 0)
                {
                    // The slot gets a fresh array sized to the new text before StringToUShortArray
                    // fills it.
                    KeyTextChar[IndexOfSimulationLanguage] = new ushort[value.Length];
                    CommonConstants.StringToUShortArray(value, KeyTextChar[IndexOfSimulationLanguage]);
                }
                else
                {
                    KeyTextChar[LanguageIndex] = new ushort[value.Length];
                    CommonConstants.StringToUShortArray(value, _keypadKeysKeyTextChar[LanguageIndex]);
                }
            }            
        }

        /// <summary>
        /// Property to set and get simulation language index
        /// </summary>
        public byte IndexOfSimulationLanguage
        {
            // Must be below the size of KeyTextChar, which the default setters make nine.
            get { return _keypadKeysIndexOfSimLang; }
            set { _keypadKeysIndexOfSimLang = value; }
        }

        /// <summary>
        /// Property to the Key Merge - Add,Row,Column
        /// </summary>
        public int Merge
        {
            get { return _keyPadKeysMerge; }
            set { _keyPadKeysMerge = value; }
        }

        /// <summary>
        /// Property to the Custom Keypad TopLeft key coordinates
        /// </summary>
        public Point CustomKeyTL
        {
            // Draw uses this only for style 12 keys, as the ends of the two fill bars.
            get { return _keyPadKeysCustomTL; }
            set { _keyPadKeysCustomTL = value; }
        }

        /// <summary>
        /// Property to the Custom Keypad BottomRight key coordinates
        /// </summary>
        public Point CustomKeyBR
        {
            get { return _keyPadKeysCustomBR; }
            set { _keyPadKeysCustomBR = value; }
        }

        /// <summary>
        /// Property to the Keypad Style Capital Drawing
        /// </summary>
        public bool CapitalDrawing
        {
            // Draw reads this only for two-row labels: true shows character 0 and false shows
            // character 2.
            get { return _asciiKeypadCapitalDrawing; }
            set { _asciiKeypadCapitalDrawing = value; }
        }
        #endregion
                
        #region  Public Method for XML 
        /// <summary>
        /// Adds one row with this key's task counts to the Keys table and passes its tasks to
        /// TaskManager for the Press, Pressed and Released tables, then writes the whole dataset to
        /// the screen's task file. If that file does not exist yet, the dataset is first loaded
        /// from the template. The file is rewritten on every call.
        /// </summary>
        public void WriteTaskListInfoXML(FileStream fp, string screenSpecificDir, DataSet screenObjectTask)
        {
            DataTable dt = null;
            string tableName = "Keys";
            // Both paths are joined with backslashes; the template is looked up under the current
            // directory.
            string templateFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.objectTaskFile;
            string outFileScreen = screenSpecificDir + "\\" + CommonConstants.objectTaskFile;
            // When the screen file already exists, the dataset passed in must already hold a Keys
            // table, since it is not reloaded here.
            if (File.Exists(outFileScreen))
            {
                dt = screenObjectTask.Tables[tableName];
            }
            else
            {
                // Loading the template and then clearing all four tables means that only rows
                // added from here on get written, starting with this key's row.
                screenObjectTask.ReadXml(templateFile);
                dt = screenObjectTask.Tables[tableName];
                dt.Rows.Clear();
                DataTable tablePress = screenObjectTask.Tables["Press"];
                tablePress.Rows.Clear();
                DataTable tablePressed = screenObjectTask.Tables["Pressed"];
                tablePressed.Rows.Clear();
                DataTable tableReleased = screenObjectTask.Tables["Released"];
                tableReleased.Rows.Clear();
            }

            //write to dataset xml
            DataRow dr = dt.NewRow();
            // ObjectID links this row to the task rows, and TaskManager.TaskShapeObjectId is set
            // to the same value before each group.
            dr["ObjId"] = ObjectID;
            dr["NoOfPrsTsk"] = NoOfPressTasks;
            dr["NoOfPrsdTsk"] = NoOfPressedTasks;
            dr["NoOfRelsdTsk"] = NoOfReleaseTasks;
            dr["TlPrsTsks"] = TotalPressTasks;
            dr["TlPrsdTsks"] = TotalPressedTasks;
            dr["TlRelsdTsks"] = TotalReleaseTasks;
            // The limit, state and action fields are always 0 for keys.
            dr["LoLmt"] = 0;
            dr["HiLmt"] = 0;
            dr["StateNo"] = 0;
            dr["ShapeTchActnTg"] = 0;
            dr["ShwHideEnblTskBit"] = 0;
            dt.Rows.Add(dr);

            List<int> taskIdList;
            // Empty groups add no task rows; the row above still records their zero counts.
            if (NoOfPressTasks > 0)
            {
                taskIdList = new List<int>(_keypadKeysPressTaskID);
                tableName = "Press";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.WriteNumericTaskXML(fp, screenObjectTask, taskIdList, tableName, screenSpecificDir);
            }
            if (NoOfPressedTasks > 0)
            {
                taskIdList = new List<int>(_keypadKeysPressedTaskID);
                tableName = "Pressed";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.WriteNumericTaskXML(fp, screenObjectTask, taskIdList, tableName, screenSpecificDir);
            }
            if (NoOfReleaseTasks > 0)
            {
                taskIdList = new List<int>(_keypadKeysReleaseTaskID);
                tableName = "Released";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.WriteNumericTaskXML(fp, screenObjectTask, taskIdList, tableName, screenSpecificDir);
            }

            // The whole dataset is written, and AcceptChanges then marks all rows as unchanged.
            screenObjectTask.WriteXml(outFileScreen);
            screenObjectTask.AcceptChanges();
        }

        /// <summary>
        /// Loads task counts and task IDs for the key whose ObjId equals ShapeObjectId, working on
        /// a copy of the dataset so the caller's tables are not changed here. With no matching row,
        /// the counts and arrays keep their earlier values; with several, the last row read wins.
        /// </summary>
        public void ReadTaskListInfoXML(FileStream fp, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
            byte[] buff = new byte[2];
            byte[] brDummy = new byte[4];
            int retByte = 0;
            byte retTaskCode = 0;

            DataSet papobjShapeTask = new DataSet();
            papobjShapeTask = pobjShapeTask.Copy();
            DataTable shapeTaskTable = papobjShapeTask.Tables["Keys"];
            // The filter compares ObjId as a quoted string, for example ObjId='42'.
            DataRow[] keysTaskRow = shapeTaskTable.Select("ObjId='" + ShapeObjectId + "'");
            string Taskeytype = "";
            for (int i = 0; i < keysTaskRow.Length; i++)
            {
                _keypadKeysNoOfPressTasks = Convert.ToInt16(keysTaskRow[i]["NoOfPrsTsk"]);
                _keypadKeysNoOfPressedTasks = Convert.ToInt16(keysTaskRow[i]["NoOfPrsdTsk"]);
                _keypadKeysNoOfReleaseTasks = Convert.ToInt16(keysTaskRow[i]["NoOfRelsdTsk"]);
                _keypadKeysTotalPressTasks = Convert.ToInt16(keysTaskRow[i]["TlPrsTsks"]);
                _keypadKeysTotalPressedTasks = Convert.ToInt16(keysTaskRow[i]["TlPrsdTsks"]);
                _keypadKeysTotalReleaseTasks = Convert.ToInt16(keysTaskRow[i]["TlRelsdTsks"]);

                // The arrays are reallocated to this row's counts, and each ReadNumericTaskXML
                // call fills one slot with the ID it returns.
                _keypadKeysPressTaskID = new int[(int)NoOfPressTasks];
                _keypadKeysPressedTaskID = new int[(int)NoOfPressedTasks];
                _keypadKeysReleaseTaskID = new int[(int)NoOfReleaseTasks];
                for (int j = 0; j < NoOfPressTasks; j++)
                {
                    // TaskShapeObjectId is set before every read, so each TaskManager read runs
                    // with this key's ID.
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    Taskeytype = "Press";
                    _keypadKeysPressTaskID[j] = TaskManager.ReadNumericTaskXML(fp, papobjShapeTask, Taskeytype);
                }
                for (int j = 0; j < NoOfPressedTasks; j++)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    Taskeytype = "Pressed";
                    _keypadKeysPressedTaskID[j] = TaskManager.ReadNumericTaskXML(fp, papobjShapeTask, Taskeytype);
                }
                for (int j = 0; j < NoOfReleaseTasks; j++)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    Taskeytype = "Released";
                    _keypadKeysReleaseTaskID[j] = TaskManager.ReadNumericTaskXML(fp, papobjShapeTask, Taskeytype);
                }

            }
        }
        #endregion
    }
}
